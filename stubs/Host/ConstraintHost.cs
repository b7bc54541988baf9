// Stand-in for the host program's constraint engine (BL.Core.Host): finds the library's
// [ConstraintSettingClass] classes and their [HostNode] methods by reflection and calls them on the
// nodes of a loaded codeplug, as the host does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;

namespace BL.Core.Host
{
    public class ConstraintHost
    {
        public const string ActiveValueSetter = "ActiveValueSetter";
        public const string PassiveValueSetter = "PassiveValueSetter";
        public const string WeakTypeTieredOut = "WeakTypeTieredOut";

        /// <summary>The field whose value a WeakTypeTieredOut rule gets: the record's type.</summary>
        public const string WeakTypeField = "CnvSysGeneralSystemType_A13262";

        /// <summary>One method hosted on one node name for one kind.</summary>
        public class Rule
        {
            public string SetName;
            public string Kind;
            public string Target;
            public MethodInfo Method;
            public ProductCPVersionAttribute[] Versions;
            public TriggerAttribute[] Triggers;
            public string[] ReferSets;
            public int RecordPos;
        }

        public List<Rule> Rules { get; } = new List<Rule>();

        public ConstraintHost(Assembly library)
        {
            const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            foreach (Type type in library.GetTypes())
            {
                foreach (ConstraintSettingClassAttribute setting in type.GetCustomAttributes<ConstraintSettingClassAttribute>())
                {
                    foreach (MethodInfo method in type.GetMethods(all))
                    {
                        foreach (HostNodeAttribute host in method.GetCustomAttributes<HostNodeAttribute>())
                        {
                            Rules.AddRange(host.Nodes.Select(target => new Rule
                            {
                                SetName = setting.name, Kind = host.type, Target = target, Method = method,
                                Versions = method.GetCustomAttributes<ProductCPVersionAttribute>().ToArray(),
                                Triggers = method.GetCustomAttributes<TriggerAttribute>().ToArray(), RecordPos = host.RecordPos,
                                ReferSets = method.GetCustomAttributes<ReferSetAttribute>().Concat(type.GetCustomAttributes<ReferSetAttribute>()).SelectMany(a => a.Names).ToArray(),
                            }));
                        }
                    }
                }
            }
        }

        /// <summary>"R17.00.00" or "17.00.00" as a comparable version.</summary>
        public static Version ParseVersion(string text) => Version.Parse(new string(text.SkipWhile(c => !char.IsDigit(c)).ToArray()));

        /// <summary>"-14.00.00": below 14; "14.00.00" or "14.00.00-": 14 and above; "14.00.00-15.00.00": from 14 to below 15.</summary>
        public static bool InRange(string range, string codeplugVersion)
        {
            Version version = ParseVersion(codeplugVersion);
            int dash = range.IndexOf('-');
            string from = dash < 0 ? range : range.Substring(0, dash);
            string below = dash < 0 ? "" : range.Substring(dash + 1);
            return (from.Length == 0 || version >= ParseVersion(from)) && (below.Length == 0 || version < ParseVersion(below));
        }

        private bool Hosts(Rule rule, Node node)
        {
            switch (rule.Target)
            {
                case "Record": return node is Record && (node.RecSet?.Name ?? node.Name) == rule.SetName;
                case "RecSet": return node is RecordSet && node.Name == rule.SetName;
                case "Field": return node is Field field && rule.SetName == "IsASKProtected" && field.IsAskProtected;
                default: return node is Field && node.Name == rule.Target && (InSet(node, rule.SetName)
                    || (node.Doc.FindSet(rule.SetName) == null && !Rules.Any(r => r.Target == rule.Target && InSet(node, r.SetName))));
            }
        }

        /// <summary>
        /// The node lies in a set of that name. A field rule runs on the fields of its name inside
        /// its class's set, not on a field of the same name in another set; where the codeplug has no
        /// set of the class's name and no class hosting the name is named after a set around the
        /// field, it runs by name alone.
        /// </summary>
        private static bool InSet(Node node, string setName)
        {
            for (Node n = node.ParentNode; n != null; n = n.ParentNode)
            {
                if (n is RecordSet set && set.Name == setName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The rules of that kind hosted on the node (on its record's position, where a rule names
        /// one) whose versions hold the codeplug's; a rule that names a product is that product's
        /// own and runs on its codeplugs only, within its version where one is given.
        /// </summary>
        public IEnumerable<Rule> RulesOn(Node node, string kind) => Rules.Where(r => r.Kind == kind && Hosts(r, node)
            && (r.RecordPos < 0 || ((node as Field)?.ParentNode ?? node) is Record record && record.RecNum == r.RecordPos)
            && (r.Versions.Length == 0 || r.Versions.Any(v => (!v.NamesProduct || node.Doc.IsOfProduct(v.Product))
                && (v.Version == null || InRange(v.Version, node.Doc.CodeplugVersion)))));

        /// <summary>
        /// The kinds hosted on the node, setters left out; a ref field's Valid_Record only where it
        /// selects a record, its Valid_PrependValue only where it does not.
        /// </summary>
        public IEnumerable<string> KindsOn(Node node) => Rules.Where(r => Hosts(r, node) && r.Kind != ActiveValueSetter && r.Kind != PassiveValueSetter)
            .Select(r => r.Kind).Distinct().Where(k => RulesOn(node, k).Any())
            .Where(k => !(node is RefField f) || (k == "Valid_Record" ? f.SelRecord != null : k != "Valid_PrependValue" || f.SelRecord == null));

        /// <summary>
        /// Calls every rule of that kind on the node: boolean answers are combined with AND, any
        /// other answer is the last one; null when nothing is hosted. A method that takes a second
        /// argument gets <paramref name="argument"/>, by default what the field (or the candidate
        /// <paramref name="valueOf"/> of an edit) holds: the record a ref field selects where it takes
        /// a record, else the field's value (the candidate of Valid_ItemValue run on a codeplug),
        /// typed where it takes an object; a ref field's value is the UUID or prepend key it holds.
        /// A WeakTypeTieredOut rule gets the value of the record's type field by default.
        /// </summary>
        public object Evaluate(Node node, string kind, object argument = null, Field valueOf = null)
        {
            object result = null;
            node.Doc.Host = this;
            foreach (Rule rule in RulesOn(node, kind).ToList())
            {
                // A rule on a set that takes one of its records is asked about each record.
                object answer = argument == null && node is RecordSet set && rule.Method.GetParameters().Skip(1).Any(p => p.ParameterType == typeof(IRecord))
                    ? set.Records.ToList().Select(r => Invoke(rule, node, r)).Aggregate((object)null, (a, b) => b is bool x ? (a as bool? ?? true) && x : a)
                    : Invoke(rule, node, argument, valueOf);
                result = answer is bool b && result is bool r ? r && b : answer;
            }
            return result;
        }

        private static object Invoke(Rule rule, Node node, object argument, Node valueOf = null)
        {
            ParameterInfo[] parameters = rule.Method.GetParameters();
            valueOf = valueOf ?? node;
            if (argument == null && parameters.Length > 1)
            {
                argument = rule.Kind == WeakTypeTieredOut ? (node.GetSibling(WeakTypeField) as Field)?.Text
                    : typeof(IRecord).IsAssignableFrom(parameters[1].ParameterType) ? (valueOf as IRefField)?.SelRecord
                    : parameters[1].ParameterType == typeof(object) || valueOf is RefField ? (valueOf as IField)?.Value : (object)(valueOf as Field)?.Text;
            }
            // ValidAll: the set and every node of that name in it, each valid until the rule says not.
            var all = rule.Kind == "ValidAll" ? ((RecordSet)node.RecSet).Records.Select(r => r.GetChild(node.Name)).Where(n => n != null).ToDictionary(n => n, n => true) : null;
            if (all == null && argument is IConvertible && parameters.Length > 1 && !parameters[1].ParameterType.IsInstanceOfType(argument))
            {
                argument = Convert.ChangeType(argument, parameters[1].ParameterType, CultureInfo.InvariantCulture);
            }
            object[] args = all != null ? new object[] { node.RecSet, all } : parameters.Length == 1 ? new object[] { node } : new[] { node, argument };
            object target = rule.Method.IsStatic ? null : Activator.CreateInstance(rule.Method.DeclaringType, true);
            try
            {
                object answer = rule.Method.Invoke(target, args);
                return all != null ? all[node] : answer;
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// A user's edit, from its file text, in the host's order: where the field is not Editable or
        /// PreCheck4SetValue refuses the new value, the old value stays and nothing more runs (false);
        /// else the value, through ValueConverterToSetValue where one is hosted, is stored and the
        /// ActiveValueSetters it triggers run.
        /// </summary>
        public bool SetValue(Field field, string text)
        {
            Field candidate = field.Blank((Record)field.ParentNode);
            candidate.Text = text;
            if (Evaluate(field, "Editable") as bool? == false || Evaluate(field, "PreCheck4SetValue", null, candidate) as bool? == false)
            {
                return false;
            }
            field.SetFieldValue(Evaluate(field, "ValueConverterToSetValue", null, candidate) ?? text);
            foreach (Rule rule in Rules.Where(r => r.Kind == ActiveValueSetter && r.Triggers.Any(t => t.FieldName == field.Name && t.SetName == field.RecSet.Name)).ToList())
            {
                foreach (Node self in TriggerTargets(rule, field).Where(n => RulesOn(n, ActiveValueSetter).Contains(rule)))
                {
                    Invoke(rule, self, field);
                }
            }
            // A record's setter that names no trigger runs on any change under that record, and so
            // does the setter of a set the record owns (below the root).
            for (Node record = field.ParentNode; record != null; record = record.ParentNode?.ParentNode)
            {
                var sets = record.ParentNode == null ? new List<RecordSet>() : ((Record)record).children.OfType<RecordSet>().ToList();
                foreach (Node self in new[] { record }.Concat(sets))
                {
                    foreach (Rule rule in RulesOn(self, ActiveValueSetter).Where(r => r.Triggers.Length == 0).ToList())
                    {
                        Invoke(rule, self, field);
                    }
                }
            }
            // Such a setter also runs, on every node of its set, on a change in a set its ReferSet names.
            foreach (Rule rule in Rules.Where(r => r.Kind == ActiveValueSetter && r.Triggers.Length == 0 && !InSet(field, r.SetName) && r.ReferSets.Any(s => InSet(field, s))).ToList())
            {
                foreach (Node self in field.Doc.AllNodes().Where(n => RulesOn(n, ActiveValueSetter).Contains(rule)).ToList())
                {
                    Invoke(rule, self, field);
                }
            }
            return true;
        }

        /// <summary>The record or set of the rule's set that the changed field belongs to or owns.</summary>
        private static IEnumerable<Node> TriggerTargets(Rule rule, Field trigger)
        {
            var record = (Record)trigger.ParentNode;
            var ownSets = record.children.OfType<RecordSet>().Where(s => s.Name == rule.SetName).ToList();
            if (record.RecSet.Name == rule.SetName)
            {
                return rule.Target == "RecSet" ? new Node[] { (RecordSet)record.RecSet } : new Node[] { record };
            }
            if (ownSets.Count == 0)
            {
                ownSets.AddRange(new[] { trigger.Doc.FindSet(rule.SetName) }.Where(s => s != null && !InSet(s, record.RecSet.Name)));
            }
            return rule.Target == "RecSet" ? ownSets : ownSets.SelectMany(s => s.Records).ToList();
        }

        /// <summary>Runs every PassiveValueSetter on every node of the codeplug.</summary>
        public void RunPassiveValueSetters(Codeplug doc)
        {
            foreach (Node node in doc.AllNodes().ToList())
            {
                Evaluate(node, PassiveValueSetter);
            }
        }
    }
}
