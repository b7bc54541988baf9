// Stand-in for the host's constraint kind names (BL.Core.Interface) as the trunking constraints write them.
namespace BL.Core.Interface
{
    public static partial class Actions
    {
        public const string Applicable = "Applicable";
        public const string Valid = "Valid";
        public const string Valid_ItemValue = "Valid_ItemValue";
        public const string Valid_PrependValue = "Valid_PrependValue";
        public const string PassiveValueSetter = "PassiveValueSetter";
    }

    public static partial class HostNodeType
    {
        public const string Applicable = "Applicable";
        public const string Valid = "Valid";
        public const string Valid_ItemValue = "Valid_ItemValue";
    }

    public static partial class ValidateEvents
    {
        public const string APPLICABLE = "Applicable";
        public const string VALID = "Valid";
        public const string VALID_ITEMVALUE = "Valid_ItemValue";
        public const string VALID_RECORD = "Valid_Record";
        public const string PASSIVE_VALUE_SETTER = "PassiveValueSetter";
    }
}
