// Stand-in for the host's generated node definitions (BL.Constructor.Attribute): the SecureWide
// field names as the definitions write them, and the constraint kinds under the name
// ConstraintHostNodePropertyType.
namespace BL.Constructor.Attribute
{
    public static partial class ConstraintHostNodePropertyType
    {
        public const string Applicable = "Applicable";
        public const string Valid = "Valid";
        public const string Valid_ItemValue = "Valid_ItemValue";
        public const string Valid_PrependValue = "Valid_PrependValue";
        public const string PassiveValueSetter = "PassiveValueSetter";
    }

    /// <summary>SecureWide fields, by their definition.</summary>
    public static partial class SecureWide_Def
    {
        public const string SecWideASTROOTARASTROOTAREnable_A7496_Name = "SecWideASTROOTARASTROOTAREnable_A7496";
        public const string SecWideGeneralOTAREnable_A7966_Name = SecWideGeneralOTAREnable_A7966_Def.AutoGen.Name;
        public const string SecWideGeneralSecureOperation_A9067_Name = SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name;
        public const string SecWideMDCOTAREnable_A7967_Name = "SecWideMDCOTAREnable_A7967";
        public const string SecWideMDCOTARMDCOTAREnable_A8488_Name = "SecWideMDCOTARMDCOTAREnable_A8488";
        public const string SecureWideADPAlgorithmEnable_43200_Name = "SecureWideADPAlgorithmEnable_43200";
        public const string SecureWideAESAlgorithmEnable_43201_Name = "SecureWideAESAlgorithmEnable_43201";
    }

    /// <summary>The same SecureWide fields, by the general-purpose-model definition.</summary>
    public static partial class SecureWideGPM_Def
    {
        public const string SecWideGeneralOTAREnable_A7966_Name = SecureWide_Def.SecWideGeneralOTAREnable_A7966_Name;
        public const string SecWideGeneralSecureOperation_A9067_Name = SecureWide_Def.SecWideGeneralSecureOperation_A9067_Name;
        public const string SecWideMDCOTARMDCOTAREnable_A8488_Name = SecureWide_Def.SecWideMDCOTARMDCOTAREnable_A8488_Name;
    }

    public static partial class SecWideGeneralOTAREnable_A7966_Def
    {
        public static class AutoGen
        {
            public const string Name = "SecWideGeneralOTAREnable_A7966";
        }
    }

    public static partial class SecWideGeneralSecureOperation_A9067_Def
    {
        public static class AutoGen
        {
            public const string Name = "SecWideGeneralSecureOperation_A9067";
        }
    }
}
