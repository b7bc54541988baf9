// Stand-in for the host program's constraint attributes (BL.Core.Interface): the marks by which
// the host finds constraint classes and methods, in every form the library writes them.
using System;

namespace BL.Core.Interface
{
    /// <summary>Marks a class that holds the rules of one record set.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class ConstraintSettingClassAttribute : Attribute
    {
        public ConstraintSettingClassAttribute() { }

        public ConstraintSettingClassAttribute(string name, ConstraintLevel level = ConstraintLevel.Unknown)
        {
            this.name = name;
            this.level = level;
        }

        public string name { get; set; }

        public ConstraintLevel level { get; set; }
    }

    /// <summary>Marks a method that decides one kind (Applicable, Valid, ...) of the named nodes.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class HostNodeAttribute : Attribute
    {
        public HostNodeAttribute() { }

        public HostNodeAttribute(string type, params string[] nodes)
        {
            this.type = type;
            Nodes = nodes;
        }

        /// <summary>The GUI validator form: the kind is the second argument and the node the last.</summary>
        public HostNodeAttribute(AssetGUIValidate.eAssetGUIValidator validator, string type, string field, string recordSet, string text, string node)
            : this(type, node)
        {
        }

        /// <summary>The kind, e.g. "Applicable".</summary>
        public string type { get; set; }

        /// <summary>One node name, for the named form.</summary>
        public string name { get => Nodes.Length > 0 ? Nodes[0] : null; set => Nodes = new[] { value }; }

        public string[] Nodes { get; private set; } = new string[0];

        public bool Enforced { get; set; } = true;

        /// <summary>The position (RecNum) of the one record the rule runs on; -1, where not given, every record.</summary>
        public int RecordPos { get; set; } = -1;
    }

    /// <summary>Names the record sets a rule reads.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, AllowMultiple = true)]
    public class ReferSetAttribute : Attribute
    {
        public ReferSetAttribute(params string[] names)
        {
            Names = names;
        }

        public string[] Names { get; }

        public bool Optional { get; set; }
    }

    /// <summary>Names the field whose change runs an ActiveValueSetter.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class TriggerAttribute : Attribute
    {
        public string SetName { get; set; }

        public string FieldName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, AllowMultiple = true)]
    public class ConsExceptionAttribute : Attribute
    {
        public ConsExceptionType Source { get; set; }
    }

    /// <summary>The constraint kinds under the name NodeType.</summary>
    public static class NodeType
    {
        public const string Applicable = "Applicable";
        public const string Valid = "Valid";
        public const string PassiveValueSetter = "PassiveValueSetter";
        public const string ActiveValueSetter = "ActiveValueSetter";
    }

    public enum ConsExceptionType
    {
        ConData, Entity, External, Field, InGradeService, MSG, Microcode, Node, PassiveValueInit,
        PrependValue, Relative, StackOverFlow, Sys, torlalio_condition, ConventionalPersonalityLabtoolLevel, ConstraintUtility
    }

    public enum ConstraintLevel
    {
        Unknown, APPLICATION_LEVEL, All, Always, Application, CL_EXTERNAL, CL_INTERNAL, CPEConfiguration, CPS,
        CUSTOMER, Client, Convention, Database, Datamodel, Device, EDIT, EXTERNAL, EXT_CPS, External,
        ExternalConstraintLevel, FGroup_Radio, FIELD, Feature, Field, FieldLevel, General_External, INTERNAL,
        INT_CPS, ITEM, Internal, InternalConstraintLevel, LEVEL1, LEVEL3, MixLevel, Model, NodeInternalMemeber,
        NodeLevel, OnlinePersonality, P6117, PARENT, Parent, PreAssemblyAndRawConstraint_Level3, Product,
        REFER_SET, Radio, RadioLevel, Record, RecordLevel, RecordSet, Root, Serial, Standard, Template,
        Upstream, Validation, Value, VirtualRadioLevel, internalConstraint = Internal
    }
}

namespace Pritatro.CommonCPS.Server.EntityModel
{
    using Pritatro.CommonCPS.Server.CommonDBConstants;

    /// <summary>
    /// The codeplug versions a rule applies to: "-14.00.00" below 14, "14.00.00" 14 and above,
    /// "14.00.00-15.00.00" from 14 up to below 15.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, AllowMultiple = true)]
    public class ProductCPVersionAttribute : Attribute
    {
        private ProductFamily? product;

        public string Version { get; set; }

        public ProductFamily Product { get => product ?? default; set => product = value; }

        /// <summary>The attribute names a product (ASTRO, ProductFamily's first member, is also what none gives).</summary>
        public bool NamesProduct => product != null;
    }
}

namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    public enum ProductFamily
    {
        ASTRO, APXNEXT, ASTRO_CONV, ASTRO25, Astro = ASTRO, BSR, CAP_PLUS, CENTRACOM, CPR, CPT, DeanLi, Flex, LpLtr, MTN, P,
        P25_TRUNK, RADIO_FEATURES, RF, TaitNE, WPV, XTL, Astro25_MDC
    }
}
