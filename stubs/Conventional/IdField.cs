// Stand-in for the generated field identifiers (Pritatro.CommonCPS.Server.EntityModel): each
// member is the name of the conventional system field it identifies.
namespace Pritatro.CommonCPS.Server.EntityModel
{
    public static partial class ID_FIELD
    {
        public const string CnvSysDVRSPOP25Enable_A40126 = "CnvSysDVRSPOP25Enable_A40126";
        public const string CnvSysFeatureCallType_A40147 = "CnvSysFeatureCallType_A40147";
        public const string CnvSysFeatureDynRegroupChannel_A40144 = "CnvSysFeatureDynRegroupChannel_A40144";
        public const string CnvSysFeatureDynRegroupEn_A40146 = "CnvSysFeatureDynRegroupEn_A40146";
        public const string CnvSysFeatureDynRegroupZone_A40145 = "CnvSysFeatureDynRegroupZone_A40145";
        public const string CnvSysFeaturesCAIDataRegistration_A7585 = "CnvSysFeaturesCAIDataRegistration_A7585";
        public const string CnvSysFeaturesDOSCoastTimems_A7890 = "CnvSysFeaturesDOSCoastTimems_A7890";
        public const string CnvSysFeaturesDOSOperation_A7891 = "CnvSysFeaturesDOSOperation_A7891";
        public const string CnvSysFeaturesDataOperatedSquelchDOS_A7796 = "CnvSysFeaturesDataOperatedSquelchDOS_A7796";
        public const string CnvSysFeaturesDynamicIDEnable_A40100 = "CnvSysFeaturesDynamicIDEnable_A40100";
        public const string CnvSysFeaturesEmergencyAckEn_A41546 = "CnvSysFeaturesEmergencyAckEn_A41546";
        public const string CnvSysFeaturesExtendedDispatchEn_A37220 = "CnvSysFeaturesExtendedDispatchEn_A37220";
        public const string CnvSysFeaturesMessage_A8497 = "CnvSysFeaturesMessage_A8497";
        public const string CnvSysFeaturesRemoteRadioMode_A8935 = "CnvSysFeaturesRemoteRadioMode_A8935";
        public const string CnvSysFeaturesSelectCallInCallReset_A9102 = "CnvSysFeaturesSelectCallInCallReset_A9102";
        public const string CnvSysFeaturesStatus_A9186 = "CnvSysFeaturesStatus_A9186";
        public const string CnvSysFeaturesTxBaseTimeSec_A9513 = "CnvSysFeaturesTxBaseTimeSec_A9513";
        public const string CnvSysGeneralAdditionalMDCPID_A41761 = "CnvSysGeneralAdditionalMDCPID_A41761";
        public const string CnvSysGeneralDataProfileSelection_A13266 = "CnvSysGeneralDataProfileSelection_A13266";
        public const string CnvSysGeneralPTTID_A8427 = "CnvSysGeneralPTTID_A8427";
        public const string CnvSysGeneralSystemType_A13262 = "CnvSysGeneralSystemType_A13262";
        public const string ConvConfigConvSystemFeatRSISys_A41838 = "ConvConfigConvSystemFeatRSISys_A41838";
        public const string DataProfFeaturesTextMessagingService_A9372 = "DataProfFeaturesTextMessagingService_A9372";
    }
}
