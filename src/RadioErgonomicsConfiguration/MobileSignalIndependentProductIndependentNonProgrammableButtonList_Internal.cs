/*
 * Keeps the non-programmable button feature field aligned with another Mobile Control setting,
 * chosen by its sibling BCO value. The method reads the Mobile Control record and its fields
 * first, then branches on the BCO. Up arrow, down arrow and combined volume and channel change
 * each follow one Mobile Control list field. Any other BCO follows the feature of the Siren/PA
 * buttons row with the same BCO. Values cross between lists as CP values, because each list field
 * has its own value choice map.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    /// <summary>
    /// Registered at node level under this setting name; the method's HostNode attribute makes it
    /// the passive value setter of the feature field.
    /// </summary>
    [ConstraintSettingClass("MobileSignalIndependentProductIndependentNonProgrammableButtonList", ConstraintLevel.NodeLevel)]
    public static class MobileSignalIndependentProductIndependentNonProgrammableButtonList_Internal
    {
        /// <summary>
        /// Purpose:
        ///     Keeps RadErgoCfgSignalIndependentProductIndependentNonProgrammableButtonFeature_A19778 in step with
        ///     RadErgoCfgSignalIndependentProductIndependentNonProgrammableButtonBCO_A19777:
        ///         If the BCO is UP then the feature follows MobileNavigationControlUpButton_A41278
        ///         If the BCO is DOWN then the feature follows MobileNavigationControlDownButton_A41278
        ///         If the BCO is combined volume and channel change then the feature follows RadErgoControlO2MFKButtonPress_A42217
        ///         Otherwise the feature follows the Mobile Control > Siren/PA buttons row with the same BCO;
        ///         a blank Siren/PA feature sets the feature to null
        /// </summary>
        /// <param name="self"></param>
        [HostNode("PassiveValueSetter", "RadErgoCfgSignalIndependentProductIndependentNonProgrammableButtonFeature_A19778")]
        public static void ConSetNullIfHiloAirhornToneDisabled_conSetSirenPASystemLookupAndSirenPAOnly_ConSynSirenPAtoShepherd_ConSyncUpDownBtnFeature(INode self)
        {
            #region Defines
            // The Mobile Control record is the single source for the up, down and O2MFK fields and
            // for the Siren/PA row set read below.
            IRecord mobileControl = self.GetIntraTopSetRecord("MobileControl");
            IRecSet pasirenButtonsRecordSet = mobileControl.GetChild("PASirenButtons") as IRecSet;
            var mobileUpButtonField = mobileControl.GetField("MobileNavigationControlUpButton_A41278") as IListField;
            string mobileControlUpButtonFieldValue = mobileUpButtonField.Value;
            var mobileDownButtonField = mobileControl.GetField("MobileNavigationControlDownButton_A41278") as IListField;
            var controlO2MFKButtonPress = mobileControl.GetField("RadErgoControlO2MFKButtonPress_A42217") as IListField;
            string controlO2MFKButtonPressFieldValue = controlO2MFKButtonPress.Value;
            // The sibling BCO value alone decides which source the feature follows.
            var bco = self.GetSibling("RadErgoCfgSignalIndependentProductIndependentNonProgrammableButtonBCO_A19777") as IListField;
            string bcoFieldValue = bco.Value;
            #endregion

            #region ConSyncUpDownBtnFeature
            // Up arrow case: compare this field's current CP value with the up button's CP value,
            // and write only on a mismatch, so an already aligned field is left untouched.
            if (bco.Value == Consts.RadErgoCfgSignalIndependentProductIndependentNonProgrammableButtonBCO_A19777_Lov.ID_UPARROW.Key)
            {
                var upArrowValueChoiceMap = (self as IListField).ValueChoiceMap;
                // bcoValue is this feature field's own current string translated through its own
                // choice map.
                int bcoValue = upArrowValueChoiceMap.FindCPValueByStringValue((self as IListField).Value);
                int mobileUpButtonValue = mobileUpButtonField.ValueChoiceMap.FindCPValueByStringValue(mobileUpButtonField.Value);
                // Example: if the up button's string maps to CP value 5 and this field's maps to
                // 3, this field is set to the string that its own map pairs with 5.
                if (bcoValue != mobileUpButtonValue)
                {
                    (self as IListField).Value = upArrowValueChoiceMap.FindStringValueByCPValue(mobileUpButtonValue);
                    // Returning only ends the call early; no step follows the branch chain.
                    return;
                }
            }
            else if (bco.Value == Consts.RadErgoCfgSignalIndependentProductIndependentNonProgrammableButtonBCO_A19777_Lov.ID_DOWNARROW.Key)
            {
                // The down arrow case mirrors the up arrow case, taking the CP value from the down
                // button field instead.
                var downArrowValueChoiceMap = (self as IListField).ValueChoiceMap;
                int bcoValue = downArrowValueChoiceMap.FindCPValueByStringValue((self as IListField).Value);
                int mobileDownButtonValue = mobileDownButtonField.ValueChoiceMap.FindCPValueByStringValue(mobileDownButtonField.Value);
                if (bcoValue != mobileDownButtonValue)
                {
                    (self as IListField).Value = downArrowValueChoiceMap.FindStringValueByCPValue(mobileDownButtonValue);
                    return;
                }
            }
            else if (bco.Value == Consts.RadErgoCfgSignalIndependentProductIndependentNonProgrammableButtonBCO_A19777_Lov.ID_COMBINEDVOLUMEANDCHANNELCHANGE.Key)
            {
                // Combined volume and channel change follows the O2MFK button press field with the
                // same CP value comparison.
                var priorityValueChoiceMap = (self as IListField).ValueChoiceMap;
                int bcoValue = priorityValueChoiceMap.FindCPValueByStringValue((self as IListField).Value);
                int controlKButtonPressValue = controlO2MFKButtonPress.ValueChoiceMap.FindCPValueByStringValue(controlO2MFKButtonPress.Value);
                if (bcoValue != controlKButtonPressValue)
                {
                    (self as IListField).Value = priorityValueChoiceMap.FindStringValueByCPValue(controlKButtonPressValue);
                    return;
                }
            }
            else
            {
                #region conSetSirenPaLookupAndSirenPa
                // Any other BCO scans every Siren/PA row with no break, so if several rows share
                // this BCO the last one wins, and if none does the feature keeps its value.
                foreach (IRecord pasirenButtonsRecord in pasirenButtonsRecordSet)
                {
                    var feature1 = pasirenButtonsRecord.GetField("CHO9PASirenButtonsBCO_A41538") as IListField;
                    var feature2 = feature1.GetSibling("CHO9PASirenButtonsFeature_A41540") as IListField;
                    var listValueChoiceMap = feature2.ValueChoiceMap;

                    var bcoValueChoiceMap = (self as IListField).ValueChoiceMap;
                    if (bco.Value == feature1.Value)
                    {
                        // A blank Siren/PA feature is not translated; the field is set straight to
                        // its CP null key.
                        if (feature2.Value == CHO9PASirenButtonsFeature_A41540_Lov.ID_BLANK.Key)
                        {
                            (self as IListField).Value = RadErgoCfgSignalIndependentProductIndependentNonProgrammableButtonFeature_A19778_Lov.ID_CP_NULL.Key;
                        }
                        else
                        {
                            // The Siren/PA feature string becomes a CP value through that row's
                            // map, then becomes this field's string through this field's own map.
                            int value = listValueChoiceMap.FindCPValueByStringValue(feature2.Value);
                            (self as IListField).Value = bcoValueChoiceMap.FindStringValueByCPValue(value);
                        }
                    }
                }
                #endregion
            }
            #endregion
        }
    }
}
