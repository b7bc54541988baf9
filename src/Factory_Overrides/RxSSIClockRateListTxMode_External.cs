/*
 * Validates a transmit frequency in the factory-override RxSSI clock-rate TX-mode list. Any value
 * is accepted when the radio-wide open-frequency flag is set. Otherwise the scaled value must lie
 * in an enabled transmit band, judged from the virtual radio options and model records, the
 * RadioWide record and its TxFrequencySplit set. It must then also conform to the transmit step.
 */
using ASTRO.RadioFeatures.Constraints.Utility;
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.Factory_Overrides
{
    [ConstraintSettingClass("RxSSIClockRateListTxMode", ConstraintLevel.External)]
    public static class RxSSIClockRateListTxMode_External
    {
        [HostNode("Valid", "FctOrdsRxSSIClockRateListTxModeTxFrequencyMHz_A42777")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("RxFrequencySplit")]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("RadioWide")]
        public static bool ConFacOvrrdRxSSITXModeTxFreqMHzIsValid(INode self)
        {
            // Open-frequency short-circuit: no conversion, band check or step check runs.
            if((((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0].GetField("RadInfoFrequencyRangesOpenFrequency_A22699") as IBoolField).Value)
            {
                return true;
            }

            // As in the receive list, the helpers below get the converted value times 5.
            int txFrequency = ConstraintUtility.FrequencyConvertBack((self as IDecimalField).Value, 1, false) * 5;

            IRecord recVirtualRadioOptions = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            IRecord recordRadioWide = ((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0];
            IRecSet rsTxFreqSplit = recordRadioWide.GetChild("TxFrequencySplit") as IRecSet;
            IRecord recVirtualRadioModel = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioModel");

            if (!ConstraintUtility.IsTxFrequencyBandEnabled(txFrequency, recVirtualRadioOptions, recordRadioWide,
                                                            rsTxFreqSplit, recVirtualRadioModel))
            {
                self.SendInvalidError(CommonError.FacOvrrdErrorCode_FxOrdsInputTxFrequencyMHzNotInFrequencyBand);
                return false;
            }
            // The step is checked only after the band check passes, so an out-of-band value
            // reports the band error and never the step error.
            if (!ConstraintUtility.IsConTxFrequencyBandOnStep(txFrequency, null, rsTxFreqSplit))
            {
                self.SendInvalidError(CommonError.FacOvrrdErrorCode_FxOrdsInputTxFrequencyMHzNotConformTxStep);
                return false;
            }
            return true;
        }
    }
}
