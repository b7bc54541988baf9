// Stand-in additions to the host program's node API (BL.Core.Interface, BL.Core.Host) that the zone,
// channel, zone-cloning and voice-announcement rules call: set limits and record changes done on the
// in-memory sets, the fields that refer to a record, messages with parameters, the document's state.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using BL.Core.Interface;

namespace BL.Core.Interface
{
    public partial interface IDocument
    {
        /// <summary>The configuration record whose children are the top-level sets.</summary>
        IRecord CurConfiguration { get; }

        /// <summary>True while a user edits the codeplug.</summary>
        bool IsEditMode { get; }

        bool IsConstraintSuspended { get; }
    }

    public partial interface INode
    {
        /// <summary>E.g. "Zones[0]/ZoneAnnouncementVoiceCommand".</summary>
        string FullRelPath { get; }

        void PostVolatileMessageWithParams(MessageLevel level, object code, params string[] parameters);

        void RegisterConcreteMessage(MessageLevel level, object code);

        void UnRegisterConcreteMessage();
    }

    /// <summary>A record set, as one of the sets a record owns.</summary>
    public interface ISet
    {
    }

    /// <summary>A node that owns record sets.</summary>
    public partial interface INodeSet
    {
        /// <summary>The owned sets by name.</summary>
        IEnumerable<KeyValuePair<string, ISet>> SetsCollection { get; }
    }

    public partial interface IRecord : INodeSet
    {
        /// <summary>The ref fields of the codeplug that select this record.</summary>
        IList<IRefField> ListAllReferFields();

        /// <summary>The ref fields in records of the named set that select this record.</summary>
        IList<IRefField> ListAllReferFieldsInSet(string setName);
    }

    public partial interface IRecSet : ISet
    {
        /// <summary>The most records the set may hold.</summary>
        int MaxNumOriginal { get; }

        /// <summary>The fewest records the set may hold; a new owning record starts with that many.</summary>
        int MinNumOriginal { get; }

        /// <summary>The most records all sets of this name may hold together (e.g. the channel pool).</summary>
        int MaxPoolNum { get; }

        bool CanAppendRecords(int count);

        /// <summary>Appends a blank record with the fields and child sets of the set's records.</summary>
        IRecord AppendRecordWiChildSet();

        /// <summary>Appends a blank record with the fields of the set's records and no child sets.</summary>
        IRecord AppendRecordWoChildSet();

        void AppendRecordsWiChildSet(int count);

        void DelRecord(IRecord record);

        void DelRecords(int start, int count);

        void DelAllRecords();

        /// <summary>Moves the record at <paramref name="from"/> by <paramref name="offset"/> places.</summary>
        void MoveRecord(int from, int offset);

        /// <summary>Moves <paramref name="count"/> records from <paramref name="from"/> by <paramref name="offset"/> places.</summary>
        void MoveRecord(int from, int count, int offset);
    }

    public partial interface IField
    {
        void SetFieldValue(object value);

        /// <summary>Sets the value as the host does internally, without asking the constraints.</summary>
        void SetFieldInternalValue(object value);
    }

    public partial interface IIntegerField
    {
        int Max { get; }
    }

    public partial interface IRefField
    {
        /// <summary>The keys offered before the records, such as "ID_DISABLED"; a record's key is its number plus their count.</summary>
        IList<string> PrependKeyValueList { get; }
    }

    /// <summary>A field holding binary data, such as a voice file.</summary>
    public interface IBinaryField : IField
    {
        byte[] BinValue { get; set; }
    }
}

namespace BL.Core.Host
{
    // A codeplug file may give the data model's figures as attributes: Max, Min and MaxPool on a
    // RecSet, Max on an Integer field, Default and Prepend (comma-separated keys) on a Ref field.
    public abstract partial class Node
    {
        public string FullRelPath => Path;

        /// <summary>The stand-in keeps the code only; the parameters name what the message is about.</summary>
        public void PostVolatileMessageWithParams(MessageLevel level, object code, params string[] parameters) => PostVolatileMessage(level, code);

        /// <summary>The stand-in keeps posted and registered messages in one list: unregistering clears it.</summary>
        public void UnRegisterConcreteMessage() => Messages.Clear();

        protected int Figure(string name, int otherwise) => (int?)Element?.Attribute(name) ?? otherwise;
    }

    public partial class Record
    {
        public IEnumerable<KeyValuePair<string, ISet>> SetsCollection => children.OfType<RecordSet>().Select(s => new KeyValuePair<string, ISet>(s.Name, s));

        public IList<IRefField> ListAllReferFields() => ListAllReferFieldsInSet(null);

        public IList<IRefField> ListAllReferFieldsInSet(string setName) => Doc.AllNodes().OfType<RefField>()
            .Where(f => f.Value == UUID && (setName == null || f.RecSet.Name == setName)).ToList<IRefField>();

        /// <summary>Gives the record blank fields, and with child sets their fewest records, shaped like the template.</summary>
        internal void ShapeLike(Record template, bool withChildSets)
        {
            foreach (Node child in template.children)
            {
                if (child is Field field)
                {
                    children.Add(field.Blank(this));
                }
                else if (withChildSets && child is RecordSet set)
                {
                    var own = new RecordSet { Doc = Doc, Name = set.Name, ParentNode = this, Element = set.Element };
                    children.Add(own);
                    own.AppendRecordsWiChildSet(own.MinNumOriginal);
                }
            }
        }
    }

    public partial class RecordSet
    {
        public int MaxNumOriginal => Figure("Max", int.MaxValue);

        public int MinNumOriginal => Figure("Min", 0);

        public int MaxPoolNum => Figure("MaxPool", int.MaxValue);

        public bool CanAppendRecords(int count) => TotalNum + count <= MaxNumOriginal;

        public IRecord AppendRecordWiChildSet() => Append(true);

        public IRecord AppendRecordWoChildSet() => Append(false);

        public void AppendRecordsWiChildSet(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Append(true);
            }
        }

        /// <summary>The record shape the codeplug file gives the set (its Shape element), else null.</summary>
        public Record Shape { get; internal set; }

        /// <summary>The new record takes the shape of the first record of a set of this name, else the set's own Shape.</summary>
        private Record Append(bool withChildSets)
        {
            Record template = Records.FirstOrDefault() ?? Doc.AllNodes().OfType<RecordSet>().Where(s => s.Name == Name).SelectMany(s => s.Records).FirstOrDefault() ?? Shape;
            var record = new Record { Doc = Doc, Name = Name, ParentNode = this };
            if (template != null)
            {
                record.ShapeLike(template, withChildSets);
            }
            Records.Add(record);
            return record;
        }

        public void DelRecord(IRecord record) => Records.Remove(record as Record);

        public void DelRecords(int start, int count) => Records.RemoveRange(start, count);

        public void DelAllRecords() => Records.Clear();

        public void MoveRecord(int from, int offset) => MoveRecord(from, 1, offset);

        public void MoveRecord(int from, int count, int offset)
        {
            List<Record> moved = Records.GetRange(from, count);
            Records.RemoveRange(from, count);
            Records.InsertRange(from + offset, moved);
        }
    }

    public abstract partial class Field
    {
        public void SetFieldValue(object value) => Text = Convert.ToString(value, CultureInfo.InvariantCulture);

        public void SetFieldInternalValue(object value) => SetFieldValue(value);

        /// <summary>A field of the same name and kind for another record, holding no value yet.</summary>
        internal Field Blank(Record owner)
        {
            var field = (Field)Activator.CreateInstance(GetType());
            field.Doc = Doc;
            field.Name = Name;
            field.ParentNode = owner;
            field.Element = Element;
            (field as ListField)?.Choices.AddRange(((ListField)this).Choices);
            if (field is RefField reference)
            {
                reference.CurReferSetType = ((RefField)this).CurReferSetType;
            }
            if (field is StrField text)
            {
                text.Value = "";
            }
            return field;
        }
    }

    public partial class IntegerField
    {
        public int Max => Figure("Max", int.MaxValue);
    }

    public partial class RefField
    {
        public IList<string> PrependKeyValueList => ((string)Element?.Attribute("Prepend") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
    }

    public partial class Codeplug
    {
        public IRecord CurConfiguration => RootRecord;

        public bool IsEditMode { get; set; } = true;

        public bool IsConstraintSuspended { get; set; }
    }
}
