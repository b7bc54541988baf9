/*
 * Checks the rules on the FactoryOverrides record and its seven override lists. Each test builds a
 * codeplug whose list fields all hold 851.0125 MHz except one field under test. It then evaluates
 * that field's Applicable or Valid rule through Host and compares the answer and the codes the
 * field records. Variations come from the enable flag, the codeplug version and the radio records
 * from TestCodeplug.Radio, which set open frequency, receive splits, product model and bands.
 */
using System;
using System.Linq;
using ASTRO.RadioFeatures.Consts;
using BL.Core.Host;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using Xunit;
using static ASTRO.RadioFeatures.Constraints.Tests.TestCodeplug;

namespace ASTRO.RadioFeatures.Constraints.Tests
{
    public class FactoryOverridesTests
    {
        /// <summary>The seven override lists, each with its fields, under the FactoryOverrides record.</summary>
        private static Codeplug Overrides(bool enabled, string version = "R20.00.00", string field = null, decimal value = 0, params string[] radio)
        {
            // Each entry is a set name, a colon, then that set's comma-separated field names;
            // together the seven entries name twelve fields.
            string[] lists =
            {
                "FORxFrequencyList:FctOrdsRxFrequencyListRxFrequency",
                "RxSSIClockRateListTxMode:FctOrdsRxSSIClockRateListTxModeTxFrequencyMHz_A42777,FctOrdsRxSSIClockRateTxModeRxSSIClockRateMHz_A42780",
                "RxSSIClockRateList:FctOrdsRxSSIClockRateListRxFrequencyMHz_A42468,FctOrdsRxSSIClockRateListRxSSIClockRateMHz_A42469",
                "RxSynthesizerReferenceDividerList:FctOrdsRxSynthesizerReferenceDividerListRxFreqMHz_A9017,FctOrdsRxSynthesizerReferenceDividerListRxRefDivMHz_A8925",
                "SecondLOInjectionFrequencyList:FctOrdsSecondLOInjectionFrequencySecondLOInjectionFrequency_A9062",
                "TxSSIClockRateList:FctOrdsTxSSIClockRateListTxFrequencyMHz_A36577,FctOrdsTxSSIClockRateListTxSSIClockRateMHz_A36578",
                "TxSynthesizerReferenceDividerList:FctOrdsTxSynthesizerReferenceDividerListTxFreqMHz_A9534,FctOrdsRxSynthesizerReferenceDividerListTxRefDivMHz_A8924",
            };
            // For example "RxSSIClockRateList:A,B" becomes Set("RxSSIClockRateList", F(A)+F(B)),
            // each a Decimal holding 851.0125 unless its name equals field, which gets value
            // instead.
            string sets = string.Concat(lists.Select(l => l.Split(':')).Select(l => Set(l[0],
                string.Concat(l[1].Split(',').Select(n => F(n, "Decimal", n == field ? value : 851.0125m))))));
            // Caller-supplied radio records replace the default ones. The FactoryOverrides record
            // is appended after them, holding the enable flag first and then the seven sets.
            return Load(version, (radio.Length > 0 ? radio : TestCodeplug.Radio()).Append(Set("FactoryOverrides", F("RadWideAdvancedFactoryOverrides_A8004", "Bool", enabled) + sets)).ToArray());
        }

        /// <summary>
        /// Single throws unless exactly one field carries the name, which holds for the twelve
        /// distinct list field names.
        /// </summary>
        private static Field Field(Codeplug codeplug, string name) => codeplug.AllNodes().OfType<Field>().Single(f => f.Name == name);

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void EveryOverrideFieldIsApplicableOnlyWhileOverridesAreOn(bool enabled)
        {
            Codeplug codeplug = Overrides(enabled);
            // The prefix picks the twelve list fields and leaves out the enable flag, whose name
            // starts differently.
            var fields = codeplug.AllNodes().OfType<Field>().Where(f => f.Name.StartsWith("FctOrds")).ToList();

            Assert.Equal(12, fields.Count);
            Assert.All(fields, f => Assert.Equal(enabled, Host.Evaluate(f, "Applicable")));
        }

        [Fact]
        public void ReceiveFrequencyIsValidOnlyInsideTheAcceptedBands()
        {
            // 851.0125 MHz is inside the default radio's accepted bands, and 800 MHz is outside
            // them.
            Field inBand = Field(Overrides(true, field: "FctOrdsRxFrequencyListRxFrequency", value: 851.0125m), "FctOrdsRxFrequencyListRxFrequency");
            Field outOfBand = Field(Overrides(true, field: "FctOrdsRxFrequencyListRxFrequency", value: 800.0m), "FctOrdsRxFrequencyListRxFrequency");

            Assert.Equal(true, Host.Evaluate(inBand, "Valid"));
            Assert.Empty(inBand.Errors);
            Assert.Equal(false, Host.Evaluate(outOfBand, "Valid"));
            // Errors is compared as a sequence, so this asserts that exactly this one code was
            // recorded.
            Assert.Equal(new object[] { CommonError.FacOvrrdErrorCode_RxFrequeuencyInvalid }, outOfBand.Errors);
        }

        [Fact]
        public void OpenFrequenciesSkipTheBandCheck()
        {
            const string name = "FctOrdsRxSSIClockRateListTxModeTxFrequencyMHz_A42777";
            Field closed = Field(Overrides(true, field: name, value: 700m), name);
            // The version is spelled out only because radio is the trailing params argument.
            Field open = Field(Overrides(true, "R20.00.00", name, 700m, TestCodeplug.Radio(openFrequency: true)), name);

            // With open frequency off, 700 MHz fails the band check and records the band code.
            Assert.Equal(false, Host.Evaluate(closed, "Valid"));
            Assert.Equal(new object[] { CommonError.FacOvrrdErrorCode_FxOrdsInputTxFrequencyMHzNotInFrequencyBand }, closed.Errors);
            Assert.Equal(true, Host.Evaluate(open, "Valid"));
        }

        [Fact]
        public void TransmitFrequencyInBandButOffTheStepSendsTheStepError()
        {
            const string name = "FctOrdsTxSSIClockRateListTxFrequencyMHz_A36577";
            // 815.5 MHz sits on the step; 815.503 MHz is in band but off it, so only the step code
            // is recorded, not a band code.
            Field onStep = Field(Overrides(true, field: name, value: 815.5m), name);
            Field offStep = Field(Overrides(true, field: name, value: 815.503m), name);

            Assert.Equal(true, Host.Evaluate(onStep, "Valid"));
            Assert.Equal(false, Host.Evaluate(offStep, "Valid"));
            Assert.Equal(new object[] { CPSErrorCodes.TxSSIClockRateListFrequencyOnStepError }, offStep.Errors);
        }

        [Fact]
        public void AValueOffTheFiveHertzGridThrows()
        {
            const string name = "FctOrdsRxSSIClockRateListRxFrequencyMHz_A42468";
            // 852.000001 MHz is 852000001 Hz, one hertz past a five-hertz multiple; the rule
            // throws instead of recording a code.
            Field field = Field(Overrides(true, field: name, value: 852.000001m), name);

            Assert.Throws<ArgumentException>(() => Host.Evaluate(field, "Valid"));
        }

        /// <summary>
        /// The talkaround 700 MHz split (700M_2) is an accepted band only from 15.00.00 on, where the
        /// rule's last variant takes over by the codeplug's version.
        /// </summary>
        [Theory]
        [InlineData("R14.05.00", false)]
        [InlineData("R15.00.00", true)]
        public void TheCodeplugVersionPicksTheRuleVariant(string version, bool valid)
        {
            const string name = "FctOrdsRxSSIClockRateListRxFrequencyMHz_A42468";
            // Only a 769–775 MHz receive split of type 700M_2 is given, and 770 MHz lies inside
            // it.
            string[] radio = TestCodeplug.Radio(rxSplit: "ID_P_700M_2", rxStart: 769, rxEnd: 775);
            Field field = Field(Overrides(true, version, name, 770m, radio), name);

            // Under R14.05.00 the same field fails with the overlapping code; under R15.00.00 it
            // passes with no code.
            Assert.Equal(valid, Host.Evaluate(field, "Valid"));
            Assert.Equal(valid ? new object[0] : new object[] { CPSErrorCodes.RxSSIClockRateListFrequencyOverlappingError }, field.Errors);
        }

        /// <summary>A Freon radio takes its 7/800 band from its own option, not the primary band list.</summary>
        [Theory]
        [InlineData(0, "ID_800MHZ", false)]
        [InlineData((int)ProductModelId.Freon, "ID_800MHZ", true)]
        [InlineData((int)ProductModelId.Freon, "ID_700MHZ", false)]
        public void FreonRadiosTakeTheirBandsFromTheirOwnOption(int productModel, string freonBand, bool valid)
        {
            const string name = "FctOrdsRxSSIClockRateListRxFrequencyMHz_A42468";
            // The primary band is VHF, so 852.5 MHz fails for a non-Freon radio (model 0) and for
            // a Freon radio set to 700 MHz, and passes only for a Freon radio set to 800 MHz.
            string[] radio = TestCodeplug.Radio(productModel, primaryBand: "ID_QA00570VHF", freonBand: freonBand);
            Field field = Field(Overrides(true, "R20.00.00", name, 852.5m, radio), name);

            Assert.Equal(valid, Host.Evaluate(field, "Valid"));
        }
    }
}
