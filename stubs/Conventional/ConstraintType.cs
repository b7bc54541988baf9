// Stand-in for the host program's constraint kinds under the name ConstraintType (BL.Core.Interface):
// each constant holds the literal kind the host looks for.
namespace BL.Core.Interface
{
    public static partial class ConstraintType
    {
        public const string Applicable = "Applicable";
        public const string Editable = "Editable";
        public const string Visible = "Visible";
        public const string Valid = "Valid";
        public const string Valid_ItemValue = "Valid_ItemValue";
        public const string Valid_Record = "Valid_Record";
        public const string Valid_PrependValue = "Valid_PrependValue";
        public const string PassiveValueSetter = "PassiveValueSetter";

        /// <summary>
        /// Whether a field is tiered out for the record's type: the host passes the field and the
        /// value of the record's type field (a conventional system's CnvSysGeneralSystemType_A13262).
        /// </summary>
        public const string WeakTypeTieredOut = "WeakTypeTieredOut";
    }
}
