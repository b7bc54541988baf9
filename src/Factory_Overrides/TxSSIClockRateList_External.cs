/*
 * Validates a transmit frequency in the TxSSIClockRateList factory override list, with one variant
 * for versions up to 14.00.00 and one for 14.00.00. It follows the receive-side pattern but calls
 * the transmit helpers and reads TxFrequencySplit. An open-frequency flag on the first RadioWide
 * record accepts the value at once. Otherwise the integer step count must pass the transmit band
 * check and then the transmit on-step check, and each failure reports its own error code and
 * returns false.
 */
using Pritatro.CommonCPS.Server.EntityModel;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Constraints.Utility;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.Factory_Overrides
{
    [ConstraintSettingClassAttribute ("TxSSIClockRateList", ConstraintLevel.External)]
    public static class TxSSIClockRateList_External
    {
        /// <summary>
        /// Variant up to 14.00.00: the transmit band check takes no trailing flag, and this variant
        /// passes null for the VirtualRadioModel record.
        /// </summary>
        [HostNode ("Valid", "FctOrdsTxSSIClockRateListTxFrequencyMHz_A36577")]
        [ReferSet ("VirtualRadioOptions")]
        [ReferSet ("TxFrequencySplit")]
        [ReferSet ("RadioWide")]
        [ProductCPVersion (Version = "-14.00.00") ]
        public static bool ConFacOvrrdTxSSITxFreqMHzIsValid (INode self)
        {
            IRecord radioWide = ((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0];
            if ((((INodePath)radioWide).GetField ("RadInfoFrequencyRangesOpenFrequency_A22699") as IBoolField).Value)
            {
                return true;
            }
            // The int cast truncates: a converted value of 800.3 times 5 is 4001.5, giving 4001.
            int txFrequencyIn2dot5khzStep = (int)(ConstraintUtility.FrequencyConvertBack ((self as IDecimalField).Value, 1, false) * 5);
            IRecord virtualRadioOptionsRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord ("VirtualRadioOptions");
            // Looked up again with the same call and index as radioWide.
            IRecord topLevel = ((INodePath)self).GetRecSetOfTopLevel ("RadioWide")[0];   
            // TxFrequencySplit here takes the place of the RxFrequencySplit set used by the
            // receive lists.
            IRecSet txFrequencySplitRecSet = topLevel.GetChild ("TxFrequencySplit") as IRecSet;
            if (! ConstraintUtility.IsTxFrequencyBandEnabled (txFrequencyIn2dot5khzStep, virtualRadioOptionsRecord, topLevel, 
                txFrequencySplitRecSet, null))
            {
                self.SendInvalidError (CPSErrorCodes.TxSSIClockRateListFrequencyOverlappingError);
                return false;
            }
            if (!ConstraintUtility.IsConTxFrequencyBandOnStep(txFrequencyIn2dot5khzStep, null, txFrequencySplitRecSet))
            {
                self.SendInvalidError (CPSErrorCodes.TxSSIClockRateListFrequencyOnStepError);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Variant for 14.00.00: also reads the VirtualRadioModel identity record and passes it to
        /// the transmit band check.
        /// </summary>
        [HostNode ("Valid", "FctOrdsTxSSIClockRateListTxFrequencyMHz_A36577")]
        [ReferSet ("VirtualRadioOptions")]
        [ReferSet ("TxFrequencySplit")]
        [ReferSet ("RadioWide")]
        [ReferSet ("VirtualRadioModel")]
        [ProductCPVersion (Version = "14.00.00") ]
        public static bool ConFacOvrrdTxSSITxFreqMHzIsValid_7155 (INode self)
        {
            IRecord radioWide = ((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0];
            if ((((INodePath)radioWide).GetField ("RadInfoFrequencyRangesOpenFrequency_A22699") as IBoolField).Value)
            {
                return true;
            }
            int txFrequencyIn2dot5khzStep = (int)(ConstraintUtility.FrequencyConvertBack ((self as IDecimalField).Value, 1, false) * 5);
            IRecord virtualRadioOptionsRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord ("VirtualRadioOptions");
            IRecord topLevel = ((INodePath)self).GetRecSetOfTopLevel ("RadioWide")[0];   
            IRecSet txFrequencySplitRecSet = topLevel.GetChild ("TxFrequencySplit") as IRecSet;
            IRecord virtualRadioModelRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord ("VirtualRadioModel");
            if (! ConstraintUtility.IsTxFrequencyBandEnabled (txFrequencyIn2dot5khzStep, virtualRadioOptionsRecord, topLevel, 
                txFrequencySplitRecSet, virtualRadioModelRecord))
            {
                self.SendInvalidError (CPSErrorCodes.TxSSIClockRateListFrequencyOverlappingError);
                return false;
            }
            // Runs only when the band check passed, so a value in an enabled band but off step
            // reports only the on-step error.
            if (!ConstraintUtility.IsConTxFrequencyBandOnStep(txFrequencyIn2dot5khzStep, null, txFrequencySplitRecSet))
            {
                self.SendInvalidError (CPSErrorCodes.TxSSIClockRateListFrequencyOnStepError);
                return false;
            }
            return true;
        }
    }
}
