// Stand-in for the maker's constraint-attribute constants (ASTRO.RadioFeatures.Lib.CAttrib): the
// constraint kinds, node names and referred record sets of the SecureWide product rules.
namespace ASTRO.RadioFeatures.Lib.CAttrib
{
    /// <summary>The constraint kinds under the name NodeProperty.</summary>
    public static partial class NodeProperty
    {
        public const string Applicable = "Applicable";
        public const string Editable = "Editable";
        public const string Valid_ItemValue = "Valid_ItemValue";
        public const string Valid_Record = "Valid_Record";
    }

    /// <summary>Field and child-set names.</summary>
    public static partial class NodeAttribConstants
    {
        public const string CnvSysGeneralAdditionalMDCPID_A41761 = "CnvSysGeneralAdditionalMDCPID_A41761";
        public const string CnvSysGeneralSystemType_A13262 = "CnvSysGeneralSystemType_A13262";
        public const string PortableConventionalSwitchTable = "PortableConventionalSwitchTable";
        public const string PortableTrunkingSwitchTable = "PortableTrunkingSwitchTable";
        public const string RadInfoGeneralModelNumber_A8539 = "RadInfoGeneralModelNumber_A8539";
        public const string RadInfoLabtoolProductModelIdentifier_A37178 = "RadInfoLabtoolProductModelIdentifier_A37178";
        public const string RadWideLabtoolDisableEncryption_43371 = "RadWideLabtoolDisableEncryption_43371";
        public const string RadWideUserInformationAndPasswordsTacticalInhibitEnable_A34405 = "RadWideUserInformationAndPasswordsTacticalInhibitEnable_A34405";
        public const string SecWideASTROOTARRadioInhibitviaASTROOTAR_A8834 = "SecWideASTROOTARRadioInhibitviaASTROOTAR_A8834";
        public const string SecWideFeaturesClearAlertTones_A9524 = "SecWideFeaturesClearAlertTones_A9524";
        public const string SecWideFeaturesDisableHardKeyZeroize_A43046 = "SecWideFeaturesDisableHardKeyZeroize_A43046";
        public const string SecWideFeaturesIgnoreSecureClearSwitchWhenStrapped_A8238 = "SecWideFeaturesIgnoreSecureClearSwitchWhenStrapped_A8238";
        public const string SecWideGeneralSecureOperation_A9067 = "SecWideGeneralSecureOperation_A9067";
        public const string SecWideMDCOTARMDCOTARSystem_A8490 = "SecWideMDCOTARMDCOTARSystem_A8490";
        public const string SecureWideAESAlgorithmEnable_43201 = "SecureWideAESAlgorithmEnable_43201";
        public const string SwitchConventionalSwitchTablePosition1Feature_A19655 = "SwitchConventionalSwitchTablePosition1Feature_A19655";
        public const string SwitchTrunkingSwitchTablePosition1Feature_A21004 = "SwitchTrunkingSwitchTablePosition1Feature_A21004";
        public const string TrkSysFeaturesRadioInhibit_A8833 = "TrkSysFeaturesRadioInhibit_A8833";
    }

    /// <summary>Names of the record sets the rules refer to.</summary>
    public static partial class ReferenceSet
    {
        public const string ASTRO25TrunkingSystem = "ASTRO25TrunkingSystem";
        public const string ConventionalSystem = "ConventionalSystem";
        public const string PortableControl = "PortableControl";
        public const string PortableConventionalSwitchTable = "PortableConventionalSwitchTable";
        public const string PortableTrunkingSwitchTable = "PortableTrunkingSwitchTable";
        public const string RadioWide = "RadioWide";
        public const string VirtualRadioModel = "VirtualRadioModel";
        public const string VirtualRadioOptions = "VirtualRadioOptions";
    }
}
