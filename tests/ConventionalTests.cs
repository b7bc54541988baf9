/*
 * Tests of the rules on conventional systems, channel frequency options, one-touch buttons and
 * talkgroup lists. Each test builds its own codeplug through Load or a local helper and asks Host
 * to evaluate one property of one node. SystemField, Channel and TalkgroupLists shape the codeplug
 * for a group of tests; Option, or a cast after Find, picks the node to check. Expected errors go
 * through Codes as object arrays, and FreqOptionError turns frequency-option errors into error
 * codes. One test sets static exception lists on ConstraintUtility and puts them back to null
 * before it returns.
 */
using System.Collections.Generic;
using System.Linq;
using ASTRO.RadioFeatures.Constraints.Utility;
using BL.Core.Host;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using Xunit;
using static ASTRO.RadioFeatures.Constraints.Tests.TestCodeplug;

namespace ASTRO.RadioFeatures.Constraints.Tests
{
    /// <summary>Conventional systems, channel frequency options, one-touch buttons and talkgroup lists.</summary>
    public class ConventionalTests
    {
        private const string SystemType = "CnvSysGeneralSystemType_A13262";

        /// <summary>
        /// Collects the expected codes into an object array so Assert.Equal compares them element
        /// by element with a node's Errors; Codes() gives an empty array. A non-null nullable enum
        /// passed here is boxed as its plain enum value.
        /// </summary>
        private static object[] Codes(params object[] codes) => codes;

        /// <summary>
        /// Frequency-option codes are counted from the CNVFREQOPTIONS set constant: the constant is
        /// cast to CPSErrorCodes and the error's integer value is added, and enum-plus-int
        /// arithmetic keeps the result typed as CPSErrorCodes.
        /// </summary>
        private static CPSErrorCodes FreqOptionError(ConventionalFreqOptionError error) => (CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)error;

        /// <summary>One conventional system record of that type with the given fields.</summary>
        private static Field SystemField(string type, string name, string fields, params string[] topSets)
        {
            // The extra top sets are loaded first and the conventional system set last; the system
            // record always starts with its type field.
            Codeplug codeplug = Load("R17.00.00", topSets.Append(Set("ConventionalSystem", F(SystemType, "List", type) + fields)).ToArray());
            // The cast throws InvalidCastException if the path names a node that is not a Field.
            return (Field)codeplug.Find("ConventionalSystem[0]/" + name);
        }

        /// <summary>A radio (Radio() with more options and RadioWide content) and one personality with one frequency-options record.</summary>
        private static Codeplug Channel(string personality, string options, bool mixedVoteScan = false, string radioWide = "", string radioOptions = "")
        {
            // Radio() returns set strings; entries 1 and 2 are edited here, and the whole array is
            // loaded with the personality set appended.
            string[] radio = TestCodeplug.Radio();
            // Replace puts radioOptions before every closing record-and-set pair in entry 1.
            radio[1] = radio[1].Replace("</Record></RecSet>", radioOptions + "</Record></RecSet>");
            // Entry 2 loses as many trailing characters as the closing tags have, and radioWide
            // goes inside its last record. The entry must end with exactly those tags, or other
            // text is cut instead.
            radio[2] = radio[2].Substring(0, radio[2].Length - "</Record></RecSet>".Length) + radioWide + "</Record></RecSet>";
            // Every personality built here gets mixed vote scan from the argument and its Tx
            // steering off, whatever fields the caller passed.
            personality += F("CnvPerFeaturesMixedVoteScanEnable_A38723", "Bool", mixedVoteScan) + F("CnvPerFeaturesMixedVoteScanTxSteering_A38878", "Bool", false);
            // The personality holds exactly one frequency-options record, which Option reaches as
            // index 0.
            return Load("R17.00.00", radio.Append(Set("ASTROConvPersonality", personality + Set("ConventionalFreqOptions", options))).ToArray());
        }

        private static Field Option(Codeplug codeplug, string name) => (Field)codeplug.Find("ASTROConvPersonality[0]/ConventionalFreqOptions[0]/" + name);

        [Theory]
        [InlineData("ID_ASTRO", true)]
        [InlineData("ID_MDC", false)]
        public void OnlyAnAstroSystemMayBeAnRsiSystem(string type, bool valid)
        {
            // The RSI flag is both set among the fields and named as the field to return.
            Field rsi = SystemField(type, "ConvConfigConvSystemFeatRSISys_A41838", F("ConvConfigConvSystemFeatRSISys_A41838", "Bool", true));

            Assert.Equal(valid, Host.Evaluate(rsi, "Valid"));
            Assert.Equal(valid ? Codes() : Codes(CPSErrorCodes.CnvConventionalRSISysOnlyASTROTwoSlotCnv), rsi.Errors);
        }

        [Theory]
        [InlineData(false, true)]
        [InlineData(true, false)]
        public void DynamicIdIsRefusedWhileDvrsHardwareIsOn(bool dvrsHardware, bool valid)
        {
            // DVRSWide is passed as a top set, so its hardware flag sits beside the ASTRO system
            // record.
            Field dynamicId = SystemField("ID_ASTRO", "CnvSysFeaturesDynamicIDEnable_A40100", F("CnvSysFeaturesDynamicIDEnable_A40100", "Bool", true),
                Set("DVRSWide", F("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911", "Bool", dvrsHardware)));

            Assert.Equal(valid, Host.Evaluate(dynamicId, "Valid"));
            Assert.Equal(valid ? Codes() : Codes(ConventionalErrorCodes.ERR_DYNAMICID_INVALID), dynamicId.Errors);
        }

        /// <summary>The ID is four hex digits below DEEE (EEEE when expanded); a digit F is a group-call wildcard.</summary>
        [Theory]
        [InlineData(0x1234, false, null)]
        [InlineData(0xE000, false, ConventionalErrorCodes.ERR_CNV_SYS_VALUE_MDC_OUTOF_RANGE)]
        [InlineData(0xE000, true, null)]
        [InlineData(0x1F00, false, ConventionalErrorCodes.ERR_CNV_VALUE_MDC_COLLIDE)]
        public void TheMdcPrimaryIdIsCheckedByTheSharedCheck(int id, bool expanded, ConventionalErrorCodes? error)
        {
            // 0x1234 is below DEEE and has no F digit, so it passes. 0xE000 lies above DEEE but
            // below EEEE, so it fails unless expanded. 0x1F00 holds an F digit and is refused as a
            // collision.
            Field mdcId = SystemField("ID_MDC", "CnvSysGeneralMDCPrimaryID_A8744",
                F("CnvSysGeneralMDCPrimaryID_A8744", "Integer", id) + F("CnvSysGeneralAdditionalMDCPID_A41761", "Bool", expanded));

            Assert.Equal(error == null, Host.Evaluate(mdcId, "Valid"));
            Assert.Equal(error == null ? Codes() : Codes(error), mdcId.Errors);
        }

        [Theory]
        [InlineData("ID_ASTRO", 10000000, null)]
        [InlineData("ID_DVRS", 10000000, ConventionalErrorCodes.ERR_CNV_SYS_VALUE_INDID_OUTOF_RANGE2)]
        [InlineData("ID_ASTRO", 0xFFFFFF, ConventionalErrorCodes.ERR_CNV_SYS_VALUE_INDID_COLLIDE)]
        public void ADvrsSystemTakesFewerIndividualIds(string type, int id, ConventionalErrorCodes? error)
        {
            // 10000000 passes for an ASTRO system but is out of range for DVRS; 0xFFFFFF, which is
            // 16777215, is refused as a collision even for ASTRO.
            Field individualId = SystemField(type, "CnvSysGeneralIndividualID_A8287", F("CnvSysGeneralIndividualID_A8287", "Integer", id));

            Assert.Equal(error == null, Host.Evaluate(individualId, "Valid"));
            Assert.Equal(error == null ? Codes() : Codes(error), individualId.Errors);
        }

        /// <summary>A system's rule runs on its own field, not on a field of that name in another set.</summary>
        [Fact]
        public void ASystemRuleSkipsAFieldOfItsNameInAnotherSet()
        {
            const string hangTime = "AstTlkgrpLstGeneralSystemWideTalkgroupHangTimesec_A9279";
            // The same field name and value also sit in an ASTROTalkgroupList record, which is the
            // node checked second.
            Field system = SystemField("ID_MDC", hangTime, F(hangTime, "Integer", 5), Set("ASTROTalkgroupList", F(hangTime, "Integer", 5)));

            Assert.Equal(true, Host.Evaluate(system, "WeakTypeTieredOut"));
            Assert.Null(Host.Evaluate(system.Doc.Find("ASTROTalkgroupList[0]/" + hangTime), "WeakTypeTieredOut"));
        }

        /// <summary>The host hands a WeakTypeTieredOut rule the system type: an MDC-only field is tiered out elsewhere.</summary>
        [Theory]
        [InlineData("ID_MDC", false)]
        [InlineData("ID_ASTRO", true)]
        public void AnMdcFieldIsTieredOutForOtherSystemTypes(string type, bool tieredOut)
        {
            // With the value ID_NONE in both cases, only the system type changes the result.
            Field pttId = SystemField(type, "CnvSysGeneralPTTID_A8427", F("CnvSysGeneralPTTID_A8427", "List", "ID_NONE"));

            Assert.Equal(tieredOut, Host.Evaluate(pttId, "WeakTypeTieredOut"));
        }

        /// <summary>A tone row is judged against the call format of its system, three levels up.</summary>
        [Theory]
        [InlineData("ID_TONEC", "ID_AB", false)]
        [InlineData("ID_TONEC", "ID_ABCD", true)]
        [InlineData("ID_TONED", "ID_ABLONGB", false)]
        public void IndividualIdTonesFollowTheCallFormat(string tone, string callFormat, bool applicable)
        {
            // The path reaches into the first IndividualIdTones record of the system. The call
            // format sits on the system record, while the tone name and frequency sit in the tone
            // row.
            Field frequency = SystemField("ID_QCII", "IndividualIdTones[0]/CnvSysGeneralQc2Freq_A42232", F("CnvSysGeneralQc2CallFormat_A42230", "List", callFormat)
                + Set("IndividualIdTones", F("CnvSysGeneralQc2Name_A42231", "List", tone) + F("CnvSysGeneralQc2Freq_A42232", "Integer", 1000)));

            // Tone C is applicable under ID_ABCD but not under ID_AB; tone D is not applicable
            // under ID_ABLONGB.
            Assert.Equal(applicable, Host.Evaluate(frequency, "Applicable"));
        }

        [Theory]
        [InlineData(100, true)]
        [InlineData(0xF7E, false)]
        public void TransmitNetworkIdF7EIsRefused(int networkId, bool valid)
        {
            // The personality holds only the two fields Channel adds; 0xF7E, which is 3966, is the
            // refused network ID.
            Field field = Option(Channel("", F("CnvPerConventionalChannelOptionsTxNetworkID_A9550", "Integer", networkId)), "CnvPerConventionalChannelOptionsTxNetworkID_A9550");

            Assert.Equal(valid, Host.Evaluate(field, "Valid"));
            Assert.Equal(valid ? Codes() : Codes(CPSErrorCodes.INVALID_NETWORK_ID_WARNING), field.Errors);
        }

        /// <summary>The 800 MHz receive split runs from 851 to 870 MHz on a 12.5 kHz step.</summary>
        [Theory]
        [InlineData("851.0125", null)]
        [InlineData("850.5", ConventionalFreqOptionError.Error000)]
        [InlineData("851.005", ConventionalFreqOptionError.Error001)]
        public void ReceiveFrequencyMustLieInAnEnabledBandOnStep(string frequency, ConventionalFreqOptionError? error)
        {
            // 851.0125 is one 12.5 kHz step above 851 and passes. 850.5 lies below the band and
            // gives Error000. 851.005 is 5 kHz above 851, inside the band but off the step, and
            // gives Error001.
            Field field = Option(Channel("", F("CnvPerConventionalChannelOptionsRxFrequency_A8911", "Decimal", frequency)), "CnvPerConventionalChannelOptionsRxFrequency_A8911");

            Assert.Equal(error == null, Host.Evaluate(field, "Valid"));
            Assert.Equal(error == null ? Codes() : Codes(FreqOptionError(error.Value)), field.Errors);
        }

        /// <summary>Under the FCC narrowband mandate wide spacing is refused in a narrowband split, but not on an exempt frequency.</summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void WideSpacingInANarrowbandSplitNeedsAnFccException(bool exempt)
        {
            // The ASTRO system reference is written as raw Field markup, a Ref into
            // ConventionalSystem holding ID_NONE.
            string personality = F("CnvPerRxOptionsRxVoiceSignalType_A9044", "List", "ID_NONASTRO") + F("CnvPerTxOptionsTxVoiceSignalType_A9574", "List", "ID_NONASTRO")
                + F("CnvPerRxOptionsReceiveOnlyPersonality_A8916", "Bool", false) + "<Field Name=\"CnvPerSignalingASTROSystem_A7498\" Type=\"Ref\" Set=\"ConventionalSystem\">ID_NONE</Field>";
            // Each "suffix:value" string becomes a decimal option field. For example,
            // TxFrequency_A9414:821.5 gives CnvPerConventionalChannelOptionsTxFrequency_A9414 with
            // value 821.5. That transmit frequency falls inside the 821 to 824 split built below.
            string options = string.Concat(new[] { "RxFrequency_A8911:851.5", "TxFrequency_A9414:821.5", "TAFrequency_A9260:851.5" }
                .Select(f => F("CnvPerConventionalChannelOptions" + f.Split(':')[0], "Decimal", f.Split(':')[1])))
                + F("CnvPerConventionalChannelOptionsDirectTalkaround_A9255", "Bool", false) + F("CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192", "List", "ID_P_5KHZ25KHZ");
            string narrowband = Set("FCCNarrowBandingFrequencySplit", F("RadWideLabtoolFCCNarrowBandStartFrequency_A38270", "Decimal", 821)
                + F("RadWideLabtoolFCCNarrowBandEndFrequency_A38271", "Decimal", 824));
            // The positional arguments are mixed vote scan off, the narrowband split as RadioWide
            // content, and the FCC mandate flag as radio options.
            Codeplug codeplug = Channel(personality, options, false, narrowband, F("RadInfoLabtoolQ507G507FCCMANDATE_A38198", "Bool", true));
            Field spacing = Option(codeplug, "CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192");
            // 821500000 is 821.5 MHz in hertz, the transmit frequency, so the exempt case lists
            // exactly that point; the range list stays empty in both cases.
            ConstraintUtility.ConventionalExceptionPointList = exempt ? new List<int> { 821500000 } : new List<int>();
            ConstraintUtility.ConventionalExceptionRangeList = new List<ConstraintUtility.FCCExceptionRange>();
            // The exception lists are static and shared by every test in the process, so the
            // finally block resets them even when an assertion throws.
            try
            {
                Assert.Equal(exempt, Host.Evaluate(spacing, "Valid_ItemValue"));
                Assert.Equal(exempt ? Codes() : Codes(FreqOptionError(ConventionalFreqOptionError.Error009)), spacing.Errors);
            }
            finally
            {
                ConstraintUtility.ConventionalExceptionPointList = null;
                ConstraintUtility.ConventionalExceptionRangeList = null;
            }
        }

        [Theory]
        [InlineData(false, "ID_RX", true)]
        [InlineData(true, "ID_RX", false)]
        [InlineData(true, "ID_DISABLED", true)]
        public void MixedVoteScanKeepsUserSelectablePlDisabled(bool mixedVoteScan, string value, bool valid)
        {
            // With mixed vote scan off, ID_RX passes; with it on, ID_RX gives Error029 and only
            // ID_DISABLED passes.
            Codeplug codeplug = Channel("", F("CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029", "List", value), mixedVoteScan);
            Field field = Option(codeplug, "CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029");

            Assert.Equal(valid, Host.Evaluate(field, "Valid_ItemValue"));
            Assert.Equal(valid ? Codes() : Codes(FreqOptionError(ConventionalFreqOptionError.Error029)), field.Errors);
        }

        /// <summary>A PL frequency takes the choice stored under the same number as its PL code's.</summary>
        [Theory]
        [InlineData("ConventionalFreqOptions", "CnvPerConventionalChannelOptionsRxPLCode_A8917", "CnvPerConventionalChannelOptionsRxPLFreq_A8918")]
        [InlineData("MPLList", "MplCfgMPLListRxPLCode_A9026", "MplCfgMPLListRxPLFreq_A9027")]
        public void PlFrequencyFollowsPlCode(string set, string code, string frequency)
        {
            // The PL code ID_XA is third among its choices, so the setter picks the third
            // frequency choice, ID_71_9, replacing the loaded ID_67_0.
            Codeplug codeplug = Load("R17.00.00", Set(set, $"<Field Name=\"{code}\" Type=\"List\" Choices=\"ID_XZ,ID_WZ,ID_XA\">ID_XA</Field>"
                + $"<Field Name=\"{frequency}\" Type=\"List\" Choices=\"ID_67_0,ID_69_3,ID_71_9\">ID_67_0</Field>"));
            var field = (Field)codeplug.Find(set + "[0]/" + frequency);

            // The returned value is ignored; the test reads the field's text after the setter has
            // run.
            Host.Evaluate(field, "PassiveValueSetter");

            Assert.Equal("ID_71_9", field.Text);
        }

        [Theory]
        [InlineData(4, true)]
        [InlineData(5, false)]
        public void StatusIndexIsBoundedByTheStatusAliases(int index, bool valid)
        {
            // The status alias item set gets four empty arguments; index 4 passes and index 5 is
            // refused as exceeding the alias count.
            Codeplug codeplug = Load("R17.00.00",
                Set("ConventionalStatusAliasList", Set("ConventionalStatusAliasItem", "", "", "", "")),
                Set("ASTROConvPersonality", Set("ConventionalOneTouch", F("CnvPerOneTouchFeature_A19662", "List", "ID_STATUS") + F("CnvPerOneTouchIndex_A19663", "Integer", index))));
            var field = (Field)codeplug.Find("ASTROConvPersonality[0]/ConventionalOneTouch[0]/CnvPerOneTouchIndex_A19663");

            Assert.Equal(valid, Host.Evaluate(field, "Valid"));
            Assert.Equal(valid ? Codes() : Codes(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_INDEX_EXCEED_STATUS_ALIAS_NUMBER), field.Errors);
        }

        [Theory]
        [InlineData(true, "ID_MANUAL", true)]
        [InlineData(false, "ID_MANUAL", false)]
        [InlineData(true, "ID_AUTO", false)]
        public void Rab1NeedsManualRepeaterAccess(bool repeaterAccess, string accessType, bool valid)
        {
            // Both system references are raw Ref markup holding ID_NONE. The four list fields all
            // get ID_NONASTRO, signalling type and RTT button access included.
            string personality = string.Concat(new[] { "CnvPerSignalingASTROSystem_A7498", "CnvPerSignalingSystemNumber_A9243" }
                .Select(n => $"<Field Name=\"{n}\" Type=\"Ref\" Set=\"ConventionalSystem\">ID_NONE</Field>"))
                + string.Concat(new[] { "CnvPerRxOptionsRxVoiceSignalType_A9044", "CnvPerTxOptionsTxVoiceSignalType_A9574", "CnvPerSignalingSignalingType_A9129", "CnvPerNonASTROCallRTTButtonAccess_A8493" }
                .Select(n => F(n, "List", "ID_NONASTRO")))
                + F("CnvPerRxOptionsReceiveOnlyPersonality_A8916", "Bool", false) + F("CnvPerRACRepeaterAccess_A8939", "Bool", repeaterAccess) + F("CnvPerRACAccessType_A7388", "List", accessType);
            // The personality has only the RAB1 one-touch record. Repeater access on with manual
            // type passes; repeater access off, or automatic type, fails.
            Codeplug codeplug = Load("R12.00.00", Set("ASTROConvPersonality", personality + Set("ConventionalOneTouch", F("CnvPerOneTouchFeature_A19662", "List", "ID_RAB1_1"))));
            var feature = (Field)codeplug.Find("ASTROConvPersonality[0]/ConventionalOneTouch[0]/CnvPerOneTouchFeature_A19662");

            Assert.Equal(valid, Host.Evaluate(feature, "Valid_ItemValue"));
            Assert.Equal(valid ? Codes() : Codes(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_RAB1), feature.Errors);
        }

        /// <summary>
        /// The KMF profile's hardware key list refers only to key 0 of the two encryption keys.
        /// List 0's talkgroup table points its key select at keyRecord, and list 1 gets an empty
        /// table.
        /// </summary>
        private static Codeplug TalkgroupLists(string radioWide, int keyRecord = 0) => Load("R17.00.00",
            Set("RadioWide", radioWide),
            Set("SecureWide", F("SecWideGeneralSecureOperation_A9067", "List", "ID_HARDWARE") + F("SecWideASTROOTARASTROOTAREnable_A7496", "Bool", true)
                + F("SecWideGeneralOTAREnable_A7966", "Bool", true) + F("SecureWideAESAlgorithmEnable_43201", "Bool", false)),
            Set("EncryptionKeyList", "", ""),
            Set("SecureKMFProfile", Set("SecureHardwareEncryptionKeyReferencesList",
                "<Field Name=\"SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194\" Type=\"Ref\" Set=\"EncryptionKeyList\">0</Field>")),
            Set("ASTROTalkgroupList", "<Field Name=\"AstTlkgrpLstGeneralKMFProfileIndex_A8380\" Type=\"Ref\" Set=\"SecureKMFProfile\">0</Field>"
                + Set("TalkgroupTable", $"<Field Name=\"AstTlkgrpLstTalkgroupListKeySelectReference_A8366\" Type=\"Ref\" Set=\"EncryptionKeyList\">{keyRecord}</Field>"), Set("TalkgroupTable")));

        [Theory]
        [InlineData(true, 0, false)]
        [InlineData(true, 1, true)]
        [InlineData(false, 0, true)]
        public void ZoneCloneKeepsTheFirstTalkgroupList(bool zoneClone, int record, bool deletable)
        {
            // The zone clone flag is the only RadioWide content.
            Codeplug codeplug = TalkgroupLists(F("RadWideFeaturesZoneCloneEnable_43130", "Bool", zoneClone));
            var lists = (RecordSet)codeplug.Find("ASTROTalkgroupList");

            // DelPrecheck gets the record to delete; only list 0 with zone clone on is kept.
            Assert.Equal(deletable, Host.Evaluate(lists, "DelPrecheck", lists.Records[record]));
            // Even when it refuses, the precheck must leave no errors on the set.
            Assert.Empty(lists.Errors);
        }

        [Theory]
        [InlineData(0, true)]
        [InlineData(1, false)]
        public void KeySelectMustBeAHardwareKeyOfTheKmfProfile(int keyRecord, bool valid)
        {
            // Key 0 is among the profile's hardware references and passes; key 1 is not and raises
            // SecInternalErr.
            var keySelect = (Field)TalkgroupLists("", keyRecord).Find("ASTROTalkgroupList[0]/TalkgroupTable[0]/AstTlkgrpLstTalkgroupListKeySelectReference_A8366");

            Assert.Equal(valid, Host.Evaluate(keySelect, "Valid_Record"));
            Assert.Equal(valid ? Codes() : Codes(CPSErrorCodes.SecInternalErr), keySelect.Errors);
        }

        /// <summary>Without the zone clone field the first list keeps its own bounds, as its siblings do.</summary>
        [Theory]
        [InlineData("true", 0, 240)]
        [InlineData("true", 1, int.MaxValue)]
        [InlineData(null, 0, int.MaxValue)]
        public void ZoneClonePinsTheFirstTalkgroupTableTo240(string zoneClone, int list, int maxNum)
        {
            // A null zoneClone leaves RadioWide empty, so the zone clone field does not exist at
            // all.
            Codeplug codeplug = TalkgroupLists(zoneClone == null ? "" : F("RadWideFeaturesZoneCloneEnable_43130", "Bool", zoneClone));
            // The path ends at the TalkgroupTable set of the chosen list, and MaxNum is evaluated
            // on that set rather than on a record.
            Node table = codeplug.Find($"ASTROTalkgroupList[{list}]/TalkgroupTable");

            Assert.Equal(maxNum, Host.Evaluate(table, "MaxNum"));
        }
    }
}
