/*
 * Checks a prepended value on the OTAC channel node. The value is accepted only when the channel
 * is unassigned or UNPR and the sibling zone reference is also UNPR; otherwise an error code is
 * raised.
 */
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Consts;
namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
    [ConstraintSettingClass("ConventionalOTACItem", ConstraintLevel.Internal)]
    public static class ConventionalOTACItem_Internal
    {

        /// <summary>
        /// Valid_PrependValue for CPS download
        /// </summary>

        [HostNode("Valid_PrependValue", "CnvWideASTROOTACChannel_A8629")]
        public static bool ConCheckOtacChanValidity(INode self, string itemValue)
        {
            IRefField cnvWideASTROOTACZone = self.GetSibling("CnvWideASTROOTACZone_A8645") as IRefField;
            // The check compares both keys as strings. A channel value of ID_UNPR with a zone of
            // anything but ID_UNPR still fails and reports OTACChan1Err.
            if ((itemValue == CnvWideASTROOTACChannel_A8629_Lov.ID_UNASSIGNED.Key || itemValue == CnvWideASTROOTACChannel_A8629_Lov.ID_UNPR.Key)
                && (cnvWideASTROOTACZone.Value == CnvWideASTROOTACZone_A8645_Lov.ID_UNPR.Key))
            {
                return true;
            }
            else
            {
                self.SendInvalidError(Pritatro.Common.CustomException.CPSErrorCodes.OTACChan1Err);
                return false;
            }
        }
    }
}
