/*
 * Makes factory-override receive frequency entries applicable only while the advanced factory
 * overrides flag in the FactoryOverrides record is true; that flag's value is returned unchanged
 * as the result.
 */
using System;
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.Factory_Overrides
{
    [ConstraintSettingClass("FORxFrequencyList", ConstraintLevel.Internal)]
    class FORxFrequencyList_Internal
    {
        [HostNode("Applicable", "FctOrdsRxFrequencyListRxFrequency")]
        [ReferSet("FactoryOverrides")]
        [ProductCPVersion(Version = "20.00.00")]
        public static bool ConFactoryOverridesEnableIsChecked(INode self)
        {
            IRecord aFactoryOverrideSet = ((INodePath)self).GetIntraTopSetRecord("FactoryOverrides");
            return (aFactoryOverrideSet.GetField("RadWideAdvancedFactoryOverrides_A8004") as IBoolField).Value;
        }
    }
}
