/*
 * Validation and applicability rules for the OTAC zone and channel references. Each rule is tied
 * to a node by its HostNode attribute and reads either the sibling zone reference or the
 * referenced zone record. A failed check reports a CPS error code on the node before it returns
 * false.
 */
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Consts;
namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
    [ConstraintSettingClass("ConventionalOTACItem", ConstraintLevel.External)]
    public static class ConventionalOTACItem_External
    {
        [HostNode("Valid_Record", "CnvWideASTROOTACZone_A8645")]
        [ReferSet("Zones")]
        public static bool ConZoneReferencedIsNormalOrDynamicOneBased(INode self, IRecord ReferZone)
        {
            IBoolField zoneCfgDynEnRef = ReferZone.GetField("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField;
            IListField chanAssignModeRef = ReferZone.GetField("ZoneChannelAssignmentRSIMode_A41831") as IListField;
            // Either condition alone rejects the zone: the dynamic-zone flag being set, or any RSI
            // channel assignment mode other than disabled.
            if (zoneCfgDynEnRef.Value || chanAssignModeRef.Value != ZoneChannelAssignmentRSIMode_A41831_Lov.ID_DISABLED.Key)
            {
                self.SendInvalidError(Pritatro.Common.CustomException.CPSErrorCodes.conZoneNotNormalErr);
                return false;
            }
            return true;
        }

        /// <summary>
        /// CnvWideASTROOTACChannel_A8629 node applicable
        /// </summary>

        [HostNode("Applicable", "CnvWideASTROOTACChannel_A8629")]
        [ReferSet("Zones")]
        public static bool ConASTROOTACChannelApplicable(INode self)
        {
            // The zone is read through the sibling reference's selected record, which is null when
            // no zone is chosen.
            IRecord cnvWideASTROOTACZoneRec = (self.GetSibling("CnvWideASTROOTACZone_A8645") as IRefField).SelRecord;
            // When no zone is selected the channel stays applicable. Only a selected zone with its
            // dynamic flag set hides the channel.
            if (cnvWideASTROOTACZoneRec != null && (cnvWideASTROOTACZoneRec.GetField("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField).Value)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Valid_Record 8629 for CPS download
        /// </summary>

        [HostNode("Valid_Record", "CnvWideASTROOTACChannel_A8629")]
        [ReferSet("Zones")]
        public static bool ConCheckOtacChanValidity(INode self, IRecord refChannel)
        {
            // Both conditions must hold. For example, record 253 with a zone selected passes,
            // while record 254 or an empty zone reference raises OTACChan2Err.
            if ((self.GetSibling("CnvWideASTROOTACZone_A8645") as IRefField).SelRecord != null && refChannel.RecNum < 254)
            {
                return true;
            }
            else
            {
                self.SendInvalidError(Pritatro.Common.CustomException.CPSErrorCodes.OTACChan2Err);
                return false;
            }
        }
    }
}
