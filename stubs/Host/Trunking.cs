// Stand-in for the host node API additions (BL.Core.Interface) the trunking and ASK constraints call.
using System;
using System.Collections.Generic;
using System.Linq;
using ASK.Interface;
using BL.Core.Interface;
using BL.RFHooksInterfaces;
using CommonASK;
using DependencyInjectionMainContainer;

namespace BL.Core.Interface
{
    /// <summary>Top: a set directly under the root; Intra: a set inside a record.</summary>
    public enum SetType
    {
        Top,
        Intra
    }

    public partial interface IDocument
    {
        /// <summary>True when the codeplug carries the virtual radio model and options records.</summary>
        bool IsCurConfiguationWiMVO { get; }
    }

    public partial interface INode
    {
        /// <summary>Sends the code with the texts that fill its message.</summary>
        void SendInvalidError(object code, string[] args);
    }

    public partial interface IRecSet
    {
        SetType RecSetType { get; }
    }

    public partial interface IField
    {
        /// <summary>The value as its own type (bool, int, decimal, string).</summary>
        object Value { get; }

        /// <summary>True when the ASK map protects the field and the radio requires ASK.</summary>
        bool IsAskProtected { get; }
    }

    public partial interface IRefField
    {
        /// <summary>True when no record is selected.</summary>
        bool isCurValueSelRecodUnAvailable => SelRecord == null;
    }

    /// <summary>A field the host can put back to its default.</summary>
    public interface IBLField : IField
    {
        void Reset();
    }
}

namespace BL.Core.Host
{
    public abstract partial class Node
    {
        public void SendInvalidError(object code, string[] args) => SendInvalidError(code);
    }

    public partial class RecordSet
    {
        public SetType RecSetType => ParentNode == Doc.RootRecord ? SetType.Top : SetType.Intra;
    }

    public abstract partial class Field : IBLField
    {
        private const string AskRequired = "RadWideGeneralASKRequired_A37152";

        object IField.Value
        {
            get
            {
                switch (this)
                {
                    case BoolField b: return b.Value;
                    case IntegerField i: return i.Value;
                    case DecimalField d: return d.Value;
                    case RefField r: return r.Value;
                    default: return Text;
                }
            }
        }

        public bool IsAskProtected => (Doc.CurRadio?.GetField(AskRequired) as IBoolField)?.Value == true
            && ASTROASKProtectedFieldsAccessor.Instance(default(PACType), DependencyInjectionMainContainer.MainDependencyInjectionContainer.GetInstance<IRFHandlerFactory>())?.GetFieldMap(TopSet()?.Name, Name) != null;

        /// <summary>Back to the default its definition gives, else that of its kind: false, 0, empty, the first choice, no record.</summary>
        public void Reset()
        {
            if (DefaultText != null)
            {
                Text = DefaultText;
                return;
            }
            switch (this)
            {
                case BoolField b: b.Value = false; break;
                case IntegerField i: i.Value = 0; break;
                case DecimalField d: d.Value = 0; break;
                case ListField l: l.Value = l.Choices.FirstOrDefault(); break;
                default: Text = ""; break;
            }
        }

        /// <summary>The top-level set the field lies in.</summary>
        private Node TopSet()
        {
            Node n = this;
            while (n.ParentNode != null && n.ParentNode != Doc.RootRecord)
            {
                n = n.ParentNode;
            }
            return n;
        }
    }

    public partial class Codeplug
    {
        public bool IsCurConfiguationWiMVO => RootRecord.GetChild("VirtualRadioModel") != null && RootRecord.GetChild("VirtualRadioOptions") != null;
    }
}
