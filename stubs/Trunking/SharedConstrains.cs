// Stand-in for the maker's shared constraint checks (SharedUtility) used by the trunking system.
using System.Globalization;
using Pritatro.Common.CustomException;
using SharedUtility.Arguments;

namespace SharedUtility.Arguments
{
    /// <summary>The unit ID as text and the data profile's trunking group IDs (null when none); the check fills Min and Max.</summary>
    public partial class ArgOfConUnitIDNotEqualASTRO25GroupIDAndRangeCheckBasedOnSystemType_ASTRO25
    {
        public string UnitID_A12651 { get; set; }

        public System.Collections.Generic.List<int> TrunkingGroupIDsOfDataProfile { get; set; }

        public int Min { get; set; }

        public int Max { get; set; }
    }
}

namespace SharedUtility
{
    public static partial class SharedConstrains
    {
        /// <summary>
        /// An ASTRO 25 unit ID lies in 1..16777211 and must differ from every trunking group ID of
        /// the system's data profile.
        /// </summary>
        public static bool ShareConstraint_ConUnitIDNotEqualASTRO25GroupIDAndRangeCheckBasedOnSystemType_ASTRO25_01(
            ArgOfConUnitIDNotEqualASTRO25GroupIDAndRangeCheckBasedOnSystemType_ASTRO25 arg, out CommonErrorCode error)
        {
            arg.Min = 1;
            arg.Max = 16777211;
            if (!int.TryParse(arg.UnitID_A12651, NumberStyles.None, CultureInfo.InvariantCulture, out int unitId) || unitId < arg.Min || unitId > arg.Max)
            {
                error = CommonErrorCode.TrkSysGeneralUnitID_A12651_INVALID;
            }
            else if (arg.TrunkingGroupIDsOfDataProfile != null && arg.TrunkingGroupIDsOfDataProfile.Contains(unitId))
            {
                error = CommonErrorCode.EQUAL_TRUNK_SYS_TG_ID;
            }
            else
            {
                error = CommonErrorCode.NO_ERROR;
            }
            return error == CommonErrorCode.NO_ERROR;
        }
    }
}
