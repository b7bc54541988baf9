// Stand-in for the maker's shared constraint checks (SharedUtility): range and collision checks
// of the IDs a conventional system gives the radio, with their argument classes.
using System.Globalization;
using Pritatro.Common.CustomException;
using SharedUtility.Arguments;

namespace SharedUtility
{
    /// <summary>The shared checks' own codes; callers cast them to CommonErrorCode.</summary>
    public enum SharedErrorCodes
    {
        ERR_SYS_VALUE_MDC_OUTOF_RANGE = 1,
        ERR_SYS_VALUE_MDC_COLLIDE,
        ERR_SYS_VALUE_MDC_COLLIDE_CHANNEL,
        ERR_SYS_VALUE_INDID_OUTOF_RANGE,
        ERR_SYS_VALUE_INDID_COLLIDE
    }

    public static partial class SharedConstrains
    {
        /// <summary>Highest MDC ID of the standard range, and of the expanded range.</summary>
        private const int MaxMDCID = 0xDEEE, MaxExpandedMDCID = 0xEEEE;

        /// <summary>An individual ID has 24 bits; the top four values name the system and all units.</summary>
        private const int MaxIndividualID = 0xFFFFFF, FirstReservedIndividualID = 0xFFFFFC;

        /// <summary>Highest individual ID a DVRS system takes.</summary>
        private const int MaxDVRSIndividualID = 9999999;

        /// <summary>
        /// The MDC primary ID, given as decimal text, is four hex digits within the standard range
        /// (the expanded one when ExpandedMDCIDRange is set); a digit F, the wildcard of group
        /// calls, makes it collide.
        /// </summary>
        public static bool ShareConstraint_ConAddtionalMDCIDChecked_01(ArgOfConAddtionalMDCIDChecked arg, out CommonErrorCode error)
        {
            int id = ParseID(arg.MDCPrimaryIDhex_A8744);
            if (id < 1 || id > (arg.ExpandedMDCIDRange_A41761 ? MaxExpandedMDCID : MaxMDCID))
            {
                error = (CommonErrorCode)SharedErrorCodes.ERR_SYS_VALUE_MDC_OUTOF_RANGE;
            }
            else if (id.ToString("X4", CultureInfo.InvariantCulture).Contains('F'))
            {
                error = (CommonErrorCode)SharedErrorCodes.ERR_SYS_VALUE_MDC_COLLIDE;
            }
            else
            {
                error = CommonErrorCode.NoError;
            }
            return error == CommonErrorCode.NoError;
        }

        /// <summary>The individual ID, given as decimal text, is a 24-bit ID that names no reserved unit.</summary>
        public static bool ShareConstraint_ConIndividualIDRangeCheck_01(ArgOfConIndividualIDRangeCheck arg, out CommonErrorCode error)
        {
            return CheckIndividualID(ParseID(arg.IndividualID_A8287), MaxIndividualID, out error);
        }

        /// <summary>As _01; a DVRS system takes IDs up to MaxDVRSIndividualID only.</summary>
        public static bool ShareConstraint_ConIndividualIDRangeCheck_02(ArgOfConIndividualIDRangeCheck arg, out CommonErrorCode error)
        {
            return CheckIndividualID(ParseID(arg.IndividualID_A8287), arg.IsSystemTypeDVRS ? MaxDVRSIndividualID : MaxIndividualID, out error);
        }

        private static bool CheckIndividualID(int id, int max, out CommonErrorCode error)
        {
            if (id < 1 || id > max)
            {
                error = (CommonErrorCode)SharedErrorCodes.ERR_SYS_VALUE_INDID_OUTOF_RANGE;
            }
            else if (id >= FirstReservedIndividualID)
            {
                error = (CommonErrorCode)SharedErrorCodes.ERR_SYS_VALUE_INDID_COLLIDE;
            }
            else
            {
                error = CommonErrorCode.NoError;
            }
            return error == CommonErrorCode.NoError;
        }

        /// <summary>Decimal text as an ID; text that is no number gives -1, out of every range.</summary>
        private static int ParseID(string text)
        {
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int id) ? id : -1;
        }
    }
}

namespace SharedUtility.Arguments
{
    public class ArgOfConAddtionalMDCIDChecked
    {
        /// <summary>The MDC primary ID as decimal text.</summary>
        public string MDCPrimaryIDhex_A8744 { get; set; }

        public bool ExpandedMDCIDRange_A41761 { get; set; }
    }

    public class ArgOfConIndividualIDRangeCheck
    {
        /// <summary>The individual ID as decimal text.</summary>
        public string IndividualID_A8287 { get; set; }

        public bool IsSystemTypeDVRS { get; set; }
    }
}
