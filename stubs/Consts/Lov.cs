// Stand-in for the generated list-of-values constants (ASTRO.RadioFeatures.Consts): each X_Lov
// class names the keys of one list field; Key is the key the codeplug stores, e.g. "ID_VHF".

namespace ASTRO.RadioFeatures.Consts
{
    /// <summary>One entry of a list of values.</summary>
    public sealed class LovItem
    {
        public LovItem(string key)
        {
            Key = key;
        }

        public string Key { get; }
    }

    public static partial class AdvancedAuxTransmitSensitivity_A7530_Lov
    {
        public static readonly LovItem ID_P_80MV = new LovItem(nameof(ID_P_80MV));
    }

    public static partial class AstTlkgrpLstTalkgroupListVoiceSecureClearStrapping_A9654_Lov
    {
        public static readonly LovItem ID_CLEAR = new LovItem(nameof(ID_CLEAR));
    }

    public static partial class AudioEqualizationGroupSettingAccessory_42605_Lov
    {
        public static readonly LovItem ID_CUSTOM = new LovItem(nameof(ID_CUSTOM));
    }

    public static partial class AudioEqualizationGroupSettingAccessory_42614_Lov
    {
        public static readonly LovItem ID_CUSTOM = new LovItem(nameof(ID_CUSTOM));
    }

    public static partial class AudioEqualizationGroupSettingRadio_42604_Lov
    {
        public static readonly LovItem ID_CUSTOM = new LovItem(nameof(ID_CUSTOM));
    }

    public static partial class AudioEqualizationGroupSettingRadio_42613_Lov
    {
        public static readonly LovItem ID_CUSTOM = new LovItem(nameof(ID_CUSTOM));
    }

    public static partial class BtnConventionalButtonDatatButtonFeature_A22610_Lov
    {
        public static readonly LovItem ID_ACTIONCONSOLIDATION = new LovItem(nameof(ID_ACTIONCONSOLIDATION));
        public static readonly LovItem ID_RADIOSWAP = new LovItem(nameof(ID_RADIOSWAP));
    }

    public static partial class BtnGeneralConventionalBCO_A19543_Lov
    {
        public static readonly LovItem ID_CONVENTIONALTOPBUTTON = new LovItem(nameof(ID_CONVENTIONALTOPBUTTON));
    }

    public static partial class BtnGeneralConventionalFeature_A19544_Lov
    {
        public static readonly LovItem ID_BLUETOOTHAUDIOREROUTE = new LovItem(nameof(ID_BLUETOOTHAUDIOREROUTE));
        public static readonly LovItem ID_BLUETOOTHCONFIGURATION = new LovItem(nameof(ID_BLUETOOTHCONFIGURATION));
        public static readonly LovItem ID_BLUETOOTHDISCOVERABLEONOFF = new LovItem(nameof(ID_BLUETOOTHDISCOVERABLEONOFF));
        public static readonly LovItem ID_BLUETOOTHHEADSETPTT = new LovItem(nameof(ID_BLUETOOTHHEADSETPTT));
        public static readonly LovItem ID_BLUETOOTHINQUIRYONOFF = new LovItem(nameof(ID_BLUETOOTHINQUIRYONOFF));
        public static readonly LovItem ID_BLUETOOTHONOFF = new LovItem(nameof(ID_BLUETOOTHONOFF));
        public static readonly LovItem ID_CHANNELDOWN = new LovItem(nameof(ID_CHANNELDOWN));
        public static readonly LovItem ID_CHANNELUP = new LovItem(nameof(ID_CHANNELUP));
        public static readonly LovItem ID_EMERGENCY = new LovItem(nameof(ID_EMERGENCY));
        public static readonly LovItem ID_KEYPADCONTROLSLOCK = new LovItem(nameof(ID_KEYPADCONTROLSLOCK));
        public static readonly LovItem ID_LOCATION = new LovItem(nameof(ID_LOCATION));
        public static readonly LovItem ID_MANDOWNCLEAR = new LovItem(nameof(ID_MANDOWNCLEAR));
        public static readonly LovItem ID_RAB1 = new LovItem(nameof(ID_RAB1));
        public static readonly LovItem ID_RAB2 = new LovItem(nameof(ID_RAB2));
        public static readonly LovItem ID_SCAN_1 = new LovItem(nameof(ID_SCAN_1));
        public static readonly LovItem ID_TALKAROUNDDIRECT = new LovItem(nameof(ID_TALKAROUNDDIRECT));
        public static readonly LovItem ID_TXINHIBIT = new LovItem(nameof(ID_TXINHIBIT));
        public static readonly LovItem ID_VOICE_CONTROL = new LovItem(nameof(ID_VOICE_CONTROL));
        public static readonly LovItem ID_VOLUMEDOWN = new LovItem(nameof(ID_VOLUMEDOWN));
        public static readonly LovItem ID_VOLUMEUP = new LovItem(nameof(ID_VOLUMEUP));
        public static readonly LovItem ID_ZONEBANKDOWN = new LovItem(nameof(ID_ZONEBANKDOWN));
        public static readonly LovItem ID_ZONEBANKUP = new LovItem(nameof(ID_ZONEBANKUP));
        public static readonly LovItem ID_ZONEDOWN = new LovItem(nameof(ID_ZONEDOWN));
        public static readonly LovItem ID_ZONEUP = new LovItem(nameof(ID_ZONEUP));
    }

    public static partial class BtnSideUpDownArrowButtonPrimaryFunction_A41568_Lov
    {
        public static readonly LovItem ID_CHANNELDOWN = new LovItem(nameof(ID_CHANNELDOWN));
        public static readonly LovItem ID_CHANNELUP = new LovItem(nameof(ID_CHANNELUP));
        public static readonly LovItem ID_VOLUMEDOWN = new LovItem(nameof(ID_VOLUMEDOWN));
        public static readonly LovItem ID_VOLUMEUP = new LovItem(nameof(ID_VOLUMEUP));
        public static readonly LovItem ID_ZONEDOWN = new LovItem(nameof(ID_ZONEDOWN));
        public static readonly LovItem ID_ZONEUP = new LovItem(nameof(ID_ZONEUP));
    }

    public static partial class BtnSideUpDownArrowButtonSecondaryFunction_A41592_Lov
    {
        public static readonly LovItem ID_BLANK = new LovItem(nameof(ID_BLANK));
        public static readonly LovItem ID_CHANNELDOWN = new LovItem(nameof(ID_CHANNELDOWN));
        public static readonly LovItem ID_CHANNELUP = new LovItem(nameof(ID_CHANNELUP));
        public static readonly LovItem ID_VOLUMEDOWN = new LovItem(nameof(ID_VOLUMEDOWN));
        public static readonly LovItem ID_VOLUMEUP = new LovItem(nameof(ID_VOLUMEUP));
        public static readonly LovItem ID_ZONEDOWN = new LovItem(nameof(ID_ZONEDOWN));
        public static readonly LovItem ID_ZONEUP = new LovItem(nameof(ID_ZONEUP));
    }

    public static partial class BtnTrunkingButtonDatatButtonFeature_A22608_Lov
    {
        public static readonly LovItem ID_ACTIONCONSOLIDATION = new LovItem(nameof(ID_ACTIONCONSOLIDATION));
        public static readonly LovItem ID_RADIOSWAP = new LovItem(nameof(ID_RADIOSWAP));
    }

    public static partial class BtnTrunkingPortableButtonFeature_A19546_Lov
    {
        public static readonly LovItem ID_BLUETOOTHAUDIOREROUTE = new LovItem(nameof(ID_BLUETOOTHAUDIOREROUTE));
        public static readonly LovItem ID_BLUETOOTHCONFIGURATION = new LovItem(nameof(ID_BLUETOOTHCONFIGURATION));
        public static readonly LovItem ID_BLUETOOTHDISCOVERABLEONOFF = new LovItem(nameof(ID_BLUETOOTHDISCOVERABLEONOFF));
        public static readonly LovItem ID_BLUETOOTHHEADSETPTT = new LovItem(nameof(ID_BLUETOOTHHEADSETPTT));
        public static readonly LovItem ID_BLUETOOTHINQUIRYONOFF = new LovItem(nameof(ID_BLUETOOTHINQUIRYONOFF));
        public static readonly LovItem ID_BLUETOOTHONOFF = new LovItem(nameof(ID_BLUETOOTHONOFF));
        public static readonly LovItem ID_CHANNELDOWN = new LovItem(nameof(ID_CHANNELDOWN));
        public static readonly LovItem ID_CHANNELUP = new LovItem(nameof(ID_CHANNELUP));
        public static readonly LovItem ID_EMERGENCY = new LovItem(nameof(ID_EMERGENCY));
        public static readonly LovItem ID_EMERGENCYSUPERVISORCLEAR = new LovItem(nameof(ID_EMERGENCYSUPERVISORCLEAR));
        public static readonly LovItem ID_KEYPADCONTROLSLOCK = new LovItem(nameof(ID_KEYPADCONTROLSLOCK));
        public static readonly LovItem ID_LOCATION = new LovItem(nameof(ID_LOCATION));
        public static readonly LovItem ID_MANDOWNCLEAR = new LovItem(nameof(ID_MANDOWNCLEAR));
        public static readonly LovItem ID_PRIORITYDISPATCH = new LovItem(nameof(ID_PRIORITYDISPATCH));
        public static readonly LovItem ID_SCAN_1 = new LovItem(nameof(ID_SCAN_1));
        public static readonly LovItem ID_TXINHIBIT = new LovItem(nameof(ID_TXINHIBIT));
        public static readonly LovItem ID_UNPROGRAMMED = new LovItem(nameof(ID_UNPROGRAMMED));
        public static readonly LovItem ID_VIRTUAL_PARTNER = new LovItem(nameof(ID_VIRTUAL_PARTNER));
        public static readonly LovItem ID_VOLUMEDOWN = new LovItem(nameof(ID_VOLUMEDOWN));
        public static readonly LovItem ID_VOLUMEUP = new LovItem(nameof(ID_VOLUMEUP));
        public static readonly LovItem ID_ZONEBANKDOWN = new LovItem(nameof(ID_ZONEBANKDOWN));
        public static readonly LovItem ID_ZONEBANKUP = new LovItem(nameof(ID_ZONEBANKUP));
        public static readonly LovItem ID_ZONEDOWN = new LovItem(nameof(ID_ZONEDOWN));
        public static readonly LovItem ID_ZONEUP = new LovItem(nameof(ID_ZONEUP));
    }

    public static partial class BtnTrunkingPortableTrunkingBCO_A19545_Lov
    {
        public static readonly LovItem ID_TRUNKINGSIDEMIDDLEBUTTON = new LovItem(nameof(ID_TRUNKINGSIDEMIDDLEBUTTON));
        public static readonly LovItem ID_TRUNKINGTOPBUTTON = new LovItem(nameof(ID_TRUNKINGTOPBUTTON));
    }

    public static partial class CHO3DataButtonConvIndex_A41419_Lov
    {
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class CHO3DataButtonTrkIndex_A41420_Lov
    {
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class CHO9BottomFunctionButtonFeature_A36664_Lov
    {
        public static readonly LovItem ID_ACTIONCONSOLIDATION = new LovItem(nameof(ID_ACTIONCONSOLIDATION));
        public static readonly LovItem ID_FR = new LovItem(nameof(ID_FR));
        public static readonly LovItem ID_GUNLOCK1_1 = new LovItem(nameof(ID_GUNLOCK1_1));
        public static readonly LovItem ID_GUNLOCK2_1 = new LovItem(nameof(ID_GUNLOCK2_1));
        public static readonly LovItem ID_GUNLOCK3_1 = new LovItem(nameof(ID_GUNLOCK3_1));
        public static readonly LovItem ID_GUNLOCKALL_1 = new LovItem(nameof(ID_GUNLOCKALL_1));
        public static readonly LovItem ID_INTERCOM = new LovItem(nameof(ID_INTERCOM));
        public static readonly LovItem ID_RELAYPATTERN = new LovItem(nameof(ID_RELAYPATTERN));
    }

    public static partial class CHO9BottomFunctionButtonIndex_A36665_Lov
    {
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class CHO9PASirenButtonsBCO_A41538_Lov
    {
        public static readonly LovItem ID_SIRENAIRHORN = new LovItem(nameof(ID_SIRENAIRHORN));
        public static readonly LovItem ID_SIRENHILO_1 = new LovItem(nameof(ID_SIRENHILO_1));
        public static readonly LovItem ID_SIRENMANUAL = new LovItem(nameof(ID_SIRENMANUAL));
        public static readonly LovItem ID_SIRENPA = new LovItem(nameof(ID_SIRENPA));
        public static readonly LovItem ID_SIRENWAIL = new LovItem(nameof(ID_SIRENWAIL));
        public static readonly LovItem ID_SIRENYELP = new LovItem(nameof(ID_SIRENYELP));
    }

    public static partial class CHO9PASirenButtonsFeature_A41540_Lov
    {
        public static readonly LovItem ID_AIRHORN = new LovItem(nameof(ID_AIRHORN));
        public static readonly LovItem ID_BLANK = new LovItem(nameof(ID_BLANK));
        public static readonly LovItem ID_DIRECTHILO = new LovItem(nameof(ID_DIRECTHILO));
        public static readonly LovItem ID_DIRECTMANUAL = new LovItem(nameof(ID_DIRECTMANUAL));
        public static readonly LovItem ID_DIRECTWAIL = new LovItem(nameof(ID_DIRECTWAIL));
        public static readonly LovItem ID_DIRECTYELP = new LovItem(nameof(ID_DIRECTYELP));
        public static readonly LovItem ID_HILO = new LovItem(nameof(ID_HILO));
        public static readonly LovItem ID_MANUAL = new LovItem(nameof(ID_MANUAL));
        public static readonly LovItem ID_PA = new LovItem(nameof(ID_PA));
        public static readonly LovItem ID_THIRDPARTY = new LovItem(nameof(ID_THIRDPARTY));
        public static readonly LovItem ID_UNPROGRAMMED = new LovItem(nameof(ID_UNPROGRAMMED));
        public static readonly LovItem ID_WAIL = new LovItem(nameof(ID_WAIL));
        public static readonly LovItem ID_YELP = new LovItem(nameof(ID_YELP));
    }

    public static partial class ChannelAnnouncementID_A20175_Lov
    {
        public static readonly LovItem ID_TTS = new LovItem(nameof(ID_TTS));
    }

    public static partial class CntrlHeadO3ConventionalO3HHCHButtonFeature_A19650_Lov
    {
        public static readonly LovItem ID_FR = new LovItem(nameof(ID_FR));
        public static readonly LovItem ID_INTERCOM = new LovItem(nameof(ID_INTERCOM));
        public static readonly LovItem ID_RADIOSWAP = new LovItem(nameof(ID_RADIOSWAP));
    }

    public static partial class CntrlHeadO3TrunkingO3HHCHButtonBCO_A19749_Lov
    {
        public static readonly LovItem ID_TRUNKINGO3HHCHSIDEMIDDLEBUTTON = new LovItem(nameof(ID_TRUNKINGO3HHCHSIDEMIDDLEBUTTON));
        public static readonly LovItem ID_TRUNKINGO3HHCHTOPMIDDLEBUTTON = new LovItem(nameof(ID_TRUNKINGO3HHCHTOPMIDDLEBUTTON));
        public static readonly LovItem ID_TRUNKINGO3HHCHTOPRIGHTBUTTON = new LovItem(nameof(ID_TRUNKINGO3HHCHTOPRIGHTBUTTON));
    }

    public static partial class CntrlHeadO3TrunkingO3HHCHButtonFeature_A19750_Lov
    {
        public static readonly LovItem ID_EMERGENCYSUPERVISORCLEAR = new LovItem(nameof(ID_EMERGENCYSUPERVISORCLEAR));
        public static readonly LovItem ID_PRIORITYDISPATCH = new LovItem(nameof(ID_PRIORITYDISPATCH));
    }

    public static partial class CntrlHeadO5SignalIndependentO5M5MXChiefCHButtonButtonFeature_A19754_Lov
    {
        public static readonly LovItem ID_AUXCONTROL1 = new LovItem(nameof(ID_AUXCONTROL1));
        public static readonly LovItem ID_AUXCONTROL2 = new LovItem(nameof(ID_AUXCONTROL2));
        public static readonly LovItem ID_AUXCONTROL3 = new LovItem(nameof(ID_AUXCONTROL3));
        public static readonly LovItem ID_EMERGENCY = new LovItem(nameof(ID_EMERGENCY));
        public static readonly LovItem ID_FR = new LovItem(nameof(ID_FR));
        public static readonly LovItem ID_INTERCOM = new LovItem(nameof(ID_INTERCOM));
        public static readonly LovItem ID_RADIOSWAP = new LovItem(nameof(ID_RADIOSWAP));
    }

    public static partial class CnvEmerProfGeneralEmergencyType_A7960_Lov
    {
        public static readonly LovItem ID_ALARMANDCALL = new LovItem(nameof(ID_ALARMANDCALL));
    }

    public static partial class CnvPerAGAGSecStrap_A40158_Lov
    {
        public static readonly LovItem ID_SECURE = new LovItem(nameof(ID_SECURE));
        public static readonly LovItem ID_SELECT = new LovItem(nameof(ID_SELECT));
    }

    public static partial class CnvPerASTROCallCallAlertRxTx_A7586_Lov
    {
        public static readonly LovItem ID_DECODE = new LovItem(nameof(ID_DECODE));
        public static readonly LovItem ID_DECODEENCODE = new LovItem(nameof(ID_DECODEENCODE));
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_ENCODE = new LovItem(nameof(ID_ENCODE));
    }

    public static partial class CnvPerASTROCallSelectiveCallRxTx_A9114_Lov
    {
        public static readonly LovItem ID_DECODE = new LovItem(nameof(ID_DECODE));
        public static readonly LovItem ID_DECODEENCODE = new LovItem(nameof(ID_DECODEENCODE));
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_ENCODE = new LovItem(nameof(ID_ENCODE));
    }

    public static partial class CnvPerASTROTalkgroupOptionsSelectionType_A9112_Lov
    {
        public static readonly LovItem ID_STRAPPED = new LovItem(nameof(ID_STRAPPED));
    }

    public static partial class CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281_Lov
    {
        public static readonly LovItem ID_ATG = new LovItem(nameof(ID_ATG));
        public static readonly LovItem ID_DYN = new LovItem(nameof(ID_DYN));
    }

    public static partial class CnvPerConventionalChannelOptionsRxSquelchType_A8919_Lov
    {
        public static readonly LovItem ID_CSQ = new LovItem(nameof(ID_CSQ));
        public static readonly LovItem ID_DPL = new LovItem(nameof(ID_DPL));
        public static readonly LovItem ID_PL = new LovItem(nameof(ID_PL));
    }

    public static partial class CnvPerConventionalChannelOptionsTASquelchType_A9265_Lov
    {
        public static readonly LovItem ID_DPL = new LovItem(nameof(ID_DPL));
        public static readonly LovItem ID_PL = new LovItem(nameof(ID_PL));
    }

    public static partial class CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov
    {
        public static readonly LovItem ID_P_25KHZ125KHZ = new LovItem(nameof(ID_P_25KHZ125KHZ));
        public static readonly LovItem ID_P_5KHZ25KHZ = new LovItem(nameof(ID_P_5KHZ25KHZ));
    }

    public static partial class CnvPerConventionalChannelOptionsTxSquelchType_A9426_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_DPL = new LovItem(nameof(ID_DPL));
        public static readonly LovItem ID_PL = new LovItem(nameof(ID_PL));
    }

    public static partial class CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov
    {
        public static readonly LovItem ID_ALL = new LovItem(nameof(ID_ALL));
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_RX = new LovItem(nameof(ID_RX));
        public static readonly LovItem ID_TX = new LovItem(nameof(ID_TX));
    }

    public static partial class CnvPerFeatureRFModem_42485_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
    }

    public static partial class CnvPerFeaturesAstroAlertingToneTable_Lov
    {
        public static readonly LovItem ID_Tone_Signaling_Disabled = new LovItem(nameof(ID_Tone_Signaling_Disabled));
    }

    public static partial class CnvPerFeaturesOTARadioAliasType_42784_Lov
    {
        public static readonly LovItem ID_DECODEONLY = new LovItem(nameof(ID_DECODEONLY));
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
    }

    public static partial class CnvPerFeaturesTxVoiceType_A9573_Lov
    {
        public static readonly LovItem ID_ANALOG = new LovItem(nameof(ID_ANALOG));
    }

    public static partial class CnvPerLabtoolScanListSelection_A9054_Lov
    {
        public static readonly LovItem ID_NONE_1 = new LovItem(nameof(ID_NONE_1));
    }

    public static partial class CnvPerLabtoolSmartPTTType_A9164_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
    }

    public static partial class CnvPerNonASTROCallCallAlertRxTx_A7588_Lov
    {
        public static readonly LovItem ID_DECODE = new LovItem(nameof(ID_DECODE));
        public static readonly LovItem ID_DECODEENCODE = new LovItem(nameof(ID_DECODEENCODE));
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_ENCODE = new LovItem(nameof(ID_ENCODE));
    }

    public static partial class CnvPerNonASTROCallRTTButtonAccess_A8493_Lov
    {
        public static readonly LovItem ID_AUTO = new LovItem(nameof(ID_AUTO));
        public static readonly LovItem ID_MANUAL = new LovItem(nameof(ID_MANUAL));
        public static readonly LovItem ID_NONE = new LovItem(nameof(ID_NONE));
    }

    public static partial class CnvPerNonASTROCallSelectiveCallRxTx_A9116_Lov
    {
        public static readonly LovItem ID_DECODE = new LovItem(nameof(ID_DECODE));
        public static readonly LovItem ID_DECODEENCODE = new LovItem(nameof(ID_DECODEENCODE));
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_ENCODE = new LovItem(nameof(ID_ENCODE));
    }

    public static partial class CnvPerOneTouchFeature_A19662_Lov
    {
        public static readonly LovItem ID_CALLALERT = new LovItem(nameof(ID_CALLALERT));
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_MESSAGE = new LovItem(nameof(ID_MESSAGE));
        public static readonly LovItem ID_PHONE = new LovItem(nameof(ID_PHONE));
        public static readonly LovItem ID_RAB1_1 = new LovItem(nameof(ID_RAB1_1));
        public static readonly LovItem ID_RAB2_1 = new LovItem(nameof(ID_RAB2_1));
        public static readonly LovItem ID_RTT = new LovItem(nameof(ID_RTT));
        public static readonly LovItem ID_SELECTCALL = new LovItem(nameof(ID_SELECTCALL));
        public static readonly LovItem ID_STATUS = new LovItem(nameof(ID_STATUS));
    }

    public static partial class CnvPerPhonePhoneOperation_A8703_Lov
    {
        public static readonly LovItem ID_ANSWERONLY = new LovItem(nameof(ID_ANSWERONLY));
        public static readonly LovItem ID_LISTONLY = new LovItem(nameof(ID_LISTONLY));
        public static readonly LovItem ID_NONE = new LovItem(nameof(ID_NONE));
        public static readonly LovItem ID_UNLIMITED = new LovItem(nameof(ID_UNLIMITED));
    }

    public static partial class CnvPerRACAccessType_A7388_Lov
    {
        public static readonly LovItem ID_AUTO = new LovItem(nameof(ID_AUTO));
        public static readonly LovItem ID_MANUAL = new LovItem(nameof(ID_MANUAL));
    }

    public static partial class CnvPerRACCodeType1_A7680_Lov
    {
        public static readonly LovItem ID_MDC = new LovItem(nameof(ID_MDC));
        public static readonly LovItem ID_SINGLETONE = new LovItem(nameof(ID_SINGLETONE));
    }

    public static partial class CnvPerRACCodeType2_A8817_Lov
    {
        public static readonly LovItem ID_MDC = new LovItem(nameof(ID_MDC));
        public static readonly LovItem ID_NONE = new LovItem(nameof(ID_NONE));
        public static readonly LovItem ID_SINGLETONE = new LovItem(nameof(ID_SINGLETONE));
    }

    public static partial class CnvPerRACSingletone_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
    }

    public static partial class CnvPerRxOptionsHearClear_A36408_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
    }

    public static partial class CnvPerRxOptionsRxVoiceSignalType_A9044_Lov
    {
        public static readonly LovItem ID_ASTRO = new LovItem(nameof(ID_ASTRO));
        public static readonly LovItem ID_MIXEDMODE = new LovItem(nameof(ID_MIXEDMODE));
        public static readonly LovItem ID_NONASTRO = new LovItem(nameof(ID_NONASTRO));
    }

    public static partial class CnvPerSecureKeyID_A8361_Lov
    {
        public static readonly LovItem ID_TXONLY = new LovItem(nameof(ID_TXONLY));
        public static readonly LovItem ID_TXRX = new LovItem(nameof(ID_TXRX));
    }

    public static partial class CnvPerSecureScanSelect_A9056_Lov
    {
        public static readonly LovItem ID_NONXLXL = new LovItem(nameof(ID_NONXLXL));
    }

    public static partial class CnvPerSecureSecureClearStrapping1_A9090_Lov
    {
        public static readonly LovItem ID_CLEAR = new LovItem(nameof(ID_CLEAR));
    }

    public static partial class CnvPerSecureSecureClearStrapping2_A9091_Lov
    {
        public static readonly LovItem ID_CLEAR = new LovItem(nameof(ID_CLEAR));
        public static readonly LovItem ID_SECURE = new LovItem(nameof(ID_SECURE));
    }

    public static partial class CnvPerSecureSecureVoiceSignalType_A9086_Lov
    {
        public static readonly LovItem ID_ASTRO = new LovItem(nameof(ID_ASTRO));
        public static readonly LovItem ID_SECURENET = new LovItem(nameof(ID_SECURENET));
    }

    public static partial class CnvPerSignalingASTRORxUnmuteRule_A9042_Lov
    {
        public static readonly LovItem ID_DATAANDSQUELCH = new LovItem(nameof(ID_DATAANDSQUELCH));
        public static readonly LovItem ID_DIGITALCSQ = new LovItem(nameof(ID_DIGITALCSQ));
        public static readonly LovItem ID_NORMALSQUELCH = new LovItem(nameof(ID_NORMALSQUELCH));
        public static readonly LovItem ID_SELECTIVESQUELCH = new LovItem(nameof(ID_SELECTIVESQUELCH));
    }

    public static partial class CnvPerSignalingASTROSystem_A7498_Lov
    {
        public static readonly LovItem ID_NONE_1 = new LovItem(nameof(ID_NONE_1));
    }

    public static partial class CnvPerSignalingDigitalModulatorType_A7857_Lov
    {
        public static readonly LovItem ID_WIDE = new LovItem(nameof(ID_WIDE));
    }

    public static partial class CnvPerSignalingRevertTGSecClearStrap_A40153_Lov
    {
        public static readonly LovItem ID_CLEAR = new LovItem(nameof(ID_CLEAR));
    }

    public static partial class CnvPerSignalingRevertType_A8953_Lov
    {
        public static readonly LovItem ID_REVERTCHANNEL = new LovItem(nameof(ID_REVERTCHANNEL));
        public static readonly LovItem ID_REVERTTALKGROUP = new LovItem(nameof(ID_REVERTTALKGROUP));
        public static readonly LovItem ID_SELECTEDCHANNEL = new LovItem(nameof(ID_SELECTEDCHANNEL));
    }

    public static partial class CnvPerSignalingSignalingType_A9129_Lov
    {
        public static readonly LovItem ID_MDC = new LovItem(nameof(ID_MDC));
        public static readonly LovItem ID_NONE = new LovItem(nameof(ID_NONE));
        public static readonly LovItem ID_QCII = new LovItem(nameof(ID_QCII));
    }

    public static partial class CnvPerTacticalInhibitKillOperation_A41553_Lov
    {
        public static readonly LovItem ID_DECODE = new LovItem(nameof(ID_DECODE));
        public static readonly LovItem ID_DECODEENCODE = new LovItem(nameof(ID_DECODEENCODE));
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_ENCODE = new LovItem(nameof(ID_ENCODE));
    }

    public static partial class CnvPerTacticalInhibitStunOperation_A41557_Lov
    {
        public static readonly LovItem ID_DECODE = new LovItem(nameof(ID_DECODE));
        public static readonly LovItem ID_DECODEENCODE = new LovItem(nameof(ID_DECODEENCODE));
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_ENCODE = new LovItem(nameof(ID_ENCODE));
    }

    public static partial class CnvPerTxOptionsTransmitPowerLevel_A9420_Lov
    {
        public static readonly LovItem ID_HIGH = new LovItem(nameof(ID_HIGH));
    }

    public static partial class CnvPerTxOptionsTxVoiceSignalType_A9574_Lov
    {
        public static readonly LovItem ID_ASTRO = new LovItem(nameof(ID_ASTRO));
        public static readonly LovItem ID_NONASTRO = new LovItem(nameof(ID_NONASTRO));
    }

    public static partial class CnvSysFeatureCallType_A40147_Lov
    {
        public static readonly LovItem ID_ENHANCEDPRIVATECALL = new LovItem(nameof(ID_ENHANCEDPRIVATECALL));
    }

    public static partial class CnvSysFeatureDynRegroupChannel_A40144_Lov
    {
        public static readonly LovItem ID_NONE_1 = new LovItem(nameof(ID_NONE_1));
    }

    public static partial class CnvSysFeatureDynRegroupZone_A40145_Lov
    {
        public static readonly LovItem ID_NONE_1 = new LovItem(nameof(ID_NONE_1));
    }

    public static partial class CnvSysFeaturesPASelection_A42880_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
    }

    public static partial class CnvSysFeaturesRemoteRadioMode_A8935_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_RADIOTRACE = new LovItem(nameof(ID_RADIOTRACE));
    }

    public static partial class CnvSysFeaturesSelectCallInCallReset_A9102_Lov
    {
        public static readonly LovItem ID_MANUAL = new LovItem(nameof(ID_MANUAL));
    }

    public static partial class CnvSysGeneralDataProfileSelection_A13266_Lov
    {
        public static readonly LovItem ID_DATADISABLED = new LovItem(nameof(ID_DATADISABLED));
    }

    public static partial class CnvSysGeneralEmergencyProfileSelection_A19421_Lov
    {
        public static readonly LovItem ID_EMERGENCYTXDISABLED = new LovItem(nameof(ID_EMERGENCYTXDISABLED));
    }

    public static partial class CnvSysGeneralPTTID_A8427_Lov
    {
        public static readonly LovItem ID_BOTH = new LovItem(nameof(ID_BOTH));
        public static readonly LovItem ID_LEADINGEDGE = new LovItem(nameof(ID_LEADINGEDGE));
        public static readonly LovItem ID_NONE = new LovItem(nameof(ID_NONE));
    }

    public static partial class CnvSysGeneralQc2CallFormat_A42230_Lov
    {
        public static readonly LovItem ID_AB = new LovItem(nameof(ID_AB));
        public static readonly LovItem ID_ABADCD = new LovItem(nameof(ID_ABADCD));
        public static readonly LovItem ID_ABCD = new LovItem(nameof(ID_ABCD));
        public static readonly LovItem ID_ABLONGB = new LovItem(nameof(ID_ABLONGB));
    }

    public static partial class CnvSysGeneralQc2Name_A42231_Lov
    {
        public static readonly LovItem ID_TONEA = new LovItem(nameof(ID_TONEA));
        public static readonly LovItem ID_TONEB = new LovItem(nameof(ID_TONEB));
        public static readonly LovItem ID_TONEC = new LovItem(nameof(ID_TONEC));
        public static readonly LovItem ID_TONED = new LovItem(nameof(ID_TONED));
    }

    public static partial class CnvSysGeneralSystemType_A13262_Lov
    {
        public static readonly LovItem ID_ASTRO = new LovItem(nameof(ID_ASTRO));
        public static readonly LovItem ID_DVRS = new LovItem(nameof(ID_DVRS));
        public static readonly LovItem ID_MDC = new LovItem(nameof(ID_MDC));
        public static readonly LovItem ID_QCII = new LovItem(nameof(ID_QCII));
    }

    public static partial class CnvSysSecureKMFProfIndex_A40132_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
    }

    public static partial class CnvWideASTROOTACChannel_A8629_Lov
    {
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
        public static readonly LovItem ID_UNPR = new LovItem(nameof(ID_UNPR));
    }

    public static partial class CnvWideASTROOTACZone_A8645_Lov
    {
        public static readonly LovItem ID_UNPR = new LovItem(nameof(ID_UNPR));
    }

    public static partial class ConEmerProEmergencyAutoTransmitMode_A22532_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_EMERGENCYVIASILENTAUDIO = new LovItem(nameof(ID_EMERGENCYVIASILENTAUDIO));
        public static readonly LovItem ID_HOTMICEMERGENCY = new LovItem(nameof(ID_HOTMICEMERGENCY));
    }

    public static partial class ConPerFeatureIncidentSignalingType_A41507_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_PERSONNELACCOUNTABILITY = new LovItem(nameof(ID_PERSONNELACCOUNTABILITY));
        public static readonly LovItem ID_TACTICALPUBLICSAFETY = new LovItem(nameof(ID_TACTICALPUBLICSAFETY));
    }

    public static partial class ConventionalPersonalityType_Lov
    {
        public static readonly LovItem ID_ASTRO = new LovItem(nameof(ID_ASTRO));
        public static readonly LovItem ID_DVRS = new LovItem(nameof(ID_DVRS));
        public static readonly LovItem ID_MDC = new LovItem(nameof(ID_MDC));
        public static readonly LovItem ID_MIXEDMODE = new LovItem(nameof(ID_MIXEDMODE));
        public static readonly LovItem ID_NOSIG = new LovItem(nameof(ID_NOSIG));
        public static readonly LovItem ID_QCII = new LovItem(nameof(ID_QCII));
    }

    public static partial class DEKButtonFeature_A21353_Lov
    {
        public static readonly LovItem ID_AIRHORN_1 = new LovItem(nameof(ID_AIRHORN_1));
        public static readonly LovItem ID_BLANK = new LovItem(nameof(ID_BLANK));
        public static readonly LovItem ID_DIRECTEXTRADIO = new LovItem(nameof(ID_DIRECTEXTRADIO));
        public static readonly LovItem ID_DIRECTHILO_1 = new LovItem(nameof(ID_DIRECTHILO_1));
        public static readonly LovItem ID_DIRECTMANUAL = new LovItem(nameof(ID_DIRECTMANUAL));
        public static readonly LovItem ID_DIRECTMESSAGE = new LovItem(nameof(ID_DIRECTMESSAGE));
        public static readonly LovItem ID_DIRECTSTATUS = new LovItem(nameof(ID_DIRECTSTATUS));
        public static readonly LovItem ID_DIRECTWAIL = new LovItem(nameof(ID_DIRECTWAIL));
        public static readonly LovItem ID_DIRECTYELP = new LovItem(nameof(ID_DIRECTYELP));
        public static readonly LovItem ID_EXTRADIO = new LovItem(nameof(ID_EXTRADIO));
        public static readonly LovItem ID_HILO_1 = new LovItem(nameof(ID_HILO_1));
        public static readonly LovItem ID_MANUAL = new LovItem(nameof(ID_MANUAL));
        public static readonly LovItem ID_MODE = new LovItem(nameof(ID_MODE));
        public static readonly LovItem ID_PA = new LovItem(nameof(ID_PA));
        public static readonly LovItem ID_RADIOSWAP = new LovItem(nameof(ID_RADIOSWAP));
        public static readonly LovItem ID_SIREN = new LovItem(nameof(ID_SIREN));
        public static readonly LovItem ID_WAIL = new LovItem(nameof(ID_WAIL));
        public static readonly LovItem ID_YELP = new LovItem(nameof(ID_YELP));
    }

    public static partial class DEKDirectStatusBCO_A9196_Lov
    {
        public static readonly LovItem ID_NULL = new LovItem(nameof(ID_NULL));
    }

    public static partial class DEKNumberofDEKBoxes_A8579_Lov
    {
        public static readonly LovItem ID_0 = new LovItem(nameof(ID_0));
        public static readonly LovItem ID_1 = new LovItem(nameof(ID_1));
        public static readonly LovItem ID_2 = new LovItem(nameof(ID_2));
        public static readonly LovItem ID_3 = new LovItem(nameof(ID_3));
    }

    public static partial class DEKVIPInputFeature_A21338_Lov
    {
        public static readonly LovItem ID_AUXSIRENSW = new LovItem(nameof(ID_AUXSIRENSW));
        public static readonly LovItem ID_BLANK = new LovItem(nameof(ID_BLANK));
        public static readonly LovItem ID_TXINHIBIT = new LovItem(nameof(ID_TXINHIBIT));
    }

    public static partial class DEKVIPOutputFeature_A21346_Lov
    {
        public static readonly LovItem ID_AUXCONTROL1 = new LovItem(nameof(ID_AUXCONTROL1));
        public static readonly LovItem ID_AUXCONTROL2 = new LovItem(nameof(ID_AUXCONTROL2));
        public static readonly LovItem ID_AUXCONTROL3 = new LovItem(nameof(ID_AUXCONTROL3));
        public static readonly LovItem ID_EMERGENCYALARMRX = new LovItem(nameof(ID_EMERGENCYALARMRX));
        public static readonly LovItem ID_FRSPKRCONTROL = new LovItem(nameof(ID_FRSPKRCONTROL));
        public static readonly LovItem ID_GUNLOCK1_1 = new LovItem(nameof(ID_GUNLOCK1_1));
        public static readonly LovItem ID_GUNLOCK2_1 = new LovItem(nameof(ID_GUNLOCK2_1));
        public static readonly LovItem ID_GUNLOCK3_1 = new LovItem(nameof(ID_GUNLOCK3_1));
        public static readonly LovItem ID_NULL = new LovItem(nameof(ID_NULL));
        public static readonly LovItem ID_TXINHIBITSTATUS = new LovItem(nameof(ID_TXINHIBITSTATUS));
    }

    public static partial class DVRSProfGeneralDVRSRemoteActivation_A41800_Lov
    {
        public static readonly LovItem ID_VIACALLALERT = new LovItem(nameof(ID_VIACALLALERT));
    }

    public static partial class DatProFeaturesPADMode_A20536_Lov
    {
        public static readonly LovItem ID_CONTINUOUS = new LovItem(nameof(ID_CONTINUOUS));
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_SENTENCE = new LovItem(nameof(ID_SENTENCE));
    }

    public static partial class DataConigurationDataProfilePacketDataRegistrationVersion_A36210_Lov
    {
        public static readonly LovItem ID_SNDCPV1 = new LovItem(nameof(ID_SNDCPV1));
        public static readonly LovItem ID_SNDCPV3 = new LovItem(nameof(ID_SNDCPV3));
    }

    public static partial class DataProfBroadbandSource_A42858_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_EXTERNALDATAMODEMUSB = new LovItem(nameof(ID_EXTERNALDATAMODEMUSB));
        public static readonly LovItem ID_INTERNALLTEMODEM = new LovItem(nameof(ID_INTERNALLTEMODEM));
    }

    public static partial class DataProfFeaturesARSMode_A7465_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_ENHANCEDSERVER = new LovItem(nameof(ID_ENHANCEDSERVER));
        public static readonly LovItem ID_NONSERVER = new LovItem(nameof(ID_NONSERVER));
        public static readonly LovItem ID_SERVER = new LovItem(nameof(ID_SERVER));
    }

    public static partial class DataProfFeaturesTextMessagingService_A9372_Lov
    {
        public static readonly LovItem ID_LISTONLY = new LovItem(nameof(ID_LISTONLY));
        public static readonly LovItem ID_NONE = new LovItem(nameof(ID_NONE));
        public static readonly LovItem ID_UNLIMITED = new LovItem(nameof(ID_UNLIMITED));
    }

    public static partial class DataProfGeneralDataProfileType_A21320_Lov
    {
        public static readonly LovItem ID_BROADBANDONLY = new LovItem(nameof(ID_BROADBANDONLY));
        public static readonly LovItem ID_CONVENTIONAL = new LovItem(nameof(ID_CONVENTIONAL));
        public static readonly LovItem ID_CONVENTIONALBROADBAND = new LovItem(nameof(ID_CONVENTIONALBROADBAND));
        public static readonly LovItem ID_TRUNKING = new LovItem(nameof(ID_TRUNKING));
        public static readonly LovItem ID_TRUNKINGBROADBAND = new LovItem(nameof(ID_TRUNKINGBROADBAND));
    }

    public static partial class DataProfGeneralPacketDataMode_A8689_Lov
    {
        public static readonly LovItem ID_DIRECT = new LovItem(nameof(ID_DIRECT));
        public static readonly LovItem ID_FNE = new LovItem(nameof(ID_FNE));
        public static readonly LovItem ID_REPEATED = new LovItem(nameof(ID_REPEATED));
    }

    public static partial class DataProfNLSKMFProfSele_A36419_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
    }

    public static partial class DataProfNLSSecClrStrp_A36415_Lov
    {
        public static readonly LovItem ID_CLEAR = new LovItem(nameof(ID_CLEAR));
        public static readonly LovItem ID_SECURE = new LovItem(nameof(ID_SECURE));
    }

    public static partial class DataProfVPNSecClrStrp_A42120_Lov
    {
        public static readonly LovItem ID_SECURE = new LovItem(nameof(ID_SECURE));
    }

    public static partial class DataProfilesDACOperationalMode_A36199_Lov
    {
        public static readonly LovItem ID_CLASSICAPCO25 = new LovItem(nameof(ID_CLASSICAPCO25));
        public static readonly LovItem ID_CONTROLLEDCHANNELACCESS = new LovItem(nameof(ID_CONTROLLEDCHANNELACCESS));
    }

    public static partial class DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128_Lov
    {
        public static readonly LovItem ID_DYNAMIC = new LovItem(nameof(ID_DYNAMIC));
        public static readonly LovItem ID_STATIC = new LovItem(nameof(ID_STATIC));
    }

    public static partial class DataWideExternalDataModemSecurityType_43360_Lov
    {
        public static readonly LovItem ID_NONE = new LovItem(nameof(ID_NONE));
        public static readonly LovItem ID_WEP = new LovItem(nameof(ID_WEP));
        public static readonly LovItem ID_WPA2_WPA = new LovItem(nameof(ID_WPA2_WPA));
    }

    public static partial class DataWideExternalDataModemType_42843_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_SIERRAWIRELESSAIRLINK = new LovItem(nameof(ID_SIERRAWIRELESSAIRLINK));
        public static readonly LovItem ID_SIERRAWIRELESSMG90 = new LovItem(nameof(ID_SIERRAWIRELESSMG90));
    }

    public static partial class DataWideExternalDataModemType_43362_Lov
    {
        public static readonly LovItem ID_SIERRA = new LovItem(nameof(ID_SIERRA));
        public static readonly LovItem ID_VML = new LovItem(nameof(ID_VML));
    }

    public static partial class DataWideGeneralBTDUNPeerIPAddressAssignmentType_A41124_Lov
    {
        public static readonly LovItem ID_DYNAMIC = new LovItem(nameof(ID_DYNAMIC));
        public static readonly LovItem ID_STATIC = new LovItem(nameof(ID_STATIC));
    }

    public static partial class DataWideModemConnectionType_43350_Lov
    {
        public static readonly LovItem ID_WIRED = new LovItem(nameof(ID_WIRED));
        public static readonly LovItem ID_WIRELESS = new LovItem(nameof(ID_WIRELESS));
    }

    public static partial class DataWidePOP25OTAPIndications_A8670_Lov
    {
        public static readonly LovItem ID_ALERTDISPLAY = new LovItem(nameof(ID_ALERTDISPLAY));
    }

    public static partial class DataWideWiFiNetworkSecurityType_42516_Lov
    {
        public static readonly LovItem ID_NONE = new LovItem(nameof(ID_NONE));
        public static readonly LovItem ID_WEP = new LovItem(nameof(ID_WEP));
        public static readonly LovItem ID_WPA2WPA = new LovItem(nameof(ID_WPA2WPA));
    }

    public static partial class DirectModeOffAnnouncementID_A22121_Lov
    {
        public static readonly LovItem ID_TTS = new LovItem(nameof(ID_TTS));
    }

    public static partial class DirectModeOnAnnouncementID_A22258_Lov
    {
        public static readonly LovItem ID_TTS = new LovItem(nameof(ID_TTS));
    }

    public static partial class DispMenuAdvancedLanguageSelection_A8386_Lov
    {
        public static readonly LovItem ID_ARABIC = new LovItem(nameof(ID_ARABIC));
        public static readonly LovItem ID_CHINESETRADITIONAL = new LovItem(nameof(ID_CHINESETRADITIONAL));
    }

    public static partial class DispMenuConventionalSelectedMenuItems_A21736_Lov
    {
        public static readonly LovItem ID_DIR = new LovItem(nameof(ID_DIR));
        public static readonly LovItem ID_LOC = new LovItem(nameof(ID_LOC));
        public static readonly LovItem ID_SCAN = new LovItem(nameof(ID_SCAN));
        public static readonly LovItem ID_SCNL = new LovItem(nameof(ID_SCNL));
        public static readonly LovItem ID_TXIN = new LovItem(nameof(ID_TXIN));
    }

    public static partial class DispMenuIDDisplayPTTIDDisplay_A8221_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
    }

    public static partial class DispMenuTrunkingSelectedMenuItems_A21735_Lov
    {
        public static readonly LovItem ID_LOC = new LovItem(nameof(ID_LOC));
        public static readonly LovItem ID_SCAN = new LovItem(nameof(ID_SCAN));
        public static readonly LovItem ID_SCNL = new LovItem(nameof(ID_SCNL));
        public static readonly LovItem ID_TXIN = new LovItem(nameof(ID_TXIN));
    }

    public static partial class EmerTone_42046_Lov
    {
        public static readonly LovItem ID_LEGACYEMERGENCYTONE = new LovItem(nameof(ID_LEGACYEMERGENCYTONE));
    }

    public static partial class EmerWideGeneralEmergencyAlarmRxIndicatorType_A7933_Lov
    {
        public static readonly LovItem ID_ALERTDISPLAY = new LovItem(nameof(ID_ALERTDISPLAY));
        public static readonly LovItem ID_DISPLAYONLY = new LovItem(nameof(ID_DISPLAYONLY));
        public static readonly LovItem ID_NOINDICATION = new LovItem(nameof(ID_NOINDICATION));
    }

    public static partial class EmerWideManDownTrigger_A40001_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
    }

    public static partial class EmergencyExitControl_43341_Lov
    {
        public static readonly LovItem ID_BOTH_SUBSCRIBER_AND_CONSOLE = new LovItem(nameof(ID_BOTH_SUBSCRIBER_AND_CONSOLE));
        public static readonly LovItem ID_CONSOLE_ONLY = new LovItem(nameof(ID_CONSOLE_ONLY));
        public static readonly LovItem ID_SUPERVISOR = new LovItem(nameof(ID_SUPERVISOR));
    }

    public static partial class EmergencyExitControl_43344_Lov
    {
        public static readonly LovItem ID_BOTH_SUBSCRIBER_AND_CONSOLE = new LovItem(nameof(ID_BOTH_SUBSCRIBER_AND_CONSOLE));
        public static readonly LovItem ID_CONSOLE_ONLY = new LovItem(nameof(ID_CONSOLE_ONLY));
    }

    public static partial class GCAIVipInputFeature_42623_Lov
    {
        public static readonly LovItem ID_TXINHIBIT = new LovItem(nameof(ID_TXINHIBIT));
    }

    public static partial class GainSensitivityGroupSettingAccessory_42610_Lov
    {
        public static readonly LovItem ID_CUSTOM = new LovItem(nameof(ID_CUSTOM));
    }

    public static partial class GainSensitivityGroupSettingRadio_42608_Lov
    {
        public static readonly LovItem ID_CUSTOM = new LovItem(nameof(ID_CUSTOM));
    }

    public static partial class ImpactDetectionConfigurabilityGranularityLevel_43384_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_PEREMERGENCYPROFILE = new LovItem(nameof(ID_PEREMERGENCYPROFILE));
    }

    public static partial class ManDownConfigurabilityGranularityLevel_42057_Lov
    {
        public static readonly LovItem ID_PEREMERGENCYPROFILE = new LovItem(nameof(ID_PEREMERGENCYPROFILE));
    }

    public static partial class MobileNavigationControlDownButton_A41278_Lov
    {
        public static readonly LovItem ID_BLANK = new LovItem(nameof(ID_BLANK));
        public static readonly LovItem ID_CHANNELDOWN = new LovItem(nameof(ID_CHANNELDOWN));
        public static readonly LovItem ID_DOWN = new LovItem(nameof(ID_DOWN));
        public static readonly LovItem ID_VOLUMEDOWN = new LovItem(nameof(ID_VOLUMEDOWN));
        public static readonly LovItem ID_ZONEDOWN = new LovItem(nameof(ID_ZONEDOWN));
    }

    public static partial class MobileNavigationControlUpButton_A41278_Lov
    {
        public static readonly LovItem ID_BLANK = new LovItem(nameof(ID_BLANK));
        public static readonly LovItem ID_CHANNELUP = new LovItem(nameof(ID_CHANNELUP));
        public static readonly LovItem ID_UP = new LovItem(nameof(ID_UP));
        public static readonly LovItem ID_VOLUMEUP = new LovItem(nameof(ID_VOLUMEUP));
        public static readonly LovItem ID_ZONEUP = new LovItem(nameof(ID_ZONEUP));
    }

    public static partial class MonitorOffAnnouncementID_A22256_Lov
    {
        public static readonly LovItem ID_TTS = new LovItem(nameof(ID_TTS));
    }

    public static partial class MonitorOnAnnouncementID_A22254_Lov
    {
        public static readonly LovItem ID_TTS = new LovItem(nameof(ID_TTS));
    }

    public static partial class MplCfgMPLListRxSquelchType_A9028_Lov
    {
        public static readonly LovItem ID_DPL = new LovItem(nameof(ID_DPL));
        public static readonly LovItem ID_PL = new LovItem(nameof(ID_PL));
    }

    public static partial class MplCfgMPLListTASquelchType_A9266_Lov
    {
        public static readonly LovItem ID_DPL = new LovItem(nameof(ID_DPL));
        public static readonly LovItem ID_PL = new LovItem(nameof(ID_PL));
    }

    public static partial class MplCfgMPLListTxSquelchType_A9567_Lov
    {
        public static readonly LovItem ID_DPL = new LovItem(nameof(ID_DPL));
        public static readonly LovItem ID_PL = new LovItem(nameof(ID_PL));
    }

    public static partial class NoiseReductionGroupSettingAccessory_42585_Lov
    {
        public static readonly LovItem ID_CUSTOM = new LovItem(nameof(ID_CUSTOM));
    }

    public static partial class NoiseReductionGroupSettingRadio_42584_Lov
    {
        public static readonly LovItem ID_CUSTOM = new LovItem(nameof(ID_CUSTOM));
    }

    public static partial class O9CHCnvTopFunctionButtonFeature_A36629_Lov
    {
        public static readonly LovItem ID_ACTIONCONSOLIDATION = new LovItem(nameof(ID_ACTIONCONSOLIDATION));
        public static readonly LovItem ID_AIRHORN_1 = new LovItem(nameof(ID_AIRHORN_1));
        public static readonly LovItem ID_DIRECTEXTRADIO = new LovItem(nameof(ID_DIRECTEXTRADIO));
        public static readonly LovItem ID_DIRECTHILO_1 = new LovItem(nameof(ID_DIRECTHILO_1));
        public static readonly LovItem ID_DIRECTMANUAL = new LovItem(nameof(ID_DIRECTMANUAL));
        public static readonly LovItem ID_DIRECTMESSAGE = new LovItem(nameof(ID_DIRECTMESSAGE));
        public static readonly LovItem ID_DIRECTSTATUS = new LovItem(nameof(ID_DIRECTSTATUS));
        public static readonly LovItem ID_DIRECTWAIL = new LovItem(nameof(ID_DIRECTWAIL));
        public static readonly LovItem ID_DIRECTYELP = new LovItem(nameof(ID_DIRECTYELP));
        public static readonly LovItem ID_EXTRADIO = new LovItem(nameof(ID_EXTRADIO));
        public static readonly LovItem ID_GUNLOCK1_1 = new LovItem(nameof(ID_GUNLOCK1_1));
        public static readonly LovItem ID_GUNLOCK2_1 = new LovItem(nameof(ID_GUNLOCK2_1));
        public static readonly LovItem ID_GUNLOCK3_1 = new LovItem(nameof(ID_GUNLOCK3_1));
        public static readonly LovItem ID_GUNLOCKALL_1 = new LovItem(nameof(ID_GUNLOCKALL_1));
        public static readonly LovItem ID_HILO_1 = new LovItem(nameof(ID_HILO_1));
        public static readonly LovItem ID_MANUAL = new LovItem(nameof(ID_MANUAL));
        public static readonly LovItem ID_MODE = new LovItem(nameof(ID_MODE));
        public static readonly LovItem ID_PA = new LovItem(nameof(ID_PA));
        public static readonly LovItem ID_RELAYPATTERN = new LovItem(nameof(ID_RELAYPATTERN));
        public static readonly LovItem ID_SIREN = new LovItem(nameof(ID_SIREN));
        public static readonly LovItem ID_WAIL = new LovItem(nameof(ID_WAIL));
        public static readonly LovItem ID_YELP = new LovItem(nameof(ID_YELP));
    }

    public static partial class O9CHCnvTopFunctionButtonIndex_A36634_Lov
    {
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class RadCfgVirtualPartnerMode_Lov
    {
        public static readonly LovItem ID_BROADBAND_VIRTUAL_PARTNER_MODE = new LovItem(nameof(ID_BROADBAND_VIRTUAL_PARTNER_MODE));
    }

    public static partial class RadErgCtrlHeadO9DataButtonTrkFeature_A36526_Lov
    {
        public static readonly LovItem ID_ACTIONCONSOLIDATION = new LovItem(nameof(ID_ACTIONCONSOLIDATION));
        public static readonly LovItem ID_RADIOSWAP = new LovItem(nameof(ID_RADIOSWAP));
        public static readonly LovItem ID_THIRDPARTY = new LovItem(nameof(ID_THIRDPARTY));
    }

    public static partial class RadErgCtrlHeadO9DirLightBarFeature_A36597_Lov
    {
        public static readonly LovItem ID_RELAYPATTERN = new LovItem(nameof(ID_RELAYPATTERN));
    }

    public static partial class RadErgCtrlHeadO9DirLightBarIndex_A36601_Lov
    {
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov
    {
        public static readonly LovItem ID_AIRHORN_1 = new LovItem(nameof(ID_AIRHORN_1));
        public static readonly LovItem ID_DIRECTEXTRADIO = new LovItem(nameof(ID_DIRECTEXTRADIO));
        public static readonly LovItem ID_DIRECTHILO_1 = new LovItem(nameof(ID_DIRECTHILO_1));
        public static readonly LovItem ID_DIRECTMANUAL = new LovItem(nameof(ID_DIRECTMANUAL));
        public static readonly LovItem ID_DIRECTWAIL = new LovItem(nameof(ID_DIRECTWAIL));
        public static readonly LovItem ID_DIRECTYELP = new LovItem(nameof(ID_DIRECTYELP));
        public static readonly LovItem ID_GUNLOCK1 = new LovItem(nameof(ID_GUNLOCK1));
        public static readonly LovItem ID_GUNLOCK2 = new LovItem(nameof(ID_GUNLOCK2));
        public static readonly LovItem ID_GUNLOCK3 = new LovItem(nameof(ID_GUNLOCK3));
        public static readonly LovItem ID_GUNLOCKALL = new LovItem(nameof(ID_GUNLOCKALL));
        public static readonly LovItem ID_PA = new LovItem(nameof(ID_PA));
        public static readonly LovItem ID_RELAYPATTERN = new LovItem(nameof(ID_RELAYPATTERN));
    }

    public static partial class RadErgoAstroAlertingToneListType_A43068_Lov
    {
        public static readonly LovItem ID_QCII = new LovItem(nameof(ID_QCII));
        public static readonly LovItem ID_SINGLETONE = new LovItem(nameof(ID_SINGLETONE));
    }

    public static partial class RadErgoCfgFobConventionalFeature_A41574_Lov
    {
        public static readonly LovItem ID_BLUETOOTHAUDIOREROUTE = new LovItem(nameof(ID_BLUETOOTHAUDIOREROUTE));
        public static readonly LovItem ID_BLUETOOTHCONFIGURATION = new LovItem(nameof(ID_BLUETOOTHCONFIGURATION));
        public static readonly LovItem ID_BLUETOOTHDISCOVERABLEONOFF = new LovItem(nameof(ID_BLUETOOTHDISCOVERABLEONOFF));
        public static readonly LovItem ID_BLUETOOTHHEADSETPTT = new LovItem(nameof(ID_BLUETOOTHHEADSETPTT));
        public static readonly LovItem ID_BLUETOOTHINQUIRYONOFF = new LovItem(nameof(ID_BLUETOOTHINQUIRYONOFF));
        public static readonly LovItem ID_BLUETOOTHONOFF = new LovItem(nameof(ID_BLUETOOTHONOFF));
        public static readonly LovItem ID_CHANNELDOWN = new LovItem(nameof(ID_CHANNELDOWN));
        public static readonly LovItem ID_CHANNELUP = new LovItem(nameof(ID_CHANNELUP));
        public static readonly LovItem ID_KEYPADCONTROLSLOCK = new LovItem(nameof(ID_KEYPADCONTROLSLOCK));
        public static readonly LovItem ID_MANDOWNCLEAR = new LovItem(nameof(ID_MANDOWNCLEAR));
        public static readonly LovItem ID_SCAN_1 = new LovItem(nameof(ID_SCAN_1));
        public static readonly LovItem ID_TALKAROUNDDIRECT = new LovItem(nameof(ID_TALKAROUNDDIRECT));
        public static readonly LovItem ID_TXINHIBIT = new LovItem(nameof(ID_TXINHIBIT));
        public static readonly LovItem ID_VOLUMEDOWN = new LovItem(nameof(ID_VOLUMEDOWN));
        public static readonly LovItem ID_VOLUMEUP = new LovItem(nameof(ID_VOLUMEUP));
        public static readonly LovItem ID_ZONEBANKDOWN = new LovItem(nameof(ID_ZONEBANKDOWN));
        public static readonly LovItem ID_ZONEBANKUP = new LovItem(nameof(ID_ZONEBANKUP));
        public static readonly LovItem ID_ZONEDOWN = new LovItem(nameof(ID_ZONEDOWN));
        public static readonly LovItem ID_ZONEUP = new LovItem(nameof(ID_ZONEUP));
    }

    public static partial class RadErgoCfgFobTrunkingFeature_A41575_Lov
    {
        public static readonly LovItem ID_BLUETOOTHAUDIOREROUTE = new LovItem(nameof(ID_BLUETOOTHAUDIOREROUTE));
        public static readonly LovItem ID_BLUETOOTHCONFIGURATION = new LovItem(nameof(ID_BLUETOOTHCONFIGURATION));
        public static readonly LovItem ID_BLUETOOTHDISCOVERABLEONOFF = new LovItem(nameof(ID_BLUETOOTHDISCOVERABLEONOFF));
        public static readonly LovItem ID_BLUETOOTHHEADSETPTT = new LovItem(nameof(ID_BLUETOOTHHEADSETPTT));
        public static readonly LovItem ID_BLUETOOTHINQUIRYONOFF = new LovItem(nameof(ID_BLUETOOTHINQUIRYONOFF));
        public static readonly LovItem ID_BLUETOOTHONOFF = new LovItem(nameof(ID_BLUETOOTHONOFF));
        public static readonly LovItem ID_CHANNELDOWN = new LovItem(nameof(ID_CHANNELDOWN));
        public static readonly LovItem ID_CHANNELUP = new LovItem(nameof(ID_CHANNELUP));
        public static readonly LovItem ID_KEYPADCONTROLSLOCK = new LovItem(nameof(ID_KEYPADCONTROLSLOCK));
        public static readonly LovItem ID_SCAN_1 = new LovItem(nameof(ID_SCAN_1));
        public static readonly LovItem ID_TXINHIBIT = new LovItem(nameof(ID_TXINHIBIT));
        public static readonly LovItem ID_UNPROGRAMMED = new LovItem(nameof(ID_UNPROGRAMMED));
        public static readonly LovItem ID_VOLUMEDOWN = new LovItem(nameof(ID_VOLUMEDOWN));
        public static readonly LovItem ID_VOLUMEUP = new LovItem(nameof(ID_VOLUMEUP));
        public static readonly LovItem ID_ZONEBANKDOWN = new LovItem(nameof(ID_ZONEBANKDOWN));
        public static readonly LovItem ID_ZONEBANKUP = new LovItem(nameof(ID_ZONEBANKUP));
        public static readonly LovItem ID_ZONEDOWN = new LovItem(nameof(ID_ZONEDOWN));
        public static readonly LovItem ID_ZONEUP = new LovItem(nameof(ID_ZONEUP));
    }

    public static partial class RadErgoCfgKMConventionalKMButtonFeature_A19646_Lov
    {
        public static readonly LovItem ID_AUXCONTROL1 = new LovItem(nameof(ID_AUXCONTROL1));
        public static readonly LovItem ID_AUXCONTROL2 = new LovItem(nameof(ID_AUXCONTROL2));
        public static readonly LovItem ID_AUXCONTROL3 = new LovItem(nameof(ID_AUXCONTROL3));
        public static readonly LovItem ID_DIM = new LovItem(nameof(ID_DIM));
        public static readonly LovItem ID_EMERGENCY = new LovItem(nameof(ID_EMERGENCY));
        public static readonly LovItem ID_RADIOSWAP = new LovItem(nameof(ID_RADIOSWAP));
        public static readonly LovItem ID_THIRDPARTY = new LovItem(nameof(ID_THIRDPARTY));
    }

    public static partial class RadErgoCfgKMTrunkingKMButtonBCO_A19745_Lov
    {
        public static readonly LovItem ID_TRUNKINGKMSIDEMIDDLEBUTTON = new LovItem(nameof(ID_TRUNKINGKMSIDEMIDDLEBUTTON));
    }

    public static partial class RadErgoCfgKMTrunkingKMButtonFeature_A19746_Lov
    {
        public static readonly LovItem ID_AUXCONTROL1 = new LovItem(nameof(ID_AUXCONTROL1));
        public static readonly LovItem ID_AUXCONTROL2 = new LovItem(nameof(ID_AUXCONTROL2));
        public static readonly LovItem ID_AUXCONTROL3 = new LovItem(nameof(ID_AUXCONTROL3));
        public static readonly LovItem ID_DIM = new LovItem(nameof(ID_DIM));
        public static readonly LovItem ID_EMERGENCY = new LovItem(nameof(ID_EMERGENCY));
        public static readonly LovItem ID_EMERGENCYSUPERVISORCLEAR = new LovItem(nameof(ID_EMERGENCYSUPERVISORCLEAR));
        public static readonly LovItem ID_THIRDPARTY = new LovItem(nameof(ID_THIRDPARTY));
    }

    public static partial class RadErgoCfgRSMConventionalBCO_A19639_Lov
    {
        public static readonly LovItem ID_CONVENTIONALACCYORANGE = new LovItem(nameof(ID_CONVENTIONALACCYORANGE));
    }

    public static partial class RadErgoCfgRSMTrunkingBCO_A19741_Lov
    {
        public static readonly LovItem ID_TRUNKINGACCY1DOT = new LovItem(nameof(ID_TRUNKINGACCY1DOT));
        public static readonly LovItem ID_TRUNKINGACCYORANGE = new LovItem(nameof(ID_TRUNKINGACCYORANGE));
    }

    public static partial class RadErgoCfgRSMlConventionalFeature_A19640_Lov
    {
        public static readonly LovItem ID_BLUETOOTHAUDIOREROUTE = new LovItem(nameof(ID_BLUETOOTHAUDIOREROUTE));
        public static readonly LovItem ID_BLUETOOTHCONFIGURATION = new LovItem(nameof(ID_BLUETOOTHCONFIGURATION));
        public static readonly LovItem ID_BLUETOOTHDISCOVERABLEONOFF = new LovItem(nameof(ID_BLUETOOTHDISCOVERABLEONOFF));
        public static readonly LovItem ID_BLUETOOTHHEADSETPTT = new LovItem(nameof(ID_BLUETOOTHHEADSETPTT));
        public static readonly LovItem ID_BLUETOOTHINQUIRYONOFF = new LovItem(nameof(ID_BLUETOOTHINQUIRYONOFF));
        public static readonly LovItem ID_BLUETOOTHONOFF = new LovItem(nameof(ID_BLUETOOTHONOFF));
        public static readonly LovItem ID_CHANNELDOWN = new LovItem(nameof(ID_CHANNELDOWN));
        public static readonly LovItem ID_CHANNELUP = new LovItem(nameof(ID_CHANNELUP));
        public static readonly LovItem ID_EMERGENCY = new LovItem(nameof(ID_EMERGENCY));
        public static readonly LovItem ID_KEYPADCONTROLSLOCK = new LovItem(nameof(ID_KEYPADCONTROLSLOCK));
        public static readonly LovItem ID_LOCATION = new LovItem(nameof(ID_LOCATION));
        public static readonly LovItem ID_MANDOWNCLEAR = new LovItem(nameof(ID_MANDOWNCLEAR));
        public static readonly LovItem ID_RAB1 = new LovItem(nameof(ID_RAB1));
        public static readonly LovItem ID_RAB2 = new LovItem(nameof(ID_RAB2));
        public static readonly LovItem ID_SCAN_1 = new LovItem(nameof(ID_SCAN_1));
        public static readonly LovItem ID_TALKAROUNDDIRECT = new LovItem(nameof(ID_TALKAROUNDDIRECT));
        public static readonly LovItem ID_TXINHIBIT = new LovItem(nameof(ID_TXINHIBIT));
        public static readonly LovItem ID_VOLUMEDOWN = new LovItem(nameof(ID_VOLUMEDOWN));
        public static readonly LovItem ID_VOLUMEUP = new LovItem(nameof(ID_VOLUMEUP));
        public static readonly LovItem ID_ZONEBANKDOWN = new LovItem(nameof(ID_ZONEBANKDOWN));
        public static readonly LovItem ID_ZONEBANKUP = new LovItem(nameof(ID_ZONEBANKUP));
        public static readonly LovItem ID_ZONEDOWN = new LovItem(nameof(ID_ZONEDOWN));
        public static readonly LovItem ID_ZONEUP = new LovItem(nameof(ID_ZONEUP));
    }

    public static partial class RadErgoCfgRSMlTrunkingFeature_A19742_Lov
    {
        public static readonly LovItem ID_BLUETOOTHAUDIOREROUTE = new LovItem(nameof(ID_BLUETOOTHAUDIOREROUTE));
        public static readonly LovItem ID_BLUETOOTHCONFIGURATION = new LovItem(nameof(ID_BLUETOOTHCONFIGURATION));
        public static readonly LovItem ID_BLUETOOTHDISCOVERABLEONOFF = new LovItem(nameof(ID_BLUETOOTHDISCOVERABLEONOFF));
        public static readonly LovItem ID_BLUETOOTHHEADSETPTT = new LovItem(nameof(ID_BLUETOOTHHEADSETPTT));
        public static readonly LovItem ID_BLUETOOTHINQUIRYONOFF = new LovItem(nameof(ID_BLUETOOTHINQUIRYONOFF));
        public static readonly LovItem ID_BLUETOOTHONOFF = new LovItem(nameof(ID_BLUETOOTHONOFF));
        public static readonly LovItem ID_CHANNELDOWN = new LovItem(nameof(ID_CHANNELDOWN));
        public static readonly LovItem ID_CHANNELUP = new LovItem(nameof(ID_CHANNELUP));
        public static readonly LovItem ID_EMERGENCY = new LovItem(nameof(ID_EMERGENCY));
        public static readonly LovItem ID_EMERGENCYSUPERVISORCLEAR = new LovItem(nameof(ID_EMERGENCYSUPERVISORCLEAR));
        public static readonly LovItem ID_KEYPADCONTROLSLOCK = new LovItem(nameof(ID_KEYPADCONTROLSLOCK));
        public static readonly LovItem ID_LOCATION = new LovItem(nameof(ID_LOCATION));
        public static readonly LovItem ID_MANDOWNCLEAR = new LovItem(nameof(ID_MANDOWNCLEAR));
        public static readonly LovItem ID_SCAN_1 = new LovItem(nameof(ID_SCAN_1));
        public static readonly LovItem ID_TXINHIBIT = new LovItem(nameof(ID_TXINHIBIT));
        public static readonly LovItem ID_UNPROGRAMMED = new LovItem(nameof(ID_UNPROGRAMMED));
        public static readonly LovItem ID_VIRTUAL_PARTNER = new LovItem(nameof(ID_VIRTUAL_PARTNER));
        public static readonly LovItem ID_VOICE_CONTROL = new LovItem(nameof(ID_VOICE_CONTROL));
        public static readonly LovItem ID_VOLUMEDOWN = new LovItem(nameof(ID_VOLUMEDOWN));
        public static readonly LovItem ID_VOLUMEUP = new LovItem(nameof(ID_VOLUMEUP));
        public static readonly LovItem ID_ZONEBANKDOWN = new LovItem(nameof(ID_ZONEBANKDOWN));
        public static readonly LovItem ID_ZONEBANKUP = new LovItem(nameof(ID_ZONEBANKUP));
        public static readonly LovItem ID_ZONEDOWN = new LovItem(nameof(ID_ZONEDOWN));
        public static readonly LovItem ID_ZONEUP = new LovItem(nameof(ID_ZONEUP));
    }

    public static partial class RadErgoCfgSignalIndependentProductIndependentNonProgrammableButtonBCO_A19777_Lov
    {
        public static readonly LovItem ID_COMBINEDVOLUMEANDCHANNELCHANGE = new LovItem(nameof(ID_COMBINEDVOLUMEANDCHANNELCHANGE));
        public static readonly LovItem ID_DOWNARROW = new LovItem(nameof(ID_DOWNARROW));
        public static readonly LovItem ID_UPARROW = new LovItem(nameof(ID_UPARROW));
    }

    public static partial class RadErgoCfgSignalIndependentProductIndependentNonProgrammableButtonFeature_A19778_Lov
    {
        public static readonly LovItem ID_CP_NULL = new LovItem(nameof(ID_CP_NULL));
        public static readonly LovItem ID_VOLUMEUP = new LovItem(nameof(ID_VOLUMEUP));
    }

    public static partial class RadErgoCfgVAWide_A41497_Lov
    {
        public static readonly LovItem ID_TTS = new LovItem(nameof(ID_TTS));
    }

    public static partial class RadErgoCfgVAWide_A41499_Lov
    {
        public static readonly LovItem ID_TTS = new LovItem(nameof(ID_TTS));
    }

    public static partial class RadErgoCfgVAWide_A41500_Lov
    {
        public static readonly LovItem ID_TTS = new LovItem(nameof(ID_TTS));
    }

    public static partial class RadErgoCfgVAWide_A41501_Lov
    {
        public static readonly LovItem ID_TTS = new LovItem(nameof(ID_TTS));
    }

    public static partial class RadErgoCfgVAWide_A41502_Lov
    {
        public static readonly LovItem ID_TTS = new LovItem(nameof(ID_TTS));
    }

    public static partial class RadErgoCfgVAWide_A41503_Lov
    {
        public static readonly LovItem ID_TTS = new LovItem(nameof(ID_TTS));
    }

    public static partial class RadErgoCfgVAWide_A41504_Lov
    {
        public static readonly LovItem ID_TTS = new LovItem(nameof(ID_TTS));
    }

    public static partial class RadErgoCfgVAWide_A41505_Lov
    {
        public static readonly LovItem ID_TTS = new LovItem(nameof(ID_TTS));
    }

    public static partial class RadErgoCfgVAWide_A41506_Lov
    {
        public static readonly LovItem ID_TTS = new LovItem(nameof(ID_TTS));
    }

    public static partial class RadErgoControlO2MFKButtonPress_A42217_Lov
    {
        public static readonly LovItem ID_EMERGENCY = new LovItem(nameof(ID_EMERGENCY));
    }

    public static partial class RadErgoControlO2MFKFeatureAssignment_A41275_Lov
    {
        public static readonly LovItem ID_BLANK = new LovItem(nameof(ID_BLANK));
        public static readonly LovItem ID_VOLUMESELECT = new LovItem(nameof(ID_VOLUMESELECT));
    }

    public static partial class RadErgoControlO9ACBCOListBco_A36666_Lov
    {
        public static readonly LovItem ID_DATABUTTON_1 = new LovItem(nameof(ID_DATABUTTON_1));
    }

    public static partial class RadErgoControlSwitchsMFKFeatureAssignment_A38514_Lov
    {
        public static readonly LovItem ID_BLANK = new LovItem(nameof(ID_BLANK));
        public static readonly LovItem ID_VOLUMESELECT = new LovItem(nameof(ID_VOLUMESELECT));
    }

    public static partial class RadErgoWideAdvancedActiveMicForBTPTT_43051_Lov
    {
        public static readonly LovItem ID_RADIOMIC = new LovItem(nameof(ID_RADIOMIC));
        public static readonly LovItem ID_RSMMIC = new LovItem(nameof(ID_RSMMIC));
        public static readonly LovItem ID_WIRELESSMIC = new LovItem(nameof(ID_WIRELESSMIC));
        public static readonly LovItem ID_WIRELESSMICONLY = new LovItem(nameof(ID_WIRELESSMICONLY));
    }

    public static partial class RadErgoWideAdvancedZoneBankOperation_A37543_Lov
    {
        public static readonly LovItem ID_ENHANCED = new LovItem(nameof(ID_ENHANCED));
    }

    public static partial class RadErgoWideControlHeadAggregateCableLength_A38456_Lov
    {
        public static readonly LovItem ID_GREATERTHAN40M131FT = new LovItem(nameof(ID_GREATERTHAN40M131FT));
        public static readonly LovItem ID_UPTO40M131FT = new LovItem(nameof(ID_UPTO40M131FT));
    }

    public static partial class RadErgoWideControlHeadExpectedNumofControlHeads_A7982_Lov
    {
        public static readonly LovItem ID_1 = new LovItem(nameof(ID_1));
        public static readonly LovItem ID_2 = new LovItem(nameof(ID_2));
        public static readonly LovItem ID_3 = new LovItem(nameof(ID_3));
        public static readonly LovItem ID_4 = new LovItem(nameof(ID_4));
    }

    public static partial class RadErgoWideControlHeadMultipleControlHeadStyle_A8561_Lov
    {
        public static readonly LovItem ID_ALLACTIVE = new LovItem(nameof(ID_ALLACTIVE));
        public static readonly LovItem ID_ONEACTIVE = new LovItem(nameof(ID_ONEACTIVE));
    }

    public static partial class RadErgoWideDispMenu_A21430_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_EXITONLY = new LovItem(nameof(ID_EXITONLY));
        public static readonly LovItem ID_INACTIVITYEXIT = new LovItem(nameof(ID_INACTIVITYEXIT));
    }

    public static partial class RadErgoWidePASirenManualTone_A8464_Lov
    {
        public static readonly LovItem ID_AIRHORN_1 = new LovItem(nameof(ID_AIRHORN_1));
    }

    public static partial class RadErgoWidePASirenSirenOperation_A9139_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_PAONLY = new LovItem(nameof(ID_PAONLY));
        public static readonly LovItem ID_SIRENPA_1 = new LovItem(nameof(ID_SIRENPA_1));
    }

    public static partial class RadErgoWidePASirenSirenPAAfterReset_A9140_Lov
    {
        public static readonly LovItem ID_LASTSTATE = new LovItem(nameof(ID_LASTSTATE));
    }

    public static partial class RadInfoLabtoolPrimaryBands_A23987_Lov
    {
        public static readonly LovItem ID_GA00307VHFHP = new LovItem(nameof(ID_GA00307VHFHP));
        public static readonly LovItem ID_GA00342UHFR1HP = new LovItem(nameof(ID_GA00342UHFR1HP));
        public static readonly LovItem ID_QA005697800MHZ = new LovItem(nameof(ID_QA005697800MHZ));
        public static readonly LovItem ID_QA00570VHF = new LovItem(nameof(ID_QA00570VHF));
        public static readonly LovItem ID_QA00571UHFRANGE1 = new LovItem(nameof(ID_QA00571UHFRANGE1));
        public static readonly LovItem ID_QA00572UHFRANGE2 = new LovItem(nameof(ID_QA00572UHFRANGE2));
        public static readonly LovItem ID_QA03056900MHZ = new LovItem(nameof(ID_QA03056900MHZ));
        public static readonly LovItem ID_QA048328900MHZ = new LovItem(nameof(ID_QA048328900MHZ));
    }

    public static partial class RadInfoLabtoolQA00569_7800MHZ_A42596_Lov
    {
        public static readonly LovItem ID_700MHZ = new LovItem(nameof(ID_700MHZ));
        public static readonly LovItem ID_7800MHZ = new LovItem(nameof(ID_7800MHZ));
        public static readonly LovItem ID_800MHZ = new LovItem(nameof(ID_800MHZ));
        public static readonly LovItem ID_NONE = new LovItem(nameof(ID_NONE));
    }

    public static partial class RadInfoLabtoolSecondaryBands_A23988_Lov
    {
        public static readonly LovItem ID_GA00309VHFHP = new LovItem(nameof(ID_GA00309VHFHP));
        public static readonly LovItem ID_GA00344UHFR1HP = new LovItem(nameof(ID_GA00344UHFR1HP));
        public static readonly LovItem ID_NONE = new LovItem(nameof(ID_NONE));
        public static readonly LovItem ID_QA005737800MHZ = new LovItem(nameof(ID_QA005737800MHZ));
        public static readonly LovItem ID_QA00574VHF = new LovItem(nameof(ID_QA00574VHF));
        public static readonly LovItem ID_QA00575UHFRANGE1 = new LovItem(nameof(ID_QA00575UHFRANGE1));
        public static readonly LovItem ID_QA00576UHFRANGE2 = new LovItem(nameof(ID_QA00576UHFRANGE2));
    }

    public static partial class RadProfAlertTonesEnhancedMuteTonesOperation_A42150_Lov
    {
        public static readonly LovItem ID_ALLTONES = new LovItem(nameof(ID_ALLTONES));
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_KEYPADTONES = new LovItem(nameof(ID_KEYPADTONES));
        public static readonly LovItem ID_VATONES = new LovItem(nameof(ID_VATONES));
    }

    public static partial class RadProfAlertTonesMuteTonesOperation_A8562_Lov
    {
        public static readonly LovItem ID_ALLTONES = new LovItem(nameof(ID_ALLTONES));
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_KEYPADTONES = new LovItem(nameof(ID_KEYPADTONES));
    }

    public static partial class RadProfAlertTonesNewMuteTonesOperation_A42149_Lov
    {
        public static readonly LovItem ID_ALLTONES = new LovItem(nameof(ID_ALLTONES));
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_VATONES = new LovItem(nameof(ID_VATONES));
    }

    public static partial class RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291_Lov
    {
        public static readonly LovItem ID_AGGRESSIVE = new LovItem(nameof(ID_AGGRESSIVE));
        public static readonly LovItem ID_AUTO = new LovItem(nameof(ID_AUTO));
        public static readonly LovItem ID_NORMAL = new LovItem(nameof(ID_NORMAL));
        public static readonly LovItem ID_OFF = new LovItem(nameof(ID_OFF));
        public static readonly LovItem ID_XTREME1_SIDED = new LovItem(nameof(ID_XTREME1_SIDED));
    }

    public static partial class RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292_Lov
    {
        public static readonly LovItem ID_AGGRESSIVE = new LovItem(nameof(ID_AGGRESSIVE));
        public static readonly LovItem ID_AUTO = new LovItem(nameof(ID_AUTO));
        public static readonly LovItem ID_NORMAL = new LovItem(nameof(ID_NORMAL));
        public static readonly LovItem ID_OFF = new LovItem(nameof(ID_OFF));
        public static readonly LovItem ID_XTREME1_SIDED = new LovItem(nameof(ID_XTREME1_SIDED));
    }

    public static partial class RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194_Lov
    {
        public static readonly LovItem ID_AGGRESSIVE = new LovItem(nameof(ID_AGGRESSIVE));
        public static readonly LovItem ID_NORMAL = new LovItem(nameof(ID_NORMAL));
        public static readonly LovItem ID_OFF = new LovItem(nameof(ID_OFF));
    }

    public static partial class RadProfExternalMicWindNoiseReductionLevelSelection_A21511_Lov
    {
        public static readonly LovItem ID_AGGRESSIVE = new LovItem(nameof(ID_AGGRESSIVE));
        public static readonly LovItem ID_NORMAL = new LovItem(nameof(ID_NORMAL));
        public static readonly LovItem ID_OFF = new LovItem(nameof(ID_OFF));
    }

    public static partial class RadVipInputFeature_A21329_Lov
    {
        public static readonly LovItem ID_AUXSIRENSW = new LovItem(nameof(ID_AUXSIRENSW));
        public static readonly LovItem ID_BLANK = new LovItem(nameof(ID_BLANK));
        public static readonly LovItem ID_HORNRING = new LovItem(nameof(ID_HORNRING));
        public static readonly LovItem ID_MONITOR = new LovItem(nameof(ID_MONITOR));
        public static readonly LovItem ID_TXINHIBIT = new LovItem(nameof(ID_TXINHIBIT));
    }

    public static partial class RadVipOutputFeature_A20947_Lov
    {
        public static readonly LovItem ID_AUXCONTROL1 = new LovItem(nameof(ID_AUXCONTROL1));
        public static readonly LovItem ID_AUXCONTROL2 = new LovItem(nameof(ID_AUXCONTROL2));
        public static readonly LovItem ID_AUXCONTROL3 = new LovItem(nameof(ID_AUXCONTROL3));
        public static readonly LovItem ID_CHANNELACTIVITY = new LovItem(nameof(ID_CHANNELACTIVITY));
        public static readonly LovItem ID_EMERGENCYALARMRX = new LovItem(nameof(ID_EMERGENCYALARMRX));
        public static readonly LovItem ID_EXTTXATTENUATOR = new LovItem(nameof(ID_EXTTXATTENUATOR));
        public static readonly LovItem ID_FAILSOFT = new LovItem(nameof(ID_FAILSOFT));
        public static readonly LovItem ID_FRSPKRCONTROL = new LovItem(nameof(ID_FRSPKRCONTROL));
        public static readonly LovItem ID_GUNLOCK1_1 = new LovItem(nameof(ID_GUNLOCK1_1));
        public static readonly LovItem ID_GUNLOCK2_1 = new LovItem(nameof(ID_GUNLOCK2_1));
        public static readonly LovItem ID_GUNLOCK3_1 = new LovItem(nameof(ID_GUNLOCK3_1));
        public static readonly LovItem ID_HORN = new LovItem(nameof(ID_HORN));
        public static readonly LovItem ID_HORNRINGTRNS = new LovItem(nameof(ID_HORNRINGTRNS));
        public static readonly LovItem ID_LIGHTS = new LovItem(nameof(ID_LIGHTS));
        public static readonly LovItem ID_MOSCADCG = new LovItem(nameof(ID_MOSCADCG));
        public static readonly LovItem ID_MOSCADTXECM = new LovItem(nameof(ID_MOSCADTXECM));
        public static readonly LovItem ID_NULL = new LovItem(nameof(ID_NULL));
        public static readonly LovItem ID_OUTOFRANGE = new LovItem(nameof(ID_OUTOFRANGE));
        public static readonly LovItem ID_RSIAUTODIAL = new LovItem(nameof(ID_RSIAUTODIAL));
        public static readonly LovItem ID_SITETRUNKING = new LovItem(nameof(ID_SITETRUNKING));
        public static readonly LovItem ID_TXINHIBITSTATUS = new LovItem(nameof(ID_TXINHIBITSTATUS));
        public static readonly LovItem ID_VRMENABLED = new LovItem(nameof(ID_VRMENABLED));
    }

    public static partial class RadWideAdvancedAuxPTTAudioSource_A7529_Lov
    {
        public static readonly LovItem ID_AUX_TX = new LovItem(nameof(ID_AUX_TX));
    }

    public static partial class RadWideAdvancedRFModem_A8972_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
    }

    public static partial class RadWideAdvancedSmartLowBatteryAlert_A9165_Lov
    {
        public static readonly LovItem ID_EARLYWARNING = new LovItem(nameof(ID_EARLYWARNING));
        public static readonly LovItem ID_STANDARD = new LovItem(nameof(ID_STANDARD));
    }

    public static partial class RadWideAudioConfigurationLevel_42740_Lov
    {
        public static readonly LovItem ID_BASIC = new LovItem(nameof(ID_BASIC));
        public static readonly LovItem ID_ENHANCED = new LovItem(nameof(ID_ENHANCED));
    }

    public static partial class RadWideBluetoothBluetoothDropTimer_A37038_Lov
    {
        public static readonly LovItem ID_P_2HR = new LovItem(nameof(ID_P_2HR));
        public static readonly LovItem ID_P_4HR = new LovItem(nameof(ID_P_4HR));
        public static readonly LovItem ID_P_8HR = new LovItem(nameof(ID_P_8HR));
    }

    public static partial class RadWideBluetoothBluetoothPairingType_A37036_Lov
    {
        public static readonly LovItem ID_LFMPPSTANDARD = new LovItem(nameof(ID_LFMPPSTANDARD));
        public static readonly LovItem ID_STANDARD = new LovItem(nameof(ID_STANDARD));
    }

    public static partial class RadWideDualRadioEmergencyRadio_A42239_Lov
    {
        public static readonly LovItem ID_PRIMARYRADIO = new LovItem(nameof(ID_PRIMARYRADIO));
        public static readonly LovItem ID_SECONDARYRADIO = new LovItem(nameof(ID_SECONDARYRADIO));
        public static readonly LovItem ID_SELECTEDRADIO = new LovItem(nameof(ID_SELECTEDRADIO));
    }

    public static partial class RadWideDualRadioSelection_A42236_Lov
    {
        public static readonly LovItem ID_PRIMARYRADIO = new LovItem(nameof(ID_PRIMARYRADIO));
        public static readonly LovItem ID_SECONDARYRADIO = new LovItem(nameof(ID_SECONDARYRADIO));
        public static readonly LovItem ID_STANDALONERADIO = new LovItem(nameof(ID_STANDALONERADIO));
    }

    public static partial class RadWideFeaturesExtRFRoute_A43020_Lov
    {
        public static readonly LovItem ID_7800 = new LovItem(nameof(ID_7800));
        public static readonly LovItem ID_ALLBANDS = new LovItem(nameof(ID_ALLBANDS));
        public static readonly LovItem ID_UHF = new LovItem(nameof(ID_UHF));
        public static readonly LovItem ID_VHF = new LovItem(nameof(ID_VHF));
    }

    public static partial class RadWideFeaturesTargetChanOnOffHook_A42356_Lov
    {
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class RadWideFeaturesTargetZoneOnOffHook_A42355_Lov
    {
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class RadWideFeaturesVoiceControlPriority_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
    }

    public static partial class RadWideGenLightBarPatternRelay10_A36516_Lov
    {
        public static readonly LovItem ID_OFF = new LovItem(nameof(ID_OFF));
    }

    public static partial class RadWideGenLightBarPatternRelay1_A36506_Lov
    {
        public static readonly LovItem ID_OFF = new LovItem(nameof(ID_OFF));
    }

    public static partial class RadWideGenLightBarPatternRelay2_A36507_Lov
    {
        public static readonly LovItem ID_OFF = new LovItem(nameof(ID_OFF));
    }

    public static partial class RadWideGenLightBarPatternRelay3_A36508_Lov
    {
        public static readonly LovItem ID_OFF = new LovItem(nameof(ID_OFF));
    }

    public static partial class RadWideGenLightBarPatternRelay4_A36509_Lov
    {
        public static readonly LovItem ID_OFF = new LovItem(nameof(ID_OFF));
    }

    public static partial class RadWideGenLightBarPatternRelay5_A36510_Lov
    {
        public static readonly LovItem ID_OFF = new LovItem(nameof(ID_OFF));
    }

    public static partial class RadWideGenLightBarPatternRelay6_A36511_Lov
    {
        public static readonly LovItem ID_OFF = new LovItem(nameof(ID_OFF));
    }

    public static partial class RadWideGenLightBarPatternRelay7_A36512_Lov
    {
        public static readonly LovItem ID_OFF = new LovItem(nameof(ID_OFF));
    }

    public static partial class RadWideGenLightBarPatternRelay8_A36513_Lov
    {
        public static readonly LovItem ID_OFF = new LovItem(nameof(ID_OFF));
    }

    public static partial class RadWideGenLightBarPatternRelay9_A36515_Lov
    {
        public static readonly LovItem ID_OFF = new LovItem(nameof(ID_OFF));
    }

    public static partial class RadWideGeneralOwnerAdvancedKeyType_A38663_Lov
    {
        public static readonly LovItem ID_ADVANCEDSYSTEMKEY = new LovItem(nameof(ID_ADVANCEDSYSTEMKEY));
        public static readonly LovItem ID_ADVANCEDWACNKEY = new LovItem(nameof(ID_ADVANCEDWACNKEY));
    }

    public static partial class RadWideLabtoolDigitalAnalogBalance_A7851_Lov
    {
        public static readonly LovItem ID_PERPROFILE = new LovItem(nameof(ID_PERPROFILE));
        public static readonly LovItem ID_RADIOWIDE = new LovItem(nameof(ID_RADIOWIDE));
    }

    public static partial class RadWideLabtoolKeypadType_A8372_Lov
    {
        public static readonly LovItem ID_MENUALLKEYS = new LovItem(nameof(ID_MENUALLKEYS));
        public static readonly LovItem ID_MENUKEYS = new LovItem(nameof(ID_MENUKEYS));
        public static readonly LovItem ID_MENUNUMKEYS = new LovItem(nameof(ID_MENUNUMKEYS));
        public static readonly LovItem ID_MOBILEKEYSONLY = new LovItem(nameof(ID_MOBILEKEYSONLY));
    }

    public static partial class RadWideLabtoolRxBandSplitName_A24797_Lov
    {
        public static readonly LovItem ID_P_700M = new LovItem(nameof(ID_P_700M));
        public static readonly LovItem ID_P_700M_1 = new LovItem(nameof(ID_P_700M_1));
        public static readonly LovItem ID_P_700M_2 = new LovItem(nameof(ID_P_700M_2));
        public static readonly LovItem ID_P_800M = new LovItem(nameof(ID_P_800M));
        public static readonly LovItem ID_P_900M = new LovItem(nameof(ID_P_900M));
        public static readonly LovItem ID_UHF1 = new LovItem(nameof(ID_UHF1));
        public static readonly LovItem ID_UHF2 = new LovItem(nameof(ID_UHF2));
        public static readonly LovItem ID_VHF = new LovItem(nameof(ID_VHF));
    }

    public static partial class RadWideLabtoolTxBandSplitName_A24799_Lov
    {
        public static readonly LovItem ID_P_700M_1 = new LovItem(nameof(ID_P_700M_1));
        public static readonly LovItem ID_P_700M_2 = new LovItem(nameof(ID_P_700M_2));
        public static readonly LovItem ID_P_800M_1 = new LovItem(nameof(ID_P_800M_1));
        public static readonly LovItem ID_P_800M_2 = new LovItem(nameof(ID_P_800M_2));
        public static readonly LovItem ID_P_900M_1 = new LovItem(nameof(ID_P_900M_1));
        public static readonly LovItem ID_P_900M_2 = new LovItem(nameof(ID_P_900M_2));
        public static readonly LovItem ID_UHF1 = new LovItem(nameof(ID_UHF1));
        public static readonly LovItem ID_UHF2 = new LovItem(nameof(ID_UHF2));
        public static readonly LovItem ID_VHF = new LovItem(nameof(ID_VHF));
    }

    public static partial class RadWidePowerLevelBandFrequency_A41063_Lov
    {
        public static readonly LovItem ID_UHF1 = new LovItem(nameof(ID_UHF1));
    }

    public static partial class RadWideTransmitPowerLevelsBandSplitOverride_A41064_Lov
    {
        public static readonly LovItem ID_UHFR1 = new LovItem(nameof(ID_UHFR1));
        public static readonly LovItem ID_UHFR2 = new LovItem(nameof(ID_UHFR2));
    }

    public static partial class RadWideTransmitPowerLevelsTxPowerLevelConfigType_A41179_Lov
    {
        public static readonly LovItem ID_CNVTRKSPECIFICFORMINLOWONLY = new LovItem(nameof(ID_CNVTRKSPECIFICFORMINLOWONLY));
        public static readonly LovItem ID_GLOBAL = new LovItem(nameof(ID_GLOBAL));
    }

    public static partial class RadWideTxPowerLevelsNewBandPlan78MHzBandSelection_A41851_Lov
    {
        public static readonly LovItem ID_NEW = new LovItem(nameof(ID_NEW));
        public static readonly LovItem ID_OLD = new LovItem(nameof(ID_OLD));
    }

    public static partial class RadWideUserInformationandPasswordsSoftIDUsernameDisplayTextSize_A23453_Lov
    {
        public static readonly LovItem ID_20 = new LovItem(nameof(ID_20));
        public static readonly LovItem ID_8 = new LovItem(nameof(ID_8));
    }

    public static partial class RadioErgDispAdvanceStatusAutoExit_42158_Lov
    {
        public static readonly LovItem ID_ALWAYS = new LovItem(nameof(ID_ALWAYS));
    }

    public static partial class RadioErgoConfigAC3rdPartyNotification_A41510_Lov
    {
        public static readonly LovItem ID_NONE = new LovItem(nameof(ID_NONE));
    }

    public static partial class RadioErgoConfigACActionID_A36590_Lov
    {
        public static readonly LovItem ID_DIRECTMESSAGE = new LovItem(nameof(ID_DIRECTMESSAGE));
        public static readonly LovItem ID_DIRECTSTATUS = new LovItem(nameof(ID_DIRECTSTATUS));
        public static readonly LovItem ID_MODE = new LovItem(nameof(ID_MODE));
        public static readonly LovItem ID_MUTESSA = new LovItem(nameof(ID_MUTESSA));
        public static readonly LovItem ID_TEXTMESSAGE = new LovItem(nameof(ID_TEXTMESSAGE));
        public static readonly LovItem ID_TXPOWER = new LovItem(nameof(ID_TXPOWER));
        public static readonly LovItem ID_VOICEANNOUCEMENT = new LovItem(nameof(ID_VOICEANNOUCEMENT));
    }

    public static partial class RadioErgoConfigACActionType_A42871_Lov
    {
        public static readonly LovItem ID_AC_VIRTUAL_PARTNER = new LovItem(nameof(ID_AC_VIRTUAL_PARTNER));
        public static readonly LovItem ID_CONTROL = new LovItem(nameof(ID_CONTROL));
        public static readonly LovItem ID_EXITGEOFENCE = new LovItem(nameof(ID_EXITGEOFENCE));
        public static readonly LovItem ID_GENERAL = new LovItem(nameof(ID_GENERAL));
        public static readonly LovItem ID_PERSONNELACCOUNTABILITY = new LovItem(nameof(ID_PERSONNELACCOUNTABILITY));
    }

    public static partial class RadioErgoConfigACGeneralChannel_A36593_Lov
    {
        public static readonly LovItem ID_LASTCHANNEL = new LovItem(nameof(ID_LASTCHANNEL));
    }

    public static partial class RadioErgoConfigACGeneralErrStrategy_A36594_Lov
    {
        public static readonly LovItem ID_EXITUPONERROR = new LovItem(nameof(ID_EXITUPONERROR));
    }

    public static partial class RadioErgoConfigACRelayPattern_A36582_Lov
    {
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class RadioErgoConfigACSirenType_A36584_Lov
    {
        public static readonly LovItem ID_ALLOFF = new LovItem(nameof(ID_ALLOFF));
        public static readonly LovItem ID_HILOON = new LovItem(nameof(ID_HILOON));
        public static readonly LovItem ID_NOCHANGE = new LovItem(nameof(ID_NOCHANGE));
        public static readonly LovItem ID_SIRENOFF = new LovItem(nameof(ID_SIRENOFF));
    }

    public static partial class ReceiveAGCGroupSettingAccessory_Lov
    {
        public static readonly LovItem ID_CUSTOM = new LovItem(nameof(ID_CUSTOM));
        public static readonly LovItem ID_EXTENDED = new LovItem(nameof(ID_EXTENDED));
        public static readonly LovItem ID_NORMAL = new LovItem(nameof(ID_NORMAL));
        public static readonly LovItem ID_OFF = new LovItem(nameof(ID_OFF));
    }

    public static partial class ReceiveAGCGroupSettingInternal_Lov
    {
        public static readonly LovItem ID_CUSTOM = new LovItem(nameof(ID_CUSTOM));
        public static readonly LovItem ID_EXTENDED = new LovItem(nameof(ID_EXTENDED));
        public static readonly LovItem ID_NORMAL = new LovItem(nameof(ID_NORMAL));
        public static readonly LovItem ID_OFF = new LovItem(nameof(ID_OFF));
    }

    public static partial class ScanLstGeneralDesignatedDataTxRxType_A21525_Lov
    {
        public static readonly LovItem ID_FIXED = new LovItem(nameof(ID_FIXED));
        public static readonly LovItem ID_NONE = new LovItem(nameof(ID_NONE));
        public static readonly LovItem ID_SELECTEDCHANNEL = new LovItem(nameof(ID_SELECTEDCHANNEL));
    }

    public static partial class ScanLstGeneralDesignatedVoiceTxMemberType_A21524_Lov
    {
        public static readonly LovItem ID_FIXED = new LovItem(nameof(ID_FIXED));
        public static readonly LovItem ID_SELECTEDCHANNEL = new LovItem(nameof(ID_SELECTEDCHANNEL));
        public static readonly LovItem ID_TALKBACK = new LovItem(nameof(ID_TALKBACK));
    }

    public static partial class ScanLstGeneralPriority1Type_A8745_Lov
    {
        public static readonly LovItem ID_FIXED = new LovItem(nameof(ID_FIXED));
        public static readonly LovItem ID_OPERATORSELECT = new LovItem(nameof(ID_OPERATORSELECT));
        public static readonly LovItem ID_SELECTEDCHAN = new LovItem(nameof(ID_SELECTEDCHAN));
    }

    public static partial class ScanLstGeneralPriority2Type_A8748_Lov
    {
        public static readonly LovItem ID_FIXED = new LovItem(nameof(ID_FIXED));
        public static readonly LovItem ID_OPERATORSELECT = new LovItem(nameof(ID_OPERATORSELECT));
        public static readonly LovItem ID_SELECTEDCHAN = new LovItem(nameof(ID_SELECTEDCHAN));
    }

    public static partial class ScanLstGeneralScanType_A9058_Lov
    {
        public static readonly LovItem ID_CONVENTIONAL = new LovItem(nameof(ID_CONVENTIONAL));
        public static readonly LovItem ID_INTELLIGENTPRIORITY = new LovItem(nameof(ID_INTELLIGENTPRIORITY));
        public static readonly LovItem ID_MULTISYSTEMTALKGROUP = new LovItem(nameof(ID_MULTISYSTEMTALKGROUP));
        public static readonly LovItem ID_PRIORITYMON = new LovItem(nameof(ID_PRIORITYMON));
        public static readonly LovItem ID_VOTINGSCAN = new LovItem(nameof(ID_VOTINGSCAN));
    }

    public static partial class ScanLstGeneralType_A9578_Lov
    {
        public static readonly LovItem ID_ASTRO25 = new LovItem(nameof(ID_ASTRO25));
        public static readonly LovItem ID_II = new LovItem(nameof(ID_II));
    }

    public static partial class ScanLstScanListChannel_A7620_Lov
    {
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class ScanLstScanListZone_A9718_Lov
    {
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class ScanOffAnnouncementID_A22252_Lov
    {
        public static readonly LovItem ID_TTS = new LovItem(nameof(ID_TTS));
    }

    public static partial class ScanOnAnnouncementID_A22250_Lov
    {
        public static readonly LovItem ID_TTS = new LovItem(nameof(ID_TTS));
    }

    public static partial class SecKmfProfASTROOTARInformationOTARRxSecurityLevel_A8674_Lov
    {
        public static readonly LovItem ID_ENHANCED = new LovItem(nameof(ID_ENHANCED));
    }

    public static partial class SecKmfProfASTROOTARInformationOTARTxSecurityLevel_A8677_Lov
    {
        public static readonly LovItem ID_ENHANCED = new LovItem(nameof(ID_ENHANCED));
    }

    public static partial class SecKmfProfASTROOTARInformationResponseKind_A8947_Lov
    {
        public static readonly LovItem ID_CONFIRMED = new LovItem(nameof(ID_CONFIRMED));
    }

    public static partial class SecWideFeaturesClearAlertTones_A9524_Lov
    {
        public static readonly LovItem ID_RXONLY = new LovItem(nameof(ID_RXONLY));
        public static readonly LovItem ID_TXRX = new LovItem(nameof(ID_TXRX));
    }

    public static partial class SecWideGeneralSecureOperation_A9067_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_HARDWARE = new LovItem(nameof(ID_HARDWARE));
        public static readonly LovItem ID_SOFTWARE = new LovItem(nameof(ID_SOFTWARE));
    }

    public static partial class SecWideMultikeyDisplayOnModeChange_A7877_Lov
    {
        public static readonly LovItem ID_KEYSETNAME = new LovItem(nameof(ID_KEYSETNAME));
    }

    public static partial class SecWideMultikeyDisplayOnPTT_A7879_Lov
    {
        public static readonly LovItem ID_KEYSETNAME = new LovItem(nameof(ID_KEYSETNAME));
    }

    public static partial class SecWideMultikeyDisplayOnSecureSwitchSelect_A7881_Lov
    {
        public static readonly LovItem ID_KEYSETNAME = new LovItem(nameof(ID_KEYSETNAME));
    }

    public static partial class SecureWideKeyloadingSource_43204_Lov
    {
        public static readonly LovItem ID_ENCRYPTIONKEYLIST = new LovItem(nameof(ID_ENCRYPTIONKEYLIST));
        public static readonly LovItem ID_KVL = new LovItem(nameof(ID_KVL));
    }

    public static partial class SiteSelectableAlertListConfigurationType_A42058_Lov
    {
        public static readonly LovItem ID_DECODEENACODE = new LovItem(nameof(ID_DECODEENACODE));
        public static readonly LovItem ID_DECODEONLY = new LovItem(nameof(ID_DECODEONLY));
    }

    public static partial class SiteSelectableAlertList_A42060_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
    }

    public static partial class SwitchConventionalSwitchTablePosition1Feature_A19655_Lov
    {
        public static readonly LovItem ID_SECURETXSELECT = new LovItem(nameof(ID_SECURETXSELECT));
    }

    public static partial class SwitchConventionalSwitchesPosition1_A12643_Lov
    {
        public static readonly LovItem ID_BLANK = new LovItem(nameof(ID_BLANK));
        public static readonly LovItem ID_IGNITIONONLYPOWERUP = new LovItem(nameof(ID_IGNITIONONLYPOWERUP));
        public static readonly LovItem ID_PTTTXINHIBIT = new LovItem(nameof(ID_PTTTXINHIBIT));
        public static readonly LovItem ID_REQUIRED = new LovItem(nameof(ID_REQUIRED));
        public static readonly LovItem ID_SOFTPOWEROFF = new LovItem(nameof(ID_SOFTPOWEROFF));
        public static readonly LovItem ID_TXINHIBIT = new LovItem(nameof(ID_TXINHIBIT));
    }

    public static partial class SwitchConventionalSwitchesPosition1_A7734_Lov
    {
        public static readonly LovItem ID_BLANK = new LovItem(nameof(ID_BLANK));
        public static readonly LovItem ID_CHANNELSELECT = new LovItem(nameof(ID_CHANNELSELECT));
        public static readonly LovItem ID_CLEARTXSELECT = new LovItem(nameof(ID_CLEARTXSELECT));
        public static readonly LovItem ID_KEYPADCONTROLSLOCK = new LovItem(nameof(ID_KEYPADCONTROLSLOCK));
        public static readonly LovItem ID_SCANLISTPRGM = new LovItem(nameof(ID_SCANLISTPRGM));
        public static readonly LovItem ID_SCAN_1 = new LovItem(nameof(ID_SCAN_1));
        public static readonly LovItem ID_SECURETXSELECT = new LovItem(nameof(ID_SECURETXSELECT));
        public static readonly LovItem ID_TALKAROUNDDIRECT = new LovItem(nameof(ID_TALKAROUNDDIRECT));
        public static readonly LovItem ID_TXINHIBIT = new LovItem(nameof(ID_TXINHIBIT));
        public static readonly LovItem ID_TXINHIBITDISABLED = new LovItem(nameof(ID_TXINHIBITDISABLED));
        public static readonly LovItem ID_TXLOWPOWER = new LovItem(nameof(ID_TXLOWPOWER));
        public static readonly LovItem ID_ZONESELECT = new LovItem(nameof(ID_ZONESELECT));
    }

    public static partial class SwitchConventionalSwitchesPosition2_A7735_Lov
    {
        public static readonly LovItem ID_BLANK = new LovItem(nameof(ID_BLANK));
        public static readonly LovItem ID_CHANNELSELECT = new LovItem(nameof(ID_CHANNELSELECT));
        public static readonly LovItem ID_CLEARTXSELECT = new LovItem(nameof(ID_CLEARTXSELECT));
        public static readonly LovItem ID_KEYPADCONTROLSLOCK = new LovItem(nameof(ID_KEYPADCONTROLSLOCK));
        public static readonly LovItem ID_SCANLISTPRGM = new LovItem(nameof(ID_SCANLISTPRGM));
        public static readonly LovItem ID_SCAN_1 = new LovItem(nameof(ID_SCAN_1));
        public static readonly LovItem ID_SECURETXSELECT = new LovItem(nameof(ID_SECURETXSELECT));
        public static readonly LovItem ID_TALKAROUNDDIRECT = new LovItem(nameof(ID_TALKAROUNDDIRECT));
        public static readonly LovItem ID_TXINHIBIT = new LovItem(nameof(ID_TXINHIBIT));
        public static readonly LovItem ID_TXINHIBITDISABLED = new LovItem(nameof(ID_TXINHIBITDISABLED));
        public static readonly LovItem ID_TXLOWPOWER = new LovItem(nameof(ID_TXLOWPOWER));
        public static readonly LovItem ID_ZONESELECT = new LovItem(nameof(ID_ZONESELECT));
    }

    public static partial class SwitchConventionalSwitchesPosition3_A7737_Lov
    {
        public static readonly LovItem ID_CHANNELSELECT = new LovItem(nameof(ID_CHANNELSELECT));
        public static readonly LovItem ID_CLEARTXSELECT = new LovItem(nameof(ID_CLEARTXSELECT));
        public static readonly LovItem ID_KEYPADCONTROLSLOCK = new LovItem(nameof(ID_KEYPADCONTROLSLOCK));
        public static readonly LovItem ID_SCANLISTPRGM = new LovItem(nameof(ID_SCANLISTPRGM));
        public static readonly LovItem ID_SCAN_1 = new LovItem(nameof(ID_SCAN_1));
        public static readonly LovItem ID_SECURETXSELECT = new LovItem(nameof(ID_SECURETXSELECT));
        public static readonly LovItem ID_TALKAROUNDDIRECT = new LovItem(nameof(ID_TALKAROUNDDIRECT));
        public static readonly LovItem ID_TXINHIBIT = new LovItem(nameof(ID_TXINHIBIT));
        public static readonly LovItem ID_TXINHIBITDISABLED = new LovItem(nameof(ID_TXINHIBITDISABLED));
        public static readonly LovItem ID_ZONESELECT = new LovItem(nameof(ID_ZONESELECT));
    }

    public static partial class SwitchConventionalSwitchesPosition4_A21530_Lov
    {
        public static readonly LovItem ID_BLANK = new LovItem(nameof(ID_BLANK));
        public static readonly LovItem ID_CHANNELSELECT = new LovItem(nameof(ID_CHANNELSELECT));
        public static readonly LovItem ID_CLEARTXSELECT = new LovItem(nameof(ID_CLEARTXSELECT));
        public static readonly LovItem ID_KEYPADCONTROLSLOCK = new LovItem(nameof(ID_KEYPADCONTROLSLOCK));
        public static readonly LovItem ID_SCANLISTPRGM = new LovItem(nameof(ID_SCANLISTPRGM));
        public static readonly LovItem ID_SCAN_1 = new LovItem(nameof(ID_SCAN_1));
        public static readonly LovItem ID_SECURETXSELECT = new LovItem(nameof(ID_SECURETXSELECT));
        public static readonly LovItem ID_TALKAROUNDDIRECT = new LovItem(nameof(ID_TALKAROUNDDIRECT));
        public static readonly LovItem ID_TXINHIBIT = new LovItem(nameof(ID_TXINHIBIT));
        public static readonly LovItem ID_TXINHIBITDISABLED = new LovItem(nameof(ID_TXINHIBITDISABLED));
        public static readonly LovItem ID_ZONESELECT = new LovItem(nameof(ID_ZONESELECT));
    }

    public static partial class SwitchConventionalSwitchesPosition5_A21531_Lov
    {
        public static readonly LovItem ID_BLANK = new LovItem(nameof(ID_BLANK));
        public static readonly LovItem ID_CHANNELSELECT = new LovItem(nameof(ID_CHANNELSELECT));
        public static readonly LovItem ID_KEYPADCONTROLSLOCK = new LovItem(nameof(ID_KEYPADCONTROLSLOCK));
        public static readonly LovItem ID_SCAN_1 = new LovItem(nameof(ID_SCAN_1));
        public static readonly LovItem ID_TALKAROUNDDIRECT = new LovItem(nameof(ID_TALKAROUNDDIRECT));
        public static readonly LovItem ID_ZONESELECT = new LovItem(nameof(ID_ZONESELECT));
    }

    public static partial class SwitchGeneralRotaryControl_A8984_Lov
    {
        public static readonly LovItem ID_CHANNELSUBSELECT = new LovItem(nameof(ID_CHANNELSUBSELECT));
        public static readonly LovItem ID_ZONESYSSELECT = new LovItem(nameof(ID_ZONESYSSELECT));
    }

    public static partial class SwitchTrunkingSwitchTablePosition1Feature_A21004_Lov
    {
        public static readonly LovItem ID_SECURETXSELECT = new LovItem(nameof(ID_SECURETXSELECT));
    }

    public static partial class SwitchTrunkingSwitchesPosition1_A9466_Lov
    {
        public static readonly LovItem ID_BLANK = new LovItem(nameof(ID_BLANK));
        public static readonly LovItem ID_CHANNELSELECT = new LovItem(nameof(ID_CHANNELSELECT));
        public static readonly LovItem ID_CLEARTXSELECT = new LovItem(nameof(ID_CLEARTXSELECT));
        public static readonly LovItem ID_KEYPADCONTROLSLOCK = new LovItem(nameof(ID_KEYPADCONTROLSLOCK));
        public static readonly LovItem ID_SCANLISTPRGM = new LovItem(nameof(ID_SCANLISTPRGM));
        public static readonly LovItem ID_SCAN_1 = new LovItem(nameof(ID_SCAN_1));
        public static readonly LovItem ID_SECURETXSELECT = new LovItem(nameof(ID_SECURETXSELECT));
        public static readonly LovItem ID_TALKAROUNDDIRECT = new LovItem(nameof(ID_TALKAROUNDDIRECT));
        public static readonly LovItem ID_TXINHIBIT = new LovItem(nameof(ID_TXINHIBIT));
        public static readonly LovItem ID_TXINHIBITDISABLED = new LovItem(nameof(ID_TXINHIBITDISABLED));
        public static readonly LovItem ID_TXLOWPOWER = new LovItem(nameof(ID_TXLOWPOWER));
        public static readonly LovItem ID_ZONESELECT = new LovItem(nameof(ID_ZONESELECT));
    }

    public static partial class SwitchTrunkingSwitchesPosition2_A9467_Lov
    {
        public static readonly LovItem ID_BLANK = new LovItem(nameof(ID_BLANK));
        public static readonly LovItem ID_CHANNELSELECT = new LovItem(nameof(ID_CHANNELSELECT));
        public static readonly LovItem ID_CLEARTXSELECT = new LovItem(nameof(ID_CLEARTXSELECT));
        public static readonly LovItem ID_KEYPADCONTROLSLOCK = new LovItem(nameof(ID_KEYPADCONTROLSLOCK));
        public static readonly LovItem ID_SCANLISTPRGM = new LovItem(nameof(ID_SCANLISTPRGM));
        public static readonly LovItem ID_SCAN_1 = new LovItem(nameof(ID_SCAN_1));
        public static readonly LovItem ID_SECURETXSELECT = new LovItem(nameof(ID_SECURETXSELECT));
        public static readonly LovItem ID_TALKAROUNDDIRECT = new LovItem(nameof(ID_TALKAROUNDDIRECT));
        public static readonly LovItem ID_TXINHIBIT = new LovItem(nameof(ID_TXINHIBIT));
        public static readonly LovItem ID_TXINHIBITDISABLED = new LovItem(nameof(ID_TXINHIBITDISABLED));
        public static readonly LovItem ID_TXLOWPOWER = new LovItem(nameof(ID_TXLOWPOWER));
        public static readonly LovItem ID_ZONESELECT = new LovItem(nameof(ID_ZONESELECT));
    }

    public static partial class SwitchTrunkingSwitchesPosition3_A9468_Lov
    {
        public static readonly LovItem ID_BLANK = new LovItem(nameof(ID_BLANK));
        public static readonly LovItem ID_CHANNELSELECT = new LovItem(nameof(ID_CHANNELSELECT));
        public static readonly LovItem ID_CLEARTXSELECT = new LovItem(nameof(ID_CLEARTXSELECT));
        public static readonly LovItem ID_KEYPADCONTROLSLOCK = new LovItem(nameof(ID_KEYPADCONTROLSLOCK));
        public static readonly LovItem ID_SCANLISTPRGM = new LovItem(nameof(ID_SCANLISTPRGM));
        public static readonly LovItem ID_SCAN_1 = new LovItem(nameof(ID_SCAN_1));
        public static readonly LovItem ID_SECURETXSELECT = new LovItem(nameof(ID_SECURETXSELECT));
        public static readonly LovItem ID_TXINHIBIT = new LovItem(nameof(ID_TXINHIBIT));
        public static readonly LovItem ID_TXINHIBITDISABLED = new LovItem(nameof(ID_TXINHIBITDISABLED));
        public static readonly LovItem ID_ZONESELECT = new LovItem(nameof(ID_ZONESELECT));
    }

    public static partial class SwitchTrunkingSwitchesPosition4_A21534_Lov
    {
        public static readonly LovItem ID_BLANK = new LovItem(nameof(ID_BLANK));
        public static readonly LovItem ID_CHANNELSELECT = new LovItem(nameof(ID_CHANNELSELECT));
        public static readonly LovItem ID_CLEARTXSELECT = new LovItem(nameof(ID_CLEARTXSELECT));
        public static readonly LovItem ID_KEYPADCONTROLSLOCK = new LovItem(nameof(ID_KEYPADCONTROLSLOCK));
        public static readonly LovItem ID_SCANLISTPRGM = new LovItem(nameof(ID_SCANLISTPRGM));
        public static readonly LovItem ID_SCAN_1 = new LovItem(nameof(ID_SCAN_1));
        public static readonly LovItem ID_SECURETXSELECT = new LovItem(nameof(ID_SECURETXSELECT));
        public static readonly LovItem ID_TXINHIBIT = new LovItem(nameof(ID_TXINHIBIT));
        public static readonly LovItem ID_TXINHIBITDISABLED = new LovItem(nameof(ID_TXINHIBITDISABLED));
        public static readonly LovItem ID_ZONESELECT = new LovItem(nameof(ID_ZONESELECT));
    }

    public static partial class SwitchTrunkingSwitchesPosition5_A21535_Lov
    {
        public static readonly LovItem ID_BLANK = new LovItem(nameof(ID_BLANK));
        public static readonly LovItem ID_CHANNELSELECT = new LovItem(nameof(ID_CHANNELSELECT));
        public static readonly LovItem ID_CLEARTXSELECT = new LovItem(nameof(ID_CLEARTXSELECT));
        public static readonly LovItem ID_KEYPADCONTROLSLOCK = new LovItem(nameof(ID_KEYPADCONTROLSLOCK));
        public static readonly LovItem ID_SCANLISTPRGM = new LovItem(nameof(ID_SCANLISTPRGM));
        public static readonly LovItem ID_SCAN_1 = new LovItem(nameof(ID_SCAN_1));
        public static readonly LovItem ID_SECURETXSELECT = new LovItem(nameof(ID_SECURETXSELECT));
        public static readonly LovItem ID_TXINHIBIT = new LovItem(nameof(ID_TXINHIBIT));
        public static readonly LovItem ID_TXINHIBITDISABLED = new LovItem(nameof(ID_TXINHIBITDISABLED));
        public static readonly LovItem ID_ZONESELECT = new LovItem(nameof(ID_ZONESELECT));
    }

    public static partial class TrkEmerProEmergencyAutoTransmitMode_A22567_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_EMERGENCYVIASILENTAUDIO = new LovItem(nameof(ID_EMERGENCYVIASILENTAUDIO));
        public static readonly LovItem ID_HOTMICEMERGENCY = new LovItem(nameof(ID_HOTMICEMERGENCY));
    }

    public static partial class TrkEmerProfGeneralEmergencyOperation_A7926_Lov
    {
        public static readonly LovItem ID_ALARMANDCALL = new LovItem(nameof(ID_ALARMANDCALL));
        public static readonly LovItem ID_ALARMONLY = new LovItem(nameof(ID_ALARMONLY));
        public static readonly LovItem ID_CALLONLY = new LovItem(nameof(ID_CALLONLY));
    }

    public static partial class TrkEmerProfGeneralEmergencyTalkback_A9268_Lov
    {
        public static readonly LovItem ID_REVERT = new LovItem(nameof(ID_REVERT));
    }

    public static partial class TrkEmerProfGeneralSecureClearStrapping_A9092_Lov
    {
        public static readonly LovItem ID_CLEAR = new LovItem(nameof(ID_CLEAR));
    }

    public static partial class TrkPerAnnouncementGroupAGSecureClearStrapping_A9089_Lov
    {
        public static readonly LovItem ID_CLEAR = new LovItem(nameof(ID_CLEAR));
    }

    public static partial class TrkPerCallPageCallAlertPageOperation_A7597_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
    }

    public static partial class TrkPerCallPagePrivateCallOperation_A8759_Lov
    {
        public static readonly LovItem ID_LISTONLY = new LovItem(nameof(ID_LISTONLY));
        public static readonly LovItem ID_RESPONLY = new LovItem(nameof(ID_RESPONLY));
        public static readonly LovItem ID_UNLIMITED = new LovItem(nameof(ID_UNLIMITED));
    }

    public static partial class TrkPerCallPagePrivateCallType_A8760_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_PCWITHCA = new LovItem(nameof(ID_PCWITHCA));
    }

    public static partial class TrkPerFeatureBackupPTTOperation_A43628_Lov
    {
        public static readonly LovItem ID_BROADBAND_ONLY = new LovItem(nameof(ID_BROADBAND_ONLY));
        public static readonly LovItem ID_LMR_PREFERRED = new LovItem(nameof(ID_LMR_PREFERRED));
    }

    public static partial class TrkPerFeaturesDVRSProf_A41796_Lov
    {
        public static readonly LovItem ID_DVRSDISABLED = new LovItem(nameof(ID_DVRSDISABLED));
    }

    public static partial class TrkPerFeaturesOTARadioAliasType_42854_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
    }

    public static partial class TrkPerFeaturesScanListSelection_A9053_Lov
    {
        public static readonly LovItem ID_NONE_1 = new LovItem(nameof(ID_NONE_1));
    }

    public static partial class TrkPerGeneralDisableTransmitMode_A41742_Lov
    {
        public static readonly LovItem ID_TGAGDISABLED = new LovItem(nameof(ID_TGAGDISABLED));
    }

    public static partial class TrkPerGeneralEmergencyRevertType_A41914_Lov
    {
        public static readonly LovItem ID_SYSTEMREVERT = new LovItem(nameof(ID_SYSTEMREVERT));
    }

    public static partial class TrkPerGeneralFailsoftType_A8599_Lov
    {
        public static readonly LovItem ID_TALKGROUP = new LovItem(nameof(ID_TALKGROUP));
    }

    public static partial class TrkPerGeneralRevertChannel_A41917_Lov
    {
        public static readonly LovItem ID_NONE_1 = new LovItem(nameof(ID_NONE_1));
    }

    public static partial class TrkPerLabtoolTrunkingEmergencyProfileCompositeItemID_A19980_Lov
    {
        public static readonly LovItem ID_EMERGENCYTXDISABLED_1 = new LovItem(nameof(ID_EMERGENCYTXDISABLED_1));
    }

    public static partial class TrkPerPreferredSitesWildcard_A43586_Lov
    {
        public static readonly LovItem ID_ANYRFSS = new LovItem(nameof(ID_ANYRFSS));
        public static readonly LovItem ID_ANYSITE = new LovItem(nameof(ID_ANYSITE));
        public static readonly LovItem ID_ANYSYSTEM = new LovItem(nameof(ID_ANYSYSTEM));
        public static readonly LovItem ID_NOWILDCARD = new LovItem(nameof(ID_NOWILDCARD));
    }

    public static partial class TrkPerTalkgroupSecureClearStrapping_A9095_Lov
    {
        public static readonly LovItem ID_CLEAR = new LovItem(nameof(ID_CLEAR));
    }

    public static partial class TrkSysASTRO25ChannelIDTransmitOffsetSign_A9417_Lov
    {
        public static readonly LovItem ID_P__2 = new LovItem(nameof(ID_P__2));
    }

    public static partial class TrkSysFeaturesChannel_A7647_Lov
    {
        public static readonly LovItem ID_NONE_1 = new LovItem(nameof(ID_NONE_1));
    }

    public static partial class TrkSysFeaturesICUAReset_A8249_Lov
    {
        public static readonly LovItem ID_MANUAL = new LovItem(nameof(ID_MANUAL));
    }

    public static partial class TrkSysFeaturesTextMessagingService_A9373_Lov
    {
        public static readonly LovItem ID_LISTONLY = new LovItem(nameof(ID_LISTONLY));
        public static readonly LovItem ID_NONE = new LovItem(nameof(ID_NONE));
        public static readonly LovItem ID_UNLIMITED = new LovItem(nameof(ID_UNLIMITED));
    }

    public static partial class TrkSysFeaturesTxPowerLevel_A9557_Lov
    {
        public static readonly LovItem ID_HIGH = new LovItem(nameof(ID_HIGH));
    }

    public static partial class TrkSysFeaturesZone_A9717_Lov
    {
        public static readonly LovItem ID_NONE_1 = new LovItem(nameof(ID_NONE_1));
    }

    public static partial class TrkSysGeneralCoverageType_A7782_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_INTERWACNROAMING = new LovItem(nameof(ID_INTERWACNROAMING));
        public static readonly LovItem ID_INTRAWACNROAMING = new LovItem(nameof(ID_INTRAWACNROAMING));
        public static readonly LovItem ID_SMARTZONEOMNILINK = new LovItem(nameof(ID_SMARTZONEOMNILINK));
        public static readonly LovItem ID_SMARTZONE_1 = new LovItem(nameof(ID_SMARTZONE_1));
    }

    public static partial class TrkSysGeneralDataProfileSelection_A19449_Lov
    {
        public static readonly LovItem ID_DATADISABLED = new LovItem(nameof(ID_DATADISABLED));
    }

    public static partial class TrkSysGeneralSystemKeyType_A38853_Lov
    {
        public static readonly LovItem ID_SYSTEMKEY = new LovItem(nameof(ID_SYSTEMKEY));
        public static readonly LovItem ID_WACNKEY = new LovItem(nameof(ID_WACNKEY));
    }

    public static partial class TrkSysOneTouchFeature_A8614_Lov
    {
        public static readonly LovItem ID_CALLALERT = new LovItem(nameof(ID_CALLALERT));
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_PHONE = new LovItem(nameof(ID_PHONE));
        public static readonly LovItem ID_PRIVATECALL = new LovItem(nameof(ID_PRIVATECALL));
        public static readonly LovItem ID_STATUS = new LovItem(nameof(ID_STATUS));
    }

    public static partial class TrkSysSecureMultikeyDynamicSecureClearStrapping_43489_Lov
    {
        public static readonly LovItem ID_CLEAR = new LovItem(nameof(ID_CLEAR));
    }

    public static partial class TrkSysSecureMultikeyFailsoftSecureClearStrapping_43479_Lov
    {
        public static readonly LovItem ID_CLEAR = new LovItem(nameof(ID_CLEAR));
    }

    public static partial class TrkSysSecureMultikeyInterconnectSecureClearStrapping_43478_Lov
    {
        public static readonly LovItem ID_CLEAR = new LovItem(nameof(ID_CLEAR));
    }

    public static partial class TrkSysSecureMultikeyPrivateCallSecureClearStrapping_43477_Lov
    {
        public static readonly LovItem ID_CLEAR = new LovItem(nameof(ID_CLEAR));
    }

    public static partial class TrkSysSecureMultikeyVirtualPartnerSecureClearStrapping_Lov
    {
        public static readonly LovItem ID_CLEAR = new LovItem(nameof(ID_CLEAR));
    }

    public static partial class TrkSysSiteAliasSiteAliasType_A41343_Lov
    {
        public static readonly LovItem ID_SITE = new LovItem(nameof(ID_SITE));
        public static readonly LovItem ID_SYSTEM = new LovItem(nameof(ID_SYSTEM));
    }

    public static partial class TxInhibitOffAnnouncementID_A22262_Lov
    {
        public static readonly LovItem ID_TTS = new LovItem(nameof(ID_TTS));
    }

    public static partial class TxInhibitOnAnnouncementID_A22260_Lov
    {
        public static readonly LovItem ID_TTS = new LovItem(nameof(ID_TTS));
    }

    public static partial class UclAstro25TrkHotList_CallID_a00038_Lov
    {
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class UclAstro25TrkHotList_ContactAlias_A00037_Lov
    {
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class UclAstro25Trk_SystemAlias_A00010_Lov
    {
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class UclAstroCnvHotList_CallID_A00044_Lov
    {
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class UclAstroCnvHotList_ContactAlias_A00043_Lov
    {
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class UclAstroCnv_ListinfoCallType_A00025_Lov
    {
        public static readonly LovItem ID_GROUP = new LovItem(nameof(ID_GROUP));
        public static readonly LovItem ID_INDIVIDUAL = new LovItem(nameof(ID_INDIVIDUAL));
    }

    public static partial class UclAstroCnv_SystemAlias_A00022_Lov
    {
        public static readonly LovItem ID_CUSTOMIZED = new LovItem(nameof(ID_CUSTOMIZED));
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class UclMDCCnvHotList_CallID_A00047_Lov
    {
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class UclMDCCnvHotList_ContactAlias_A00046_Lov
    {
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class UclMDCCnv_SystemAlias_A00028_Lov
    {
        public static readonly LovItem ID_CUSTOMIZED = new LovItem(nameof(ID_CUSTOMIZED));
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class UclPhoneHotList_CallID_A00050_Lov
    {
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class UclPhoneHotList_ContactAlias_A00049_Lov
    {
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class UclPhone_ListinfoPhoneCategory_A00034_Lov
    {
        public static readonly LovItem ID_MOBILE = new LovItem(nameof(ID_MOBILE));
    }

    public static partial class UclT2TrkHotList_CallID_A00041_Lov
    {
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class UclT2TrkHotList_ContactAlias_A00040_Lov
    {
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class UclT2Trk_SystemAlias_A00017_Lov
    {
        public static readonly LovItem ID_CUSTOMIZED = new LovItem(nameof(ID_CUSTOMIZED));
        public static readonly LovItem ID_UNASSIGNED = new LovItem(nameof(ID_UNASSIGNED));
    }

    public static partial class UclWideGen_ContactDataOrder_A00005_Lov
    {
        public static readonly LovItem ID_Conv_ASTRO = new LovItem(nameof(ID_Conv_ASTRO));
        public static readonly LovItem ID_Trunk_A25 = new LovItem(nameof(ID_Trunk_A25));
        public static readonly LovItem ID_Trunk_T2 = new LovItem(nameof(ID_Trunk_T2));
    }

    public static partial class VoiceAnnouncementEncodeType_Lov
    {
        public static readonly LovItem ID_AMR = new LovItem(nameof(ID_AMR));
    }

    public static partial class WrongBatteryOnAnnouncementID_43251_Lov
    {
        public static readonly LovItem ID_TTS = new LovItem(nameof(ID_TTS));
    }

    public static partial class ZnChanCfgChannelsChannelType_A22241_Lov
    {
        public static readonly LovItem ID_CNV = new LovItem(nameof(ID_CNV));
        public static readonly LovItem ID_TRK = new LovItem(nameof(ID_TRK));
    }

    public static partial class ZnChanCfgChannelsConventionalChannelReference_A20560_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
    }

    public static partial class ZnChanCfgChannelsRadioProfileCompositeItemNameID_A20192_Lov
    {
        public static readonly LovItem ID_LASTSELECTED = new LovItem(nameof(ID_LASTSELECTED));
    }

    public static partial class ZnChanCfgChannelsTalkgroup_A9276_Lov
    {
        public static readonly LovItem ID_ATG = new LovItem(nameof(ID_ATG));
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
        public static readonly LovItem ID_DYN = new LovItem(nameof(ID_DYN));
    }

    public static partial class ZoneChannelAssignmentRSIMode_A41831_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem(nameof(ID_DISABLED));
    }

    public static partial class ZoneVoiceAnnouncementID_A21514_Lov
    {
        public static readonly LovItem ID_TTS = new LovItem(nameof(ID_TTS));
    }
}
