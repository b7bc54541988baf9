// Stand-in for the generated node-name constants (ASTRO.RadioFeatures.Consts) that the mobile
// control-head rules read: each constant holds the name of the record set or field it is named after.
namespace ASTRO.RadioFeatures.Consts
{
    /// <summary>Field names of the control-head buttons and their BCO lists.</summary>
    public static partial class FieldName
    {
        public const string BtnConventionalButtonDatatButtonFeature_A22610 = "BtnConventionalButtonDatatButtonFeature_A22610";
        public const string BtnTrunkingButtonDatatButtonFeature_A22608 = "BtnTrunkingButtonDatatButtonFeature_A22608";
        public const string CHO3DataButtonConvIndex_A41419 = "CHO3DataButtonConvIndex_A41419";
        public const string CHO3DataButtonTrkIndex_A41420 = "CHO3DataButtonTrkIndex_A41420";
        public const string CHO9BottomFunctionButtonBCO_A36660 = "CHO9BottomFunctionButtonBCO_A36660";
        public const string CHO9BottomFunctionButtonFeature_A36664 = "CHO9BottomFunctionButtonFeature_A36664";
        public const string CHO9BottomFunctionButtonIndex_A36665 = "CHO9BottomFunctionButtonIndex_A36665";
        public const string CnvTopFunctionButtonBCO_A36628 = "CnvTopFunctionButtonBCO_A36628";
        public const string O9CHCnvTopFunctionButtonFeature_A36629 = "O9CHCnvTopFunctionButtonFeature_A36629";
        public const string O9CHCnvTopFunctionButtonIndex_A36634 = "O9CHCnvTopFunctionButtonIndex_A36634";
        public const string RadErgCtrlHeadO9DirLightBarFeature_A36597 = "RadErgCtrlHeadO9DirLightBarFeature_A36597";
        public const string RadErgCtrlHeadO9DirLightBarIndex_A36601 = "RadErgCtrlHeadO9DirLightBarIndex_A36601";
        public const string RadErgoControlO9ACBCOListBco_A36666 = "RadErgoControlO9ACBCOListBco_A36666";
        public const string RadErgoControlO9ACBCOListIndex_A36668 = "RadErgoControlO9ACBCOListIndex_A36668";
    }

    /// <summary>Names under MobileControl; AttributeName holds the DEK button and direct-list fields.</summary>
    public static partial class MobileControlConstants
    {
        public static partial class AttributeName
        {
            public const string DEKButtonBCO_A21352 = "DEKButtonBCO_A21352";
            public const string DEKButtonFeature_A21353 = "DEKButtonFeature_A21353";
            public const string DEKButtonIndex_A22570 = "DEKButtonIndex_A22570";
            public const string DEKChannel_A22565 = "DEKChannel_A22565";
            public const string DEKDirectModeChannel_A8535 = "DEKDirectModeChannel_A8535";
            public const string DEKDirectModeZone_A8538 = "DEKDirectModeZone_A8538";
            public const string DEKDirectStatusBCO_A9196 = "DEKDirectStatusBCO_A9196";
            public const string DEKZone_A22566 = "DEKZone_A22566";
        }
    }

    /// <summary>Set and field names of the top function buttons, under a _Name suffix.</summary>
    public static partial class RadioErgoConfigConstants
    {
        public const string MobileControl_NAME = "MobileControl";
        public const string O9TopFunctionProgrammableButton_Name = "O9TopFunctionProgrammableButton";
        public const string CnvTopFunctionButtonBCO_A36628_Name = "CnvTopFunctionButtonBCO_A36628";
        public const string O9CHCnvTopFunctionButtonFeature_A36629_Name = "O9CHCnvTopFunctionButtonFeature_A36629";
        public const string O9CHCnvTopFunctionButtonStsMsgIndex_A36781_Name = "O9CHCnvTopFunctionButtonStsMsgIndex_A36781";
        public const string TopFunctionBtnCnvChannel_A36943_NAME = "TopFunctionBtnCnvChannel_A36943";
        public const string TopFunctionBtnCnvZone_A36942_NAME = "TopFunctionBtnCnvZone_A36942";
    }

    public static partial class DEKVIP
    {
        public const string REFSET = "DEKVIP";
    }

    public static partial class RadioErgonomicsWide
    {
        public const string REFSET = "RadioErgonomicsWide";
    }

    public static partial class RadioVIP
    {
        public const string REFSET = "RadioVIP";
    }

    public static partial class RadioWide
    {
        public const string REFSET = "RadioWide";
    }

    public static partial class DEKVIPOutputFeature_A21346
    {
        public const string KEY = "DEKVIPOutputFeature_A21346";
    }

    public static partial class RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071
    {
        public const string KEY = "RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071";
    }

    public static partial class RadErgCtrlKeypadGeneralKeypadButtonIndex_41415
    {
        public const string KEY = "RadErgCtrlKeypadGeneralKeypadButtonIndex_41415";
    }

    public static partial class RadErgoWidePASirenHiLoAirhornTones_A8200
    {
        public const string KEY = "RadErgoWidePASirenHiLoAirhornTones_A8200";
    }

    public static partial class RadErgoWidePASirenSirenOperation_A9139
    {
        public const string KEY = "RadErgoWidePASirenSirenOperation_A9139";
    }

    public static partial class RadVipOutputFeature_A20947
    {
        public const string KEY = "RadVipOutputFeature_A20947";
    }

    public static partial class RadWideDualRadioSelection_A42236
    {
        public const string KEY = "RadWideDualRadioSelection_A42236";
    }

    public static partial class RadWideUniversalRelayControllerEquipped_A37191
    {
        public const string KEY = "RadWideUniversalRelayControllerEquipped_A37191";
    }

    public static partial class ActionConsolidation_Consts
    {
        public const string TableName = "ActionConsolidation";
    }

    public static partial class RadioErgonomicsWide_Consts
    {
        public const string TableName = "RadioErgonomicsWide";
    }

    public static partial class VirtualRadioOptions_Consts
    {
        public const string TableName = "VirtualRadioOptions";
    }

    /// <summary>The RadioWide set and its relay pattern child set.</summary>
    public static partial class RadioWide_Consts
    {
        public const string TableName = "RadioWide";
        public const string RelayPattern = "RelayPattern";
    }

    /// <summary>Fields of the MobileControl record.</summary>
    public static partial class MobileControl_Consts
    {
        public const string CntrlHeadO3Enable_A1003 = "CntrlHeadO3Enable_A1003";
        public const string CntrlHeadO9Enable_A1009 = "CntrlHeadO9Enable_A1009";
    }

    public static partial class BtnConventionalButtonDatatButtonFeature_A22610_Consts
    {
        public const string TableName = "BtnConventionalButtonDatatButtonFeature_A22610";
        public const string NodeName = "BtnConventionalButtonDatatButtonFeature_A22610";
    }

    public static partial class BtnTrunkingButtonDatatButtonFeature_A22608_Consts
    {
        public const string TableName = "BtnTrunkingButtonDatatButtonFeature_A22608";
        public const string NodeName = "BtnTrunkingButtonDatatButtonFeature_A22608";
    }

    public static partial class CHO3DataButtonConvIndex_A41419_Consts
    {
        public const string TableName = "CHO3DataButtonConvIndex_A41419";
        public const string NodeName = "CHO3DataButtonConvIndex_A41419";
    }

    public static partial class CHO3DataButtonTrkIndex_A41420_Consts
    {
        public const string TableName = "CHO3DataButtonTrkIndex_A41420";
        public const string NodeName = "CHO3DataButtonTrkIndex_A41420";
    }

    public static partial class CntrlHeadO5SignalIndependentO5M5MXChiefCHButtonButtonFeature_A19754_Consts
    {
        public const string TableName = "CntrlHeadO5SignalIndependentO5M5MXChiefCHButtonButtonFeature_A19754";
    }

    public static partial class MobileNavigationControlDownButton_A41278_Consts
    {
        public const string TableName = "MobileNavigationControlDownButton_A41278";
    }

    public static partial class MobileNavigationControlUpButton_A41278_Consts
    {
        public const string TableName = "MobileNavigationControlUpButton_A41278";
    }

    public static partial class RadErgoControlO2MFKButtonPress_A42217_Consts
    {
        public const string TableName = "RadErgoControlO2MFKButtonPress_A42217";
    }

    public static partial class CHO9PursuitKnobIndex_A36685_Consts
    {
        public const string NodeName = "CHO9PursuitKnobIndex_A36685";
    }

    public static partial class RadErgCtrlKeypadGeneralKeypadBCO_A41070_Consts
    {
        public const string NodeName = "RadErgCtrlKeypadGeneralKeypadBCO_A41070";
    }

    public static partial class RadErgCtrlKeypadGeneralKeypadButtonIndex_41415_Consts
    {
        public const string NodeName = "RadErgCtrlKeypadGeneralKeypadButtonIndex_41415";
    }

    public static partial class RadErgoWideControlHeadMultiControlHead_A8550_Consts
    {
        public const string NodeName = "RadErgoWideControlHeadMultiControlHead_A8550";
    }

    public static partial class RadErgoWideControlHeadMultipleControlHeadStyle_A8561_Consts
    {
        public const string NodeName = "RadErgoWideControlHeadMultipleControlHeadStyle_A8561";
    }

    public static partial class RadWideDualRadioEmergencyRadio_A42239_Consts
    {
        public const string NodeName = "RadWideDualRadioEmergencyRadio_A42239";
    }

    public static partial class RadWideDualRadioSelection_A42236_Consts
    {
        public const string NodeName = "RadWideDualRadioSelection_A42236";
    }

    public static partial class RadWideGenLightBarPatternRelay10_A36516_Consts
    {
        public const string NodeName = "RadWideGenLightBarPatternRelay10_A36516";
    }

    public static partial class RadWideGenLightBarPatternRelay1_A36506_Consts
    {
        public const string NodeName = "RadWideGenLightBarPatternRelay1_A36506";
    }

    public static partial class RadWideGenLightBarPatternRelay2_A36507_Consts
    {
        public const string NodeName = "RadWideGenLightBarPatternRelay2_A36507";
    }

    public static partial class RadWideGenLightBarPatternRelay3_A36508_Consts
    {
        public const string NodeName = "RadWideGenLightBarPatternRelay3_A36508";
    }

    public static partial class RadWideGenLightBarPatternRelay4_A36509_Consts
    {
        public const string NodeName = "RadWideGenLightBarPatternRelay4_A36509";
    }

    public static partial class RadWideGenLightBarPatternRelay5_A36510_Consts
    {
        public const string NodeName = "RadWideGenLightBarPatternRelay5_A36510";
    }

    public static partial class RadWideGenLightBarPatternRelay6_A36511_Consts
    {
        public const string NodeName = "RadWideGenLightBarPatternRelay6_A36511";
    }

    public static partial class RadWideGenLightBarPatternRelay7_A36512_Consts
    {
        public const string NodeName = "RadWideGenLightBarPatternRelay7_A36512";
    }

    public static partial class RadWideGenLightBarPatternRelay8_A36513_Consts
    {
        public const string NodeName = "RadWideGenLightBarPatternRelay8_A36513";
    }

    public static partial class RadWideGenLightBarPatternRelay9_A36515_Consts
    {
        public const string NodeName = "RadWideGenLightBarPatternRelay9_A36515";
    }

    public static partial class RadWideLabtoolSirenAndLightsKeypadEnable_A41413_Consts
    {
        public const string NodeName = "RadWideLabtoolSirenAndLightsKeypadEnable_A41413";
    }

    public static partial class RadWideTPSFiregroundEvacuationTone_A7980_Consts
    {
        public const string NodeName = "RadWideTPSFiregroundEvacuationTone_A7980";
    }

    public static partial class RadioErgoConfigACActionType_A42871_Consts
    {
        public const string NodeName = "RadioErgoConfigACActionType_A42871";
    }

    public static partial class RadioErgoConfigACGeneralActionAllowed_A36579_Consts
    {
        public const string NodeName = "RadioErgoConfigACGeneralActionAllowed_A36579";
    }

    public static partial class RadioErgoConfigACRelayPattern_A36582_Consts
    {
        public const string NodeName = "RadioErgoConfigACRelayPattern_A36582";
    }

    public static partial class RadioErgoConfigACSirenType_A36584_Consts
    {
        public const string NodeName = "RadioErgoConfigACSirenType_A36584";
    }

    public static partial class RdEgoO9DirLtbarPatternBcoListBco_A36661_Consts
    {
        public const string NodeName = "RdEgoO9DirLtbarPatternBcoListBco_A36661";
    }

    public static partial class RdEgoO9DirLtbarPatternBcoListIndex_A36707_Consts
    {
        public const string NodeName = "RdEgoO9DirLtbarPatternBcoListIndex_A36707";
    }

}
