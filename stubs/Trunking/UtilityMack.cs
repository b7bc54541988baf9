// Stand-in for the maker's radio-model helper (ASTRO.RadioFeatures.Utility) as the trunking constraints use it.
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Utility
{
    public static partial class UtilityMack
    {
        private const string ModelNumber = "RadInfoGeneralModelNumber_A8539";

        /// <summary>Handheld model numbers start with H (mobiles with M); a missing record is not portable.</summary>
        public static bool IsPortable(IRecord virtualRadioModel)
        {
            return (virtualRadioModel?.GetField(ModelNumber) as IStrField)?.Value?.StartsWith("H", System.StringComparison.Ordinal) == true;
        }

        public static bool IsAPX4000XH(this IRecord virtualRadioModel)
        {
            return IsProductModelIdEqual(ProductModelId.APX4000XH, virtualRadioModel);
        }
    }
}
