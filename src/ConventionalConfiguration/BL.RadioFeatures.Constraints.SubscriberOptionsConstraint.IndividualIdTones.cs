/*
 * Decides whether a constraint on a tone entry holds, using the entry's tone name and a call
 * format read from a node three levels up. The HostNode attributes attach it to two sibling
 * fields, and ReferSet points it at the conventional system data. Tones A and B always pass, C
 * passes unless the format is AB or ABLONGB, D passes only for ABADCD or ABCD, and any other name
 * passes.
 */
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Constraints.ConventionalConfiguration;

namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
    // Category BL.RadioFeatures.Constraints.SubscriberOptionsConstraint
    #region class BL.RadioFeatures.Constraints.SubscriberOptionsConstraint.IndividualIdTones External Constraint

    /// <summary>
    /// Handles ExternalConstraints of class IndividualIdTones
    /// </summary>
    [ConstraintSettingClass("IndividualIdTones", ConstraintLevel.PARENT)]
    public static class IndividualIdTones_External
    {
        #region BL.RadioFeatures.Constraints.SubscriberOptionsConstraint.IndividualIdTones.Field_CnvCallFormatIncludeCorD External Constraint

        /// <summary>
        /// Handles Constraint Field_CnvCallFormatIncludeCorD
        /// </summary>
        [HostNode("Applicable", "CnvSysGeneralQc2Freq_A42232")]
        [HostNode("Applicable", "CnvSysGeneralQc2Code_A42234")]
        [ReferSet("ConventionalSystem")]
        public static bool ConCallFormatIncludeCorD(INode self)
        {
            IListField IndividualIdToneName = self.GetSibling("CnvSysGeneralQc2Name_A42231") as IListField;
            // The call format sits on the great-grandparent node, reached through three Parent
            // steps and read by field id through INodePath.
            IListField callFormat = (self.Parent.Parent.Parent as INodePath).GetField("CnvSysGeneralQc2CallFormat_A42230") as IListField;

            // Tones A and B pass whatever the call format is, so the format value is not checked
            // for them.
            if (IndividualIdToneName.Value == CnvSysGeneralQc2Name_A42231_Lov.ID_TONEA.Key || IndividualIdToneName.Value == CnvSysGeneralQc2Name_A42231_Lov.ID_TONEB.Key)
            {
                return true;
            }
            else if (IndividualIdToneName.Value == CnvSysGeneralQc2Name_A42231_Lov.ID_TONEC.Key)
            {
                // For tone C, the two listed formats fail, and every other format passes. For
                // example, C with ABCD returns true.
                if (callFormat.Value == CnvSysGeneralQc2CallFormat_A42230_Lov.ID_AB.Key || callFormat.Value == CnvSysGeneralQc2CallFormat_A42230_Lov.ID_ABLONGB.Key)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else if (IndividualIdToneName.Value == CnvSysGeneralQc2Name_A42231_Lov.ID_TONED.Key)
            {
                // Tone D is the reverse of C: it passes only for these two formats, so D with AB
                // returns false.
                if (callFormat.Value == CnvSysGeneralQc2CallFormat_A42230_Lov.ID_ABADCD.Key || callFormat.Value == CnvSysGeneralQc2CallFormat_A42230_Lov.ID_ABCD.Key)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // A tone name matching none of the four keys passes.
            return true;
        }

        #endregion
    }

    #endregion
}
