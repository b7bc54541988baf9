/*
 * Validates a receive frequency in the RxSynthesizerReferenceDividerList factory override list, in
 * two variants: one for versions up to 14.00.00 and one for exactly 14.00.00. Both accept the
 * value outright when the first RadioWide record's open-frequency flag is set. Otherwise they
 * convert the value to an integer step count and run the enabled-band check followed by the
 * on-step check, stopping at the first failure with that check's error code.
 */
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Constraints.Utility;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.Factory_Overrides
{
    [ConstraintSettingClassAttribute ("RxSynthesizerReferenceDividerList", ConstraintLevel.External)]
    public static class RxSynthesizerReferenceDividerList_External
    {
        /// <summary>
        /// Variant up to 14.00.00: no VirtualRadioModel record is read, so null goes to the band
        /// check along with false.
        /// </summary>
        [HostNode ("Valid", "FctOrdsRxSynthesizerReferenceDividerListRxFreqMHz_A9017")]
        [ReferSet ("VirtualRadioOptions")]
        [ReferSet ("RxFrequencySplit")]
        [ReferSet ("RadioWide")]
        [ProductCPVersion (Version = "-14.00.00") ]
        public static bool ConFacOvrrdRxFreqMHzIsValid(INode self)
        {
            // Requires at least one RadioWide record. This same record is reused below as the band
            // check's top-level record and as the parent of RxFrequencySplit.
            IRecord radioWide = ((INodePath)self).GetRecSetOfTopLevel ("RadioWide")[0];
            if ((((INodePath)radioWide).GetField ("RadInfoFrequencyRangesOpenFrequency_A22699") as IBoolField).Value)
            {
                return true;
            }
            // The int cast truncates: a converted value of 30.01 becomes 150.05 and then 150, so
            // any fractional remainder after multiplying by 5 is dropped.
            int rxFrequencyIn2dot5khzStep = (int)(ConstraintUtility.FrequencyConvertBack((self as IDecimalField).Value, 1, false) * 5);
            IRecord virtualRadioOptionsRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord ("VirtualRadioOptions");
            // If RadioWide has no RxFrequencySplit child of type IRecSet, the as cast passes null
            // on to both checks.
            IRecSet rxFrequencySplitRecSet = radioWide.GetChild ("RxFrequencySplit") as IRecSet;
            if (! ConstraintUtility.IsRxFrequencyBandEnabled (rxFrequencyIn2dot5khzStep, virtualRadioOptionsRecord, radioWide, 
                rxFrequencySplitRecSet, null, false))
            {
                self.SendInvalidError (CPSErrorCodes.RxSynthesizerReferenceDividerListFrequencyOverlappingError);
                return false;
            }
            if (! ConstraintUtility.IsConRxFrequencyBandOnStep (rxFrequencyIn2dot5khzStep, null, rxFrequencySplitRecSet))
            {
                self.SendInvalidError (CPSErrorCodes.RxSynthesizerReferenceDividerListFrequencyOnStepError);
                return false;
            } 
            return true;
        }

        /// <summary>
        /// Variant for 14.00.00: reads the VirtualRadioModel identity record and passes it to the
        /// band check. Unlike the RxSSI list, no variant here passes true as the last flag.
        /// </summary>
        [HostNode ("Valid", "FctOrdsRxSynthesizerReferenceDividerListRxFreqMHz_A9017")]
        [ReferSet ("VirtualRadioOptions")]
        [ReferSet ("RxFrequencySplit")]
        [ReferSet ("RadioWide")]
        [ReferSet ("VirtualRadioModel")]
        [ProductCPVersion (Version = "14.00.00") ]
        public static bool ConFacOvrrdRxFreqMHzIsValid_7155(INode self)
        {
            IRecord radioWide = ((INodePath)self).GetRecSetOfTopLevel ("RadioWide")[0];
            if ((((INodePath)radioWide).GetField ("RadInfoFrequencyRangesOpenFrequency_A22699") as IBoolField).Value)
            {
                return true;
            }
            int rxFrequencyIn2dot5khzStep = (int)(ConstraintUtility.FrequencyConvertBack((self as IDecimalField).Value, 1, false) * 5);
            IRecord virtualRadioOptionsRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord ("VirtualRadioOptions");
            IRecSet rxFrequencySplitRecSet = radioWide.GetChild ("RxFrequencySplit") as IRecSet;
            IRecord virtualRadioModelRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord ("VirtualRadioModel");
            if (! ConstraintUtility.IsRxFrequencyBandEnabled (rxFrequencyIn2dot5khzStep, virtualRadioOptionsRecord, radioWide, 
                rxFrequencySplitRecSet, virtualRadioModelRecord, false))
            {
                self.SendInvalidError (CPSErrorCodes.RxSynthesizerReferenceDividerListFrequencyOverlappingError);
                return false;
            }
            if (! ConstraintUtility.IsConRxFrequencyBandOnStep (rxFrequencyIn2dot5khzStep, null, rxFrequencySplitRecSet))
            {
                self.SendInvalidError (CPSErrorCodes.RxSynthesizerReferenceDividerListFrequencyOnStepError);
                return false;
            } 
            return true;
        }
    }
}
