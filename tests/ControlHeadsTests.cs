/*
 * Checks mobile control-head rules and setters for bottom, top, directional, data and keypad (DEK)
 * buttons, switch tables and menu lists. Mobile loads a mobile radio with fixed RadioWide and
 * RadioErgonomicsWide records, a caller-given MobileControl body and any extra top-level sets. The
 * remaining helpers build the field strings for those button records. Tests either evaluate a
 * named rule and compare its result with the field's Errors, or change values through
 * Host.SetValue and Host.RunPassiveValueSetters and compare the texts that result.
 */
using System.Collections.Generic;
using System.Linq;
using BL.Core.Host;
using Pritatro.Common.CustomException;
using Xunit;
using static ASTRO.RadioFeatures.Constraints.Tests.TestCodeplug;

namespace ASTRO.RadioFeatures.Constraints.Tests
{
    public class ControlHeadsTests
    {
        /// <summary>
        /// Used as the default codeplug version for Mobile.
        /// </summary>
        private const string Version = "R20.00.00";

        /// <summary>
        /// This class member is found before the Ref brought in by using static, so every Ref call
        /// in this class resolves here. It writes a Ref Field element naming its target set, with a
        /// Sets attribute only when sets is given.
        /// </summary>
        private static string Ref(string name, string set, object value, string sets = null) =>
            $"<Field Name=\"{name}\" Type=\"Ref\" Set=\"{set}\"" + (sets == null ? "" : $" Sets=\"{sets}\"") + $">{value}</Field>";

        /// <summary>A mobile radio with the RadioWide (two relay patterns) and RadioErgonomicsWide records the rules read, and a MobileControl record.</summary>
        private static Codeplug Mobile(string mobileControl, string version = Version, string dualRadio = "ID_STANDALONERADIO", bool relayController = true,
            string headStyle = "ID_ONEACTIVE", string sirenOperation = "ID_SIRENPA_1", string modelNumber = "M25URS9PW1AN", params string[] topSets)
        {
            // topSets is appended after the four fixed sets. The defaults give a standalone radio
            // with the relay controller equipped, multiple heads in one-active style, siren
            // operation PA_1 and two empty RelayPattern records.
            return Load(version, new[]
            {
                Set("VirtualRadioModel", F("RadInfoGeneralModelNumber_A8539", "String", modelNumber)),
                Set("RadioWide", F("RadWideDualRadioSelection_A42236", "List", dualRadio) + F("RadWideUniversalRelayControllerEquipped_A37191", "Bool", relayController)
                    + F("SwitchConventionalSwitchesPosition1_A12643", "List", "ID_IGNITIONSWITCH") + Set("RelayPattern", "", "")),
                Set("RadioErgonomicsWide", F("RadErgoWideControlHeadMultiControlHead_A8550", "Bool", true) + F("RadErgoWideControlHeadMultipleControlHeadStyle_A8561", "List", headStyle)
                    + F("RadErgoWidePASirenSirenOperation_A9139", "List", sirenOperation) + F("RadErgoWidePASirenHiLoAirhornTones_A8200", "Bool", false)),
                Set("MobileControl", mobileControl),
            }.Concat(topSets).ToArray());
        }

        /// <summary>
        /// Repeats one record in which the action is allowed and an empty ConsolidatedActions set
        /// is attached; records 2 makes indexes 0 and 1 valid targets.
        /// </summary>
        private static string ActionConsolidation(int records) =>
            Set("ActionConsolidation", Enumerable.Repeat(F("RadioErgoConfigACGeneralActionAllowed_A36579", "Bool", true) + Set("ConsolidatedActions"), records).ToArray());

        /// <summary>Both data buttons run a consolidated action, each on its index.</summary>
        private static string DataButtons(int conventionalIndex = 0, int trunkingIndex = 0) =>
            F("BtnConventionalButtonDatatButtonFeature_A22610", "List", "ID_ACTIONCONSOLIDATION") + F("BtnTrunkingButtonDatatButtonFeature_A22608", "List", "ID_ACTIONCONSOLIDATION")
            + Ref("CHO3DataButtonConvIndex_A41419", "ActionConsolidation", conventionalIndex) + Ref("CHO3DataButtonTrkIndex_A41420", "ActionConsolidation", trunkingIndex);

        /// <summary>
        /// The index may refer into either ActionConsolidation or RelayPattern, as its Sets
        /// attribute lists.
        /// </summary>
        private static string Bottom(string feature, string bco, object index) =>
            F("CHO9BottomFunctionButtonFeature_A36664", "List", feature) + F("CHO9BottomFunctionButtonBCO_A36660", "List", bco)
            + Ref("CHO9BottomFunctionButtonIndex_A36665", "ActionConsolidation", index, "ActionConsolidation,RelayPattern");

        /// <summary>
        /// Unlike the data and bottom buttons, the DEK index is a plain integer field rather than a
        /// reference.
        /// </summary>
        private static string Dek(string feature, int index, string bco = "ID_DEKBUTTON1") =>
            F("DEKButtonBCO_A21352", "List", bco) + F("DEKButtonFeature_A21353", "List", feature) + F("DEKButtonIndex_A22570", "Integer", index);

        /// <summary>
        /// Resolves a path relative to the first MobileControl record.
        /// </summary>
        private static Field At(Codeplug codeplug, string path) => (Field)codeplug.Find("MobileControl[0]/" + path);

        [Theory]
        [InlineData("ID_ONEACTIVE", true)]
        [InlineData("ID_ALLACTIVE", false)]
        public void FrOnABottomButtonNeedsMultipleHeadsInOneActiveStyle(string headStyle, bool valid)
        {
            // The button starts blank with an unassigned index, so only the candidate feature
            // ID_FR is judged.
            Codeplug codeplug = Mobile(Set("O9BottomFunctionProgrammableButton", Bottom("ID_BLANK", "ID_BOTTOMBUTTON1", "ID_UNASSIGNED")), headStyle: headStyle);
            Field feature = At(codeplug, "O9BottomFunctionProgrammableButton[0]/CHO9BottomFunctionButtonFeature_A36664");

            Assert.Equal(valid, Host.Evaluate(feature, "Valid_ItemValue", "ID_FR"));
            // The expected code is given as a number cast to CPSErrorCodes.
            Assert.Equal(valid ? new object[0] : new object[] { (CPSErrorCodes)111300201 }, feature.Errors);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ADirectionalRelayPatternNeedsTheUniversalRelayController(bool relayController)
        {
            Codeplug codeplug = Mobile(Set("O9DirectionalButtons", F("RadErgCtrlHeadO9DirLightBarFeature_A36597", "List", "ID_BLANK")), relayController: relayController);
            Field feature = At(codeplug, "O9DirectionalButtons[0]/RadErgCtrlHeadO9DirLightBarFeature_A36597");

            // The relay pattern candidate is valid exactly when the relay controller is equipped.
            // Its error comes from RadioErgonomicsConfiguration_Constraints_ErrorCode rather than
            // CPSErrorCodes.
            Assert.Equal(relayController, Host.Evaluate(feature, "Valid_ItemValue", "ID_RELAYPATTERN"));
            Assert.Equal(relayController ? new object[0] : new object[] { RadioErgonomicsConfiguration_Constraints_ErrorCode.O9DIRBTN_UNIVERSALRELAYCTRLNOTENABLE_INVALID }, feature.Errors);
        }

        /// <summary>Before 12.00 the first rule decides; from 12.00 a secondary radio takes PA before the siren operation is read.</summary>
        [Theory]
        [InlineData("R11.00.00", "ID_STANDALONERADIO", "ID_SIRENPA_1", true)]
        [InlineData("R11.00.00", "ID_STANDALONERADIO", "ID_DISABLED", false)]
        [InlineData("R20.00.00", "ID_SECONDARYRADIO", "ID_DISABLED", true)]
        public void APaKeypadButtonNeedsTheSirenOrPaOperation(string version, string dualRadio, string sirenOperation, bool valid)
        {
            // Version and dual-radio selection are passed by position. A standalone radio under
            // R11.00.00 accepts PA only when siren operation is PA_1, while a secondary radio
            // under R20.00.00 accepts PA even with siren operation disabled.
            Codeplug codeplug = Mobile(Set("DEKButton", Dek("ID_BLANK", 0)), version, dualRadio, sirenOperation: sirenOperation);
            Field feature = At(codeplug, "DEKButton[0]/DEKButtonFeature_A21353");

            Assert.Equal(valid, Host.Evaluate(feature, "Valid_ItemValue", "ID_PA"));
            Assert.Equal(valid ? new object[0] : new object[] { CPSErrorCodes.ErrorCode_DEKButtonError3 }, feature.Errors);
        }

        [Fact]
        public void TwoDirectStatusKeypadButtonsMayNotShareAnIndex()
        {
            // All three buttons use index 3: status, message, then status again.
            Codeplug codeplug = Mobile(Set("DEKButton", Dek("ID_DIRECTSTATUS", 3), Dek("ID_DIRECTMESSAGE", 3), Dek("ID_DIRECTSTATUS", 3)));
            Field message = At(codeplug, "DEKButton[1]/DEKButtonIndex_A22570");
            Field status = At(codeplug, "DEKButton[2]/DEKButtonIndex_A22570");

            // The message button shares index 3 but is valid, so only a second direct-status
            // button on the same index is refused.
            Assert.Equal(true, Host.Evaluate(message, "Valid"));
            Assert.Equal(false, Host.Evaluate(status, "Valid"));
            Assert.Equal(new object[] { CPSErrorCodes.ErrorCode_DEKButtonError9 }, status.Errors);
        }

        /// <summary>The index changed last is the one both data-button indexes end on.</summary>
        [Theory]
        [InlineData("CHO3DataButtonConvIndex_A41419")]
        [InlineData("CHO3DataButtonTrkIndex_A41420")]
        public void TheDataButtonIndexesFollowEachOther(string changed)
        {
            // Two action records make index 1 a valid target; both data-button indexes start at 0.
            Codeplug codeplug = Mobile(DataButtons(), topSets: ActionConsolidation(2));

            // The change is followed by the setters, and only after them are both indexes expected
            // to read "1", whichever one was set.
            Host.SetValue(At(codeplug, changed), "1");
            Host.RunPassiveValueSetters(codeplug);

            Assert.Equal("1", At(codeplug, "CHO3DataButtonConvIndex_A41419").Text);
            Assert.Equal("1", At(codeplug, "CHO3DataButtonTrkIndex_A41420").Text);
        }

        [Fact]
        public void ADataButtonIndexNeedsAnActionThatIsAllowed()
        {
            // The only action record has action allowed off and type ID_CONTROL, and both
            // data-button indexes refer to it.
            Codeplug codeplug = Mobile(DataButtons(), topSets: Set("ActionConsolidation", F("RadioErgoConfigACGeneralActionAllowed_A36579", "Bool", false)
                + F("RadioErgoConfigACActionType_A42871", "List", "ID_CONTROL")));
            Field index = At(codeplug, "CHO3DataButtonConvIndex_A41419");

            // Valid_Record judges the referenced action record and reports the action-allowed code
            // on the index field.
            Assert.Equal(false, Host.Evaluate(index, "Valid_Record"));
            Assert.Equal(new object[] { CPSErrorCodes.RadioErgComMobRadioActionCofigurationIsGeneralActionAllowedEnabled }, index.Errors);
        }

        [Fact]
        public void ACaretInATopButtonLabelSendsTheBareCode()
        {
            // The first label line holds "PA^1". The expected error is the plain number 116100301,
            // not cast to CPSErrorCodes.
            Codeplug codeplug = Mobile(Set("O9TopFunctionProgrammableButton", F("CHO9CnvTopFunctionButtonLabelLine1_A36626", "String", "PA^1")));
            Field label = At(codeplug, "O9TopFunctionProgrammableButton[0]/CHO9CnvTopFunctionButtonLabelLine1_A36626");

            Assert.Equal(false, Host.Evaluate(label, "Valid"));
            Assert.Equal(new object[] { 116100301 }, label.Errors);
        }

        [Theory]
        [InlineData("ID_ACTIONCONSOLIDATION", "ActionConsolidation")]
        [InlineData("ID_FR", "ActionConsolidation,RelayPattern")]
        public void TheBottomButtonIndexRefersIntoTheSetOfItsFeature(string feature, string sets)
        {
            Codeplug codeplug = Mobile(Set("O9BottomFunctionProgrammableButton", Bottom(feature, "ID_BOTTOMBUTTON1", "ID_UNASSIGNED")));

            // RefeSetTypeList names the sets the index may refer into: ActionConsolidation alone
            // for a consolidated action, and both sets for FR. The cast lets Assert.Equal compare
            // it with the split array as sequences.
            Assert.Equal(sets.Split(','), (IEnumerable<string>)Host.Evaluate(At(codeplug, "O9BottomFunctionProgrammableButton[0]/CHO9BottomFunctionButtonIndex_A36665"), "RefeSetTypeList"));
        }

        /// <summary>A bottom button that takes a consolidated action gets a row in the list; one that drops it loses the row and its index.</summary>
        [Fact]
        public void TheConsolidatedActionListFollowsTheBottomButtons()
        {
            // The list starts with one row: data button 1 at action index 0.
            string list = Set("O9ConsolidatedActionBCOList", F("RadErgoControlO9ACBCOListBco_A36666", "List", "ID_DATABUTTON_1") + Ref("RadErgoControlO9ACBCOListIndex_A36668", "ActionConsolidation", 0));
            // Both data buttons take consolidated actions, the bottom button starts as FR with
            // index 1, and two action records exist.
            Codeplug codeplug = Mobile(DataButtons() + Set("O9BottomFunctionProgrammableButton", Bottom("ID_FR", "ID_BOTTOMBUTTON1", 1)) + Set("O9TopFunctionProgrammableButton") + list,
                topSets: ActionConsolidation(2));
            var rows = (RecordSet)codeplug.Find("MobileControl[0]/O9ConsolidatedActionBCOList");
            Field feature = At(codeplug, "O9BottomFunctionProgrammableButton[0]/CHO9BottomFunctionButtonFeature_A36664");

            // Switching the bottom button to a consolidated action appends an ID_BOTTOMBUTTON1 row
            // carrying the button's index 1 after the existing row.
            Host.SetValue(feature, "ID_ACTIONCONSOLIDATION");
            Assert.Equal(new[] { "ID_DATABUTTON_1:0", "ID_BOTTOMBUTTON1:1" }, rows.Records.Select(r => ((Field)r.GetChild("RadErgoControlO9ACBCOListBco_A36666")).Text
                + ":" + ((Field)r.GetChild("RadErgoControlO9ACBCOListIndex_A36668")).Text));

            // Switching back to FR removes that row, leaving one, and clears the button's index to
            // empty text.
            Host.SetValue(feature, "ID_FR");
            Assert.Equal(1, rows.TotalNum);
            Assert.Equal("", At(codeplug, "O9BottomFunctionProgrammableButton[0]/CHO9BottomFunctionButtonIndex_A36665").Text);
        }

        /// <summary>Each direct-status button writes its BCO into the row its 1-based index names; the other rows are cleared.</summary>
        [Fact]
        public void TheDirectStatusListTakesTheBcoOfEachStatusButton()
        {
            // One DEK box is set up. The status button has index 2 and BCO DEKBUTTON5, and the
            // message button has index 1 and BCO DEKBUTTON6. The three list rows all start as
            // DEKBUTTON7.
            Codeplug codeplug = Mobile(F("DEKNumberofDEKBoxes_A8579", "List", "ID_1") + Set("DEKButton", Dek("ID_DIRECTSTATUS", 2, "ID_DEKBUTTON5"), Dek("ID_DIRECTMESSAGE", 1, "ID_DEKBUTTON6"))
                + Set("O9TopFunctionProgrammableButton") + Set("DEKDirectStatusBCOList", Enumerable.Repeat(F("DEKDirectStatusBCO_A9196", "List", "ID_DEKBUTTON7"), 3).ToArray()));

            Host.RunPassiveValueSetters(codeplug);

            // Index 2 is 1-based, so row 1 gets DEKBUTTON5. The other rows become ID_NULL,
            // including row 0, which the message button's index names.
            Assert.Equal(new[] { "ID_NULL", "ID_DEKBUTTON5", "ID_NULL" }, Enumerable.Range(0, 3).Select(i => At(codeplug, $"DEKDirectStatusBCOList[{i}]/DEKDirectStatusBCO_A9196").Text));
        }

        /// <summary>
        /// Model M25URS9PW1AN copies the radio-wide ignition switch into the first row of either
        /// table, while the other model leaves ID_NONE. The second row stays ID_NONE in every case.
        /// </summary>
        [Theory]
        [InlineData("MobileConventionalSwitchTable", "SwitchConventionalSwitchTablePosition1Feature_A19655", "M25URS9PW1AN", "ID_IGNITIONSWITCH")]
        [InlineData("MobileTrunkingSwitchTable", "SwitchTrunkingSwitchTablePosition1Feature_A21004", "M25URS9PW1AN", "ID_IGNITIONSWITCH")]
        [InlineData("MobileConventionalSwitchTable", "SwitchConventionalSwitchTablePosition1Feature_A19655", "H91TGD9PW7AN", "ID_NONE")]
        public void OnAMobileTheFirstSwitchRowFollowsTheRadioWideSwitch(string table, string field, string modelNumber, string first)
        {
            Codeplug codeplug = Mobile(Set(table, F(field, "List", "ID_NONE"), F(field, "List", "ID_NONE")), modelNumber: modelNumber);

            Host.RunPassiveValueSetters(codeplug);

            Assert.Equal(first, At(codeplug, $"{table}[0]/{field}").Text);
            Assert.Equal("ID_NONE", At(codeplug, $"{table}[1]/{field}").Text);
        }

        /// <summary>
        /// With the menu-keys keypad, three conventional items pass, while four are refused with
        /// one code for conventional and another for trunking. The all-keys keypad accepts four.
        /// </summary>
        [Theory]
        [InlineData("MobileConvSelectedMenuItems", "DispMenuConventionalSelectedMenuItems_A21736", "ID_MENUKEYS", 3, null)]
        [InlineData("MobileConvSelectedMenuItems", "DispMenuConventionalSelectedMenuItems_A21736", "ID_MENUKEYS", 4, 109400101)]
        [InlineData("MobileTrunkingSelectedMenuItems", "DispMenuTrunkingSelectedMenuItems_A21735", "ID_MENUKEYS", 4, 1166600101)]
        [InlineData("MobileTrunkingSelectedMenuItems", "DispMenuTrunkingSelectedMenuItems_A21735", "ID_MENUALLKEYS", 4, null)]
        public void AMenuKeyKeypadTakesAtMostThreeMenuItems(string list, string field, string keypad, int items, int? code)
        {
            // Every item is ID_ZONE. The keypad type sits in an ExtendedFields set under a
            // top-level Radios set.
            Codeplug codeplug = Mobile(Set(list, Enumerable.Repeat(F(field, "List", "ID_ZONE"), items).ToArray()),
                topSets: Set("Radios", Set("ExtendedFields", F("RadWideLabtoolKeypadType_A8372", "List", keypad))));
            Field item = At(codeplug, $"{list}[0]/{field}");

            // Without a candidate, Valid_ItemValue judges the stored value of the first item.
            Assert.Equal(code == null, Host.Evaluate(item, "Valid_ItemValue"));
            Assert.Equal(code == null ? new object[0] : new object[] { (CPSErrorCodes)code }, item.Errors);
        }

        /// <summary>A dynamic zone is refused as a top button's trunked zone, wherever it stands in the zone list.</summary>
        [Fact]
        public void ATopButtonRefusesADynamicTrunkedZone()
        {
            // Three zones, where only the third (index 2) is dynamic and is the one the top button
            // refers to.
            string[] zones = new[] { false, false, true }.Select(d => F("ZnChanCfgZoneDynamicZoneEnable_A41257", "Bool", d)).ToArray();
            Codeplug codeplug = Mobile(Set("O9TopFunctionProgrammableButton", Ref("TopFunctionBtnTrkZone_A36944", "Zones", 2)), topSets: Set("Zones", zones));
            Field zone = At(codeplug, "O9TopFunctionProgrammableButton[0]/TopFunctionBtnTrkZone_A36944");

            Assert.Equal(false, Host.Evaluate(zone, "Valid_Record"));
            Assert.Equal(new object[] { CPSErrorCodes.CS_DV_BOTTOM_PROG_BUTTON116100701_ERROR }, zone.Errors);
        }

        /// <summary>Either data button taking a consolidated action gets the data button 1 row, with its own index.</summary>
        [Theory]
        [InlineData("BtnConventionalButtonDatatButtonFeature_A22610", 0)]
        [InlineData("BtnTrunkingButtonDatatButtonFeature_A22608", 1)]
        public void OneDataButtonTakingAConsolidatedActionGetsItsRow(string button, int index)
        {
            // Both data buttons start as radio swap, with conventional index 0 and trunking index
            // 1; the list holds one ID_BOTTOMBUTTON2 row.
            string dataButtons = F("BtnConventionalButtonDatatButtonFeature_A22610", "List", "ID_RADIOSWAP") + F("BtnTrunkingButtonDatatButtonFeature_A22608", "List", "ID_RADIOSWAP")
                + Ref("CHO3DataButtonConvIndex_A41419", "ActionConsolidation", 0) + Ref("CHO3DataButtonTrkIndex_A41420", "ActionConsolidation", 1);
            string list = Set("O9ConsolidatedActionBCOList", F("RadErgoControlO9ACBCOListBco_A36666", "List", "ID_BOTTOMBUTTON2") + Ref("RadErgoControlO9ACBCOListIndex_A36668", "ActionConsolidation", 0));
            Codeplug codeplug = Mobile(dataButtons + Set("O9BottomFunctionProgrammableButton", Bottom("ID_FR", "ID_BOTTOMBUTTON1", "ID_UNASSIGNED")) + Set("O9TopFunctionProgrammableButton") + list,
                topSets: ActionConsolidation(2));

            // Switching either button to a consolidated action appends an ID_DATABUTTON_1 row with
            // that button's index, 0 for conventional and 1 for trunking, after the existing row.
            Host.SetValue(At(codeplug, button), "ID_ACTIONCONSOLIDATION");

            Assert.Equal(new[] { "ID_BOTTOMBUTTON2:0", "ID_DATABUTTON_1:" + index }, ((RecordSet)codeplug.Find("MobileControl[0]/O9ConsolidatedActionBCOList")).Records
                .Select(r => ((Field)r.GetChild("RadErgoControlO9ACBCOListBco_A36666")).Text + ":" + ((Field)r.GetChild("RadErgoControlO9ACBCOListIndex_A36668")).Text));
        }
    }
}
