/*
 * Copies a keypad button's feature into the list of programmable buttons. The record number of the
 * changed programmable button picks the keypad record at the same index in the
 * PortableKeypadButton set under the PortableControl record. That keypad record's button value is
 * then matched against the programmable button records, and the first match receives the keypad
 * feature. A missing PortableControl record, keypad set or keypad record ends the call with
 * nothing changed.
 */
using BL.Core.Interface;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    /// <summary>
    /// ASTRO2000-12411:Extension function-RadioErgonomicsConfiguration-Compatibility rule
    /// </summary>
    [ConstraintSettingClass("PortableSignalIndependentProductIndependentProgrammableButtonList", ConstraintLevel.Radio)]
    public static class PortableSignalIndProdIndProgButton_Internal
    {
        /// <summary>
        /// Copies the keypad button feature onto the programmable button record with the same button.
        /// </summary>
        /// <param name="self">Field that triggers this constraint</param>
		[HostNodeAttribute("PassiveValueSetter", "RadErgoCfgSignalIndependentProductIndependentProgrammableButtonFeature_A19758"), ConsExceptionAttribute(Source = ConsExceptionType.Sys)]
        public static void ConSyncKeypadtoShepherd_PortableSigIndProdIndProgFeature(INode self)
        {
            // Position of the triggering record within its set, reused as an index into the keypad
            // button set. For example, programmable record 2 reads keypad record 2.
            int indeximage = (self.Parent as IRecord).RecNum;
			IRecord portableControlRec = (self as INodePath).GetIntraTopSetRecord("PortableControl");
            if (portableControlRec == null)
            {
                return;
            }
			IRecSet portableKeypadButtonRecSet = (portableControlRec as INodePath).GetRecSetFromSelf("PortableKeypadButton");
            if (portableKeypadButtonRecSet == null)
            {
                return;
            }
            IRecord portableKeypadButtonRec = portableKeypadButtonRecSet[indeximage];
            if (portableKeypadButtonRec == null)
            {
                return;
            }

            // Both values come from the keypad record. The button is the match key and the feature
            // is the value copied.
            IListField portableKeypadButtonField = (portableKeypadButtonRec as INodePath).GetField("RadErgCtrlKeypadGeneralKeypadBCO_A41070") as IListField;
            IListField keypadButtonFeature = (portableKeypadButtonRec as INodePath).GetField("RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071") as IListField;

            // Walks every record of the set holding the triggering record and compares its button
            // value with the keypad button. If no record matches, nothing is written.
            foreach (IRecord radErgoCfgSignalIndependentProductIndependentProgrammableButtonRec in self.Parent.Parent as IRecSet)
            {
                if ((((radErgoCfgSignalIndependentProductIndependentProgrammableButtonRec as INodePath).GetField("RadErgoCfgSignalIndependentProductIndependentProgrammableButtonBCO_A19757") as IListField).Value == portableKeypadButtonField.Value))
                {
                    ((radErgoCfgSignalIndependentProductIndependentProgrammableButtonRec as INodePath).GetField("RadErgoCfgSignalIndependentProductIndependentProgrammableButtonFeature_A19758") as IListField).Value = keypadButtonFeature.Value;
                    // Stopping at the first match leaves any later record with the same button
                    // unchanged.
                    break;
                }
            }

        }
    }
}
