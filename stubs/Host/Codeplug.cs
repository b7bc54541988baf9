// Stand-in for the host program's in-memory codeplug (BL.Core.Host): plain nodes behind the
// BL.Core.Interface API, loaded from a plain XML file such as
// <Codeplug Version="R17.00.00"><RecSet Name="RadioWide"><Record>
//   <Field Name="X" Type="Bool">true</Field> <Field Name="Y" Type="Ref" Set="Zones">1</Field> ...
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using BL.Core.Interface;

namespace BL.Core.Host
{
    public abstract partial class Node : INodePath, INodeInteraction
    {
        public string Name { get; internal set; }

        public Node ParentNode { get; internal set; }

        public Codeplug Doc { get; internal set; }

        /// <summary>Codes sent by SendInvalidError, in order.</summary>
        public List<object> Errors { get; } = new List<object>();

        /// <summary>Codes posted or registered as messages, with their level.</summary>
        public List<KeyValuePair<MessageLevel, object>> Messages { get; } = new List<KeyValuePair<MessageLevel, object>>();

        public INode Parent => ParentNode;

        public IDocument Document => Doc;

        public abstract IRecSet RecSet { get; }

        /// <summary>The record whose fields GetField and GetSibling look at.</summary>
        protected abstract Record OwnRecord { get; }

        /// <summary>E.g. "RadioWide[0]/RxFrequencySplit[1]/RadWideLabtoolRxBandSplitName_A24797".</summary>
        public abstract string Path { get; }

        public virtual INode GetChild(string name) => null;

        public INode GetSibling(string name) => OwnRecord?.GetChild(name);

        public IField GetField(string name) => OwnRecord?.GetChild(name) as IField;

        public IRecSet GetRecSetOfTopLevel(string name) => Doc.RootRecord.GetChild(name) as IRecSet;

        public IRecord GetIntraTopSetRecord(string name)
        {
            for (Node n = this; n != null; n = n.ParentNode)
            {
                if (n is Record r && r.ParentNode is RecordSet s && s.ParentNode == Doc.RootRecord && s.Name == name)
                {
                    return r;
                }
            }
            return null;
        }

        public IRecord GetRadioIdentityModelOptionRecord(string name)
        {
            IRecSet set = GetRecSetOfTopLevel(name);
            return set != null && set.TotalNum > 0 ? set[0] : null;
        }

        public IRecSet GetRecSetByAbsOrRelPath(string path)
        {
            INode node = path.StartsWith("/") ? Doc.RootRecord : OwnRecord;
            foreach (string part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                node = (node is RecordSet set && set.TotalNum > 0 ? set[0] : node)?.GetChild(part);
            }
            return node as IRecSet;
        }

        public void SendInvalidError(object code) => Errors.Add(code);

        public void PostVolatileMessage(MessageLevel level, object code) => Messages.Add(new KeyValuePair<MessageLevel, object>(level, code));

        public void RegisterConcreteMessage(MessageLevel level, object code) => PostVolatileMessage(level, code);

        public override string ToString() => Path;
    }

    public partial class Record : Node, IRecord
    {
        internal readonly List<Node> children = new List<Node>();

        public string UUID { get; internal set; } = Guid.NewGuid().ToString();

        public int RecNum => ParentNode is RecordSet set ? set.Records.IndexOf(this) : 0;

        public IEnumerable<INode> Children => children;

        public override IRecSet RecSet => ParentNode as RecordSet;

        protected override Record OwnRecord => this;

        public override string Path => ParentNode == null ? "" : ParentNode.Path + "[" + RecNum + "]";

        public override INode GetChild(string name) => children.FirstOrDefault(c => c.Name == name);

        public IEnumerable<Node> Descendants() => children.SelectMany(c => c is RecordSet s ? new Node[] { s }.Concat(s.Records.SelectMany(r => new Node[] { r }.Concat(r.Descendants()))) : new[] { c });
    }

    public partial class RecordSet : Node, IRecSet
    {
        public List<Record> Records { get; } = new List<Record>();

        /// <summary>The record at that position, null where there is none.</summary>
        public IRecord this[int index] => Records.ElementAtOrDefault(index);

        public int TotalNum => Records.Count;

        public override IRecSet RecSet => this;

        protected override Record OwnRecord => ParentNode as Record;

        public override string Path => (ParentNode?.Path is string p && p.Length > 0 ? p + "/" : "") + Name;

        public IEnumerator<IRecord> GetEnumerator() => Records.Cast<IRecord>().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract partial class Field : Node, IField
    {
        /// <summary>The value as the codeplug file writes it.</summary>
        public abstract string Text { get; set; }

        public override IRecSet RecSet => ParentNode.RecSet;

        protected override Record OwnRecord => ParentNode as Record;

        public override string Path => ParentNode.Path + "/" + Name;
    }

    public class BoolField : Field, IBoolField
    {
        public bool Value { get; set; }

        public override string Text { get => Value ? "true" : "false"; set => Value = bool.Parse(value); }
    }

    public partial class IntegerField : Field, IIntegerField
    {
        public int Value { get; set; }

        public override string Text { get => Value.ToString(CultureInfo.InvariantCulture); set => Value = int.Parse(value, CultureInfo.InvariantCulture); }
    }

    public class DecimalField : Field, IDecimalField
    {
        public decimal Value { get; set; }

        public override string Text { get => Value.ToString(CultureInfo.InvariantCulture); set => Value = decimal.Parse(value, CultureInfo.InvariantCulture); }
    }

    public partial class StrField : Field, IStrField
    {
        public string Value { get; set; }

        public override string Text { get => Value; set => Value = value; }
    }

    public partial class ListField : Field, IListField
    {
        /// <summary>The keys the list offers, in the order of their stored numbers.</summary>
        public List<string> Choices { get; } = new List<string>();

        public string Value { get; set; }

        public override string Text { get => Value; set => Value = value; }

        public IValueChoiceMap ValueChoiceMap => new ValueChoiceMap(Choices);
    }

    /// <summary>Binary data such as a voice file; the codeplug file writes it in base64.</summary>
    public class BinaryField : Field, IBinaryField
    {
        public byte[] BinValue { get; set; } = new byte[0];

        public override string Text { get => Convert.ToBase64String(BinValue); set => BinValue = Convert.FromBase64String(value); }
    }

    public partial class RefField : Field, IRefField
    {
        public string Value { get; set; }

        /// <summary>The set the field refers into.</summary>
        public string CurReferSetType { get; set; }

        public IRecord SelRecord => Doc.FindRecord(Value);

        /// <summary>A record number of the referred set, or a prepend key such as "ID_UNASSIGNED".</summary>
        public override string Text
        {
            get => SelRecord != null ? SelRecord.RecNum.ToString(CultureInfo.InvariantCulture) : Value;
            set => Value = int.TryParse(value, out int index) ? Doc.FindSet(CurReferSetType)?.Records.ElementAtOrDefault(index)?.UUID ?? value : value;
        }
    }

    public partial class Codeplug : IDocument
    {
        public string CodeplugVersion { get; set; }

        public Record RootRecord { get; }

        public IRecord Root => RootRecord;

        public Codeplug(string version)
        {
            CodeplugVersion = version;
            RootRecord = new Record { Doc = this, Name = "Configs" };
        }

        public static Codeplug Load(string path) => Parse(XDocument.Load(path).Root);

        public static Codeplug Parse(XElement root)
        {
            var doc = new Codeplug((string)root.Attribute("Version"));
            doc.Product = (string)root.Attribute("Product") ?? doc.Product;
            var refs = new List<KeyValuePair<RefField, string>>();
            doc.ReadChildren(root, doc.RootRecord, refs);
            // References are resolved once every set exists, so they may point forward.
            foreach (var r in refs)
            {
                r.Key.Text = r.Value;
            }
            return doc;
        }

        private void ReadChildren(XElement element, Record record, List<KeyValuePair<RefField, string>> refs)
        {
            foreach (XElement child in element.Elements())
            {
                if (child.Name == "RecSet")
                {
                    var set = new RecordSet { Doc = this, Name = (string)child.Attribute("Name"), ParentNode = record, Element = child };
                    record.children.Add(set);
                    // A set's Shape element lists the fields of its records, for a set that has none yet.
                    foreach (XElement shape in child.Elements("Shape"))
                    {
                        set.Shape = new Record { Doc = this, Name = set.Name, ParentNode = set };
                        ReadChildren(shape, set.Shape, refs);
                    }
                    foreach (XElement rec in child.Elements("Record"))
                    {
                        var r = new Record { Doc = this, Name = set.Name, ParentNode = set };
                        r.UUID = (string)rec.Attribute("UUID") ?? r.UUID;
                        set.Records.Add(r);
                        ReadChildren(rec, r, refs);
                    }
                }
                else if (child.Name == "Field")
                {
                    Field field = NewField((string)child.Attribute("Type"));
                    field.Doc = this;
                    field.Name = (string)child.Attribute("Name");
                    field.ParentNode = record;
                    field.Element = child;
                    record.children.Add(field);
                    if (field is RefField refField)
                    {
                        refField.CurReferSetType = (string)child.Attribute("Set");
                        refs.Add(new KeyValuePair<RefField, string>(refField, child.Value.Trim()));
                    }
                    else
                    {
                        (field as ListField)?.Choices.AddRange(((string)child.Attribute("Choices") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                        field.Text = child.Value.Trim();
                    }
                }
            }
        }

        private static Field NewField(string type)
        {
            switch (type)
            {
                case "Bool": return new BoolField();
                case "Integer": return new IntegerField();
                case "Decimal": return new DecimalField();
                case "String": return new StrField();
                case "List": return new ListField();
                case "Ref": return new RefField();
                case "Binary": return new BinaryField();
                default: throw new FormatException("Unknown field type " + type);
            }
        }

        /// <summary>Every set, record and field, in file order.</summary>
        public IEnumerable<Node> AllNodes() => RootRecord.Descendants();

        /// <summary>The top-level set of that name, else the first set of that name anywhere.</summary>
        public RecordSet FindSet(string name) => RootRecord.GetChild(name) as RecordSet ?? AllNodes().OfType<RecordSet>().FirstOrDefault(s => s.Name == name);

        public Record FindRecord(string uuid) => AllNodes().OfType<Record>().FirstOrDefault(r => r.UUID == uuid);

        /// <summary>The node at a path such as "RadioWide[0]/RxFrequencySplit[1]/Field".</summary>
        public Node Find(string path)
        {
            Node node = RootRecord;
            foreach (string part in path.Split('/'))
            {
                int bracket = part.IndexOf('[');
                node = (node as Record)?.GetChild(bracket < 0 ? part : part.Substring(0, bracket)) as Node;
                if (bracket >= 0)
                {
                    node = (node as RecordSet)?.Records[int.Parse(part.Substring(bracket + 1).TrimEnd(']'), CultureInfo.InvariantCulture)];
                }
                if (node == null)
                {
                    throw new ArgumentException("No node at " + path);
                }
            }
            return node;
        }
    }
}
