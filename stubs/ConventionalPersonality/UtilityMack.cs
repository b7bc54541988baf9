// Stand-in for the maker's radio-model helper (ASTRO.RadioFeatures.Utility), the tests the
// conventional personality rules make of the VirtualRadioModel record: a portable codeplug holds
// the PortableControl set, a mobile one the MobileControl set; APX4000XH is a product model.
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Utility
{
    public static partial class UtilityMack
    {
        /// <summary>The radio of that VirtualRadioModel record (or any node of its codeplug) is a portable.</summary>
        public static bool IsPortable(INode virtualRadioModel)
        {
            return virtualRadioModel?.GetRecSetOfTopLevel("PortableControl") != null;
        }

        public static bool IsMobile(IRecord virtualRadioModel)
        {
            return virtualRadioModel?.GetRecSetOfTopLevel("MobileControl") != null;
        }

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
