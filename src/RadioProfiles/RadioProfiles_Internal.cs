using BL.Constructor.Attribute;
using BL.Core.Interface;
using System;
using System.Linq;
using ASTRO.RadioFeatures.Consts;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.Common.CustomException;
namespace ASTRO.RadioFeatures.Constraints.RadioProfiles
{
    /// <summary>
    /// This class contains the internal constraints for the RadioProfiles tab.
    /// </summary>
    [ConstraintSettingClassAttribute("RadioProfiles", ConstraintLevel.Internal)]
    public static class RadioProfiles_Internal
    {
        #region Audio Settings

        /// <summary>
        /// This method returns true when the custom Accessory MIC/Noise Reduction Enable switch is in Disabled state for APX3000, else it returns false.
        /// </summary>
        [HostNode("Applicable", "RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A222911")]
        public static Boolean conCustomExternalMicNoiseReductionEnableDisabledAPX3000(INode self)
        {
            // Applicable only while the custom accessory noise-reduction switch is off; turning
            // that switch on hides this level selection.
            return !(self.GetSibling("RadProfAudioSettingsCustomExtMicNoiseReductionEnable_A222941") as IBoolField).Value;
        }
        
        /// <summary>
        /// This method returns true when the custom Radio MIC/Noise Reduction Enable switch is in Disabled state, else it returns false.
        /// </summary>
        [HostNode("Applicable", "RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194")]
        public static Boolean conCustomInternalMicNoiseReductionEnableDisabled(INode self)
        {
            // Applicable only while the custom radio-mic noise-reduction switch is off, so the
            // wind level selection and the custom switch are never shown together.
            return !(self.GetSibling("RadProfAudioSettingsCustomIntMicNoiseReductionEnable_A22294") as IBoolField).Value;
        }

        /// <summary>
        /// If any analog, digital or Securenet AGC is on, AGC output level (Output) is applicable, else it is not.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", "RadProfAudioSettingsOutput_A8679")]
        [HostNode("Applicable", "RadProfAudioSettingsTotal_A9394")]
        [ProductCPVersionAttribute(Version = "-13.01.00")]
        public static Boolean ConIsAGCOutputIsEnable(INode self)
        {
            // The fields are looked up by sibling name, so this rule expects all six AGC switches
            // to sit under the same parent as the Output or Total field it is attached to.
            IBoolField analogAgc = self.GetSibling("RadProfAudioSettingsAnalogAGC1_A7440") as IBoolField;
            IBoolField secremnetAgc = self.GetSibling("RadProfAudioSettingsSecurenetAGC1_A9099") as IBoolField;
            IBoolField dgitalAGC = self.GetSibling("RadProfAudioSettingsDigitalAGC1_A7854") as IBoolField;
            IBoolField analogAgc2 = self.GetSibling("RadProfAudioSettingsAnalogAGC2_A7439") as IBoolField;
            IBoolField secremnetAgc2 = self.GetSibling("RadProfAudioSettingsSecurenetAGC2_A9098") as IBoolField;
            IBoolField dgitalAGC2 = self.GetSibling("RadProfAudioSettingsDigitalAGC2_A7853") as IBoolField;
            // One enabled switch out of six is enough: radio or accessory, and analog, digital or
            // Securenet. Output and Total apply only while some automatic gain control is on.
            if (analogAgc.Value == true ||
             secremnetAgc.Value == true ||
              dgitalAGC.Value == true ||
              analogAgc2.Value == true ||
             secremnetAgc2.Value == true ||
              dgitalAGC2.Value == true)

            {
                return true;
            }
            // Reached only when all six AGC switches are off. With no AGC to act on, Output and
            // Total are not applicable.
            return false;
        }

        #region Ruleset 7.15
        /// <summary>
        ///  Valid if the maximum alert tone volume is greater than or equal to the minimum alert tone volume. 
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Valid", "RadProfAlertTonesMinimumAlertToneVolume_A8521")]
        [HostNode("Valid", "RadProfAudioSettingsMaximumAlertToneVolume_A21368")]
        public static Boolean conIsMaxAlertToneVolGreaterThanOrEqualToMinAlertToneVol(INode self)
        {
            // The same rule is attached to both the minimum and the maximum field, so editing
            // either one re-checks the pair.
            IIntegerField minField = self.GetSibling("RadProfAlertTonesMinimumAlertToneVolume_A8521") as IIntegerField;
            IIntegerField maxField = self.GetSibling("RadProfAudioSettingsMaximumAlertToneVolume_A21368") as IIntegerField;
            // Equal values are accepted. For example, min 5 and max 5 is valid, but min 6 and max
            // 5 is rejected.
            bool isValid = maxField.Value >= minField.Value;
            if (!isValid)
            {
                // The error is raised on whichever of the two fields triggered the check, and the
                // same error code covers both.
                self.SendInvalidError(CPSErrorCodes.MINALERTTONEVOL_GREATER_MAXALERTTONEVOL);
            }
            return isValid;
        }

        /// <summary>
        ///  Valid if the maximum alert tone volume is greater than or equal to the minimum alert tone volume for APX3000 product. 
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Valid", "RadProfAlertTonesMinimumAlertToneVolume_A85211")]
        [HostNode("Valid", "RadProfAudioSettingsMaximumAlertToneVolume_A213681")]
        public static Boolean conIsMaxAlertToneVolGreaterThanOrEqualToMinAlertToneVolAPX3000(INode self)
        {
            // This is the APX3000 copy of the alert-tone check. It reads the fields with the
            // trailing "1" in their identifiers, so the two products' values never mix.
            IIntegerField minField = self.GetSibling("RadProfAlertTonesMinimumAlertToneVolume_A85211") as IIntegerField;
            IIntegerField maxField = self.GetSibling("RadProfAudioSettingsMaximumAlertToneVolume_A213681") as IIntegerField;
            // Equal values pass here as well; only a minimum above the maximum fails.
            bool isValid = maxField.Value >= minField.Value;
            if (!isValid)
            {
                self.SendInvalidError(CPSErrorCodes.MINALERTTONEVOL_GREATER_MAXALERTTONEVOL);
            }
            return isValid;
        }

        /// <summary>
        ///  Valid if the maximum audio volume is greater than or equal to the minimum audio volume. 
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Valid", "RadProfAlertTonesMinimumAudioVolume_A8517")]
        [HostNode("Valid", "RadProfAudioSettingsMaximumAudioVolume_A19577")]
        public static Boolean conIsMaxAudioVolGreaterThanOrEqualToMinAudioVol(INode self)
        {
            // This is attached to both the minimum and the maximum audio volume, so a change to
            // either side is validated against the other.
            IIntegerField minField = self.GetSibling("RadProfAlertTonesMinimumAudioVolume_A8517") as IIntegerField;
            IIntegerField maxField = self.GetSibling("RadProfAudioSettingsMaximumAudioVolume_A19577") as IIntegerField;
            // The comparison is inclusive. For example, min 3 and max 3 passes, while min 4 and
            // max 3 raises the error.
            bool isValid = maxField.Value >= minField.Value;
            if (!isValid)
            {
                self.SendInvalidError(CPSErrorCodes.MINAUDIOVOL_GREATER_MAXAUDIOVOL);
            }
            return isValid;
        }

        /// <summary>
        ///  Valid if the maximum audio volume is greater than or equal to the minimum audio volume for APX3000. 
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Valid", "RadProfAlertTonesMinimumAudioVolume_A85171")]
        [HostNode("Valid", "RadProfAudioSettingsMaximumAudioVolume_A195771")]
        public static Boolean conIsMaxAudioVolGreaterThanOrEqualToMinAudioVolAPX3000(INode self)
        {
            // This is the APX3000 copy, bound to the "1"-suffixed minimum and maximum audio volume
            // fields.
            IIntegerField minField = self.GetSibling("RadProfAlertTonesMinimumAudioVolume_A85171") as IIntegerField;
            IIntegerField maxField = self.GetSibling("RadProfAudioSettingsMaximumAudioVolume_A195771") as IIntegerField;
            // It is inclusive in the same way as the non-APX3000 volume check.
            bool isValid = maxField.Value >= minField.Value;
            if (!isValid)
            {
                self.SendInvalidError(CPSErrorCodes.MINAUDIOVOL_GREATER_MAXAUDIOVOL);
            }
            return isValid;
        }


        /// <summary>
        /// Valid if the digital and analog balance is disabled or no AGC channel is enabled. 
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>        
        [HostNode("Valid", "RadioProfileAudioSettingsTxDigitalAnalogBalance_A37715")]
        [HostNode("Valid", "RadioProfileAudioSettingsDigitalAnalogBalanceAccessory_42661")]
        [ProductCPVersionAttribute(Version = "-13.01.00")]
        public static Boolean conNoDigAnBalAndAGCChannelEnabled(INode self)
        {
            // Self is the balance switch, either the radio one or the accessory one, and the same
            // rule serves both.
            IBoolField myself = self as IBoolField;
            IBoolField analogAgc = self.GetSibling("RadProfAudioSettingsAnalogAGC1_A7440") as IBoolField;
            IBoolField dgitalAGC = self.GetSibling("RadProfAudioSettingsDigitalAGC1_A7854") as IBoolField;
            IBoolField analogAgc2 = self.GetSibling("RadProfAudioSettingsAnalogAGC2_A7439") as IBoolField;
            IBoolField dgitalAGC2 = self.GetSibling("RadProfAudioSettingsDigitalAGC2_A7853") as IBoolField;

            // Valid when the balance is off, or when all four analog and digital AGC switches,
            // radio and accessory, are off. Securenet AGC is not part of this check.
            bool isValid = (!myself.Value || (analogAgc.Value == false &&
              dgitalAGC.Value == false &&
              analogAgc2.Value == false &&
              dgitalAGC2.Value == false));

            if (!isValid)
            {
                // The error is raised on the balance field, not on the AGC switches that caused
                // the conflict.
                self.SendInvalidError(CPSErrorCodes.DIGITALANALOGBALANCE_CANNOTACTIVATE);
            }
            return isValid;
        }

        /// <summary>
        /// Valid if the digital and analog balance is disabled or no accessory AGC channel is enabled.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Valid", "RadioProfileAudioSettingsDigitalAnalogBalanceAccessory_426611")]
        public static Boolean conNoDigAnBalAndAGCChannelEnabledAPX3000(INode self)
        {
            // Only the accessory analog and digital AGC switches are checked for APX3000. The
            // radio-side switches do not block this balance.
            IBoolField myself = self as IBoolField;
            IBoolField analogAgc2 = self.GetSibling("RadProfAudioSettingsAnalogAGC2_A74391") as IBoolField;
            IBoolField dgitalAGC2 = self.GetSibling("RadProfAudioSettingsDigitalAGC2_A78531") as IBoolField;

            // Valid when the balance is off, or when neither the accessory analog nor the
            // accessory digital AGC is on.
            bool isValid = (!myself.Value || (analogAgc2.Value == false &&
              dgitalAGC2.Value == false));

            if (!isValid)
            {
                self.SendInvalidError(CPSErrorCodes.DIGITALANALOGBALANCE_CANNOTACTIVATE);
            }
            return isValid;
        }

        #endregion

        #region RuleSet 14.0   

        /// <summary>
        /// Valid if NVG is enabled and User cannot enable Call-Alert Notification.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Valid", "RadProfGeneralDisableCallAlertsNotification_A19572")]
        [ProductCPVersion(Version="-16.00.00")]
        public static Boolean ConNVGEnabledAndDisableCallNotifyEn(INode self)
        {
            // Self is the "disable call alerts notification" switch, which must be on while NVG is
            // on.
            IBoolField select = self as IBoolField;
            bool NVGEnable = (self.GetSibling("RadProfNVGEnable_A41615") as IBoolField).Value;
            // When NVG is off, any value passes. When NVG is on, the disable switch must be set,
            // so call-alert notifications stay suppressed.
            bool isValid = !NVGEnable || select.Value;
            if (!isValid)
            {
                self.SendInvalidError(CPSErrorCodes.NVG_MODE_SELECTED);
            }

            return isValid;
        }

        /// <summary>
        /// Valid if NVG is enabled and Disable CriticalAlerts Notification is not disabled ( e.g. turn on ).
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Valid", "RadProfGeneralDisableCriticalAlertsNotification_A19571")]
        [ProductCPVersion(Version="-16.00.00")]
        public static Boolean ConNVGEnabledAndDisableCriticalNotifyEn(INode self)
        {
            // Self is the "disable critical alerts notification" switch.
            IBoolField select = self as IBoolField;
            bool NVGEnable = (self.GetSibling("RadProfNVGEnable_A41615") as IBoolField).Value;
            // This is the same pattern as for call alerts: with NVG on, the disable switch must be
            // on.
            bool isValid = !NVGEnable || select.Value;
            if (!isValid)
            {
                self.SendInvalidError(CPSErrorCodes.NGV_MODE_CRI_ALERT);
            }

            return isValid;
        }

        /// <summary>
        /// Valid if NVG is enabled and Disable Emergency Alerts Notification is turned on.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Valid", "RadProfGeneralDisableEmergencyAlertsNotification_A19570")]
        [ProductCPVersion(Version="-16.00.00")]
        public static Boolean ConNVGEnabledAndDisableEmerNotifyEn(INode self)
        {
            // Self is the "disable emergency alerts notification" switch.
            IBoolField select = self as IBoolField;
            bool NVGEnable = (self.GetSibling("RadProfNVGEnable_A41615") as IBoolField).Value;
            // With NVG on, emergency-alert notifications must be disabled. With NVG off, no
            // constraint applies.
            bool isValid = !NVGEnable || select.Value;
            if (!isValid)
            {
                self.SendInvalidError(CPSErrorCodes.NGV_MODE_EMR_ALERT);
            }

            return isValid;
        }

        /// <summary>
        /// Valid if NVG is enabled and Disable Lights is turned off.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Valid", "RadProfGeneralDisableLights_A7866")]
        public static Boolean ConNVGEnabledAndDisableLightEn(INode self)
        {
            // Self is Disable Lights. Unlike the notification rules, this one requires the switch
            // to be off under NVG.
            IBoolField select = self as IBoolField;
            bool NVGEnable = (self.GetSibling("RadProfNVGEnable_A41615") as IBoolField).Value;
            // The negation is deliberate in form: valid when NVG is off or Disable Lights is off.
            // Disable Lights on together with NVG on is rejected.
            bool isValid = !NVGEnable || !select.Value;
            if (!isValid)
            {
                self.SendInvalidError(CPSErrorCodes.DISABLE_LIGHTS);
            }

            return isValid;
        }

        /// <summary>
        /// Valid if the NVG is not enabled or Permanent-Disable TxRx-LED is turned on.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Valid", "RadProfPermanentDisableTxRxLED_A41609")]
        public static Boolean ConNVGEnabledAndPermanentDisableTxRxLEDEn(INode self)
        {
            // Self is Permanent-Disable TxRx-LED, which must be on while NVG is on.
            IBoolField select = self as IBoolField;
            bool NVGEnable = (self.GetSibling("RadProfNVGEnable_A41615") as IBoolField).Value;
            // With NVG on, the TxRx LED must be permanently disabled.
            bool isValid = !NVGEnable || select.Value;
            if (!isValid)
            {
                self.SendInvalidError(CPSErrorCodes.DIS_PERMANENT_TXRX_LED);
            }

            return isValid;
        }

        /// <summary>
        /// Valid if NVG is enabled and PermanentFrontDisplayBacklight is disbled.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Valid", "PermanentFrontDisplayBacklight_A22337")]
        public static Boolean ConNVGEnabledAndPermanentFrDisplayBackLightEnabled(INode self)
        {
            // Self is the permanent front display backlight switch.
            IBoolField select = self as IBoolField;
            bool NVGEnable = (self.GetSibling("RadProfNVGEnable_A41615") as IBoolField).Value;
            // With NVG on, the permanent backlight must be off. This is the inverse of the LED
            // rule above.
            bool isValid = !NVGEnable || !select.Value;
            if (!isValid)
            {
                self.SendInvalidError(CPSErrorCodes.ENA_DISA_FRONT_DISPLAY);
            }

            return isValid;
        }


        /// <summary>
        /// Permanent-Disable TxRx-LED is applicable while Disable Lights is turned off.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", "RadProfPermanentDisableTxRxLED_A41609")]
        public static Boolean conPermanentDisableTxRxLEDIsApplicable(INode self)
        {
            // Once Disable Lights is on, the separate TxRx-LED switch no longer applies. Combined
            // with the NVG rules, NVG plus Disable Lights off leaves the LED switch both
            // applicable and required.
            return !(self.GetSibling("RadProfGeneralDisableLights_A7866") as IBoolField).Value;
        }
        #endregion
        #region =======Constraints for ruleset 17.05.05=======

        /// <summary>
        /// This method returns true when the accessory analog AGC is disabled, else it returns false.
        /// </summary>
        [HostNode("Applicable", "RadProfAudioSettingsAnalogFixedGain2_A7441")]
        public static Boolean ConRadWideExtAnlgIsDisable(INode self)
        {
            // The accessory analog fixed gain applies only while accessory analog AGC is off, so
            // AGC and fixed gain are never both in effect.
            return !(self.GetSibling("RadProfAudioSettingsAnalogAGC2_A7439") as IBoolField).Value;
        }

        /// <summary>
        /// This method returns true when the accessory analog AGC is disabled, else it returns false.
        /// </summary>
        [HostNode("Applicable", "RadProfAudioSettingsAnalogFixedGain2_A74411")]
        public static Boolean ConRadWideExtAnlgIsDisableAPX3000(INode self)
        {
            // This is the APX3000 variant, reading the "1"-suffixed accessory analog AGC switch.
            return !(self.GetSibling("RadProfAudioSettingsAnalogAGC2_A74391") as IBoolField).Value;
        }

        /// <summary>
        /// This method returns true when the accessory digital AGC is disabled, else it returns false.
        /// </summary>
        [HostNode("Applicable", "RadProfAudioSettingsDigitalFixedGain2_A7855")]
        public static Boolean ConRadWideExtDgtlDisabled(INode self)
        {
            // The accessory digital fixed gain is shown only while accessory digital AGC is off.
            return !(self.GetSibling("RadProfAudioSettingsDigitalAGC2_A7853") as IBoolField).Value;
        }

        /// <summary>
        /// This method returns true when the accessory digital AGC is disabled, else it returns false.
        /// </summary>
        [HostNode("Applicable", "RadProfAudioSettingsDigitalFixedGain2_A78551")]
        public static Boolean ConRadWideExtDgtlDisabledAPX3000(INode self)
        {
            // This is the APX3000 variant for accessory digital fixed gain.
            return !(self.GetSibling("RadProfAudioSettingsDigitalAGC2_A78531") as IBoolField).Value;
        }

        /// <summary>
        /// This method returns true when the accessory secrnet AGC is disabled, else it returns false.
        /// </summary>
        [HostNode("Applicable", "RadProfAudioSettingsSecurenetFixedGain2_A9101")]
        public static Boolean ConRadWideExtSecrntDisabled(INode self)
        {
            // The accessory Securenet fixed gain is shown only while accessory Securenet AGC is
            // off.
            return !(self.GetSibling("RadProfAudioSettingsSecurenetAGC2_A9098") as IBoolField).Value;
        }

        /// <summary>
        /// This method returns true when the accessory secrnet AGC is disabled, else it returns false.
        /// </summary>
        [HostNode("Applicable", "RadProfAudioSettingsSecurenetFixedGain2_A91011")]
        public static Boolean ConRadWideExtSecrntDisabledAPX3000(INode self)
        {
            // This is the APX3000 variant for accessory Securenet fixed gain.
            return !(self.GetSibling("RadProfAudioSettingsSecurenetAGC2_A90981") as IBoolField).Value;
        }

        /// <summary>
        /// This method returns true when the radio analog AGC is disabled, else it returns false.
        /// </summary>
        [HostNode("Applicable", "RadProfAudioSettingsAnalogFixedGain1_A7442")]
        public static Boolean ConRadWideIntAnlgDisabled(INode self)
        {
            // The radio analog fixed gain is the alternative to radio analog AGC and is shown only
            // while AGC is off.
            return !(self.GetSibling("RadProfAudioSettingsAnalogAGC1_A7440") as IBoolField).Value;
        }

        /// <summary>
        /// This method returns true when the radio digital AGC is disabled, else it returns false.
        /// </summary>
        [HostNode("Applicable", "RadProfAudioSettingsDigitalFixedGain1_A7856")]
        public static Boolean ConRadWideIntDgtlDisabled(INode self)
        {
            // The radio digital fixed gain is shown only while radio digital AGC is off.
            return !(self.GetSibling("RadProfAudioSettingsDigitalAGC1_A7854") as IBoolField).Value;
        }

        /// <summary>
        /// This method returns true when the radio secrnet AGC is disabled, else it returns false.
        /// </summary>
        [HostNode("Applicable", "RadProfAudioSettingsSecurenetFixedGain1_A9100")]
        public static Boolean ConRadWideIntSecrntDisabled(INode self)
        {
            // The radio Securenet fixed gain is shown only while radio Securenet AGC is off.
            return !(self.GetSibling("RadProfAudioSettingsSecurenetAGC1_A9099") as IBoolField).Value;
        }

        /// <summary>
        /// This method returns true when the custom audio ext mic noise reduction enable is enabled, else it returns false.
        /// </summary>
        [HostNode("Applicable", "RadProfCustomSettingsAccessoryMicAutoMode_42674")]
        public static Boolean ConCustomAccMicNoiseReductionEnableIsEnabled(INode self)
        {
            // The accessory mic auto mode applies only while custom accessory noise reduction is
            // on. This is the opposite of the level-selection rule, which needs the switch off.
            return (self.GetSibling("RadProfAudioSettingsCustomExtMicNoiseReductionEnable_A22294") as IBoolField).Value;
        }

        /// <summary>
        /// This method returns true when the custom audio ext mic noise reduction enable is enabled, else it returns false.
        /// </summary>
        [HostNode("Applicable", "RadProfCustomSettingsAccessoryMicAutoMode_426741")]
        public static Boolean ConCustomAccMicNoiseReductionEnableIsEnabledAPX3000(INode self)
        {
            // This is the APX3000 variant, bound to the "1"-suffixed custom accessory switch.
            return (self.GetSibling("RadProfAudioSettingsCustomExtMicNoiseReductionEnable_A222941") as IBoolField).Value;
        }

        /// <summary>
        /// This method returns true when the custom audio int mic noise reduction enable is enabled, else it returns false.
        /// </summary>
        [HostNode("Applicable", "RadProfCustomSettingsRadioSAMMode_42672")]
        [HostNode("Applicable", "RadProfCustomSettingsRadioMicAutoMode_42673")]
        [HostNode("Applicable", "RadProfCustomSettingsRadioMicOverloadComp_42675")]
        public static Boolean ConCustomRadioMicNoiseReductionEnableIsEnabled(INode self)
        {
            // SAM mode, auto mode and overload compensation for the radio mic all share this one
            // condition: custom radio noise reduction on.
            return (self.GetSibling("RadProfAudioSettingsCustomIntMicNoiseReductionEnable_A22294") as IBoolField).Value;
        }

        /// <summary>
        /// This method returns true when the External Noise Reduction Level Selection is not Off,otherwise return false.
        /// </summary>
        [HostNode("Applicable", "RadProfLabtoolExternalMicSourceMode_A21548")]
        [HostNode("Applicable", "RadProfAudioSettingsExternalMicDirectivityMode_A21549")]
        [HostNode("Applicable", "RadProfAudioSettingsExternalMicWindNoiseReductionMode_A21550")]
        [HostNode("Applicable", "RadProfAudioSettingsExternalMicOtherNoiseMode_A21551")]
        [ProductCPVersionAttribute(Version = "-13.01.00")]
        public static Boolean ConExternalNoiseReductionLevelIsNotOff(INode self)
        {
            // Any level other than Off makes the source, directivity, wind and other-noise modes
            // applicable.
            return (self.GetSibling("RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291") as IListField).Value != RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291_Lov.ID_OFF.Key;
        }

        /// <summary>
        /// This method returns true when the External Noise Reduction Level Selection is not Off,otherwise return false.
        /// </summary>
        [HostNode("Applicable", "RadProfLabtoolExternalMicSourceMode_A215481")]
        [HostNode("Applicable", "RadProfAudioSettingsExternalMicDirectivityMode_A215491")]
        [HostNode("Applicable", "RadProfAudioSettingsExternalMicWindNoiseReductionMode_A215501")]
        [HostNode("Applicable", "RadProfAudioSettingsExternalMicOtherNoiseMode_A215511")]
        [ProductCPVersionAttribute(Version = "-13.01.00")]
        public static Boolean ConExternalNoiseReductionLevelIsNotOffAPX3000(INode self)
        {
            // The APX3000 field is compared against the non-APX3000 list's Off key, so both fields
            // are expected to share the same key set.
            return (self.GetSibling("RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A222911") as IListField).Value != RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291_Lov.ID_OFF.Key;
        }

        /// <summary>
        /// This method returns true when the Internal Noise Reduction Level Selection is not Off,otherwise return false.
        /// </summary>
        [HostNode("Applicable", "RadProfAudioSettingsInternalMicSourceMode_A22193")]
        [HostNode("Applicable", "RadProfAudioSettingsInternalMicDirectivityMode_A22195")]
        [HostNode("Applicable", "RadProfAudioSettingsInternalMicOtherNoiseMode_A22196")]
        [HostNode("Applicable", "RadProfAudioSettingsInternalMicWindNoiseReductionMode_A22197")]
        [ProductCPVersionAttribute(Version = "-13.01.00")]
        public static Boolean ConInternalNoiseReductionLevelIsNotOff(INode self)
        {
            // The internal-mic detail modes apply whenever the general internal level is anything
            // but Off.
            return (self.GetSibling("RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292") as IListField).Value != RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292_Lov.ID_OFF.Key;
        }

        /// <summary>
        /// This method returns true when the custom audio ext mic noise reduction enable is enabled, otherwise return false.
        /// </summary>
        [HostNode("Applicable", "RadProfLabtoolExternalMicSourceMode_A21548")]
        [HostNode("Applicable", "RadProfAudioSettingsExternalMicDirectivityMode_A21549")]
        [HostNode("Applicable", "RadProfAudioSettingsExternalMicWindNoiseReductionMode_A21550")]
        [HostNode("Applicable", "RadProfAudioSettingsExternalMicOtherNoiseMode_A21551")]
        [HostNode("Applicable", "RadProfLabtoolCustomAudioExtMicNoiseReductionProfileCompositeItemID_A22314")]
        [ProductCPVersion(Version = "13.01.00")]
        public static Boolean ConCustomNoiseReductionProfileSelectionAccessoryApplicability(INode self)
        {
            // These fields are also bound by the rule above, which tests the general level. The
            // product version attributes decide which of the two rules is in force.
            return (self.GetSibling("RadProfAudioSettingsCustomExtMicNoiseReductionEnable_A22294") as IBoolField).Value;
        }

        /// <summary>
        /// This method returns true when the custom audio ext mic noise reduction enable is enabled, otherwise return false.
        /// </summary>
        [HostNode("Applicable", "RadProfLabtoolExternalMicSourceMode_A215481")]
        [HostNode("Applicable", "RadProfAudioSettingsExternalMicDirectivityMode_A215491")]
        [HostNode("Applicable", "RadProfAudioSettingsExternalMicWindNoiseReductionMode_A215501")]
        [HostNode("Applicable", "RadProfAudioSettingsExternalMicOtherNoiseMode_A215511")]
        [HostNode("Applicable", "RadProfLabtoolCustomAudioExtMicNoiseReductionProfileCompositeItemID_A223141")]
        [ProductCPVersion(Version = "13.01.00")]
        public static Boolean ConCustomNoiseReductionProfileSelectionAccessoryApplicabilityAPX3000(INode self)
        {
            // This is the APX3000 counterpart, with the detail modes tied to the custom accessory
            // switch.
            return (self.GetSibling("RadProfAudioSettingsCustomExtMicNoiseReductionEnable_A222941") as IBoolField).Value;
        }

        /// <summary>
        /// This method returns true when the custom audio int mic noise reduction enable is enabled, otherwise return false.
        /// </summary>
        [HostNode("Applicable", "RadProfAudioSettingsInternalMicSourceMode_A22193")]
        [HostNode("Applicable", "RadProfAudioSettingsInternalMicDirectivityMode_A22195")]
        [HostNode("Applicable", "RadProfAudioSettingsInternalMicOtherNoiseMode_A22196")]
        [HostNode("Applicable", "RadProfAudioSettingsInternalMicWindNoiseReductionMode_A22197")]
        [HostNode("Applicable", "RadProfCustomAudioInternalMicNoiseReductionProfileCompositeItemID_A22312")]
        [ProductCPVersion(Version = "13.01.00")]
        public static Boolean ConCustomNoiseReductionProfileSelectionRadioApplicability(INode self)
        {
            // The internal-mic detail modes and the custom profile apply while custom radio noise
            // reduction is on.
            return (self.GetSibling("RadProfAudioSettingsCustomIntMicNoiseReductionEnable_A22294") as IBoolField).Value;
        }

        #endregion
        ///<summary>
        /// Int Mic Noise Reduction Level Selection field value Validation
        /// </summary>
        [HostNode("Valid_ItemValue", "RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292")]
        [ProductCPVersion(Version = "-14.00.00")]
        public static Boolean ConIsIntMicNoiseReduLevelSeleValidforBackground(INode self, string value)
        {
            // This starts as invalid, so a value that matches none of the branches below is
            // rejected.
            bool isValid = false;
            // The wind level is read from the sibling field. Self is the general level field, and
            // value is its proposed new item.
            IListField myself = self.GetSibling("RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194") as IListField;
            // Extreme one-sided needs a wind level of Normal or Aggressive. It returns early, so
            // it never reaches the Off check below.
            if (value == RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292_Lov.ID_XTREME1_SIDED.Key)
            {
                if (myself.Value == RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194_Lov.ID_NORMAL.Key ||
                    myself.Value == RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194_Lov.ID_AGGRESSIVE.Key)
                {
                    isValid = true;
                    return isValid;
                }
            }
            // General Off is accepted only together with wind Off; general Off with wind Normal is
            // rejected.
            if(value == RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292_Lov.ID_OFF.Key &&
               myself.Value == RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194_Lov.ID_OFF.Key) 
            {
               isValid = true;
            }
            else if (value == RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292_Lov.ID_NORMAL.Key)
            {
                // General Normal pairs with wind Normal or Aggressive; wind Off makes it invalid.
                if (myself.Value == RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194_Lov.ID_NORMAL.Key ||
                    myself.Value == RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194_Lov.ID_AGGRESSIVE.Key)
                {
                    isValid = true;
                    return isValid;
                }
            }
            else if (value == RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292_Lov.ID_AGGRESSIVE.Key)
            {
                // General Aggressive follows the same pairing as Normal. Unlike the branches
                // above, it does not return early but falls through to the final check.
                if (myself.Value == RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194_Lov.ID_NORMAL.Key ||
                    myself.Value == RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194_Lov.ID_AGGRESSIVE.Key)
                {
                    isValid = true;
                }
            }
            // This is reached for an unknown value or any unaccepted pairing. For example, general
            // Normal with wind Off sends the error.
            if (!isValid)
            {
                self.SendInvalidError(CPSErrorCodes.CHECK_INTMIC_SELECTION);
            }
            return isValid;
        }

        ///<summary>
        /// Int Mic Noise Reduction Level Selection field value Validation
        /// </summary>
        [HostNode("Valid_ItemValue", "RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292")]
        [ProductCPVersion(Version = "14.00.00")]
        public static Boolean ConIsIntMicNoiseReduLevelSeleValidforBackground7155(INode self, string value)
        {
            // In this newer rule, Auto is also accepted as a general level. The pairing rules are
            // otherwise the same as in the older variant above.
            IListField myself = self.GetSibling("RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194") as IListField;
            // Auto needs the wind level at Normal or Aggressive.
            if (value == RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292_Lov.ID_AUTO.Key)
            {
                if (myself.Value == RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194_Lov.ID_NORMAL.Key ||
                    myself.Value == RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194_Lov.ID_AGGRESSIVE.Key)
                {
                    return true;
                }
            }
            else if (value == RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292_Lov.ID_XTREME1_SIDED.Key)
            {
                if (myself.Value == RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194_Lov.ID_NORMAL.Key ||
                    myself.Value == RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194_Lov.ID_AGGRESSIVE.Key)
                {
                    return true;
                }
            }
            else if (value == RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292_Lov.ID_OFF.Key &&
                myself.Value == RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194_Lov.ID_OFF.Key)
            {
                return true;
            }
            else if (value == RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292_Lov.ID_NORMAL.Key)
            {
                if (myself.Value == RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194_Lov.ID_NORMAL.Key ||
                    myself.Value == RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194_Lov.ID_AGGRESSIVE.Key)
                {
                    return true;
                }
            }
            else if (value == RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292_Lov.ID_AGGRESSIVE.Key)
            {
                if (myself.Value == RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194_Lov.ID_NORMAL.Key ||
                    myself.Value == RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194_Lov.ID_AGGRESSIVE.Key)
                {
                    return true;
                }
            }
            // Every path that did not return true ends here, including values that are not in the
            // list, so the error is always sent before false is returned.
            self.SendInvalidError(CPSErrorCodes.CHECK_INTMIC_SELECTION);
            return false;
        }
        ///<summary>
        /// Int Mic Noise Reduction Level Selection Wind value Validation
        /// </summary>
        [HostNode("Valid_ItemValue", "RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194")]
        public static Boolean ConIsIntMicNoiseReduLevelSeleValidforWind(INode self, string value)
        {
            bool isValid = false;
            // The general level is read so that it can be compared with the proposed wind value.
            IListField myself = self.GetSibling("RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292") as IListField;
            // The operator && binds tighter than ||. Invalid cases are: general not Off with wind
            // Off, or general Off with wind not Off. For example, general Normal with wind Off
            // fails.
            if (myself.Value != RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291_Lov.ID_OFF.Key &&
               value == RadProfExternalMicWindNoiseReductionLevelSelection_A21511_Lov.ID_OFF.Key ||
               myself.Value == RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291_Lov.ID_OFF.Key &&
               value != RadProfExternalMicWindNoiseReductionLevelSelection_A21511_Lov.ID_OFF.Key)
            {
                // Off has to appear on both fields or on neither; a mismatch in either direction
                // is rejected.
                isValid = false;
            }
            else
            {
                isValid = true;
            }
            if (!isValid)
            {
                self.SendInvalidError(CPSErrorCodes.CHECK_INTMIC_NOISE_WIND_SELECTION);
            }
            return isValid;
        }

        /// <summary>
        /// This method returns true when custom noise reduction is not enabled and the general or wind noise reduction level is not Off
        /// </summary>
        [HostNode("Applicable", "RadProfAudioSettingsIntMicPassAlarmFilter_A42382")]
        public static Boolean conIsMicPassAlramFilterApplicable (INode self)
        {
            // The pass-alarm filter needs custom noise reduction off and at least one of the
            // general or wind levels set to something other than Off.
            IBoolField isCustomNoiseReductionEnable = self.GetSibling("RadProfAudioSettingsCustomIntMicNoiseReductionEnable_A22294") as IBoolField;
            IListField generalNoise = self.GetSibling("RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292") as IListField;
            IListField windNoise = self.GetSibling("RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194") as IListField;
            // This flag is true only when both levels are Off, which means no noise reduction is
            // active.
            bool generalWindNoise = (generalNoise.Value == RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292_Lov.ID_OFF.Key && windNoise.Value == RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194_Lov.ID_OFF.Key);
            // For example, custom off, general Off and wind Normal gives applicable; custom on
            // gives not applicable, whatever the levels.
            return !(isCustomNoiseReductionEnable.Value || generalWindNoise);
        }

        /// <summary>
        /// This method returns true when custom noise reduction is not enabled and the general or wind noise reduction level is not Off
        /// </summary>
        [HostNode("Applicable", "RadProfAudioSettingsExternalMicPassAlarmFilter_A42386")]
        public static Boolean conIsExtPassAlramFilterApplicable(INode self)
        {
            // This is the accessory counterpart. Note that the wind level comes from the field
            // without the "AudioSettings" part in its identifier.
            IBoolField isCustomNoiseReductionEnable = self.GetSibling("RadProfAudioSettingsCustomExtMicNoiseReductionEnable_A22294") as IBoolField;
            IListField generalNoise = self.GetSibling("RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291") as IListField;
            IListField windNoise = self.GetSibling("RadProfExternalMicWindNoiseReductionLevelSelection_A21511") as IListField;
            bool generalWindNoise = (generalNoise.Value == RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291_Lov.ID_OFF.Key && windNoise.Value == RadProfExternalMicWindNoiseReductionLevelSelection_A21511_Lov.ID_OFF.Key);
            // Not applicable when custom accessory noise reduction is on, or when both accessory
            // levels are Off.
            return !(isCustomNoiseReductionEnable.Value || generalWindNoise);
        }

        /// <summary>
        /// This method returns true when custom noise reduction is not enabled and the general or wind noise reduction level is not Off
        /// </summary>
        [HostNode("Applicable", "RadProfAudioSettingsExternalMicPassAlarmFilter_A423861")]
        public static Boolean conIsAPX3000ExtPassAlramFilterApplicable(INode self)
        {
            // This is the APX3000 variant; all three fields are read from the "1"-suffixed
            // identifiers.
            IBoolField isCustomNoiseReductionEnable = self.GetSibling("RadProfAudioSettingsCustomExtMicNoiseReductionEnable_A222941") as IBoolField;
            IListField generalNoise = self.GetSibling("RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A222911") as IListField;
            IListField windNoise = self.GetSibling("RadProfExternalMicWindNoiseReductionLevelSelection_A215111") as IListField;
            // The APX3000 fields are compared against the non-APX3000 Off keys, so the lists are
            // expected to share the same keys.
            bool generalWindNoise = (generalNoise.Value == RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291_Lov.ID_OFF.Key && windNoise.Value == RadProfExternalMicWindNoiseReductionLevelSelection_A21511_Lov.ID_OFF.Key);
            return !(isCustomNoiseReductionEnable.Value || generalWindNoise);
        }

        /// <summary>
        /// This method returns a true value if the noise reduction group radio editable status should be true which indicates the fields in the 
        /// radio noise group reduction group should be editable setting else it returns false.
        /// </summary>
        [HostNode("Editable", "RadProfAudioSettingsCustomIntMicNoiseReductionEnable_A22294")]
        [HostNode("Editable", "RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194")]
        [HostNode("Editable", "RadProfAudioSettingsIntMicPassAlarmFilter_A42382")]
        [ProductCPVersion(Version = "13.01.00")]
        public static Boolean conNoiseReductionRadioGroupFieldsEditability_Internal(INode self)
        {
            // The group setting is fetched through the parent, so it must be a child of the same
            // parent as the governed fields.
            IListField secNode = self.Parent.GetChild("NoiseReductionGroupSettingRadio_42584") as IListField;

            // Only the Custom group setting unlocks these fields. Any preset value keeps them
            // read-only.
            if (secNode.Value == NoiseReductionGroupSettingRadio_42584_Lov.ID_CUSTOM.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method returns a true value if the noise reduction group accessory editable status should be true which indicates the fields in the 
        /// accessory noise group reduction group should be editable setting else it returns false.
        /// </summary>
        [HostNode("Editable", "RadProfAudioSettingsCustomExtMicNoiseReductionEnable_A22294")]
        [HostNode("Editable", "RadProfAudioSettingsExternalMicPassAlarmFilter_A42386")]
        [ProductCPVersion(Version = "13.01.00")]
        public static Boolean conNoiseReductionAccessoryGroupFieldsEditability_Internal(INode self)
        {
            // The accessory group setting governs the custom accessory switch and the accessory
            // pass-alarm filter.
            IListField secNode = self.Parent.GetChild("NoiseReductionGroupSettingAccessory_42585") as IListField;

            // Editable only under Custom.
            if (secNode.Value == NoiseReductionGroupSettingAccessory_42585_Lov.ID_CUSTOM.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method returns true when the accessory noise reduction group setting is Custom and the custom External Noise Reduction Enable switch is off, otherwise return false.
        /// </summary>
        [HostNode("Applicable", "RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291")]
        public static Boolean conCustomExternalMicNoiseReductionEnableDisabled_1(INode self)
        {
            // Both conditions must hold: the accessory group set to Custom, and the custom
            // accessory switch off. If either fails, the general level is not applicable.
            return (self.Parent.GetChild("NoiseReductionGroupSettingAccessory_42585") as IListField).Value == NoiseReductionGroupSettingAccessory_42585_Lov.ID_CUSTOM.Key && !(self.GetSibling("RadProfAudioSettingsCustomExtMicNoiseReductionEnable_A22294")as IBoolField).Value;
        }

        /// <summary>
        /// This method returns a true value if the noise reduction group accessory editable status should be true which indicates the fields in the 
        /// accessory noise group reduction group should be editable setting else it returns false.
        /// </summary>
        [HostNode("Editable", "RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291")]
        [HostNode("Editable", "RadProfAudioSettingsExternalMicWindNoiseReductionMode_A21550")]
        [HostNode("Editable", "RadProfLabtoolExternalMicSourceMode_A21548")]
        [HostNode("Editable", "RadProfAudioSettingsExternalMicDirectivityMode_A21549")]
        [HostNode("Editable", "RadProfAudioSettingsCustomExtMicNoiseReductionEnable_A22294")]
        [HostNode("Editable", "RadProfLabtoolCustomAudioExtMicNoiseReductionProfileCompositeItemID_A22314")]
        public static Boolean conNoiseReductionAccessoryGroupFieldsEditability_1_Internal(INode self)
        {
            // Editability of these fields depends on the group setting alone, not on the custom
            // switch.
            return IsAccessoryGroupSettingSetToCustom(self);
        }
        
        /// <summary>
        /// This method returns a true value if the noise reduction group accessory setting is set to custom.
        /// </summary>
        internal static Boolean IsAccessoryGroupSettingSetToCustom(INode self)
        {
            // This is shared by the editability rule above and compares against the accessory
            // list's Custom key.
            return (self.Parent.GetChild("NoiseReductionGroupSettingAccessory_42585") as IListField).Value == NoiseReductionGroupSettingAccessory_42585_Lov.ID_CUSTOM.Key;
        }
        /// <summary>
        /// This method returns a true value if the noise reduction group accessory setting is set to custom for APX3000.
        /// </summary>
        internal static Boolean IsAccessoryGroupSettingSetToCustomAPX3000(INode self)
        {
            // This is the APX3000 group field, compared against the non-APX3000 list's Custom key.
            return (self.Parent.GetChild("NoiseReductionGroupSettingAccessory_425851") as IListField).Value == NoiseReductionGroupSettingAccessory_42585_Lov.ID_CUSTOM.Key;
        }

        /// <summary>
        /// This method returns true when the radio noise reduction group setting is Custom and the custom Internal Noise Reduction Enable switch is off, otherwise return false.
        /// </summary>
        [HostNode("Applicable", "RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292")]
        public static Boolean conCustomInternalMicNoiseReductionEnableDisabled_1(INode self)
        {
            // The general radio level applies only under the Custom radio group with the custom
            // radio switch off.
            return (self.Parent.GetChild("NoiseReductionGroupSettingRadio_42584") as IListField).Value == NoiseReductionGroupSettingRadio_42584_Lov.ID_CUSTOM.Key && !(self.GetSibling("RadProfAudioSettingsCustomIntMicNoiseReductionEnable_A22294") as IBoolField).Value;
        }

        /// <summary>
        /// This method returns a true value if the noise reduction group radio editable status should be true which indicates the fields in the 
        /// radio noise group reduction group should be editable setting else it returns false.
        /// </summary>
        [HostNode("Editable", "RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292")]
        [ProductCPVersion(Version = "13.01.00")]
        public static Boolean conNoiseReductionRadioGroupFieldsEditability_1_Internal(INode self)
        {
            // The general internal level becomes editable under the Custom radio group,
            // independent of the custom switch.
            IListField secNode = self.Parent.GetChild("NoiseReductionGroupSettingRadio_42584") as IListField;

            if (secNode.Value == NoiseReductionGroupSettingRadio_42584_Lov.ID_CUSTOM.Key)
            {
                return true;
            }
            return false;
        }
            
        /// <summary>
        /// This method returns a true value if the noise reduction group accessory editable status should be true which indicates the fields in the 
        /// accessory noise group reduction group should be editable setting else it returns false.
        /// </summary>
        [HostNode("Editable", "RadProfAudioSettingsCustomExtMicNoiseReductionEnable_A222941")]
        [HostNode("Editable", "RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A222911")]
        [HostNode("Editable", "RadProfAudioSettingsExternalMicPassAlarmFilter_A423861")]
        [ProductCPVersion(Version = "13.01.00")]
        public static Boolean conAPX3000NoiseReductionAccessoryGroupFieldsEditability_Internal(INode self)
        {
            // The APX3000 accessory group setting is read, and its value is compared with the
            // non-APX3000 list's Custom key.
            IListField secNode = self.Parent.GetChild("NoiseReductionGroupSettingAccessory_425851") as IListField;

            if (secNode.Value == NoiseReductionGroupSettingAccessory_42585_Lov.ID_CUSTOM.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method returns a true value if the gain sensitivity group radio editable status should be true which indicates the fields in the 
        /// radio gain sensitivity group should be editable else it returns false.
        /// </summary>
        [HostNode("Editable", "RadProfAudioSettingsAnalogAGC1_A7440")]
        [HostNode("Editable", "RadProfAudioSettingsDigitalAGC1_A7854")]
        [HostNode("Editable", "RadProfAudioSettingsSecurenetAGC1_A9099")]
        [HostNode("Editable", "RadProfAudioSettingsOutput_A8679")]
        [HostNode("Editable", "RadProfAudioSettingsTotal_A9394")]
        [HostNode("Editable", "RadProfAudioSettingsAnalogFixedGain1_A7442")]
        [HostNode("Editable", "RadProfAudioSettingsDigitalFixedGain1_A7856")]
        [HostNode("Editable", "RadProfAudioSettingsSecurenetFixedGain1_A9100")]
        [HostNode("Editable", "RadioProfileAudioSettingsTxDigitalAnalogBalance_A37715")]
        [ProductCPVersion(Version = "13.01.00")]
        public static Boolean conGainSensitivityGroupRadioFieldsEditability_Internal(INode self)
        {
            // One radio gain group setting locks or unlocks all radio AGC, fixed gain, Output,
            // Total and balance fields together.
            IListField secNode = self.Parent.GetChild("GainSensitivityGroupSettingRadio_42608") as IListField;

            // Only Custom allows editing. Preset settings keep the gain values fixed.
            if (secNode.Value == GainSensitivityGroupSettingRadio_42608_Lov.ID_CUSTOM.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method returns a true value if the gain sensitivity group accessory editable status should be true which indicates the 
        /// fields in the gain sensitivity group accessory should be editable else it returns false.
        /// </summary>
        [HostNode("Editable", "AGCGainControlOutputAccessory_426441")]
        [HostNode("Editable", "AGCGainControlTotalAccessory_426451")]
        [HostNode("Editable", "RadioProfileAudioSettingsDigitalAnalogBalanceAccessory_426611")]
        public static Boolean conGainSensitivityGroupRadioFieldsEditabilityAPX3000_Internal(INode self)
        {
            // The APX3000 accessory gain group is compared with the radio list's Custom key, so
            // both lists are expected to share that key.
            IListField secNode = self.Parent.GetChild("GainSensitivityGroupSettingAccessory_426101") as IListField;

            if (secNode.Value == GainSensitivityGroupSettingRadio_42608_Lov.ID_CUSTOM.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method returns a true value if the gain sensitivity group accessory editable status should be true which indicates the 
        /// fields in the gain sensitivity group accessory should be editable else it returns false.
        /// </summary>
        [HostNode("Editable", "RadProfAudioSettingsAnalogAGC2_A7439")]
        [HostNode("Editable", "RadProfAudioSettingsDigitalAGC2_A7853")]
        [HostNode("Editable", "RadProfAudioSettingsSecurenetAGC2_A9098")]
        [HostNode("Editable", "RadProfAudioSettingsAnalogFixedGain2_A7441")]
        [HostNode("Editable", "RadProfAudioSettingsDigitalFixedGain2_A7855")]
        [HostNode("Editable", "RadProfAudioSettingsSecurenetFixedGain2_A9101")]
        [ProductCPVersion(Version = "13.01.00")]
        public static Boolean conGainSensitivityGroupAccessoryFieldsEditability_Internal(INode self)
        {
            // The accessory AGC and fixed-gain fields are unlocked together by the accessory gain
            // group setting.
            IListField secNode = self.Parent.GetChild("GainSensitivityGroupSettingAccessory_42610") as IListField;

            if (secNode.Value == GainSensitivityGroupSettingAccessory_42610_Lov.ID_CUSTOM.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method returns a true value if the gain sensitivity group accessory editable status should be true which indicates the 
        /// fields in the gain sensitivity group accessory should be editable else it returns false.
        /// </summary>
        [HostNode("Editable", "RadProfAudioSettingsAnalogAGC2_A74391")]
        [HostNode("Editable", "RadProfAudioSettingsDigitalAGC2_A78531")]
        [HostNode("Editable", "RadProfAudioSettingsSecurenetAGC2_A90981")]
        [HostNode("Editable", "RadProfAudioSettingsAnalogFixedGain2_A74411")]
        [HostNode("Editable", "RadProfAudioSettingsDigitalFixedGain2_A78551")]
        [HostNode("Editable", "RadProfAudioSettingsSecurenetFixedGain2_A91011")]
        [ProductCPVersion(Version = "13.01.00")]
        public static Boolean conGainSensitivityGroupAccessoryFieldsEditabilityAPX3000_Internal(INode self)
        {
            // This is the APX3000 variant, reading the "1"-suffixed accessory gain group.
            IListField secNode = self.Parent.GetChild("GainSensitivityGroupSettingAccessory_426101") as IListField;

            if (secNode.Value == GainSensitivityGroupSettingAccessory_42610_Lov.ID_CUSTOM.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method is to check the AGC is enabled or not.
        /// </summary>
        [HostNode("Applicable", "AGCGainControlOutputAccessory_42644")]
        [HostNode("Applicable", "AGCGainControlTotalAccessory_42645")]
        public static Boolean conIsAGCOutputAccessoryIsEnable_Internal(INode self)
        {
            // Only the accessory switches are considered here. Radio-side AGC does not make the
            // accessory Output or Total applicable.
            IBoolField analogAgc2 = self.Parent.GetChild("RadProfAudioSettingsAnalogAGC2_A7439") as IBoolField;
            IBoolField secremnetAgc2 = self.Parent.GetChild("RadProfAudioSettingsSecurenetAGC2_A9098") as IBoolField;
            IBoolField dgitalAGC2 = self.Parent.GetChild("RadProfAudioSettingsDigitalAGC2_A7853") as IBoolField;
            // Any one of the analog, Securenet or digital accessory AGC switches being on is
            // enough.
            return (analogAgc2.Value == true ||
             secremnetAgc2.Value == true ||
              dgitalAGC2.Value == true);

        }

        /// <summary>
        /// This method is to check the AGC is enabled or not.
        /// </summary>
        [HostNode("Applicable", "AGCGainControlOutputAccessory_426441")]
        [HostNode("Applicable", "AGCGainControlTotalAccessory_426451")]
        public static Boolean conIsAGCOutputAccessoryIsEnableAPX3000_Internal(INode self)
        {
            // This is the APX3000 variant using the "1"-suffixed accessory AGC switches.
            IBoolField analogAgc2 = self.Parent.GetChild("RadProfAudioSettingsAnalogAGC2_A74391") as IBoolField;
            IBoolField secremnetAgc2 = self.Parent.GetChild("RadProfAudioSettingsSecurenetAGC2_A90981") as IBoolField;
            IBoolField dgitalAGC2 = self.Parent.GetChild("RadProfAudioSettingsDigitalAGC2_A78531") as IBoolField;
            return (analogAgc2.Value == true ||
             secremnetAgc2.Value == true ||
              dgitalAGC2.Value == true);
        }

        /// <summary>
        /// This method returns a true value if the Audio Equalization group radio editable status should be true which indicates the fields in the 
        /// radio audio equalization band selection group should be editable setting else it returns false.
        /// </summary>
        [HostNode("Editable", "LowFrequencyBandRadio_42638")]
        [HostNode("Editable", "MidFrequencyBandRadio_42640")]
        [HostNode("Editable", "HighFrequencyBandRadio_42642")]
        public static Boolean conMicrophoneTXSettingsAudioEqualizationGroupSettingRadioFieldsEditability_Internal(INode self)
        {
            // The microphone TX equalization bands for the radio are editable only under the
            // Custom group setting.
            IListField secNode = self.Parent.GetChild("AudioEqualizationGroupSettingRadio_42613") as IListField;

            if (secNode.Value == AudioEqualizationGroupSettingRadio_42613_Lov.ID_CUSTOM.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method returns a true value if the Audio Equalization group accessory editable status should be true which indicates the fields in the 
        /// accessory audio equalization band selection  group should be editable setting else it returns false.
        /// </summary>
        [HostNode("Editable", "LowFrequencyBandAccessory_42639")]
        [HostNode("Editable", "MidFrequencyBandAccessory_42641")]
        [HostNode("Editable", "HighFrequencyBandAccessory_42643")]
        public static Boolean conMicrophoneTXSettingsAudioEqualizationGroupSettingAccessoryFieldsEditability_Internal(INode self)
        {
            // The microphone TX equalization bands for the accessory are editable only under the
            // Custom accessory setting.
            IListField secNode = self.Parent.GetChild("AudioEqualizationGroupSettingAccessory_42614") as IListField;

            if (secNode.Value == AudioEqualizationGroupSettingAccessory_42614_Lov.ID_CUSTOM.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method returns a true value if the Audio Equalization group accessory editable status should be true which indicates the fields in the 
        /// accessory audio equalization band selection  group should be editable setting else it returns false.
        /// </summary>
        [HostNode("Editable", "LowFrequencyBandAccessory_426391")]
        [HostNode("Editable", "MidFrequencyBandAccessory_426411")]
        [HostNode("Editable", "HighFrequencyBandAccessory_426431")]
        public static Boolean conMicrophoneTXSettingsAudioEqualizationGroupSettingAccessoryFieldsEditabilityAPX3000_Internal(INode self)
        {
            // This is the APX3000 accessory equalization group, compared against the non-APX3000
            // list's Custom key.
            IListField secNode = self.Parent.GetChild("AudioEqualizationGroupSettingAccessory_426141") as IListField;

            if (secNode.Value == AudioEqualizationGroupSettingAccessory_42614_Lov.ID_CUSTOM.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method returns a true value if the Audio Equalization group radio editable status should be true which indicates the fields in the 
        /// radio audio equalization band selection group should be editable setting else it returns false.
        /// </summary>
        [HostNode("Editable", "RadProfLabtoolAnalogBassControl_A19506")]
        [HostNode("Editable", "AnalogMidFrequencyBandRadio_42648")]
        [HostNode("Editable", "DigitalMidFrequencyBandRadio_42653")]
        [HostNode("Editable", "SecurenetMidFrequencyBandRadio_42658")]
        public static Boolean conSpeakerRXSettingsAudioEqualizationGroupSettingRadioFieldsEditability_Internal(INode self)
        {
            // The speaker RX band fields for the radio are editable only while their group setting
            // is Custom.
            IListField secNode = self.Parent.GetChild("AudioEqualizationGroupSettingRadio_42604") as IListField;

            if (secNode.Value == AudioEqualizationGroupSettingRadio_42604_Lov.ID_CUSTOM.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method returns a true value if the Audio Equalization group radio editable status should be true which indicates the fields in the 
        /// radio audio equalization band selection group should be editable setting else it returns false.
        /// </summary>
        [HostNode("Editable", "RadProfAudioSettingsAnalog_A7438")]
        [HostNode("Editable", "RadProfLabtoolDigitalBassControl_A19507")]
        [HostNode("Editable", "RadProfAudioSettingsDigital_A7850")]
        [HostNode("Editable", "RadProfLabtoolSecurenetBassControl_A19508")]
        [HostNode("Editable", "RadProfAudioSettingsSecurenet_A9097")]
        [ProductCPVersion(Version = "13.01.00")]
        public static Boolean conSpeakerRXSettingsAudioEqualizationGroupSettingRadioFieldsEditability_ForLegacy_Internal(INode self)
        {
            // Same condition as above, bound to the legacy per-mode speaker fields.
            IListField secNode = self.Parent.GetChild("AudioEqualizationGroupSettingRadio_42604") as IListField;

            if (secNode.Value == AudioEqualizationGroupSettingRadio_42604_Lov.ID_CUSTOM.Key)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// This method returns a true value if the Audio Equalization group accessory editable status should be true which indicates the fields in the 
        /// accessory audio equalization band selection group should be editable setting else it returns false.
        /// </summary>
        [HostNode("Editable", "AnalogHighFrequencyBandAccessory_426501")]
        [HostNode("Editable", "DigitalHighFrequencyBandAccessory_426551")]
        [HostNode("Editable", "SecurenetHighFrequencyBandAccessory_426601")]
        [ProductCPVersion(Version = "13.01.00")]
        public static Boolean conSpeakerRXSettingsAudioEqualizationGroupSettingRadioFieldsEditabilityAPX3000_ForLegacy_Internal(INode self)
        {
            // The APX3000 accessory group field is compared with the radio list's Custom key, so
            // both lists are expected to share that key.
            IListField secNode = self.Parent.GetChild("AudioEqualizationGroupSettingAccessory_426051") as IListField;

            if (secNode.Value == AudioEqualizationGroupSettingRadio_42604_Lov.ID_CUSTOM.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method returns a true value if the Audio Equalization group accessory editable status should be true which indicates the fields in the 
        /// accessory audio equalization band selection group should be editable setting else it returns false.
        /// </summary>
        [HostNode("Editable", "AnalogLowFrequencyBandAccessory_42647")]
        [HostNode("Editable", "AnalogMidFrequencyBandAccessory_42649")]
        [HostNode("Editable", "DigitalLowFrequencyBandAccessory_42652")]
        [HostNode("Editable", "DigitalMidFrequencyBandAccessory_42654")]
        [HostNode("Editable", "SecurenetLowFrequencyBandAccessory_42657")]
        [HostNode("Editable", "SecurenetMidFrequencyBandAccessory_42659")]
        public static Boolean conSpeakerRXSettingsAudioEqualizationGroupSettingAccessoryFieldsEditability_Internal(INode self)
        {
            // The accessory speaker low and mid band fields follow the accessory RX equalization
            // group.
            IListField secNode = self.Parent.GetChild("AudioEqualizationGroupSettingAccessory_42605") as IListField;

            if (secNode.Value == AudioEqualizationGroupSettingAccessory_42605_Lov.ID_CUSTOM.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method returns a true value if the Audio Equalization group accessory editable status should be true which indicates the fields in the 
        /// accessory audio equalization band selection group should be editable setting else it returns false.
        /// </summary>
        [HostNode("Editable", "AnalogLowFrequencyBandAccessory_426471")]
        [HostNode("Editable", "AnalogMidFrequencyBandAccessory_426491")]
        [HostNode("Editable", "DigitalLowFrequencyBandAccessory_426521")]
        [HostNode("Editable", "DigitalMidFrequencyBandAccessory_426541")]
        [HostNode("Editable", "SecurenetLowFrequencyBandAccessory_426571")]
        [HostNode("Editable", "SecurenetMidFrequencyBandAccessory_426591")]
        public static Boolean conSpeakerRXSettingsAudioEqualizationGroupSettingAccessoryFieldsEditabilityAPX3000_Internal(INode self)
        {
            // This is the APX3000 variant of the accessory low and mid band editability.
            IListField secNode = self.Parent.GetChild("AudioEqualizationGroupSettingAccessory_426051") as IListField;

            if (secNode.Value == AudioEqualizationGroupSettingAccessory_42605_Lov.ID_CUSTOM.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method always returns false, indicating that the related fields should not be editable.
        /// </summary>
        [HostNode("Editable", "NoiseReductionGroupSettingRadio_42584")]
        [HostNode("Editable", "NoiseReductionGroupSettingAccessory_42585")]
        [HostNode("Editable", "GainSensitivityGroupSettingRadio_42608")]
        [HostNode("Editable", "GainSensitivityGroupSettingAccessory_42610")]
        [HostNode("Editable", "AGCGainControlOutputAccessory_42644")]
        [HostNode("Editable", "AGCGainControlTotalAccessory_42645")]
        [HostNode("Editable", "RadioProfileAudioSettingsDigitalAnalogBalanceAccessory_42661")]
        [HostNode("Editable", "AudioEqualizationGroupSettingRadio_42613")]
        [HostNode("Editable", "AudioEqualizationGroupSettingAccessory_42614")]
        [HostNode("Editable", "LowFrequencyBandRadio_42638")]
        [HostNode("Editable", "LowFrequencyBandAccessory_42639")]
        [HostNode("Editable", "MidFrequencyBandRadio_42640")]
        [HostNode("Editable", "MidFrequencyBandAccessory_42641")]
        [HostNode("Editable", "HighFrequencyBandRadio_42642")]
        [HostNode("Editable", "HighFrequencyBandAccessory_42643")]
        [HostNode("Editable", "AudioEqualizationGroupSettingRadio_42604")]
        [HostNode("Editable", "AudioEqualizationGroupSettingAccessory_42605")]
        [HostNode("Editable", "AnalogLowFrequencyBandAccessory_42647")]
        [HostNode("Editable", "AnalogMidFrequencyBandRadio_42648")]
        [HostNode("Editable", "AnalogMidFrequencyBandAccessory_42649")]
        [HostNode("Editable", "AnalogHighFrequencyBandAccessory_42650")]
        [HostNode("Editable", "DigitalLowFrequencyBandAccessory_42652")]
        [HostNode("Editable", "DigitalMidFrequencyBandRadio_42653")]
        [HostNode("Editable", "DigitalMidFrequencyBandAccessory_42654")]
        [HostNode("Editable", "DigitalHighFrequencyBandAccessory_42655")]
        [HostNode("Editable", "SecurenetLowFrequencyBandAccessory_42657")]
        [HostNode("Editable", "SecurenetMidFrequencyBandRadio_42658")]
        [HostNode("Editable", "SecurenetMidFrequencyBandAccessory_42659")]
        [HostNode("Editable", "SecurenetHighFrequencyBandAccessory_42660")]
        [HostNode("Editable", "RadProfLabtoolSecurenetBassControl_A19508")]
        [HostNode("Editable", "RadProfLabtoolDigitalBassControl_A19507")]
        [HostNode("Editable", "RadProfLabtoolAnalogBassControl_A19506")]
        [ProductCPVersion(Version = "-13.01.00")]
        public static Boolean IsAlwaysUnEditable(INode self)
        {
            // The fields listed here are locked unconditionally wherever this rule is in force,
            // regardless of group settings.
            return false;
        }
        #region 14.0
        /// <summary>
        /// This method always returns false, indicating that the disable tones fields should not be editable.
        /// </summary>
        [HostNode("Editable", "RadProfGeneralDisableTones_A7870")]
        [ProductCPVersion(Product = ProductFamily.CAP_PLUS, Version = "14.00.00")]
        public static Boolean IsDisableTonesEditable(INode self)
        {
            // Disable Tones is never directly editable for this product; its value comes only from
            // the setter below.
            return false;
        }

        /// <summary>
        /// This method copies the value from disable lights to disable tones.
        /// </summary>
        [HostNode("PassiveValueSetter", "RadProfGeneralDisableTones_A7870", Enforced = false)]
        [ProductCPVersion(Product = ProductFamily.CAP_PLUS, Version = "14.00.00")]
        public static void conDisableTonesValueSetter_Internal(INode self)
        {
            // Disable Tones mirrors Disable Lights, so turning lights off also turns tones off.
            IBoolField currentNode = self.Parent.GetChild("RadProfGeneralDisableLights_A7866") as IBoolField;
            (self.Parent.GetChild("RadProfGeneralDisableTones_A7870") as IBoolField).Value = currentNode.Value;
        }
        #endregion
        #region GroupSetting
       
        /// <summary>
        /// This method returns true, if the Accessory GroupSetting is other then Off
        /// </summary>
        /// <param name="self">Represents the instances of the called node(all nodes)</param>
        /// <returns></returns>
        [HostNode("Applicable", "ReceiveAGCGainControlTotalAccessory")]
        [HostNode("Applicable", "ReceiveAGCGainControlOutputAccessory")]
        [ProductCPVersion(Product = ProductFamily.BSR, Version = "20.00.00")]
        public static Boolean conGroupSettingAccessoryIsNotOff(INode self)
        {
            // Output and Total apply for any accessory AGC group setting except Off.
            return (self.Parent.GetChild("ReceiveAGCGroupSettingAccessory") as IListField).Value != ReceiveAGCGroupSettingAccessory_Lov.ID_OFF.Key;
        }
        /// <summary>
        /// This method returns true, if the Radio GroupSetting is other then Off
        /// </summary>
        /// <param name="self">Represents the instances of the called node(all nodes)</param>
        /// <returns></returns>
        [HostNode("Applicable", "ReceiveAGCGainControlOutputInternal")]
        [HostNode("Applicable", "ReceiveAGCGainControlTotalInternal")]
        [ProductCPVersion(Product = ProductFamily.BSR, Version = "20.00.00")]
        public static Boolean conGroupSettingRadioIsNotOff(INode self)
        {
            // Output and Total apply for any radio AGC group setting except Off.
            return (self.Parent.GetChild("ReceiveAGCGroupSettingInternal") as IListField).Value != ReceiveAGCGroupSettingInternal_Lov.ID_OFF.Key;
        }
        /// <summary>
        /// This method is to set field ReceiveAGCGainControlTotalInternal based on it's group setting field ReceiveAGCGroupSettingInternal
        /// </summary>
        /// <param name="self"></param>
        [HostNode("PassiveValueSetter", "ReceiveAGCGainControlTotalInternal")]
        public static void conSetGainControlTotalInternalBasedOnGroupSetting(INode self)
        {
            // Normal sets Total to 15 and Extended to 21. Any other setting, such as Off, leaves
            // the current value untouched.
            IListField secNode = self.Parent.GetChild("ReceiveAGCGroupSettingInternal") as IListField;
            if (secNode.Value == ReceiveAGCGroupSettingInternal_Lov.ID_NORMAL.Key)
            {
                (self as IIntegerField).Value = 15;
            }
            else if (secNode.Value == ReceiveAGCGroupSettingInternal_Lov.ID_EXTENDED.Key)
            {
                (self as IIntegerField).Value = 21;
            }
        }
        /// <summary>
        /// This method is to set field ReceiveAGCGainControlTotalAccessory based on it's group setting field ReceiveAGCGroupSettingAccessory
        /// </summary>
        /// <param name="self"></param>
        [HostNode("PassiveValueSetter", "ReceiveAGCGainControlTotalAccessory")]
        public static void conSetGainControlTotalAccessoryBasedOnGroupSetting(INode self)
        {
            // The accessory Total follows the same mapping: Normal gives 15, Extended gives 21,
            // and anything else leaves it unchanged.
            IListField secNode = self.Parent.GetChild("ReceiveAGCGroupSettingAccessory") as IListField;
            if (secNode.Value == ReceiveAGCGroupSettingAccessory_Lov.ID_NORMAL.Key)
            {
                (self as IIntegerField).Value = 15;
            }
            else if (secNode.Value == ReceiveAGCGroupSettingAccessory_Lov.ID_EXTENDED.Key)
            {
                (self as IIntegerField).Value = 21;
            }
        }
        /// <summary>
        /// This method is to set field ReceiveAGCGainControlOutputInternal based on it's group setting field ReceiveAGCGroupSettingInternal
        /// </summary>
        /// <param name="self"></param>
        [HostNode("PassiveValueSetter", "ReceiveAGCGainControlOutputInternal")]
        public static void conSetGainControlOutputInternalBasedOnGroupSetting(INode self)
        {
            // Output is set to 0 under both Normal and Extended; other settings leave it as it is.
            IListField secNode = self.Parent.GetChild("ReceiveAGCGroupSettingInternal") as IListField;
            if (secNode.Value == ReceiveAGCGroupSettingInternal_Lov.ID_NORMAL.Key)
            {
                (self as IIntegerField).Value = 00;
            }
            else if (secNode.Value == ReceiveAGCGroupSettingInternal_Lov.ID_EXTENDED.Key)
            {
                (self as IIntegerField).Value = 00;
            }
        }
        /// <summary>
        /// This method is to set field ReceiveAGCGainControlOutputAccessory based on it's group setting field ReceiveAGCGroupSettingAccessory
        /// </summary>
        /// <param name="self"></param>
        [HostNode("PassiveValueSetter", "ReceiveAGCGainControlOutputAccessory")]
        public static void conSetGainControlOutputAccessoryBasedOnGroupSetting(INode self)
        {
            // The accessory Output is set to 0 under Normal or Extended; other settings leave it
            // unchanged.
            IListField secNode = self.Parent.GetChild("ReceiveAGCGroupSettingAccessory") as IListField;
            if (secNode.Value == ReceiveAGCGroupSettingAccessory_Lov.ID_NORMAL.Key)
            {
                (self as IIntegerField).Value = 00;
            }
            else if (secNode.Value == ReceiveAGCGroupSettingAccessory_Lov.ID_EXTENDED.Key)
            {
                (self as IIntegerField).Value = 00;
            }
        }

        #endregion

        #endregion
    }
}
