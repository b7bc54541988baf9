/*
 * Runs the program's entry point on the sample codeplug beside the tests and checks its printed
 * lines. Sample finds the file, Run captures what Main prints and requires exit code 0, and each
 * test looks for exact decision lines.
 */
using System;
using System.IO;
using Xunit;

namespace ASTRO.RadioFeatures.Constraints.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Climbs from the test binary's directory one parent at a time until a directory holds
        /// example/sample-codeplug.xml.
        /// </summary>
        private static string Sample()
        {
            string dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "example", "sample-codeplug.xml")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return Path.Combine(dir, "example", "sample-codeplug.xml");
        }

        private static string[] Run(params string[] args)
        {
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Assert.Equal(0, Program.Main(args));
            }
            finally
            {
                // Restored in finally so that a failing Main or assertion does not leave the
                // console captured.
                Console.SetOut(console);
            }
            return output.ToString().Split(Environment.NewLine);
        }

        [Fact]
        public void TheStartPrintsTheFactoryOverrideDecisionsOfTheSample()
        {
            string[] lines = Run(Sample());

            // Each line is a path, a constraint name and a result, split by two spaces; a failed
            // check adds its error code.
            Assert.Contains("FactoryOverrides[0]/FORxFrequencyList[0]/FctOrdsRxFrequencyListRxFrequency  Valid  True", lines);
            Assert.Contains("FactoryOverrides[0]/FORxFrequencyList[1]/FctOrdsRxFrequencyListRxFrequency  Valid  False  error FacOvrrdErrorCode_RxFrequeuencyInvalid", lines);
            Assert.Contains("FactoryOverrides[0]/TxSSIClockRateList[0]/FctOrdsTxSSIClockRateListTxSSIClockRateMHz_A36578  Applicable  True", lines);
        }

        [Fact]
        public void AnEditIsSetFirstAndAThrowingConstraintIsPrintedOnItsLine()
        {
            // Arguments after the codeplug are path=value edits; each is reported as Set, and
            // later decisions reflect the edited data.
            string[] lines = Run(Sample(), "FactoryOverrides[0]/RadWideAdvancedFactoryOverrides_A8004=false",
                "FactoryOverrides[0]/RxSSIClockRateList[0]/FctOrdsRxSSIClockRateListRxFrequencyMHz_A42468=852.000001");

            Assert.Contains("FactoryOverrides[0]/RadWideAdvancedFactoryOverrides_A8004  Set  false", lines);
            Assert.Contains("FactoryOverrides[0]/FORxFrequencyList[0]/FctOrdsRxFrequencyListRxFrequency  Applicable  False", lines);
            // A throwing constraint prints exception and its type instead of a result, and the run
            // still exits 0 and goes on.
            Assert.Contains(lines, l => l.StartsWith("FactoryOverrides[0]/RxSSIClockRateList[0]/FctOrdsRxSSIClockRateListRxFrequencyMHz_A42468  Valid  exception ArgumentException"));
            Assert.Contains("FactoryOverrides[0]/TxSSIClockRateList[0]/FctOrdsTxSSIClockRateListTxFrequencyMHz_A36577  Valid  True", lines);
        }
    }
}
