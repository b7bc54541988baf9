// Stand-in for the generated node-name constants of the emergency configuration
// (ASTRO.RadioFeatures.Consts): each constant holds the node name the codeplug uses.
namespace ASTRO.RadioFeatures.Consts
{
    /// <summary>Emergency fields and sets under their short names.</summary>
    public static partial class NodeNamePool
    {
        public const string ConventionalEmergencyProfiles = "ConventionalEmergencyProfiles";
        public const string EmergencyWide = "EmergencyWide";
        public const string RadioErgonomicsWide = "RadioErgonomicsWide";
        public const string RadioWide = "RadioWide";

        public const string EmerAudioRouting = "EmerAudioRouting_42049";
        public const string EmerTone = "EmerTone_42046";
        public const string EmerToneMinimumVolumn = "EmerToneMinimumVolumn_42047";
        public const string EmerTonePeriodSec = "EmerTonePeriodSec_42048";
        public const string EmergencyToneTrigger = "EmergencyToneTrigger_42107";

        public const string EmerWideGeneralDistinguishEmergencyType = "EmerWideGeneralDistinguishEmergencyType";
        public const string EmerWideGeneralEmergencyCallReceive = "EmerWideGeneralEmergencyCallReceive_A7937";
        public const string EmerWideGeneralEmergencyPowerUp = "EmerWideGeneralEmergencyPowerUp";
        public const string EmerWideGeneralKeepAlive = "EmerWideGeneralKeepAlive_A8360";
        public const string EmerWideGeneralSilentAlarm = "EmerWideGeneralSilentAlarm_A9130";
        public const string EmerWideGeneralSuppressEmergencyCall = "EmerWideGeneralSuppressEmergencyCall_A42142";
        public const string EmerWideGeneralUnmuteOption = "EmerWideGeneralUnmuteOption";

        public const string EmerWideImpDectToneTrigger = FieldNamePool.EmerWideImpDectToneTrigger_A43386;
        public const string EmerWideImpactDetectionConfigLevel = FieldNamePool.EmerWideImpactDetectionConfigLevel_A43384;
        public const string EmerWideImpactDetectionEventDuration = "EmerWideImpactDetectionEventDuration";
        public const string EmerWideImpactDetectionEventForce = "EmerWideImpactDetectionEventForce";
        public const string EmerWideImpactDetectionPostAlertTimer = "EmerWideImpactDetectionPostAlertTimer";
        public const string EmerWideImpactDetectionPreAlertTimer = "EmerWideImpactDetectionPreAlertTimer";
        public const string EmerWideImpactDetectionPreAlertTone = "EmerWideImpactDetectionPreAlertTone";

        public const string EmerWideManDownPostAlertTimer = "EmerWideManDownPostAlertTimer";
        public const string EmerWideManDownPreAlertTimer = "EmerWideManDownPreAlertTimer";
        public const string EmerWideManDownTrigger = FieldNamePool.EmerWideManDownTrigger_A40001;
        public const string EmerWidePostAlertTone = "EmerWidePostAlertTone";
        public const string ManDownConfigurabilityGranularityLevel = FieldNamePool.ManDownConfigurabilityGranularityLevel_42057;
        public const string TriggedByManDown = FieldNamePool.TriggedByManDown_42135;
    }

    /// <summary>Top-level record sets the emergency rules read.</summary>
    public static partial class RecordSetNamePool
    {
        public const string EmergencyWide = "EmergencyWide";
        public const string RadioErgonomicsWide = "RadioErgonomicsWide";
        public const string RadioWide = "RadioWide";
    }

    /// <summary>Fields under their full names.</summary>
    public static partial class FieldNamePool
    {
        public const string CnvEmerProfImpactDetectionEn_A43391 = "CnvEmerProfImpactDetectionEn_A43391";
        public const string EmerWideGeneralEmergencyAlarmRxIndicatorType_A7933 = "EmerWideGeneralEmergencyAlarmRxIndicatorType_A7933";
        public const string EmerWideImpDectToneTrigger_A43386 = "EmerWideImpDectToneTrigger_A43386";
        public const string EmerWideImpactDetectionConfigLevel_A43384 = "EmerWideImpactDetectionConfigLevel_A43384";
        public const string EmerWideManDownTrigger_A40001 = "EmerWideManDownTrigger_A40001";
        public const string ManDownConfigurabilityGranularityLevel_42057 = "ManDownConfigurabilityGranularityLevel_42057";
        public const string RadErgoWideAdvancedLongKeypressDurationforEmergencyms_A8451 = "RadErgoWideAdvancedLongKeypressDurationforEmergencyms_A8451";
        public const string SwitchConventionalSwitchesPosition1_A12643 = "SwitchConventionalSwitchesPosition1_A12643";
        public const string TriggedByManDown_42135 = "TriggedByManDown_42135";
    }

    /// <summary>Codeplug versions as ProductCPVersion writes them ("-" + X: below X).</summary>
    public static partial class _754Version
    {
        public const string _17_00_00 = "17.00.00";
        public const string _18_00_00 = "18.00.00";
    }
}
