/*
 * Six top-set kinds (ASTRO25 and CommonTypeII, each FNE, TRKSYS, TRKPER) plus UNKNOWN.
 */
namespace ASTRO.RadioFeatures.Constraints.ASKControl
{
    public enum TopSetType
    {
        ASTRO25FNE,
        ASTRO25TRKSYS,
        ASTRO25TRKPER,
        CommonTypeIIFNE,
        CommonTypeIITRKSYS,
        CommonTypeIITRKPER,
        UNKNOWN
    }
}
