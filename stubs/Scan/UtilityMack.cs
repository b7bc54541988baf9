// Stand-in for the maker's radio-model helper (ASTRO.RadioFeatures.Utility), the form-factor
// tests: portables (handhelds) carry model numbers beginning with "H", mobiles with "M".
using System;
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Utility
{
    public static partial class UtilityMack
    {
        public const string ModelNumber = "RadInfoGeneralModelNumber_A8539";

        /// <summary>True for a VirtualRadioModel record of a portable; a missing record is neither.</summary>
        public static bool IsPortable(INode virtualRadioModel) => ModelNumberStartsWith(virtualRadioModel, "H");

        /// <summary>True for a VirtualRadioModel record of a mobile; a missing record is neither.</summary>
        public static bool IsMobile(IRecord virtualRadioModel) => ModelNumberStartsWith(virtualRadioModel, "M");

        private static bool ModelNumberStartsWith(INode virtualRadioModel, string prefix)
        {
            return (virtualRadioModel?.GetField(ModelNumber) as IStrField)?.Value?.StartsWith(prefix, StringComparison.Ordinal) == true;
        }
    }
}
