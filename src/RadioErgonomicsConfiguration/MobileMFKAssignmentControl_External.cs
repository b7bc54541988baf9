/*
 * Decides whether the feature assignment field of one MFK record is applicable for the O2 mobile
 * control. It combines a radio-wide standalone check, the mobile control's button-press setting
 * and the first record's assignment.
 */
namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    using BL.Core.Interface;
    using ASTRO.RadioFeatures.Consts;

    [ConstraintSettingClass("MobileMFKAssignmentControl", ConstraintLevel.External)]
    public static class MobileMFKAssignmentControl_External
    {
        [HostNode("Applicable", "RadErgoControlO2MFKFeatureAssignment_A41275"), ReferSet("RadioWide")]
        public static bool ConPrimaryFunctionIsNonBlankO2(INode self)
        {
            bool returnValue = true;
            IListField RadErgoControlO2MFKButtonPress_A42217 = ((INodePath)((INodePath)self).GetIntraTopSetRecord("MobileControl")).GetField("RadErgoControlO2MFKButtonPress_A42217") as IListField;
            // When the standalone check fails, the field is not applicable in any record, even
            // though the button-press field was already read above.
            if (!RadioErgoBase.ConStandaloneRadioSystemEnable(self))
            {
                return false;
            }
            else
            {
                IRecord Record = self.Parent as IRecord;
                // Records other than RecNum 1 fall through and stay applicable. Record 1 is hidden
                // when the button press is emergency, and otherwise shown only if the record at
                // index 0 has a non-blank assignment.
                if (Record.RecNum == 1)
                {
                    if (RadErgoControlO2MFKButtonPress_A42217.Value == RadErgoControlO2MFKButtonPress_A42217_Lov.ID_EMERGENCY.Key)
                    {
                        return false;
                    }
                    else
                    {
                        IRecSet RecSet = Record.Parent as IRecSet;
                        IListField nRadErgoControlO2MFKFeatureAssignment_A41275 = ((INodePath)RecSet[0]).GetField("RadErgoControlO2MFKFeatureAssignment_A41275") as IListField;
                        return nRadErgoControlO2MFKFeatureAssignment_A41275.Value != RadErgoControlO2MFKFeatureAssignment_A41275_Lov.ID_BLANK.Key;
                    }
                }
            }

            return returnValue;
        }
    }
}
