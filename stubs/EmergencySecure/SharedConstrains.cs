// Stand-in for the maker's shared constraints library (SharedUtility) and its database constants
// (Pritatro.CommonCPS.Server.CommonDBConstants): the OTAR rules the secure KMF profile shares.
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace SharedUtility
{
    public static partial class SharedConstrains
    {
        /// <summary>OTAR and ASTRO OTAR on, with hardware secure operation.</summary>
        public static bool OtarIDEditable(bool? otarEnabled, bool? astroOtarEnabled, SecureOperation? secureOperation)
        {
            return otarEnabled == true && astroOtarEnabled == true && secureOperation == SecureOperation.HARDWARE;
        }

        /// <summary>OTAR and ASTRO OTAR on, with hardware, or software with AES.</summary>
        public static bool OtarIDEditable_7175(bool? otarEnabled, bool? astroOtarEnabled, SecureOperation? secureOperation, bool? aesEnabled)
        {
            return otarEnabled == true && astroOtarEnabled == true
                && (secureOperation == SecureOperation.HARDWARE || (secureOperation == SecureOperation.SOFTWARE && aesEnabled == true));
        }
    }
}

namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    public enum SecureOperation
    {
        HARDWARE,
        SOFTWARE,
        DISABLED
    }
}
