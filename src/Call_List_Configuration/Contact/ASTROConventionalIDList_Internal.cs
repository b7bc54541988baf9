/*
 * Holds the validity, visibility and add checks for ASTRO conventional individual ID list records.
 * The ID check follows the same order as the trunking list: it first checks that alias and ID
 * agree, then applies a group-call ID limit, then checks the alias index, then scans the whole set
 * with IsDefaultNode. Only the first failure is reported, through SendInvalidError. Here a default
 * record must also have the individual call type, so the call type field affects both the ID check
 * and the call type check.
 */
using System.Linq;

using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.Contact
{
    [ConstraintSettingClass("ASTROConventionalIDList", ConstraintLevel.Internal)]
    public static class ASTROConventionalIDList_Internal
    {
        [HostNode("Valid", "UclAstroCnv_IndividualID_A00024")]
        public static bool ConIsAstroIndividualIdValid(INode self)
        {
            IRefField SystemAliasField;
            IIntegerField IndividualIDField;
            IListField CallTypeField;
            SystemAliasField = self.GetSibling("UclAstroCnv_SystemAlias_A00022") as IRefField;
            IndividualIDField = self as IIntegerField;
            CallTypeField = self.GetSibling("UclAstroCnv_ListinfoCallType_A00025") as IListField;
            // An unassigned alias with an assigned ID fails, and so does an assigned alias with
            // the unassigned ID. Only matching pairs go on to the next checks.
            if (SystemAliasField.Value == UclAstroCnv_SystemAlias_A00022_Lov.ID_UNASSIGNED.Key && 
                IndividualIDField.Value != UclAstroCnv_IndividualID_A00024_CustomRangeLov.ID_UNASSIGNED_1.Value)
            {
                self.SendInvalidError(CPSErrorCodes.S_RELEASE_24_2_0_INDIVIDUAL_ID_BLANK);
                return false;
            }

            if (SystemAliasField.Value != UclAstroCnv_SystemAlias_A00022_Lov.ID_UNASSIGNED.Key &&
                 IndividualIDField.Value == UclAstroCnv_IndividualID_A00024_CustomRangeLov.ID_UNASSIGNED_1.Value)
            {
                self.SendInvalidError(CPSErrorCodes.S_RELEASE_24_2_0_VALUE_OUT_OF_RANGE);
                return false;
            }

            // The group call type caps the ID: 65535 passes and 65536 fails. The individual call
            // type has no cap in this check.
            if (IndividualIDField.Value > 65535 && CallTypeField.Value == UclAstroCnv_ListinfoCallType_A00025_Lov.ID_GROUP.Key)
            {
                self.SendInvalidError(CPSErrorCodes.S_RELEASE_24_2_0_GROUP_CNV_CALLTYPE_INDIVID);
                return false;
            }

            if (SystemAliasField.IsCurValueIsInvalidIndex)
            {
                self.SendInvalidError(CPSErrorCodes.S_RELEASE_24_2_0_INVALID_CONTACT_NAME_ON_IND_ID_LIST);
                return false;
            }

            var recordset = self.RecSet;
            // A lone record that is fully default is rejected.
            if (recordset.Count() == 1 && IsDefaultNode(recordset[0]))
            {
                self.SendInvalidError(CPSErrorCodes.S_RELEASE_24_2_0_DUPLICATED_CNV_INDIVIDUAL_ID);
                return false;
            }

            // The first non-default record makes the check pass. An empty set, or two or more
            // records that are all default, falls through to the final error.
            for (int index = 0; index < recordset.Count(); index++)
            {
                if (!IsDefaultNode(recordset[index]))
                {
                    return true;
                }
            }

            self.SendInvalidError(CPSErrorCodes.S_RELEASE_24_2_0_NOT_ALLOW_TO_ADD_MULTIPLE);
            return false;
        }

        [HostNode("Valid_ItemValue", "UclAstroCnv_ListinfoCallType_A00025")]
        public static bool ConIsAstroCallTypeValid(INode self, string itemValue)
        {
            IRefField SystemAliasField = self.GetSibling("UclAstroCnv_SystemAlias_A00022") as IRefField;
            // A group call is rejected while the alias is unassigned. Any call type is also
            // rejected when the alias holds a prepend value at an invalid index. Both cases report
            // the same error code.
            if((SystemAliasField.Value == UclAstroCnv_SystemAlias_A00022_Lov.ID_UNASSIGNED.Key && 
                    itemValue == UclAstroCnv_ListinfoCallType_A00025_Lov.ID_GROUP.Key) ||
                    (SystemAliasField.IsValuePrepend && SystemAliasField.IsCurValueIsInvalidIndex))
            {
                self.SendInvalidError(CPSErrorCodes.S_RELEASE_24_2_0_DEFAULT_SYSTEM_GROUP_CALL);
                return false;
            }

            return true;

        }

        [HostNode("Visible", "UclAstroCnv_CustomizedSysGrpNumber_A00027")]
        public static bool ConIsCustomizedAstroSystem(INode self)
        {
            // The customized system group number field is visible only while the alias holds this
            // list's ID_CUSTOMIZED key.
            IRefField SystemAliasField = self.GetSibling("UclAstroCnv_SystemAlias_A00022") as IRefField;
            return SystemAliasField.Value == UclAstroCnv_SystemAlias_A00022_Lov.ID_CUSTOMIZED.Key;
        }

        [HostNode("AddPrecheck", "RecSet")]
        public static bool CanAdd(INode self)
        {
            // The add decision for the record set comes entirely from
            // ConstraintUtility.CanAddContactIDList, called on the parent record.
            var cidListRec = self.Parent as IRecord;
            if (Constraints.Utility.ConstraintUtility.CanAddContactIDList(cidListRec))
                return true;
            return false;
        }

        /// <summary>
        /// A record counts as default only when it is non-null, its alias and ID are both
        /// unassigned, and its call type is individual. A record with those unassigned values but a
        /// group call type is not default.
        /// </summary>
        private static bool IsDefaultNode(IRecord cnvIDRecord)
        {
            bool result = false;
            if (cnvIDRecord != null &&
                (cnvIDRecord.GetField("UclAstroCnv_SystemAlias_A00022") as IRefField).Value == UclAstroCnv_SystemAlias_A00022_Lov.ID_UNASSIGNED.Key &&
                (cnvIDRecord.GetField("UclAstroCnv_IndividualID_A00024") as IIntegerField).Value == UclAstroCnv_IndividualID_A00024_CustomRangeLov.ID_UNASSIGNED_1.Value &&
                (cnvIDRecord.GetField("UclAstroCnv_ListinfoCallType_A00025") as IListField).Value == UclAstroCnv_ListinfoCallType_A00025_Lov.ID_INDIVIDUAL.Key)
            {
                result = true;
            }
            return result;
        }
    }
}
