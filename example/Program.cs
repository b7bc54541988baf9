// The start: does the host's part for the constraints library through the host stand-in.
// dotnet run --project example -- example/sample-codeplug.xml ["Set[i]/Field=value" ...]
// Each edit is set as a user's edit would be (refused where the field is not Editable or its
// PreCheck4SetValue says no; else converted, stored, and the ActiveValueSetters it triggers run); then the
// PassiveValueSetters run and every other kind hosted on every node is evaluated and printed.
using System;
using System.Collections.Generic;
using System.Linq;
using ASTRO.RadioFeatures.Constraints;
using BL.Core.Host;

public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.Error.WriteLine("usage: Example <codeplug.xml> [Set[i]/Field=value ...]");
            return 2;
        }
        var host = new ConstraintHost(new AssemblyHelper().GetAssembly());
        Codeplug codeplug = Codeplug.Load(args[0]);
        Console.WriteLine("Codeplug " + codeplug.CodeplugVersion + ", " + host.Rules.Count + " hosted rules");
        foreach (string edit in args.Skip(1))
        {
            int equals = edit.IndexOf('=');
            var field = (Field)codeplug.Find(edit.Substring(0, equals));
            Run(field, "Set", () => host.SetValue(field, edit.Substring(equals + 1)) ? field.Text : "refused, kept " + field.Text);
        }
        foreach (Node node in codeplug.AllNodes().ToList())
        {
            if (host.RulesOn(node, ConstraintHost.PassiveValueSetter).Any())
            {
                Run(node, ConstraintHost.PassiveValueSetter, () => { host.Evaluate(node, ConstraintHost.PassiveValueSetter); return (node as Field)?.Text; });
            }
        }
        foreach (Node node in codeplug.AllNodes())
        {
            foreach (string kind in host.KindsOn(node).ToList())
            {
                Run(node, kind, () => host.Evaluate(node, kind));
            }
        }
        return 0;
    }

    /// <summary>Prints one line: path, kind, result, and the codes the node got meanwhile.</summary>
    private static void Run(Node node, string kind, Func<object> evaluate)
    {
        int errors = node.Errors.Count, messages = node.Messages.Count;
        string result;
        try
        {
            object value = evaluate();
            result = value is IEnumerable<string> list ? string.Join(",", list) : Convert.ToString(value);
        }
        catch (Exception e)
        {
            result = "exception " + e.GetType().Name + ": " + e.Message;
        }
        IEnumerable<string> codes = node.Errors.Skip(errors).Select(c => "error " + c)
            .Concat(node.Messages.Skip(messages).Select(m => m.Key + " " + m.Value));
        Console.WriteLine(string.Join("  ", new[] { node.Path, kind, result }.Concat(codes)));
    }
}
