// Stand-in for the generated node-name constants (ASTRO.RadioFeatures.Consts) the trunking constraints use.
namespace ASTRO.RadioFeatures.Consts
{
    public static partial class ConstraintClassName
    {
        public const string ASTRO25TrunkingOneTouch = "ASTRO25TrunkingOneTouch";
        public const string ASTRO25TrunkingSystem = "ASTRO25TrunkingSystem";
    }

    public static partial class ASTRO25FixedNetworkEquipment
    {
        public const string SetName = "ASTRO25FixedNetworkEquipment";
    }

    public static partial class ASTRO25FNETalkgroup
    {
        public const string SetName = "ASTRO25FNETalkgroup";
    }

    public static partial class ASTRO25TrunkingPersonality
    {
        public const string SetName = "ASTRO25TrunkingPersonality";
    }

    public static partial class ASTRO25TrunkingSystem
    {
        public const string SetName = "ASTRO25TrunkingSystem";
    }

    public static partial class SecureHardwareEncryptionKeyReferencesList
    {
        public const string SetName = "SecureHardwareEncryptionKeyReferencesList";
    }

    public static partial class SecureWide
    {
        public const string SetName = "SecureWide";
    }

    public static partial class SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194
    {
        public const string Name = "SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194";
    }

    public static partial class SecureWideAESAlgorithmEnable_43201
    {
        public const string Name = "SecureWideAESAlgorithmEnable_43201";
    }

    public static partial class SecWideASTROOTARASTROOTAREnable_A7496
    {
        public const string Name = "SecWideASTROOTARASTROOTAREnable_A7496";
    }

    public static partial class SecWideGeneralOTAREnable_A7966
    {
        public const string Name = "SecWideGeneralOTAREnable_A7966";
    }

    public static partial class TrkPerGeneralSystem_A9237
    {
        public const string Name = "TrkPerGeneralSystem_A9237";
    }

    public static partial class TrkPerTalkgroup_42163
    {
        public const string Name = "TrkPerTalkgroup_42163";
    }

    public static partial class TrkPerTalkgroupKeySelect_A8365
    {
        public const string Name = "TrkPerTalkgroupKeySelect_A8365";
    }

    public static partial class TrkPerTalkgroupSecureClearStrapping_A9095
    {
        public const string Name = "TrkPerTalkgroupSecureClearStrapping_A9095";
    }

    public static partial class TrkSysFixedNetworkEquipment_42165
    {
        public const string Name = "TrkSysFixedNetworkEquipment_42165";
    }

    public static partial class TrkSysGeneralDataProfileSelection_A19449
    {
        public const string Name = "TrkSysGeneralDataProfileSelection_A19449";
    }

    public static partial class TrkSysGeneralKeyofTrunkingTalkgroup_A20742
    {
        public const string Name = "TrkSysGeneralKeyofTrunkingTalkgroup_A20742";
    }

    public static partial class TrkSysSecureMultikeyASTROOTAR_A7494
    {
        public const string Name = "TrkSysSecureMultikeyASTROOTAR_A7494";
    }

    public static partial class TrkSysSecureMultikeyKMFProfileIndex_A8382
    {
        public const string Name = "TrkSysSecureMultikeyKMFProfileIndex_A8382";
    }
}
