// Stand-in for the maker's error-code enums (Pritatro.Common.CustomException) that the mobile
// control-head rules send: the directional light-bar, PA/siren and relay-pattern codes, and the
// empty-button code of the common constraint errors.
namespace Pritatro.Common.CustomException
{
    public enum RadioErgonomicsConfiguration_Constraints_ErrorCode
    {
        O9DIRBTN_DIRLIGHTBARFEATURE_INVALID = 1,
        O9DIRBTN_UNIVERSALRELAYCTRLNOTENABLE_INVALID,
        PASIRENBTN_SELECTAIRHORN_INVALID,
        PASIRENBTN_SELECTHILO_INVALID,
        PASIRENBTN_SELECTMANUAL_INVALID,
        PASIRENBTN_SELECTPA_INVALID,
        PASIRENBTN_SELECTWAIL_INVALID,
        PASIRENBTN_SELECTYELP_INVALID,
        RFCNSTR_ACFUNCTION_NOTUNIQUE,
        RFCNSTR_BOTTOMACFUNCTION_NOTUNIQUE,
        RFCNSTR_REFRECORD_NOTVALID,
        RFO9DIR_RELAYPATTERN_NOTUNIQUE
    }

    public static partial class CommonDBConstants
    {
        public enum ConstraintErrorCodes
        {
            ERR_EMPTY_Button = 1
        }
    }
}
