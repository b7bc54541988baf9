/*
 * Checks how ConstraintUtility reads frequency exception lists from the msiapxfel.cps file in the
 * base directory. The tests cover which frequencies count as conventional exception points, which
 * spans fall inside a trunking exception range, and what happens with the shipped file or with no
 * file. A test needing other contents writes them over the shipped file and clears both static
 * lists so the next lookup reads the file again, then restores both afterwards. Test
 * parallelization is off for the assembly because these tests rewrite one shared file and shared
 * static state.
 */
using System;
using System.IO;
using ASTRO.RadioFeatures.Constraints.Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ASTRO.RadioFeatures.Constraints.Tests
{
    public class FCCExceptionListTests
    {
        /// <summary>
        /// Conventional includes the NPSPAC points and the Canada range, and Trunking includes only
        /// the Mexico range. One point is padded with spaces and the Canada FreqType is lower case,
        /// so the passing lookups below also show that both forms are read.
        /// </summary>
        private const string ExceptionFile = @"<Root>
  <Section BandType=""NPSPAC"" FreqType=""Point""><Point> 851.0125 </Point><Point>851.5375</Point><Point>512.05</Point></Section>
  <Section BandType=""Canada"" FreqType=""range""><Range RangeStart=""896.0"" RangeEnd=""901.0"" /></Section>
  <Section BandType=""Mexico"" FreqType=""Range""><Range RangeStart=""806.0"" RangeEnd=""809.0"" /></Section>
  <Feature FeatureType=""Conventional""><Item IncludeType=""NPSPAC"" /><Item IncludeType=""Canada"" /></Feature>
  <Feature FeatureType=""Trunking""><Item IncludeType=""Mexico"" /></Feature>
</Root>";

        /// <summary>Reads the lists anew from the given file beside the library, then puts the shipped file back.</summary>
        private static void WithExceptionFile(string content, Action check)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "msiapxfel.cps");
            // The shipped contents are kept in memory so the finally block can write them back
            // byte for byte.
            string shipped = File.ReadAllText(path);
            File.WriteAllText(path, content);
            // Clearing the cached lists makes the next lookup load the file just written rather
            // than whatever an earlier test left loaded.
            ConstraintUtility.ConventionalExceptionPointList = null;
            ConstraintUtility.TrunkingExceptionRangeList = null;
            try
            {
                check();
            }
            finally
            {
                // Restoring inside finally keeps a failed assertion from leaving the test contents
                // on disk for later tests.
                File.WriteAllText(path, shipped);
                ConstraintUtility.ConventionalExceptionPointList = null;
                ConstraintUtility.TrunkingExceptionRangeList = null;
            }
        }

        [Fact]
        public void ListedPointsAndRangesAreExceptionsAndOthersAreNot()
        {
            WithExceptionFile(ExceptionFile, () =>
            {
                // Arguments are in hertz: 851012500 is the padded 851.0125 point.
                Assert.True(ConstraintUtility.FreqValueIsFCCExceptionPoints(851012500));
                // 898 MHz lies in the Canada range 896–901, which Conventional includes, so a
                // listed range also makes a frequency an exception point.
                Assert.True(ConstraintUtility.FreqValueIsFCCExceptionPoints(898000000));
                Assert.False(ConstraintUtility.FreqValueIsFCCExceptionPoints(851025000));
                // 807 MHz is inside the Mexico range, but only Trunking includes Mexico, so it is
                // not a conventional exception.
                Assert.False(ConstraintUtility.FreqValueIsFCCExceptionPoints(807000000));
                // 806.5–808 MHz lies wholly inside Mexico's 806–809, the one trunking range.
                Assert.True(ConstraintUtility.FreqRanageIsWithInFCCExceptionRangeList(806500000, 808000000));
                Assert.False(ConstraintUtility.FreqRanageIsWithInFCCExceptionRangeList(851000000, 851025000));
            });
        }

        [Fact]
        public void AListedPointIsItsExactHertz()
        {
            // 512.05 MHz has to become exactly 512050000 Hz for the point to match.
            WithExceptionFile(ExceptionFile, () => Assert.True(ConstraintUtility.FreqValueIsFCCExceptionPoints(512050000)));
        }

        [Fact]
        public void TheShippedFileListsNothing()
        {
            // This runs on the shipped file; the lookup loads the list itself, which is why the
            // next line can inspect it.
            Assert.False(ConstraintUtility.FreqValueIsFCCExceptionPoints(851012500));
            Assert.Empty(ConstraintUtility.ConventionalExceptionPointList);
        }

        [Fact]
        public void AMissingFileIsAnError()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "msiapxfel.cps");
            string shipped = File.ReadAllText(path);
            File.Delete(path);
            ConstraintUtility.ConventionalExceptionPointList = null;
            try
            {
                // Assert.Throws demands exactly System.Exception, not a subclass, when the file is
                // absent.
                Assert.Throws<Exception>(() => ConstraintUtility.FreqValueIsFCCExceptionPoints(851012500));
            }
            finally
            {
                File.WriteAllText(path, shipped);
                ConstraintUtility.ConventionalExceptionPointList = null;
            }
        }
    }
}
