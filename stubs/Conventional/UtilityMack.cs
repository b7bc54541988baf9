// Stand-in for more of the maker's radio helper (ASTRO.RadioFeatures.Utility): the radio's form
// factor from its model number, and the MDC preambles that fill a pretime.
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Utility
{
    public static partial class UtilityMack
    {
        public const string ModelNumber = "RadInfoGeneralModelNumber_A8539";

        /// <summary>A model number starting with M is a mobile radio, with H a handheld (portable) one.</summary>
        public static bool IsMobile(IRecord virtualRadioModel) => ModelNumberStartsWith(virtualRadioModel, "M");

        public static bool IsPortable(IRecord virtualRadioModel) => ModelNumberStartsWith(virtualRadioModel, "H");

        private static bool ModelNumberStartsWith(IRecord virtualRadioModel, string letter)
        {
            return (virtualRadioModel?.GetField(ModelNumber) as IStrField)?.Value?.StartsWith(letter) == true;
        }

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
