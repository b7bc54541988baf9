// Stand-in for the host program's node API (BL.Core.Interface), the members the call lists read:
// whether a ref field holds a prepend key or a record position that selects no record.
using System.Globalization;
using BL.Core.Interface;

namespace BL.Core.Interface
{
    public partial interface IRefField
    {
        /// <summary>The value is a prepend key such as "ID_UNASSIGNED", not a record.</summary>
        bool IsValuePrepend { get; }

        /// <summary>
        /// The value is a record position of the referred set that holds no record, or a prepend key
        /// that the field's Prepend list, where given, does not hold.
        /// </summary>
        bool IsCurValueIsInvalidIndex { get; }
    }
}

namespace BL.Core.Host
{
    public partial class RefField
    {
        public bool IsValuePrepend => Value != null && SelRecord == null && !int.TryParse(Value, NumberStyles.None, CultureInfo.InvariantCulture, out _);

        public bool IsCurValueIsInvalidIndex => SelRecord == null && (int.TryParse(Value, NumberStyles.None, CultureInfo.InvariantCulture, out _)
            || (Value != null && PrependKeyValueList.Count > 0 && !PrependKeyValueList.Contains(Value)));
    }
}
