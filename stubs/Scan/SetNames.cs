// Stand-in for the generated record-set name constants (ASTRO.RadioFeatures.Consts) that the scan
// constraints use: each holds the real set name.
namespace ASTRO.RadioFeatures.Consts
{
    public static partial class ReferSets
    {
        public const string ASTROConvPersonality = "ASTROConvPersonality";
        public const string ConventionalWide = "ConventionalWide";
        public const string SecureWide = "SecureWide";
        public const string VirtualRadioModel = "VirtualRadioModel";
    }

    public static partial class ModelInfoConsts
    {
        public const string SCAN_LIST_MODEL_NAME = "ScanList";
        public const string ASTRO25_TRUNKING_SYSTEM_MODEL_NAME = "ASTRO25TrunkingSystem";
        public const string COMMON_TYPEII_TRUNKING_SYSTEM_MODEL_NAME = "CommonTypeIITrunkingSystem";
    }

    /// <summary>Set names; ToString() gives the name.</summary>
    public enum ReferSetType
    {
        ASTROConvPersonality,
        ASTRO25TrunkingPersonality,
        CommonTypeIITrunkingPersonality,
        ASTRO25TrunkingTalkgroup,
        CommonTypeIITrunkingTalkgroup,
        ASTRO25FNETalkgroup,
        ASTRO25TrunkingSystem,
        CommonTypeIITrunkingSystem,
        ASTRO25FixedNetworkEquipment,
        CommonTypeIIFixedNetworkEquipment
    }
}
