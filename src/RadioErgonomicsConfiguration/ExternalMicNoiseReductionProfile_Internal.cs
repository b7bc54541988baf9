using System;
using Pritatro.CommonCPS.Server.ResourceRepository;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Utility;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    /// <summary>
    /// Holds methods to trigger validity checks on Radio Energomics Configuration - External microphone noise reduction profile fields.
    /// </summary>
    [ConstraintSettingClass("ExternalMicNoiseReductionProfile", ConstraintLevel.Internal)]
    public static class ExternalMicNoiseReductionProfile_Internal
    {
        [HostNode("Valid", "RadErgoCfgGeneralMAXSVECTOR_A22297")]
        public static bool ConExtMicMaxVectorsLengthNoLessThan128(INode self)
        {
            var field = self as IStrField;
            // A null value fails this check instead of throwing, and any length of 128 or more is
            // accepted.
            if (field.Value != null && field.Value.Length >= 128)
            {
                return true;
            }
            else
            {
                self.SendInvalidError(CPSErrorCodes.maxVectorsLengthNotCorrect);
                return false;
            }
          
        }

        [HostNode("Valid", "ExtMicNsRdGenACCESSORYAUTONOISEBOUNDSDBQ8_42686")]
        public static bool ConACCAUTONSBDSDBQ8LengthEqualsTo8(INode self)
        {
            var field = self as IStrField;
            // Null is rejected first, because the Length and Substring calls below would throw on
            // it.
            if (field.Value == null)
            {
                self.SendInvalidError(CPSErrorCodes.autoNoiseBoundsLengthError);
                return false;
            }
            // The eight characters hold two four-digit hex values. For example "A600FF00" splits
            // into A600 and FF00.
            if (field.Value.Length == 8)
            {
                string bitString1 = field.Value.Substring(0, 4);
                string bitString2 = field.Value.Substring(4, 4);
                // Convert.ToInt16 with base 16 reads four hex digits as a signed 16-bit value, so
                // 8000 to FFFF come out negative. A character that is not a hex digit marks the
                // field invalid.
                try
                {
                    Int16 value1 = Convert.ToInt16(bitString1, 16);
                    Int16 value2 = Convert.ToInt16(bitString2, 16);
                    // Both bounds must lie between -23040 and 0, and the first must be no greater than
                    // the second.
                    if (value1 >= -23040 && value1 <= 0 && value2 >= -23040 &&  value2 <= 0 && value1 <= value2)
                    {
                        return true;
                    }
                }
                catch (FormatException)
                {
                    // Falls through to the invalid error below.
                }
                catch (ArgumentException)
                {
                    // Falls through to the invalid error below.
                }
            }

            // A wrong length, a digit that is not hex and out-of-range values all report the same
            // length error code.
            self.SendInvalidError(CPSErrorCodes.autoNoiseBoundsLengthError);
            return false;
        }

        [HostNode("Valid", "ExtMicNsRdGenACCESSORYAUTOMINGAINVECTOR_42687")]
        public static bool ConACCAUTOMINGAINVCTLengthEqualsTo8(INode self)
        {
            var field = self as IStrField;

            if (field.Value == null)
            {
                self.SendInvalidError(CPSErrorCodes.autoMinGainVectorLengthError);
                return false;
            }
            if (field.Value.Length == 8)
            {
                string bitString1 = field.Value.Substring(0, 4);
                string bitString2 = field.Value.Substring(4, 4);
                Int16 value1 = Convert.ToInt16(bitString1, 16);
                Int16 value2 = Convert.ToInt16(bitString2, 16);
                // Both values must lie between 0 and 32767, and the first must be no less than the
                // second, the reverse of the ordering used for noise bounds.
                if (value1 >= 0 && value1 <= 32767 && value2 >= 0 && value2 <= 32767 && value1 >= value2)
                {
                    return true;
                }
            }

            self.SendInvalidError(CPSErrorCodes.autoMinGainVectorLengthError);
            return false;
        }

        [HostNode("Valid", "ExtMicNsRdGenACCESSORYAUTORELAXTIONBOUNDS_42688")]
        public static bool ConACCAUTORELAXATIONBDSLengthEqualsTo4(INode self)
        {
            var field = self as IStrField;
            if (field.Value == null)
            {
                self.SendInvalidError(CPSErrorCodes.autoRelaionBoundsLengthError);
                return false;
            }
            // Four characters make two two-digit hex values. For example "030A" gives 3 and 10,
            // which passes.
            if (field.Value.Length == 4)
            {
                string bitString1 = field.Value.Substring(0, 2);
                string bitString2 = field.Value.Substring(2, 2);
                Int16 value1 = Convert.ToInt16(bitString1, 16);
                Int16 value2 = Convert.ToInt16(bitString2, 16);
                // Both values must lie between 0 and 10, with the first no greater than the
                // second.
                if (value1 >= 0 && value1 <= 10 && value2 >= 0 && value2 <= 10 && value1 <= value2)
                {
                    return true;
                }
            }

            self.SendInvalidError(CPSErrorCodes.autoRelaionBoundsLengthError);
            return false;
        }


        [HostNode("Valid", "ExtMicNsRdGenDINCOUTPUTEQVECTOR_A37720")]
        public static bool ConExtMicDincOutputEqVectorLengthEqualsTo124(INode self)
        {
            // The length counts characters, so a vector of 124 passes only when it has exactly 124
            // characters.
            bool returnValue = CheckLength(self, 124);
            if (!returnValue)
            {
                self.SendInvalidError(CPSErrorCodes.dincOutputEqVectorNotCorrect);
            }
            return returnValue;
        }

        [HostNode("Valid", "ExtMicNsRdGenDINCEPVECTOR_A37721")]
        public static bool ConExtMicDincEPVectorLengthEqualsTo64(INode self)
        {
            bool returnValue = CheckLength(self, 64);
            if (!returnValue)
            {
                self.SendInvalidError(CPSErrorCodes.dincEpVectorNotCorrect);
            }
            return returnValue;
        }
        #region Common
        /// <summary>
        /// Checks for the length of the given vector which is associated with the node. Ex: 64 hex values shall be checked against value = 64.
        /// </summary>
        /// <param name="node">Node which holds hex vector value.</param>
        /// <param name="length">Gives the vector length in terms of number of values. Ex: 64 hex values shall be checked against value = 64.</param>
        /// <returns>True - if the hex values are as specified.</returns>
        internal static bool CheckLength(INode node, int length)
        {
            var field = node as IStrField; //Get a reference of the field and cast to StrField class  
            // Null is treated as the wrong length rather than an exception, so callers can report
            // their own error code.
            if (field.Value == null) return false;
            return field.Value.Length == length;
        }
        #endregion
    }
}
