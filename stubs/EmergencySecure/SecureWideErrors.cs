// Stand-in for the maker's SecureWide error codes (AstroError, Pritatro.Common.CustomException):
// the AstroError enums are cast to CPSErrorCodes by their callers, so they are numbered apart from
// CPSErrorCodes' own members; SecWideErrors is sent as it is.
namespace AstroError
{
    public enum SecureWide_Error
    {
        ConAstroOtarEnableInvalidIfOtarEnabledAndSecureIsHardware = 20001,
        ConAstroOtarEnableInvalidIfOtarEnabledAndSecureIsHardware_7175,
        ConDispListValidityForSecSwitchSel,
        ConInfiniteKeyRetentionDisable,
        ConIsMDCOTARSystemSelectionValid,
        ConKeyLoadingSourceInvalid,
        ConMDCOtarEnableInvalidIfOtarEnabledAndSecureIsHardware,
        ConSecureAlgorithmsValid
    }

    public enum SecureWideGPM_Error
    {
        ConDispListValidityForDispOnMc = 20101,
        ConDispListValidityForDispOnMc_7175,
        ConDispListValidityForDispOnPtt,
        ConDispListValidityForDispOnPtt_7175,
        ConDispListValidityForSecSwitchSel_7175,
        ConEPOUCinvalidWhenSecOpIsDisabledOrADP
    }

    public enum SecureConfigurationSecureWide_Error
    {
        ConIsEnhancedKeyEraseOnRadioInhibitValid = 20201
    }
}

namespace Pritatro.Common.CustomException
{
    public enum SecWideErrors
    {
        ErrorClearRxAlertTonesMustBeRxOnlyorTxRxTacticalinhibitIsEnabled = 1,
        ErrorDisableMdcOtarWhenDataRevertIsEnabledForDataRevert,
        ErrorSecureOperationMustBeSetToDisabledWhenHardwareIsSelected,
        ErrorSecureOperationMustBeSetToEitherDisabledHardwareOrSaesWhenTacticalInhibitIsEnabled,
        ErrorSecureOperationMustBeSetToEitherDisabledOrHardwareWhenTacticalInhibitIsEnabled
    }
}
