// Stand-in for the host program's node API (BL.Core.Interface, BL.Core.Host): the members the
// conventional personality rules read beyond the common ones: child sets from a node's record,
// the fields that refer to a record, a set's original minimum, a field's applicability, and what a
// ref field offers (its referred set's records, its prepend keys, its original default).
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BL.Core.Interface;

namespace BL.Core.Interface
{
    public partial interface INode
    {
        /// <summary>The child set of that name of the node's record, or null.</summary>
        IRecSet GetRecSetFromSelf(string name);
    }

    public partial interface IField
    {
        /// <summary>What the host's Applicable rules decide for the field.</summary>
        bool Applicable { get; }
    }

    public partial interface IRefField
    {
        /// <summary>The set the field refers into exists in the codeplug.</summary>
        bool RefSetAvailable { get; }

        /// <summary>The records of the set the field refers into, in order.</summary>
        IList<IRecord> AllAvailableRecords { get; }

        /// <summary>The field's default as the codeplug defines it.</summary>
        string DefaultOriginal { get; }
    }
}

namespace BL.Core.Host
{
    public abstract partial class Node
    {
        /// <summary>The element of the codeplug file the node was read from, if any.</summary>
        public XElement Element { get; internal set; }

        public IRecSet GetRecSetFromSelf(string name) => OwnRecord?.GetChild(name) as IRecSet;
    }

    public abstract partial class Field
    {
        /// <summary>True where no host evaluates the codeplug or no Applicable rule is hosted on the field.</summary>
        public bool Applicable => Doc.Host?.Evaluate(this, "Applicable") as bool? ?? true;
    }

    public partial class RefField
    {
        public bool RefSetAvailable => Doc.FindSet(CurReferSetType) != null;

        public IList<IRecord> AllAvailableRecords => Doc.FindSet(CurReferSetType)?.Records.ToList<IRecord>() ?? new List<IRecord>();

        public string DefaultOriginal => (string)Element?.Attribute("Default");
    }

    public partial class Codeplug
    {
        /// <summary>The host that evaluates this codeplug (set by ConstraintHost.Evaluate).</summary>
        public ConstraintHost Host { get; set; }
    }
}
