// Stand-in for the generated list-of-values constants (ASTRO.RadioFeatures.Consts): the node or
// record-set name each X_Lov class stands for, as its ID, for the conventional personality rules.
namespace ASTRO.RadioFeatures.Consts
{
    public static partial class CnvPerASTROCallCallAlertRxTx_A7586_Lov
    {
        public const string ID = "CnvPerASTROCallCallAlertRxTx_A7586";
    }

    public static partial class CnvPerASTROCallSelectiveCallRxTx_A9114_Lov
    {
        public const string ID = "CnvPerASTROCallSelectiveCallRxTx_A9114";
    }

    public static partial class CnvPerASTROTalkgroupOptionsTalkgroupList_A9283_Lov
    {
        public const string ID = "CnvPerASTROTalkgroupOptionsTalkgroupList_A9283";
    }

    public static partial class CnvPerFeatureDTMFMicEn_A42481_Lov
    {
        public const string ID = "CnvPerFeatureDTMFMicEn_A42481";
    }

    public static partial class CnvPerFeaturesOTARadioAliasUpdateEnable_A43059_Lov
    {
        public const string ID = "CnvPerFeaturesOTARadioAliasUpdateEnable_A43059";
    }

    public static partial class CnvPerLabtoolHotKeypad_A8208_Lov
    {
        public const string ID = "CnvPerLabtoolHotKeypad_A8208";
    }

    public static partial class CnvPerRxOptionsReceiveOnlyPersonality_A8916_Lov
    {
        public const string ID = "CnvPerRxOptionsReceiveOnlyPersonality_A8916";
    }

    public static partial class CnvPerRxOptionsRxVoiceSignalType_A9044_Lov
    {
        public const string ID = "CnvPerRxOptionsRxVoiceSignalType_A9044";
    }

    public static partial class CnvPerSecureSecureVoiceSignalType_A9086_Lov
    {
        public const string ID = "CnvPerSecureSecureVoiceSignalType_A9086";
    }

    public static partial class CnvPerSignalingASTROSystem_A7498_Lov
    {
        public const string ID = "CnvPerSignalingASTROSystem_A7498";
    }

    public static partial class CnvPerSignalingSystemNumber_A9243_Lov
    {
        public const string ID = "CnvPerSignalingSystemNumber_A9243";
    }

    public static partial class CnvPerTxOptionsTimeOutTimersec_A9378_Lov
    {
        public const string ID = "CnvPerTxOptionsTimeOutTimersec_A9378";
    }

    public static partial class CnvPerTxOptionsTxVoiceSignalType_A9574_Lov
    {
        public const string ID = "CnvPerTxOptionsTxVoiceSignalType_A9574";
    }

    public static partial class CnvSysGeneralDataProfileSelection_A13266_Lov
    {
        public const string ID = "CnvSysGeneralDataProfileSelection_A13266";
    }

    public static partial class CnvSysGeneralSystemType_A13262_Lov
    {
        public const string ID = "CnvSysGeneralSystemType_A13262";
    }

    public static partial class ConvConfigConvSystemFeatRSISys_A41838_Lov
    {
        public const string ID = "ConvConfigConvSystemFeatRSISys_A41838";
    }

    public static partial class ConventionalSystem_Lov
    {
        public const string ID = "ConventionalSystem";
    }

    public static partial class DVRSWide_Lov
    {
        public const string ID = "DVRSWide";
    }

    public static partial class DataProfGeneralAutoGenerateIPAddress_A19320_Lov
    {
        public const string ID = "DataProfGeneralAutoGenerateIPAddress_A19320";
    }

    public static partial class DataProfGeneralAutoGenerateTargetIPAddress_A41697_Lov
    {
        public const string ID = "DataProfGeneralAutoGenerateTargetIPAddress_A41697";
    }

    public static partial class DataProfGeneralPacketDataMode_A8689_Lov
    {
        public const string ID = "DataProfGeneralPacketDataMode_A8689";
    }

    public static partial class RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911_Lov
    {
        public const string ID = "RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911";
    }

    public static partial class RadInfoLabtoolAstroAlertingOperHOption_Lov
    {
        public const string ID = "RadInfoLabtoolAstroAlertingOperHOption";
    }

    public static partial class RadWideAdvancedRFModem_A8972_Lov
    {
        public const string ID = "RadWideAdvancedRFModem_A8972";
    }

    public static partial class RadWideDualRadioSelection_A42236_Lov
    {
        public const string ID = "RadWideDualRadioSelection_A42236";
    }

    public static partial class RadWideFeaturesZoneCloneEnable_43130_Lov
    {
        public const string ID = "RadWideFeaturesZoneCloneEnable_43130";
    }

    public static partial class RadWideUserInformationandPasswordsRadioAliasEnable_A8830_Lov
    {
        public const string ID = "RadWideUserInformationandPasswordsRadioAliasEnable_A8830";
    }

    public static partial class RadioWide_Lov
    {
        public const string ID = "RadioWide";
    }

    public static partial class RecSet_Lov
    {
        public const string ID = "RecSet";
    }

    public static partial class SecWideASTROOTARASTROOTAREnable_A7496_Lov
    {
        public const string ID = "SecWideASTROOTARASTROOTAREnable_A7496";
    }

    public static partial class SecWideGeneralOTAREnable_A7966_Lov
    {
        public const string ID = "SecWideGeneralOTAREnable_A7966";
    }

    public static partial class SecWideGeneralSecureOperation_A9067_Lov
    {
        public const string ID = "SecWideGeneralSecureOperation_A9067";
    }

    public static partial class SecureWideAESAlgorithmEnable_43201_Lov
    {
        public const string ID = "SecureWideAESAlgorithmEnable_43201";
    }

    public static partial class SecureWide_Lov
    {
        public const string ID = "SecureWide";
    }

    public static partial class VirtualRadioModel_Lov
    {
        public const string ID = "VirtualRadioModel";
    }

    public static partial class VirtualRadioOptions_Lov
    {
        public const string ID = "VirtualRadioOptions";
    }

    public static partial class ZnChanCfgZoneZoneCloningEnable_43119_Lov
    {
        public const string ID = "ZnChanCfgZoneZoneCloningEnable_43119";
    }

    public static partial class Zones_Lov
    {
        public const string ID = "Zones";
    }
}
