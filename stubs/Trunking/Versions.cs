// Stand-in for the host's codeplug version helpers (BL.Core.Interface.BLVersion, BL.Utility.GlobalUtility).
using System;
using BL.Core.Host;
using BL.Core.Interface;

namespace BL.Core.Interface
{
    /// <summary>A codeplug version such as "R15.00.00" or "19.00.00", compared part by part.</summary>
    public sealed partial class BLVersion : IComparable<BLVersion>
    {
        private readonly Version version;

        public BLVersion(string text)
        {
            version = ConstraintHost.ParseVersion(text);
        }

        public int CompareTo(BLVersion other) => version.CompareTo(other.version);

        public static bool operator <(BLVersion a, BLVersion b) => a.CompareTo(b) < 0;

        public static bool operator >(BLVersion a, BLVersion b) => a.CompareTo(b) > 0;

        public static bool operator <=(BLVersion a, BLVersion b) => a.CompareTo(b) <= 0;

        public static bool operator >=(BLVersion a, BLVersion b) => a.CompareTo(b) >= 0;
    }
}

namespace BL.Utility
{
    public static partial class GlobalUtility
    {
        /// <summary>Below 0 when a is older than b, 0 when equal, above 0 when newer.</summary>
        public static int CompareVersion(string a, string b) => new BLVersion(a).CompareTo(new BLVersion(b));
    }
}
