/*
 * Checks a PA/siren button's feature value against the option chosen in its sibling BCO field and
 * two settings from the first RadioErgonomicsWide row. Blank, third-party and unprogrammed values
 * always pass. Each BCO option permits one or two feature values, gated by either the
 * hi-lo/airhorn tone flag or whether siren operation is Siren PA1. A BCO value outside the listed
 * options leaves the result true.
 */
using System;
using System.Linq;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("PASirenButtons", ConstraintLevel.Feature)]
    public static class PASirenButtons_External
    {
        #region Editable & Applicable

        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Editable", "CHO9PASirenButtonsFeature_A41540")]
        [HostNode("Applicable", "CHO9PASirenButtonsFeature_A41540")]
        [ReferSet("RadioWide")]
        public static bool ConStandaloneRadioSystemEnableEditableAndApplicable(INode self)
        {
            // Editable and applicable share one condition, the shared standalone-radio check.
            return RadioErgoBase.ConStandaloneRadioSystemEnable(self);
        }
        #endregion Editable & Applicable
        #region Valid_ItemValue
        [HostNode("Valid_ItemValue", "CHO9PASirenButtonsFeature_A41540")]
        [ReferSet("RadioErgonomicsWide")]
        public static bool ConSetNullIfHiloAirhornToneDisabled_conSetSirenPASystemLookupAndSirenPAOnly_ConPASirenFeatureIsValid(INode self, string value)
        {
            bool Flag = true;

            //To fetch hiloairhorntone value from radio ergonomics wide table
            IRecord row = ((INodePath)self).GetRecSetOfTopLevel("RadioErgonomicsWide")[0];
            // Read once up front because both the airhorn and hi-lo branches depend on this tone
            // flag.
            bool hiLoTone = (((INodePath)row).GetField("RadErgoWidePASirenHiLoAirhornTones_A8200") as IBoolField).Value;

            //To check sirenoperation value is Siren PA1
            bool isSirenPA1 = (((INodePath)row).GetField("RadErgoWidePASirenSirenOperation_A9139") as IListField).Value ==
                            RadErgoWidePASirenSirenOperation_A9139_Lov.ID_SIRENPA_1.Key;
            
           
            // The BCO sibling decides which feature values are allowed for this button.
            IListField sirenPABCOField = (self.GetSibling("CHO9PASirenButtonsBCO_A41538")) as IListField;
            // These placeholder values pass before any BCO or setting is considered, so they never
            // raise an error.
            if (value == CHO9PASirenButtonsFeature_A41540_Lov.ID_BLANK.Key || value == CHO9PASirenButtonsFeature_A41540_Lov.ID_THIRDPARTY.Key ||
                                value == CHO9PASirenButtonsFeature_A41540_Lov.ID_UNPROGRAMMED.Key)
            {
                return true;
            }
           
                if (sirenPABCOField.Value == CHO9PASirenButtonsBCO_A41538_Lov.ID_SIRENAIRHORN.Key)
                {
                    // Both the tone flag and the airhorn value are needed: with the flag off even
                    // airhorn fails, e.g. hiLoTone false, value airhorn gives false and the
                    // airhorn error.
                    Flag = hiLoTone && value == CHO9PASirenButtonsFeature_A41540_Lov.ID_AIRHORN.Key;
                    if (!Flag)
                        self.SendInvalidError(RadioErgonomicsConfiguration_Constraints_ErrorCode.PASIRENBTN_SELECTAIRHORN_INVALID);
                }
                else if (sirenPABCOField.Value == CHO9PASirenButtonsBCO_A41538_Lov.ID_SIRENMANUAL.Key)
                {
                    // Manual, wail and yelp BCOs follow one pattern: siren operation must be Siren
                    // PA1, and either the plain or the direct variant of the matching tone is
                    // accepted.
                    Flag = isSirenPA1 && (value == CHO9PASirenButtonsFeature_A41540_Lov.ID_MANUAL.Key ||
                                            value == CHO9PASirenButtonsFeature_A41540_Lov.ID_DIRECTMANUAL.Key);
                    if (!Flag)
                        self.SendInvalidError(RadioErgonomicsConfiguration_Constraints_ErrorCode.PASIRENBTN_SELECTMANUAL_INVALID);
                }
                else if (sirenPABCOField.Value == CHO9PASirenButtonsBCO_A41538_Lov.ID_SIRENWAIL.Key)
                {
                    Flag = isSirenPA1 && (value == CHO9PASirenButtonsFeature_A41540_Lov.ID_WAIL.Key || value == CHO9PASirenButtonsFeature_A41540_Lov.ID_DIRECTWAIL.Key);
                    if (!Flag)
                        self.SendInvalidError(RadioErgonomicsConfiguration_Constraints_ErrorCode.PASIRENBTN_SELECTWAIL_INVALID);
                }
                else if (sirenPABCOField.Value == CHO9PASirenButtonsBCO_A41538_Lov.ID_SIRENYELP.Key)
                {
                    Flag = isSirenPA1 && (value == CHO9PASirenButtonsFeature_A41540_Lov.ID_YELP.Key || value == CHO9PASirenButtonsFeature_A41540_Lov.ID_DIRECTYELP.Key);
                    if (!Flag)
                        self.SendInvalidError(RadioErgonomicsConfiguration_Constraints_ErrorCode.PASIRENBTN_SELECTYELP_INVALID);
                }
                else if (sirenPABCOField.Value == CHO9PASirenButtonsBCO_A41538_Lov.ID_SIRENHILO_1.Key)
                {
                    // Hi-lo is gated by the tone flag rather than by Siren PA1.
                    Flag = hiLoTone && (value == CHO9PASirenButtonsFeature_A41540_Lov.ID_HILO.Key || value == CHO9PASirenButtonsFeature_A41540_Lov.ID_DIRECTHILO.Key);
                    if (!Flag)
                        self.SendInvalidError(RadioErgonomicsConfiguration_Constraints_ErrorCode.PASIRENBTN_SELECTHILO_INVALID);
                }
                else if ((sirenPABCOField.Value == CHO9PASirenButtonsBCO_A41538_Lov.ID_SIRENPA.Key))
                {
                    // PA is the only option not gated by either ergonomics setting.
                    Flag = value == CHO9PASirenButtonsFeature_A41540_Lov.ID_PA.Key;
                    if (!Flag)
                        self.SendInvalidError(RadioErgonomicsConfiguration_Constraints_ErrorCode.PASIRENBTN_SELECTPA_INVALID);
                }

           
            
            // Flag starts true, so a BCO value matching none of the branches returns true without
            // an error.
            return Flag;
        }

        #endregion Valid_ItemValue
    }
    
}
