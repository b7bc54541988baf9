// Stand-in for the generated node-name constants (ASTRO.RadioFeatures.Consts, BL.Core.Interface, Pritatro.CommonCPS.Server.EntityModel) that the channel rules name in their attributes.
namespace ASTRO.RadioFeatures.Consts
{
    /// <summary>Field names, and the node names "Record", "RecSet" and the channel set.</summary>
    public static partial class NodeNames
    {
        public const string ChannelAnnouncementID_A20175 = "ChannelAnnouncementID_A20175";

        public const string ChannelAnnouncementVoiceCommand = "ChannelAnnouncementVoiceCommand";

        public const string ChannelsActiveChannel = "ChannelsActiveChannel";

        public const string CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272 = "CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272";

        public const string CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281 = "CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281";

        public const string CnvPerRxOptionsRxVoiceSignalType_A9044 = "CnvPerRxOptionsRxVoiceSignalType_A9044";

        public const string CnvPerSignalingASTROSystem_A7498 = "CnvPerSignalingASTROSystem_A7498";

        public const string CnvSysFeatureDynRegroupChannel_A40144 = "CnvSysFeatureDynRegroupChannel_A40144";

        public const string CnvSysFeatureDynRegroupEn_A40146 = "CnvSysFeatureDynRegroupEn_A40146";

        public const string CnvSysGeneralSystemType_A13262 = "CnvSysGeneralSystemType_A13262";

        public const string ConPerFeatureIncidentSignalingType_A41507 = "ConPerFeatureIncidentSignalingType_A41507";

        public const string ConvConfigConvSystemFeatRSISys_A41838 = "ConvConfigConvSystemFeatRSISys_A41838";

        public const string DispMenuGeneralChannelTextSize_A7663 = "DispMenuGeneralChannelTextSize_A7663";

        public const string DispMenuTopChannelTextSize_A19504 = "DispMenuTopChannelTextSize_A19504";

        public const string DisplMenuAdvancedTopLightColorPerChannel_A43171 = "DisplMenuAdvancedTopLightColorPerChannel_A43171";

        public const string LevelChannel = "Channel";

        public const string RadProfGeneralDisableLights_A7866 = "RadProfGeneralDisableLights_A7866";

        public const string RadProfNVGEnable_A41615 = "RadProfNVGEnable_A41615";

        public const string RadWideFeaturesVoiceControlPriority = "RadWideFeaturesVoiceControlPriority";

        public const string RadWideFeaturesZoneCloneEnable_43130 = "RadWideFeaturesZoneCloneEnable_43130";

        public const string RecSet = "RecSet";

        public const string Record = "Record";

        public const string TTSVoiceAnnouncementFilename = "TTSVoiceAnnouncementFilename";

        public const string TrkPerAnnouncementGroupAnnouncementGroup_A7444 = "TrkPerAnnouncementGroupAnnouncementGroup_A7444";

        public const string TrkPerGeneralDisableTransmitMode_A41742 = "TrkPerGeneralDisableTransmitMode_A41742";

        public const string TrkPerGeneralSystem_A9237 = "TrkPerGeneralSystem_A9237";

        public const string TrkSysFeaturesChannel_A7647 = "TrkSysFeaturesChannel_A7647";

        public const string TrkSysFeaturesDynamicRegroupingEnable_A7969 = "TrkSysFeaturesDynamicRegroupingEnable_A7969";

        public const string VoiceCommandTTSDataList = "VoiceCommandTTSDataList";

        public const string ZnChanCfgChannelsChannelName_A7659 = "ZnChanCfgChannelsChannelName_A7659";

        public const string ZnChanCfgChannelsChannelType_A22241 = "ZnChanCfgChannelsChannelType_A22241";

        public const string ZnChanCfgChannelsConventionalChannelReference_A20560 = "ZnChanCfgChannelsConventionalChannelReference_A20560";

        public const string ZnChanCfgChannelsFiregroundSectorID_A33630 = "ZnChanCfgChannelsFiregroundSectorID_A33630";

        public const string ZnChanCfgChannelsPersonality_A8698 = "ZnChanCfgChannelsPersonality_A8698";

        public const string ZnChanCfgChannelsRadioProfileCompositeItemNameID_A20192 = "ZnChanCfgChannelsRadioProfileCompositeItemNameID_A20192";

        public const string ZnChanCfgChannelsTalkgroup_A9276 = "ZnChanCfgChannelsTalkgroup_A9276";

        public const string ZnChanCfgChannelsTopDisplayChannel_A19774 = "ZnChanCfgChannelsTopDisplayChannel_A19774";

        public const string ZnChanCfgFPPProtectionFPPEnable_A19562 = "ZnChanCfgFPPProtectionFPPEnable_A19562";

        public const string ZnChanCfgFPPProtectionProtectedZone_A8765 = "ZnChanCfgFPPProtectionProtectedZone_A8765";

        public const string ZnChanCfgTopLightColor_A43173 = "ZnChanCfgTopLightColor_A43173";

        public const string ZnChanCfgZoneDynamicZoneEnable_A41257 = "ZnChanCfgZoneDynamicZoneEnable_A41257";

        public const string ZnChanCfgZoneZoneCloningEnable_43119 = "ZnChanCfgZoneZoneCloningEnable_43119";

        public const string ZoneChannelAssignmentRSIMode_A41831 = "ZoneChannelAssignmentRSIMode_A41831";
    }

    /// <summary>Record-set names.</summary>
    public static partial class ReferSetName
    {
        public const string ASTRO25TrunkingPersonality = "ASTRO25TrunkingPersonality";

        public const string ASTRO25TrunkingSystem = "ASTRO25TrunkingSystem";

        public const string ASTRO25TrunkingTalkgroup = "ASTRO25TrunkingTalkgroup";

        public const string ASTROConvPersonality = "ASTROConvPersonality";

        public const string CommonTypeIITrunkingPersonality = "CommonTypeIITrunkingPersonality";

        public const string CommonTypeIITrunkingSystem = "CommonTypeIITrunkingSystem";

        public const string CommonTypeIITrunkingTalkgroup = "CommonTypeIITrunkingTalkgroup";

        public const string ConventionalFreqOptions = "ConventionalFreqOptions";

        public const string ConventionalSystem = "ConventionalSystem";

        public const string Display = "Display";

        public const string LevelChannel = "Channel";

        public const string RadioProfiles = "RadioProfiles";

        public const string RadioWide = "RadioWide";

        public const string VoiceAnnouncementWide = "VoiceAnnouncementWide";

        public const string Zones = "Zones";
    }
}

namespace BL.Core.Interface
{
    using ASTRO.RadioFeatures.Consts;

    public static partial class BLElementsConst
    {
        /// <summary>The zone's channel set.</summary>
        public const string LevelChannel = "Channel";
    }
}

namespace Pritatro.CommonCPS.Server.EntityModel
{
    /// <summary>Codeplug versions, as ProductCPVersion writes them.</summary>
    public static partial class VersionConst
    {
        public const string V16_00_00 = "16.00.00";

        public const string V20_00_00 = "20.00.00";
    }
}
