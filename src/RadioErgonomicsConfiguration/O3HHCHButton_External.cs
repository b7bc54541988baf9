using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("O3HHCHButton", ConstraintLevel.RecordLevel)]
    public static class O3HHCHButton_External
    {
        /// <summary>
        /// This constraint calls RadioErgonomicsBase.ConStandaloneRadioSystemEnableApp for non-standalone radios.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Applicable", "CntrlHeadO3TrunkingO3HHCHButtonFeature_A19750")]
        [HostNode("Applicable", "CntrlHeadO3ConventionalO3HHCHButtonFeature_A19650")]
        [ReferSet("RadioWide")]
        public static bool ConStandaloneRadioSystemEnableApp(INode self)
        {
            // Record-level applicability is decided by the shared base rule for both the trunking
            // and the conventional O3 feature fields.
            return RadioErgoBase.ConStandaloneRadioSystemEnableApp(self);
        }

        /// <summary>
        /// This consraint has the following contents:
        /// 1.if RadErgoCntrlHeadO3DependentConventionalFeature= "Radio Swap", Radio Type should not be 'Standalone Radio'
        /// 2.if RadErgoCntrlHeadO3DependentConventionalFeature= "FR", Multiple Control Head should be checked and Multiple Control Head Style should be 'One Active'
        /// 3.if RadErgoCntrlHeadO3DependentConventionalFeature= "Intercom", Multiple Control Head Style should be 'All Active' and Multiple Control Head should be checked,
        ///     or Multiple Control Head should not be checked
        /// 4.if RadErgoCntrlHeadO3DependentTrunkingFeature= "Emergency Supervisor Clear", at least one Emergency Exit Level is supervisor role, RadErgoCntrlHeadO3DependentTrunkingBCO must be "Side Middle Button"
        /// 5. if RadErgoCntrlHeadO3DependentTrunkingFeature= "Priority Dispatch", RadErgoCntrlHeadO3DependentTrunkingBCO can not "Top Middle","TopRight"
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Valid_ItemValue", "CntrlHeadO3ConventionalO3HHCHButtonFeature_A19650")]
        [HostNode("Valid_ItemValue", "CntrlHeadO3TrunkingO3HHCHButtonFeature_A19750")]
        [ReferSet("RadioWide")]
        [ReferSet("RadioErgonomicsWide")]
        [ReferSet("TrunkingEmergencyProfiles")]
        public static bool ConControlHeadFeaturesSelect(INode self, string value)
        {
            // Features not listed below are always valid; each listed feature returns false and
            // raises its own error code when its rule fails.
            bool result = true;
            // Only the first record of each radio-wide set is read, so these sets are taken to
            // hold exactly one record.
            var radioWide = self.GetRecSetOfTopLevel("RadioWide")[0];
            var radioErero = self.GetRecSetOfTopLevel("RadioErgonomicsWide")[0];

            var multipleControlHeadStyleField = radioErero.GetField("RadErgoWideControlHeadMultipleControlHeadStyle_A8561") as IListField;
            var multipleControlHeadField = radioErero.GetField("RadErgoWideControlHeadMultiControlHead_A8550") as IBoolField;
            var radioTypeField = radioWide.GetField("RadWideDualRadioSelection_A42236") as IListField;
            // The BCO is read from the trunking sibling, whichever of the two host fields is being
            // checked.
            var bcoField = self.GetSibling("CntrlHeadO3TrunkingO3HHCHButtonBCO_A19749") as IListField;
            if (value == CntrlHeadO3ConventionalO3HHCHButtonFeature_A19650_Lov.ID_RADIOSWAP.Key)
            {
                result = radioTypeField.Value != RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key;
                if (!result)
                {
                    self.SendInvalidError((CPSErrorCodes)111100101);
                }
            }
            else if (value == CntrlHeadO3ConventionalO3HHCHButtonFeature_A19650_Lov.ID_FR.Key)
            {
                // FR needs multiple control heads turned on and the style set to One Active; with
                // multiple heads off it fails whatever the style is.
                result = multipleControlHeadField.Value && multipleControlHeadStyleField.Value == RadErgoWideControlHeadMultipleControlHeadStyle_A8561_Lov.ID_ONEACTIVE.Key;
                if (!result)
                {
                    self.SendInvalidError((CPSErrorCodes)111100102);
                }
            }
            else if (value == CntrlHeadO3ConventionalO3HHCHButtonFeature_A19650_Lov.ID_INTERCOM.Key)
            {
                // && binds tighter than ||, so this means (All Active and multiple heads on) or
                // multiple heads off; with one head the style is not checked.
                result = multipleControlHeadStyleField.Value == RadErgoWideControlHeadMultipleControlHeadStyle_A8561_Lov.ID_ALLACTIVE.Key && multipleControlHeadField.Value
                    || !multipleControlHeadField.Value;
                if (!result)
                {
                    self.SendInvalidError((CPSErrorCodes)111100103);
                }
            }
            else if (value == CntrlHeadO3TrunkingO3HHCHButtonFeature_A19750_Lov.ID_EMERGENCYSUPERVISORCLEAR.Key)
            {
                // The result starts false and becomes true if any emergency profile has a
                // supervisor exit control; an empty profile set therefore rejects the value.
                IRecSet emergencyLevels = self.GetRecSetOfTopLevel("TrunkingEmergencyProfiles");
                result = false;
                foreach (IRecord emerlevel in emergencyLevels)
                {
                    if ((emerlevel.GetChild("EmergencyExitControl_43341") as IListField).Value == EmergencyExitControl_43341_Lov.ID_SUPERVISOR.Key)
                    {
                        result = true;
                    }
                }
                // A supervisor profile alone is not enough; the button must also be the side
                // middle button.
                result = result && bcoField.Value == CntrlHeadO3TrunkingO3HHCHButtonBCO_A19749_Lov.ID_TRUNKINGO3HHCHSIDEMIDDLEBUTTON.Key;
                if (!result)
                {
                    self.SendInvalidError((CPSErrorCodes)111100104);
                }
            }
            else if (value == CntrlHeadO3TrunkingO3HHCHButtonFeature_A19750_Lov.ID_PRIORITYDISPATCH.Key)
            {
                //Priority Dispatch: This button cannot be programmed on the middle or right buttons.
                if (bcoField.Value == CntrlHeadO3TrunkingO3HHCHButtonBCO_A19749_Lov.ID_TRUNKINGO3HHCHTOPRIGHTBUTTON.Key ||
                    bcoField.Value == CntrlHeadO3TrunkingO3HHCHButtonBCO_A19749_Lov.ID_TRUNKINGO3HHCHTOPMIDDLEBUTTON.Key)
                {
                    // Only the top right and top middle buttons are refused; every other BCO keeps
                    // the default true.
                    result = false;
                    self.SendInvalidError((CPSErrorCodes)100000002);
                }
            }
            return result;
        }
    }
}
