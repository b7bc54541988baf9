// Stand-in for the host's type library (Pritatro.CommonCPS.Server.TypeLibrary): the constraint
// kinds under the name TypeOperation.
namespace Pritatro.CommonCPS.Server.TypeLibrary
{
    public static partial class TypeOperation
    {
        public const string Applicable = "Applicable";
        public const string Valid = "Valid";
        public const string Valid_Record = "Valid_Record";
        public const string Visible = "Visible";
        public const string PassiveValueSetter = "PassiveValueSetter";
        public const string ActiveValueSetter = "ActiveValueSetter";
        public const string ValueConverterToSetValue = "ValueConverterToSetValue";
    }
}
