// Stand-in for the generated field-name constants (ASTRO.RadioFeatures.Consts, BL.RFHooksInterfaces.Interface)
// that the conventional personality rules read nodes by: each constant holds the node's name.
namespace ASTRO.RadioFeatures.Consts
{
    public static partial class SecureWide
    {
        public const string SecWideASTROOTARASTROOTAREnable_A7496 = "SecWideASTROOTARASTROOTAREnable_A7496";
        public const string SecWideGeneralOTAREnable_A7966 = "SecWideGeneralOTAREnable_A7966";
        public const string SecWideGeneralSecureOperation_A9067 = "SecWideGeneralSecureOperation_A9067";
        public const string SecWideMDCOTARMDCOTAREnable_A8488 = "SecWideMDCOTARMDCOTAREnable_A8488";
        public const string SecureWideAESAlgorithmEnable_43201 = "SecureWideAESAlgorithmEnable_43201";
    }

    /// <summary>Fields of a conventional personality and of the records it refers to.</summary>
    public static partial class ConventionalChannelPersonality
    {
        public const string CnvPerASTROCallCallAlertRxTx_A7586 = "CnvPerASTROCallCallAlertRxTx_A7586";
        public const string CnvPerAdvancedAnalogFlatAudio_A7443 = "CnvPerAdvancedAnalogFlatAudio_A7443";
        public const string CnvPerFeaturesAstroAlertingToneTable = "CnvPerFeaturesAstroAlertingToneTable";
        public const string CnvPerRxOptionsRxVoiceSignalType_A9044 = "CnvPerRxOptionsRxVoiceSignalType_A9044";
        public const string CnvPerSecureASTROOTAR_A7493 = "CnvPerSecureASTROOTAR_A7493";
        public const string CnvPerSignalingASTROSystem_A7498 = "CnvPerSignalingASTROSystem_A7498";
        public const string CnvPerSignalingSignalingType_A9129 = "CnvPerSignalingSignalingType_A9129";
        public const string CnvSysGeneralDataProfileSelection_A13266 = "CnvSysGeneralDataProfileSelection_A13266";
        public const string DataProfGeneralDataProfileType_A21320 = "DataProfGeneralDataProfileType_A21320";
        public const string RadErgoAstroAlertingToneTableUnmuteEnable = "RadErgoAstroAlertingToneTableUnmuteEnable";
        public const string SecKmfProfDataTransportKMFIPAddress_A8375 = "SecKmfProfDataTransportKMFIPAddress_A8375";
        public const string ToneSignalingListTable = "ToneSignalingListTable";
    }

    public static partial class ASTROConstDefV05
    {
        public const string RadInfoFrequencyRanges900MHzUsedinCodeplug_A8516 = "RadInfoFrequencyRanges900MHzUsedinCodeplug_A8516";
        public const string RadInfoLabtoolPrimaryBands_A23987 = "RadInfoLabtoolPrimaryBands_A23987";
    }

    public static partial class BandFreqSupport
    {
        public const string RadInfoLabtool900MHzEnable_A42570 = "RadInfoLabtool900MHzEnable_A42570";
    }

    public static partial class CnvPerAdvancedAnalogFlatAudio_A7443Constants
    {
        public const string MetaPID = "CnvPerAdvancedAnalogFlatAudio_A7443";
    }

    public static partial class CnvPerFeaturesDVRSProf_A41794Constants
    {
        public const string MetaPID = "CnvPerFeaturesDVRSProf_A41794";
    }

    public static partial class CnvPerNonASTROCallCallAlertRxTx_A7588Constants
    {
        public const string MetaPID = "CnvPerNonASTROCallCallAlertRxTx_A7588";
    }

    public static partial class CnvPerNonASTROCallSelectiveCallRxTx_A9116Constants
    {
        public const string MetaPID = "CnvPerNonASTROCallSelectiveCallRxTx_A9116";
    }

    public static partial class CnvPerRxOptionsRxVoiceSignalType_A9044Constants
    {
        public const string MetaPID = "CnvPerRxOptionsRxVoiceSignalType_A9044";
    }

    public static partial class CnvPerSignalingASTROSystem_A7498Constants
    {
        public const string MetaPID = "CnvPerSignalingASTROSystem_A7498";
    }

    public static partial class CnvPerSignalingSignalingType_A9129Constants
    {
        public const string MetaPID = "CnvPerSignalingSignalingType_A9129";
    }

    public static partial class CnvPerTacticalInhibitKillOperation_A41553Constants
    {
        public const string MetaPID = "CnvPerTacticalInhibitKillOperation_A41553";
    }

    public static partial class CnvPerTacticalInhibitStunOperation_A41557Constants
    {
        public const string MetaPID = "CnvPerTacticalInhibitStunOperation_A41557";
    }

    public static partial class CnvSysFeaturesSendLocationToPeer_42427Constants
    {
        public const string MetaPID = "CnvSysFeaturesSendLocationToPeer_42427";
    }

    public static partial class CnvSysGeneralAdditionalMDCPID_A41761Constants
    {
        public const string MetaPID = "CnvSysGeneralAdditionalMDCPID_A41761";
    }

    public static partial class CnvSysGeneralSystemType_A13262Constants
    {
        public const string MetaPID = "CnvSysGeneralSystemType_A13262";
    }

    public static partial class CnvWideGeneralSquelchPerPersonality_A19313Constants
    {
        public const string MetaPID = "CnvWideGeneralSquelchPerPersonality_A19313";
    }

    public static partial class DVRSProfGeneralDVRSRemoteActivation_A41800Constants
    {
        public const string MetaPID = "DVRSProfGeneralDVRSRemoteActivation_A41800";
    }

    public static partial class RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911Constants
    {
        public const string MetaPID = "RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911";
    }

    public static partial class RadWideLocationLocationEnable_A8448Constants
    {
        public const string MetaPID = "RadWideLocationLocationEnable_A8448";
    }

    public static partial class RadWideUserInformationAndPasswordsTacticalInhibitEnable_A34405Constants
    {
        public const string MetaPID = "RadWideUserInformationAndPasswordsTacticalInhibitEnable_A34405";
    }
}

namespace BL.RFHooksInterfaces.Interface
{
    /// <summary>Field names grouped by the record set that holds them.</summary>
    public static partial class RFIDs
    {
        public static partial class ASTROConvSystem
        {
            public const string CnvSysGeneralSystemType_A13262 = "CnvSysGeneralSystemType_A13262";
        }

        public static partial class ConvSuperset
        {
            public const string CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192 = "CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192";
        }

        public static partial class RadioWide
        {
            public const string RadInfoFrequencyRangesAllowInvalidFrequencies_A12493 = "RadInfoFrequencyRangesAllowInvalidFrequencies_A12493";
        }

        public static partial class SecureWide
        {
            public const string SecWideGeneralSecureOperation_A9067 = "SecWideGeneralSecureOperation_A9067";
        }
    }
}
