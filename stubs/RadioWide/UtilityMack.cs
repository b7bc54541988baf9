// Stand-in for the maker's radio-model helper (ASTRO.RadioFeatures.Utility), the World Wide Pro
// test the radio-wide rules make of the VirtualRadioModel record.
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Utility
{
    public static partial class UtilityMack
    {
        /// <summary>True for a VirtualRadioModel record of the World Wide Pro model; a missing record is not.</summary>
        public static bool IsWorldWidePro(IRecord virtualRadioModel)
        {
            return IsProductModelIdEqual(ProductModelId.WorldWidePro, virtualRadioModel);
        }
    }
}
