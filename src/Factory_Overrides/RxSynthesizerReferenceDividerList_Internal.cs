/*
 * Makes the reference divider and receive frequency columns of RxSynthesizerReferenceDividerList
 * applicable only while the advanced factory overrides flag in the FactoryOverrides record is
 * true. That field must be an IBoolField, or reading Value throws.
 */
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Constraints.Factory_Overrides
{
    [ConstraintSettingClassAttribute ("RxSynthesizerReferenceDividerList", ConstraintLevel.Internal)]
    public static class RxSynthesizerReferenceDividerList_Internal
    {
        [HostNode ("Applicable", "FctOrdsRxSynthesizerReferenceDividerListRxRefDivMHz_A8925")]
        [HostNode ("Applicable", "FctOrdsRxSynthesizerReferenceDividerListRxFreqMHz_A9017")]
        [ReferSet ("FactoryOverrides")]
        public static bool ConFactoryOverridesEnableIsChecked (INode self)
        {
            IRecord factoryOverrides = ((INodePath)self).GetIntraTopSetRecord("FactoryOverrides"); 
            return (((INodePath)factoryOverrides).GetField ("RadWideAdvancedFactoryOverrides_A8004") as IBoolField).Value;            
        }
    }
}
