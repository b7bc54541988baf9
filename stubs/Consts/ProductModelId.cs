// Stand-in for the generated product model identifiers (ASTRO.RadioFeatures.Consts): the number
// a VirtualRadioModel record holds in RadInfoLabtoolProductModelIdentifier_A37178.
namespace ASTRO.RadioFeatures.Consts
{
    public enum ProductModelId
    {
        ASTRO_TAP = 1,
        CRSAddressableRepeater,
        CommandCentral,
        Freon,
        MDC_1200_Subscriber_Dual_Pad,
        ManhattanXE,
        Manhattan_APX,
        PMTP8750,
        R56,
        XTS5000_T8N_900,
        APX4000XH,
        WorldWidePro
    }
}
