/*
 * Validates the second LO injection frequency in the SecondLOInjectionFrequencyList factory
 * override list, with three variants split by ProductCPVersion range. The value goes through the
 * receive-side helpers. When the open-frequency flag on the first RadioWide record is set, it
 * returns true at once. Otherwise the value becomes an integer step count that must pass the
 * receive band check and then the receive on-step check. Each failure sends its own
 * SecondLOInjectionFrequencyList error code and returns false, and the step check is reached only
 * when the band check passes.
 */
using Pritatro.CommonCPS.Server.EntityModel;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Constraints.Utility;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.Factory_Overrides
{
    /// <summary>
    /// Binds these validators to the "SecondLOInjectionFrequencyList" setting at the External
    /// level.
    /// </summary>
    [ConstraintSettingClassAttribute ("SecondLOInjectionFrequencyList", ConstraintLevel.External)]
    public static class SecondLOInjectionFrequencyList_External
    {
        /// <summary>
        /// Variant up to 14.00.00, the only one in this list that passes null instead of a
        /// VirtualRadioModel record.
        /// </summary>
        [HostNode ("Valid", "FctOrdsSecondLOInjectionFrequencySecondLOInjectionFrequency_A9062")]
        [ReferSet ("VirtualRadioOptions")]
        [ReferSet ("RxFrequencySplit")]
        [ReferSet ("RadioWide")]
        [ProductCPVersion (Version = "-14.00.00") ]
        public static bool ConFacOvrrdSecLOInjFreqIsValid (INode self)
        {               
            // The [0] index needs at least one RadioWide record, and the open-frequency field must
            // cast to IBoolField for Value to be read.
            IRecord radioWide = ((INodePath)self).GetRecSetOfTopLevel ("RadioWide")[0];
            if ((((INodePath)radioWide).GetField ("RadInfoFrequencyRangesOpenFrequency_A22699") as IBoolField).Value)
            {
                return true;
            }
            // For example, a converted value of 450.125 times 5 is 2250.625, which the int cast
            // truncates to 2250.
            int rxFrequencyIn2dot5khzStep = (int)(ConstraintUtility.FrequencyConvertBack ((self as IDecimalField).Value, 1, false) * 5);
            IRecord virtualRadioOptionsRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord ("VirtualRadioOptions");
            // The split record set comes from the same RadioWide record and feeds both checks.
            IRecSet rxFrequencySplitRecSet = radioWide.GetChild ("RxFrequencySplit") as IRecSet;
            if (! ConstraintUtility.IsRxFrequencyBandEnabled (rxFrequencyIn2dot5khzStep, virtualRadioOptionsRecord, radioWide, 
                rxFrequencySplitRecSet, null , false)) 
            {
                self.SendInvalidError (CPSErrorCodes.SecondLOInjectionFrequencyListFrequencyOverlappingError);
                return false;
            }
            if(! ConstraintUtility.IsConRxFrequencyBandOnStep (rxFrequencyIn2dot5khzStep, null, rxFrequencySplitRecSet))
            {
                self.SendInvalidError (CPSErrorCodes.SecondLOInjectionFrequencyListFrequencyOnStepError);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Variant for 14.00.00 to 15.00.00: adds the VirtualRadioModel record to the band check,
        /// with false as the last flag.
        /// </summary>
        [HostNode ("Valid", "FctOrdsSecondLOInjectionFrequencySecondLOInjectionFrequency_A9062")]
        [ReferSet ("VirtualRadioOptions")]
        [ReferSet ("RxFrequencySplit")]
        [ReferSet ("RadioWide")]
        [ReferSet ("VirtualRadioModel")]
        [ProductCPVersion (Version = "14.00.00-15.00.00") ]
        public static bool ConFacOvrrdSecLOInjFreqIsValid_7155(INode self)
        {               
            IRecord radioWide = ((INodePath)self).GetRecSetOfTopLevel ("RadioWide")[0];
            if ((((INodePath)radioWide).GetField ("RadInfoFrequencyRangesOpenFrequency_A22699") as IBoolField).Value)
            {
                return true;
            }
            int rxFrequencyIn2dot5khzStep = (int)(ConstraintUtility.FrequencyConvertBack ((self as IDecimalField).Value, 1, false) * 5);
            IRecord virtualRadioOptionsRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord ("VirtualRadioOptions");
            IRecSet rxFrequencySplitRecSet = radioWide.GetChild ("RxFrequencySplit") as IRecSet;
            IRecord virtualRadioModelRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord ("VirtualRadioModel");
            if (! ConstraintUtility.IsRxFrequencyBandEnabled (rxFrequencyIn2dot5khzStep, virtualRadioOptionsRecord, radioWide, 
                rxFrequencySplitRecSet, virtualRadioModelRecord , false)) 
            {
                self.SendInvalidError (CPSErrorCodes.SecondLOInjectionFrequencyListFrequencyOverlappingError);
                return false;
            }
            if(! ConstraintUtility.IsConRxFrequencyBandOnStep (rxFrequencyIn2dot5khzStep, null, rxFrequencySplitRecSet))
            {
                self.SendInvalidError (CPSErrorCodes.SecondLOInjectionFrequencyListFrequencyOnStepError);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Variant for 15.00.00: identical to the one above except that the band check's last flag
        /// is true.
        /// </summary>
        [HostNode ("Valid", "FctOrdsSecondLOInjectionFrequencySecondLOInjectionFrequency_A9062")]
        [ReferSet ("VirtualRadioOptions")]
        [ReferSet ("RxFrequencySplit")]
        [ReferSet ("RadioWide")]
        [ReferSet ("VirtualRadioModel")]
        [ProductCPVersion (Version = "15.00.00") ]
        public static bool ConFacOvrrdSecLOInjFreqIsValid_717(INode self)
        {               
            IRecord radioWide = ((INodePath)self).GetRecSetOfTopLevel ("RadioWide")[0];
            if ((((INodePath)radioWide).GetField ("RadInfoFrequencyRangesOpenFrequency_A22699") as IBoolField).Value)
            {
                return true;
            }
            int rxFrequencyIn2dot5khzStep = (int)(ConstraintUtility.FrequencyConvertBack ((self as IDecimalField).Value, 1, false) * 5);
            IRecord virtualRadioOptionsRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord ("VirtualRadioOptions");
            IRecSet rxFrequencySplitRecSet = radioWide.GetChild ("RxFrequencySplit") as IRecSet;
            IRecord virtualRadioModelRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord ("VirtualRadioModel");
            // The true passed here is the only argument that differs from the 14.00.00 to 15.00.00
            // variant.
            if (! ConstraintUtility.IsRxFrequencyBandEnabled (rxFrequencyIn2dot5khzStep, virtualRadioOptionsRecord, radioWide, 
                rxFrequencySplitRecSet, virtualRadioModelRecord , true)) 
            {
                self.SendInvalidError (CPSErrorCodes.SecondLOInjectionFrequencyListFrequencyOverlappingError);
                return false;
            }
            // Reached only after the band check passes, and it gets the same step count and split
            // set.
            if(! ConstraintUtility.IsConRxFrequencyBandOnStep (rxFrequencyIn2dot5khzStep, null, rxFrequencySplitRecSet))
            {
                self.SendInvalidError (CPSErrorCodes.SecondLOInjectionFrequencyListFrequencyOnStepError);
                return false;
            }
            return true;
        }
    }
}
