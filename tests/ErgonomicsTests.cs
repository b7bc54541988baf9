/*
 * Tests ergonomics constraints by building small codeplugs from field and set fragments with the
 * statically imported TestCodeplug helpers. Each test picks one field by its path and asks Host to
 * evaluate a named rule on it, such as "Valid", "Valid_ItemValue", "PassiveValueSetter" or
 * "PreCheck4SetValue". The test then compares the result and the field's Errors or Messages with
 * the expected codes. Vip, Action and Geofence build the codeplugs that several tests share, and
 * Codes builds the expected error arrays. Some tests change another field's Text before the
 * evaluation, so that setup must come first.
 */
using System.Collections.Generic;
using System.Linq;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.IAR.CPS_Server.CustomException;
using BL.Core.Host;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Xunit;
using static ASTRO.RadioFeatures.Constraints.Tests.TestCodeplug;

namespace ASTRO.RadioFeatures.Constraints.Tests
{
    /// <summary>VIP ports, action consolidation and geofence, display and radio-wide ergonomics.</summary>
    public class ErgonomicsTests
    {
        /// <summary>
        /// Release string used for most codeplugs here; the radio VIP DVRS theory also passes an
        /// older release.
        /// </summary>
        private const string Version = "R20.00.00";



        /// <summary>
        /// Each argument is typed as object, so a null becomes one null entry and is filtered out:
        /// Codes((object)null) gives an empty array, which is what a valid case expects in Errors.
        /// </summary>
        private static object[] Codes(params object[] codes) => codes.Where(c => c != null).ToArray();

        /// <summary>A standalone radio's wide sets and a MobileControl record with one record per VIP port input given.</summary>
        private static Codeplug Vip(string version, bool dvrs, string[] radioVip, string[] dekVip, string[] gcaiVip) => Load(version,
            Set("RadioWide", F("RadWideDualRadioSelection_A42236", "List", "ID_STANDALONERADIO")),
            Set("DVRSWide", F("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911", "Bool", dvrs)),
            Set("RadioErgonomicsWide", F("RadErgoWideAdvancedConsoletteEnable_A37231", "Bool", false) + F("RadErgoWideMOSCADDataEnable_A8545", "Bool", false)),
            Set("EmergencyWide", F("EmerWideGeneralEmergencyAlarmRxIndicatorType_A7933", "List", "ID_NOINDICATION")),
            Set("MobileControl", F("DEKNumberofDEKBoxes_A8579", "List", "ID_0")
                + Set("RadioVIP", radioVip.Select(v => F("RadVipInputFeature_A21329", "List", v) + F("RadVipOutputFeature_A20947", "List", "ID_NULL")).ToArray())
                + Set("DEKVIP", dekVip.Select(v => F("DEKVIPInputFeature_A21338", "List", "ID_BLANK") + F("DEKVIPOutputFeature_A21346", "List", v)).ToArray())
                + Set("GCAIVIP", gcaiVip.Select(v => F("GCAIVipInputFeature_42623", "List", v)).ToArray())));

        /// <summary>TX inhibit is one input across the GCAI, radio and DEK VIP ports.</summary>
        [Theory]
        [InlineData("ID_BLANK", "ID_BLANK", true)]
        [InlineData("ID_TXINHIBIT", "ID_BLANK", false)]
        [InlineData("ID_BLANK", "ID_TXINHIBIT", false)]
        public void OneGcaiTxInhibitInputOnly(string otherGcai, string radioVip, bool valid)
        {
            // The GCAI port gets record 0 blank and record 1 from the case, the radio port gets
            // one input from the case, and the DEK port gets no records; TX inhibit is tried on
            // GCAI record 0.
            Field input = At(Vip(Version, false, new[] { radioVip }, new string[0], new[] { "ID_BLANK", otherGcai }), "MobileControl[0]/GCAIVIP[0]/GCAIVipInputFeature_42623");

            // The third argument is the candidate value; the bool result says whether the rule
            // accepts it.
            Assert.Equal(valid, Host.Evaluate(input, "Valid_ItemValue", "ID_TXINHIBIT"));
            // A refused candidate leaves exactly the GCAI TX inhibit code in the field's Errors,
            // and an accepted one leaves none.
            Assert.Equal(Codes(valid ? null : (object)CPSErrorCodes.GCAIVip_ListTxInhibitLessThanOne), input.Errors);
        }

        /// <summary>
        /// The cases are the older release without DVRS, the older release with DVRS, and the
        /// current release with DVRS; in each case the result follows only the DVRS flag.
        /// </summary>
        [Theory]
        [InlineData("R14.00.00", false)]
        [InlineData("R14.00.00", true)]
        [InlineData(Version, true)]
        public void RadioVipTxInhibitInputIsRefusedWithDvrsHardware(string version, bool dvrs)
        {
            // No DEK or GCAI records exist, so no other TX inhibit input can cause the refusal;
            // only the DVRS hardware flag is left to decide.
            Field input = At(Vip(version, dvrs, new[] { "ID_BLANK" }, new string[0], new string[0]), "MobileControl[0]/RadioVIP[0]/RadVipInputFeature_A21329");

            Assert.Equal(!dvrs, Host.Evaluate(input, "Valid_ItemValue", "ID_TXINHIBIT"));
            Assert.Equal(Codes(dvrs ? (object)CPSErrorCodes.DEV_RAD_VIP_INPUT_FEATURE_TXINHIBIT : null), input.Errors);
        }

        [Fact]
        public void RadioVipTxInhibitStatusOutputOnlyOnce()
        {
            // Two radio VIP records, both with a blank input and the ID_NULL output that Vip
            // writes.
            Codeplug codeplug = Vip(Version, false, new[] { "ID_BLANK", "ID_BLANK" }, new string[0], new string[0]);
            // Record 1 must already hold the status output before record 0 is checked, so that the
            // candidate would be a second one.
            At(codeplug, "MobileControl[0]/RadioVIP[1]/RadVipOutputFeature_A20947").Text = "ID_TXINHIBITSTATUS";
            Field output = At(codeplug, "MobileControl[0]/RadioVIP[0]/RadVipOutputFeature_A20947");

            // The candidate is refused on record 0 because record 1 already holds it.
            Assert.Equal(false, Host.Evaluate(output, "Valid_ItemValue", "ID_TXINHIBITSTATUS"));
            Assert.Equal(Codes(CPSErrorCodes.RADIO_VIP_MORE_THAN_ONE_TX_INHIBIT_OUTPUT), output.Errors);
        }

        [Theory]
        [InlineData(1, true)]
        [InlineData(0, false)]
        public void DekVipFrontSpeakerControlOnlyOnTheSecondOutput(int record, bool valid)
        {
            // Two DEK VIP records, both with output ID_NULL; the record index comes from the case.
            Field output = At(Vip(Version, false, new string[0], new[] { "ID_NULL", "ID_NULL" }, new string[0]), $"MobileControl[0]/DEKVIP[{record}]/DEKVIPOutputFeature_A21346");

            // Front speaker control is accepted on record 1 and refused on record 0.
            Assert.Equal(valid, Host.Evaluate(output, "Valid_ItemValue", "ID_FRSPKRCONTROL"));
            // The refusal code comes from RadioErgoConsts, not CPSErrorCodes.
            Assert.Equal(Codes(valid ? null : (object)RadioErgoConsts.DEKFrSpkrCtrlInvalidError), output.Errors);
        }

        /// <summary>An action list of that type, GPS report as given, one consolidated action.</summary>
        private static string Action(string type, bool gps = false, string actionId = "ID_DIRECTSTATUS") =>
            F("RadioErgoConfigACActionType_A42871", "List", type) + F("RadioErgoConfigACGpsReport_A36587", "Bool", gps)
            + Set("ConsolidatedActions", F("RadioErgoConfigACActionID_A36590", "List", actionId));

        /// <summary>
        /// A general action without GPS report accepts ID_MODE; a GPS report, or the exit-geofence
        /// type even without GPS, gives the same ACGPSReportIsSet code.
        /// </summary>
        [Theory]
        [InlineData("ID_GENERAL", false, null)]
        [InlineData("ID_GENERAL", true, ACrecordErrorCode.ACGPSReportIsSet)]
        [InlineData("ID_EXITGEOFENCE", false, ACrecordErrorCode.ACGPSReportIsSet)]
        public void ModeActionConflictsWithGpsReportAndExitGeofence(string type, bool gps, object error)
        {
            // One action list with one consolidated action, ID_DIRECTSTATUS by default; ID_MODE is
            // only the candidate.
            Field actionId = At(Load(Version, Set("ActionConsolidation", Action(type, gps))), "ActionConsolidation[0]/ConsolidatedActions[0]/RadioErgoConfigACActionID_A36590");

            // A null expected error means the candidate must be accepted.
            Assert.Equal(error == null, Host.Evaluate(actionId, "Valid_ItemValue", "ID_MODE"));
            Assert.Equal(Codes(error), actionId.Errors);
        }

        [Fact]
        public void TheActionAllowedFlagFallsWithAModeAction()
        {
            // Here ID_MODE is already stored as the consolidated action, and the allowed flag
            // starts as true.
            Codeplug codeplug = Load(Version, Set("ActionConsolidation", Action("ID_GENERAL", actionId: "ID_MODE") + F("RadioErgoConfigACGeneralActionAllowed_A36579", "Bool", true)));
            Field allowed = At(codeplug, "ActionConsolidation[0]/RadioErgoConfigACGeneralActionAllowed_A36579");

            // Evaluated for its effect on the field's Text; the return value is not checked.
            Host.Evaluate(allowed, "PassiveValueSetter");

            // The setter writes the flag as the lower-case string "false".
            Assert.Equal("false", allowed.Text);
        }

        /// <summary>A geofence of that radius around the given points (latitude, longitude pairs).</summary>
        private static Codeplug Geofence(int radius, params decimal[] points) => Load(Version, Set("MissionCriticalGeofence",
            F("McGeofenceRadiusInMeters_42890", "Integer", radius) + Set("Coordinates", Enumerable.Range(0, points.Length / 2)
                .Select(i => F("McGeofenceLatitude_42894", "Decimal", points[2 * i]) + F("McGeofenceLongitude_42893", "Decimal", points[2 * i + 1])).ToArray())));

        /// <summary>
        /// With a single coordinate, a radius of 10 is accepted and a radius of 5 is refused.
        /// </summary>
        [Theory]
        [InlineData(10, true)]
        [InlineData(5, false)]
        public void OneCoordinateTakesARadiusOfTenMetresAndMore(int radius, bool valid)
        {
            // Two decimals make one latitude, longitude pair; Geofence pairs the points by index.
            Field field = At(Geofence(radius, 41.881m, -87.627m), "MissionCriticalGeofence[0]/McGeofenceRadiusInMeters_42890");

            Assert.Equal(valid, Host.Evaluate(field, "Valid"));
            // A radius that is too small is reported with the list-size error code.
            Assert.Equal(Codes(valid ? null : (object)RadioErgoConsts.DeterminationListSizeInvalidError), field.Errors);
        }

        /// <summary>0.001 degree of latitude is about 111 m: the setter writes it, and only it is valid.</summary>
        [Fact]
        public void TwoCoordinatesGiveTheRadiusTheirDistance()
        {
            // The two points differ by 0.001 degree of latitude at the same longitude; the radius
            // starts at 10.
            Field field = At(Geofence(10, 41.881m, -87.627m, 41.882m, -87.627m), "MissionCriticalGeofence[0]/McGeofenceRadiusInMeters_42890");

            // The setter replaces the starting radius of 10 with the distance between the two
            // points.
            Host.Evaluate(field, "PassiveValueSetter");
            // 0.001 degree times about 111 km per degree gives 111 m, written as the text "111".
            Assert.Equal("111", field.Text);
            Assert.Equal(true, Host.Evaluate(field, "Valid"));
            // With two coordinates the radius is derived from them, so it is not editable.
            Assert.Equal(false, Host.Evaluate(field, "Editable"));

            // Writing Text directly skips the setter, so the stored radius no longer matches the
            // distance.
            field.Text = "112";
            Assert.Equal(false, Host.Evaluate(field, "Valid"));
            // 112 differs from the computed 111, which gives the geofence radius error.
            Assert.Equal(Codes(RadioErgoConsts.GeofenceRadiusInvalidError), field.Errors);
        }

        /// <summary>
        /// Each case pairs an alert or list set and its reference field with the action type it
        /// must point to and the code expected when it does not.
        /// </summary>
        [Theory]
        [InlineData("VirtualPartnerAlertAliasTable", "VPAlertListAlertAction_A43684", "ID_AC_VIRTUAL_PARTNER", CPSErrorCodes.INVALID_CONSTRAINT)]
        [InlineData("PerAccList", "RadioErgoConfigACReference_A42911", "ID_PERSONNELACCOUNTABILITY", RadioErgoConsts.PerPerAccListSelectionError)]
        public void AnAlertOrListRefersToAnActionOfItsOwnType(string set, string name, string type, object error)
        {
            // Action record 0 has the case's type and record 1 is general; the two records of the
            // set refer to action records 0 and 1 in turn.
            Codeplug codeplug = Load(Version, Set("ActionConsolidation", Action(type), Action("ID_GENERAL")),
                Set(set, Ref(name, "ActionConsolidation", 0), Ref(name, "ActionConsolidation", 1)));

            // Record 0 refers to an action of its own type, so it is valid.
            Assert.Equal(true, Host.Evaluate(At(codeplug, set + "[0]/" + name), "Valid_Record"));
            Field other = At(codeplug, set + "[1]/" + name);
            // Record 1 refers to the general action, so it is refused.
            Assert.Equal(false, Host.Evaluate(other, "Valid_Record"));
            Assert.Equal(Codes(error), other.Errors);
        }

        /// <summary>Record 0 of the switch table copies switch position 1, record 3 position 3.</summary>
        [Fact]
        public void TheSwitchTableRowsCopyTheirOwnSwitchPositions()
        {
            // Four switch table rows, each with position 1 feature blank.
            string[] table = Enumerable.Range(0, 4).Select(i => F("SwitchConventionalSwitchTablePosition1Feature_A19655", "List", "ID_BLANK")).ToArray();
            // Only switch positions 1 and 3 are set, to zone select and scan.
            Codeplug codeplug = Load(Version, Set("PortableControl", Set("PortableButton", F("BtnGeneralConventionalFeature_A19544", "List", "ID_BLANK"))
                + Set("Switches", F("SwitchConventionalSwitchesPosition1_A7734", "List", "ID_ZONESELECT") + F("SwitchConventionalSwitchesPosition3_A7737", "List", "ID_SCAN"))
                + Set("PortableConventionalSwitchTable", table)));

            // Runs the setters over the whole codeplug rather than a single field, so every table
            // row is filled in one call.
            Host.RunPassiveValueSetters(codeplug);

            string[] positions = Enumerable.Range(0, 4).Select(i => At(codeplug, $"PortableControl[0]/PortableConventionalSwitchTable[{i}]/SwitchConventionalSwitchTablePosition1Feature_A19655").Text).ToArray();
            // Row 0 takes position 1 and row 3 takes position 3; rows 1 and 2 stay blank.
            Assert.Equal(new[] { "ID_ZONESELECT", "ID_BLANK", "ID_BLANK", "ID_SCAN" }, positions);
        }

        /// <summary>
        /// The name gives zero or three to 120; the cases check 0, the top value 120, and 2 just
        /// below three.
        /// </summary>
        [Theory]
        [InlineData(0, true)]
        [InlineData(120, true)]
        [InlineData(2, false)]
        public void InactivityTimeoutIsZeroOrThreeToHundredTwenty(int seconds, bool valid)
        {
            // The timeout is stored as an integer number of seconds in the Display set.
            Field field = At(Load(Version, Set("Display", F("DispMenuAdvancedFeatureInactivityTimeoutSec_A20011", "Integer", seconds))), "Display[0]/DispMenuAdvancedFeatureInactivityTimeoutSec_A20011");

            Assert.Equal(valid, Host.Evaluate(field, "Valid"));
            Assert.Equal(Codes(valid ? null : (object)CPSErrorCodes.CPSERR_InactivityTimeoutOutOfRange), field.Errors);
        }

        [Fact]
        public void TheIdTextIsTrimmedUpperCasedAndNoLongerThanThePrefixSize()
        {
            // The prefix size is 4 and the stored ID "UNIT1" has five characters; PTT ID display
            // is enabled.
            Codeplug codeplug = Load(Version, Set("Display", F("DispMenuIDDisplayPTTIDDisplay_A8221", "List", "ID_ENABLED") + F("PrefixIDTextSize_A22465", "Integer", 4)
                + Set("IDDisplayTable", F("DispMenuIDDisplayID_A8738", "String", "UNIT1"))));
            Field id = At(codeplug, "Display[0]/IDDisplayTable[0]/DispMenuIDDisplayID_A8738");

            // The converter trims trailing spaces and upper-cases the text, so "abc  " becomes
            // "ABC".
            Assert.Equal("ABC", Host.Evaluate(id, "ValueConverterToSetValue", "abc  "));
            // The stored "UNIT1" is five characters long, more than the prefix size of 4, so the
            // field is invalid.
            Assert.Equal(false, Host.Evaluate(id, "Valid"));
            Assert.Equal(Codes(CPSErrorCodes.Con_ConPrefixIDTxtLengthValid), id.Errors);
        }

        /// <summary>
        /// "A600FF00" is accepted; "00000001" and the half-length "A600" both give the same length
        /// error code.
        /// </summary>
        [Theory]
        [InlineData("A600FF00", null)]
        [InlineData("00000001", CPSErrorCodes.autoNoiseBoundsLengthError)]
        [InlineData("A600", CPSErrorCodes.autoNoiseBoundsLengthError)]
        public void AccessoryNoiseBoundsAreTwoRisingNegativeHexValues(string bounds, object error)
        {
            Field field = At(Load(Version, Set("ExternalMicNoiseReductionProfile", F("ExtMicNsRdGenACCESSORYAUTONOISEBOUNDSDBQ8_42686", "String", bounds))),
                "ExternalMicNoiseReductionProfile[0]/ExtMicNsRdGenACCESSORYAUTONOISEBOUNDSDBQ8_42686");

            // A null expected error means the bounds are valid.
            Assert.Equal(error == null, Host.Evaluate(field, "Valid"));
            Assert.Equal(Codes(error), field.Errors);
        }

        [Theory]
        [InlineData(true, true)]
        [InlineData(false, false)]
        public void TwoControlHeadsNeedMultipleControlHeads(bool multiControlHead, bool valid)
        {
            // The expected number of control heads is 2, and the multi control head flag comes
            // from the case.
            Field field = At(Load(Version, Set("RadioErgonomicsWide", F("RadErgoWideControlHeadMultiControlHead_A8550", "Bool", multiControlHead)
                + F("RadErgoWideControlHeadExpectedNumofControlHeads_A7982", "List", "ID_2"))), "RadioErgonomicsWide[0]/RadErgoWideControlHeadExpectedNumofControlHeads_A7982");

            // Two heads are valid only when the multi control head flag is set.
            Assert.Equal(valid, Host.Evaluate(field, "Valid_ItemValue"));
            Assert.Equal(Codes(valid ? null : (object)CPSErrorCodes.ERR_RadErgoWideControlHeadExpectedNumofControlHeads_A7982_962_MCH), field.Errors);
        }

        /// <summary>Each conflict of a last-state siren on a locked mobile sends its own code.</summary>
        [Theory]
        [InlineData(true, "ID_BLANK", ErrorDictionary.ConRadioIsLockedAndSirenLockChecked.ConRadioIsLockedAndSirenLockCheckedSWErrorCode)]
        [InlineData(false, "ID_AUXSIRENSW", ErrorDictionary.ConRadioIsLockedAndSirenLockChecked.ConRadioIsLockedAndSirenLockCheckedRadioVIPErrorCode)]
        public void LastStateSirenConflictsSendTheirOwnCodes(bool locked, string radioVipInput, object error)
        {
            // The siren runs after reset in last-state mode and needs the password; one radio VIP
            // record and one blank DEK VIP record exist.
            Codeplug codeplug = Load(Version, Set("VirtualRadioModel", F("RadInfoGeneralModelNumber_A8539", "String", "M25URS9PW1AN")),
                Set("RadioWide", F("RadWideUserInformationandPasswordsRadioLock_A8836", "Bool", locked) + F("RadWideUserinfoPassRequiredForSiren_A36533", "Bool", true)),
                Set("RadioErgonomicsWide", F("RadErgoWidePASirenSirenOperation_A9139", "List", "ID_SIRENPA_1") + F("RadErgoWidePASirenSirenPAAfterReset_A9140", "List", "ID_LASTSTATE")),
                Set("MobileControl", Set("RadioVIP", F("RadVipInputFeature_A21329", "List", radioVipInput)) + Set("DEKVIP", F("DEKVIPInputFeature_A21338", "List", "ID_BLANK"))));
            // The error is raised on the after-reset siren setting, not on the lock or the VIP
            // input.
            Field field = At(codeplug, "RadioErgonomicsWide[0]/RadErgoWidePASirenSirenPAAfterReset_A9140");

            // Both cases are refused: in one the radio is locked, in the other the radio VIP input
            // is the aux siren switch.
            Assert.Equal(false, Host.Evaluate(field, "Valid_ItemValue"));
            // Each conflict leaves only its own code: the SW code for the lock, the RadioVIP code
            // for the VIP input.
            Assert.Equal(Codes(error), field.Errors);
        }

        [Theory]
        [InlineData("ID_CHINESETRADITIONAL", CPSErrorCodes.SetTraditionalChinseLanguage)]
        [InlineData("ID_ARABIC", CPSErrorCodes.SetArabicLanguage)]
        [InlineData("ID_ENGLISH", null)]
        public void SomeLanguagesRegisterAWarning(string language, object warning)
        {
            // The field starts with English stored, so the candidate is tried against that value.
            Field field = At(Load(Version, Set("LanguageList", F("DispMenuAdvancedLanguageSelection_A8386", "List", "ID_ENGLISH"))), "LanguageList[0]/DispMenuAdvancedLanguageSelection_A8386");
            // One Arabic warning is seeded first; Skip(1) below leaves it out, so only messages
            // added by the precheck are compared.
            field.Messages.Add(new KeyValuePair<MessageLevel, object>(MessageLevel.Warning, CPSErrorCodes.SetArabicLanguage));

            // The precheck accepts all three languages; a warning does not block the change.
            Assert.Equal(true, Host.Evaluate(field, "PreCheck4SetValue", language));
            // Arabic still adds its own warning, even though a matching warning was already
            // seeded.
            Assert.Equal(Codes(warning), field.Messages.Skip(1).Select(m => m.Value).ToArray());
            // The seeded message and every added message are at warning level.
            Assert.All(field.Messages, m => Assert.Equal(MessageLevel.Warning, m.Key));
        }

        [Fact]
        public void BacklightColourNamesAreNonEmptyAndUnique()
        {
            // Three colour names; records 1 and 2 both hold RED.
            Codeplug codeplug = Load(Version, Set("BacklightColor", new[] { "BLUE", "RED", "RED" }.Select(c => F("DispMenuLabtoolColorText1_A7689", "String", c)).ToArray()));
            Field unique = At(codeplug, "BacklightColor[0]/DispMenuLabtoolColorText1_A7689"), twice = At(codeplug, "BacklightColor[2]/DispMenuLabtoolColorText1_A7689");

            // An empty name is already refused by the precheck.
            Assert.Equal(false, Host.Evaluate(unique, "PreCheck4SetValue", ""));
            // BLUE appears only once, so record 0 is valid.
            Assert.Equal(true, Host.Evaluate(unique, "Valid"));
            // Record 2 repeats the name of record 1, so it gets the alias error.
            Assert.Equal(false, Host.Evaluate(twice, "Valid"));
            Assert.Equal(Codes(DispErrorCode.DispColorTextCannotHaveAlias), twice.Errors);
        }

        /// <summary>The fifth radio VIP port pairs its input with its output: an output set leaves only a blank input; monitor is for that port only.</summary>
        [Theory]
        [InlineData(4, "RADERGO_VIP_INPUT_BLANK_TO_BE_SELECTED")]
        [InlineData(3, "RADERGO_VIP_MONITOR_INVALID")]
        public void TheFifthRadioVipInputIsBlankBesideAnOutput(int record, string error)
        {
            // Five blank radio VIP records, so record index 4 is the fifth port.
            Codeplug codeplug = Vip(Version, false, Enumerable.Repeat("ID_BLANK", 5).ToArray(), new string[0], new string[0]);
            // The output is set before the input is checked, so the input rule sees an output on
            // that record.
            At(codeplug, $"MobileControl[0]/RadioVIP[{record}]/RadVipOutputFeature_A20947").Text = "ID_HORN";
            Field input = At(codeplug, $"MobileControl[0]/RadioVIP[{record}]/RadVipInputFeature_A21329");

            // Monitor is refused in both cases: on record 4 because its output is set, and on
            // record 3 because monitor is for the fifth port only.
            Assert.Equal(false, Host.Evaluate(input, "Valid_ItemValue", "ID_MONITOR"));
            // The expected code is parsed by its name; a name missing from CPSErrorCodes would
            // throw instead of failing the assertion.
            Assert.Equal(Codes(System.Enum.Parse<CPSErrorCodes>(error)), input.Errors);
        }
    }
}
