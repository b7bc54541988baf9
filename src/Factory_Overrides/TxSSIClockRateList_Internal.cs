/*
 * Makes the transmit frequency and clock rate columns of TxSSIClockRateList applicable only while
 * the advanced factory overrides flag in the FactoryOverrides record is true, and the same method
 * serves both host nodes.
 */
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Constraints.Factory_Overrides
{
    [ConstraintSettingClassAttribute ("TxSSIClockRateList", ConstraintLevel.Internal)]
    public static class TxSSIClockRateList_Internal
    {
        [HostNode ("Applicable", "FctOrdsTxSSIClockRateListTxFrequencyMHz_A36577")]
        [HostNode ("Applicable", "FctOrdsTxSSIClockRateListTxSSIClockRateMHz_A36578")]
        [ReferSet ("FactoryOverrides")]
        public static bool ConFactoryOverridesEnableIsChecked (INode self)
        {
            IRecord factoryOverrides = ((INodePath)self).GetIntraTopSetRecord ("FactoryOverrides"); 
            return (((INodePath)factoryOverrides).GetField ("RadWideAdvancedFactoryOverrides_A8004") as IBoolField).Value;
        }
    }
}
