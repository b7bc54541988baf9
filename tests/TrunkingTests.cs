/*
 * Builds small codeplugs from XML with the TestCodeplug helpers, finds a field, record set or
 * record by path, and asks the shared host to evaluate one named constraint, to set a value, or to
 * run passive setters. Each test then checks the returned decision, the stored value or text, and
 * the Errors or Messages left on that node. Trunking produces the usual chain: one FNE record, a
 * trunking system referring to it, and a personality referring to that system. Ask puts radio
 * model, option and Radios sets in front of such a chain for the ASK tests.
 */
using System.Collections.Generic;
using System.Linq;
using BL.Core.Host;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Xunit;
using static ASTRO.RadioFeatures.Constraints.Tests.TestCodeplug;

namespace ASTRO.RadioFeatures.Constraints.Tests
{
    public class TrunkingTests
    {
        /// <summary>
        /// Used as the top-level set name, as the Set attribute of the system's ref field, and as
        /// the first step of paths.
        /// </summary>
        private const string Fne = "ASTRO25FixedNetworkEquipment";

        /// <summary>
        /// The talkgroup key field; the tests give talkgroups their group IDs through it.
        /// </summary>
        private const string Group = "TrkSysGeneralKeyofTrunkingTalkgroup_A20742";

        /// <summary>
        /// Child sets that every FNE record gets; Trunking adds each one that the caller's XML does
        /// not already supply.
        /// </summary>
        private static readonly string[] FneSets = { "ASTRO25FNEChannelID", "ASTRO25FNEControlChannel", "ASTRO25FNESiteAlias", "ASTRO25FNEStatusAlias", "ASTRO25FNETalkgroup" };



        /// <summary>
        /// The shape of a node's Messages after one refusal: a single Error-level entry carrying
        /// the given code.
        /// </summary>
        private static KeyValuePair<MessageLevel, object>[] Error(object code) => new[] { new KeyValuePair<MessageLevel, object>(MessageLevel.Error, code) };

        /// <summary>
        /// One FNE (system 291, home WACN 48879, RFSS 3) with the given child sets, the others empty
        /// but for one talkgroup "Fire"; one trunking system on it; one personality on that.
        /// </summary>
        private static string[] Trunking(string coverage = "ID_SMARTZONE_1", string fneSets = "", string system = "", string personality = "")
        {
            // A set counts as supplied only if its name appears in quotes, as it does in a Name
            // attribute. Each missing set is added empty, except the talkgroup set, which gets one
            // "Fire" row.
            string others = string.Concat(FneSets.Where(s => !fneSets.Contains($"\"{s}\"")).Select(s => s == "ASTRO25FNETalkgroup" ? Set(s, F(Group, "String", "Fire")) : Set(s)));
            // Every ref value 0 points at the first record of its set, so the personality reaches
            // the only system and that system reaches the only FNE.
            return new[]
            {
                Set(Fne, F("TrkSysGeneralCoverageType_A7782", "List", coverage) + F("TrkSysGeneralSystemID_A9239", "Integer", 291)
                    + F("TrkSysGeneralHomeWACNID_A8205", "Integer", 48879) + F("FNE_AllowLegacySoftwareKey_RMOnlyField", "Bool", false)
                    + F("TrkSysGeneralRFSSID_A8980", "Integer", 3) + fneSets + others),
                Set("ASTRO25TrunkingSystem", Ref("TrkSysFixedNetworkEquipment_42165", Fne, 0) + system),
                Set("ASTRO25TrunkingPersonality", Ref("TrkPerGeneralSystem_A9237", "ASTRO25TrunkingSystem", 0) + personality),
            };
        }

        /// <summary>A radio that does or does not require ASK, with ASK enabled and no legacy software keys.</summary>
        private static Codeplug Ask(bool askRequired, string version = "R20.00.00", params string[] trunking)
        {
            // Calling with no trunking argument gives an empty params array, so the default
            // Trunking() chain is used.
            return Load(version, new[]
            {
                Set("VirtualRadioModel", F("RadInfoLabtoolProductModelIdentifier_A37178", "Integer", 0)),
                Set("VirtualRadioOptions", F("RadInfoLabtoolQA01648ASKEnable_A37150", "Bool", true) + F("RadInfoLabtoolQA01749LegacySWEnable_A37151", "Bool", false)),
                Set("Radios", F("RadWideGeneralASKRequired_A37152", "Bool", askRequired)),
            }.Concat(trunking.Length > 0 ? trunking : Trunking()).ToArray());
        }

        /// <summary>
        /// Row 0 is enabled only when the test reads row 1, and row 1 only when it reads row 0. So
        /// the field read is valid exactly when the first row is enabled.
        /// </summary>
        [Theory]
        [InlineData(0, false)]
        [InlineData(1, true)]
        public void OnlyTheFirstChannelIdentifierMustBeEnabled(int row, bool valid)
        {
            // Trace for row 0: the first record is false and the second true, so reading record 0
            // gives the first-record error. For row 1 the first record is true, and disabling
            // record 1 is accepted.
            string channelIds = Set("ASTRO25FNEChannelID", F("TrkSysASTRO25ChannelIDIdentifierEnable_A8222", "Bool", row != 0), F("TrkSysASTRO25ChannelIDIdentifierEnable_A8222", "Bool", row == 0));
            Field enable = At(Load("R20.00.00", Trunking(fneSets: channelIds)), $"{Fne}[0]/ASTRO25FNEChannelID[{row}]/TrkSysASTRO25ChannelIDIdentifierEnable_A8222");

            Assert.Equal(valid, Host.Evaluate(enable, "Valid"));
            Assert.Equal(valid ? new object[0] : new object[] { CPSErrorCodes.ERR_ASTRO25FNECHANNELID_FIRSTRECORD_MUSTBEENABLE }, enable.Errors);
        }

        /// <summary>Base and spacing are compared in Hz: below 348 MHz a shared 500 Hz step is enough, above it 1000 or 1250 Hz.</summary>
        [Theory]
        [InlineData(150.0005, null)]
        [InlineData(150.000505, CPSErrorCodes.ERR_ASTRO25FNECHANNELID_500_1250_MULTIPLE)]
        [InlineData(851.0005, CPSErrorCodes.ERR_ASTRO25FNECHANNELID_BASEFREQ_CHLSPACING_Multiple)]
        public void ChannelIdentifierBaseFrequencySharesAStepWithTheSpacing(double baseMHz, CPSErrorCodes? error)
        {
            // The spacing is 6 kHz, or 6000 Hz. For 150.0005 MHz, 150000500 Hz and 6000 Hz are
            // both multiples of 500, so it is valid. 150.000505 MHz gives 150000505 Hz, no
            // multiple of 500. 851000500 Hz is above 348 MHz and is no multiple of 1000 or 1250.
            string channelIds = Set("ASTRO25FNEChannelID", F("TrkSysASTRO25ChannelIDBaseFrequencyMHz_A7546", "Decimal", (decimal)baseMHz) + F("TrkSysASTRO25ChannelIDChannelSpacingkHz_A7660", "Decimal", 6));
            Field baseFrequency = At(Load("R20.00.00", Trunking(fneSets: channelIds)), $"{Fne}[0]/ASTRO25FNEChannelID[0]/TrkSysASTRO25ChannelIDBaseFrequencyMHz_A7546");

            Assert.Equal(error == null, Host.Evaluate(baseFrequency, "Valid"));
            Assert.Equal(error == null ? new object[0] : new object[] { error }, baseFrequency.Errors);
        }

        /// <summary>
        /// Both ends are checked: 65534 passes, while 0 and 65535 fall just outside.
        /// </summary>
        [Theory]
        [InlineData(65534, true)]
        [InlineData(0, false)]
        [InlineData(65535, false)]
        public void FneTalkgroupIdsRunFrom1To65534(int talkgroup, bool valid)
        {
            string talkgroups = Set("ASTRO25FNETalkgroup", F("TrkPerTalkgroupTalkgroup_A9274", "Integer", talkgroup));
            Field id = At(Load("R20.00.00", Trunking(fneSets: talkgroups)), $"{Fne}[0]/ASTRO25FNETalkgroup[0]/TrkPerTalkgroupTalkgroup_A9274");

            Assert.Equal(valid, Host.Evaluate(id, "Valid"));
            Assert.Equal(valid ? new object[0] : new object[] { CPSErrorCodes.ERR_ASTRO25FNETALKGROUP_TLKGRPRANGE }, id.Errors);
        }

        [Theory]
        [InlineData("TrkSysSiteAliasSiteAliasNumber_A9145", 254, true)]
        [InlineData("TrkSysSiteAliasSiteAliasNumber_A9145", 0, false)]
        [InlineData("TrkSysSiteAliasSystemNumber_A19669", 0, true)]
        [InlineData("TrkSysSiteAliasSystemNumber_A19669", 4095, false)]
        public void SiteAliasesTakeSites1To254AndSystems0To4094(string name, int value, bool valid)
        {
            // Each row sets only the one field named in the theory data.
            string aliases = Set("ASTRO25FNESiteAlias", F(name, "Integer", value));

            Assert.Equal(valid, Host.Evaluate(At(Load("R20.00.00", Trunking(fneSets: aliases)), $"{Fne}[0]/ASTRO25FNESiteAlias[0]/{name}"), "Valid"));
        }

        /// <summary>In the 800 MHz split the failsoft Tx is Rx - 45 MHz; outside every split it is left as it is.</summary>
        [Theory]
        [InlineData(851.0125, 806.0125)]
        [InlineData(450.0125, 0)]
        public void FailsoftTxFrequencyFollowsItsRxFrequencyIn800MHz(double rx, double tx)
        {
            // The failsoft Tx starts at 0, so a value left unchanged stays 0. Radio() supplies the
            // 800 MHz Rx split of 851 to 870 MHz.
            string talkgroups = Set("ASTRO25FNETalkgroup", F("TrkPerTalkgroupFailsoftRxFrequencyMHz_A8001", "Decimal", (decimal)rx) + F("TrkPerTalkgroupFailsoftTxFrequencyMHz_A8003", "Decimal", 0));
            var txField = (DecimalField)At(Load("R20.00.00", TestCodeplug.Radio().Concat(Trunking(fneSets: talkgroups)).ToArray()), $"{Fne}[0]/ASTRO25FNETalkgroup[0]/TrkPerTalkgroupFailsoftTxFrequencyMHz_A8003");

            // The passive setter writes a value into the field rather than returning a decision.
            // For example, 851.0125 MHz lies in the split and becomes 806.0125, while 450.0125
            // lies outside every split and keeps 0.
            Host.Evaluate(txField, ConstraintHost.PassiveValueSetter);

            Assert.Equal((decimal)tx, txField.Value);
        }

        [Theory]
        [InlineData("ID_RESPONLY", false)]
        [InlineData("ID_LISTONLY", true)]
        public void ResponsesOnlyIsRefusedForPrivateCallWithCallAlert(string operation, bool valid)
        {
            // The stored operation is ID_UNLIMITED. Valid_ItemValue judges the candidate value
            // passed to Evaluate, and the expected results depend only on that candidate.
            string personality = F("TrkPerCallPagePrivateCallType_A8760", "List", "ID_PCWITHCA") + F("TrkPerCallPagePrivateCallOperation_A8759", "List", "ID_UNLIMITED");
            Field field = At(Load("R20.00.00", Trunking(personality: personality)), "ASTRO25TrunkingPersonality[0]/TrkPerCallPagePrivateCallOperation_A8759");

            Assert.Equal(valid, Host.Evaluate(field, "Valid_ItemValue", operation));
            Assert.Equal(valid ? new object[0] : new object[] { CPSErrorCodes.TRUNKING_PVTCALLOPER_PCWITHCA_NOTALLOWED }, field.Errors);
        }

        [Theory]
        [InlineData("0", "ID_ENHANCEDSERVER", true)]
        [InlineData("0", "ID_SERVER", false)]
        [InlineData("ID_DATADISABLED", "ID_ENHANCEDSERVER", false)]
        public void LocationOnPttNeedsAnEnhancedServerDataProfile(string profile, string arsMode, bool valid)
        {
            // The profile value is a record number of DataProfiles or a key such as
            // ID_DATADISABLED. Only record 0 whose ARS mode is ID_ENHANCEDSERVER is accepted.
            string system = F("TrkSysFeatureLocationOnPTT_43026", "Bool", true) + Ref("TrkSysGeneralDataProfileSelection_A19449", "DataProfiles", profile);
            // Append puts the DataProfiles set after the trunking sets, making it one more
            // top-level set.
            Codeplug codeplug = Load("R20.00.00", Trunking(system: system).Append(Set("DataProfiles", F("DataProfFeaturesARSMode_A7465", "List", arsMode))).ToArray());
            Field field = At(codeplug, "ASTRO25TrunkingSystem[0]/TrkSysFeatureLocationOnPTT_43026");

            Assert.Equal(valid, Host.Evaluate(field, "Valid"));
            Assert.Equal(valid ? new object[0] : new object[] { CPSErrorCodes.LOCATION_SERVER_DISABLE_LOCATION_ON_PTT }, field.Errors);
        }

        /// <summary>A unit ID lies in 1..16777211 and differs from the data profile's trunking group IDs.</summary>
        [Theory]
        [InlineData(12345, null)]
        [InlineData(4001, CPSErrorCodes.ASTRO25TrunkingSystem_External_EQUAL_TRUNK_SYS_TG_ID)]
        [InlineData(16777212, CPSErrorCodes.ASTRO25TrunkingSystem_External_TrkSysGeneralUnitID_A12651_INVALID)]
        public void UnitIdIsInRangeAndNoDataGroupId(int unitId, CPSErrorCodes? error)
        {
            // The system refers to profile 0, whose only trunking group ID is 4001. A unit ID of
            // 4001 therefore collides, and 16777212 lies just above the range.
            string system = F("TrkSysGeneralUnitID_A12651", "Integer", unitId) + Ref("TrkSysGeneralDataProfileSelection_A19449", "DataProfiles", 0);
            string profile = Set("DataProfiles", Set("TrunkingGroupIDList", F("DataProfilesTrunkingGroupID_ASTRO25DataGroupID_A36204", "Integer", 4001)));
            Field field = At(Load("R20.00.00", Trunking(system: system).Append(profile).ToArray()), "ASTRO25TrunkingSystem[0]/TrkSysGeneralUnitID_A12651");

            Assert.Equal(error == null, Host.Evaluate(field, "Valid"));
            Assert.Equal(error == null ? new object[0] : new object[] { error }, field.Errors);
        }

        /// <summary>The rule sits in the one non-static constraint class, which the host still finds.</summary>
        [Theory]
        [InlineData(1, true)]
        [InlineData(0, false)]
        public void APersonalityLinksEachGroupIdOnce(int secondRow, bool valid)
        {
            // Fire and Police are FNE talkgroups 0 and 1. With secondRow 0, both personality rows
            // point at Fire.
            string fneTalkgroups = Set("ASTRO25FNETalkgroup", F(Group, "String", "Fire"), F(Group, "String", "Police"));
            string rows = Set("ASTRO25TrunkingTalkgroup", Ref("TrkPerTalkgroup_42163", "ASTRO25FNETalkgroup", 0), Ref("TrkPerTalkgroup_42163", "ASTRO25FNETalkgroup", secondRow));
            // The rule is evaluated on the record set rather than on a field, and its error is
            // recorded on the set.
            RecordSet set = (RecordSet)Load("R20.00.00", Trunking(fneSets: fneTalkgroups, personality: rows)).Find("ASTRO25TrunkingPersonality[0]/ASTRO25TrunkingTalkgroup");

            Assert.Equal(valid, Host.Evaluate(set, "Valid"));
            Assert.Equal(valid ? new object[0] : new object[] { CPSErrorCodes.DUPLICATED_VALUE }, set.Errors);
        }

        /// <summary>
        /// Rows whose group ID the new system's FNE has point at its talkgroup; the others are
        /// cleared (before 20, where no system key is asked for the change).
        /// </summary>
        [Fact]
        public void ASystemChangeRepointsTalkgroupRowsByGroupId()
        {
            // FNE 0 has Fire and Police, and FNE 1 has only Police. Systems 0 and 1 use FNE 0 and
            // FNE 1. The personality starts on system 0, with rows pointing at Fire and Police.
            Codeplug codeplug = Load("R19.00.00",
                Set(Fne, Set("ASTRO25FNETalkgroup", F(Group, "String", "Fire"), F(Group, "String", "Police")), Set("ASTRO25FNETalkgroup", F(Group, "String", "Police"))),
                Set("ASTRO25TrunkingSystem", Ref("TrkSysFixedNetworkEquipment_42165", Fne, 0), Ref("TrkSysFixedNetworkEquipment_42165", Fne, 1)),
                Set("ASTRO25TrunkingPersonality", Ref("TrkPerGeneralSystem_A9237", "ASTRO25TrunkingSystem", 0)
                    + Set("ASTRO25TrunkingTalkgroup", Ref("TrkPerTalkgroup_42163", "ASTRO25FNETalkgroup", 0), Ref("TrkPerTalkgroup_42163", "ASTRO25FNETalkgroup", 1))));

            // The text "1" is the record number of the second system.
            Host.SetValue(At(codeplug, "ASTRO25TrunkingPersonality[0]/TrkPerGeneralSystem_A9237"), "1");

            // Fire is missing from FNE 1, so the first row's ref becomes empty.
            Assert.Equal("", ((RefField)At(codeplug, "ASTRO25TrunkingPersonality[0]/ASTRO25TrunkingTalkgroup[0]/TrkPerTalkgroup_42163")).Value);
            // Police is found as FNE 1's talkgroup 0, so the second row now refers to that record
            // itself.
            Assert.Same(codeplug.Find($"{Fne}[1]/ASTRO25FNETalkgroup[0]"), ((RefField)At(codeplug, "ASTRO25TrunkingPersonality[0]/ASTRO25TrunkingTalkgroup[1]/TrkPerTalkgroup_42163")).SelRecord);
        }

        /// <summary>A personality's edit to a system whose FNE has no talkgroup is refused, and it keeps its system.</summary>
        [Fact]
        public void APersonalityMovesOnlyToASystemWithTalkgroups()
        {
            // The second FNE record holds an empty talkgroup set.
            Codeplug codeplug = Load("R19.00.00", Set(Fne, Set("ASTRO25FNETalkgroup", F(Group, "String", "Fire")), Set("ASTRO25FNETalkgroup")),
                Set("ASTRO25TrunkingSystem", Ref("TrkSysFixedNetworkEquipment_42165", Fne, 0), Ref("TrkSysFixedNetworkEquipment_42165", Fne, 1)),
                Set("ASTRO25TrunkingPersonality", Ref("TrkPerGeneralSystem_A9237", "ASTRO25TrunkingSystem", 0)));
            Field system = At(codeplug, "ASTRO25TrunkingPersonality[0]/TrkPerGeneralSystem_A9237");

            // SetValue reports the refusal by returning false, and the ref keeps its text "0".
            Assert.False(Host.SetValue(system, "1"));
            Assert.Equal("0", system.Text);
            Assert.Equal(Error((CPSErrorCodes)600200601), system.Messages);
        }

        [Theory]
        [InlineData("R15.00.00")]
        [InlineData("R16.00.00")]
        public void StatusOneTouchNeedsStatusAliases(string version)
        {
            // The status alias is switched off while a one-touch button asks for ID_STATUS.
            string system = F("TrkSysStatusAliasStatusAliasEnable_A9195", "Bool", false) + Set("ASTRO25TrunkingOneTouch", F("TrkSysOneTouchFeature_A8614", "List", "ID_STATUS"));
            // The Display and RadioErgonomicsWide sets are part of the data this rule is evaluated
            // with.
            Codeplug codeplug = Load(version, Trunking(system: system).Concat(new[]
            {
                Set("Display", F("RadioErgDispAdvanceStatusAutoExit_42158", "List", "ID_ALWAYS") + F("RadErgoWideDispMenu_A21430", "List", "ID_ENABLED")),
                Set("RadioErgonomicsWide", F("RadErgoWideHomeModeHomeModeSelection_A8202", "Bool", false)),
            }).ToArray());
            Field feature = At(codeplug, "ASTRO25TrunkingSystem[0]/ASTRO25TrunkingOneTouch[0]/TrkSysOneTouchFeature_A8614");

            // The same refusal is expected for both versions in the theory data.
            Assert.Equal(false, Host.Evaluate(feature, "Valid_ItemValue", "ID_STATUS"));
            Assert.Equal(new object[] { CPSErrorCodes.ERR_ONETOUCH_CONSTRAINT_101 }, feature.Errors);
        }

        /// <summary>No key is loaded: where the radio requires ASK a protected field is locked and a coverage change refused; elsewhere nothing is checked.</summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void AskProtectedFieldsNeedAKeyOnlyWhereTheRadioRequiresAsk(bool askRequired)
        {
            // The default chain is used: system 291, RFSS 3 and coverage ID_SMARTZONE_1.
            Codeplug codeplug = Ask(askRequired);
            Field coverage = At(codeplug, $"{Fne}[0]/TrkSysGeneralCoverageType_A7782");

            // Where ASK is not required, the constraints return null, not true, meaning they give
            // no decision.
            Assert.Equal(askRequired ? false : null, Host.Evaluate(At(codeplug, $"{Fne}[0]/TrkSysGeneralRFSSID_A8980"), "Editable"));
            Assert.Equal(askRequired ? false : null, Host.Evaluate(coverage, "PreCheck4SetValue", "ID_INTRAWACNROAMING"));
            // Only the refused pre-check leaves a message; otherwise Messages stays empty.
            Assert.Equal(askRequired ? Error(CPSErrorCodes.SelectedCoverageTypeIsNotLoadedInAK) : new KeyValuePair<MessageLevel, object>[0], coverage.Messages);
        }

        /// <summary>
        /// Each row changes one protected value of the default chain, with radio inhibit stored as
        /// on. System 292 from 291 and RFSS 4 from 3 give a range error. Turning inhibit off gives
        /// the same error, and a new coverage type gives a system-ID error. System 1 and inhibit on
        /// are allowed.
        /// </summary>
        [Theory]
        [InlineData(Fne + "[0]/TrkSysGeneralCoverageType_A7782", "ID_SMARTZONEOMNILINK", CPSErrorCodes.SystemIDNotLoadedInAK)]
        [InlineData(Fne + "[0]/TrkSysGeneralSystemID_A9239", 292, CPSErrorCodes.ProtectedDataRangeError)]
        [InlineData(Fne + "[0]/TrkSysGeneralRFSSID_A8980", 4, CPSErrorCodes.ProtectedDataRangeError)]
        [InlineData("ASTRO25TrunkingSystem[0]/TrkSysFeaturesRadioInhibit_A8833", false, CPSErrorCodes.ProtectedDataRangeError)]
        [InlineData(Fne + "[0]/TrkSysGeneralSystemID_A9239", 1, null)]
        [InlineData("ASTRO25TrunkingSystem[0]/TrkSysFeaturesRadioInhibit_A8833", true, null)]
        public void ASystemChangeNeedsAKeyButForSystemOneAndRadioInhibitOn(string path, object value, CPSErrorCodes? message)
        {
            Field field = At(Ask(true, "R20.00.00", Trunking(system: F("TrkSysFeaturesRadioInhibit_A8833", "Bool", true))), path);

            // PreCheck4SetValue tests the proposed value without storing it; a refusal leaves
            // exactly one message.
            Assert.Equal(message == null, Host.Evaluate(field, "PreCheck4SetValue", value));
            Assert.Equal(message == null ? new KeyValuePair<MessageLevel, object>[0] : Error(message), field.Messages);
        }

        [Fact]
        public void ProtectionBeginsWithItsVersion()
        {
            // With ASK required, R20 makes the RFSS uneditable, but R19 keeps it editable.
            Assert.Equal(true, Host.Evaluate(At(Ask(true, "R19.00.00"), $"{Fne}[0]/TrkSysGeneralRFSSID_A8980"), "Editable"));
        }

        /// <summary>The personality's system check asks for the key whether or not the radio requires ASK.</summary>
        [Fact]
        public void APersonalityMovesOnlyToASystemWhoseKeyIsLoaded()
        {
            // The radio does not require ASK here, yet the personality check still refuses.
            Codeplug codeplug = Ask(false);
            Field system = At(codeplug, "ASTRO25TrunkingPersonality[0]/TrkPerGeneralSystem_A9237");

            // The personality is checked against the value it already holds, so it is refused even
            // without a change.
            Assert.Equal(false, Host.Evaluate(system, "PreCheck4SetValue", ((RefField)system).Value));
            Assert.Equal(Error((CPSErrorCodes)100400105), system.Messages);
        }

        /// <summary>After a system change under ASK the setter puts back every protected value no loaded key covers.</summary>
        [Theory]
        [InlineData(true, 0)]
        [InlineData(false, 3)]
        public void ASystemChangeResetsWhatNoKeyCovers(bool askRequired, int rfss)
        {
            // Changing the system ID to 1 is accepted. With ASK required the RFSS goes from 3 to
            // 0, and without it the RFSS stays 3.
            Codeplug codeplug = Ask(askRequired);

            Assert.True(Host.SetValue(At(codeplug, $"{Fne}[0]/TrkSysGeneralSystemID_A9239"), "1"));

            Assert.Equal(rfss, ((IntegerField)At(codeplug, $"{Fne}[0]/TrkSysGeneralRFSSID_A8980")).Value);
        }

        /// <summary>A user's edit of a protected field is refused, and the field keeps its value, where no key allows it.</summary>
        [Theory]
        [InlineData(Fne + "[0]/TrkSysGeneralRFSSID_A8980", "6", "3")]
        [InlineData(Fne + "[0]/TrkSysGeneralCoverageType_A7782", "ID_SMARTZONEOMNILINK", "ID_SMARTZONE_1")]
        [InlineData("ASTRO25TrunkingSystem[0]/TrkSysFeaturesRadioInhibit_A8833", "false", "true")]
        public void AnEditNoKeyAllowsIsRefusedAndTheValueKept(string path, string entered, string kept)
        {
            Field field = At(Ask(true, "R20.00.00", Trunking(system: F("TrkSysFeaturesRadioInhibit_A8833", "Bool", true))), path);

            // A refused SetValue returns false and leaves the field's text at its previous value.
            Assert.False(Host.SetValue(field, entered));
            Assert.Equal(kept, field.Text);
        }

        [Theory]
        [InlineData("ID_INTRAWACNROAMING", "ID_WACNKEY")]
        [InlineData("ID_SMARTZONE_1", "ID_SYSTEMKEY")]
        public void TheFneShowsItsKeyTypeAndThatNoKeyIsPresent(string coverage, string keyType)
        {
            // Both fields start with values the passive setters must overwrite: key present true
            // and key type ID_NONE.
            string fields = F("TrkSysGeneralSystemKeyPresent_A9241", "Bool", true) + F("TrkSysGeneralSystemKeyType_A38853", "List", "ID_NONE");
            // These fields contain no quoted set name, so Trunking still adds all five FNE child
            // sets.
            Codeplug codeplug = Ask(true, "R20.00.00", Trunking(coverage, fields));

            // Runs every passive setter over the whole codeplug, not just one field.
            Host.RunPassiveValueSetters(codeplug);

            Assert.Equal("false", At(codeplug, $"{Fne}[0]/TrkSysGeneralSystemKeyPresent_A9241").Text);
            // The expected key type follows the coverage: ID_WACNKEY for intra-WACN roaming and
            // ID_SYSTEMKEY for ID_SMARTZONE_1.
            Assert.Equal(keyType, At(codeplug, $"{Fne}[0]/TrkSysGeneralSystemKeyType_A38853").Text);
        }
    }
}
