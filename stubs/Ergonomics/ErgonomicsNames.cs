// Stand-in for the generated node-name constants (ASTRO.RadioFeatures.Consts) that the action
// consolidation, geofence, VIP, display and radio-wide ergonomics rules name: each constant holds
// the name of the record set or field it is named after, or the real name the other callers use.
namespace ASTRO.RadioFeatures.Consts
{
    /// <summary>Top-level and child record sets under their TAG_ names.</summary>
    public static partial class RadioWide
    {
        public const string TAG_RADIOWIDE = nameof(RadioWide);
    }

    public static partial class RadioErgonomicsWide
    {
        public const string TAG_RADIOERGONOMICSWIDE = nameof(RadioErgonomicsWide);
    }

    public static partial class ConsolidatedActions
    {
        public const string TAG_CONSOLIDATEDACTIONS = nameof(ConsolidatedActions);
    }

    public static partial class Zones
    {
        public const string TAG_ZONES = nameof(Zones);
    }

    public static partial class RefSetName
    {
        public const string DEKVIP = "DEKVIP";
        public const string DVRS_WIDE = "DVRSWide";
        public const string EMERGENCY_WIDE = "EmergencyWide";
        public const string MOBILE_CONTROL = "MobileControl";
        public const string RADIO_ERGONOMICS_WIDE = "RadioErgonomicsWide";
        public const string RADIO_WIDE = "RadioWide";
    }

    public static partial class RefSetRadConsts
    {
        public const string DVRSWide = nameof(DVRSWide);
        public const string EmergencyWide = nameof(EmergencyWide);
        public const string MobileControl = nameof(MobileControl);
        public const string RadioErgonomicsWide = nameof(RadioErgonomicsWide);
        public const string RadioWide = nameof(RadioWide);
    }

    public static partial class EntRefSetConsts
    {
        public const string ActionConsolidation = nameof(ActionConsolidation);
        public const string RadioVIP = nameof(RadioVIP);
        public const string RadioWide = nameof(RadioWide);
    }

    /// <summary>Top-level sets whose enclosing record GetIntraTopSetRecord finds.</summary>
    public static partial class EntIntraRecordConsts
    {
        public const string MobileControl = nameof(MobileControl);
        public const string PortableControl = nameof(PortableControl);
    }

    public static partial class EntRecordConsts
    {
        public const string MobileSignalIndependentProductIndependentNonProgrammableButtonList = nameof(MobileSignalIndependentProductIndependentNonProgrammableButtonList);
    }

    public static partial class ConStatName
    {
        public const string ACTIONCONSOLIDATION = "ActionConsolidation";
        public const string MISSIONCRITICALGEOFENCE = "MissionCriticalGeofence";
        public const string RADIOWIDE = "RadioWide";
    }

    /// <summary>Record sets under which the constraint classes of EntGeoFence.cs are registered.</summary>
    public static partial class AuthorityConstConstraintSettings
    {
        public const string DEKVIP = nameof(DEKVIP);
        public const string MissionCriticalGeofence = nameof(MissionCriticalGeofence);
        public const string MobileMFKAssignmentControl = nameof(MobileMFKAssignmentControl);
        public const string PerAccList = nameof(PerAccList);
        public const string PortableConventionalSwitchTable = nameof(PortableConventionalSwitchTable);
    }

    public static partial class ConstrntClassContext
    {
        public const string Display = nameof(Display);
    }

    public static partial class MissionCriticalGeoFenceConstants
    {
        public static partial class AttributeName
        {
            public const string McGeofencePriority_42879 = nameof(McGeofencePriority_42879);
        }
    }

    public static partial class RadioErgoConfigConstants
    {
        public const string RadioErgoConfigACActionType_A42871_Name = "RadioErgoConfigACActionType_A42871";
    }

    public static partial class RadioWideConstants
    {
        public const string RadWideLocationLocationEnable_A8448_Name = "RadWideLocationLocationEnable_A8448";
    }

    public static partial class RadioErgonomicsWIDEFields
    {
        public const string RadErgoWideMOSCADDataEnable_A8545 = nameof(RadErgoWideMOSCADDataEnable_A8545);
    }

    public static partial class RadioVIPConfigurationFields
    {
        public const string RadVipOutputFeature_A20947 = nameof(RadVipOutputFeature_A20947);
    }

    public static partial class DEKVIPConfigurationFields
    {
        public const string DEKVIPOutputFeature_A21346 = nameof(DEKVIPOutputFeature_A21346);
    }

    /// <summary>The list fields under their list-of-values class.</summary>
    public static partial class RadVipInputFeature_A21329_Lov
    {
        public const string ProductName = "RadVipInputFeature_A21329";
    }

    public static partial class RadVipOutputFeature_A20947_Lov
    {
        public const string ProductName = "RadVipOutputFeature_A20947";
    }

    // The field and set names of EntGeoFence.cs, one class per record set or field.
    public static partial class EntRadDEKVIPConsts
    {
        public const string DEKVIPInputFeature_A21338 = nameof(DEKVIPInputFeature_A21338);
        public const string DEKVIPOutputFeature_A21346 = nameof(DEKVIPOutputFeature_A21346);
    }

    /// <summary>The radio VIP output field that the DEK VIP rule reads beside its own.</summary>
    public static partial class EntRadDEKVIPOutputFeature_ConfigS_1_T64700Consts
    {
        public const string RadVipOutputFeature_A20947 = nameof(RadVipOutputFeature_A20947);
    }

    public static partial class EntRadEmerWideconsts
    {
        public const string EmerWideGeneralEmergencyAlarmRxIndicatorType_A7933 = nameof(EmerWideGeneralEmergencyAlarmRxIndicatorType_A7933);
    }

    public static partial class EntRadMissionCriticalGeofenceConsts
    {
        public const string McGeofenceRadiusInMeters_42890 = nameof(McGeofenceRadiusInMeters_42890);
    }

    public static partial class EntRadRadErgoCfgSignalIndependentProductIndependentNonProgrammableButtonconsts
    {
        public const string RadErgoCfgSignalIndependentProductIndependentNonProgrammableButtonBCO_A19777 = nameof(RadErgoCfgSignalIndependentProductIndependentNonProgrammableButtonBCO_A19777);
        public const string RadErgoCfgSignalIndependentProductIndependentNonProgrammableButtonFeature_A19778 = nameof(RadErgoCfgSignalIndependentProductIndependentNonProgrammableButtonFeature_A19778);
    }

    public static partial class EntRadRadErgoControlO2MFKButtonPressconsts
    {
        public const string RadErgoControlO2MFKButtonPress_A42217 = nameof(RadErgoControlO2MFKButtonPress_A42217);
    }

    public static partial class EntRadRadErgoControlO2MFKFeatureAssignmentconsts
    {
        public const string RadErgoControlO2MFKFeatureAssignment_A41275 = nameof(RadErgoControlO2MFKFeatureAssignment_A41275);
    }

    public static partial class EntRadRadioErgoConfigACActionTypeconsts
    {
        public const string RadioErgoConfigACActionType_A42871 = nameof(RadioErgoConfigACActionType_A42871);
    }

    public static partial class EntRadRadioErgoConfigACReferenceconsts
    {
        public const string RadioErgoConfigACReference_A42911 = nameof(RadioErgoConfigACReference_A42911);
    }

    public static partial class EntRadWideconsts
    {
        public const string RadWideDualRadioSelection_A42236 = nameof(RadWideDualRadioSelection_A42236);
    }

    public static partial class EntRadiConventionalSwitchesconsts
    {
        public const string SwitchConventionalSwitchesPosition1_A7734 = nameof(SwitchConventionalSwitchesPosition1_A7734);
        public const string SwitchConventionalSwitchesPosition2_A7735 = nameof(SwitchConventionalSwitchesPosition2_A7735);
        public const string SwitchConventionalSwitchesPosition3_A7737 = nameof(SwitchConventionalSwitchesPosition3_A7737);
        public const string SwitchConventionalSwitchesPosition4_A21530 = nameof(SwitchConventionalSwitchesPosition4_A21530);
        public const string SwitchConventionalSwitchesPosition5_A21531 = nameof(SwitchConventionalSwitchesPosition5_A21531);
    }

    public static partial class EntRadiFeaturePortableConventionalSwitchTablePosition1Feature_A19655Consts
    {
        public const string SwitchConventionalSwitchTablePosition1Feature_A19655 = nameof(SwitchConventionalSwitchTablePosition1Feature_A19655);
    }

    public static partial class EntRadiFeaturePortableConventionalSwitchTablePosition2Feature_A19656Consts
    {
        public const string SwitchConventionalSwitchTablePosition2Feature_A19656 = nameof(SwitchConventionalSwitchTablePosition2Feature_A19656);
    }

    public static partial class EntRadiFeaturePortableConventionalSwitchTablePosition3Feature_A19657Consts
    {
        public const string SwitchConventionalSwitchTablePosition3Feature_A19657 = nameof(SwitchConventionalSwitchTablePosition3Feature_A19657);
    }

    public static partial class EntRadioVIPconsts
    {
        public const string RadioVIP = nameof(RadioVIP);
    }

    // The fields the action consolidation, aux control, backlight and zone rules name by FACTORY_NAME.
    public static partial class DispMenuLabtoolColorText1_A7689
    {
        public const string FACTORY_NAME = nameof(DispMenuLabtoolColorText1_A7689);
    }

    public static partial class DispMenuLabtoolGreen1_A8172
    {
        public const string FACTORY_NAME = nameof(DispMenuLabtoolGreen1_A8172);
    }

    public static partial class DispMenuLabtoolRed1_A8923
    {
        public const string FACTORY_NAME = nameof(DispMenuLabtoolRed1_A8923);
    }

    public static partial class RadErgoWideAuxControlAbbrAuxOnAlias_A37612
    {
        public const string FACTORY_NAME = nameof(RadErgoWideAuxControlAbbrAuxOnAlias_A37612);
    }

    public static partial class RadErgoWideAuxControlActiveDuration_A37249
    {
        public const string FACTORY_NAME = nameof(RadErgoWideAuxControlActiveDuration_A37249);
    }

    public static partial class RadErgoWideAuxControlAuxOffAlias_A37252
    {
        public const string FACTORY_NAME = nameof(RadErgoWideAuxControlAuxOffAlias_A37252);
    }

    public static partial class RadErgoWideAuxControlAuxOnAlias_A37250
    {
        public const string FACTORY_NAME = nameof(RadErgoWideAuxControlAuxOnAlias_A37250);
    }

    public static partial class RadErgoWidePASirenHiLoAirhornTones_A8200
    {
        public const string FACTORY_NAME = nameof(RadErgoWidePASirenHiLoAirhornTones_A8200);
    }

    public static partial class RadErgoWidePASirenSirenOperation_A9139
    {
        public const string FACTORY_NAME = nameof(RadErgoWidePASirenSirenOperation_A9139);
    }

    public static partial class RadWideDualRadioSelection_A42236
    {
        public const string FACTORY_NAME = nameof(RadWideDualRadioSelection_A42236);
    }

    public static partial class RadWideUniversalRelayControllerEquipped_A37191
    {
        public const string FACTORY_NAME = nameof(RadWideUniversalRelayControllerEquipped_A37191);
    }

    public static partial class RadioErgoConfigAC3rdPartyNotificationErrorStategy_A41516
    {
        public const string FACTORY_NAME = nameof(RadioErgoConfigAC3rdPartyNotificationErrorStategy_A41516);
    }

    public static partial class RadioErgoConfigAC3rdPartyNotification_A41510
    {
        public const string FACTORY_NAME = nameof(RadioErgoConfigAC3rdPartyNotification_A41510);
    }

    public static partial class RadioErgoConfigACActionID_A36590
    {
        public const string FACTORY_NAME = nameof(RadioErgoConfigACActionID_A36590);
    }

    public static partial class RadioErgoConfigACActionType_A42871
    {
        public const string FACTORY_NAME = nameof(RadioErgoConfigACActionType_A42871);
        public const string Name = nameof(RadioErgoConfigACActionType_A42871);
    }

    public static partial class RadioErgoConfigACAlertVisualResponse_A42878
    {
        public const string FACTORY_NAME = nameof(RadioErgoConfigACAlertVisualResponse_A42878);
    }

    public static partial class RadioErgoConfigACGeneralActionAllowed_A36579
    {
        public const string FACTORY_NAME = nameof(RadioErgoConfigACGeneralActionAllowed_A36579);
    }

    public static partial class RadioErgoConfigACGeneralChannel_A36593
    {
        public const string FACTORY_NAME = nameof(RadioErgoConfigACGeneralChannel_A36593);
    }

    public static partial class RadioErgoConfigACGeneralZone_A36592
    {
        public const string FACTORY_NAME = nameof(RadioErgoConfigACGeneralZone_A36592);
    }

    public static partial class RadioErgoConfigACGpsReportErrStrategy_A36588
    {
        public const string FACTORY_NAME = nameof(RadioErgoConfigACGpsReportErrStrategy_A36588);
    }

    public static partial class RadioErgoConfigACGpsReport_A36587
    {
        public const string FACTORY_NAME = nameof(RadioErgoConfigACGpsReport_A36587);
    }

    public static partial class RadioErgoConfigACRelayPatternErrStrategy_A36583
    {
        public const string FACTORY_NAME = nameof(RadioErgoConfigACRelayPatternErrStrategy_A36583);
    }

    public static partial class RadioErgoConfigACRelayPattern_A36582
    {
        public const string FACTORY_NAME = nameof(RadioErgoConfigACRelayPattern_A36582);
    }

    public static partial class RadioErgoConfigACSirenTypeErrStrategy_A36585
    {
        public const string FACTORY_NAME = nameof(RadioErgoConfigACSirenTypeErrStrategy_A36585);
    }

    public static partial class RadioErgoConfigACSirenType_A36584
    {
        public const string FACTORY_NAME = nameof(RadioErgoConfigACSirenType_A36584);
    }

    public static partial class ZnChanCfgZoneDynamicZoneEnable_A41257
    {
        public const string FACTORY_NAME = nameof(ZnChanCfgZoneDynamicZoneEnable_A41257);
    }

    public static partial class ZoneChannelAssignmentRSIMode_A41831
    {
        public const string FACTORY_NAME = nameof(ZoneChannelAssignmentRSIMode_A41831);
    }

    // The display fields the display rules name by nameof(...).
    public static partial class AdvancedDisplayLightTimeSec_A7875
    {
    }

    public static partial class DispMenuAdvancedFeatureInactivityTimeoutSec_A20011
    {
    }

    public static partial class DispMenuGeneralFastScrollRatems_A8014
    {
    }

    public static partial class DispMenuGeneralSlowScrollRatems_A9161
    {
    }

    public static partial class DispMenuIDDisplayPTTIDDisplay_A8221
    {
    }

    public static partial class DispMenuTestModePassword_A4973
    {
    }

    public static partial class DispMenuTestModeTestModePasswordEnabled_A4971
    {
    }

    public static partial class PrefixIDTextSize_A22465
    {
    }

    public static partial class RadErgoWideDispMenu_A21430
    {
    }

    public static partial class RadProfBacklightColorControlDefaultBacklightColor_A7811
    {
    }

    public static partial class RadioErgDispAdvanceStatusAutoExit_42158
    {
    }
}
