// Stand-in for the maker's radio-model helper (ASTRO.RadioFeatures.Utility): classifies the
// VirtualRadioModel record by the product model identifier it holds.
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Utility
{
    public static partial class UtilityMack
    {
        public const string ProductModelIdentifier = "RadInfoLabtoolProductModelIdentifier_A37178";

        /// <summary>True when the record is a VirtualRadioModel record of that product model.</summary>
        public static bool IsProductModelIdEqual(ProductModelId id, IRecord virtualRadioModel)
        {
            return (virtualRadioModel?.GetField(ProductModelIdentifier) as IIntegerField)?.Value == (int)id;
        }

        /// <summary>Freon radios take their bands from per-band options; a missing record is not Freon.</summary>
        public static bool IsFreon(IRecord virtualRadioModel)
        {
            return IsProductModelIdEqual(ProductModelId.Freon, virtualRadioModel);
        }
    }
}
