/*
 * Tests that build small codeplugs from XML fragments and check the zone, channel, zone-cloning,
 * voice-announcement, site-alert and voice-command rules run through Host. The helpers Zone,
 * Channel, VoiceWide, Limited and Cloning assemble fragments from the F, Set and Ref strings. Each
 * test passes those fragments to Load with a release string, reaches a field or set by path
 * through At or Find, and then either calls Host.Evaluate with a rule name or calls Host.SetValue.
 * It then asserts the returned value, Errors, Messages or the resulting record counts. No state is
 * shared between tests, because every test loads its own codeplug.
 */
using System.Linq;
using BL.Core.Host;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using Xunit;
using static ASTRO.RadioFeatures.Constraints.Tests.TestCodeplug;

namespace ASTRO.RadioFeatures.Constraints.Tests
{
    public class ZonesTests
    {
        /// <summary>The products whose rules check voice commands (each rule names one of them).</summary>
        private const string VoiceProducts = "ASTRO,ASTRO25,ASTRO_CONV,Astro25_MDC,CENTRACOM,Flex,RF";

        /// <summary>A set whose element carries data-model figures such as Max="2".</summary>
        private static string Limited(string name, string figures, params string[] records) => Set(name, records).Replace($"<RecSet Name=\"{name}\">", $"<RecSet Name=\"{name}\" {figures}>");


        /// <summary>
        /// Builds one Zone record's fields in a fixed order: name, dynamic flag, FPP enable, a
        /// protected-zone flag that is always false, the cloning flag, the announcement reference
        /// with its voice command, and then a Channel set made from the given channel fragments.
        /// </summary>
        private static string Zone(string name, bool dynamic = false, bool fpp = false, bool cloning = false, string voiceCommand = "", string announcement = "ID_TTS", params string[] channels)
        {
            // The announcement defaults to ID_TTS and the voice command to empty. A default zone
            // therefore already triggers the empty-TTS-command rule that
            // AnEmptyTtsVoiceCommandIsRefused checks.
            return F("ZnChanCfgZoneZoneName_A9724", "String", name) + F("ZnChanCfgZoneDynamicZoneEnable_A41257", "Bool", dynamic)
                + F("ZnChanCfgFPPProtectionFPPEnable_A19562", "Bool", fpp) + F("ZnChanCfgFPPProtectionProtectedZone_A8765", "Bool", false)
                + F("ZnChanCfgZoneZoneCloningEnable_43119", "Bool", cloning)
                + Ref("ZoneVoiceAnnouncementID_A21514", "VoiceAnnouncementList", announcement) + F("ZoneAnnouncementVoiceCommand", "String", voiceCommand)
                + Set("Channel", channels);
        }

        /// <summary>
        /// Builds one active channel named "Ch" whose conventional reference is ID_DISABLED. That
        /// reference is the value the first test judges against the channel type, which defaults to
        /// conventional (ID_CNV).
        /// </summary>
        private static string Channel(string type = "ID_CNV", string voiceCommand = "", string announcement = "ID_TTS")
        {
            return F("ZnChanCfgChannelsChannelName_A7659", "String", "Ch") + F("ZnChanCfgChannelsChannelType_A22241", "List", type)
                + Ref("ZnChanCfgChannelsConventionalChannelReference_A20560", "ConventionalFreqOptions", "ID_DISABLED") + F("ChannelsActiveChannel", "Bool", true)
                + Ref("ChannelAnnouncementID_A20175", "VoiceAnnouncementList", announcement) + F("ChannelAnnouncementVoiceCommand", "String", voiceCommand);
        }

        /// <summary>Radio-wide voice settings, one scan-on voice command and an empty TTS phrase list.</summary>
        private static string VoiceWide(string priority = "ID_DISABLED", string announcement = "ID_TTS", string command = "Scan On", params string[] files)
        {
            // Produces two sets: RadioWide holding only the voice-control priority, and
            // VoiceAnnouncementWide. The second holds the scan-on announcement reference, its
            // command, the announcement files passed in, and an empty TTS data list.
            return Set("RadioWide", F("RadWideFeaturesVoiceControlPriority", "List", priority))
                + Set("VoiceAnnouncementWide", Ref("ScanOnAnnouncementID_A22250", "VoiceAnnouncementList", announcement)
                    + F("RadErgoScanOnAnnouncementVoiceCommand", "String", command)
                    + Set("VoiceAnnouncementList", files) + Set("VoiceCommandTTSDataList"));
        }

        /// <summary>
        /// With ID_CNV the Valid_PrependValue rule rejects ID_DISABLED and records exactly one
        /// InvalidOptionDisabled error. With ID_TRK the same value passes and no errors are
        /// recorded.
        /// </summary>
        [Theory]
        [InlineData("ID_CNV", false)]
        [InlineData("ID_TRK", true)]
        public void DisabledConventionalReferenceIsRefusedOnAConventionalChannelOnly(string type, bool valid)
        {
            Codeplug codeplug = Load("R20.00.00", Set("Zones", Zone("Fire", channels: Channel(type))));
            // Paths name a set, a record index in brackets, then child sets or fields, separated
            // by slashes.
            Field reference = At(codeplug, "Zones[0]/Channel[0]/ZnChanCfgChannelsConventionalChannelReference_A20560");

            Assert.Equal(valid, Host.Evaluate(reference, "Valid_PrependValue", "ID_DISABLED"));
            Assert.Equal(valid ? new object[0] : new object[] { CPSErrorCodes.ConstraintZnChanCfgChannelsConventionalChannelReference_A20560InvalidOptionDisabled }, reference.Errors);
        }

        /// <summary>
        /// Sixteen channels without FPP is the one valid dynamic zone. Fifteen channels yields
        /// NotExistNonDynamicZone, and sixteen channels with FPP on yields SetZoneDynamicZoneFail.
        /// Each failing case must record exactly that one error.
        /// </summary>
        [Theory]
        [InlineData(16, false, null)]
        [InlineData(15, false, CPSErrorCodes.NotExistNonDynamicZone)]
        [InlineData(16, true, CPSErrorCodes.SetZoneDynamicZoneFail)]
        public void ADynamicZoneHoldsSixteenChannelsWithoutFpp(int channels, bool fpp, CPSErrorCodes? error)
        {
            // Enumerable.Repeat("", channels) supplies empty channel fragments, so only their
            // count varies between cases.
            Codeplug codeplug = Load("R20.00.00", Set("Zones", Zone("Fire", dynamic: true, fpp: fpp, channels: Enumerable.Repeat("", channels).ToArray())));
            Field dynamic = At(codeplug, "Zones[0]/ZnChanCfgZoneDynamicZoneEnable_A41257");

            Assert.Equal(error == null, Host.Evaluate(dynamic, "Valid"));
            Assert.Equal(error == null ? new object[0] : new object[] { error }, dynamic.Errors);
        }

        /// <summary>
        /// The zone starts with the opposite dynamic setting and two "Ch" channels. Turning dynamic
        /// on must leave 16 channels named " ", and turning it off must leave 1 channel named "".
        /// Assert.All covers every record, so no original "Ch" name may survive.
        /// </summary>
        [Theory]
        [InlineData(true, 16)]
        [InlineData(false, 1)]
        public void SwitchingDynamicZoneRebuildsTheChannelsBlank(bool dynamic, int channels)
        {
            // The second positional argument of Zone is the dynamic flag, here set opposite to the
            // value applied below.
            Codeplug codeplug = Load("R20.00.00", Set("RadioWide", ""), Set("Zones", Zone("Fire", !dynamic, channels: new[] { Channel(), Channel() })));
            // The set is fetched before SetValue, and the assertions read this same object. The
            // test therefore relies on the rebuild showing through the existing RecordSet.
            RecordSet channelSet = (RecordSet)codeplug.Find("Zones[0]/Channel");

            Host.SetValue(At(codeplug, "Zones[0]/ZnChanCfgZoneDynamicZoneEnable_A41257"), dynamic ? "true" : "false");

            Assert.Equal(channels, channelSet.TotalNum);
            Assert.All(channelSet.Records, r => Assert.Equal(dynamic ? " " : "", ((IStrField)r.GetChild("ZnChanCfgChannelsChannelName_A7659")).Value));
        }

        /// <summary>
        /// ValueConverterToSetValue returns the value to store. Whitespace-only input "   " comes
        /// back as the current name "Fire", while a real name such as "Ops" passes through
        /// unchanged.
        /// </summary>
        [Theory]
        [InlineData("   ", "Fire")]
        [InlineData("Ops", "Ops")]
        public void AZoneNameCannotBeBlanked(string entered, string stored)
        {
            Codeplug codeplug = Load("R20.00.00", Set("Zones", Zone("Fire")));

            Assert.Equal(stored, Host.Evaluate(At(codeplug, "Zones[0]/ZnChanCfgZoneZoneName_A9724"), "ValueConverterToSetValue", entered));
        }

        /// <summary>
        /// DelPrecheck is evaluated on the Zones set with the record about to be deleted. It
        /// returns false for the zone with cloning on and true for the plain zone.
        /// </summary>
        [Fact]
        public void DeletingACloningZoneIsRefused()
        {
            Codeplug codeplug = Load("R20.00.00", Set("Zones", Zone("Cloned", cloning: true), Zone("Plain")));
            var zones = (RecordSet)codeplug.Find("Zones");

            Assert.Equal(false, Host.Evaluate(zones, "DelPrecheck", zones[0]));
            Assert.Equal(true, Host.Evaluate(zones, "DelPrecheck", zones[1]));
        }

        /// <summary>A radio with one zone, one conventional system and one talkgroup list of one talkgroup.</summary>
        private static Codeplug Cloning(string systemFigures = "", string listFigures = "", string tableFigures = "Min=\"1\"")
        {
            // Zone cloning starts off; the zone is "Fire", the one conventional system is
            // "County", and the one talkgroup list is "County TGs" with a table of one talkgroup,
            // ID 1. The figures strings are attached to each set by Limited, and the table
            // defaults to Min="1".
            return Load("R20.00.00", Set("RadioWide", F("RadWideFeaturesZoneCloneEnable_43130", "Bool", false)), Set("Zones", Zone("Fire")),
                Limited("ConventionalSystem", systemFigures, F("CnvSysGeneralKeyofConventionalSystem_A20482", "String", "County")),
                Limited("ASTROTalkgroupList", listFigures, F("AstTlkgrpLstGeneralKeyofASTROTalkgroupList_A12665", "String", "County TGs")
                    + Limited("TalkgroupTable", tableFigures, F("AstTlkgrpLstTalkgroupListTalkgroupID_A9282", "Integer", 1))));
        }

        /// <summary>
        /// Reads the string value of a key field; the cast fails if the path resolves to a field
        /// that is not a string field.
        /// </summary>
        private static string Key(Codeplug codeplug, string path) => ((IStrField)codeplug.Find(path)).Value;

        /// <summary>
        /// Switching cloning on must insert a "Zone Reserved" record at index 0 of both
        /// ConventionalSystem and ASTROTalkgroupList, which pushes "County" to index 1. The
        /// reserved list's talkgroup table holds 240 entries. Switching off removes both reserved
        /// records, so the original records return to index 0 and each set holds one record again.
        /// </summary>
        [Fact]
        public void ZoneCloningAddsTheReservedRecordsFirstAndRemovesThemWhenOff()
        {
            Codeplug codeplug = Cloning();
            Field zoneClone = At(codeplug, "RadioWide[0]/RadWideFeaturesZoneCloneEnable_43130");

            Host.SetValue(zoneClone, "true");

            Assert.Equal("Zone Reserved", Key(codeplug, "ConventionalSystem[0]/CnvSysGeneralKeyofConventionalSystem_A20482"));
            Assert.Equal("County", Key(codeplug, "ConventionalSystem[1]/CnvSysGeneralKeyofConventionalSystem_A20482"));
            Assert.Equal("Zone Reserved", Key(codeplug, "ASTROTalkgroupList[0]/AstTlkgrpLstGeneralKeyofASTROTalkgroupList_A12665"));
            Assert.Equal(240, ((RecordSet)codeplug.Find("ASTROTalkgroupList[0]/TalkgroupTable")).TotalNum);

            Host.SetValue(zoneClone, "false");

            Assert.Equal("County", Key(codeplug, "ConventionalSystem[0]/CnvSysGeneralKeyofConventionalSystem_A20482"));
            Assert.Equal("County TGs", Key(codeplug, "ASTROTalkgroupList[0]/AstTlkgrpLstGeneralKeyofASTROTalkgroupList_A12665"));
            Assert.Equal(1, ((RecordSet)codeplug.Find("ConventionalSystem")).TotalNum);
            Assert.Equal(1, ((RecordSet)codeplug.Find("ASTROTalkgroupList")).TotalNum);
        }

        /// <summary>
        /// When a reserved record does not fit, the edit is refused (a full set) or the switch goes
        /// back off (a full table), and nothing is left added.
        /// </summary>
        [Theory]
        [InlineData("Max=\"1\"", "", "Min=\"1\"", CPSErrorCodes.ConstWarningForZoneClone)]
        [InlineData("", "Max=\"1\"", "Min=\"1\"", CPSErrorCodes.ConstWarningForZoneClone1)]
        [InlineData("", "", "Min=\"1\" Max=\"200\"", CPSErrorCodes.CONZONECLONEENABLE_NUMATGLSYS_BEYOND_RANGE)]
        public void ZoneCloningIsTurnedBackOffWhenAReservedRecordDoesNotFit(string systemFigures, string listFigures, string tableFigures, CPSErrorCodes error)
        {
            // Each case leaves one reserved record without room. A ConventionalSystem capped at
            // Max="1" gives ConstWarningForZoneClone, and an ASTROTalkgroupList capped at Max="1"
            // gives ConstWarningForZoneClone1. A talkgroup table capped at 200, below the 240
            // entries filled in the previous test, gives the BEYOND_RANGE error.
            Codeplug codeplug = Cloning(systemFigures, listFigures, tableFigures);
            Field zoneClone = At(codeplug, "RadioWide[0]/RadWideFeaturesZoneCloneEnable_43130");

            Host.SetValue(zoneClone, "true");

            // Although "true" was set, the switch must read "false" and carry exactly one
            // Error-level message. Both sets must still hold one record, so no partial addition
            // survives the refusal.
            Assert.Equal("false", zoneClone.Text);
            Assert.Equal(new[] { new System.Collections.Generic.KeyValuePair<MessageLevel, object>(MessageLevel.Error, error) }, zoneClone.Messages);
            Assert.Equal(1, ((RecordSet)codeplug.Find("ConventionalSystem")).TotalNum);
            Assert.Equal(1, ((RecordSet)codeplug.Find("ASTROTalkgroupList")).TotalNum);
        }

        /// <summary>
        /// Applicability truth table: with voice-control priority ID_ENABLED the command applies
        /// even when the announcement is "0". With priority disabled it applies only when the
        /// announcement is ID_TTS.
        /// </summary>
        [Theory]
        [InlineData("ID_ENABLED", "0", true)]
        [InlineData("ID_DISABLED", "ID_TTS", true)]
        [InlineData("ID_DISABLED", "0", false)]
        public void AVoiceCommandIsApplicableUnlessVoiceControlIsOffAndItsAnnouncementIsNotTts(string priority, string announcement, bool applicable)
        {
            // One announcement file, "zoneone", is supplied so that the announcement value has a
            // file list to sit beside.
            Codeplug codeplug = Load("R20.00.00", VoiceWide(priority, announcement, "Scan On", F("VoiceFileName_A21220", "String", "zoneone")));

            Assert.Equal(applicable, Host.Evaluate(At(codeplug, "VoiceAnnouncementWide[0]/RadErgoScanOnAnnouncementVoiceCommand"), "Applicable"));
        }

        /// <summary>An empty voice announcement list is seeded with the two default prompts, in the shape the file gives it; a filled one is left alone.</summary>
        [Fact]
        public void AnEmptyVoiceListIsSeededWithTheDefaultPrompts()
        {
            // The Shape element gives the list a record layout of encode type, file name and
            // binary data, all empty. It is spliced into the VoiceAnnouncementList start tag so
            // the set starts with no records.
            string shape = "<Shape>" + F("VoiceAnnouncementEncodeType", "List", "") + F("VoiceFileName_A21220", "String", "") + F("VoiceFileDataInfo_A21213", "Binary", "") + "</Shape>";
            Codeplug codeplug = Load("R20.00.00", VoiceWide().Replace("<RecSet Name=\"VoiceAnnouncementList\">", "<RecSet Name=\"VoiceAnnouncementList\">" + shape));
            var files = (RecordSet)codeplug.Find("VoiceAnnouncementWide[0]/VoiceAnnouncementList");

            // The fixup runs twice. The assertion below expects exactly two records, so the second
            // call on the now-filled list must add nothing.
            Host.Evaluate(codeplug.Find("VoiceAnnouncementWide"), "NewFixupTopRecordExtension");
            Host.Evaluate(codeplug.Find("VoiceAnnouncementWide"), "NewFixupTopRecordExtension");

            // The seeded records come in the order "zoneone" then "channelone", and both must use
            // the ID_AMR encoding.
            Assert.Equal(new[] { "zoneone", "channelone" }, files.Records.Select(r => ((StrField)r.GetChild("VoiceFileName_A21220")).Value));
            Assert.All(files.Records, r => Assert.Equal("ID_AMR", ((ListField)r.GetChild("VoiceAnnouncementEncodeType")).Value));
            // Only the first record's data is compared, against zoneone.mva read from
            // Resources/DataModelSettings/Literal under the test's base directory.
            byte[] prompt = System.IO.File.ReadAllBytes(System.IO.Path.Combine(System.AppContext.BaseDirectory, "Resources/DataModelSettings/Literal/zoneone.mva"));
            Assert.Equal(prompt, ((BinaryField)files.Records[0].GetChild("VoiceFileDataInfo_A21213")).BinValue);
        }

        /// <summary>
        /// The first file, "channelone", lasts 600000. A second file of 400000 brings the total to
        /// exactly 1000000 and is valid, while 400001 makes 1000001 and gives MaxDurationError.
        /// Naming the second file "channelone" as well duplicates the first name and gives
        /// FileNameError.
        /// </summary>
        [Theory]
        [InlineData(400000, "zoneone", null)]
        [InlineData(400001, "zoneone", CPSErrorCodes.VoiceAnnouncementMaxDurationError)]
        [InlineData(400000, "channelone", CPSErrorCodes.VoiceAnnouncementFileNameError)]
        public void VoiceFilesLastAtMostAMillionInAllAndHaveUniqueNames(int secondDuration, string secondName, CPSErrorCodes? error)
        {
            Codeplug codeplug = Load("R20.00.00", VoiceWide("ID_DISABLED", "ID_TTS", "Scan On",
                F("VoiceFileName_A21220", "String", "channelone") + F("VoiceFileDuration", "Integer", 600000),
                F("VoiceFileName_A21220", "String", secondName) + F("VoiceFileDuration", "Integer", secondDuration)));
            var files = (RecordSet)codeplug.Find("VoiceAnnouncementWide[0]/VoiceAnnouncementList");

            Assert.Equal(error == null, Host.Evaluate(files, "Valid"));
            Assert.Equal(error == null ? new object[0] : new object[] { error }, files.Errors);
        }

        /// <summary>
        /// The first table entry is never encodable. PassiveValueSetter must change the type from
        /// ID_DECODEONLY to ID_DECODEENACODE when the second entry is encodable, and leave
        /// ID_DECODEONLY in place when it is not.
        /// </summary>
        [Theory]
        [InlineData(true, "ID_DECODEENACODE")]
        [InlineData(false, "ID_DECODEONLY")]
        public void TheSiteAlertListDecodesAndEncodesWhenAnEntryIsEncodable(bool encodable, string configuration)
        {
            Codeplug codeplug = Load("R20.00.00", Set("SiteSelectableAlertList", F("SiteSelectableAlertListConfigurationType_A42058", "List", "ID_DECODEONLY")
                + Set("SiteSelectableAlertTable", F("VASSASubscriberEncodable_A41992", "Bool", false), F("VASSASubscriberEncodable_A41992", "Bool", encodable))));
            Field type = At(codeplug, "SiteSelectableAlertList[0]/SiteSelectableAlertListConfigurationType_A42058");

            Host.Evaluate(type, "PassiveValueSetter");

            Assert.Equal(configuration, type.Text);
        }

        /// <summary>
        /// Each level that holds an empty command with a TTS announcement reports its own code:
        /// channel, zone, or radio-wide scan-on. The scan-on code comes from CommonError rather
        /// than CPSErrorCodes, which is why error is typed object. With announcement "0" the empty
        /// scan-on command is accepted.
        /// </summary>
        [Theory]
        [InlineData("Zones[0]/Channel[0]/ChannelAnnouncementVoiceCommand", "ID_TTS", CPSErrorCodes.ConstraintChannelAnnouncementVoiceCommandInvalid)]
        [InlineData("Zones[0]/ZoneAnnouncementVoiceCommand", "ID_TTS", CPSErrorCodes.TTSVoiceAnnouncementCommandIsEmpty)]
        [InlineData("VoiceAnnouncementWide[0]/RadErgoScanOnAnnouncementVoiceCommand", "ID_TTS", CommonError.SpeechToTextFileNameEmpty)]
        [InlineData("VoiceAnnouncementWide[0]/RadErgoScanOnAnnouncementVoiceCommand", "0", null)]
        public void AnEmptyTtsVoiceCommandIsRefused(string path, string announcement, object error)
        {
            // VoiceWide is given an empty command, and the zone and channel keep their default
            // empty commands. All three levels share the same announcement value.
            Codeplug codeplug = Load("R20.00.00", VoiceWide("ID_DISABLED", announcement, "", F("VoiceFileName_A21220", "String", "zoneone")),
                Set("Zones", Zone("Fire", announcement: announcement, channels: Channel(announcement: announcement))));
            // Product is set after Load and before any rule runs, so that rules tied to a product
            // name see one of these products.
            codeplug.Product = VoiceProducts;
            Field command = At(codeplug, path);

            Assert.Equal(error == null, Host.Evaluate(command, "Valid"));
            // Since error is object, new[] { error } is already an object[] matching Errors.
            Assert.Equal(error == null ? new object[0] : new[] { error }, command.Errors);
        }

        /// <summary>A new phrase is checked against the other channels of its zone, or the other zones.</summary>
        [Theory]
        [InlineData("Zones[0]/Channel[1]/ChannelAnnouncementVoiceCommand", "fire  ONE", CPSErrorCodes.ERR_VOICE_COMMAND_CONFUSABILITY)]
        [InlineData("Zones[0]/Channel[1]/ChannelAnnouncementVoiceCommand", "Fire Two", null)]
        [InlineData("Zones[1]/ZoneAnnouncementVoiceCommand", "Fire-One", CPSErrorCodes.TTSVA_CONFUSION_ERROR)]
        public void AVoiceCommandConfusableWithAnotherIsReported(string path, string phrase, CPSErrorCodes? error)
        {
            // Zone "Fire" and its first channel both use "Fire One", its second channel uses
            // "Dispatch", and zone "Police" uses "Police". Channel[1] is compared with Channel[0]
            // and zone 1 with zone 0. The cases expect "fire  ONE", which differs only in case and
            // spacing, and "Fire-One", which differs only by a hyphen, to count as confusable,
            // while "Fire Two" is accepted.
            Codeplug codeplug = Load("R20.00.00", VoiceWide(),
                Set("Zones", Zone("Fire", voiceCommand: "Fire One", channels: new[] { Channel(voiceCommand: "Fire One"), Channel(voiceCommand: "Dispatch") }),
                    Zone("Police", voiceCommand: "Police")));
            codeplug.Product = VoiceProducts;
            Field command = At(codeplug, path);

            // PreCheck4SetValue tests a proposed phrase without storing it, and refusals arrive as
            // Messages rather than Errors.
            Assert.Equal(error == null, Host.Evaluate(command, "PreCheck4SetValue", phrase));
            // Only the message values are compared; their levels are ignored.
            Assert.Equal(error == null ? new object[0] : new object[] { error }, command.Messages.Select(m => m.Value));
        }
    }
}
