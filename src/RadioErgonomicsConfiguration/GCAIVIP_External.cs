/*
 * Validates a choice for the GCAI VIP input feature. Choosing TX inhibit is refused with an error
 * when RadioErgoBase reports a dual radio, consolette or DVRS hardware setting as enabled, and
 * every other value is accepted.
 */
using BL.Core.Interface;
using BL.Utility;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.ResourceRepository;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("GCAIVIP", ConstraintLevel.External)]
    public static class GCAIVIP_External
    {
        #region GCAIVipInputFeature_42623
        #region ConGCAIVIPInputFeatureSelectValid_External
        [HostNode("Valid_ItemValue", AttributeTarget.GCAIVipInputFeature_42623)]
        [ReferSet("RadioWide")]
        [ReferSet("DVRSWide")]
        [ReferSet("RadioErgonomicsWide")]
        public static bool ConGCAIVIPInputFeatureSelectValid_External(INode self, string value)
        {
            if (value == GCAIVipInputFeature_42623_Lov.ID_TXINHIBIT.Key)
            {
                var conflict = RadioErgoBase.IsDualRadioOrConsoletteEnableOrDVRSHardwareEnable(self);
                // On a conflict the error is sent and false is returned, so the TX inhibit value
                // is rejected.
                if (conflict)
                {
                    self.SendInvalidError(CPSErrorCodes.GCAIVip_NotSupportTxInhibit);
                    return false;
                }
            }
            return true;
        }
        #endregion
        #endregion
    }
}
