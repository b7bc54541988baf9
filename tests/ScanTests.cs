/*
 * Checks scan list constraint rules: priority types, designated voice and data members, scan-wide
 * applicability, member count limits, allowed channel types, zone prepend values and voting scan
 * consistency. The helpers assemble XML for personalities with nested frequency option records, a
 * single zone of channels that reference them, and a scan list whose members point back at zone 0
 * and at channels by index. Each test loads a codeplug at a chosen version and evaluates one rule
 * kind on a field through Host. It then checks the answer and the codes the field recorded. Codes
 * aliases the base constraints error codes, used beside CPSErrorCodes.
 */
using System.Linq;
using BL.Core.Host;
using Pritatro.Common.CustomException;
using Xunit;
using static ASTRO.RadioFeatures.Constraints.Tests.TestCodeplug;
using Codes = Pritatro.Common.CustomException.ConstraintsErrorCodes.ConstraintsBaseErrorCodes;

namespace ASTRO.RadioFeatures.Constraints.Tests
{
    public class ScanTests
    {
        private const string ScanType = "ScanLstGeneralScanType_A9058";
        private const string MemberChannel = "ScanLstScanListChannel_A7620";


        /// <summary>A record with its own UUID, for references into child sets that share a name.</summary>
        private static string Rec(string uuid, string fields) => $"<Record UUID=\"{uuid}\">{fields}</Record>";


        /// <summary>Evaluates the kind on the node: the answer, and no code when valid, else the one given.</summary>
        private static void AssertDecides(Node node, string kind, bool valid, object error, object argument = null)
        {
            Assert.Equal(valid, Host.Evaluate(node, kind, argument));
            // When invalid, exactly one code is expected; when valid, the error argument is
            // ignored and no code may be recorded.
            Assert.Equal(valid ? new object[0] : new[] { error }, node.Errors);
        }

        /// <summary>One ASTRO conventional personality; its frequency options (Rec) go in its child set.</summary>
        private static string Personality(bool receiveOnly = false, string txVoice = "ID_ASTRO", bool talkgroups = false, params string[] freqOptions)
        {
            // Receive voice is fixed to ASTRO, and mixed vote scan and automatic scan are off, so
            // only receive-only, transmit voice and talkgroups vary between tests.
            return F("CnvPerRxOptionsReceiveOnlyPersonality_A8916", "Bool", receiveOnly) + F("CnvPerRxOptionsRxVoiceSignalType_A9044", "List", "ID_ASTRO")
                + F("CnvPerTxOptionsTxVoiceSignalType_A9574", "List", txVoice) + F("CnvPerFeaturesMixedVoteScanEnable_A38723", "Bool", false)
                + F("CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272", "Bool", talkgroups) + F("CnvPerLabtoolAutomaticScan_A7527", "Bool", false)
                + "<RecSet Name=\"ConventionalFreqOptions\">" + string.Concat(freqOptions) + "</RecSet>";
        }

        private static string Channel(string type, object personality, string freqOption = null, bool active = true)
        {
            // The personality may be an index or "ID_UNASSIGNED". The frequency option reference
            // is left out entirely when none is given.
            return F("ZnChanCfgChannelsChannelType_A22241", "List", type) + Ref("ZnChanCfgChannelsPersonality_A8698", "ASTROConvPersonality", personality)
                + F("ChannelsActiveChannel", "Bool", active)
                + (freqOption == null ? "" : Ref("ZnChanCfgChannelsConventionalChannelReference_A20560", "ConventionalFreqOptions", freqOption));
        }

        /// <summary>One zone holding the channels.</summary>
        private static string Zones(bool dynamic, params string[] channels)
        {
            return Set("Zones", F("ZnChanCfgZoneDynamicZoneEnable_A41257", "Bool", dynamic) + Set("Channel", channels));
        }

        /// <summary>A scan list whose members take the zone's channels in the order given.</summary>
        private static string ScanList(string type, string fields, params int[] channels)
        {
            // Member c references zone 0 and that zone's channel c, so ScanList(type, "", 0, 1)
            // makes two members pointing at the zone's first two channels in that order. Transmit
            // steering is off in every list.
            return Set("ScanList", F(ScanType, "List", type) + F("ScanLstAdvancedTxSteering_A9572", "Bool", false) + fields
                + Set("ScanMemberList", channels.Select(c => Ref("ScanLstScanListZone_A9718", "Zones", 0) + Ref(MemberChannel, "Channel", c)).ToArray()));
        }

        /// <summary>A 7/800 MHz radio with dynamic zone scan.</summary>
        private static string Options(bool dvrsPsu = false) => Set("VirtualRadioOptions", F("RadioInfoLabToolQA00631DvrsPsuActivation_A40166", "Bool", dvrsPsu)
            + F("RadInfoLabtoolLTEOperation_A41923", "Bool", false) + F("RadWideLabtoolDynamicZoneScanCapability_42749", "Bool", true)
            + F("RadInfoLabtoolPrimaryBands_A23987", "List", "ID_QA005697800MHZ") + F("RadInfoLabtoolDualBandEnable_A23986", "Bool", false));

        [Theory]
        [InlineData("ID_SELECTEDCHAN", false)]
        [InlineData("ID_FIXED", true)]
        public void PriorityOneMayNotBeTheSelectedChannelBesideASelectedChannelPriorityTwo(string priority1, bool valid)
        {
            // Priority 2 is fixed to the selected channel, so a selected-channel priority 1 fails
            // and a fixed one passes.
            Codeplug codeplug = Load("R16.00.00", Set("ScanList", F(ScanType, "List", "ID_PRIORITYMON")
                + F("ScanLstGeneralPriority2Type_A8748", "List", "ID_SELECTEDCHAN") + F("ScanLstGeneralPriority1Type_A8745", "List", priority1)));
            Field field = At(codeplug, "ScanList[0]/ScanLstGeneralPriority1Type_A8745");

            AssertDecides(field, "Valid_ItemValue", valid, Codes.E10_SCANPRTY1TYPE_INVALID);
        }

        [Theory]
        [InlineData(false, true)]
        [InlineData(true, false)]
        public void AFixedDesignatedVoiceMemberNeedsAPersonalityThatTransmits(bool receiveOnly, bool valid)
        {
            // Member 0 is the fixed designated voice member. Its channel uses personality 0, so
            // making that personality receive-only makes the member fail.
            Codeplug codeplug = Load("R13.00.00", Set("ASTROConvPersonality", Personality(receiveOnly)), Zones(false, Channel("ID_CNV", 0)),
                ScanList("ID_CONVENTIONAL", F("ScanLstGeneralDesignatedVoiceTxMemberType_A21524", "List", "ID_FIXED")
                    + Ref("ScanLstGeneralDesignatedVoiceTxMember_A7830", "ScanMemberList", 0), 0));
            Field field = At(codeplug, "ScanList[0]/ScanLstGeneralDesignatedVoiceTxMember_A7830");

            AssertDecides(field, "Valid_Record", valid, CPSErrorCodes.ERR_SCAN_ON842x10eif);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ScanWideFieldsFollowAlertTonesAndHubSuspend(bool on)
        {
            // Alert tones and HUB suspend take the same value in each case. The assertions
            // therefore show both fields applicable when the flags are on and not when they are
            // off, without separating which flag governs which field.
            Codeplug codeplug = Load("R17.00.00", Set("RadioWide", F("RadProfAlertTonesAlertTones_A7428", "Bool", on)),
                Set("ScanWide", F("ScanWideRadioWidePriorityScanAlert_A8752", "Bool", true) + F("ScanWideRadioWideHUBSuspendsScan_A8216", "Bool", on)
                    + F("ScanWideRadioWideSuspendAllScan_A9232", "Bool", false)));

            Assert.Equal(on, Host.Evaluate(At(codeplug, "ScanWide[0]/ScanWideRadioWidePriorityScanAlert_A8752"), "Applicable"));
            Assert.Equal(on, Host.Evaluate(At(codeplug, "ScanWide[0]/ScanWideRadioWideSuspendAllScan_A9232"), "Applicable"));
        }

        [Fact]
        public void AConventionalListTakesThirtyMembers()
        {
            // An array of 31 null strings is passed to Set, giving 31 member records, one past the
            // limit.
            Codeplug codeplug = Load("R16.00.00", Set("ScanList", F(ScanType, "List", "ID_CONVENTIONAL") + Set("ScanMemberList", new string[31])));
            var members = (RecordSet)codeplug.Find("ScanList[0]/ScanMemberList");

            Assert.Equal(30, Host.Evaluate(members, "MaxNum"));
            // Record index 29 is the thirtieth member and passes; index 30, the thirty-first,
            // records the limit code.
            AssertDecides(members.Records[29], "Valid", true, null);
            AssertDecides(members.Records[30], "Valid", false, CPSErrorCodes.SCAN_TYPE_SCANLIST_30);
        }

        /// <summary>Three rules of the version refuse a channel that is neither conventional nor trunking.</summary>
        [Theory]
        [InlineData("ID_TRK", true)]
        [InlineData("ID_CNV", true)]
        [InlineData("ID_OTHER", false)]
        public void AMultiSystemListTakesTrunkingAndConventionalChannels(string channelType, bool valid)
        {
            // The channel has no personality, so only its type decides; a multisystem talkgroup
            // list accepts trunking and conventional types.
            Codeplug codeplug = Load("R13.00.00", Zones(false, Channel(channelType, "ID_UNASSIGNED")), ScanList("ID_MULTISYSTEMTALKGROUP", "", 0));
            Field field = At(codeplug, "ScanList[0]/ScanMemberList[0]/" + MemberChannel);

            Assert.Equal(valid, Host.Evaluate(field, "Valid_Record"));
            // For the other type, three rules each record the same code, so the expected list is
            // that code repeated three times.
            Assert.Equal(Enumerable.Repeat<object>(CPSErrorCodes.TORLALIOScanConInvalidMultisystemchannelmembertype, valid ? 0 : 3), field.Errors);
        }

        [Theory]
        [InlineData("ID_UNASSIGNED", true)]
        [InlineData("0", false)]
        public void AChannelPrependValueNeedsAPrependZone(string zone, bool valid)
        {
            // The zone set exists but holds no channels; the member's zone reference is either
            // unassigned or zone "0".
            Codeplug codeplug = Load("R17.00.00", Zones(false), Set("ScanList", Set("ScanMemberList",
                Ref("ScanLstScanListZone_A9718", "Zones", zone) + Ref(MemberChannel, "Channel", "ID_UNASSIGNED"))));
            Field field = At(codeplug, "ScanList[0]/ScanMemberList[0]/" + MemberChannel);

            // The prepend value is passed as the rule argument. Against an unassigned zone it
            // passes; with zone "0" it records the invalid member code.
            AssertDecides(field, "Valid_PrependValue", valid, CPSErrorCodes.INVALIDSCANCHANMBR, "ID_UNASSIGNED");
        }

        /// <summary>
        /// A fixed data member with labtool OTAC messaging (and no terminal data profile or secure
        /// OTAR) suits a portable ("H" model) but not a mobile ("M" model).
        /// </summary>
        [Theory]
        [InlineData("H51UCF9PW6AN", true)]
        [InlineData("M25URS9PW1AN", false)]
        public void LabtoolOtacMessagingQualifiesADataMemberOnPortablesOnly(string modelNumber, bool valid)
        {
            // Secure OTAR and tactical rekey are off and labtool OTAC messaging is on. The
            // ConventionalSystem's data profile is unassigned, matching the case the summary
            // describes.
            string personality = Personality() + Ref("CnvPerSignalingASTROSystem_A7498", "ConventionalSystem", 0) + F("CnvPerSecureASTROOTAR_A7493", "Bool", false)
                + F("CnvPerFeaturesTacticalRekeyEnable_A19309", "Bool", false) + F("CnvPerLabtoolOTACROTACSMessaging_A8663", "Bool", true);
            // Only the model number's first letter differs between the cases; the OTAR wide
            // feature is on and OTACS is off.
            Codeplug codeplug = Load("R13.00.00", Set("VirtualRadioModel", F("RadInfoGeneralModelNumber_A8539", "String", modelNumber)),
                Set("SecureWide", ""), Set("ConventionalWide", F("CnvWideASTROOTACOTACRFeature_A8662", "Bool", true) + F("CnvWideASTROOTACOTACSFeature_A8667", "Bool", false)),
                Set("ConventionalSystem", Ref("CnvSysGeneralDataProfileSelection_A13266", "DataProfiles", "ID_UNASSIGNED")),
                Set("ASTROConvPersonality", personality), Zones(false, Channel("ID_CNV", 0)),
                ScanList("ID_CONVENTIONAL", F("ScanLstGeneralDesignatedDataTxRxType_A21525", "List", "ID_FIXED")
                    + Ref("ScanLstGeneralDesignatedDataMember_A7829", "ScanMemberList", 0), 0));
            Field field = At(codeplug, "ScanList[0]/ScanLstGeneralDesignatedDataMember_A7829");

            AssertDecides(field, "Valid_Record", valid, CPSErrorCodes.ERR_SCAN_INVALID_MOBILE_RADIO_COMPATIBILITY);
        }

        /// <summary>Voting members transmit alike: list keys (voice type, squelch, PL code) are compared as keys.</summary>
        [Theory]
        [InlineData("ID_ASTRO", "ID_ASTRO", "ID_PL", "ID_P_67HZ", null)]
        [InlineData("ID_ASTRO", "ID_NONASTRO", "ID_PL", "ID_P_67HZ", CPSErrorCodes.TORLALIOScanConNotAllTxvocieFrOneType)]
        [InlineData("ID_NONASTRO", "ID_NONASTRO", "ID_PL", "ID_P_67HZ", null)]
        [InlineData("ID_NONASTRO", "ID_NONASTRO", "ID_PL", "ID_P_71HZ", CPSErrorCodes.TORLALIOScanConNotAllPLCodeFromOneValue)]
        [InlineData("ID_NONASTRO", "ID_NONASTRO", "ID_DPL", "ID_P_67HZ", CPSErrorCodes.TORLALIOScanConNotAllSquelchTypeFromOneType)]
        public void VotingMembersMustShareTheirTransmitSettings(string voice, string otherVoice, string otherSquelch, string otherPl, CPSErrorCodes? error)
        {
            // Both frequency options share transmit frequency 815.0125 MHz, 12.5 kHz spacing,
            // network ID 659 and DPL settings, so squelch type and PL code are the only transmit
            // fields that vary.
            string FreqOption(string uuid, string squelch, string pl) => Rec(uuid, F("CnvPerConventionalChannelOptionsTxFrequency_A9414", "Decimal", 815.0125m)
                + F("CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192", "List", "ID_12_5KHZ") + F("CnvPerConventionalChannelOptionsTxNetworkID_A9550", "Integer", 659)
                + F("CnvPerConventionalChannelOptionsTxSquelchType_A9426", "List", squelch) + F("CnvPerConventionalChannelOptionsTxPLCode_A9418", "List", pl)
                + F("CnvPerConventionalChannelOptionsTxDPLCode_A9409", "List", "ID_P_023") + F("CnvPerConventionalChannelOptionsTxDPLInvert_A9410", "Bool", false)
                + F("CnvPerConventionalChannelOptionsUserSelectablePLMPL_A9606", "Bool", false));
            // DVRS hardware is off, so the receive band rule does not apply. Member 0 uses
            // personality 0 with fo0, and member 1 uses personality 1 with fo1.
            Codeplug codeplug = Load("R16.00.00", Options(), Set("DVRSWide", F("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911", "Bool", false)),
                Set("ASTROConvPersonality", Personality(txVoice: voice, freqOptions: FreqOption("fo0", "ID_PL", "ID_P_67HZ")),
                    Personality(txVoice: otherVoice, freqOptions: FreqOption("fo1", otherSquelch, otherPl))),
                Zones(false, Channel("ID_CNV", 0, "fo0"), Channel("ID_CNV", 1, "fo1")), ScanList("ID_VOTINGSCAN", "", 0, 1));
            Field field = At(codeplug, "ScanList[0]/ScanMemberList[0]/" + MemberChannel);

            // A null error means the row expects success; the rule is read from member 0 but
            // compares it with member 1.
            AssertDecides(field, "Valid_Record", error == null, error);
        }

        /// <summary>
        /// With DVRS hardware on, every voting member receives on one band; an earlier member whose
        /// channel has a frequency option but no personality sets the band on its Rx alone.
        /// </summary>
        [Theory]
        [InlineData(852.0125, true)]
        [InlineData(770.0125, false)]
        public void WithDvrsAnEarlierMemberWithoutPersonalitySetsTheReceiveBand(decimal rxFrequency, bool valid)
        {
            // Each frequency option carries only a receive frequency and the PL/MPL selectable
            // flag.
            string FreqOption(string uuid, decimal rx) => Rec(uuid, F("CnvPerConventionalChannelOptionsRxFrequency_A8911", "Decimal", rx)
                + F("CnvPerConventionalChannelOptionsUserSelectablePLMPL_A9606", "Bool", false));
            string Split(string name, decimal start, decimal end) => F("RadWideLabtoolRxBandSplitName_A24797", "List", name)
                + F("RadWideLabtoolRxStartFrequencySplit_A9032", "Decimal", start) + F("RadWideLabtoolRxEndFrequencySplit_A9015", "Decimal", end);
            // The splits are 700 MHz for 764–776 and 800 MHz for 851–870. Member 0's channel has
            // fo0 at 851.0125 MHz but no personality, so it fixes the 800 MHz band by its receive
            // frequency alone.
            Codeplug codeplug = Load("R13.00.00", Set("VirtualRadioModel", ""), Options(), Set("RadioWide", Set("RxFrequencySplit", Split("ID_P_700M", 764, 776), Split("ID_P_800M", 851, 870))),
                Set("DVRSWide", F("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911", "Bool", true)),
                Set("ASTROConvPersonality", Personality(receiveOnly: true, freqOptions: new[] { FreqOption("fo0", 851.0125m), FreqOption("fo1", rxFrequency) })),
                Zones(false, Channel("ID_CNV", "ID_UNASSIGNED", "fo0"), Channel("ID_CNV", 0, "fo1")), ScanList("ID_VOTINGSCAN", "", 0, 1));
            // Member 1 is checked. 852.0125 MHz stays in the 800 MHz split and passes, and
            // 770.0125 MHz falls in the 700 MHz split and records the one-band code.
            Field field = At(codeplug, "ScanList[0]/ScanMemberList[1]/" + MemberChannel);

            AssertDecides(field, "Valid_Record", valid, CPSErrorCodes.TORLALIOScanConNotAllRxFromOneBand);
        }

        /// <summary>
        /// From 14.00.00 a blank channel of a dynamic zone is a conventional member whatever its
        /// talkgroup; before, the dynamic zone and the talkgroup are refused.
        /// </summary>
        [Theory]
        [InlineData("R13.00.00", false)]
        [InlineData("R15.00.00", true)]
        [InlineData("R17.00.00", true)]
        public void ABlankChannelOfADynamicZoneIsAcceptedFromVersion14(string version, bool valid)
        {
            // This option record has no UUID and references the talkgroup list, so the channel
            // below points at it by "0".
            string freqOption = "<Record>" + Ref("CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281", "ASTROTalkgroupList", "ID_ATG") + "</Record>";
            // DVRS PSU activation is on, talkgroups are enabled, and the only channel is inactive
            // in a dynamic zone.
            Codeplug codeplug = Load(version, Options(dvrsPsu: true), Set("ASTROConvPersonality", Personality(talkgroups: true, freqOptions: freqOption)),
                Zones(true, Channel("ID_CNV", 0, "0", active: false)), ScanList("ID_CONVENTIONAL", "", 0));
            Field field = At(codeplug, "ScanList[0]/ScanMemberList[0]/" + MemberChannel);

            Assert.Equal(valid, Host.Evaluate(field, "Valid_Record"));
            // At R13.00.00 two codes are recorded in this order: one for the dynamic zone member
            // and one for the talkgroup position.
            Assert.Equal(valid ? new object[0] : new object[] { CPSErrorCodes.TORLALIOScanConfigFgmtInvalidAssignedZoneMember, CPSErrorCodes.TORLALIOScanConActalkgroupIDInWrongPosition }, field.Errors);
        }
    }
}
