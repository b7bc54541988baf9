// Stand-in for the host program's element constants (BL.Core.Interface): the keys the host itself
// writes into a node, beside the keys of the lists.
using ASTRO.RadioFeatures.Consts;

namespace BL.Core.Interface
{
    public static partial class BLElementsConst
    {
        /// <summary>The key a ref field holds when none of its choices is valid.</summary>
        public static readonly LovItem NoValidSelection = new LovItem(nameof(NoValidSelection));
    }
}
