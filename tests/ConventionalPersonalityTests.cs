/*
 * Tests of the conventional personality rules. Each test builds its own small codeplug, from the
 * Personality helper or, in the receive-only test, from Load directly. It then picks out one field
 * or the personality record set. It asks Host for a property such as Valid_Record,
 * Valid_ItemValue, MinNum, Default or DelPrecheck, or it calls SetValue or RunPassiveValueSetters
 * first and reads field text afterwards. Refusals are checked twice: as a false result and as the
 * exact codes left in the field's Errors list.
 */
using System.Linq;
using BL.Core.Host;
using BL.RF.Hooks.Constants.Interface;
using Pritatro.Common.CustomException;
using Xunit;
using static ASTRO.RadioFeatures.Constraints.Tests.TestCodeplug;

namespace ASTRO.RadioFeatures.Constraints.Tests
{
    public class ConventionalPersonalityTests
    {

        /// <summary>
        /// A radio of the given model number (H: portable, M: mobile), two conventional
        /// systems (MDC, QCII), zones whose first holds a channel on personality 0, scan lists 0
        /// (conventional) and 1 (voting, over that channel), and personality 0 with the given fields.
        /// </summary>
        private static Codeplug Personality(string version, string fields, string modelNumber = "H98UCF9PW6AN", bool zoneCloning = false,
            string secureOperation = "ID_HARDWARE", bool radioWideCloning = false, params bool[] moreZonesCloning)
        {
            // Later tests pick records by index: system record 1 is the QCII system, scan list 1
            // is the voting list, and zone 0 holds the only channel. The moreZonesCloning values
            // add zones after the first, each with a cloning flag and no channel. The final
            // Replace changes only the personality set's opening tag, and only if Set emits that
            // exact text. It gives the set the Min of 240 that the minimum test builds on. With no
            // match the string comes back unchanged.
            return Load(version,
                Set("VirtualRadioModel", F("RadInfoLabtoolProductModelIdentifier_A37178", "Integer", 0) + F("RadInfoGeneralModelNumber_A8539", "String", modelNumber)),
                Set("VirtualRadioOptions", F("RadioWideDVRSTrunkingStatusCapability_A42772", "Bool", false)),
                Set("RadioWide", F("RadWideFeaturesZoneCloneEnable_43130", "Bool", radioWideCloning)),
                Set("DVRSWide", F("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911", "Bool", false)),
                Set("SecureWide", F("SecWideGeneralSecureOperation_A9067", "List", secureOperation)),
                Set("ConventionalSystem", F("CnvSysGeneralSystemType_A13262", "List", "ID_MDC"), F("CnvSysGeneralSystemType_A13262", "List", "ID_QCII")),
                Set("Zones", new[] { F("ZnChanCfgZoneZoneCloningEnable_43119", "Bool", zoneCloning) + Set("Channel", F("ZnChanCfgChannelsChannelType_A22241", "List", "ID_CNV")
                    + Ref("ZnChanCfgChannelsPersonality_A8698", "ASTROConvPersonality", 0)) }.Concat(moreZonesCloning.Select(c => F("ZnChanCfgZoneZoneCloningEnable_43119", "Bool", c))).ToArray()),
                Set("ScanList", F("ScanLstGeneralScanType_A9058", "List", "ID_CONVENTIONAL"), F("ScanLstGeneralScanType_A9058", "List", "ID_VOTINGSCAN")
                    + Set("ScanMemberList", Ref("ScanLstScanListZone_A9718", "Zones", 0) + Ref("ScanLstScanListChannel_A7620", "Channel", 0))),
                Set("ASTROConvPersonality", fields + Ref("CnvPerSignalingASTROSystem_A7498", "ConventionalSystem", "ID_NONE")
                    + Ref("CnvPerFeaturesDVRSProf_A41794", "DVRSProfiles", "ID_NONE") + F("CnvPerFeaturesMixedVoteScanEnable_A38723", "Bool", false)
                    + F("CnvPerConventionalChannelOptionsInterferenceFreqAllowed_A42257", "Bool", false) + F("CnvPerRxOptionsReceiveOnlyPersonality_A8916", "Bool", false))
                    .Replace("<RecSet Name=\"ASTROConvPersonality\">", "<RecSet Name=\"ASTROConvPersonality\" Min=\"240\">"));
        }

        /// <summary>
        /// Returns the first field with that exact name in the order AllNodes yields them. First
        /// throws InvalidOperationException when nothing matches, so a misspelled name fails the
        /// test instead of yielding null.
        /// </summary>
        private static Field Field(Codeplug codeplug, string name) => codeplug.AllNodes().OfType<Field>().First(f => f.Name == name);

        /// <summary>Receive-only clears the talkaround of its own personality's frequencies, not another personality's.</summary>
        [Fact]
        public void ReceiveOnlyClearsItsOwnPersonalitysTalkaround()
        {
            const string receiveOnly = "CnvPerRxOptionsReceiveOnlyPersonality_A8916", talkaround = "ASTROConvPersonality[0]/ConventionalFreqOptions[0]/CnvPerConventionalChannelOptionsDirectTalkaround_A9255";
            // Record 0 is loaded receive-only with its talkaround still on, and record 1 is not
            // receive-only. The first assertion shows that loading alone leaves the talkaround in
            // place.
            Codeplug codeplug = Load("R17.00.00", Set("Zones", F("ZnChanCfgZoneZoneCloningEnable_43119", "Bool", false)), Set("ASTROConvPersonality", F(receiveOnly, "Bool", true)
                + Set("ConventionalFreqOptions", F("CnvPerConventionalChannelOptionsDirectTalkaround_A9255", "Bool", true)), F(receiveOnly, "Bool", false)));

            // Changing record 1 must leave record 0's talkaround as it was.
            Host.SetValue(At(codeplug, "ASTROConvPersonality[1]/" + receiveOnly), "true");
            Assert.Equal("true", At(codeplug, talkaround).Text);
            // Record 0 already holds true, so the value does not change; the call through
            // Host.SetValue is still enough to clear the talkaround.
            Host.SetValue(At(codeplug, "ASTROConvPersonality[0]/" + receiveOnly), "true");
            Assert.Equal("false", At(codeplug, talkaround).Text);
        }

        /// <summary>
        /// Passes the receive voice signal type name, the List type and the value on to F.
        /// </summary>
        private static string Rx(string value) => F("CnvPerRxOptionsRxVoiceSignalType_A9044", "List", value);

        /// <summary>
        /// Pairs a scan list reference to the given ScanList record with the flat audio flag;
        /// record 0 is the conventional list and record 1 the voting list that Personality builds.
        /// </summary>
        private static string ScanList(int record, bool flatAudio) => Ref("CnvPerLabtoolScanListSelection_A9054", "ScanList", record) + F("CnvPerAdvancedAnalogFlatAudio_A7443", "Bool", flatAudio);

        [Theory]
        [InlineData("ID_QCII", true)]
        [InlineData("ID_MDC", false)]
        public void TheSystemNumberMustMatchTheSignallingType(string signalling, bool valid)
        {
            // The system number refers to ConventionalSystem record 1, the QCII system, so only
            // QCII signalling matches: ID_QCII passes and ID_MDC fails with E102602802.
            Codeplug codeplug = Personality("R13.00.00", F("CnvPerSignalingSignalingType_A9129", "List", signalling)
                + Ref("CnvPerSignalingSystemNumber_A9243", "ConventionalSystem", 1));
            Field systemNumber = Field(codeplug, "CnvPerSignalingSystemNumber_A9243");

            Assert.Equal(valid, Host.Evaluate(systemNumber, "Valid_Record"));
            // A valid field is compared with an empty array, so its Errors must be empty, not
            // merely lack this code.
            Assert.Equal(valid ? new object[0] : new object[] { Errors.E102602802 }, systemNumber.Errors);
        }

        [Theory]
        [InlineData("ID_HARDWARE", true)]
        [InlineData("ID_DISABLED", false)]
        public void SecureNetNeedsSecureOperation(string secureOperation, bool valid)
        {
            // The secureOperation argument reaches the SecureWide set through the helper;
            // ID_HARDWARE lets SecureNet stand, and ID_DISABLED puts the conflict code on the
            // secure voice field.
            Codeplug codeplug = Personality("R16.00.00", Rx("ID_NONASTRO") + F("CnvPerSecureSecureVoiceSignalType_A9086", "List", "ID_SECURENET"), secureOperation: secureOperation);
            Field secureVoice = Field(codeplug, "CnvPerSecureSecureVoiceSignalType_A9086");

            Assert.Equal(valid, Host.Evaluate(secureVoice, "Valid_ItemValue"));
            Assert.Equal(valid ? new object[0] : new object[] { CPSErrorCodes.CNVPER_SECURENET_SECUREOPERATION_DISABLED_CONFLICT }, secureVoice.Errors);
        }

        [Theory]
        [InlineData(true, false)]
        [InlineData(false, true)]
        public void APersonalityOfACloningZoneRefusesAVotingScanList(bool zoneCloning, bool valid)
        {
            // Zone 0 holds the channel on personality 0, so that zone's cloning flag decides
            // whether the voting scan list, record 1, is refused.
            Codeplug codeplug = Personality("R16.00.00", Rx("ID_NONASTRO") + ScanList(1, false), zoneCloning: zoneCloning);
            Field scanList = Field(codeplug, "CnvPerLabtoolScanListSelection_A9054");

            Assert.Equal(valid, Host.Evaluate(scanList, "Valid_Record"));
            Assert.Equal(valid ? new object[0] : new object[] { CPSErrorCodes.ERR_SCANLSTDISBVOTESCANCLONEENBCPERSONALITY }, scanList.Errors);
        }

        /// <summary>Only the leading run of cloning zones raises the minimum, 16 personalities each.</summary>
        [Fact]
        public void TheMinimumGrowsByTheLeadingCloningZones()
        {
            // The zones are cloning, cloning, not cloning, cloning. The leading run stops at the
            // third zone, so two zones count: 240 + 2 × 16 = 272. The fourth zone's flag adds
            // nothing.
            Codeplug codeplug = Personality("R16.00.00", Rx("ID_NONASTRO"), zoneCloning: true, moreZonesCloning: new[] { true, false, true });

            // MinNum is evaluated on the whole record set, not on a record.
            Assert.Equal(272, Host.Evaluate(codeplug.FindSet("ASTROConvPersonality"), "MinNum"));
        }

        /// <summary>The passive setters fix Rx, Tx and signalling by personality type; only an ASTRO type hides the non-ASTRO fields.</summary>
        [Theory]
        [InlineData("ID_ASTRO", "ID_ASTRO", "ID_ASTRO", "ID_MDC", false)]
        [InlineData("ID_QCII", "ID_NONASTRO", "ID_NONASTRO", "ID_QCII", true)]
        [InlineData("ID_MIXEDMODE", "ID_MIXEDMODE", "ID_ASTRO", "ID_MDC", true)]
        public void ThePersonalityTypeSetsTheVoiceAndSignallingTypes(string type, string rx, string tx, string signalling, bool visible)
        {
            // Every case starts from non-ASTRO receive, ASTRO transmit and MDC signalling, so any
            // changed value in the expectation was written by the setters. For ID_QCII, transmit
            // becomes non-ASTRO and signalling becomes QCII.
            Codeplug codeplug = Personality("R16.00.00", F("ConventionalPersonalityType", "List", type) + Rx("ID_NONASTRO")
                + F("CnvPerTxOptionsTxVoiceSignalType_A9574", "List", "ID_ASTRO") + F("CnvPerSignalingSignalingType_A9129", "List", "ID_MDC"));

            // The assertions read field text, so the setters must run first; until then the fields
            // hold the loaded values.
            Host.RunPassiveValueSetters(codeplug);

            Assert.Equal(new[] { rx, tx, signalling }, new[] { "CnvPerRxOptionsRxVoiceSignalType_A9044", "CnvPerTxOptionsTxVoiceSignalType_A9574",
                "CnvPerSignalingSignalingType_A9129" }.Select(n => Field(codeplug, n).Text));
            // Visible and Applicable differ: signalling stays visible for QCII, yet it is
            // applicable only for mixed mode.
            Assert.Equal(visible, Host.Evaluate(Field(codeplug, "CnvPerSignalingSignalingType_A9129"), "Visible"));
            Assert.Equal(type == "ID_MIXEDMODE", Host.Evaluate(Field(codeplug, "CnvPerSignalingSignalingType_A9129"), "Applicable"));
        }

        /// <summary>A refusal sends its own code only, not the code for an unknown value as well.</summary>
        [Theory]
        [InlineData("CnvPerSecureSecureVoiceSignalType_A9086", "ID_SECURENET", CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_CRITICAL_SECUREVOICE_SIGTYPE)]
        [InlineData("CnvPerNonASTROCallRTTButtonAccess_A8493", "ID_MANUAL", CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_RTT_PREREQUISITE_SELECTION_MANUAL)]
        [InlineData("CnvPerNonASTROCallRTTButtonAccess_A8493", "ID_AUTO", CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_RTT_PREREQUISITE_SELECTION_AUTO)]
        public void ARefusalSendsOneCode(string name, string value, CPSErrorCodes code)
        {
            // The surrounding fields are the same in all three cases: ASTRO receive, non-ASTRO
            // transmit, MDC signalling and manual repeater access. Only the field under test and
            // its value change.
            Codeplug codeplug = Personality("R16.00.00", Rx("ID_ASTRO") + F(name, "List", value) + F("CnvPerSignalingSignalingType_A9129", "List", "ID_MDC")
                + F("CnvPerTxOptionsTxVoiceSignalType_A9574", "List", "ID_NONASTRO") + F("CnvPerRACRepeaterAccess_A8939", "Bool", true) + F("CnvPerRACAccessType_A7388", "List", "ID_MANUAL"));
            Field field = Field(codeplug, name);

            Assert.Equal(false, Host.Evaluate(field, "Valid_ItemValue"));
            // A one-element array, so any second code next to the expected one fails the test.
            Assert.Equal(new object[] { code }, field.Errors);
        }

        /// <summary>The scan list rules by model: a portable takes a conventional list, a mobile refuses one while flat audio is on, any other radio refuses all.</summary>
        [Theory]
        [InlineData("H98UCF9PW6AN", true, null)]
        [InlineData("M25URS9PW1AN", false, CPSErrorCodes.ERR_SCANLIST_ERROR_INVALIDREFMOBILECANNOTUSEFWSTRAPPING)]
        [InlineData(null, false, CPSErrorCodes.ERR_SCANLIST_ERROR_INVALIDREFMOBILECANNOTUSECLOCKTIMESTAMPING)]
        public void TheRadioModelDecidesTheScanListRules(string modelNumber, bool valid, CPSErrorCodes? code)
        {
            // Scan list record 0 is the conventional list with flat audio on; only the model
            // number differs between the three cases.
            Codeplug codeplug = Personality("R16.00.00", Rx("ID_NONASTRO") + ScanList(0, true), modelNumber);
            Field scanList = Field(codeplug, "CnvPerLabtoolScanListSelection_A9054");

            Assert.Equal(valid, Host.Evaluate(scanList, "Valid_Record"));
            // code.Value unwraps the nullable, so the array holds the enum value itself.
            Assert.Equal(code == null ? new object[0] : new object[] { code.Value }, scanList.Errors);
        }

        /// <summary>With cloning, the default system is the first record (after the prepend keys); without, the field's own default.</summary>
        [Theory]
        [InlineData(true, "1")]
        [InlineData(false, "ID_NONE")]
        public void CloningMovesTheDefaultSystemToTheFirstRecord(bool zoneCloning, string expected)
        {
            // The fourth argument adds Default and Prepend attributes to the reference field; with
            // cloning off, the expected default is that attribute's ID_NONE.
            Codeplug codeplug = Personality("R16.00.00", Ref("CnvPerSignalingSystemNumber_A9243", "ConventionalSystem", 1, " Default=\"ID_NONE\" Prepend=\"ID_NONE\""),
                zoneCloning: zoneCloning);

            Assert.Equal(expected, Host.Evaluate(Field(codeplug, "CnvPerSignalingSystemNumber_A9243"), "Default"));
        }

        /// <summary>While cloning is on radio-wide, a personality that a cloning zone's channel uses cannot be deleted.</summary>
        [Theory]
        [InlineData(true, false)]
        [InlineData(false, true)]
        public void APersonalityInACloningZoneCannotBeDeleted(bool zoneCloning, bool deletable)
        {
            // Cloning is on radio-wide in both cases; only zone 0's flag changes, and zone 0's
            // channel uses personality 0.
            Codeplug codeplug = Personality("R16.00.00", Rx("ID_NONASTRO"), zoneCloning: zoneCloning, radioWideCloning: true);
            RecordSet personalities = codeplug.FindSet("ASTROConvPersonality");

            // DelPrecheck takes the record to delete as its extra argument, here personality 0,
            // the one the channel refers to.
            Assert.Equal(deletable, Host.Evaluate(personalities, "DelPrecheck", personalities[0]));
        }
    }
}
