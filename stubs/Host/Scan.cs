// Stand-in for the host's node API (BL.Core.Interface), the members the scan constraints call:
// a list field's default, whether a record has a child, and the
// record set under the name ICompliantRecordSet.
using System.Linq;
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
    }

    public partial interface IListField
    {
        /// <summary>The key the list stores as 0.</summary>
        string Default { get; }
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
    }

    public partial class ListField
    {
        /// <summary>The key the list stores as 0.</summary>
        public string Default => Choices.FirstOrDefault();
    }
}
