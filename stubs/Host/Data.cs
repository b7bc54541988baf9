// Stand-in for the host node API members that the data profile and data-wide constraints call (BL.Core.Interface, BL.Core.Host).
using System.Linq;
using System.Xml.Linq;
using BL.Core.Interface;

namespace BL.Core.Interface
{
    public partial interface IDocument
    {
        /// <summary>The radio the codeplug is for: the first Radios record, or null.</summary>
        IRecord CurRadio { get; }
    }

    public partial interface INode
    {
        /// <summary>True when tiering leaves the node out of the radio.</summary>
        bool TieredOut { get; }

        /// <summary>Asks the host to run the calling ActiveValueSetter again when the node changes.</summary>
        void RegisterChangeNotifier();
    }

    public partial interface IStrField
    {
        string Default { get; }

        /// <summary>Sets the field back to its default.</summary>
        void Reset();
    }

    public partial interface IListField
    {
        /// <summary>The key the field holds by default.</summary>
        string DefaultOriginal { get; }
    }

    public partial interface IRefField
    {
        bool IsCurValuePrependValue { get; }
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
        /// <summary>The file's TieredOut attribute (TieredOut="true"), false where it gives none.</summary>
        public bool TieredOut => (bool?)Element?.Attribute("TieredOut") ?? false;

        /// <summary>
        /// Nothing to keep: ConstraintHost.SetValue runs a record's ActiveValueSetters that name no
        /// trigger on every change of a field of that record, the fields they register among them.
        /// </summary>
        public void RegisterChangeNotifier()
        {
        }
    }

    public abstract partial class Field
    {
        /// <summary>The value the field's definition gives by default, as the file writes it (its Default attribute).</summary>
        public string DefaultText => (string)Element?.Attribute("Default");
    }

    public partial class StrField
    {
        public string Default => DefaultText ?? "";
    }

    public partial class ListField
    {
        public string DefaultOriginal => DefaultText;
    }

    public partial class RefField
    {
        public bool IsCurValuePrependValue => IsValuePrepend;
    }
}
