/*
 * Validates a record chosen in a virtual partner alert list action field. The record's action type
 * must be the virtual partner action; otherwise an invalid-constraint error is sent on the field
 * and the record is rejected.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("VirtualPartnerAlertAliasTable", ConstraintLevel.Application)]
    public class VirtualPartnerAlertAliasTable_External
    {
        [ProductCPVersion(Version = "20.00.00")]
        [HostNode("Valid_Record", "VPAlertListAlertAction_A43684")]
        [ReferSet("ActionConsolidation")]
        public static bool conVirtualPartnerAlertActionValid(INode self, IRecord record)
        {
            bool ret = true;
            // A null record is accepted without any check, so an empty selection never raises the
            // error.
            if (null != record)
            {
                IListField actionType = record.GetChild(RadioErgoConfigACActionType_A42871.Name) as IListField;

                if (actionType.Value != RadioErgoConfigACActionType_A42871_Lov.ID_AC_VIRTUAL_PARTNER.Key)
                {
                    self.SendInvalidError(Pritatro.Common.CustomException.CPSErrorCodes.INVALID_CONSTRAINT);
                    ret = false;
                }
            }
            return ret;
        }
    }
}
