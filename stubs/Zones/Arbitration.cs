// Stand-in for the generated field classes (BL.Core.Interface.xml) whose ID names a zone or voice-announcement field.
namespace BL.Core.Interface.xml
{
    public static partial class DirectModeOffAnnouncementID_A22121_Arbitration
    {
        public const string ID = "DirectModeOffAnnouncementID_A22121";
    }

    public static partial class DirectModeOnAnnouncementID_A22258_Arbitration
    {
        public const string ID = "DirectModeOnAnnouncementID_A22258";
    }

    public static partial class MonitorOffAnnouncementID_A22256_Arbitration
    {
        public const string ID = "MonitorOffAnnouncementID_A22256";
    }

    public static partial class MonitorOnAnnouncementID_A22254_Arbitration
    {
        public const string ID = "MonitorOnAnnouncementID_A22254";
    }

    public static partial class RadErgoCfgVAWide_A41497_Arbitration
    {
        public const string ID = "RadErgoCfgVAWide_A41497";
    }

    public static partial class RadErgoCfgVAWide_A41499_Arbitration
    {
        public const string ID = "RadErgoCfgVAWide_A41499";
    }

    public static partial class RadErgoCfgVAWide_A41500_Arbitration
    {
        public const string ID = "RadErgoCfgVAWide_A41500";
    }

    public static partial class RadErgoCfgVAWide_A41501_Arbitration
    {
        public const string ID = "RadErgoCfgVAWide_A41501";
    }

    public static partial class RadErgoCfgVAWide_A41502_Arbitration
    {
        public const string ID = "RadErgoCfgVAWide_A41502";
    }

    public static partial class RadErgoCfgVAWide_A41503_Arbitration
    {
        public const string ID = "RadErgoCfgVAWide_A41503";
    }

    public static partial class RadErgoCfgVAWide_A41504_Arbitration
    {
        public const string ID = "RadErgoCfgVAWide_A41504";
    }

    public static partial class RadErgoCfgVAWide_A41505_Arbitration
    {
        public const string ID = "RadErgoCfgVAWide_A41505";
    }

    public static partial class RadErgoCfgVAWide_A41506_Arbitration
    {
        public const string ID = "RadErgoCfgVAWide_A41506";
    }

    public static partial class RadErgoDirectModeOffVoiceCommand_Arbitration
    {
        public const string ID = "RadErgoDirectModeOffVoiceCommand";
    }

    public static partial class RadErgoDirectModeOnVoiceCommand_Arbitration
    {
        public const string ID = "RadErgoDirectModeOnVoiceCommand";
    }

    public static partial class RadErgoEmergencyOnVoiceCommand_Arbitration
    {
        public const string ID = "RadErgoEmergencyOnVoiceCommand";
    }

    public static partial class RadErgoInCallUserAlertOffVoiceCommand_Arbitration
    {
        public const string ID = "RadErgoInCallUserAlertOffVoiceCommand";
    }

    public static partial class RadErgoInCallUserAlertOnVoiceCommand_Arbitration
    {
        public const string ID = "RadErgoInCallUserAlertOnVoiceCommand";
    }

    public static partial class RadErgoKeyPadControlsLockOffVoiceCommand_Arbitration
    {
        public const string ID = "RadErgoKeyPadControlsLockOffVoiceCommand";
    }

    public static partial class RadErgoKeyPadControlsLockOnVoiceCommand_Arbitration
    {
        public const string ID = "RadErgoKeyPadControlsLockOnVoiceCommand";
    }

    public static partial class RadErgoMonitorOffVoiceCommand_Arbitration
    {
        public const string ID = "RadErgoMonitorOffVoiceCommand";
    }

    public static partial class RadErgoMonitorOnVoiceCommand_Arbitration
    {
        public const string ID = "RadErgoMonitorOnVoiceCommand";
    }

    public static partial class RadErgoMultiFuntionalButtonPrimaryModeCommand_Arbitration
    {
        public const string ID = "RadErgoMultiFuntionalButtonPrimaryModeCommand";
    }

    public static partial class RadErgoMultiFuntionalButtonSecondaryModeCommand_Arbitration
    {
        public const string ID = "RadErgoMultiFuntionalButtonSecondaryModeCommand";
    }

    public static partial class RadErgoScanOffAnnouncementVoiceCommand_Arbitration
    {
        public const string ID = "RadErgoScanOffAnnouncementVoiceCommand";
    }

    public static partial class RadErgoScanOnAnnouncementVoiceCommand_Arbitration
    {
        public const string ID = "RadErgoScanOnAnnouncementVoiceCommand";
    }

    public static partial class RadErgoSecureTxSelectOffVoiceCommand_Arbitration
    {
        public const string ID = "RadErgoSecureTxSelectOffVoiceCommand";
    }

    public static partial class RadErgoSecureTxSelectOnVoiceCommand_Arbitration
    {
        public const string ID = "RadErgoSecureTxSelectOnVoiceCommand";
    }

    public static partial class RadErgoTxInhibitOffVoiceCommand_Arbitration
    {
        public const string ID = "RadErgoTxInhibitOffVoiceCommand";
    }

    public static partial class RadErgoTxInhibitOnVoiceCommand_Arbitration
    {
        public const string ID = "RadErgoTxInhibitOnVoiceCommand";
    }

    public static partial class RadErgoWrongBatteryVoiceCommand_Arbitration
    {
        public const string ID = "RadErgoWrongBatteryVoiceCommand";
    }

    public static partial class ScanOffAnnouncementID_A22252_Arbitration
    {
        public const string ID = "ScanOffAnnouncementID_A22252";
    }

    public static partial class ScanOnAnnouncementID_A22250_Arbitration
    {
        public const string ID = "ScanOnAnnouncementID_A22250";
    }

    public static partial class SiteSelectableAlertListConfigurationType_A42058_Arbitration
    {
        public const string ID = "SiteSelectableAlertListConfigurationType_A42058";
    }

    public static partial class TxInhibitOffAnnouncementID_A22262_Arbitration
    {
        public const string ID = "TxInhibitOffAnnouncementID_A22262";
    }

    public static partial class TxInhibitOnAnnouncementID_A22260_Arbitration
    {
        public const string ID = "TxInhibitOnAnnouncementID_A22260";
    }

    public static partial class VASSASubscriberEncodable_A41992_Arbitration
    {
        public const string ID = "VASSASubscriberEncodable_A41992";
    }

    public static partial class WrongBatteryOnAnnouncementID_43251_Arbitration
    {
        public const string ID = "WrongBatteryOnAnnouncementID_43251";
    }

    public static partial class ZnChanCfgFPPProtectionFPPEnable_A19562_Arbitration
    {
        public const string ID = "ZnChanCfgFPPProtectionFPPEnable_A19562";
    }

    public static partial class ZnChanCfgFPPProtectionProtectedZone_A8765_Arbitration
    {
        public const string ID = "ZnChanCfgFPPProtectionProtectedZone_A8765";
    }

    public static partial class ZnChanCfgZoneDynamicZoneEnable_A41257_Arbitration
    {
        public const string ID = "ZnChanCfgZoneDynamicZoneEnable_A41257";
    }

    public static partial class ZnChanCfgZoneZoneCloningEnable_43119_Arbitration
    {
        public const string ID = "ZnChanCfgZoneZoneCloningEnable_43119";
    }

    public static partial class ZnChanCfgZoneZoneName_A9724_Arbitration
    {
        public const string ID = "ZnChanCfgZoneZoneName_A9724";
    }

    public static partial class ZoneChannelAssignmentRSIAutoDial_A41832_Arbitration
    {
        public const string ID = "ZoneChannelAssignmentRSIAutoDial_A41832";
    }

    public static partial class ZoneChannelAssignmentRSIDTRTogTime_A41836_Arbitration
    {
        public const string ID = "ZoneChannelAssignmentRSIDTRTogTime_A41836";
    }

    public static partial class ZoneChannelAssignmentRSIMode_A41831_Arbitration
    {
        public const string ID = "ZoneChannelAssignmentRSIMode_A41831";
    }

    public static partial class ZoneChannelAssignmentRSISiteNumber_A41833_Arbitration
    {
        public const string ID = "ZoneChannelAssignmentRSISiteNumber_A41833";
    }

    public static partial class ZoneChannelAssignmentRSITimeDialAtt_A41835_Arbitration
    {
        public const string ID = "ZoneChannelAssignmentRSITimeDialAtt_A41835";
    }

    public static partial class ZoneChannelAssignmentRSITransmitIndication_A41834_Arbitration
    {
        public const string ID = "ZoneChannelAssignmentRSITransmitIndication_A41834";
    }

    public static partial class ZoneVoiceAnnouncementID_A21514_Arbitration
    {
        public const string ID = "ZoneVoiceAnnouncementID_A21514";
    }
}
