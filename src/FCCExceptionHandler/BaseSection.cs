/*
 * Pairs a band type string with a section type and renders both as "BandType - FreqType" text.
 */
namespace ASTRO.RadioFeatures.Constraints.FCCExceptionHandler
{
    class BaseSection
    {
        public string BandType { get; set; }
        public SectionType FreqType { get; set; }
        public override string ToString()
        {
            return BandType + " - " + FreqType;
        }
    }
}
