// Stand-in for the host program's node API (BL.Core.Interface): the in-memory codeplug as the
// constraint library sees it. Plain interfaces; Codeplug.cs holds the classes behind them.
using System.Collections.Generic;
using BL.Core.Interface.HostConfig;

namespace BL.Core.Interface
{
    public enum MessageLevel
    {
        Error,
        andmsgErr = Error,
        ERROR = Error,
        MsgError = Error,
        Warning,
        WARNING = Warning,
        Info
    }

    /// <summary>The loaded codeplug.</summary>
    public partial interface IDocument
    {
        /// <summary>E.g. "R17.00.00".</summary>
        string CodeplugVersion { get; }

        IRecord Root { get; }
    }

    /// <summary>A field, a record or a record set.</summary>
    public partial interface INode
    {
        string Name { get; }

        /// <summary>A field's record, a record's set, a set's owning record.</summary>
        INode Parent { get; }

        /// <summary>The set that holds the node's record (a set: itself).</summary>
        IRecSet RecSet { get; }

        IDocument Document { get; }

        INode GetSibling(string name);

        INode GetChild(string name);

        IField GetField(string name);

        IRecSet GetRecSetOfTopLevel(string name);

        IRecord GetIntraTopSetRecord(string name);

        IRecord GetRadioIdentityModelOptionRecord(string name);

        void SendInvalidError(object code);

        void PostVolatileMessage(MessageLevel level, object code);
    }

    public partial interface INodePath : INode
    {
        /// <summary>"Set" or "Set/ChildSet" from the node's record, or "/Set/..." from the root.</summary>
        IRecSet GetRecSetByAbsOrRelPath(string path);
    }

    public partial interface INodeInteraction : INode
    {
    }

    public partial interface IRecord : INodePath
    {
        string UUID { get; }

        /// <summary>Position in its set, from 0.</summary>
        int RecNum { get; }

        IEnumerable<INode> Children { get; }
    }

    public partial interface IRecSet : INodePath, IEnumerable<IRecord>
    {
        new IRecord this[int index] { get; }

        int TotalNum { get; }
    }

    public partial interface IField : INodePath
    {
    }

    public partial interface IBoolField : IField
    {
        new bool Value { get; set; }
    }

    public partial interface IIntegerField : IField
    {
        new int Value { get; set; }
    }

    public partial interface IDecimalField : IField
    {
        new decimal Value { get; set; }
    }

    public partial interface IStrField : IField
    {
        new string Value { get; set; }
    }

    /// <summary>Value is a list key such as "ID_STATIC".</summary>
    public partial interface IListField : IField
    {
        new string Value { get; set; }

        IValueChoiceMap ValueChoiceMap { get; }
    }

    /// <summary>Maps the numbers the radio stores to a list field's keys; its lookups are extensions.</summary>
    public interface IValueChoiceMap : IList<KeyValuePair<int, ValueChoiceInfo>>
    {
    }

    /// <summary>Value is the referenced record's UUID, or a prepend key such as "ID_UNASSIGNED".</summary>
    public partial interface IRefField : IField
    {
        new string Value { get; set; }

        IRecord SelRecord { get; }

        /// <summary>The name of the set the field refers into.</summary>
        string CurReferSetType { get; }
    }
}
