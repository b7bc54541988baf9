using BL.Core.Interface;
using BL.Utility;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.ResourceRepository;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    /// <summary>
    ///	At least one of GCAI VIP corresponding with. is TX inhibit.
    /// </summary>
    [ConstraintSettingClass("GCAIVIP", ConstraintLevel.Internal)]
    public static class GCAIVIP_Internal
    {
        #region GCAIVipInputFeature_42623
        #region ConGCAIVIPInputFeatureSelectValid_Internal
        /// <summary>
        /// At least, one of GCAI VIP conresponding with some buttons is TX inhibit.
        /// </summary>
        [HostNode("Valid_ItemValue", AttributeTarget.GCAIVipInputFeature_42623)]
        public static bool ConGCAIVIPInputFeatureSelectValid_Internal(INode self, string value)
        {
            // Selecting TX inhibit is refused when RadioErgoBase reports that more than one input
            // already uses it. It returns false after raising GCAIVip_ListTxInhibitLessThanOne.
            if (value == GCAIVipInputFeature_42623_Lov.ID_TXINHIBIT.Key)
            {
                var conflict = RadioErgoBase.IsMoreThanOneTxInhibitForInput(self);
                if (conflict)
                {
                    self.SendInvalidError(CPSErrorCodes.GCAIVip_ListTxInhibitLessThanOne);
                    return false;
                }
            }
            return true;
        }
        #endregion
        #endregion
    }
}
