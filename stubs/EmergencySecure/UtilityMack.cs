// Stand-in for the maker's radio-model helper (ASTRO.RadioFeatures.Utility): whether the
// VirtualRadioModel record is of a portable-only radio.
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Utility
{
    public static partial class UtilityMack
    {
        /// <summary>
        /// A handheld model number (starting with "H", as the secure rules' portable model lists
        /// write them) is portable only; a missing record or model number is not.
        /// </summary>
        public static bool IsPortableOnly(IRecord virtualRadioModel) => ModelNumberStartsWith(virtualRadioModel, "H");
    }
}
