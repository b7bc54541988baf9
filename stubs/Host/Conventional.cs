// Stand-in for more of the host program's node API (BL.Core.Interface, BL.Core.Host): the members
// the conventional system, channel, one-touch and talkgroup rules call.
using System.Linq;
using BL.Core.Interface;

namespace BL.Core.Interface
{
    public partial interface IDocument
    {
        /// <summary>The radio being programmed: the first Radios record, null when there is none.</summary>
        IRecord CurRadio { get; }
    }

    public partial interface INodePath
    {
        /// <summary>The child set of that name of the node's own record.</summary>
        IRecSet GetRecSetFromSelf(string name);
    }

    public partial interface IRecSet
    {
        /// <summary>The fewest and most records the set's definition allows, before any rule.</summary>
        int MinNumOriginal { get; }

        int MaxNumOriginal { get; }
    }

    public partial interface IField
    {
        /// <summary>What the host last decided for the field.</summary>
        bool Applicable { get; }

        /// <summary>True when the radio's tier lacks the field.</summary>
        bool TieredOut { get; }
    }

    public partial interface IRefField
    {
        /// <summary>True when the value is a prepend key (e.g. "ID_UNASSIGNED"), not a record.</summary>
        bool IsValuePrepend { get; }
    }
}

namespace BL.Core.Host
{
    public partial class Codeplug
    {
        public IRecord CurRadio => (RootRecord.GetChild("Radios") as RecordSet)?.Records.FirstOrDefault();
    }

    public abstract partial class Node
    {
        public IRecSet GetRecSetFromSelf(string name) => OwnRecord?.GetChild(name) as IRecSet;
    }

    public partial class RecordSet
    {
        public int MinNumOriginal { get; set; }

        public int MaxNumOriginal { get; set; } = int.MaxValue;
    }

    public abstract partial class Field
    {
        public bool Applicable { get; set; } = true;

        public bool TieredOut { get; set; }
    }

    public partial class RefField
    {
        public bool IsValuePrepend => SelRecord == null && !string.IsNullOrEmpty(Value);
    }
}
