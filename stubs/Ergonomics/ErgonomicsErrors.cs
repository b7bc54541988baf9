// Stand-in for the maker's error-code lists that the action consolidation, display, geofence, VIP
// and radio-wide ergonomics rules send with SendInvalidError beside CPSErrorCodes; the host shows
// the code's text.
namespace ASTRO.RadioFeatures.IAR.CPS_Server.CustomException
{
    /// <summary>Codes of the action consolidation and consolidated action rules.</summary>
    public enum ACrecordErrorCode
    {
        ACBooleanTRUEAndRadioModeKey_MutuallyExclusive = 1,
        ACGPSReportIsSet,
        ACsirenTypeIsAllOff_RadioPASquelch,
        ACsirenTypeIsAlwaysOn_NotRadioPASiren,
        ACsirenTypeIsHiLoOn_RadioPASiren,
        ACzoneNotDynamicOne,
        ACzoneNotLast,
        ApplyToAlertResponseOnly,
        ApplyToGeneralAndAlertResponseOnly,
        ApplyToGeneralOrAlertResponseOnly,
        ApplyToNotPAandControl,
        ApplyToVirtualPartnerInQuickKey,
        URC_RelayPatternIsValidWhenURCEquipped
    }

    /// <summary>Codes of the display rules.</summary>
    public enum DispErrorCode
    {
        DispColorTextCannotHaveAlias = 1
    }
}

namespace ASTRO.RadioFeatures.Consts
{
    /// <summary>Codes of the geofence, MFK, personnel accountability and DEK VIP rules.</summary>
    public enum RadioErgoConsts
    {
        DEKEmerAlrmRxIndciTypeInvalidError = 1,
        DEKFrSpkrCtrlInvalidError,
        DEKVIPAuxConrtol1InvalidError,
        DEKVIPAuxConrtol2InvalidError,
        DEKVIPAuxConrtol3InvalidError,
        DeterminationListSizeInvalidError,
        GeofenceRadiusInvalidError,
        PerPerAccListSelectionError,
        RadioErgoDVIPInpFeatIncompatibleError,
        RadioErgoPortableControlRecIsNullError,
        RadioErgoPortableMFKAssignBlankError,
        RadioErgoPortableMFKAssignOtherBlankError,
        RadioErgoPortableMFKAssignVolumeSelectError,
        RadioProRadioAudLvBoxDEKVIPOutFeatIncompatibleError
    }
}

namespace Pritatro.Common.CustomException
{
    /// <summary>Codes of the radio-wide ergonomics rules, one list per rule.</summary>
    public static partial class ErrorDictionary
    {
        public enum ConAggregateCableLengthWhenDualRadioEnable
        {
            ConAggregateCableLengthWhenDualRadioEnableInvalidErrorCode = 1
        }

        public enum ConCHVIPInputSourceValidWhenCableLengthEnable
        {
            ConCHVIPInputSourceValidWhenCableLengthEnableInvalidErrorCode = 1
        }

        public enum ConDVRSIsEnAndConsoletteApp
        {
            ConDVRSIsEnAndConsoletteAppInvalidErrorCode = 1
        }

        public enum ConMchNumCtrlHeadsValid
        {
            ConMchNumCtrlHeadsInvalidErrorCode = 1
        }

        public enum ConRadErgoHornLight
        {
            ConRadErgoHornLightInvalidErrorCode = 1
        }

        public enum ConRadErgoWideMCHValid
        {
            ConRadErgoWideMCHValidInvalidErrorCode = 1
        }

        public enum ConRadErgoWideSirenOperationValid
        {
            ConRadErgoWideSirenOperationValidInvalidErrorCode = 1
        }

        public enum ConRadWideHomeModSelChannelIsValid
        {
            ConRadWideHomeModSelChannelIsValidInvalidMinChannelErrorCode = 1,
            ConRadWideHomeModSelChannelIsValidInvalidMaxChannelErrorCode,
            ConRadWideHomeModSelChannelIsValidInvalidMax2ChannelErrorCode
        }

        public enum ConRadioIsLockedAndSirenLockChecked
        {
            ConRadioIsLockedAndSirenLockCheckedSWErrorCode = 1,
            ConRadioIsLockedAndSirenLockCheckedRadioVIPErrorCode,
            ConRadioIsLockedAndSirenLockCheckedDEKVIPErrorCode
        }

        public enum ConSetPowerUpOnLastZoneChan
        {
            ConSetPowerUpOnLastZoneChan_PowerUpOnLastSelectedZoneandChannel_InvalidErrorCode = 1
        }

        public enum ConZoneReferencedIsNormalOrDynamicOneBased
        {
            ConZoneReferencedIsNormalOrDynamicOneBasedInvalidErrorCode = 1,
            ConZoneReferencedIsNormalOrDynamicOneBasedInvalidMinErrorCode
        }

        public enum SetRadioErgoWideAdvancedLongKeypressDurationforEmergencyms
        {
            ButtonKeepAliveCannotBeLongPressErrorCode = 1,
            LongKeypressDurationEmergencyInvalidErrorCode
        }

        public enum SetRadioErgoWideAdvancedLongKeypressDurationforMFKms
        {
            LongKeypressDurationMFKInvalidErrorCode = 1
        }

        public enum conMOSCADDataValid
        {
            conMOSCADDataValidRadioPerInvalidErrorCode = 1,
            conMOSCADDataValidExpectedNumCtrInvalidErrorCode,
            conMOSCADDataValidASTROCnvInvalidErrorCode,
            conMOSCADDataValidDEKInvalidErrorCode
        }
    }
}
