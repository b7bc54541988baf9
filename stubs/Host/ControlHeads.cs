// Stand-in additions to the host program's node API (BL.Core.Interface, BL.Core.Host) that the mobile
// control-head rules call: an integer field's lower bound, putting integer and ref fields back to
// their defaults, the sets a ref field may refer into, and the list field whose items can be enabled.
using System;
using System.Collections.Generic;
using BL.Core.Interface;

namespace BL.Core.Interface
{
    public partial interface IIntegerField
    {
        int Min { get; }

        void Reset();
    }

    public partial interface IRefField
    {
        void Reset();

        /// <summary>The names of the sets the field may refer into, as its definition gives them.</summary>
        IList<string> AvaiRefSetTypeLstOriginal { get; }
    }

    /// <summary>A list field whose items can be enabled one by one.</summary>
    public partial interface IEnabledListField : IListField
    {
    }
}

namespace BL.Core.Host
{
    // A codeplug file may give Min on an Integer field and Sets (comma-separated set names) on a Ref
    // field that may refer into more than the set named by Set.
    public partial class IntegerField
    {
        public int Min => Figure("Min", int.MinValue);
    }

    public partial class RefField
    {
        public IList<string> AvaiRefSetTypeLstOriginal => ((string)Element?.Attribute("Sets") ?? CurReferSetType ?? "")
            .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
    }
}
