using System.Linq;
using System.Xml.Linq;
using ASTRO.RadioFeatures.Constraints;
using BL.Core.Host;

namespace ASTRO.RadioFeatures.Constraints.Tests
{
    /// <summary>Codeplugs written for the tests, and the host that evaluates them.</summary>
    public static class TestCodeplug
    {
        public static readonly ConstraintHost Host = new ConstraintHost(new AssemblyHelper().GetAssembly());

        public static string F(string name, string type, object value) => $"<Field Name=\"{name}\" Type=\"{type}\">{value}</Field>";

        /// <summary>A ref field: a record number of <paramref name="set"/>, or a prepend key; further attributes may follow.</summary>
        public static string Ref(string name, string set, object value, string attributes = "") => $"<Field Name=\"{name}\" Type=\"Ref\" Set=\"{set}\"{attributes}>{value}</Field>";

        /// <summary>The field at a path such as "Zones[0]/Channel[1]/Field".</summary>
        public static Field At(Codeplug codeplug, string path) => (Field)codeplug.Find(path);

        public static string Set(string name, params string[] records) => $"<RecSet Name=\"{name}\">" + string.Concat(records.Select(r => "<Record>" + r + "</Record>")) + "</RecSet>";

        /// <summary>A codeplug of those top-level sets; like every codeplug it has a RadioWide record (an empty one unless given).</summary>
        public static Codeplug Load(string version, params string[] topSets)
        {
            string sets = string.Concat(topSets);
            sets += sets.Contains("<RecSet Name=\"RadioWide\">") ? "" : Set("RadioWide", "");
            return Codeplug.Parse(XElement.Parse($"<Codeplug Version=\"{version}\">" + sets + "</Codeplug>"));
        }

        /// <summary>
        /// A radio whose model, options and RadioWide record (with one Rx and one Tx split row)
        /// are given field by field; product model 0 is not Freon.
        /// </summary>
        public static string[] Radio(int productModel = 0, string primaryBand = "ID_QA005697800MHZ", string freonBand = "ID_NONE",
            bool openFrequency = false, string rxSplit = "ID_P_800M", decimal rxStart = 851, decimal rxEnd = 870)
        {
            return new[]
            {
                Set("VirtualRadioModel", F("RadInfoLabtoolProductModelIdentifier_A37178", "Integer", productModel)),
                Set("VirtualRadioOptions", F("RadInfoLabtoolPrimaryBands_A23987", "List", primaryBand) + F("RadInfoLabtoolDualBandEnable_A23986", "Bool", false)
                    + F("RadInfoLabtoolSecondaryBands_A23988", "List", "ID_NONE") + F("RadInfoLabtoolQA00569_7800MHZ_A42596", "List", freonBand)
                    + F("RadInfoLabtoolQA00570VHF_A37151", "Bool", false) + F("RadInfoLabtoolQA00571UHFRange1_A42594", "Bool", false)
                    + F("RadInfoLabtoolQA00572UHFRange2_A42595", "Bool", false) + F("RadInfoLabtool900MHzEnable_A42570", "Bool", false)),
                Set("RadioWide", F("RadInfoFrequencyRangesOpenFrequency_A22699", "Bool", openFrequency)
                    + string.Concat(new[] { "AllowInvalidFrequencies_A12493", "VHFUsedinCodeplug_A8481", "UHF1UsedinCodeplug_A8504", "UHF2UsedinCodeplug_A8507",
                        "7800MHzUsedinCodeplug_A8512", "700MHzUsedinCodeplug_A42551", "800MHzUsedinCodeplug_A42552", "8900MHzUsedinCodeplug_A42502",
                        "900MHzUsedinCodeplug_A8516" }.Select(n => F("RadInfoFrequencyRanges" + n, "Bool", false)))
                    + Set("RxFrequencySplit", F("RadWideLabtoolRxBandSplitName_A24797", "List", rxSplit)
                        + F("RadWideLabtoolRxStartFrequencySplit_A9032", "Decimal", rxStart) + F("RadWideLabtoolRxEndFrequencySplit_A9015", "Decimal", rxEnd))
                    + Set("TxFrequencySplit", F("RadWideLabtoolTxBandSplitName_A24799", "List", "ID_P_800M_1")
                        + F("RadWideLabtoolTxStartFrequencySplit_A9571", "Decimal", 806) + F("RadWideLabtoolTxEndFrequencySplit_A9532", "Decimal", 825))),
            };
        }
    }
}
