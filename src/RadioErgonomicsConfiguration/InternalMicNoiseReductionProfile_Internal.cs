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
    /// Holds methods to trigger validity checks on Radio Energomics Configuration - Internal microphone noise reduction profile fields.
    /// </summary>
    [ConstraintSettingClass("InternalMicNoiseReductionProfile", ConstraintLevel.Internal)]
    public static class InternalMicNoiseReductionProfile_Internal
    {

        [HostNode("Valid", "IntMicNsRdGenDINCOUTPUTEQVECTOR_A37718")]
        public static bool ConIntMicDincOutputEqVectorLengthEqualsTo124(INode self)
        {
            bool returnValue = CheckLength(self, 124);
            if (!returnValue)
            {
                self.SendInvalidError(CPSErrorCodes.dincOutputEqVectorNotCorrect);
            }
            return returnValue;
        }

        [HostNode("Valid", "IntMicNsRdGenRADIOAUTONOISEBOUNDSDBQ8_42676")]
        public static bool ConRADAUTONSBDSDBQ8LengthEqualsTo8(INode self)
        {
            var field = self as IStrField;
            // Null fails before Substring is reached, which would throw on it.
            if (field.Value == null)
            {
                self.SendInvalidError(CPSErrorCodes.radioAutoNoiseBoundsLengthNotCorrect);
                return false;
            }
            if (field.Value.Length == 8)
            {
                string bitString1 = field.Value.Substring(0, 4);
                string bitString2 = field.Value.Substring(4, 4);
                // The four-digit hex groups are read as signed 16-bit values, so values 8000 and
                // above are negative. Any digit that is not hex marks the field invalid.
                try
                {
                    Int16 value1 = Convert.ToInt16(bitString1, 16);
                    Int16 value2 = Convert.ToInt16(bitString2, 16);
                    // These are the same limits as the external microphone's noise bounds: from -23040
                    // to 0, with the first value no greater than the second.
                    if (value1 >= -23040 && value1 <= 0 && value2 >= -23040 && value2 <= 0 && value1 <= value2)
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

            self.SendInvalidError(CPSErrorCodes.radioAutoNoiseBoundsLengthNotCorrect);
            return false;
        }

        [HostNode("Valid", "IntMicNsRdGenRADIOAUTOMINGAINVECTOR_42677")]
        public static bool ConRADAUTOMINGAINVCTLengthEqualsTo8(INode self)
        {
            var field = self as IStrField;

            if (field.Value == null)
            {
                self.SendInvalidError(CPSErrorCodes.radioAutoMinGainVectorLengthError);
                return false;
            }
            if (field.Value.Length == 8)
            {
                string bitString1 = field.Value.Substring(0, 4);
                string bitString2 = field.Value.Substring(4, 4);
                Int16 value1 = Convert.ToInt16(bitString1, 16);
                Int16 value2 = Convert.ToInt16(bitString2, 16);
                // Both values must lie between 0 and 32767, with the first at least the second.
                if (value1 >= 0 && value1 <= 32767 && value2 >= 0 && value2 <= 32767 && value1 >= value2)
                {
                    return true;
                }
            }

            self.SendInvalidError(CPSErrorCodes.radioAutoMinGainVectorLengthError);
            return false;
        }

        [HostNode("Valid", "IntMicNsRdGenRADIOAUTORELAXTIONBOUNDS_42678")]
        public static bool ConRADAUTORELAXTIONBDSEqualsTo4(INode self)
        {
            var field = self as IStrField;
            if (field.Value == null)
            {
                self.SendInvalidError(CPSErrorCodes.radioAutoRelaionBoundsLengthError);
                return false;
            }
            if (field.Value.Length == 4)
            {
                // Each half is two hex digits, so the parsed values can never exceed 255 before
                // the range check to 10.
                string bitString1 = field.Value.Substring(0, 2);
                string bitString2 = field.Value.Substring(2, 2);
                Int16 value1 = Convert.ToInt16(bitString1, 16);
                Int16 value2 = Convert.ToInt16(bitString2, 16);
                // For example "0205" gives 2 and 5, which passes, while "0502" fails the ordering
                // check.
                if (value1 >= 0 && value1 <= 10 && value2 >= 0 && value2 <= 10 && value1 <= value2)
                {
                    return true;
                }
            }

            self.SendInvalidError(CPSErrorCodes.radioAutoRelaionBoundsLengthError);
            return false;
        }

        [HostNode("Valid", "IntMicNsRdGenDINCEPVECTOR_A37719")]
        public static bool ConIntMicDincEPVectorLengthEqualsTo64(INode self)
        {
            bool returnValue = CheckLength(self, 64);
            if (!returnValue)
            {
                self.SendInvalidError(CPSErrorCodes.dincEpVectorNotCorrect);
            }
            return returnValue;
        }

        [HostNode("Valid", "RadErgoCfgGeneralMAXSVECTOR_A21565")]
        public static bool ConIntMicMaxVectorsLengthNoLessThan128(INode self)
        {
            var field = self as IStrField;
            // A null value or fewer than 128 characters is rejected; there is no upper limit.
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
            // A null value counts as a length mismatch.
            if (field.Value == null) return false;
            return field.Value.Length == length;
        }
        #endregion
    }
}
