/*
 * Decides whether the receive frequency and clock rate columns of RxSSIClockRateList apply by
 * returning the advanced factory overrides flag from the FactoryOverrides record, and the one
 * method serves both host nodes.
 */
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Constraints.Factory_Overrides
{
    [ConstraintSettingClassAttribute ("RxSSIClockRateList", ConstraintLevel.Internal)]
    public static class RxSSIClockRateList_Internal
    {
        [HostNode ("Applicable", "FctOrdsRxSSIClockRateListRxFrequencyMHz_A42468")]
        [HostNode ("Applicable", "FctOrdsRxSSIClockRateListRxSSIClockRateMHz_A42469")]
        [ReferSet ("FactoryOverrides")]
        public static bool ConFactoryOverridesEnableIsChecked(INode self)
        {
            IRecord factoryOverrides = ((INodePath)self).GetIntraTopSetRecord ("FactoryOverrides");
            return (((INodePath)factoryOverrides).GetField ("RadWideAdvancedFactoryOverrides_A8004") as IBoolField).Value;
        }
    }
}
