// Stand-in for the maker's constraint error codes (Pritatro.Common.CustomException) that the scan
// list rules send beside CPSErrorCodes; each code's number is the one in its name.
namespace Pritatro.Common.CustomException
{
    public static partial class ConstraintsErrorCodes
    {
        public enum ConstraintsBaseErrorCodes
        {
            E09_BAD_DESIGNATED_TRANSMIT_MBR_PREPEND = 9,
            E10_SCANPRTY1TYPE_INVALID = 10,
            E11_BAD_PRIORITY_MBR_PREPEND = 11,
            E12_BAD_PRIORITY_MBR = 12,
            E13_BAD_PRIORITY_MBR_PREPEND = 13,
            E26_BAD_PRIORITY_MBR = 26,
            E36_BAD_SCAN_CHANNEL = 36,
            E37_BAD_SCAN_CHANNEL = 37,
            E38_BAD_TX_MBR_TYPE = 38
        }
    }
}
