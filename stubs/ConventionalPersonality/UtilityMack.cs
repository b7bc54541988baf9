// Stand-in for the maker's radio-model helper (ASTRO.RadioFeatures.Utility), the tests the
// conventional personality rules make of the VirtualRadioModel record: mobile only, and the
// APX4000XH product model.
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Utility
{
    public static partial class UtilityMack
    {
        /// <summary>A mobile that is not a portable as well.</summary>
        public static bool IsMobileOnly(IRecord virtualRadioModel)
        {
            return IsMobile(virtualRadioModel) && !IsPortable(virtualRadioModel);
        }

        public static bool IsAPX4000XH(this IRecord virtualRadioModel)
        {
            return IsProductModelIdEqual(ProductModelId.APX4000XH, virtualRadioModel);
        }
    }
}
