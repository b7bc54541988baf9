// Stand-in for the host program's node API (BL.Core.Interface, BL.Core.Host): the members the
// emergency and secure configuration rules call beside the common ones.
using BL.Core.Interface;

namespace BL.Core.Interface
{
    public partial interface INode
    {
        /// <summary>Raised by a setter while it writes a value the user did not enter.</summary>
        bool IsRadioSpecific { get; set; }
    }

    public partial interface IField
    {
        /// <summary>What the field's Applicable rules decide; true where none is hosted.</summary>
        bool Applicable { get; }
    }

    public partial interface IRefField
    {
        /// <summary>The value is a prepend key (such as "ID_UNASSIGNED"), not a record.</summary>
        bool IsValuePrepend { get; }
    }

    /// <summary>A record's fields and child sets by name.</summary>
    public partial interface INodeSet
    {
        INode this[string name] { get; }
    }
}

namespace BL.Core.Host
{
    public abstract partial class Node
    {
        public bool IsRadioSpecific { get; set; }
    }

    public abstract partial class Field
    {
        public bool Applicable => !(Doc.Host?.Evaluate(this, "Applicable") is false);
    }

    public partial class RefField
    {
        public bool IsValuePrepend => !string.IsNullOrEmpty(Value) && SelRecord == null;
    }

    public partial class Record : INodeSet
    {
        public INode this[string name] => GetChild(name);
    }

    public partial class Codeplug
    {
        /// <summary>The host that evaluates this codeplug's rules.</summary>
        public ConstraintHost Host { get; internal set; }
    }
}
