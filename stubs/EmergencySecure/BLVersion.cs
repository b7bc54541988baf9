// Stand-in for the host's version type (BL.Core.Interface): a codeplug version such as
// "R19.00.00" or "19.00.00" that compares by number.
using System;
using BL.Core.Host;

namespace BL.Core.Interface
{
    public partial class BLVersion
    {
        private readonly Version version;

        public BLVersion(string text)
        {
            version = ConstraintHost.ParseVersion(text);
        }

        public static bool operator >=(BLVersion a, BLVersion b) => a.version >= b.version;

        public static bool operator <=(BLVersion a, BLVersion b) => a.version <= b.version;
    }
}
