// Stand-in for more of the maker's radio helper (ASTRO.RadioFeatures.Utility): the MDC preambles
// that fill a pretime.
namespace ASTRO.RadioFeatures.Utility
{
    public static partial class UtilityMack
    {
        /// <summary>
        /// The preambles sent during a pretime of that many milliseconds: one preamble is a byte of
        /// bit sync at 1200 bit/s (20/3 ms), and a started one is sent whole. None while disabled.
        /// </summary>
        public static int SetPreambles(bool preambleEnable, int pretimeMs)
        {
            return preambleEnable && pretimeMs > 0 ? (pretimeMs * 3 + 19) / 20 : 0;
        }

        /// <summary>
        /// The pretime the radio keys up for: with preambles sent and <paramref name="wholePreambles"/>
        /// set, stretched to the end of the last preamble; else as given.
        /// </summary>
        public static int SetPretime(bool preambleEnable, int pretimeMs, bool wholePreambles)
        {
            return preambleEnable && wholePreambles ? (SetPreambles(true, pretimeMs) * 20 + 2) / 3 : pretimeMs;
        }
    }
}
