// Stand-in for the host program's codeplug (BL.Core.Host), the part the button and switch rules rest on: the product families a codeplug is for.
using System;
using System.Linq;
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace BL.Core.Host
{
    public partial class Codeplug
    {
        /// <summary>
        /// The product families the codeplug is for, comma-separated, as its file's Product
        /// attribute gives them; by default ASTRO and ASTRO25, the radios of this library.
        /// </summary>
        public string Product { get; set; } = "ASTRO,ASTRO25";

        public bool IsOfProduct(ProductFamily family) => Product.Split(',').Any(p => Enum.TryParse(p.Trim(), out ProductFamily f) && f == family);
    }
}
