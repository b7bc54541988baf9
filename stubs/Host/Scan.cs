// Stand-in for the host's node API (BL.Core.Interface), the members the scan constraints call:
// prepend test of a ref field, a list field's default, child-set lookups of a record, and the
// record set under the name ICompliantRecordSet.
using BL.Core.Interface;

namespace BL.Core.Interface
{
    /// <summary>A record set as GetRecSetOfTopLevel hands it to older callers.</summary>
    public partial interface ICompliantRecordSet
    {
        INode this[int index] { get; }
    }

    public partial interface IRecSet : ICompliantRecordSet
    {
    }

    public partial interface IRecord
    {
        bool IsExistingChild(string name);

        /// <summary>The child set of that name under the record, or null.</summary>
        IRecSet GetRecSetFromSelf(string name);
    }

    public partial interface IListField
    {
        /// <summary>The key the list stores as 0.</summary>
        string Default { get; }
    }

    public partial interface IRefField
    {
        /// <summary>True when the value is a prepend key such as "ID_UNASSIGNED", not a record.</summary>
        bool IsValuePrepend { get; }
    }
}

namespace BL.Core.Host
{
    public partial class RecordSet
    {
        INode ICompliantRecordSet.this[int index] => this[index];
    }

    public partial class Record
    {
        public bool IsExistingChild(string name) => GetChild(name) != null;

        public IRecSet GetRecSetFromSelf(string name) => GetChild(name) as IRecSet;
    }

    public abstract partial class Field
    {
        /// <summary>IListField.Default: the key the list stores as 0 (ListField and RefField are not partial).</summary>
        public string Default => (this as ListField)?.FindStringValueByCPValue(0);

        /// <summary>IRefField.IsValuePrepend: a ref value that selects no record.</summary>
        public bool IsValuePrepend => this is RefField reference && !string.IsNullOrEmpty(reference.Value) && reference.SelRecord == null;
    }
}
