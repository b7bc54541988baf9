// Stand-in for the maker's error-code lists (Pritatro.Common.CustomException) that conventional
// constraints send with SendInvalidError beside CPSErrorCodes; the host shows the code's text.
namespace Pritatro.Common.CustomException
{
    /// <summary>Codes of the conventional system rules.</summary>
    public enum ConventionalErrorCodes
    {
        ERR_ANALOG_CHANNEL = 1,
        ERR_CHANNEL_ASSIGN_MODE,
        ERR_CHANNEL_TYPE,
        ERR_CNV_DATA_PROFILE_SELECTION_01,
        ERR_CNV_DATA_PROFILE_SELECTION_02,
        ERR_CNV_DATA_PROFILE_SELECTION_03,
        ERR_CNV_DATA_PROFILE_SELECTION_04,
        ERR_CNV_DATA_PROFILE_SELECTION_05,
        ERR_CNV_SELECTED_CALLINCALL_RESET,
        ERR_CNV_SELECTED_CALLINCALL_RESET_02,
        ERR_CNV_SND_LOCATION_TO_PEER_PROF,
        ERR_CNV_SYS_VALUE_INDID_COLLIDE,
        ERR_CNV_SYS_VALUE_INDID_OUTOF_RANGE,
        ERR_CNV_SYS_VALUE_INDID_OUTOF_RANGE2,
        ERR_CNV_SYS_VALUE_MDC_OUTOF_RANGE,
        ERR_CNV_VALUE_MDC_COLLIDE,
        ERR_CNV_VALUE_MDC_COLLIDE_CHANNEL,
        ERR_DYNAMICID_INVALID,
        ERR_DYN_TG_KEY,
        ERR_FULLSITE_KEY,
        ERR_INTERCONNECT_KEY,
        ERR_INVALID_CAI_DATA_REG,
        ERR_PATCH_KEY,
        ERR_PRIVATECALL_KEY,
        ERR_PRODUCT_MODEL,
        ERR_RESPONDING_PERSONALITY,
        ERR_TEXT_MESSAGE_SELETION_CONVENTIONAL_PROFILE_INVALID,
        ERR_TEXT_MESSAGE_SELETION_KEYPAD_TYPE_INVALID
    }

    /// <summary>
    /// Codes of the conventional channel frequency-option rules: each is the error's own number,
    /// added to CommonDBConstDefs.DBSETS.CNVFREQOPTIONS to make a CPSErrorCodes value.
    /// </summary>
    public enum ConventionalFreqOptionError
    {
        Error000 = 0,
        Error001 = 1,
        Error005 = 5,
        Error007 = 7,
        Error008 = 8,
        Error009 = 9,
        Error012 = 12,
        Error013 = 13,
        Error016 = 16,
        Error025 = 25,
        Error026 = 26,
        Error029 = 29,
        Error030 = 30
    }

    public static partial class BLConStatus
    {
        /// <summary>Codes of the one-touch button rules.</summary>
        public enum CommonErrorCodes
        {
            CPS_RADIOFEATURES_E_INTERNAL = 1,
            CPS_RADIOFEATURES_E_INVALID_ONETOUCH_INDEX_EXCEED_ASTRO_HOT_NUMBER,
            CPS_RADIOFEATURES_E_INVALID_ONETOUCH_INDEX_EXCEED_MDC_HOT_NUMBER,
            CPS_RADIOFEATURES_E_INVALID_ONETOUCH_INDEX_EXCEED_MESSAGE_ALIAS_NUMBER,
            CPS_RADIOFEATURES_E_INVALID_ONETOUCH_INDEX_EXCEED_PHONEHOT_NUMBER,
            CPS_RADIOFEATURES_E_INVALID_ONETOUCH_INDEX_EXCEED_STATUS_ALIAS_NUMBER,
            CPS_RADIOFEATURES_E_INVALID_ONETOUCH_MESSAGE,
            CPS_RADIOFEATURES_E_INVALID_ONETOUCH_MESSAGE_ASTRO,
            CPS_RADIOFEATURES_E_INVALID_ONETOUCH_RAB1,
            CPS_RADIOFEATURES_E_INVALID_ONETOUCH_RAB2_1,
            CPS_RADIOFEATURES_E_INVALID_ONETOUCH_RTT,
            CPS_RADIOFEATURES_E_INVALID_ONETOUCH_RTT_CNVPERNONASTROCALLRTTBUTTONACCESS,
            CPS_RADIOFEATURES_E_INVALID_ONETOUCH_RTT_CNVPERTYPE,
            CPS_RADIOFEATURES_E_INVALID_ONETOUCH_SELECTCALL_CALLALERT_NOTENABLED,
            CPS_RADIOFEATURES_E_INVALID_ONETOUCH_STATUS,
            CPS_RADIOFEATURES_E_INVALID_ONETOUCH_STATUS_ASTRO,
            CPS_RADIOFEATURES_E_INVALID_ONETOUCH_STATUS_AUTOEXIT_RHCR
        }
    }
}

namespace Pritatro.CommonCPS.Server.EntityModel
{
    public static partial class CommonDBConstDefs
    {
        /// <summary>
        /// Record sets whose errors are numbered from a base of their own: a set's code plus the
        /// error's number is a CPSErrorCodes value above every named one.
        /// </summary>
        public enum DBSETS
        {
            CNVFREQOPTIONS = 100000
        }
    }
}
