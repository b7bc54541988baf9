/*
 * Checks the call-list constraint rules, together with the DVRS and enhanced data port rules. Each
 * test builds a small codeplug through the TestCodeplug helpers and finds a field or record set in
 * it. It then asks Host.Evaluate for a named rule, such as Valid, Valid_ItemValue, Applicable or
 * AddPrecheck. Validity checks compare the boolean result and the field's Errors together, so a
 * null expected code means both true and an empty error list. Tests about derived values run
 * Host.RunPassiveValueSetters, or evaluate a single PassiveValueSetter, before reading Text or
 * Value.
 */
using System.Linq;
using BL.Core.Host;
using Pritatro.Common.CustomException;
using Xunit;
using static ASTRO.RadioFeatures.Constraints.Tests.TestCodeplug;

namespace ASTRO.RadioFeatures.Constraints.Tests
{
    /// <summary>Contacts, their ID and phone lists, hot lists and call list wide settings.</summary>
    public class CallListsTests
    {

        /// <summary>
        /// Searches every node for the first Field with the given name. First throws when nothing
        /// matches, so a misspelled name fails the test instead of yielding null. When several
        /// records hold the name, only the first record's field is returned.
        /// </summary>
        private static Field Field(Codeplug codeplug, string name) => codeplug.AllNodes().OfType<Field>().First(f => f.Name == name);

        /// <summary>
        /// Produces the two fields of a conventional system record, its system type and its RSI
        /// flag, as one string; callers wrap it in Set.
        /// </summary>
        private static string System(string type, bool rsi) => F("CnvSysGeneralSystemType_A13262", "List", type) + F("ConvConfigConvSystemFeatRSISys_A41838", "Bool", rsi);

        /// <summary>One contact whose ASTRO conventional ID list holds the given records; one ASTRO system without RSI.</summary>
        private static Codeplug AstroContact(params string[] idRecords) => Load("R20.00.00", Set("ConventionalSystem", System("ID_ASTRO", false)),
            Set("Contact", F("UclGen_ContactAlias_A00009", "String", "Unit 7") + Set("ASTROConventionalIDList", idRecords)));

        /// <summary>
        /// Builds one ASTRO conventional ID record: a system alias referring into
        /// ConventionalSystem, an individual ID and a call type. An alias of "0" refers to the
        /// single system that AstroContact loads, while keys such as ID_UNASSIGNED are passed
        /// through as text.
        /// </summary>
        private static string AstroId(string alias, int id, string callType) => Ref("UclAstroCnv_SystemAlias_A00022", "ConventionalSystem", alias)
            + F("UclAstroCnv_IndividualID_A00024", "Integer", id) + F("UclAstroCnv_ListinfoCallType_A00025", "List", callType);

        /// <summary>
        /// Only alias 0 with ID 100 as an individual call is valid. ID 70000 with a group call
        /// type, an unassigned alias with ID 100, an assigned alias with ID 0, alias "3" with only
        /// one system loaded, and the unassigned default record (ID 0) each expect their own code.
        /// </summary>
        [Theory]
        [InlineData("0", 100, "ID_INDIVIDUAL", null)]
        [InlineData("0", 70000, "ID_GROUP", CPSErrorCodes.S_RELEASE_24_2_0_GROUP_CNV_CALLTYPE_INDIVID)]
        [InlineData("ID_UNASSIGNED", 100, "ID_INDIVIDUAL", CPSErrorCodes.S_RELEASE_24_2_0_INDIVIDUAL_ID_BLANK)]
        [InlineData("0", 0, "ID_INDIVIDUAL", CPSErrorCodes.S_RELEASE_24_2_0_VALUE_OUT_OF_RANGE)]
        [InlineData("3", 100, "ID_INDIVIDUAL", CPSErrorCodes.S_RELEASE_24_2_0_INVALID_CONTACT_NAME_ON_IND_ID_LIST)]
        [InlineData("ID_UNASSIGNED", 0, "ID_INDIVIDUAL", CPSErrorCodes.S_RELEASE_24_2_0_DUPLICATED_CNV_INDIVIDUAL_ID)]
        public void AnAstroConventionalIdNeedsItsAliasAndFitsItsCallType(string alias, int id, string callType, CPSErrorCodes? error)
        {
            // Every case is judged on the individual ID field, including the cases about the
            // alias, so all expected codes appear in that field's Errors.
            Field field = Field(AstroContact(AstroId(alias, id, callType)), "UclAstroCnv_IndividualID_A00024");

            // Evaluate returns an object, so the expected side is a bool and the comparison is by
            // value; Errors is compared element by element against a boxed CPSErrorCodes array.
            Assert.Equal(error == null, Host.Evaluate(field, "Valid"));
            Assert.Equal(error == null ? new object[0] : new object[] { error }, field.Errors);
        }

        /// <summary>A group call needs a system: neither the unassigned entry nor a prepend key that the alias does not offer.</summary>
        [Theory]
        [InlineData("0", null)]
        [InlineData("ID_UNASSIGNED", CPSErrorCodes.S_RELEASE_24_2_0_DEFAULT_SYSTEM_GROUP_CALL)]
        [InlineData("ID_GONE", CPSErrorCodes.S_RELEASE_24_2_0_DEFAULT_SYSTEM_GROUP_CALL)]
        public void AGroupCallNeedsASystem(string alias, CPSErrorCodes? error)
        {
            // The alias carries a Prepend of ID_UNASSIGNED and the call type starts as individual.
            // Alias 0 names a real system, ID_UNASSIGNED is the prepend entry, and ID_GONE is a
            // key the prepend does not offer.
            Field callType = Field(AstroContact(Ref("UclAstroCnv_SystemAlias_A00022", "ConventionalSystem", alias, " Prepend=\"ID_UNASSIGNED\"")
                + F("UclAstroCnv_ListinfoCallType_A00025", "List", "ID_INDIVIDUAL")), "UclAstroCnv_ListinfoCallType_A00025");

            // With a third argument, Valid_ItemValue judges ID_GROUP as a candidate value, while
            // the stored individual call type is left in place.
            Assert.Equal(error == null, Host.Evaluate(callType, "Valid_ItemValue", "ID_GROUP"));
            Assert.Equal(error == null ? new object[0] : new object[] { error }, callType.Errors);
        }

        [Fact]
        public void AListOfDefaultRecordsOnlyIsRefused()
        {
            // The default record has an unassigned alias and ID 0; alone it draws the
            // duplicated-ID code in the first theory, but here it is added twice.
            string unassigned = AstroId("ID_UNASSIGNED", 0, "ID_INDIVIDUAL");
            // The Field helper returns the first record's ID field, and the refusal is expected
            // there.
            Field field = Field(AstroContact(unassigned, unassigned), "UclAstroCnv_IndividualID_A00024");

            Assert.Equal(false, Host.Evaluate(field, "Valid"));
            Assert.Equal(new object[] { CPSErrorCodes.S_RELEASE_24_2_0_NOT_ALLOW_TO_ADD_MULTIPLE }, field.Errors);
        }

        /// <summary>The other ID lists refuse an assigned alias whose ID is still unassigned, each with its own code.</summary>
        [Theory]
        [InlineData("ASTRO25TrunkingIDList", "UclAstro25Trk_SystemAlias_A00010", "UclAstro25Trk_IndividualID_A00013", CPSErrorCodes.S_RELEASE_24_1_0_VALUE_OUT_OF_RANGE)]
        [InlineData("MDCConventionalIDList", "UclMDCCnv_SystemAlias_A00028", "UclMDCCnv_PrimaryID_A00030", CPSErrorCodes.CostomizedMDCConventionalPrimaryIDInvalidError)]
        [InlineData("TypeIITrunkingIDList", "UclT2Trk_SystemAlias_A00017", "UclT2Trk_IndividualID_A00019", CPSErrorCodes.TypeIITrkMutiConvTrkGrpIndividualIDCustomIndexValuesNotValid)]
        public void AnAssignedAliasNeedsAnId(string list, string alias, string id, CPSErrorCodes error)
        {
            // Uses one MDC system without RSI. Each list under test gets one record whose alias
            // refers to system 0 and whose ID is 0, so only the ID rule of that list is exercised.
            Codeplug codeplug = Load("R20.00.00", Set("ConventionalSystem", System("ID_MDC", false)),
                Set("Contact", Set(list, Ref(alias, "ConventionalSystem", 0) + F(id, "Integer", 0))));
            // The ID field name doubles as the lookup key, so every row checks the field it names.
            Field field = Field(codeplug, id);

            Assert.Equal(false, Host.Evaluate(field, "Valid"));
            Assert.Equal(new object[] { error }, field.Errors);
        }

        /// <summary>
        /// An ASTRO list accepts an ASTRO system without RSI but refuses one with RSI, and a DVRS
        /// system with RSI is accepted. An MDC list accepts an MDC system and refuses an ASTRO one.
        /// </summary>
        [Theory]
        [InlineData("ASTROConventionalIDList", "UclAstroCnv_SystemAlias_A00022", "ID_ASTRO", false, null)]
        [InlineData("ASTROConventionalIDList", "UclAstroCnv_SystemAlias_A00022", "ID_ASTRO", true, CPSErrorCodes.S_RELEASE_24_2_0_CONTACT_ID_ASTRO_CNV)]
        [InlineData("ASTROConventionalIDList", "UclAstroCnv_SystemAlias_A00022", "ID_DVRS", true, null)]
        [InlineData("MDCConventionalIDList", "UclMDCCnv_SystemAlias_A00028", "ID_MDC", false, null)]
        [InlineData("MDCConventionalIDList", "UclMDCCnv_SystemAlias_A00028", "ID_ASTRO", false, CPSErrorCodes.S_RELEASE_24_2_0_CONTACT_ID_MDC_CNV)]
        public void AnAliasMustReferToASystemOfItsKind(string list, string alias, string systemType, bool rsi, CPSErrorCodes? error)
        {
            // The single record holds only the alias, which refers to system 0 of the requested
            // type and RSI setting.
            Codeplug codeplug = Load("R20.00.00", Set("ConventionalSystem", System(systemType, rsi)), Set("Contact", Set(list, Ref(alias, "ConventionalSystem", 0))));
            Field field = Field(codeplug, alias);

            // Valid_Record is the rule for a reference field's target, so the system type check
            // runs on the alias itself.
            Assert.Equal(error == null, Host.Evaluate(field, "Valid_Record"));
            Assert.Equal(error == null ? new object[0] : new object[] { error }, field.Errors);
        }

        /// <summary>A contact holds at most five ID and phone records across its lists.</summary>
        [Theory]
        [InlineData(4, true)]
        [InlineData(5, false)]
        public void AContactTakesNoSixthIdRecord(int records, bool canAdd)
        {
            // Lists the five record sets that share the limit of five ID and phone records per
            // contact.
            string[] lists = { "ASTRO25TrunkingIDList", "ASTROConventionalIDList", "MDCConventionalIDList", "TypeIITrunkingIDList", "PhoneNumberList" };
            // The first `records` lists get one empty record each and the rest none. With 4, every
            // list but PhoneNumberList holds a record; with 5, all five do.
            string sets = string.Concat(lists.Select((l, i) => Set(l, Enumerable.Repeat("", i < records ? 1 : 0).ToArray())));
            // Collects only the five list sets by name from the loaded contact.
            var listSets = Load("R20.00.00", Set("Contact", sets)).AllNodes().OfType<RecordSet>().Where(s => lists.Contains(s.Name)).ToList();

            // Makes sure all five sets exist, so Assert.All below cannot pass on a shorter list.
            Assert.Equal(5, listSets.Count);
            // AddPrecheck is asked on every list, empty ones included, because the count spans the
            // lists: with four records each may still add, and with five none may.
            Assert.All(listSets, set => Assert.Equal(canAdd, Host.Evaluate(set, "AddPrecheck")));
        }

        [Fact]
        public void AContactAliasIsTrimmed()
        {
            Field alias = Field(AstroContact(), "UclGen_ContactAlias_A00009");

            // Passing "  Unit 7 " through the converter gives "Unit 7", with the leading and
            // trailing spaces removed.
            Assert.Equal("Unit 7", Host.Evaluate(alias, "ValueConverterToSetValue", "  Unit 7 "));
        }

        /// <summary>
        /// Each row has two phone records. Two mobiles with no numbers give both the
        /// duplicate-category and the all-default code. Mobile then home is valid. Two mobiles
        /// where the first has a number give only the duplicate-category code.
        /// </summary>
        [Theory]
        [InlineData("ID_MOBILE", "", "ID_MOBILE", "", CPSErrorCodes.PhoneNumberCannotDuplicateInTheSameList, CPSErrorCodes.PhoneNumberListCannotAllDefaultError)]
        [InlineData("ID_MOBILE", "", "ID_HOME", "", null, null)]
        [InlineData("ID_MOBILE", "5551234", "ID_MOBILE", "", CPSErrorCodes.PhoneNumberCannotDuplicateInTheSameList, null)]
        public void APhoneCategoryDiffersFromTheFirstAndTheListIsNotAllDefault(string category0, string number0, string category1, string number1,
            CPSErrorCodes? categoryError, CPSErrorCodes? numberError)
        {
            // Builds one phone record from its category list field and its number string field.
            string Phone(string category, string number) => F("UclPhone_ListinfoPhoneCategory_A00034", "List", category) + F("UclPhone_PhoneNumber_A00033", "String", number);
            Codeplug codeplug = Load("R20.00.00", Set("Contact", Set("PhoneNumberList", Phone(category0, number0), Phone(category1, number1))));
            // Both fields are read from the second record (index 1) by path, because the Field
            // helper would return the first record's.
            var category = (Field)codeplug.Find("Contact[0]/PhoneNumberList[1]/UclPhone_ListinfoPhoneCategory_A00034");
            var number = (Field)codeplug.Find("Contact[0]/PhoneNumberList[1]/UclPhone_PhoneNumber_A00033");

            // Valid_ItemValue without a candidate judges the stored category, while Valid judges
            // the number.
            Assert.Equal(categoryError == null, Host.Evaluate(category, "Valid_ItemValue"));
            Assert.Equal(numberError == null, Host.Evaluate(number, "Valid"));
            // Null codes are dropped and the category code comes first, matching the order in
            // which the two Errors lists are concatenated.
            Assert.Equal(new[] { categoryError, numberError }.Where(e => e != null).Cast<object>(), category.Errors.Concat(number.Errors));
        }

        [Fact]
        public void TheUnassignedCallIdIsRefused()
        {
            // Uses an empty Contact set and one ASTRO 25 hot item whose alias and call ID are both
            // unassigned. The call ID name ends in a lowercase a00038 and is used exactly as
            // written.
            Codeplug codeplug = Load("R20.00.00", Set("Contact"), Set("ASTRO25TrunkingHotItem",
                Ref("UclAstro25TrkHotList_ContactAlias_A00037", "Contact", "ID_UNASSIGNED") + Ref("UclAstro25TrkHotList_CallID_a00038", "Contact", "ID_UNASSIGNED")));
            Field callId = Field(codeplug, "UclAstro25TrkHotList_CallID_a00038");

            // Valid_PrependValue judges a prepend key: ID_UNASSIGNED is refused and ID_ALL is
            // accepted.
            Assert.Equal(false, Host.Evaluate(callId, "Valid_PrependValue", "ID_UNASSIGNED"));
            Assert.Equal(true, Host.Evaluate(callId, "Valid_PrependValue", "ID_ALL"));
            // After both checks, Errors holds just the code for the unassigned call ID.
            Assert.Equal(new object[] { CPSErrorCodes.S_RELEASE_24_1_0_TRK_HOTLIST_CALL_ID_UNASSIGNED }, callId.Errors);
        }

        /// <summary>
        /// In each of the five hot lists the call ID applies only while the alias selects a contact;
        /// otherwise its setter makes it unassigned.
        /// </summary>
        [Theory]
        [InlineData("0", true, "0")]
        [InlineData("ID_UNASSIGNED", false, "ID_UNASSIGNED")]
        [InlineData("NoValidSelection", false, "ID_UNASSIGNED")]
        public void AHotItemCallIdFollowsItsAlias(string alias, bool applicable, string callIdAfter)
        {
            // Each entry packs the hot-list record set, its alias field and its call ID field,
            // separated by ':' and split apart below.
            string[] lists =
            {
                "ASTRO25TrunkingHotItem:UclAstro25TrkHotList_ContactAlias_A00037:UclAstro25TrkHotList_CallID_a00038",
                "ASTROConventionalHotItem:UclAstroCnvHotList_ContactAlias_A00043:UclAstroCnvHotList_CallID_A00044",
                "MDCConventionalHotItem:UclMDCCnvHotList_ContactAlias_A00046:UclMDCCnvHotList_CallID_A00047",
                "PhoneHotItem:UclPhoneHotList_ContactAlias_A00049:UclPhoneHotList_CallID_A00050",
                "TypeIITrunkingHotItem:UclT2TrkHotList_ContactAlias_A00040:UclT2TrkHotList_CallID_A00041",
            };
            // Each hot list gets one record with the given alias and call ID 0. Prepend puts the
            // Contact set ahead of the hot lists, so the references have a set to point into.
            Codeplug codeplug = Load("R20.00.00", lists.Select(l => l.Split(':')).Select(l => Set(l[0], Ref(l[1], "Contact", alias) + Ref(l[2], "Contact", 0)))
                .Prepend(Set("Contact", "")).ToArray());
            // Setters run first. An alias of "NoValidSelection" turns the call ID from 0 into
            // ID_UNASSIGNED, and an assigned alias leaves it at 0.
            Host.RunPassiveValueSetters(codeplug);

            foreach (string[] list in lists.Select(l => l.Split(':')))
            {
                // Only the first record of each set is checked.
                var callId = (Field)codeplug.Find(list[0] + "[0]/" + list[2]);
                Assert.Equal(applicable, Host.Evaluate(callId, "Applicable"));
                Assert.Equal(callIdAfter, callId.Text);
            }
        }

        /// <summary>Call list editing implies hot list editing, from either side; radio ID editing follows call list editing.</summary>
        [Theory]
        [InlineData(true, false, "UclWideGen_HotListEdit_A00002", true)]
        [InlineData(true, false, "UclWideGen_UCLEdit_A00001", false)]
        [InlineData(false, false, "UclWideGen_HotListEdit_A00002", false)]
        public void CallListEditingKeepsHotListEditing(bool ucl, bool hotList, string setField, bool after)
        {
            // The CallListWide record holds UCL editing, hot list editing and radio ID editing,
            // with radio ID editing starting off in every case.
            Codeplug codeplug = Load("R20.00.00", Set("CallListWide", F("UclWideGen_UCLEdit_A00001", "Bool", ucl) + F("UclWideGen_HotListEdit_A00002", "Bool", hotList)
                + F("UclWideGen_RadioIdEdit_A00003", "Bool", false)));
            var field = (BoolField)Field(codeplug, setField);

            // Radio ID editing is expected to apply exactly when UCL editing is on, judged before
            // any setter runs.
            Assert.Equal(ucl, Host.Evaluate(Field(codeplug, "UclWideGen_RadioIdEdit_A00003"), "Applicable"));
            // Only the named field's own setter runs. With UCL on and hot list off, the hot-list
            // setter turns hot list on, the UCL setter turns UCL off, and with both off hot list
            // stays off.
            Host.Evaluate(field, "PassiveValueSetter");
            Assert.Equal(after, field.Value);
        }

        /// <summary>The options named are on, the rest off.</summary>
        [Theory]
        [InlineData("ID_Conv_ASTRO", "H38G51Smartzone_A8185", false)]
        [InlineData("ID_Trunk_A25", "Q806IMBE_A8191 Q173G173Omnilink_A8788 H38G51Smartzone_A8185 Q361G361APCOTrunking_A8794", true)]
        [InlineData("ID_Trunk_A25", "Q806IMBE_A8191 H38G51Smartzone_A8185 Q361G361APCOTrunking_A8794", false)]
        [InlineData("ID_Trunk_T2", "Q806IMBE_A8191", false)]
        [InlineData("ID_Trunk_T2", "H37G50Smartnet_A8184", true)]
        public void AContactDataOrderIsShownOnlyWithTheOptionsItNeeds(string order, string on, bool visible)
        {
            // Writes six option bools under the "RadInfoLabtool" prefix; each is on only if its
            // name appears in the space-separated `on` string.
            string options = string.Concat(new[] { "Q806IMBE_A8191", "Q173G173Omnilink_A8788", "H38G51Smartzone_A8185", "Q361G361APCOTrunking_A8794",
                "H37G50Smartnet_A8184", "P25CommonAirInterface_A42122" }.Select(n => F("RadInfoLabtool" + n, "Bool", on.Split(' ').Contains(n))));
            Codeplug codeplug = Load("R20.00.00", Set("VirtualRadioOptions", options), Set("ContactDataOrder", F("UclWideGen_ContactDataOrder_A00005", "List", order)));

            // Visible is asked of the ContactDataOrder record, not of its field. An A25 trunking
            // order is hidden once Omnilink is dropped from the four options, and a Type II order
            // needs the Smartnet option.
            Assert.Equal(visible, Host.Evaluate(codeplug.Find("ContactDataOrder[0]"), "Visible"));
        }
    }

    /// <summary>DVRS profiles and wide settings.</summary>
    public class DvrsTests
    {
        /// <summary>
        /// Lists the twelve profile bools, all prefixed DVRSProfGeneral, that Dvrs writes into its
        /// one profile record.
        /// </summary>
        private static readonly string[] ProfileFields =
        {
            "DVRSProfGeneralDVRSRemoteActivation_A41800", "DVRSProfGeneralGenStsOnDVRSModChg_A41801", "DVRSProfGeneralICMAllowed_A41802",
            "DVRSProfGeneralMSUSysPTTInLocalMode_A41803", "DVRSProfGeneralOutSysRepLocalMode_A41804", "DVRSProfGeneralRouteMSUPTTMicAudToDVR_A41805",
            "DVRSProfGeneralLocalTxFallback_A41806", "DVRSProfGeneralProxyTimeOutTimer_A41807", "DVRSProfGeneralProxyLimitPatienceTimer_A41808",
            "DVRSProfGeneralProxyRFSSReponseTimer_A41810", "DVRSProfGeneralGenStsOnDVRSModChgHoldoff_A41869", "DVRSProfGeneralSuspendScanOnDVRSActive_42782",
        };

        /// <summary>A DVRSWide record and one profile whose bool fields are on where named.</summary>
        private static Codeplug Dvrs(bool hardware, params string[] on) => Load("R20.00.00",
            Set("DVRSWide", F("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911", "Bool", hardware)
                + F("DVRSWideGeneralVIPCtrlofDVRS_A41798", "Bool", false) + F("DVRSWideGeneralInCarMonitor_A41799", "Bool", false)),
            Set("DVRSProfiles", string.Concat(ProfileFields.Select(n => F(n, "Bool", on.Contains(n))))));

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DvrsFieldsApplyOnlyWhileTheHardwareIsEnabled(bool hardware)
        {
            // Status-on-mode-change is turned on so that the holdoff, which otherwise does not
            // apply, depends only on the hardware flag here.
            Codeplug codeplug = Dvrs(hardware, "DVRSProfGeneralGenStsOnDVRSModChg_A41801");
            // Two DVRSWideGeneral fields plus twelve profile fields give 14. The hardware enable
            // field starts with another prefix and is left out.
            var fields = codeplug.AllNodes().OfType<Field>().Where(f => f.Name.StartsWith("DVRSWideGeneral") || f.Name.StartsWith("DVRSProfGeneral")).ToList();

            Assert.Equal(14, fields.Count);
            Assert.All(fields, f => Assert.Equal(hardware, Host.Evaluate(f, "Applicable")));
        }

        [Fact]
        public void TheStatusHoldoffAppliesOnlyWithStatusOnModeChange()
        {
            // No profile bool is named, so status-on-mode-change is off while the hardware is on.
            Field holdoff = (Field)Dvrs(true).Find("DVRSProfiles[0]/DVRSProfGeneralGenStsOnDVRSModChgHoldoff_A41869");

            Assert.Equal(false, Host.Evaluate(holdoff, "Applicable"));
        }

        /// <summary>
        /// Local TX fallback is refused only when it is on together with MSU system PTT in local
        /// mode. MSU system PTT in local mode is refused unless outbound system repeat in local
        /// mode is also on.
        /// </summary>
        [Theory]
        [InlineData("DVRSProfGeneralLocalTxFallback_A41806", new string[0], null)]
        [InlineData("DVRSProfGeneralLocalTxFallback_A41806", new[] { "DVRSProfGeneralMSUSysPTTInLocalMode_A41803" }, null)]
        [InlineData("DVRSProfGeneralLocalTxFallback_A41806", new[] { "DVRSProfGeneralLocalTxFallback_A41806", "DVRSProfGeneralMSUSysPTTInLocalMode_A41803" },
            CPSErrorCodes.ERR_DVRSPROF_LOCALTXFALLBACK_INVALID)]
        [InlineData("DVRSProfGeneralMSUSysPTTInLocalMode_A41803", new[] { "DVRSProfGeneralMSUSysPTTInLocalMode_A41803", "DVRSProfGeneralOutSysRepLocalMode_A41804" }, null)]
        [InlineData("DVRSProfGeneralMSUSysPTTInLocalMode_A41803", new[] { "DVRSProfGeneralMSUSysPTTInLocalMode_A41803" },
            CPSErrorCodes.ERR_DVRSPROF_MSUSYSPTTINLOCALMODE_INVALID)]
        public void MsuSystemPttInLocalModeNeedsOutboundRepeatAndNoLocalFallback(string name, string[] on, CPSErrorCodes? error)
        {
            // The profile record is built with the named bools on, and the field under test is
            // read by path from it.
            Field field = (Field)Dvrs(true, on).Find("DVRSProfiles[0]/" + name);

            Assert.Equal(error == null, Host.Evaluate(field, "Valid"));
            Assert.Equal(error == null ? new object[0] : new object[] { error }, field.Errors);
        }
    }

    /// <summary>Enhanced data port lists.</summary>
    public class DataPortTests
    {
        /// <summary>
        /// Authentication port 5000, one KMF profile (ports 49165 and 64414), one data profile with
        /// LTE PTT gateway port 6000, and a port list holding 7000 and the port under test.
        /// </summary>
        [Theory]
        [InlineData(4001, "R20.00.00", null)]
        [InlineData(5000, "R20.00.00", CPSErrorCodes.DATAPORTLIST_DATAWIDE)]
        [InlineData(4005, "R20.00.00", CPSErrorCodes.DATAPORTLIST_DATAWIDE)]
        [InlineData(7000, "R20.00.00", CPSErrorCodes.DATAPORTLIST_SAMEPORTNUM)]
        [InlineData(64414, "R20.00.00", CPSErrorCodes.DATAPORTLIST_SECKMFPROF)]
        [InlineData(6000, "R20.00.00", CPSErrorCodes.DATAPORTLIST_DATAPROFILES)]
        [InlineData(6000, "R19.00.00", null)]
        public void APortIsUniqueAndUnlikeTheReservedPorts(int port, string version, CPSErrorCodes? error)
        {
            // The list's first entry holds 7000 and its second holds the tested port. Port 4001 is
            // valid, 5000 matches the authentication port, 64414 matches the KMF OTAR port and
            // 7000 repeats the first entry. Port 4005 is also refused with the DataWide code. Port
            // 6000 matches the LTE PTT gateway port and is refused under R20.00.00 but accepted
            // under R19.00.00.
            const string name = "DataWideEnhDataPortListPortNum_A42008";
            Codeplug codeplug = Load(version, Set("DataWide", F("DataConfDataWidePortConAuthenticationUDPPort_A37608", "Integer", 5000)),
                Set("SecureKMFProfile", F("SecKmfProfDataTransportKMFUDPPort_A8384", "Integer", 49165) + F("SecKmfProfDataTransportSubscriberOTARPort_A9226", "Integer", 64414)),
                Set("DataProfiles", F("DataProfLTEBackupPTTGatewayPort_A43618", "Integer", 6000)),
                Set("EnhancedDataPortList", Set("PortNumberList", F(name, "Integer", 7000), F(name, "Integer", port))));
            // Index 1 is the entry under test, so a duplicate check sees the 7000 entry ahead of
            // it.
            var field = (Field)codeplug.Find("EnhancedDataPortList[0]/PortNumberList[1]/" + name);

            Assert.Equal(error == null, Host.Evaluate(field, "Valid"));
            Assert.Equal(error == null ? new object[0] : new object[] { error }, field.Errors);
        }
    }
}
