/*
 * Checks the switch, MFK, trunking switch table and selected-menu rules. Each case builds a
 * codeplug from strings with the statically imported builders, takes one field with At, and either
 * asks Host to evaluate a named rule on it or sets a value and reads the fields it drives.
 * Validity cases assert two things: the boolean result, and an Errors list that is empty on
 * success and holds just the expected code on failure. Switches takes its values by position:
 * conventional 1-5 first, then trunking 1-5.
 */
using System.Linq;
using BL.Core.Host;
using Pritatro.Common.CustomException;
using Xunit;
using static ASTRO.RadioFeatures.Constraints.Tests.ButtonsTests;
using static ASTRO.RadioFeatures.Constraints.Tests.TestCodeplug;

namespace ASTRO.RadioFeatures.Constraints.Tests
{
    /// <summary>Portable switches, the MFK pair, the trunking switch table and the selected menu items.</summary>
    public class ButtonsSwitchesTests
    {
        /// <summary>
        /// Portable puts every given set into one PortableControl record, so this record is the
        /// only one these cases build.
        /// </summary>
        private const string Switch = "PortableControl[0]/Switches[0]/";

        /// <summary>Keypad lock on a switch, with side-button lock on, refuses Emergency on a button that is not the orange accessory or the top button.</summary>
        [Theory]
        [InlineData("ID_CONVENTIONALACCYORANGE", null)]
        [InlineData("ID_CONVENTIONALACCY1DOT", CPSErrorCodes.ERR_RADIO_ERGO_WIDE_ADV_SWT1_ACC_EMERGENCY)]
        public void KeypadLockOnASwitchRefusesEmergencyOnASideAccessory(string bco, CPSErrorCodes? error)
        {
            // Every position is blank and the top button holds Emergency, so only the accessory's
            // conventional button code changes between rows. The arguments turn side-button lock
            // on, leave man-down enabled and use product model 0.
            Codeplug codeplug = Portable(true, "ID_ENABLED", 0, Switches(), Set("PortableButton", Button("ID_CONVENTIONALTOPBUTTON", "ID_EMERGENCY")),
                Set("AccessoryButtons", Accessory(bco, "ID_EMERGENCY")));
            Field position = At(codeplug, Switch + "SwitchConventionalSwitchesPosition1_A7734");

            // The candidate value is passed as the third argument. The field itself was built as
            // ID_BLANK.
            Assert.Equal(error == null, Host.Evaluate(position, "Valid_ItemValue", "ID_KEYPADCONTROLSLOCK"));
            // A non-null CPSErrorCodes? boxes as a plain enum value, not as a nullable wrapper.
            Assert.Equal(error == null ? new object[0] : new object[] { error }, position.Errors);
        }

        /// <summary>The trunking positions find the buttons from the switch record's owner.</summary>
        [Fact]
        public void KeypadLockOnATrunkingSwitchRefusesEmergencyOnASideButton()
        {
            // The accessory, fob and menu sets are present but empty. The only Emergency is on the
            // trunking side of the one portable button.
            Codeplug codeplug = Portable(true, "ID_ENABLED", 0, Switches(), Set("AccessoryButtons"), Set("SmartKeyFobButtons"),
                Set("PortableConvSelectedMenuItems"), Set("PortableTrunkingSelectedMenuItems"), Set("PortableButton", Button("ID_CONVENTIONALSIDETOPBUTTON", "ID_UNPROGRAMMED", "ID_TRUNKINGSIDETOPBUTTON", "ID_EMERGENCY")));
            Field position = At(codeplug, Switch + "SwitchTrunkingSwitchesPosition1_A9466");

            Assert.Equal(false, Host.Evaluate(position, "Valid_ItemValue", "ID_KEYPADCONTROLSLOCK"));
            Assert.Equal(new object[] { CPSErrorCodes.ERR_RADIO_ERGO_WIDE_ADV_TRK_SWT1_LOC_EMERGENCY }, position.Errors);
        }

        /// <summary>
        /// Zone select on conventional 2 passes only while conventional 1, trunking 1 and trunking
        /// 2 hold it too. A blank trunking 2 gives CPScfgSwitchTblCnvPos2115800211.
        /// </summary>
        [Theory]
        [InlineData("ID_ZONESELECT", true)]
        [InlineData("ID_BLANK", false)]
        public void ZoneSelectOnPosition2NeedsTheWholeConcentricGroup(string trunking2, bool valid)
        {
            // The arguments map to conventional 1-5, then trunking 1 and 2.
            Codeplug codeplug = Portable(Switches("ID_ZONESELECT", "ID_ZONESELECT", "ID_BLANK", "ID_BLANK", "ID_BLANK", "ID_ZONESELECT", trunking2));
            Field position = At(codeplug, Switch + "SwitchConventionalSwitchesPosition2_A7735");

            Assert.Equal(valid, Host.Evaluate(position, "Valid_ItemValue", "ID_ZONESELECT"));
            Assert.Equal(valid ? new object[0] : new object[] { CPSErrorCodes.CPScfgSwitchTblCnvPos2115800211 }, position.Errors);
        }

        /// <summary>Position 1 drives Cnv 2, Trk 1 and Trk 2 and locks them; leaving a driven value resets the group to blank.</summary>
        [Theory]
        [InlineData("ID_BLANK", "ID_SECURETXSELECT", "ID_CLEARTXSELECT,ID_SECURETXSELECT,ID_CLEARTXSELECT", false)]
        [InlineData("ID_ZONESELECT", "ID_BLANK", "ID_BLANK,ID_BLANK,ID_BLANK", true)]
        public void Position1DrivesTheConcentricGroup(string before, string position1, string driven, bool editable)
        {
            // Conventional 1-2 and trunking 1-2 start at before. From blank, setting
            // ID_SECURETXSELECT gives conventional 2 ID_CLEARTXSELECT, trunking 1
            // ID_SECURETXSELECT and trunking 2 ID_CLEARTXSELECT, all locked. From zone select,
            // setting blank leaves all three blank and editable.
            Codeplug codeplug = Portable(Switches(before, before, "ID_BLANK", "ID_BLANK", "ID_BLANK", before, before));
            Field[] group = new[] { "SwitchConventionalSwitchesPosition2_A7735", "SwitchTrunkingSwitchesPosition1_A9466", "SwitchTrunkingSwitchesPosition2_A9467" }
                .Select(n => At(codeplug, Switch + n)).ToArray();

            // No PassiveValueSetter call follows, so the driven values come from SetValue alone.
            Host.SetValue(At(codeplug, Switch + "SwitchConventionalSwitchesPosition1_A7734"), position1);

            Assert.Equal(driven, string.Join(",", group.Select(f => f.Text)));
            Assert.All(group, f => Assert.Equal(editable, Host.Evaluate(f, "Editable")));
        }

        /// <summary>A zone bank button on the radio puts position 3 to zone select and locks it.</summary>
        [Fact]
        public void AZoneBankButtonPutsPosition3ToZoneSelect()
        {
            Codeplug codeplug = Portable(Switches(), Set("PortableButton", Button("ID_CONVENTIONALSIDETOPBUTTON", "ID_ZONEBANKUP")));
            Field position = At(codeplug, Switch + "SwitchConventionalSwitchesPosition3_A7737");

            // Every position starts blank, so ID_ZONESELECT can only come from this setter.
            Host.Evaluate(position, "PassiveValueSetter");

            Assert.Equal(("ID_ZONESELECT", (object)false), (position.Text, Host.Evaluate(position, "Editable")));
        }

        /// <summary>Exactly one of the two MFK records is volume select, and the primary is not blank.</summary>
        [Theory]
        [InlineData("ID_CHANNELSELECT", "ID_VOLUMESELECT", null)]
        [InlineData("ID_VOLUMESELECT", "ID_VOLUMESELECT", 115900104)]
        [InlineData("ID_CHANNELSELECT", "ID_CHANNELSELECT", 115900105)]
        [InlineData("ID_BLANK", "ID_VOLUMESELECT", 115900101)]
        public void ExactlyOneMFKRecordIsVolumeSelect(string primary, string secondary, int? error)
        {
            const string name = "RadErgoControlSwitchsMFKFeatureAssignment_A38514";
            Field second = At(Portable(Set("SwitchesMFKAssignmentControl", L(name, primary), L(name, secondary))), "PortableControl[0]/SwitchesMFKAssignmentControl[1]/" + name);

            // No candidate is passed, so record 1's stored value is judged against record 0. Both
            // volume select gives 115900104; neither gives 115900105; a blank primary gives
            // 115900101.
            Assert.Equal(error == null, Host.Evaluate(second, "Valid_ItemValue"));
            Assert.Equal(error == null ? new object[0] : new object[] { (CPSErrorCodes)error }, second.Errors);
        }

        /// <summary>Record 0 of the trunking switch table takes positions 1-2, record 3 positions 3-5; a zone bank button forces zone select there.</summary>
        [Fact]
        public void TheTrunkingSwitchTableCopiesItsRowsFromTheSwitches()
        {
            string[] features = { "SwitchTrunkingSwitchTablePosition1Feature_A21004", "SwitchTrunkingSwitchTablePosition2Feature_A21005", "SwitchTrunkingSwitchTablePosition3Feature_A21006" };
            string row = string.Concat(features.Select(n => L(n, "ID_BLANK")));
            // Trunking 1 is ID_SCAN_1, trunking 2 is ID_TXLOWPOWER and trunking 3-5 are
            // ID_CHANNELSELECT. A side top button holds ID_ZONEBANKDOWN.
            Codeplug codeplug = Portable(Switches("ID_BLANK", "ID_BLANK", "ID_BLANK", "ID_BLANK", "ID_BLANK", "ID_SCAN_1", "ID_TXLOWPOWER", "ID_CHANNELSELECT", "ID_CHANNELSELECT", "ID_CHANNELSELECT"),
                Set("PortableButton", Button("ID_CONVENTIONALSIDETOPBUTTON", "ID_ZONEBANKDOWN")), Set("PortableTrunkingSwitchTable", row, row, row, row));

            // The prefix excludes the SwitchTrunkingSwitchesPosition fields, so the setter runs
            // only on the table fields.
            foreach (Field field in codeplug.AllNodes().OfType<Field>().Where(f => f.Name.StartsWith("SwitchTrunkingSwitchTable")))
            {
                Host.Evaluate(field, "PassiveValueSetter");
            }

            var table = (RecordSet)codeplug.Find("PortableControl[0]/PortableTrunkingSwitchTable");
            // Record 0 takes trunking 1-2 and leaves its third feature blank. Record 3 would take
            // trunking 3-5, ID_CHANNELSELECT, but the zone bank button forces ID_ZONESELECT.
            // Records 1-2 stay blank.
            Assert.Equal(new[] { "ID_SCAN_1,ID_TXLOWPOWER,ID_BLANK", "ID_BLANK,ID_BLANK,ID_BLANK", "ID_BLANK,ID_BLANK,ID_BLANK", "ID_ZONESELECT,ID_ZONESELECT,ID_ZONESELECT" },
                table.Records.Select(r => string.Join(",", features.Select(n => ((Field)r.GetChild(n)).Text))));
        }

        /// <summary>A menu-key keypad shows at most three selected menu items; other keypads take more.</summary>
        [Theory]
        [InlineData("PortableConvSelectedMenuItems", "DispMenuConventionalSelectedMenuItems_A21736", "ID_MENUKEYS", 4, 112200101)]
        [InlineData("PortableConvSelectedMenuItems", "DispMenuConventionalSelectedMenuItems_A21736", "ID_MENUKEYS", 3, null)]
        [InlineData("PortableConvSelectedMenuItems", "DispMenuConventionalSelectedMenuItems_A21736", "ID_MENUALLKEYS", 4, null)]
        [InlineData("PortableTrunkingSelectedMenuItems", "DispMenuTrunkingSelectedMenuItems_A21735", "ID_MENUKEYS", 4, 116700101)]
        public void AMenuKeyKeypadShowsAtMostThreeMenuItems(string set, string name, string keypad, int items, int? error)
        {
            // Loaded without Portable. The keypad type sits in Radios, and the menu set holds
            // items copies of an ID_ZONE record. Four items fail on a menu-key keypad; three pass,
            // and four pass with ID_MENUALLKEYS.
            Codeplug codeplug = Load("R20.00.00", Set("Radios", Set("ExtendedFields", L("RadWideLabtoolKeypadType_A8372", keypad))),
                Set("PortableControl", Set(set, Enumerable.Repeat(L(name, "ID_ZONE"), items).ToArray())));
            Field item = At(codeplug, $"PortableControl[0]/{set}[0]/{name}");

            Assert.Equal(error == null, Host.Evaluate(item, "Valid_ItemValue"));
            Assert.Equal(error == null ? new object[0] : new object[] { (CPSErrorCodes)error }, item.Errors);
        }

        /// <summary>DeanLi's own switch lists apply to DeanLi codeplugs only: there position 3 must be zone select.</summary>
        [Theory]
        [InlineData("ASTRO,ASTRO25", true)]
        [InlineData("DeanLi", false)]
        public void TheDeanLiSwitchListsApplyToDeanLiCodeplugsOnly(string product, bool valid)
        {
            Codeplug codeplug = Portable(Switches());
            codeplug.Product = product;

            // ID_BLANK on position 3 passes for the comma-separated product value. It fails for
            // the single product of the second row.
            Assert.Equal(valid, Host.Evaluate(At(codeplug, Switch + "SwitchConventionalSwitchesPosition3_A7737"), "Valid_ItemValue", "ID_BLANK"));
        }

        /// <summary>On DeanLi, conventional position 1 drives trunking position 2: Scan there puts Scan on it.</summary>
        [Fact]
        public void OnDeanLiConventionalPosition1DrivesTrunkingPosition2()
        {
            // Trunking 2 starts blank. After the setter it holds ID_SCAN_1, taken from
            // conventional 1 and not from conventional 2's ID_TXLOWPOWER.
            Codeplug codeplug = Portable(Switches("ID_SCAN_1", "ID_TXLOWPOWER"));
            codeplug.Product = "DeanLi";
            Field trunking2 = At(codeplug, Switch + "SwitchTrunkingSwitchesPosition2_A9467");

            Host.Evaluate(trunking2, "PassiveValueSetter");

            Assert.Equal("ID_SCAN_1", trunking2.Text);
        }

        /// <summary>Scan on a trunking position conflicts with Scan in the trunking menu, also while the conventional menu is empty.</summary>
        [Theory]
        [InlineData("SwitchTrunkingSwitchesPosition1_A9466", CPSErrorCodes.CPScfgSwitchTblTrkPos1115800704)]
        [InlineData("SwitchTrunkingSwitchesPosition2_A9467", CPSErrorCodes.CPScfgSwitchTblTrkPos2115800804)]
        [InlineData("SwitchTrunkingSwitchesPosition3_A9468", CPSErrorCodes.CPScfgSwitchTblTrkPos3115800905)]
        [InlineData("SwitchTrunkingSwitchesPosition4_A21534", CPSErrorCodes.CPScfgSwitchTblTrkPos4115801005)]
        [InlineData("SwitchTrunkingSwitchesPosition5_A21535", CPSErrorCodes.CPScfgSwitchTblTrkPos5115801105)]
        public void ScanOnATrunkingSwitchConflictsWithTheTrunkingMenu(string name, CPSErrorCodes error)
        {
            // Every position is blank and every button set is empty. Only the trunking menu holds
            // ID_SCAN; the conventional menu set is empty.
            Codeplug codeplug = Portable(Switches(), Set("AccessoryButtons"), Set("SmartKeyFobButtons"), Set("PortableButton"), Set("PortableConvSelectedMenuItems"),
                Set("PortableTrunkingSelectedMenuItems", F("DispMenuTrunkingSelectedMenuItems_A21735", "List", "ID_SCAN")));
            Field position = At(codeplug, Switch + name);

            // Each trunking position rejects ID_SCAN_1 with a code of its own.
            Assert.Equal(false, Host.Evaluate(position, "Valid_ItemValue", "ID_SCAN_1"));
            Assert.Equal(new object[] { error }, position.Errors);
        }
    }
}
