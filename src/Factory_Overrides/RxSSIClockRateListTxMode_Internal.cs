/*
 * Makes both the transmit frequency and the clock-rate field of RxSSI clock-rate TX-mode entries
 * applicable only while the advanced factory overrides flag in the FactoryOverrides record is
 * true, returning that flag directly.
 */
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.Factory_Overrides
{
    [ConstraintSettingClass("RxSSIClockRateListTxMode", ConstraintLevel.Internal)]
    public static class RxSSIClockRateListTxMode_Internal
    {
        [HostNode("Applicable", "FctOrdsRxSSIClockRateListTxModeTxFrequencyMHz_A42777")]
        [HostNode("Applicable", "FctOrdsRxSSIClockRateTxModeRxSSIClockRateMHz_A42780")]
        [ReferSet("FactoryOverrides")]
        public static bool ConFactoryOverridesEnableIsChecked(INode self)
        {
            IRecord aFactoryOverrideSet = ((INodePath)self).GetIntraTopSetRecord("FactoryOverrides");
            return (aFactoryOverrideSet.GetField("RadWideAdvancedFactoryOverrides_A8004") as IBoolField).Value;
        }
    }
}
