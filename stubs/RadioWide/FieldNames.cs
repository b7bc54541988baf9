// Stand-in for the generated node-name constants (ASTRO.RadioFeatures.Consts) that the radio identity,
// radio-wide and Tx power rules name: each constant holds the name of the record set or field it
// is named after.
namespace ASTRO.RadioFeatures.Consts
{
    /// <summary>The radio-wide set and the fields its rules name bare (RadioWide_Internal).</summary>
    public static partial class RadioWideFieldNames
    {
        public const string RADIO_WIDE = "RadioWide";
        public const string GPSFailToneInterval_42329 = "GPSFailToneInterval_42329";
        public const string RadCfgLocationReporting = "RadCfgLocationReporting";
        public const string RadCfgVirtualPartnerInactivityTime = "RadCfgVirtualPartnerInactivityTime";
        public const string RadCfgVirtualPartnerMode = "RadCfgVirtualPartnerMode";
        public const string RadInfoFrequencyRanges700MHzUsedinCodeplug_A42551 = "RadInfoFrequencyRanges700MHzUsedinCodeplug_A42551";
        public const string RadInfoFrequencyRanges7800MHzUsedinCodeplug_A8512 = "RadInfoFrequencyRanges7800MHzUsedinCodeplug_A8512";
        public const string RadInfoFrequencyRanges800MHzUsedinCodeplug_A42552 = "RadInfoFrequencyRanges800MHzUsedinCodeplug_A42552";
        public const string RadInfoFrequencyRanges8900MHzUsedinCodeplug_A42502 = "RadInfoFrequencyRanges8900MHzUsedinCodeplug_A42502";
        public const string RadInfoFrequencyRanges900MHzUsedinCodeplug_A8516 = "RadInfoFrequencyRanges900MHzUsedinCodeplug_A8516";
        public const string RadInfoFrequencyRangesUHF1UsedinCodeplug_A8504 = "RadInfoFrequencyRangesUHF1UsedinCodeplug_A8504";
        public const string RadInfoFrequencyRangesUHF2UsedinCodeplug_A8507 = "RadInfoFrequencyRangesUHF2UsedinCodeplug_A8507";
        public const string RadInfoFrequencyRangesVHFUsedinCodeplug_A8481 = "RadInfoFrequencyRangesVHFUsedinCodeplug_A8481";
        public const string RadProfAlertTonesAlertTones_A7428 = "RadProfAlertTonesAlertTones_A7428";
        public const string RadProfAlertTonesPowerUpSelfTestAlertTone_A8718 = "RadProfAlertTonesPowerUpSelfTestAlertTone_A8718";
        public const string RadWideAdvancedRecordAudio_A8922 = "RadWideAdvancedRecordAudio_A8922";
        public const string RadWideAdvancedSmartLowBatteryAlert_A9165 = "RadWideAdvancedSmartLowBatteryAlert_A9165";
        public const string RadWideAlertTonesScanAlertToneEnable_A19555 = "RadWideAlertTonesScanAlertToneEnable_A19555";
        public const string RadWideAlertTonesVolumeAdjustToneOffset_A9656 = "RadWideAlertTonesVolumeAdjustToneOffset_A9656";
        public const string RadWideBluetoothActiveRSMInternalMicIfNotBtMic_A41576 = "RadWideBluetoothActiveRSMInternalMicIfNotBtMic_A41576";
        public const string RadWideBluetoothBluetoothDeviceInquiryDuration_41977 = "RadWideBluetoothBluetoothDeviceInquiryDuration_41977";
        public const string RadWideBluetoothBluetoothDiscoverableExpirationTimer_41980 = "RadWideBluetoothBluetoothDiscoverableExpirationTimer_41980";
        public const string RadWideBluetoothBluetoothDropTimer_A37038 = "RadWideBluetoothBluetoothDropTimer_A37038";
        public const string RadWideBluetoothBluetoothEnable_A37028 = "RadWideBluetoothBluetoothEnable_A37028";
        public const string RadWideBluetoothBluetoothPANNetworkAddress_41983 = "RadWideBluetoothBluetoothPANNetworkAddress_41983";
        public const string RadWideBluetoothBluetoothPairingType_A37036 = "RadWideBluetoothBluetoothPairingType_A37036";
        public const string RadWideBluetoothBluetoothReconnectTimer_A37037 = "RadWideBluetoothBluetoothReconnectTimer_A37037";
        public const string RadWideBluetoothBluetoothTones_A37035 = "RadWideBluetoothBluetoothTones_A37035";
        public const string RadWideBluetoothFriendlyNameEditable_A41182 = "RadWideBluetoothFriendlyNameEditable_A41182";
        public const string RadWideBluetoothReplacePairingInfo_A41562 = "RadWideBluetoothReplacePairingInfo_A41562";
        public const string RadWideDualRadioCrossBandMuteOption_A42240 = "RadWideDualRadioCrossBandMuteOption_A42240";
        public const string RadWideDualRadioEmergencyRadio_A42239 = "RadWideDualRadioEmergencyRadio_A42239";
        public const string RadWideDualRadioFixedRadioSwapMenu_A42241 = "RadWideDualRadioFixedRadioSwapMenu_A42241";
        public const string RadWideDualRadioSecRadioTransmissionCapability_A42238 = "RadWideDualRadioSecRadioTransmissionCapability_A42238";
        public const string RadWideDualRadioSelection_A42236 = "RadWideDualRadioSelection_A42236";
        public const string RadWideDualRadioTalkgroupMuteOption_A42290 = "RadWideDualRadioTalkgroupMuteOption_A42290";
        public const string RadWideFeaturesChanChangeOnOffHookEnable_A42354 = "RadWideFeaturesChanChangeOnOffHookEnable_A42354";
        public const string RadWideFeaturesIgnitionAutoPoweroff_A38014 = "RadWideFeaturesIgnitionAutoPoweroff_A38014";
        public const string RadWideFeaturesInactivityAutoPoweroff_A38013 = "RadWideFeaturesInactivityAutoPoweroff_A38013";
        public const string RadWideFeaturesTargetChanOnOffHook_A42356 = "RadWideFeaturesTargetChanOnOffHook_A42356";
        public const string RadWideFeaturesTargetZoneOnOffHook_A42355 = "RadWideFeaturesTargetZoneOnOffHook_A42355";
        public const string RadWideLabtoolArchiveReadPasswordEnable_A7462 = "RadWideLabtoolArchiveReadPasswordEnable_A7462";
        public const string RadWideLabtoolEarlyWarningBatteryThreshold_A23977 = "RadWideLabtoolEarlyWarningBatteryThreshold_A23977";
        public const string RadWideLabtoolRadioPassword_A8837 = "RadWideLabtoolRadioPassword_A8837";
        public const string RadWideLabtoolRadioReadPasswordEnable_A8869 = "RadWideLabtoolRadioReadPasswordEnable_A8869";
        public const string RadWideLabtoolRadioWritePasswordEnable_A8889 = "RadWideLabtoolRadioWritePasswordEnable_A8889";
        public const string RadWideLabtoolSmartLowBatteryThreshold_A20201 = "RadWideLabtoolSmartLowBatteryThreshold_A20201";
        public const string RadWideTPSAudibleEmergencyBeaconRouting_A41972 = "RadWideTPSAudibleEmergencyBeaconRouting_A41972";
        public const string RadWideTPSAudibleEmergencyBeaconsec_A7502 = "RadWideTPSAudibleEmergencyBeaconsec_A7502";
        public const string RadWideUniversalRelayControllerEquipped_A37191 = "RadWideUniversalRelayControllerEquipped_A37191";
        public const string RadWideUserInformationAndPasswordsTacticalInhibitEnable_A34405 = "RadWideUserInformationAndPasswordsTacticalInhibitEnable_A34405";
        public const string RadWideUserInformationAndPasswordsTacticalInhibitEncodePassword_A34395 = "RadWideUserInformationAndPasswordsTacticalInhibitEncodePassword_A34395";
        public const string RadWideUserInformationandPasswordsMandatoryPassword_A8461 = "RadWideUserInformationandPasswordsMandatoryPassword_A8461";
        public const string RadWideUserInformationandPasswordsMaximumPasswordLength_A8477 = "RadWideUserInformationandPasswordsMaximumPasswordLength_A8477";
        public const string RadWideUserInformationandPasswordsRadioLock_A8836 = "RadWideUserInformationandPasswordsRadioLock_A8836";
        public const string RadWideUserInformationandPasswordsUnlockPassword_A8690 = "RadWideUserInformationandPasswordsUnlockPassword_A8690";
        public const string RadWideUserinfoPassRequiredForGunlock_A36531 = "RadWideUserinfoPassRequiredForGunlock_A36531";
        public const string RadWideUserinfoPassRequiredForLightbar_A36532 = "RadWideUserinfoPassRequiredForLightbar_A36532";
        public const string RadWideUserinfoPassRequiredForSiren_A36533 = "RadWideUserinfoPassRequiredForSiren_A36533";
        public const string RadioErgoConfigACMissionCriticalGeofenceMode_42918 = "RadioErgoConfigACMissionCriticalGeofenceMode_42918";
        public const string SwitchConventionalSwitchesPosition1_A12643 = "SwitchConventionalSwitchesPosition1_A12643";
        public const string radWideUserInformationandPasswordsRadioLockAttemptsAllowed_A3582 = "radWideUserInformationandPasswordsRadioLockAttemptsAllowed_A3582";
    }

    /// <summary>The fields of the Tx power tables and the radio options they read.</summary>
    public static partial class HostNodePath
    {
        public const string RadInfoFrequencyRanges700MHzUsedinCodeplug_A42551 = "RadInfoFrequencyRanges700MHzUsedinCodeplug_A42551";
        public const string RadInfoFrequencyRanges7800MHzUsedinCodeplug_A8512 = "RadInfoFrequencyRanges7800MHzUsedinCodeplug_A8512";
        public const string RadInfoFrequencyRanges800MHzUsedinCodeplug_A42552 = "RadInfoFrequencyRanges800MHzUsedinCodeplug_A42552";
        public const string RadInfoFrequencyRanges8900MHzUsedinCodeplug_A42502 = "RadInfoFrequencyRanges8900MHzUsedinCodeplug_A42502";
        public const string RadInfoFrequencyRanges900MHzUsedinCodeplug_A8516 = "RadInfoFrequencyRanges900MHzUsedinCodeplug_A8516";
        public const string RadInfoFrequencyRangesAllowInvalidFrequencies_A12493 = "RadInfoFrequencyRangesAllowInvalidFrequencies_A12493";
        public const string RadInfoFrequencyRangesOpenFrequency_A22699 = "RadInfoFrequencyRangesOpenFrequency_A22699";
        public const string RadInfoFrequencyRangesUHF1UsedinCodeplug_A8504 = "RadInfoFrequencyRangesUHF1UsedinCodeplug_A8504";
        public const string RadInfoFrequencyRangesUHF2UsedinCodeplug_A8507 = "RadInfoFrequencyRangesUHF2UsedinCodeplug_A8507";
        public const string RadInfoFrequencyRangesVHFUsedinCodeplug_A8481 = "RadInfoFrequencyRangesVHFUsedinCodeplug_A8481";
        public const string RadInfoLabtool900MHzEnable_A42570 = "RadInfoLabtool900MHzEnable_A42570";
        public const string RadInfoLabtoolDualBandEnable_A23986 = "RadInfoLabtoolDualBandEnable_A23986";
        public const string RadInfoLabtoolH37G50Smartnet_A8184 = "RadInfoLabtoolH37G50Smartnet_A8184";
        public const string RadInfoLabtoolH38G51Smartzone_A8185 = "RadInfoLabtoolH38G51Smartzone_A8185";
        public const string RadInfoLabtoolPrimaryBands_A23987 = "RadInfoLabtoolPrimaryBands_A23987";
        public const string RadInfoLabtoolQA00569_7800MHZ_A42596 = "RadInfoLabtoolQA00569_7800MHZ_A42596";
        public const string RadInfoLabtoolQA00570VHF_A37151 = "RadInfoLabtoolQA00570VHF_A37151";
        public const string RadInfoLabtoolQA00571UHFRange1_A42594 = "RadInfoLabtoolQA00571UHFRange1_A42594";
        public const string RadInfoLabtoolQA00572UHFRange2_A42595 = "RadInfoLabtoolQA00572UHFRange2_A42595";
        public const string RadInfoLabtoolSecondaryBands_A23988 = "RadInfoLabtoolSecondaryBands_A23988";
        public const string RadWideTransmitPowerLevelsConvTxPowerLevelLowW_A41861 = "RadWideTransmitPowerLevelsConvTxPowerLevelLowW_A41861";
        public const string RadWideTransmitPowerLevelsConvTxPowerLevelMinimumW_A41863 = "RadWideTransmitPowerLevelsConvTxPowerLevelMinimumW_A41863";
        public const string RadWideTransmitPowerLevelsTrkTxPowerLevelLowW_A41860 = "RadWideTransmitPowerLevelsTrkTxPowerLevelLowW_A41860";
        public const string RadWideTransmitPowerLevelsTrkTxPowerLevelMinimumW_A41862 = "RadWideTransmitPowerLevelsTrkTxPowerLevelMinimumW_A41862";
        public const string RadWideTransmitPowerLevelsTxPowerLevelConfigType_A41179 = "RadWideTransmitPowerLevelsTxPowerLevelConfigType_A41179";
        public const string RadWideTransmitPowerLevelsTxPowerLevelHighW_A41854 = "RadWideTransmitPowerLevelsTxPowerLevelHighW_A41854";
        public const string RadWideTransmitPowerLevelsTxPowerLevelLowW_A41855 = "RadWideTransmitPowerLevelsTxPowerLevelLowW_A41855";
        public const string RadWideTransmitPowerLevelsTxPowerLevelMaximumW_A41859 = "RadWideTransmitPowerLevelsTxPowerLevelMaximumW_A41859";
        public const string RadWideTransmitPowerLevelsTxPowerLevelMinimumW_A41858 = "RadWideTransmitPowerLevelsTxPowerLevelMinimumW_A41858";
        public const string RadWideTxPowerLevelsNewBandPlan78MHzBandSelection_A41851 = "RadWideTxPowerLevelsNewBandPlan78MHzBandSelection_A41851";
    }

    public static partial class ReferSetSelector
    {
        public const string RadioWide = "RadioWide";
        public const string VirtualRadioModel = "VirtualRadioModel";
        public const string VirtualRadioOptions = "VirtualRadioOptions";
    }

    public static partial class RadioRecSetConstants
    {
        public const string DataProfiles = "DataProfiles";
        public const string DataWide = "DataWide";
        public const string RadioWide = "RadioWide";
        public const string SecureWide = "SecureWide";
        public const string VirtualRadioOptions = "VirtualRadioOptions";
    }

    /// <summary>The radio-wide fields the Radios rules are hosted on.</summary>
    public static partial class RadioWideConstants
    {
        public const string RadWideBluetoothFriendlyName_A41181 = "RadWideBluetoothFriendlyName_A41181";
        public const string RadWideUserInformationandPasswordsRadioAlias_A8829 = "RadWideUserInformationandPasswordsRadioAlias_A8829";
        public const string RadWideUserInformationandUserLoginUnitID_41306 = "RadWideUserInformationandUserLoginUnitID_41306";
    }

    /// <summary>The radio-wide fields the Radios rules read.</summary>
    public static partial class RadioWideIDs
    {
        public const string RadWideBluetoothBluetoothEnable_A37028 = "RadWideBluetoothBluetoothEnable_A37028";
        public const string RadWideUserInformationandPasswordsRadioAliasEnable_A8830 = "RadWideUserInformationandPasswordsRadioAliasEnable_A8830";
        public const string RadWideUserInformationandUserLoginUnitIDEnable_41305 = "RadWideUserInformationandUserLoginUnitIDEnable_41305";
        public const string RadWideUserInformationandUserLoginUnitIDTextSize_41309 = "RadWideUserInformationandUserLoginUnitIDTextSize_41309";
    }

    /// <summary>Record-set names under which constraint classes are registered.</summary>
    public static partial class Constraint
    {
        public const string Radios = "Radios";
    }
}
