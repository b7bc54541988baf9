/*
 * Makes the second LO injection frequency column applicable only while the advanced factory
 * overrides flag in the FactoryOverrides record is set, returning that flag's value directly.
 */
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Constraints.Factory_Overrides
{
    [ConstraintSettingClassAttribute ("SecondLOInjectionFrequencyList", ConstraintLevel.Internal)]
    public static class SecondLOInjectionFrequencyList_Internal
    {
        [HostNode ("Applicable", "FctOrdsSecondLOInjectionFrequencySecondLOInjectionFrequency_A9062")]
        [ReferSet ("FactoryOverrides")]
        public static bool ConFactoryOverridesEnableIsChecked (INode self)
        {   
            IRecord factoryOverrides = ((INodePath)self).GetIntraTopSetRecord("FactoryOverrides");
            return (((INodePath)factoryOverrides).GetField ("RadWideAdvancedFactoryOverrides_A8004") as IBoolField).Value;
        }
    }
}
