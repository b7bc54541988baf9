/*
 * Constrains the ASTRO 25 data group ID in trunking group ID list records. The field applies only
 * when the owning data profile is of trunking type, and each value must differ from the values in
 * the list's other records.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.DataProfiles
{
    [ConstraintSettingClass("TrunkingGroupIDList", ConstraintLevel.Internal)]
    public static class TrunkingGroupIDList_Internal
    {
        /// <summary>
        /// Only ID_TRUNKING qualifies, so a trunking broadband profile leaves this field not
        /// applicable.
        /// </summary>
        [HostNode("Applicable", "DataProfilesTrunkingGroupID_ASTRO25DataGroupID_A36204")]
        [ReferSet("DataProfiles")]
        public static bool conDataProfileTypeTrunkingInTalkGroup(INode self)
        {
            string dataProfileType = (((INodePath)self).GetIntraTopSetRecord("DataProfiles").GetField(Consts.DataProfGeneralDataProfileType_A21320.NAME) as IListField).Value;
            return dataProfileType == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key;
        }

        [HostNode("Valid", "DataProfilesTrunkingGroupID_ASTRO25DataGroupID_A36204")]
        [ReferSet("DataProfiles")]
        public static bool conDataProfileGroupIDIsUnique(INode self)
        {
            // A tiered-out field always counts as valid and skips the scan.
            if (self.TieredOut)
            {
                return true;
            }
            int triggerRecNum = (self.Parent as IRecord).RecNum;
            int? groupIdValue = (self as IIntegerField).Value;

            // Compares the value with every record in the parent set except its own, matched by
            // RecNum. Under int? equality two empty values also match, and the first match reports
            // the error and stops.
            foreach (var item in (self.Parent.Parent as IRecSet))
            {
                if (item.RecNum != triggerRecNum)
                {
                    IIntegerField groupID = ((INodePath)item).GetField(Consts.DataProfilesTrunkingGroupID_ASTRO25DataGroupID_A36204.NAME) as IIntegerField;
                    if (groupIdValue == groupID.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.DataProfTrunkingGroupIdNotUnique);
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
