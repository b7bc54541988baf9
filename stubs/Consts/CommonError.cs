// Stand-in for the maker's common error codes (Pritatro.CommonCPS.Server.EntityModel) that
// constraints send with SendInvalidError beside CPSErrorCodes.
namespace Pritatro.CommonCPS.Server.EntityModel
{
    public enum CommonError
    {
        FacOvrrdErrorCode_FxOrdsInputRxFrequencyMHzNotConformStep = 1,
        FacOvrrdErrorCode_FxOrdsInputTxFrequencyMHzNotConformTxStep,
        FacOvrrdErrorCode_FxOrdsInputTxFrequencyMHzNotInFrequencyBand,
        FacOvrrdErrorCode_RxFrequeuencyInvalid,
        SpeechToTextFileNameEmpty
    }
}
