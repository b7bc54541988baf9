// Stand-in for the generated custom-range constants (ASTRO.RadioFeatures.Consts): the named numbers
// an integer ID field may hold beside its range; ID_UNASSIGNED_1 is the number an unassigned ID holds.

namespace ASTRO.RadioFeatures.Consts
{
    /// <summary>One named number of a custom range.</summary>
    public sealed class CustomRangeItem
    {
        public CustomRangeItem(int value)
        {
            Value = value;
        }

        public int Value { get; }
    }

    public static partial class UclAstro25Trk_IndividualID_A00013_CustomRangeLov
    {
        public static readonly CustomRangeItem ID_UNASSIGNED_1 = new CustomRangeItem(0);
    }

    public static partial class UclAstroCnv_IndividualID_A00024_CustomRangeLov
    {
        public static readonly CustomRangeItem ID_UNASSIGNED_1 = new CustomRangeItem(0);
    }

    public static partial class UclMDCCnv_PrimaryID_A00030_CustomRangeLov
    {
        public static readonly CustomRangeItem ID_UNASSIGNED_1 = new CustomRangeItem(0);
    }

    public static partial class UclT2Trk_IndividualID_A00019_CustomRangeLov
    {
        public static readonly CustomRangeItem ID_UNASSIGNED_1 = new CustomRangeItem(0);
    }
}
