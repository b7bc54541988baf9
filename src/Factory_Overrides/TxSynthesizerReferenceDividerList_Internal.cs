/*
 * Makes the divider list's Tx reference divider and Tx frequency fields apply only while the
 * advanced factory overrides flag is set on the FactoryOverrides record.
 */
namespace ASTRO.RadioFeatures.Constraints.Factory_Overrides
{
    using BL.Core.Interface;
    using Pritatro.CommonCPS.Server.EntityModel;
    using Consts = ASTRO.RadioFeatures.Consts;

    [ConstraintSettingClass("TxSynthesizerReferenceDividerList", ConstraintLevel.Internal)]
    public static class TxSynthesizerReferenceDividerList_Internal
    {
        /// <summary>
        /// Applicable setter to set the Applicablility of the Node TxRefDivMHz and TxFreqMHz
        /// </summary>
        [HostNode(NodeType.Applicable, "FctOrdsRxSynthesizerReferenceDividerListTxRefDivMHz_A8924")]
        [HostNode(NodeType.Applicable, "FctOrdsTxSynthesizerReferenceDividerListTxFreqMHz_A9534")]
        [ReferSet("FactoryOverrides")]
        public static bool ConFactoryOverridesEnableIsChecked(INode self)
        {
            // The flag lives on the single FactoryOverrides top-level record, so both fields
            // switch together for every record.
            return ((((INodePath)self).GetIntraTopSetRecord("FactoryOverrides")).GetField("RadWideAdvancedFactoryOverrides_A8004") as IBoolField).Value;
        }
    }
}
