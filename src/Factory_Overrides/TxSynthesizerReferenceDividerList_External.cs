/*
 * Holds the validity rule for the Tx frequency of the Tx synthesizer reference divider list, in
 * two variants bound to the same host node. If the RadioWide open-frequency flag is set, the check
 * passes at once. Otherwise, the field value is converted and scaled, then tested in two steps.
 * The first step asks whether the frequency lies in an enabled Tx band, and the second whether it
 * sits on that band's step. Each step has its own error code.
 */
namespace ASTRO.RadioFeatures.Constraints.Factory_Overrides
{
    using BL.Core.Interface;
    using Pritatro.CommonCPS.Server.EntityModel;
    using System;
    using Consts = ASTRO.RadioFeatures.Consts;
    using Pritatro.Common.CustomException;
    
    /// <summary>
    /// External-level constraints for TxSynthesizerReferenceDividerList.
    /// </summary>
    [ConstraintSettingClass("TxSynthesizerReferenceDividerList", ConstraintLevel.External)]
    public static class TxSynthesizerReferenceDividerList_External
    {
        /// <summary>
        /// The txFrequency value must exist in the enabled Tx Frequency band and on the band Step.
        /// </summary>
        [ProductCPVersion(Version = "-14.00.00")]
        [HostNode(NodeType.Valid, "FctOrdsTxSynthesizerReferenceDividerListTxFreqMHz_A9534")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("TxFrequencySplit")]
        [ReferSet("RadioWide")]
        public static bool ConFacOvrrdTxFreqMHzIsValid(INode self)
        {
            // When open frequency is enabled on the first RadioWide record, band and step checks
            // are skipped entirely.
            if ((((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0].GetField("RadInfoFrequencyRangesOpenFrequency_A22699") as IBoolField).Value)
            {
                return true;
            }
            // ConstraintUtility converts the decimal back to an integer. The result is multiplied
            // by 5 before the band and step helpers see it.
            int txFreqMHz = ASTRO.RadioFeatures.Constraints.Utility.ConstraintUtility.FrequencyConvertBack((self as IDecimalField).Value, 1, false) * 5;
            // The virtual radio options record and the TxFrequencySplit record set under RadioWide
            // feed the band lookup.
            IRecord virtualRadioOption = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            IRecord radioWide = ((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0];
            IRecSet txFrequencySplit = radioWide.GetChild("TxFrequencySplit") as IRecSet;
            // No VirtualRadioModel record is passed here. The variant below differs only in
            // supplying one.
            if (ASTRO.RadioFeatures.Constraints.Utility.ConstraintUtility.IsTxFrequencyBandEnabled(txFreqMHz, virtualRadioOption, radioWide, txFrequencySplit, null))
            {
                // The step is tested only after the band test passes. An off-band value therefore
                // reports the band error, never the step error.
                if (ASTRO.RadioFeatures.Constraints.Utility.ConstraintUtility.IsConTxFrequencyBandOnStep(txFreqMHz, null, txFrequencySplit))
                {
                    return true;
                }
                else
                {
                    // The frequency is in an enabled band but off its step.
                    self.SendInvalidError(Pritatro.Common.CustomException.CPSErrorCodes.IncorretTransmitFreqStepError);
                    return false;
                }
            }
            else
            {
                // The frequency is in no enabled Tx band.
                self.SendInvalidError(Pritatro.Common.CustomException.CPSErrorCodes.IncorretTransmitFreqError);
                return false;
            }
        }

        /// <summary>
        /// The txFrequency value must exist in the enabled Tx Frequency band and on the band Step.
        /// </summary>
        [ProductCPVersion(Version = "14.00.00")]
        [HostNode(NodeType.Valid, "FctOrdsTxSynthesizerReferenceDividerListTxFreqMHz_A9534")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("TxFrequencySplit")]
        [ReferSet("RadioWide")]
        [ReferSet("VirtualRadioModel")]
        public static bool ConFacOvrrdTxFreqMHzIsValid_7155(INode self)
        {
            // Same flow as the variant above, including the open-frequency shortcut.
            if ((((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0].GetField("RadInfoFrequencyRangesOpenFrequency_A22699") as IBoolField).Value)
            {
                return true;
            }
            int txFreqMHz = ASTRO.RadioFeatures.Constraints.Utility.ConstraintUtility.FrequencyConvertBack((self as IDecimalField).Value, 1, false) * 5;
            IRecord virtualRadioOption = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            IRecord radioWide = ((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0];
            IRecSet txFrequencySplit = radioWide.GetChild("TxFrequencySplit") as IRecSet;
            // The extra VirtualRadioModel record, declared in the added ReferSet, is what this
            // variant gives the band check in place of null.
            IRecord ms = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            if (ASTRO.RadioFeatures.Constraints.Utility.ConstraintUtility.IsTxFrequencyBandEnabled(txFreqMHz, virtualRadioOption, radioWide, txFrequencySplit, ms))
            {
                // The step check still receives null for its second argument, as in the variant
                // above.
                if (ASTRO.RadioFeatures.Constraints.Utility.ConstraintUtility.IsConTxFrequencyBandOnStep(txFreqMHz, null, txFrequencySplit))
                {
                    return true;
                }
                else
                {
                    self.SendInvalidError(Pritatro.Common.CustomException.CPSErrorCodes.IncorretTransmitFreqStepError);
                    return false;
                }
            }
            else
            {
                self.SendInvalidError(Pritatro.Common.CustomException.CPSErrorCodes.IncorretTransmitFreqError);
                return false;
            }
        }

    }
}
