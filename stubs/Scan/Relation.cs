// Stand-in for the host's constraint kinds under the name Relation (BL.Core.Interface): each
// holds the literal kind that HostNode takes.
namespace BL.Core.Interface
{
    public static partial class Relation
    {
        public const string APPLICABLE = "Applicable";
        public const string VISIBLE = "Visible";
        public const string VALID_ITEM_VALUE = "Valid_ItemValue";
        public const string VALID_PREPEND = "Valid_PrependValue";
        public const string VALID_RECORD = "Valid_Record";
        public const string PASSIVE_VALUE = "PassiveValueSetter";
    }
}
