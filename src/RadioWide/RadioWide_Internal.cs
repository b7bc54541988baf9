using ASTRO.RadioFeatures.Constraints.Utility;
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using static ASTRO.RadioFeatures.Consts.RadCfgVirtualPartnerMode_Lov;
using static ASTRO.RadioFeatures.Consts.RadProfAlertTonesEnhancedMuteTonesOperation_A42150_Lov;
using static ASTRO.RadioFeatures.Consts.RadProfAlertTonesMuteTonesOperation_A8562_Lov;
using static ASTRO.RadioFeatures.Consts.RadProfAlertTonesNewMuteTonesOperation_A42149_Lov;
using static ASTRO.RadioFeatures.Consts.RadWideAdvancedSmartLowBatteryAlert_A9165_Lov;
using static ASTRO.RadioFeatures.Consts.RadWideBluetoothBluetoothDropTimer_A37038_Lov;
using static ASTRO.RadioFeatures.Consts.RadWideBluetoothBluetoothPairingType_A37036_Lov;
using static ASTRO.RadioFeatures.Consts.RadWideDualRadioEmergencyRadio_A42239_Lov;
using static ASTRO.RadioFeatures.Consts.RadWideDualRadioSelection_A42236_Lov;
using static ASTRO.RadioFeatures.Consts.RadWideFeaturesTargetChanOnOffHook_A42356_Lov;
using static ASTRO.RadioFeatures.Consts.RadWideFeaturesTargetZoneOnOffHook_A42355_Lov;
using static ASTRO.RadioFeatures.Consts.SwitchConventionalSwitchesPosition1_A12643_Lov;
using System;
using System.Net;

namespace ASTRO.RadioFeatures.Constraints.RadioWide
{
    using static BL.Core.Interface.HostNodeTypes;
    using static ASTRO.RadioFeatures.Consts.RadioWideFieldNames;

    /// <summary>
    /// Represents class for containing the attached functions  related to radio wide settings.
    /// </summary>
    [ConstraintSettingClassAttribute(RADIO_WIDE, ConstraintLevel.Root)]
    public static class RadioWide_Internal
    {
        #region RadProfAlertTones

        #region Enabling Conditions
        /// <summary>
        /// Applicable if alert tone inhibit is enabled.
        /// </summary>
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideAlertTonesVolumeAdjustToneOffset_A9656)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadProfAlertTonesPowerUpSelfTestAlertTone_A8718)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideAlertTonesScanAlertToneEnable_A19555)]
        public static Boolean ConAlertToneInhIsEnabled(INode self)
        {
            return (self.GetSibling(RadProfAlertTonesAlertTones_A7428) as IBoolField).Value;
        }
        #endregion Enabling Conditions

        #endregion RadProfAlertTones

        #region RadWideBluetooth

        /// <summary>
        /// Applicable only when Bluetooth part of RAS List=Enabled AND Bluetooth Reconnect Timer <> OFF.
        /// </summary>
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideBluetoothReplacePairingInfo_A41562)]
        public static Boolean ConBluetoothReplacePairingInfoIsApp(INode self)
        {
            IBoolField BluetoothEnable_A37028 = self.GetSibling(RadWideBluetoothBluetoothEnable_A37028) as IBoolField;
            IIntegerField BluetoothReconnectTimer_A37037 = self.GetSibling(RadWideBluetoothBluetoothReconnectTimer_A37037) as IIntegerField;

            return BluetoothEnable_A37028.Value && (BluetoothReconnectTimer_A37037.Value != 0);
        }

        #endregion RadWideBluetooth

        #region RadWideUserInformationAndPasswords

        /// <summary>
        /// The condition must be satisfied to ensure that a node in RadWideUserInformationAndPasswords node is valid.
        /// </summary>
        [ProductCPVersionAttribute(Version = "-12.00.00")]
        [HostNodeAttribute(ATTR_VALID, RadWideUserInformationandPasswordsRadioLock_A8836)]
        public static Boolean ConTacticalInhibitEnabledForRadioLock(INode self)
        {
            IBoolField radioLock = self as IBoolField;

            IBoolField tacticalInhibit = self.GetSibling(RadWideUserInformationAndPasswordsTacticalInhibitEnable_A34405) as IBoolField;

            if (tacticalInhibit.Value && !radioLock.Value)
            {
                self.SendInvalidError(CPSErrorCodes.RADWIDE_RADIOLOCK_ERRORCODE);
                return false;
            }

            // Reached when tactical inhibit is off, or when both tactical inhibit and radio lock
            // are on; radio lock alone is always accepted here.
            return true;

        }

        /// <summary>
        /// The condition must be satisfied to ensure that a node in RadWideUserInformationAndPasswords node is valid.
        /// </summary>
        [ProductCPVersionAttribute(Version = "12.00.00")]
        [HostNodeAttribute(ATTR_VALID, RadWideUserInformationandPasswordsRadioLock_A8836)]
        public static Boolean ConTacticalInhibitEnabledForRadioLock_V1200(INode self)
        {
            IBoolField radioLock = self as IBoolField;

            IBoolField tacticalInhibit = self.GetSibling(RadWideUserInformationAndPasswordsTacticalInhibitEnable_A34405) as IBoolField;

            IListField drs = self.GetSibling(RadWideDualRadioSelection_A42236) as IListField;

            // Two independent failures share one error code: a secondary radio in a dual-radio
            // setup may not have radio lock on, and tactical inhibit still requires radio lock on.
            // For example, secondary radio with radio lock off and tactical inhibit off passes,
            // while secondary radio with radio lock on fails even if tactical inhibit is on.
            if ((drs.Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key && radioLock.Value) || (tacticalInhibit.Value && !radioLock.Value))
            {
                self.SendInvalidError(CPSErrorCodes.RADWIDE_RADIOLOCK_ERRORCODE);
                return false;
            }

            return true;

        }

        /// <summary>
        /// The condition must be satisfied to keep the MAX characters of RadWideUserInformationAndPasswords consistant with expected MAX field length, 
        /// otherwise unpredicted characters may be truncated after changing configured max.
        /// </summary>
        [HostNodeAttribute(ATTR_MAXLENGTH, RadWideUserInformationandPasswordsUnlockPassword_A8690)]
        public static int conSetRadioLockPasswordValidity(INode self)
        {
            // The unlock password's maximum length follows the configured maximum password length,
            // so lowering that value shortens what the password field will accept.
            return (self.GetSibling(RadWideUserInformationandPasswordsMaximumPasswordLength_A8477) as IIntegerField).Value;
        }

        /// <summary>
        /// Applicable only when Tactical Inhibit Enable=Enabled
        /// </summary>
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideUserInformationAndPasswordsTacticalInhibitEncodePassword_A34395)]
        public static Boolean ConTacticalInhibitEnabled(INode self)
        {
            return ((self.GetSibling(RadWideUserInformationAndPasswordsTacticalInhibitEnable_A34405) as IBoolField).Value);
        }

        /// <summary>
        /// Max length of the Tactical Inhibit Encode Password
        /// </summary>
        [HostNodeAttribute(ATTR_MAXLENGTH, RadWideUserInformationAndPasswordsTacticalInhibitEncodePassword_A34395)]
        public static int ConEncodePasswordLength(INode self)
        {
            // Shares the same maximum password length as the unlock password, so both passwords
            // are always bounded by one setting.
            return ((self.GetSibling(RadWideUserInformationandPasswordsMaximumPasswordLength_A8477) as IIntegerField).Value);
        }

        /// <summary>
        /// Applicable only when Radio Lock=Enabled.
        /// </summary>
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideUserinfoPassRequiredForGunlock_A36531)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideUserinfoPassRequiredForLightbar_A36532)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideUserinfoPassRequiredForSiren_A36533)]
        public static Boolean conRadLockisEnForPasswordRequired(INode self)
        {
            return (self.GetSibling(RadWideUserInformationandPasswordsRadioLock_A8836) as IBoolField).Value;
        }


        #endregion RadWideUserInformationAndPasswords

        /// <summary>
        /// Applicable only when Radio Lock=Enabled.
        /// </summary>
        [HostNodeAttribute(ATTR_APPLICABLE, radWideUserInformationandPasswordsRadioLockAttemptsAllowed_A3582)]
        [ProductCPVersionAttribute(Product = ProductFamily.ASTRO25, Version = "20.00.00")]
        public static Boolean conRadLockisEnabledV20(INode self)
        {
            return (self.GetSibling(RadWideUserInformationandPasswordsRadioLock_A8836) as IBoolField).Value;
        }

        #region RadWideAdvanced
        /// <summary>
        /// Applicable when when Power Up Switch EnableVW, Battery on EnableVW, PowerUp 1 =ignition Only, Soft power off required, as selected.
        /// </summary>
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideFeaturesIgnitionAutoPoweroff_A38014)]
        public static Boolean ConIsIgnitionAutoPowerOffApplicable(INode self)
        {
            var switchConventionalSwitchesPosition1_A12643 = self.GetSibling(SwitchConventionalSwitchesPosition1_A12643) as IListField;

            // Only these three switch positions make ignition auto power off applicable; any other
            // position, including blank, hides it.
            return ((switchConventionalSwitchesPosition1_A12643.Value == ID_IGNITIONONLYPOWERUP.Key)
                || (switchConventionalSwitchesPosition1_A12643.Value == ID_REQUIRED.Key)
                || (switchConventionalSwitchesPosition1_A12643.Value == ID_SOFTPOWEROFF.Key));
        }

        #endregion RadWideAdvanced

        #region RadWideLocation

        /// <summary>
        /// When RadWideLocationLocationEnable_A8448 is false, the conditions which depend on RadWideLocationLocationEnable_A8448
        /// must be false.
        /// </summary>
        [HostNodeAttribute(ATTR_APPLICABLE, "RadWideLocationGpsMode_A22627")]
        [HostNodeAttribute(ATTR_APPLICABLE, "RadWideLocationUserSelectableLocationEnable_A9605")]
        [HostNodeAttribute(ATTR_APPLICABLE, "RadWideLocationDistanceUnit_A13080")]
        [HostNodeAttribute(ATTR_APPLICABLE, "RadWideLocationExitLocationMenuonPTT_A13081")]
        [HostNodeAttribute(ATTR_APPLICABLE, "RadWideLocationMaxStoredLocationRequests_A8473")]
        [HostNodeAttribute(ATTR_APPLICABLE, "RadWideLocP25LocationReporting_42412")]
        [HostNodeAttribute(ATTR_APPLICABLE, GPSFailToneInterval_42329)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadioErgoConfigACMissionCriticalGeofenceMode_42918)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadCfgLocationReporting)]
        public static Boolean ConLocationEnableIsEnabled(INode self)
        {
            // Every field listed above is gated on the single location enable checkbox through the
            // shared helper, so changing that helper changes all of them at once.
            return LocationEnableIsEnabled(self);
        }
        #endregion RadWideLocation  

        #region RadWideBluetooth

        /// <summary>
        /// When RadWideBluetoothBluetoothEnable_A37028 is false, the conditions which depend on RadWideBluetoothBluetoothEnable_A37028
        /// must be false.
        /// </summary>
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideBluetoothBluetoothTones_A37035 )]
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideBluetoothBluetoothPairingType_A37036)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideBluetoothBluetoothReconnectTimer_A37037)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideBluetoothBluetoothDropTimer_A37038)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideBluetoothFriendlyNameEditable_A41182)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideBluetoothActiveRSMInternalMicIfNotBtMic_A41576)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideBluetoothBluetoothPANNetworkAddress_41983)]
        [HostNodeAttribute(ATTR_APPLICABLE, "RadWideMPPPairingOnlyWithLTE_A42320")]
        public static Boolean ConBluetoothEnableIsEnabled(INode self)
        {
            return (self.GetSibling(RadWideBluetoothBluetoothEnable_A37028) as IBoolField).Value;
        }

        /// <summary>
        /// Validate BluetoothDropTimer_A37038
        /// </summary>
        [HostNodeAttribute(ATTR_VALID_ITEMVALUE, RadWideBluetoothBluetoothDropTimer_A37038)]
        public static bool ConValidateBluetoothDropTimer(INode self, string value)
        {
            bool isValid = true;
            // Only the 2, 4 and 8 hour drop timer choices are restricted; every other choice is
            // valid regardless of the reconnect timer.
            if ((value == ID_P_2HR.Key) || (value == ID_P_4HR.Key) || (value == ID_P_8HR.Key))
            {
                IIntegerField BluetoothReconnectTimer_A37037 = self.GetSibling(RadWideBluetoothBluetoothReconnectTimer_A37037) as IIntegerField;
                // These longer drop timers are accepted only when the reconnect timer holds 255;
                // any other reconnect value, including 0, rejects them.
                isValid = (BluetoothReconnectTimer_A37037.Value == 255);
            }
            if (isValid == false)
            {
                self.SendInvalidError(CPSErrorCodes.RADWIDE_BLUETOOTH_DROPTIMEONEQUALTOPERMANENT);
            }
            return isValid;
        }
        #endregion RadWideBluetooth

        #region RadWideLabtool

        /// <summary>
        /// Applicable when RadWideAdvancedSmartLowBatteryAlert = Standard
        /// </summary>
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideLabtoolSmartLowBatteryThreshold_A20201)]
        public static Boolean ConIsSmartLowBatteryThreshold(INode self)
        {
            IListField radWideAdvancedSmartLowBatteryAlert = self.GetSibling(RadWideAdvancedSmartLowBatteryAlert_A9165) as IListField;

            return (radWideAdvancedSmartLowBatteryAlert.Value == RadWideAdvancedSmartLowBatteryAlert_A9165_Lov.ID_STANDARD.Key);
        }

        /// <summary>
        /// Applicable when RadWideAdvancedSmartLowBatteryAlert = Early Warning
        /// </summary>
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideLabtoolEarlyWarningBatteryThreshold_A23977)]
        public static Boolean ConIsEarlyWarningBatteryThreshold(INode self)
        {
            IListField radWideAdvancedSmartLowBatteryAlert = self.GetSibling(RadWideAdvancedSmartLowBatteryAlert_A9165) as IListField;

            return (radWideAdvancedSmartLowBatteryAlert.Value == ID_EARLYWARNING.Key);
        }
        #endregion RadWideLabtool

        #region RadWideTPSPSEC

        #region RadWideTPSSEC
        /// <summary>
        /// Audible Emergency Security Beacon Routing is applicable If RadWideTPSAudibleEmergencyBeaconsec_A7502!=N/A
        /// </summary>
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideTPSAudibleEmergencyBeaconRouting_A41972)]
        public static Boolean ConAudibleEmergencyBeaconRoutingApplicable(INode self)
        {
            // A beacon value of 0 stands for the not applicable case described above, so the
            // routing option appears for any nonzero value.
            return (self.GetSibling(RadWideTPSAudibleEmergencyBeaconsec_A7502) as IIntegerField).Value != 0;
        }
        #endregion RadWideTPSSEC

        #region RadWideUserInformationAndPasswords
        /// <summary>
        /// ConRadLockisEnAndSecOperIsDisOrSecOperIsADP is to be used for 1) RadWideUserInformationandPasswordsMandatoryPassword_A8461,
        /// 2) RadWideUserInformationandPasswordsMaximumPasswordLength_A8477, and 3) RadWideUserInformationandPasswordsUnlockPassword_A8690
        /// </summary>
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideUserInformationandPasswordsMandatoryPassword_A8461)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideUserInformationandPasswordsMaximumPasswordLength_A8477)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideUserInformationandPasswordsUnlockPassword_A8690)]
        public static Boolean conRadLockisEnAndSecOperIsDisOrSecOperIsADP(INode self)
        {
            // Despite the name, only radio lock is checked here; the password fields appear
            // whenever radio lock is on.
            return (self.GetSibling(RadWideUserInformationandPasswordsRadioLock_A8836) as IBoolField).Value;
        }
        #endregion RadWideUserInformationAndPasswords

        /// <summary>
        /// When RadWideLocationLocationEnable_A8448 is false, the conditions which depend on RadWideLocationLocationEnable_A8448
        /// must be false.
        /// </summary>
        private static Boolean LocationEnableIsEnabled(INode self)
        {
            // The sibling is looked up by its string name here rather than by constant, so a
            // renamed node would not be caught at compile time.
            return (self.GetSibling("RadWideLocationLocationEnable_A8448") as IBoolField).Value;
        }
        #endregion RadWideTPSPSEC  


        #region RadInfoFrequency
        /// <summary>
        /// Applicable if invalid frequencies are allowed.
        /// </summary>
        [HostNodeAttribute(ATTR_APPLICABLE, RadInfoFrequencyRangesVHFUsedinCodeplug_A8481)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadInfoFrequencyRangesUHF1UsedinCodeplug_A8504)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadInfoFrequencyRangesUHF2UsedinCodeplug_A8507)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadInfoFrequencyRanges7800MHzUsedinCodeplug_A8512)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadInfoFrequencyRanges900MHzUsedinCodeplug_A8516)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadInfoFrequencyRanges700MHzUsedinCodeplug_A42551)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadInfoFrequencyRanges800MHzUsedinCodeplug_A42552)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadInfoFrequencyRanges8900MHzUsedinCodeplug_A42502)]
        public static Boolean ConAreInvalidFrequenciesAllowed(INode self)
        {
            return (self.GetSibling("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField).Value;
        }

        #endregion RadInfoFrequency

        #region RadWideLablool

        /// <summary>
        /// This method is used on RadWideLabtoolRadioPassword_A8837 to ensure it is assigned at least 6 characters.
        /// </summary>
        /// <param name="self">A node reference to attach to this method.</param>
        /// <returns>True if the node value is valid, else false</returns>
        [HostNodeAttribute(ATTR_VALID, RadWideLabtoolRadioPassword_A8837)]
        public static Boolean ConRadioPasswordValidity(INode self)
        {
            IStrField node = self as IStrField;

            // An empty password is accepted before any other rule, so clearing the field is always
            // valid even when the enable checkboxes are set.
            if (string.IsNullOrEmpty(node.Value))
            {
                return true;
            }

            // Any character at code 128 or above makes the password invalid, so only 7-bit ASCII
            // passwords can pass.
            bool isValueExtendedAscii = false;

            foreach (char c in ((IStrField)self).Value.ToCharArray())
            {
                if ((int)c >= 128)
                {
                    isValueExtendedAscii = true;
                    break;
                }
            }

            IBoolField readPasswordEnable = self.GetSibling(RadWideLabtoolRadioReadPasswordEnable_A8869) as IBoolField;
            IBoolField writePasswordEnable = self.GetSibling(RadWideLabtoolRadioWritePasswordEnable_A8889) as IBoolField;
            IBoolField archiveReadPasswordEnable = self.GetSibling(RadWideLabtoolArchiveReadPasswordEnable_A7462) as IBoolField;

            // A non-empty password with all three enable checkboxes off is rejected first, so the
            // length rule only reports once at least one checkbox is on.
            if (!string.IsNullOrEmpty(node.Value) && !readPasswordEnable.Value && !writePasswordEnable.Value && !archiveReadPasswordEnable.Value)
            {
                self.SendInvalidError(CPSErrorCodes.RADWIDE_RADIO_PASSWORD_MIN_ERROR_CODE);
                return false;
            }
            else if (node.Value.Length >= 6 && node.Value.Length <= 16 && !isValueExtendedAscii)
            {
                return true;
            }
            else
            {
                self.SendInvalidError(CPSErrorCodes.RADWIDE_RADIO_PASSWORD_INVALID_CODE25);
                return false;
            }
        }


        /// <summary>
        /// This constraint sets the RadioRead/Write password checkbox as editable once the RadiodPassword field is assigned 
        /// with at least one character.
        /// </summary>
        /// <param name="self">A node reference to attach to this method.</param>
        /// <returns>True if the Radio Password is assigned.</returns>
        [HostNodeAttribute(ATTR_EDITABLE, RadWideLabtoolRadioReadPasswordEnable_A8869)]
        [HostNodeAttribute(ATTR_EDITABLE, RadWideLabtoolRadioWritePasswordEnable_A8889)]
        [HostNodeAttribute(ATTR_EDITABLE, RadWideLabtoolArchiveReadPasswordEnable_A7462)]
        public static Boolean ConReadWritePasswordEnable(INode self)
        {
            IStrField RadioPassword = self.GetSibling(RadWideLabtoolRadioPassword_A8837) as IStrField;

            // The checkboxes are editable only while a password exists, which pairs with the
            // setter below that clears them when the password is emptied.
            return (!string.IsNullOrEmpty(RadioPassword.Value));
        }

        /// <summary>
        /// This constraint clears the RadioRead/Write/ArchiveRead password checkbox when the RadioPassword field is empty.
        /// </summary>
        /// <param name="self">A node reference to attach to this method.</param>
        [HostNodeAttribute(ATTR_PASSIVEVALUESETTER, RadWideLabtoolRadioReadPasswordEnable_A8869)]
        [HostNodeAttribute(ATTR_PASSIVEVALUESETTER, RadWideLabtoolRadioWritePasswordEnable_A8889)]
        [HostNodeAttribute(ATTR_PASSIVEVALUESETTER, RadWideLabtoolArchiveReadPasswordEnable_A7462)]
        public static void ConValueSetterAttachedRadioPassword_PasswordEnable(INode self)
        {
            IStrField RadioPassword = self.GetSibling(RadWideLabtoolRadioPassword_A8837) as IStrField;

            // Only clears the checkbox; a non-empty password leaves the user's choice untouched,
            // so this never turns a checkbox on.
            if (string.IsNullOrEmpty(RadioPassword.Value))
            {
                (self as IBoolField).Value = false;
            }
        }

        #endregion RadWideLablool

        #region RadProfAlertTones

        #region EnhancedMuteTones Functionality

        /// <summary>
        /// This method is used on RadProfAlertTonesMuteTonesOperation_A8562 to set the appropriate MuteTones Operation based on 
        /// EnhancedMuteTones Operation setting(Phase-II Changes). 
        /// If the Operation is set to Disabled and Audio Tones, Mute Tones should be set to Disabled.
        /// If Operation is set to Disabled and Silent Tones(Keypad Tones), Mute Tones should be set to KeypadTones.
        /// If Operation is set to Disabled and Silent Tones and Audio Tones(All Tones), Mute Tones should be set to AllTones.
        /// </summary>
        /// <param name="self">A node reference to attach to this method.</param>
        /// <returns>None</returns>
        [HostNodeAttribute(ATTR_PASSIVEVALUESETTER, "RadProfAlertTonesMuteTonesOperation_A8562")]
        public static void ConValueSetterAttachedEnhancedMuteTones_MuteTonesOperation(INode self)
        {
            IListField RadProfAlertTonesEnhancedMuteTonesOperation_A42150 = self.GetSibling("RadProfAlertTonesEnhancedMuteTonesOperation_A42150") as IListField;

            IListField RadProfAlertTonesMuteTonesOperation_A8562 = self as IListField;
            // Enhanced Disabled and VA tones both map to Disabled here, because the older mute
            // tones list has no VA tones entry; an enhanced value matching no branch leaves the
            // field unchanged.
            if (RadProfAlertTonesEnhancedMuteTonesOperation_A42150.Value == RadProfAlertTonesEnhancedMuteTonesOperation_A42150_Lov.ID_DISABLED.Key || RadProfAlertTonesEnhancedMuteTonesOperation_A42150.Value == RadProfAlertTonesEnhancedMuteTonesOperation_A42150_Lov.ID_VATONES.Key)
            {
                RadProfAlertTonesMuteTonesOperation_A8562.Value = RadProfAlertTonesMuteTonesOperation_A8562_Lov.ID_DISABLED.Key;
            }
            else if (RadProfAlertTonesEnhancedMuteTonesOperation_A42150.Value == RadProfAlertTonesEnhancedMuteTonesOperation_A42150_Lov.ID_KEYPADTONES.Key)
            {
                RadProfAlertTonesMuteTonesOperation_A8562.Value = RadProfAlertTonesMuteTonesOperation_A8562_Lov.ID_KEYPADTONES.Key;
            }
            else if (RadProfAlertTonesEnhancedMuteTonesOperation_A42150.Value == RadProfAlertTonesEnhancedMuteTonesOperation_A42150_Lov.ID_ALLTONES.Key)
            {
                RadProfAlertTonesMuteTonesOperation_A8562.Value = RadProfAlertTonesMuteTonesOperation_A8562_Lov.ID_ALLTONES.Key;
            }
        }

        /// <summary>
        /// This method is used on RadProfAlertTonesNewMuteTonesOperation_A42149 to set the appropriate NewMuteTones Operation based on 
        /// EnhancedMuteTones Operation setting(Phase-II Changes). 
        /// If the Operation is set to Disabled and KeypadTones, NewMuteTones should be set to Disabled.
        /// If Operation is set to Disabled and AllTones, NewMuteTones should be set to AllTones.
        /// If Operation is set to Disabled and VATones, NewMuteTones should be set to VATones.
        /// </summary>
        /// <param name="self">A node reference to attach to this method.</param>
        /// <returns>None</returns>
        [HostNodeAttribute(ATTR_PASSIVEVALUESETTER, "RadProfAlertTonesNewMuteTonesOperation_A42149")]
        public static void ConValueSetterAttachedEnhancedMuteTones_NewMuteTonesOperation(INode self)
        {
            IListField RadProfAlertTonesEnhancedMuteTonesOperation_A42150 = self.GetSibling("RadProfAlertTonesEnhancedMuteTonesOperation_A42150") as IListField;

            IListField RadProfAlertTonesNewMuteTonesOperation_A42149 = self as IListField;
            // Here Disabled and Keypad tones both map to Disabled, the reverse pairing from the
            // setter above: keypad tones is carried by the older field and VA tones by the newer
            // one.
            if (RadProfAlertTonesEnhancedMuteTonesOperation_A42150.Value == RadProfAlertTonesEnhancedMuteTonesOperation_A42150_Lov.ID_DISABLED.Key || RadProfAlertTonesEnhancedMuteTonesOperation_A42150.Value == RadProfAlertTonesEnhancedMuteTonesOperation_A42150_Lov.ID_KEYPADTONES.Key)
            {
                RadProfAlertTonesNewMuteTonesOperation_A42149.Value = RadProfAlertTonesNewMuteTonesOperation_A42149_Lov.ID_DISABLED.Key;
            }
            else if (RadProfAlertTonesEnhancedMuteTonesOperation_A42150.Value == RadProfAlertTonesEnhancedMuteTonesOperation_A42150_Lov.ID_ALLTONES.Key)
            {
                RadProfAlertTonesNewMuteTonesOperation_A42149.Value = RadProfAlertTonesNewMuteTonesOperation_A42149_Lov.ID_ALLTONES.Key;
            }
            else if (RadProfAlertTonesEnhancedMuteTonesOperation_A42150.Value == RadProfAlertTonesEnhancedMuteTonesOperation_A42150_Lov.ID_VATONES.Key)
            {
                RadProfAlertTonesNewMuteTonesOperation_A42149.Value = RadProfAlertTonesNewMuteTonesOperation_A42149_Lov.ID_VATONES.Key;
            }
        }

        #endregion EnhancedMuteTones Functionality

        #endregion RadProfAlertTones

        #region RadWideBluetoothPANCOTS

        /// <summary>
        /// Setting to configure the "Bluetooth PAN (COTS)" elements based on the value setting of  Bluetooth Pairing Type.
        /// Bluetooth PAN (COTS) Row is displayed only if Pairing Type = Standard Or Multi-Peripheral Pairing (LF) 
        /// </summary>
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideBluetoothBluetoothDeviceInquiryDuration_41977)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideBluetoothBluetoothDiscoverableExpirationTimer_41980)]
        public static Boolean ConBluetoothPANCOTSEnableIsEnabled(INode self)
        {
            IListField RadWideBluetoothBluetoothPairingType_A37036 = self.GetSibling("RadWideBluetoothBluetoothPairingType_A37036") as IListField;
            // The PAN rows need both Bluetooth enabled and a pairing type of Standard or the
            // multi-peripheral standard choice; any other pairing type hides them even with
            // Bluetooth on.
            Boolean IsBTPairingModeApplicable = RadWideBluetoothBluetoothPairingType_A37036.Value == RadWideBluetoothBluetoothPairingType_A37036_Lov.ID_STANDARD.Key || RadWideBluetoothBluetoothPairingType_A37036.Value == ID_LFMPPSTANDARD.Key;

            return ((self.GetSibling(RadWideBluetoothBluetoothEnable_A37028) as IBoolField).Value && IsBTPairingModeApplicable);
        }

        /// <summary>
        /// BT PAN network address validity - the address must be a valid IP address with 1 as last octet.
        /// </summary>
        [HostNodeAttribute(ATTR_VALID, RadWideBluetoothBluetoothPANNetworkAddress_41983)]
        public static Boolean ConBluetoothPANNetworkBaseAddressValidity(INode self)
        {
            // The stored value is checked for parse failure and a last octet of 1 only; the
            // first-octet rule is enforced before setting, in the precheck below.
            IPAddress IPAddressValue = ConstraintUtility.GetIPAddress((self as IStrField).Value);
            if (IPAddressValue == null)
            {
                self.SendInvalidError(CPSErrorCodes.RADWIDE_BT_PAN_ADDRESS_INVALID_CODE);
                return false;
            }
            else if (IPAddressValue.GetAddressBytes()[3] != 1)
            {
                self.SendInvalidError(CPSErrorCodes.RADWIDE_BT_PAN_ADDRESS_INVALID_ADDRESS25LSB_CODE);
                return false;
            }
            return true;
        }

        /// <summary>
        /// BT PAN network address check before setting - the address must be a valid IP address, its first octet must not be 0
        /// and its last octet must be 1.
        /// </summary>
        [HostNodeAttribute(ATTR_PRECHECK4SETVALUE, RadWideBluetoothBluetoothPANNetworkAddress_41983)]
        public static Boolean ConBluetoothPANNetworkBaseAddressMask(INode self, String value)
        {
            IPAddress IPAddressValue;
            // A failed parse posts a volatile message and blocks the set, so the field keeps its
            // previous value instead of storing an unparsable address.
            if (!IPAddress.TryParse(value, out IPAddressValue))
            {
                self.PostVolatileMessage(MessageLevel.Error, CPSErrorCodes.RADWIDE_BT_PAN_ADDRESS_INVALID_CODE);
                return false;
            }
            if (IPAddressValue == null)
            {
                self.PostVolatileMessage(MessageLevel.Error, CPSErrorCodes.RADWIDE_BT_PAN_ADDRESS_INVALID_CODE);
                return false;
            }

            // Indexing bytes 0 and 3 assumes four bytes; an IPv6 string that parses would yield
            // sixteen bytes and the same two indices would be checked.
            byte[] bytes = IPAddressValue.GetAddressBytes();

            if (bytes[0] < 1)
            {
                self.PostVolatileMessage(MessageLevel.Error, CPSErrorCodes.RADWIDE_BT_PAN_ADDRESS_INVALID_ADDRESS25_CODE);
                return false;
            }
            if (bytes[3] != 1)
            {
                self.PostVolatileMessage(MessageLevel.Error, CPSErrorCodes.RADWIDE_BT_PAN_ADDRESS_INVALID_ADDRESS25LSB_CODE);
                return false;
            }

            return true;
        }
        #endregion RadWideBluetoothPANCOTS 

        #region RadWideDualRadio
        /// <summary>
        /// This method is used to set out put message when Dual Radio System is selected as Secondary.
        /// </summary>
        /// <param name="self">A node reference to attach to this method.</param>
        /// <param name="value">Source value</param>
        /// <returns>Returns true always</returns>
        [HostNodeAttribute(ATTR_PRECHECK4SETVALUE, RadWideDualRadioSecRadioTransmissionCapability_A42238)]
        public static Boolean conSetOutputMesgForDisableSecodaryRadioTx(INode self, Boolean value)
        {
            IListField RadWideDualRadioSelection = self.GetSibling(RadWideDualRadioSelection_A42236) as IListField;
            // Any message left on the selection node is cleared before a new one is registered on
            // this node, so only one of the two fields shows the dual-radio notice at a time.
            RadWideDualRadioSelection.UnRegisterConcreteMessage();

            // The new value is tested rather than the stored one, because a precheck runs before
            // the value is written; unchecking transmit on a secondary radio shows the warning
            // code.
            if ((RadWideDualRadioSelection.Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key) && (!value))
            {
                self.RegisterConcreteMessage(MessageLevel.Info, CPSErrorCodes.RADWIDE_SECONDARYLTE_WARNINGCODE);
            }
            else if (RadWideDualRadioSelection.Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key)
            {
                self.RegisterConcreteMessage(MessageLevel.Info, CPSErrorCodes.RADWIDE_SECONDARYLTE_DISABLED_ECHO4_CODE);
            }
            else
            {
                self.UnRegisterConcreteMessage();
            }
            return true;
        }

        /// <summary>
        /// This method is used to set out put message when Dual Radio System is selected as Secondary.
        /// </summary>
        /// <param name="self">A node reference to attach to this method.</param>
        /// <param name="value">Source value</param>
        /// <returns>Returns true always</returns>
        [HostNodeAttribute(ATTR_PRECHECK4SETVALUE, RadWideDualRadioSelection_A42236)]
        public static Boolean conSetOutputMesgForRadioSelection(INode self, String value)
        {
            var sendTxCapability = self.GetSibling(RadWideDualRadioSecRadioTransmissionCapability_A42238) as IBoolField;
            var emgRadio = self.GetSibling(RadWideDualRadioEmergencyRadio_A42239) as IListField;
            // Notices on both sibling fields are cleared so that the message for the new selection
            // appears only on the selection field.
            sendTxCapability.UnRegisterConcreteMessage();
            emgRadio.UnRegisterConcreteMessage();

            if ((value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key) && (!sendTxCapability.Value))
            {
                self.RegisterConcreteMessage(MessageLevel.Info, CPSErrorCodes.RADWIDE_SECONDARYLTE_WARNINGCODE);
            }
            else if (value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key)
            {
                self.RegisterConcreteMessage(MessageLevel.Info, CPSErrorCodes.RADWIDE_SECONDARYLTE_DISABLED_ECHO4_CODE);
            }
            else if (value == RadWideDualRadioSelection_A42236_Lov.ID_PRIMARYRADIO.Key)
            {
                // For a primary radio the notice depends on the current emergency radio choice; an
                // emergency value matching none of the three shows no message.
                if (emgRadio.Value == ID_SELECTEDRADIO.Key)
                {
                    self.RegisterConcreteMessage(MessageLevel.Info, CPSErrorCodes.RADWIDE_PRIMARYMOBILE_STANDARD_CODE);
                }
                else if (emgRadio.Value == RadWideDualRadioEmergencyRadio_A42239_Lov.ID_PRIMARYRADIO.Key)
                {
                    self.RegisterConcreteMessage(MessageLevel.Info, CPSErrorCodes.RADWIDE_PRIMARYMOBILE_NO_MIRROR_CODE);
                }
                else if (emgRadio.Value == RadWideDualRadioEmergencyRadio_A42239_Lov.ID_SECONDARYRADIO.Key)
                {
                    self.RegisterConcreteMessage(MessageLevel.Info, CPSErrorCodes.RADWIDE_PRIMARYMOBILE_VISIBLE_CODE);
                }
            }
            else
            {
                self.UnRegisterConcreteMessage();
            }
            return true;
        }
        #endregion RadWideDualRadio

        /// <summary>
        /// Applicable if Dual Radio selection is not Secondary, or Radio Lock is already enabled.
        /// </summary>
        [ProductCPVersionAttribute(Version = "12.00.00")]
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideUserInformationandPasswordsRadioLock_A8836)]
        public static Boolean ConRadWideRadioLockIsApp(INode self)
        {
            IBoolField radioLock = self as IBoolField;

            IListField systemType = self.GetSibling(RadWideDualRadioSelection_A42236) as IListField;

            // Once radio lock is on it stays visible for a secondary radio so it can be switched
            // off; the validity rule above rejects it in that state.
            return !(systemType.Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key) || radioLock.Value;
        }

        /// <summary>
        /// Applicable if Dual Radio selection is not Secondary, or the Universal Relay Controller is already enabled.
        /// </summary>
        [ProductCPVersionAttribute(Version = "12.00.00")]
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideUniversalRelayControllerEquipped_A37191)]
        public static Boolean ConRadWideURCIsApp(INode self)
        {
            IBoolField UniversalRelayController_A37191 = self as IBoolField;
            IListField systemType = self.GetSibling(RadWideDualRadioSelection_A42236) as IListField;

            // Like radio lock, the relay controller stays visible when already enabled on a
            // secondary radio so that the invalid state can be cleared.
            return !(systemType.Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key) || UniversalRelayController_A37191.Value;
        }

        /// <summary>
        /// Validates the URC selection
        /// </summary>
        /// <param name="self">self node reference</param>
        /// <returns> returns true if valid</returns>
        [HostNodeAttribute(ATTR_VALID, RadWideUniversalRelayControllerEquipped_A37191)]
        [ProductCPVersionAttribute(Version = "12.00.00")]
        public static Boolean ConRadWideURCIsValid(INode self)
        {
            IBoolField sourceNode = self as IBoolField;

            IListField systemType = self.GetSibling(RadWideDualRadioSelection_A42236) as IListField;

            // Invalid only when the radio is secondary and the relay controller is on; any other
            // combination passes.
            Boolean isValid = !((systemType.Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key) && sourceNode.Value);

            if (isValid == false)
            {
                self.SendInvalidError(CPSErrorCodes.RADWIDE_SECONDARYLTE_URC_CHKBOX_ERROR_CODE);
            }

            return isValid;
        }

        /// <summary>
        /// Validates the ignition switch selection in conjunction with dual Radio System
        /// </summary>
        /// <param name="self">self node reference</param>
        /// <param name="value">source value</param>
        /// <returns>true, if the validation passes. Else returns false</returns>
        [ProductCPVersionAttribute(Version = "12.00.00")]
        [HostNodeAttribute(ATTR_VALID_ITEMVALUE, SwitchConventionalSwitchesPosition1_A12643)]
        public static Boolean ConIgnitionSwitchValidity(INode self, String value)
        {
            IListField systemType = self.GetSibling(RadWideDualRadioSelection_A42236) as IListField;
            // On a secondary radio only the blank, PTT transmit inhibit and transmit inhibit
            // switch positions are allowed; every other system type accepts any position.
            if (systemType.Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key)
            {
                if (value == ID_BLANK.Key || value == ID_PTTTXINHIBIT.Key || value == ID_TXINHIBIT.Key)
                {
                    return true;
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.RADWIDESETTING_IGNITIONSWITCH_SEC_ERRORCODE);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Applicable when system type is not secondary.
        /// </summary>
        [ProductCPVersionAttribute(Version = "12.00.00")]
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideAdvancedRecordAudio_A8922)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideFeaturesInactivityAutoPoweroff_A38013)]
        public static Boolean ConDualRadioSystemIsNOTSecondaryApp(INode self)
        {
            IListField DualRadioSelection = self.GetSibling(RadWideDualRadioSelection_A42236) as IListField;
            return DualRadioSelection.Value != RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key;
        }

        /// <summary>
        /// Keeps the multi-radio enable flag derived from the dual-radio selection: true for every
        /// selection other than standalone and false for standalone, overwriting any value set by
        /// hand.
        /// </summary>
        [HostNodeAttribute(ATTR_PASSIVEVALUESETTER, "MultiRadioSystemEnable_A42248")]
        public static void ConSetMultiRadioSystemEnable(INode self)
        {
            IListField RadWideDualRadioSystemSelectionInfo = self.GetSibling(RadWideDualRadioSelection_A42236) as IListField;
            IBoolField RadWideDualRadioSystemEnableInfo = self as IBoolField;
            if (RadWideDualRadioSystemSelectionInfo.Value != ID_STANDALONERADIO.Key)
            {
                RadWideDualRadioSystemEnableInfo.Value = true;
            }
            else
            {
                RadWideDualRadioSystemEnableInfo.Value = false;
            }
        }

        /// <summary>
        /// Applicable when dual Radio System Type is Secondary.
        /// </summary>
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideDualRadioSecRadioTransmissionCapability_A42238)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideDualRadioTalkgroupMuteOption_A42290)]
        public static Boolean ConDualRadioSystemIsSecondaryApp(INode self)
        {
            IListField DualRadioSelection = self.GetSibling(RadWideDualRadioSelection_A42236) as IListField;
            return DualRadioSelection.Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key;
        }

        /// <summary>
        /// This method is used to assign the condition to the check value method of emergency radio sibling.
        /// </summary>
        /// <param name="self">self node reference</param>
        /// <param name="value">source value</param>
        /// <returns>True from outer method</returns>
        [HostNodeAttribute(ATTR_PRECHECK4SETVALUE, RadWideDualRadioEmergencyRadio_A42239)]
        public static Boolean ConDualRadioSystemIsPrimaryApp_CheckValue(INode self, String value)
        {
            IListField drsSibling = self.GetSibling(RadWideDualRadioSelection_A42236) as IListField;
            // Clears any notice on the selection node so the message raised for the emergency
            // radio choice is shown only on this field.
            drsSibling.UnRegisterConcreteMessage();

            // The notice uses the incoming emergency value together with the stored selection;
            // this mirrors the logic in the selection precheck so the same message appears
            // whichever field changes.
            if (drsSibling.Value == RadWideDualRadioSelection_A42236_Lov.ID_PRIMARYRADIO.Key)
            {
                if (value == ID_SELECTEDRADIO.Key)
                {
                    self.RegisterConcreteMessage(MessageLevel.Info, CPSErrorCodes.RADWIDE_PRIMARYMOBILE_STANDARD_CODE);
                }
                else if (value == RadWideDualRadioEmergencyRadio_A42239_Lov.ID_PRIMARYRADIO.Key)
                {
                    self.RegisterConcreteMessage(MessageLevel.Info, CPSErrorCodes.RADWIDE_PRIMARYMOBILE_NO_MIRROR_CODE);
                }
                else if (value == RadWideDualRadioEmergencyRadio_A42239_Lov.ID_SECONDARYRADIO.Key)
                {
                    self.RegisterConcreteMessage(MessageLevel.Info, CPSErrorCodes.RADWIDE_PRIMARYMOBILE_VISIBLE_CODE);
                }
            }
            else if (drsSibling.Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key)
            {
                // For a secondary radio the notice depends only on transmit capability, and the
                // new emergency value is ignored.
                IBoolField txCapabilitySibling = self.GetSibling(RadWideDualRadioSecRadioTransmissionCapability_A42238) as IBoolField;
                if (!txCapabilitySibling.Value)
                {
                    self.RegisterConcreteMessage(MessageLevel.Info, CPSErrorCodes.RADWIDE_SECONDARYLTE_WARNINGCODE);
                }
                else
                {
                    self.RegisterConcreteMessage(MessageLevel.Info, CPSErrorCodes.RADWIDE_SECONDARYLTE_DISABLED_ECHO4_CODE);
                }
            }
            else
            {
                self.UnRegisterConcreteMessage();
            }
            return true;
        }

        /// <summary>
        /// This method is used to check whether Dual Radio System is set to Primary or not.
        /// </summary>
        /// <param name="self">A node reference to attach to this method.</param>
        /// <returns>True if Dual Radio System is Primary</returns>
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideDualRadioEmergencyRadio_A42239)]
        public static Boolean ConDualRadioSystemIsPrimaryApp(INode self)
        {
            IListField DualRadioSelection = self.GetSibling(RadWideDualRadioSelection_A42236) as IListField;
            return DualRadioSelection.Value == RadWideDualRadioSelection_A42236_Lov.ID_PRIMARYRADIO.Key;
        }

        /// <summary>
        /// This method is used to check whether Dual Radio System is not Standalone.
        /// </summary>
        /// <param name="self">A node reference to attach to this method.</param>
        /// <returns>True if Dual Radio System is not Standalone</returns>
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideDualRadioCrossBandMuteOption_A42240)]
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideDualRadioFixedRadioSwapMenu_A42241)]
        public static Boolean ConDualRadioSystemEnableApp(INode self)
        {
            IListField DualRadioSelection = self.GetSibling(RadWideDualRadioSelection_A42236) as IListField;
            return DualRadioSelection.Value != ID_STANDALONERADIO.Key;
        }

        #region RadWideFeaturesWideSettings
        /// <summary>
        /// Applicable only if RadWideFeaturesChanChangeOnOffHookEnable_A42354 is true
        /// </summary>
        [HostNodeAttribute(ATTR_APPLICABLE, RadWideFeaturesTargetZoneOnOffHook_A42355)]
        public static Boolean conIsTargetZoneApplicable(INode self)
        {
            var onOffHookEnableNode = self.GetSibling(RadWideFeaturesChanChangeOnOffHookEnable_A42354) as IBoolField;
            // Target zone is shown only while channel change on/off hook is enabled; the validity
            // rule below applies the same flag.
            return onOffHookEnableNode.Value;

        }

        /// <summary>
        /// When the check box Channel Change On/Off Hook Enable is checked, the pick list Target Zone can NOT be 'Unassigned'
        /// </summary>
        [HostNodeAttribute(ATTR_VALID_PREPENDVALUE, RadWideFeaturesTargetZoneOnOffHook_A42355)]
        public static Boolean conIsTargetZoneValid(INode self, String value)
        {
            var onOffHookEnableNode = self.GetSibling(RadWideFeaturesChanChangeOnOffHookEnable_A42354) as IBoolField;

            // Unassigned is rejected only while on/off hook is enabled; with it off any target
            // zone value is accepted.
            if (onOffHookEnableNode.Value && value == RadWideFeaturesTargetZoneOnOffHook_A42355_Lov.ID_UNASSIGNED.Key)
            {
                self.SendInvalidError(CPSErrorCodes.RADWIDEFEATURES_TARGETZONECHECK_ERRROR_CODE);
                return false;

            }
            return true;
        }

        /// <summary>
        /// When the value on target zone is set to unassigned target channel can not be unassigned at the same time. 
        /// </summary>
        [HostNodeAttribute(ATTR_VALID_PREPENDVALUE, RadWideFeaturesTargetChanOnOffHook_A42356)]
        public static Boolean conIsTargetChannelValid(INode self, String value)
        {
            var targetZone = self.GetSibling(RadWideFeaturesTargetZoneOnOffHook_A42355) as IRefField;

            // Channel may be Unassigned only when the target zone holds a prepended value such as
            // Unassigned; once a real zone is referenced a channel must be chosen.
            if (!targetZone.IsValuePrepend && value == RadWideFeaturesTargetChanOnOffHook_A42356_Lov.ID_UNASSIGNED.Key)
            {
                self.SendInvalidError(CPSErrorCodes.RADWIDEFEATURES_TARGETCHANNELCHECK_ERRROR_CODE);
                return false;

            }
            return true;
        }
        #endregion

        #region RadWideLocation

        /// <summary>
        /// When RadWideLocationLocationEnable_A8448 is false, the y condition which depend on RadWideLocationLocationEnable_A8448
        /// must be false.
        /// </summary>
        [ProductCPVersionAttribute(Version = "-13.00.00")]
        [HostNodeAttribute(ATTR_APPLICABLE, "RadWideLocationDisplayFormat_A41561")]
        public static Boolean ConLocationEnableIsEnabled_LocationDisplayFormat(INode self)
        {
            return LocationEnableIsEnabled(self);
        }

        [ProductCPVersionAttribute(Version = "13.00.00")]
        [HostNodeAttribute(ATTR_APPLICABLE, "RadWideLocationDisplayFormat_A41561")]
        public static Boolean ConLocEnOrDisplayPeerLocationIsEnabled(INode self)
        {
            // From this version on, the display format is also shown when peer location display is
            // on, even with location disabled.
            IBoolField displayPeerLocation = self.GetSibling("RadWideLocationDisplayPeerLocation_42433") as IBoolField;

            return LocationEnableIsEnabled(self) || displayPeerLocation.Value;
        }

        #endregion RadWideLocation

        #region RadInfoFrequency

        /// <summary>
        /// Checks whether 700 MHz is used when 800 MHz is already enabled.
        /// </summary>
        /// <param name="self">Current node.</param>
        /// <returns>True if valid, False otherwise.</returns>
        [HostNodeAttribute(ATTR_VALID, RadInfoFrequencyRanges700MHzUsedinCodeplug_A42551)]
        public static Boolean con700MHzUsedInCodeplugValidity(INode self)
        {
            IBoolField allowInvalidFrequency = self.GetSibling("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField;
            IBoolField includeFrequencyIn800MHz = self.GetSibling(RadInfoFrequencyRanges800MHzUsedinCodeplug_A42552) as IBoolField;
            IBoolField includeFrequencyIn700MHz = self.GetSibling(RadInfoFrequencyRanges700MHzUsedinCodeplug_A42551) as IBoolField;
            // Applies only while invalid frequencies are allowed: enabling 800 MHz without 700 MHz
            // marks this field invalid. For example, allow on, 800 on, 700 off fails; any
            // combination with allow off passes.
            Boolean isValid = !(allowInvalidFrequency.Value && includeFrequencyIn800MHz.Value && !includeFrequencyIn700MHz.Value);

            if (!isValid)
            {
                self.SendInvalidError(CPSErrorCodes.RADWIDE_RF700MHZ_ERRORCODE);
            }

            return isValid;
        }

        /// <summary>
        /// Checks whether 800 MHz is used when 700 MHz is already enabled.
        /// </summary>
        /// <param name="self">Current node.</param>
        /// <returns>True if valid, False otherwise.</returns>
        [HostNodeAttribute(ATTR_VALID, RadInfoFrequencyRanges800MHzUsedinCodeplug_A42552)]
        public static Boolean con800MHzUsedInCodeplugValidity(INode self)
        {
            IBoolField allowInvalidFrequency = self.GetSibling("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField;
            IBoolField includeFrequencyIn800MHz = self.GetSibling(RadInfoFrequencyRanges800MHzUsedinCodeplug_A42552) as IBoolField;
            IBoolField includeFrequencyIn700MHz = self.GetSibling(RadInfoFrequencyRanges700MHzUsedinCodeplug_A42551) as IBoolField;
            // Mirror of the 700 MHz rule: enabling 700 MHz without 800 MHz marks this field
            // invalid, so the two bands must be enabled together while invalid frequencies are
            // allowed.
            Boolean isValid = !(allowInvalidFrequency.Value && includeFrequencyIn700MHz.Value && !includeFrequencyIn800MHz.Value);

            if (!isValid)
            {
                self.SendInvalidError(CPSErrorCodes.RADWIDE_RF800MHZ_ERRORCODE);
            }

            return isValid;
        }

        #endregion RadInfoFrequency

        #region RadWideVP

        /// <summary>
        /// Applicable when RadCfgVirtualPartnerMode is Broadband Virtual Partner
        /// </summary>
        [ProductCPVersionAttribute(Product = ProductFamily.APXNEXT, Version = "20.00.00")]
        [HostNodeAttribute(ATTR_APPLICABLE, RadCfgVirtualPartnerInactivityTime)]
        public static Boolean ConVirtualPartnerInactivityTimeEnable(INode self)
        {
            // Only the broadband virtual partner mode shows the inactivity time; every other mode
            // hides it.
            return ((self.GetSibling(RadCfgVirtualPartnerMode) as IListField).Value == ID_BROADBAND_VIRTUAL_PARTNER_MODE.Key);
        }
        #endregion RadWideVP
    }
}
