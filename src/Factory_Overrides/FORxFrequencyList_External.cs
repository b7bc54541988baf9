/*
 * Validates a factory-override receive frequency entry. The field's decimal value is converted
 * back and scaled by 5, then checked against two fixed inclusive ranges. If it falls inside one,
 * it is also checked for step conformance against the RxFrequencySplit record set of the first
 * top-level RadioWide record. Each failure sends its own error code and returns false.
 */
using System;
using ASTRO.RadioFeatures.Constraints.Utility;
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.Factory_Overrides
{
    [ConstraintSettingClass("FORxFrequencyList", ConstraintLevel.External)]
    public static class FORxFrequencyList_External
    {
        [HostNode("Valid", "FctOrdsRxFrequencyListRxFrequency")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("RxFrequencySplit")]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "20.00.00")]
        public static bool ConFORxFrequencyMHzIsValid(INode self)
        {
            // The bounds below apply to this scaled value, not to the raw decimal held in the
            // field.
            int rxFrequency = ConstraintUtility.FrequencyConvertBack((self as IDecimalField).Value, 1, false) * 5;
            IRecord recVirtualRadioOptions = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            IRecord recordRadioWide = ((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0];
            IRecSet rsRxFreqSplit = recordRadioWide.GetChild("RxFrequencySplit") as IRecSet;
            IRecord recVirtualRadioModel = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioModel");


            // Both ranges include their ends, so 769000000 and 775000000 both pass. A scaled value
            // of 800000000 lies between the ranges and gets the invalid-frequency error without
            // any step check.
            if ((769000000 <= rxFrequency && rxFrequency <= 775000000) || (851000000 <= rxFrequency && rxFrequency <= 860000000))
            {
                if (!ConstraintUtility.IsConRxFrequencyBandOnStep(rxFrequency,null, rsRxFreqSplit))
                {
                    self.SendInvalidError(CommonError.FacOvrrdErrorCode_FxOrdsInputRxFrequencyMHzNotConformStep);
                    return false;
                }
            }
            else
            {
                self.SendInvalidError(CommonError.FacOvrrdErrorCode_RxFrequeuencyInvalid);
                return false;
            }

            return true;
        }
    }
}
