// Stand-in additions to the host program's node API (BL.Core.Interface, BL.Core.Host) that the
// ergonomics rules call: a node under another of the interfaces it implements.
using BL.Core.Interface;

namespace BL.Core.Interface
{
    public partial interface INode
    {
        /// <summary>The node as T, or null where it does not implement T.</summary>
        T GetInterface<T>() where T : class;
    }
}

namespace BL.Core.Host
{
    public abstract partial class Node
    {
        public T GetInterface<T>() where T : class => this as T;
    }
}
