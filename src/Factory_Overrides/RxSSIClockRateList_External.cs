/*
 * Validates a receive frequency entered in the RxSSIClockRateList factory override list, in three
 * variants that differ only in their ProductCPVersion ranges and in what they hand to the band
 * check. Each variant reads the first RadioWide record and accepts the value with no further
 * checks when that record's open-frequency flag is set. Otherwise the field value becomes an
 * integer step count. That count is tested first against the enabled receive bands and then for
 * lying on a step, and the first failing test reports its own error code on the node and returns
 * false.
 */
using Pritatro.CommonCPS.Server.EntityModel;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Constraints.Utility;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.Factory_Overrides
{
    /// <summary>
    /// Binds the methods below to the "RxSSIClockRateList" setting at the External level, as
    /// validators for the receive frequency column.
    /// </summary>
    [ConstraintSettingClassAttribute ("RxSSIClockRateList", ConstraintLevel.External)]
    public static class RxSSIClockRateList_External
    {
        /// <summary>
        /// Variant for versions up to 14.00.00: passes null in place of a VirtualRadioModel record
        /// and false as the last flag to the band check.
        /// </summary>
        [HostNode ("Valid", "FctOrdsRxSSIClockRateListRxFrequencyMHz_A42468")]
        [ReferSet ("VirtualRadioOptions")]
        [ReferSet ("RxFrequencySplit")]
        [ReferSet ("RadioWide")]
        [ProductCPVersion (Version = "-14.00.00") ]
        public static bool ConFacOvrrdRxSSIRxFreqMHzIsValid (INode self)
        {
            // Indexing with [0] requires the RadioWide set to hold at least one record. The
            // open-frequency field must be an IBoolField, because the as cast otherwise yields
            // null and reading Value throws.
            IRecord radioWide = ((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0];
            if ((((INodePath)radioWide).GetField ("RadInfoFrequencyRangesOpenFrequency_A22699") as IBoolField).Value)
            {
                // Returning here skips the step conversion and both checks, and reports no error.
                return true;
            }
            // The converter's result is multiplied by 5 and cast to int, which truncates toward
            // zero: a conversion result of 12.3 gives 61.5 and then 61. self must be an
            // IDecimalField for Value to be read.
            int rxFrequencyIn2dot5khzStep = (int)(ConstraintUtility.FrequencyConvertBack ((self as IDecimalField).Value, 1, false) * 5);
            IRecord virtualRadioOptionsRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord ("VirtualRadioOptions");
            // Looked up with the same call and index as radioWide above.
            IRecord topLevel = ((INodePath)self).GetRecSetOfTopLevel ("RadioWide")[0];   
            IRecSet rxFrequencySplitRecSet = topLevel.GetChild ("RxFrequencySplit") as IRecSet;
            // The band check runs before the step check, so a value outside the enabled bands
            // reports only the overlapping error and never the on-step one.
            if (! ConstraintUtility.IsRxFrequencyBandEnabled (rxFrequencyIn2dot5khzStep, virtualRadioOptionsRecord, topLevel, 
                rxFrequencySplitRecSet, null, false))
            {
                self.SendInvalidError (CPSErrorCodes.RxSSIClockRateListFrequencyOverlappingError);
                return false;
            }
            if (!ConstraintUtility.IsConRxFrequencyBandOnStep (rxFrequencyIn2dot5khzStep, null, rxFrequencySplitRecSet))
            {
                self.SendInvalidError (CPSErrorCodes.RxSSIClockRateListFrequencyOnStepError);
                return false;
            }   
            return true;
        } 

        /// <summary>
        /// Variant for 14.00.00 to 15.00.00: additionally reads the VirtualRadioModel identity
        /// record and passes it to the band check, with the last flag still false.
        /// </summary>
        [HostNode ("Valid", "FctOrdsRxSSIClockRateListRxFrequencyMHz_A42468")]
        [ReferSet ("VirtualRadioOptions")]
        [ReferSet ("RxFrequencySplit")]
        [ReferSet ("VirtualRadioModel")]
        [ReferSet ("RadioWide")]
        [ProductCPVersion (Version = "14.00.00-15.00.00") ]
        public static bool ConFacOvrrdRxSSIRxFreqMHzIsValid_7155 (INode self)
        {
            IRecord radioWide = ((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0];
            if ((((INodePath)radioWide).GetField ("RadInfoFrequencyRangesOpenFrequency_A22699") as IBoolField).Value)
            {
                return true;
            }
            int rxFrequencyIn2dot5khzStep = (int)(ConstraintUtility.FrequencyConvertBack ((self as IDecimalField).Value, 1, false) * 5);
            IRecord virtualRadioOptionsRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord ("VirtualRadioOptions");
            IRecord topLevel = ((INodePath)self).GetRecSetOfTopLevel ("RadioWide")[0];   
            IRecSet rxFrequencySplitRecSet = topLevel.GetChild ("RxFrequencySplit") as IRecSet;
            IRecord virtualRadioModelRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord ("VirtualRadioModel");
            if (! ConstraintUtility.IsRxFrequencyBandEnabled (rxFrequencyIn2dot5khzStep, virtualRadioOptionsRecord, topLevel, 
                rxFrequencySplitRecSet, virtualRadioModelRecord, false))
            {
                self.SendInvalidError (CPSErrorCodes.RxSSIClockRateListFrequencyOverlappingError);
                return false;
            }
            if (!ConstraintUtility.IsConRxFrequencyBandOnStep (rxFrequencyIn2dot5khzStep, null, rxFrequencySplitRecSet))
            {
                self.SendInvalidError (CPSErrorCodes.RxSSIClockRateListFrequencyOnStepError);
                return false;
            }   
            return true;
        }

        /// <summary>
        /// Variant for 15.00.00: same as the one above except that the band check receives true as
        /// its last flag.
        /// </summary>
        [HostNode ("Valid", "FctOrdsRxSSIClockRateListRxFrequencyMHz_A42468")]
        [ReferSet ("VirtualRadioOptions")]
        [ReferSet ("RxFrequencySplit")]
        [ReferSet ("VirtualRadioModel")]
        [ReferSet ("RadioWide")]
        [ProductCPVersion (Version = "15.00.00") ]
        public static bool ConFacOvrrdRxSSIRxFreqMHzIsValid_717 (INode self)
        {
            IRecord radioWide = ((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0];
            if ((((INodePath)radioWide).GetField ("RadInfoFrequencyRangesOpenFrequency_A22699") as IBoolField).Value)
            {
                return true;
            }
            int rxFrequencyIn2dot5khzStep = (int)(ConstraintUtility.FrequencyConvertBack ((self as IDecimalField).Value, 1, false) * 5);
            IRecord virtualRadioOptionsRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord ("VirtualRadioOptions");
            IRecord topLevel = ((INodePath)self).GetRecSetOfTopLevel ("RadioWide")[0];   
            IRecSet rxFrequencySplitRecSet = topLevel.GetChild ("RxFrequencySplit") as IRecSet;
            IRecord virtualRadioModelRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord ("VirtualRadioModel");
            if (! ConstraintUtility.IsRxFrequencyBandEnabled (rxFrequencyIn2dot5khzStep, virtualRadioOptionsRecord, topLevel, 
                rxFrequencySplitRecSet, virtualRadioModelRecord, true))
            {
                self.SendInvalidError (CPSErrorCodes.RxSSIClockRateListFrequencyOverlappingError);
                return false;
            }
            if (!ConstraintUtility.IsConRxFrequencyBandOnStep (rxFrequencyIn2dot5khzStep, null, rxFrequencySplitRecSet))
            {
                self.SendInvalidError (CPSErrorCodes.RxSSIClockRateListFrequencyOnStepError);
                return false;
            }   
            return true;
        }
    }
}
