/*
 * Checks that each DINC vector string field holds exactly the number of characters its target
 * requires. The two spatial EQ vector control fields need 16, the ELKO vector 64, the BF EQ and
 * output EQ vectors 124, and the two spatial EQ vectors 248. Every validator calls CheckLength
 * with its length, sends its error code when the check fails, and returns the same result.
 */
using BL.Core;
using BL.Core.Interface;
using BL.Utility;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.ResourceRepository;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("GlobalNoiseReductionList", ConstraintLevel.Internal)]
    public class GlobalNoiseReductionList_Internal
    {
        #region DINCSPATIALEQ1VECTORCONT_A37716
        #region ConDincSpatialEq1VectorContLngIs16BCH
        [HostNode("Valid", AttributeTarget.DINCSPATIALEQ1VECTORCONT_A37716)]
        public static bool ConDincSpatialEq1VectorContLngIs16BCH(INode self)
        {
            // Example: a 15- or 17-character value fails here, as does an unset (null) value.
            var isValid = CheckLength(self, 16);

            if (!isValid)
                self.SendInvalidError(CPSErrorCodes.DincSpatialEq1VectorCont_InvalidLength);
            return isValid;
        }
        #endregion
        #endregion

        #region DINCSPATIALEQ2VECTORCONT_A37717
        #region ConDincSpatialEq2VectorContLngIs16BCH
        [HostNode("Valid", AttributeTarget.DINCSPATIALEQ2VECTORCONT_A37717)]
        public static bool ConDincSpatialEq2VectorContLngIs16BCH(INode self)
        {
            // Same 16-character rule as the Eq1 control field, applied to the Eq2 control field.
            var isValid = CheckLength(self, 16);

            if (!isValid)
                self.SendInvalidError(CPSErrorCodes.DincSpatialEq1VectorCont_InvalidLength);
            return isValid;
        }
        #endregion
        #endregion

        #region DINCELKOVECTOR_A21561
        #region ConDincElkoVectorLengthEqualsTo64
        [HostNode("Valid", AttributeTarget.DINCELKOVECTOR_A21561)]
        public static bool ConDincElkoVectorLengthEqualsTo64(INode self)
        {
            var isValid = CheckLength(self, 64);

            if (!isValid)
                self.SendInvalidError(CPSErrorCodes.DincElkoVectorLengthNot64);
            return isValid;
        }
        #endregion
        #endregion

        #region DINCBFEQVECTOR_A21557
        #region ConDincBfEqVectorLengthEqualsTo124
        [HostNode("Valid", AttributeTarget.DINCBFEQVECTOR_A21557)]
        public static bool ConDincBfEqVectorLengthEqualsTo124(INode self)
        {
            // Exactly 124 characters are required, so a longer value fails just as a shorter one
            // does.
            var isValid = CheckLength(self, 124);

            if (!isValid)
                self.SendInvalidError(CPSErrorCodes.DincBfEqVectorLengthNot124);
            return isValid;
        }
        #endregion
        #endregion

        #region DINCOUTPUTEQVECTOR_A21558
        #region ConDincOutputEqVectorLengthEqualsTo124
        [HostNode("Valid", AttributeTarget.DINCOUTPUTEQVECTOR_A21558)]
        public static bool ConDincOutputEqVectorLengthEqualsTo124(INode self)
        {
            var isValid = CheckLength(self, 124);

            if (!isValid)
                self.SendInvalidError(CPSErrorCodes.DincBfEqVectorLengthNot124);
            return isValid;
        }
        #endregion
        #endregion

        #region DINCSPATIALEQ1VECTOR_A21553
        #region ConDincSpatialEq1VectorLengthEqualsTo248
        [HostNode("Valid", AttributeTarget.DINCSPATIALEQ1VECTOR_A21553)]
        public static bool ConDincSpatialEq1VectorLengthEqualsTo248(INode self)
        {
            var isValid = CheckLength(self, 248);

            if (!isValid)
                self.SendInvalidError(CPSErrorCodes.DincSpatialEq1VectorLengthNot248);
            return isValid;
        }
        #endregion
        #endregion

        #region DINCSPATIALEQ2VECTOR_A21556
        #region ConDincSpatialEq2VectorLengthEqualsTo248
        [HostNode("Valid", AttributeTarget.DINCSPATIALEQ2VECTOR_A21556)]
        public static bool ConDincSpatialEq2VectorLengthEqualsTo248(INode self)
        {
            // Same 248-character rule as the Eq1 vector, applied to the Eq2 vector.
            var isValid = CheckLength(self, 248);

            if (!isValid)
                self.SendInvalidError(CPSErrorCodes.DincSpatialEq1VectorLengthNot248);
            return isValid;
        }
        #endregion
        #endregion

        /// <summary>
        /// Shared by all seven validators. The node is read as a string field and compared by exact
        /// length, never against a minimum or maximum.
        /// </summary>
        internal static bool CheckLength(INode node, int length)
        {
            var s = node as IStrField;
            // A null value counts as invalid rather than as length zero, and returning here avoids
            // reading Length on null.
            if (s.Value == null)
                return false;
            // Length counts the UTF-16 characters of the string with no trimming, so leading or
            // trailing spaces count toward the required total.
            return s.Value.Length == length;
        }
    }
}
