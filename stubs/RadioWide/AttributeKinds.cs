// Stand-in for the host program's constraint kinds (BL.Core.Interface) under the names the radio
// identity, radio-wide and Tx power rules write: each holds the literal kind HostNode takes.
namespace BL.Core.Interface
{
    /// <summary>The kinds RadioWide_Internal names bare.</summary>
    public static partial class HostNodeTypes
    {
        public const string ATTR_APPLICABLE = "Applicable";
        public const string ATTR_EDITABLE = "Editable";
        public const string ATTR_VALID = "Valid";
        public const string ATTR_VALID_ITEMVALUE = "Valid_ItemValue";
        public const string ATTR_VALID_PREPENDVALUE = "Valid_PrependValue";
        public const string ATTR_PASSIVEVALUESETTER = "PassiveValueSetter";
        public const string ATTR_PRECHECK4SETVALUE = "PreCheck4SetValue";
        public const string ATTR_MAXLENGTH = "MaxLength";
    }

    public static partial class AttributeConstants
    {
        public const string Applicable = "Applicable";
        public const string Valid = "Valid";
        public const string MaxLength = "MaxLength";
    }

    public static partial class FeatureConstraint
    {
        public const string Visible = "Visible";
        public const string Valid = "Valid";
    }

    public static partial class HostNodePropertyType
    {
        public const string Applicable = "Applicable";
        public const string Editable = "Editable";
        public const string Valid = "Valid";
    }
}
