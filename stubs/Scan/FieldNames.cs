// Stand-in for the generated field-name constants grouped by tab (ASTRO.RadioFeatures.Consts)
// that ScanList_External reads: each holds the field's own name.
namespace ASTRO.RadioFeatures.Consts
{
    public static partial class ScanLstGeneral
    {
        public const string ScanLstGeneralScanType_A9058 = "ScanLstGeneralScanType_A9058";
        public const string ScanLstGeneralDesignatedDataTxRxType_A21525 = "ScanLstGeneralDesignatedDataTxRxType_A21525";
        public const string ScanLstGeneralDesignatedVoiceTxMemberType_A21524 = "ScanLstGeneralDesignatedVoiceTxMemberType_A21524";
    }

    public static partial class ScanList
    {
        public const string ScanLstLabtoolLTEInterferingFreqPresent_A42197 = "ScanLstLabtoolLTEInterferingFreqPresent_A42197";

        /// <summary>The member set under each ScanList record.</summary>
        public const string ScanMemberList = "ScanMemberList";
    }

    public static partial class ScanMemberList
    {
        public const string ScanLstScanListChannel_A7620 = "ScanLstScanListChannel_A7620";
        public const string ScanLstScanListZone_A9718 = "ScanLstScanListZone_A9718";
    }

    public static partial class ZnChanCfgChannels
    {
        public const string ZnChanCfgChannelsChannelType_A22241 = "ZnChanCfgChannelsChannelType_A22241";
        public const string ZnChanCfgChannelsPersonality_A8698 = "ZnChanCfgChannelsPersonality_A8698";
    }

    public static partial class ZnChanCfgZone
    {
        public const string ZnChanCfgZoneDynamicZoneEnable_A41257 = "ZnChanCfgZoneDynamicZoneEnable_A41257";
    }

    public static partial class CnvPerSignaling
    {
        public const string CnvPerSignalingASTROSystem_A7498 = "CnvPerSignalingASTROSystem_A7498";
    }

    public static partial class CnvPerSecure
    {
        public const string CnvPerSecureASTROOTAR_A7493 = "CnvPerSecureASTROOTAR_A7493";
    }

    public static partial class CnvPerFeatures
    {
        public const string CnvPerFeaturesTacticalRekeyEnable_A19309 = "CnvPerFeaturesTacticalRekeyEnable_A19309";
    }

    public static partial class CnvPerLabtool
    {
        public const string CnvPerLabtoolOTACROTACSMessaging_A8663 = "CnvPerLabtoolOTACROTACSMessaging_A8663";
    }

    public static partial class CnvPerRxOptions
    {
        public const string CnvPerRxOptionsRxVoiceSignalType_A9044 = "CnvPerRxOptionsRxVoiceSignalType_A9044";
        public const string CnvPerRxOptionsReceiveOnlyPersonality_A8916 = "CnvPerRxOptionsReceiveOnlyPersonality_A8916";
    }

    public static partial class CnvSystemGeneral
    {
        public const string CnvSysGeneralDataProfileSelection_A13266 = "CnvSysGeneralDataProfileSelection_A13266";
    }

    public static partial class DataProfiles
    {
        public const string DataProfFeaturesTerminalData_A9288 = "DataProfFeaturesTerminalData_A9288";
    }

    public static partial class SecWideGeneral
    {
        public const string SecWideGeneralSecureOperation_A9067 = "SecWideGeneralSecureOperation_A9067";
        public const string SecWideGeneralOTAREnable_A7966 = "SecWideGeneralOTAREnable_A7966";
    }

    public static partial class SecWideASTROOTAR
    {
        public const string SecWideASTROOTARASTROOTAREnable_A7496 = "SecWideASTROOTARASTROOTAREnable_A7496";
    }

    public static partial class CnvWideFeatures
    {
        public const string CnvWideASTROOTACOTACRFeature_A8662 = "CnvWideASTROOTACOTACRFeature_A8662";
        public const string CnvWideASTROOTACOTACSFeature_A8667 = "CnvWideASTROOTACOTACSFeature_A8667";
    }
}
