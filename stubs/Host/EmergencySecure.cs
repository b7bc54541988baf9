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

    public partial class Record : INodeSet
    {
        public INode this[string name] => GetChild(name);
    }
}
