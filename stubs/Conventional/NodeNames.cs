// Stand-in for the generated node-name constants (ASTRO.RadioFeatures.Consts): each constant holds
// the name of the record set or field it is named after.
namespace ASTRO.RadioFeatures.Consts
{
    /// <summary>Record-set and field names of the radio; RecSet names the record-set target.</summary>
    public static partial class RadioConst
    {
        public const string ASTROConvPersonality = "ASTROConvPersonality";
        public const string Channel = "Channel";
        public const string CnvPerAGAGTalkgroupID_A40157 = "CnvPerAGAGTalkgroupID_A40157";
        public const string CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272 = "CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272";
        public const string CnvPerRxOptionsReceiveOnlyPersonality_A8916 = "CnvPerRxOptionsReceiveOnlyPersonality_A8916";
        public const string CnvPerRxOptionsRxVoiceSignalType_A9044 = "CnvPerRxOptionsRxVoiceSignalType_A9044";
        public const string CnvPerSignalingASTROSystem_A7498 = "CnvPerSignalingASTROSystem_A7498";
        public const string CnvSysFeatureDynRegroupChannel_A40144 = "CnvSysFeatureDynRegroupChannel_A40144";
        public const string CnvSysFeatureDynRegroupEn_A40146 = "CnvSysFeatureDynRegroupEn_A40146";
        public const string CnvSysGeneralSystemType_A13262 = "CnvSysGeneralSystemType_A13262";
        public const string CnvWideGeneralDirectFrequency_A7860 = "CnvWideGeneralDirectFrequency_A7860";
        public const string ConventionalSystem = "ConventionalSystem";
        public const string ConventionalWide = "ConventionalWide";
        public const string FCCNarrowBandingFrequencySplit = "FCCNarrowBandingFrequencySplit";
        public const string RadInfoFrequencyRanges700MHzUsedinCodeplug_A42551 = "RadInfoFrequencyRanges700MHzUsedinCodeplug_A42551";
        public const string RadInfoFrequencyRanges7800MHzUsedinCodeplug_A8512 = "RadInfoFrequencyRanges7800MHzUsedinCodeplug_A8512";
        public const string RadInfoFrequencyRanges800MHzUsedinCodeplug_A42552 = "RadInfoFrequencyRanges800MHzUsedinCodeplug_A42552";
        public const string RadInfoFrequencyRangesAllowInvalidFrequencies_A12493 = "RadInfoFrequencyRangesAllowInvalidFrequencies_A12493";
        public const string RadInfoFrequencyRangesOpenFrequency_A22699 = "RadInfoFrequencyRangesOpenFrequency_A22699";
        public const string RadInfoLabtoolDualBandEnable_A23986 = "RadInfoLabtoolDualBandEnable_A23986";
        public const string RadInfoLabtoolPrimaryBands_A23987 = "RadInfoLabtoolPrimaryBands_A23987";
        public const string RadInfoLabtoolQ507G507FCCMANDATE_A38198 = "RadInfoLabtoolQ507G507FCCMANDATE_A38198";
        public const string RadInfoLabtoolQA00569_7800MHZ_A42596 = "RadInfoLabtoolQA00569_7800MHZ_A42596";
        public const string RadInfoLabtoolQA00572UHFRange2_A42595 = "RadInfoLabtoolQA00572UHFRange2_A42595";
        public const string RadInfoLabtoolSecondaryBands_A23988 = "RadInfoLabtoolSecondaryBands_A23988";
        public const string RadWideLabtoolFCCNarrowBandEndFrequency_A38271 = "RadWideLabtoolFCCNarrowBandEndFrequency_A38271";
        public const string RadWideLabtoolFCCNarrowBandStartFrequency_A38270 = "RadWideLabtoolFCCNarrowBandStartFrequency_A38270";
        public const string RadWideLabtoolTxBandSplitName_A24799 = "RadWideLabtoolTxBandSplitName_A24799";
        public const string RadWideLabtoolTxEndFrequencySplit_A9532 = "RadWideLabtoolTxEndFrequencySplit_A9532";
        public const string RadWideLabtoolTxStartFrequencySplit_A9571 = "RadWideLabtoolTxStartFrequencySplit_A9571";
        public const string RadioWide = "RadioWide";
        public const string RecSet = "RecSet";
        public const string RxFrequencySplit = "RxFrequencySplit";
        public const string SecWideGeneralSecureOperation_A9067 = "SecWideGeneralSecureOperation_A9067";
        public const string SecureWide = "SecureWide";
        public const string TalkgroupTable = "TalkgroupTable";
        public const string TxFrequencySplit = "TxFrequencySplit";
        public const string VirtualRadioModel = "VirtualRadioModel";
        public const string VirtualRadioOptions = "VirtualRadioOptions";
        public const string ZnChanCfgChannelsChannelType_A22241 = "ZnChanCfgChannelsChannelType_A22241";
        public const string ZnChanCfgChannelsConventionalChannelReference_A20560 = "ZnChanCfgChannelsConventionalChannelReference_A20560";
        public const string ZnChanCfgChannelsPersonality_A8698 = "ZnChanCfgChannelsPersonality_A8698";
        public const string ZnChanCfgZoneZoneCloningEnable_43119 = "ZnChanCfgZoneZoneCloningEnable_43119";
        public const string Zones = "Zones";
    }

    /// <summary>Field names of a conventional personality and its frequency options.</summary>
    public static partial class CnvFreqOptionsConst
    {
        public const string CnvPerASTROTalkgroupOptionsSelectionType_A9112 = "CnvPerASTROTalkgroupOptionsSelectionType_A9112";
        public const string CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272 = "CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272";
        public const string CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281 = "CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281";
        public const string CnvPerConventionalChannelOptionsDirectTalkaround_A9255 = "CnvPerConventionalChannelOptionsDirectTalkaround_A9255";
        public const string CnvPerConventionalChannelOptionsItinerantChannelFrequency_A8359 = "CnvPerConventionalChannelOptionsItinerantChannelFrequency_A8359";
        public const string CnvPerConventionalChannelOptionsPLDeviation_A8708 = "CnvPerConventionalChannelOptionsPLDeviation_A8708";
        public const string CnvPerConventionalChannelOptionsRxDPLCode_A8908 = "CnvPerConventionalChannelOptionsRxDPLCode_A8908";
        public const string CnvPerConventionalChannelOptionsRxDPLInvert_A8909 = "CnvPerConventionalChannelOptionsRxDPLInvert_A8909";
        public const string CnvPerConventionalChannelOptionsRxFrequency_A8911 = "CnvPerConventionalChannelOptionsRxFrequency_A8911";
        public const string CnvPerConventionalChannelOptionsRxNetworkID_A9023 = "CnvPerConventionalChannelOptionsRxNetworkID_A9023";
        public const string CnvPerConventionalChannelOptionsRxPLCode_A8917 = "CnvPerConventionalChannelOptionsRxPLCode_A8917";
        public const string CnvPerConventionalChannelOptionsRxPLFreq_A8918 = "CnvPerConventionalChannelOptionsRxPLFreq_A8918";
        public const string CnvPerConventionalChannelOptionsRxSquelchType_A8919 = "CnvPerConventionalChannelOptionsRxSquelchType_A8919";
        public const string CnvPerConventionalChannelOptionsTADPLCode_A9256 = "CnvPerConventionalChannelOptionsTADPLCode_A9256";
        public const string CnvPerConventionalChannelOptionsTADPLInvert_A9259 = "CnvPerConventionalChannelOptionsTADPLInvert_A9259";
        public const string CnvPerConventionalChannelOptionsTAFrequency_A9260 = "CnvPerConventionalChannelOptionsTAFrequency_A9260";
        public const string CnvPerConventionalChannelOptionsTANetworkID_A7863 = "CnvPerConventionalChannelOptionsTANetworkID_A7863";
        public const string CnvPerConventionalChannelOptionsTAPLCode_A9261 = "CnvPerConventionalChannelOptionsTAPLCode_A9261";
        public const string CnvPerConventionalChannelOptionsTAPLFreq_A9264 = "CnvPerConventionalChannelOptionsTAPLFreq_A9264";
        public const string CnvPerConventionalChannelOptionsTASquelchType_A9265 = "CnvPerConventionalChannelOptionsTASquelchType_A9265";
        public const string CnvPerConventionalChannelOptionsTxDPLCode_A9409 = "CnvPerConventionalChannelOptionsTxDPLCode_A9409";
        public const string CnvPerConventionalChannelOptionsTxDPLInvert_A9410 = "CnvPerConventionalChannelOptionsTxDPLInvert_A9410";
        public const string CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192 = "CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192";
        public const string CnvPerConventionalChannelOptionsTxFrequency_A9414 = "CnvPerConventionalChannelOptionsTxFrequency_A9414";
        public const string CnvPerConventionalChannelOptionsTxNetworkID_A9550 = "CnvPerConventionalChannelOptionsTxNetworkID_A9550";
        public const string CnvPerConventionalChannelOptionsTxPLCode_A9418 = "CnvPerConventionalChannelOptionsTxPLCode_A9418";
        public const string CnvPerConventionalChannelOptionsTxPLFreq_A9419 = "CnvPerConventionalChannelOptionsTxPLFreq_A9419";
        public const string CnvPerConventionalChannelOptionsTxSquelchType_A9426 = "CnvPerConventionalChannelOptionsTxSquelchType_A9426";
        public const string CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029 = "CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029";
        public const string CnvPerConventionalChannelOptionsUserSelectablePLMPL_A9606 = "CnvPerConventionalChannelOptionsUserSelectablePLMPL_A9606";
        public const string CnvPerConventionalFrqncyOptnsMixVSPersistentMember_A38726 = "CnvPerConventionalFrqncyOptnsMixVSPersistentMember_A38726";
        public const string CnvPerFeaturesMixedVoteScanEnable_A38723 = "CnvPerFeaturesMixedVoteScanEnable_A38723";
        public const string CnvPerFeaturesMixedVoteScanTxSteering_A38878 = "CnvPerFeaturesMixedVoteScanTxSteering_A38878";
        public const string CnvPerRxOptionsHearClear_A36408 = "CnvPerRxOptionsHearClear_A36408";
        public const string CnvPerRxOptionsReceiveOnlyPersonality_A8916 = "CnvPerRxOptionsReceiveOnlyPersonality_A8916";
        public const string CnvPerRxOptionsRxVoiceSignalType_A9044 = "CnvPerRxOptionsRxVoiceSignalType_A9044";
        public const string CnvPerSecureSecureClearStrapping1_A9090 = "CnvPerSecureSecureClearStrapping1_A9090";
        public const string CnvPerSecureSecureVoiceSignalType_A9086 = "CnvPerSecureSecureVoiceSignalType_A9086";
        public const string CnvPerSignalingASTRORxUnmuteRule_A9042 = "CnvPerSignalingASTRORxUnmuteRule_A9042";
        public const string CnvPerSignalingDigitalModulatorType_A7857 = "CnvPerSignalingDigitalModulatorType_A7857";
    }

    public static partial class CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272
    {
        public const string Name = nameof(CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272);
    }

    public static partial class CnvPerConventionalChannelOptionsDirectTalkaround_A9255
    {
        public const string Name = nameof(CnvPerConventionalChannelOptionsDirectTalkaround_A9255);
    }

    public static partial class CnvPerConventionalChannelOptionsRxSquelchType_A8919
    {
        public const string Name = nameof(CnvPerConventionalChannelOptionsRxSquelchType_A8919);
    }

    public static partial class CnvPerConventionalChannelOptionsTASquelchType_A9265
    {
        public const string Name = nameof(CnvPerConventionalChannelOptionsTASquelchType_A9265);
    }

    public static partial class CnvPerConventionalChannelOptionsTxSquelchType_A9426
    {
        public const string Name = nameof(CnvPerConventionalChannelOptionsTxSquelchType_A9426);
    }

    public static partial class CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029
    {
        public const string Name = nameof(CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029);
    }

    public static partial class CnvPerConventionalChannelOptionsUserSelectablePLMPL_A9606
    {
        public const string Name = nameof(CnvPerConventionalChannelOptionsUserSelectablePLMPL_A9606);
    }

    public static partial class CnvPerFeaturesMixedVoteScanEnable_A38723
    {
        public const string Name = nameof(CnvPerFeaturesMixedVoteScanEnable_A38723);
    }

    public static partial class CnvPerRxOptionsRxVoiceSignalType_A9044
    {
        public const string Name = nameof(CnvPerRxOptionsRxVoiceSignalType_A9044);
    }

    public static partial class CnvPerSignalingASTROSystem_A7498
    {
        public const string Name = nameof(CnvPerSignalingASTROSystem_A7498);
    }

    public static partial class CnvSysFeatureDynRegroupChannel_A40144
    {
        public const string Name = nameof(CnvSysFeatureDynRegroupChannel_A40144);
    }

    public static partial class CnvSysFeatureDynRegroupZone_A40145
    {
        public const string Name = nameof(CnvSysFeatureDynRegroupZone_A40145);
    }

    public static partial class CnvSysFeaturesCAIDataRegistration_A7585
    {
        public const string Name = nameof(CnvSysFeaturesCAIDataRegistration_A7585);
    }

    public static partial class CnvSysFeaturesDynamicIDEnable_A40100
    {
        public const string Name = nameof(CnvSysFeaturesDynamicIDEnable_A40100);
    }

    public static partial class CnvSysFeaturesEmergencyAlarmRxIndicator_A7930
    {
        public const string Name = nameof(CnvSysFeaturesEmergencyAlarmRxIndicator_A7930);
    }

    public static partial class CnvSysFeaturesSelectCallInCallReset_A9102
    {
        public const string Name = nameof(CnvSysFeaturesSelectCallInCallReset_A9102);
    }

    public static partial class CnvSysFeaturesSendLocationToPeer_42427
    {
        public const string Name = nameof(CnvSysFeaturesSendLocationToPeer_42427);
    }

    public static partial class CnvSysGeneralAdditionalMDCPID_A41761
    {
        public const string Name = nameof(CnvSysGeneralAdditionalMDCPID_A41761);
    }

    public static partial class CnvSysGeneralDataProfileSelection_A13266
    {
        public const string Name = nameof(CnvSysGeneralDataProfileSelection_A13266);
    }

    public static partial class CnvSysGeneralEmergencyProfileSelection_A19421
    {
        public const string Name = nameof(CnvSysGeneralEmergencyProfileSelection_A19421);
    }

    public static partial class CnvSysGeneralSystemType_A13262
    {
        public const string Name = nameof(CnvSysGeneralSystemType_A13262);
    }

    public static partial class CnvSysSecureDynTGKeySel_A40133
    {
        public const string Name = nameof(CnvSysSecureDynTGKeySel_A40133);
    }

    public static partial class CnvSysSecureFSKeySel_A40134
    {
        public const string Name = nameof(CnvSysSecureFSKeySel_A40134);
    }

    public static partial class CnvSysSecureInterConnectKeySel_A40135
    {
        public const string Name = nameof(CnvSysSecureInterConnectKeySel_A40135);
    }

    public static partial class CnvSysSecurePatchKeySel_A40136
    {
        public const string Name = nameof(CnvSysSecurePatchKeySel_A40136);
    }

    public static partial class CnvSysSecurePrivateCallKeySel_A40137
    {
        public const string Name = nameof(CnvSysSecurePrivateCallKeySel_A40137);
    }

    public static partial class ConvConfigConvSystemFeatRSISys_A41838
    {
        public const string Name = nameof(ConvConfigConvSystemFeatRSISys_A41838);
    }

    public static partial class DataProfFeaturesTerminalData_A9288
    {
        public const string Name = nameof(DataProfFeaturesTerminalData_A9288);
    }

    public static partial class DataProfGeneralDataProfileType_A21320
    {
        public const string Name = nameof(DataProfGeneralDataProfileType_A21320);
    }

    public static partial class DataProfGeneralLimitedBroadcast_A8431
    {
        public const string Name = nameof(DataProfGeneralLimitedBroadcast_A8431);
    }

    public static partial class RadWideDualRadioSecRadioTransmissionCapability_A42238
    {
        public const string Name = nameof(RadWideDualRadioSecRadioTransmissionCapability_A42238);
    }

    public static partial class RadWideDualRadioSelection_A42236
    {
        public const string Name = nameof(RadWideDualRadioSelection_A42236);
    }

    public static partial class SecWideGeneralSecureOperation_A9067
    {
        public const string Name = nameof(SecWideGeneralSecureOperation_A9067);
    }
}
