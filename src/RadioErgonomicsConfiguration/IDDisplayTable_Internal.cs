/*
 * Governs the display ID of an ID display table row. The ID applies only while PTT ID display is
 * not disabled, and its length may not exceed the prefix ID text size. Values are stored with
 * trailing whitespace trimmed and upper-cased. Both limits are read from the record three levels
 * above the field.
 */
using BL.Core.Interface;
using BL.Utility;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.ResourceRepository;
using System.Globalization;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("IDDisplayTable", ConstraintLevel.Internal)]
    public static class IDDisplayTable_Internal
    {
        #region DispMenuIDDisplayID_A8738
        #region  ConIdDispIsEnabled
        [HostNode("Applicable", AttributeTarget.DispMenuIDDisplayID_A8738)]
        public static bool ConIdDispIsEnabled(INode self)
        {
            var pttIdDisplay = (self.Parent.Parent.Parent as IRecord).GetField(RadioErgoBase.DispMenuIDDisplayPTTIDDisplay_A8221_Name) as IListField;
            return pttIdDisplay.Value != Consts.DispMenuIDDisplayPTTIDDisplay_A8221_Lov.ID_DISABLED.Key;
        }
        #endregion

        #region  ConPrefixIDTxtLengthValid
        [HostNode("Valid", AttributeTarget.DispMenuIDDisplayID_A8738)]
        public static bool ConPrefixIDTxtLengthValid(INode self)
        {
            var strField = self as IStrField;
            var prefixIdTxtSize = (self.Parent.Parent.Parent as IRecord).GetField(RadioErgoBase.PrefixIDTextSize_A22465_Name) as IIntegerField;
            // Example: with a size of 8, a 9-character ID fails and an 8-character one passes.
            var isLengthLegal = strField.Value.Length <= prefixIdTxtSize.Value;

            if (!isLengthLegal)
            {
                self.SendInvalidError(CPSErrorCodes.Con_ConPrefixIDTxtLengthValid);
            }
            return isLengthLegal;
        }
        #endregion
        #region  ConForUnpackNonListStringStripBlanksAndpackStringtoUpper
        [HostNode("ValueConverterToSetValue", AttributeTarget.DispMenuIDDisplayID_A8738)]
        public static string ConForUnpackNonListStringStripBlanksAndpackStringtoUpper(INode self, string value) // String
        {
            // Only trailing whitespace is removed, so leading spaces remain, and upper-casing does
            // not depend on the current culture.
            return value.TrimEnd().ToUpper(CultureInfo.InvariantCulture); // CR39304, to use "InvariantCulture".
        }
        #endregion
        #endregion
    }
}
