/*
 * Checks the portable, accessory, fob, KM and side arrow button rules, and supplies the codeplug
 * builders that ButtonsSwitchesTests imports statically. L passes a name and value on to F with
 * the kind List. Switches, Button and Accessory build the fields of one record. Portable places
 * the given sets in one PortableControl record beside the wide records the button rules read,
 * loaded at R20.00.00. Each case takes a field with At and asks Host for Valid_ItemValue,
 * Editable, Applicable or PassiveValueSetter, or runs RunPassiveValueSetters, then compares values
 * and Errors.
 */
using System.Linq;
using ASTRO.RadioFeatures.Consts;
using BL.Core.Host;
using Pritatro.Common.CustomException;
using Xunit;
using static ASTRO.RadioFeatures.Constraints.Tests.TestCodeplug;

namespace ASTRO.RadioFeatures.Constraints.Tests
{
    /// <summary>Portable, accessory, key fob and KM buttons, and the side arrow and programmable buttons.</summary>
    public class ButtonsTests
    {
        /// <summary>
        /// Portable and KMButton load at this version.
        /// </summary>
        private const string Version = "R20.00.00";

        /// <summary>
        /// Every list-valued field in these cases goes through here, which fixes the kind to List.
        /// </summary>
        public static string L(string name, string value) => F(name, "List", value);


        /// <summary>
        /// Value i given to Switches lands on Positions[i]. The numeric suffixes are not in
        /// position order, so this array alone fixes the mapping. Switches("a", "b") sets
        /// conventional 1 and 2 and leaves the other eight blank.
        /// </summary>
        private static readonly string[] Positions =
        {
            "SwitchConventionalSwitchesPosition1_A7734", "SwitchConventionalSwitchesPosition2_A7735", "SwitchConventionalSwitchesPosition3_A7737",
            "SwitchConventionalSwitchesPosition4_A21530", "SwitchConventionalSwitchesPosition5_A21531", "SwitchTrunkingSwitchesPosition1_A9466",
            "SwitchTrunkingSwitchesPosition2_A9467", "SwitchTrunkingSwitchesPosition3_A9468", "SwitchTrunkingSwitchesPosition4_A21534",
            "SwitchTrunkingSwitchesPosition5_A21535",
        };

        /// <summary>The Switches record: conventional positions 1-5, then trunking 1-5, blank where not given.</summary>
        public static string Switches(params string[] values) => Set("Switches",
            string.Concat(Positions.Select((n, i) => L(n, i < values.Length ? values[i] : "ID_BLANK"))) + L("SwitchGeneralRotaryControl_A8984", "ID_BLANK"));

        /// <summary>
        /// Conventional button code and feature come first, then trunking. By default the trunking
        /// side is the side middle button with ID_UNPROGRAMMED, so a two-argument call programs the
        /// conventional side only.
        /// </summary>
        public static string Button(string bco, string feature, string trunkingBco = "ID_TRUNKINGSIDEMIDDLEBUTTON", string trunking = "ID_UNPROGRAMMED") =>
            L("BtnGeneralConventionalBCO_A19543", bco) + L("BtnGeneralConventionalFeature_A19544", feature)
            + L("BtnTrunkingPortableTrunkingBCO_A19545", trunkingBco) + L("BtnTrunkingPortableButtonFeature_A19546", trunking);

        /// <summary>
        /// The trunking button code is fixed to ID_TRUNKINGACCY1DOT. Only its feature is a
        /// parameter.
        /// </summary>
        public static string Accessory(string bco, string feature, string trunking = "ID_UNPROGRAMMED") =>
            L("RadErgoCfgRSMConventionalBCO_A19639", bco) + L("RadErgoCfgRSMlConventionalFeature_A19640", feature)
            + L("RadErgoCfgRSMTrunkingBCO_A19741", "ID_TRUNKINGACCY1DOT") + L("RadErgoCfgRSMlTrunkingFeature_A19742", trunking);

        /// <summary>A portable: the wide records the button rules read and one PortableControl record holding the given sets.</summary>
        public static Codeplug Portable(bool sideButtonsLock, string manDown, int productModel, params string[] sets) => Load(Version,
            Set("VirtualRadioModel", F("RadInfoLabtoolProductModelIdentifier_A37178", "Integer", productModel)),
            Set("VirtualRadioOptions", F("RadInfoLabtoolBluetooth_A37042", "Bool", false)),
            Set("RadioWide", F("RadWideUserInformationandPasswordsRadioLock_A8836", "Bool", false)
                + L("RadWideFeaturesVoiceControlPriority", "ID_ENABLED") + L("RadWideDualRadioSelection_A42236", "ID_STANDALONERADIO")),
            Set("RadioErgonomicsWide", F("RadErgoWideAdvancedSideButtonsLockEnable_A38725", "Bool", sideButtonsLock)),
            Set("EmergencyWide", L("EmerWideManDownTrigger_A40001", manDown)),
            Set("PortableControl", string.Concat(sets)));

        /// <summary>
        /// Side-button lock is off, man-down is ID_ENABLED and the product model is 0.
        /// </summary>
        public static Codeplug Portable(params string[] sets) => Portable(false, "ID_ENABLED", 0, sets);

        /// <summary>
        /// Trunking zone up passes over a conventional zone up. Over zone down it fails with
        /// BTN_ERGO_ZONEUP_DIFF_ERROR.
        /// </summary>
        [Theory]
        [InlineData("ID_ZONEUP", true)]
        [InlineData("ID_ZONEDOWN", false)]
        public void TheTrunkingZoneUpNeedsTheConventionalZoneUp(string conventional, bool valid)
        {
            Field trunking = At(Portable(Switches(), Set("PortableButton", Button("ID_CONVENTIONALSIDETOPBUTTON", conventional))),
                "PortableControl[0]/PortableButton[0]/BtnTrunkingPortableButtonFeature_A19546");

            Assert.Equal(valid, Host.Evaluate(trunking, "Valid_ItemValue", "ID_ZONEUP"));
            Assert.Equal(valid ? new object[0] : new object[] { CPSErrorCodes.BTN_ERGO_ZONEUP_DIFF_ERROR }, trunking.Errors);
        }

        /// <summary>
        /// ID_MANDOWNCLEAR passes when EmergencyWide's trigger is ID_ENABLED and fails when it is
        /// ID_DISABLED.
        /// </summary>
        [Theory]
        [InlineData("ID_DISABLED", false)]
        [InlineData("ID_ENABLED", true)]
        public void ManDownClearOnAnAccessoryNeedsManDown(string manDown, bool valid)
        {
            Codeplug codeplug = Portable(false, manDown, 0, Switches(), Set("AccessoryButtons", Accessory("ID_CONVENTIONALACCY1DOT", "ID_UNPROGRAMMED")));
            Field feature = At(codeplug, "PortableControl[0]/AccessoryButtons[0]/RadErgoCfgRSMlConventionalFeature_A19640");

            Assert.Equal(valid, Host.Evaluate(feature, "Valid_ItemValue", "ID_MANDOWNCLEAR"));
            Assert.Equal(valid ? new object[0] : new object[] { CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_EMERG_BUTTON_1_CAN_NOT_BE_SET_TO_MAN_DOWN_CLEAR___REASON__MAN_DOWN_IS_DISABLED_IN_THE_PROFILES }, feature.Errors);
        }

        /// <summary>
        /// The trunking feature takes a mirrored conventional feature and is then locked; once the
        /// conventional side leaves it, the leftover falls back to unprogrammed and is editable again.
        /// </summary>
        [Theory]
        [InlineData("PortableButton", "BtnGeneralConventionalFeature_A19544", "BtnTrunkingPortableButtonFeature_A19546")]
        [InlineData("AccessoryButtons", "RadErgoCfgRSMlConventionalFeature_A19640", "RadErgoCfgRSMlTrunkingFeature_A19742")]
        [InlineData("SmartKeyFobButtons", "RadErgoCfgFobConventionalFeature_A41574", "RadErgoCfgFobTrunkingFeature_A41575")]
        public void MirroredTrunkingFeaturesFollowTheConventionalOne(string set, string conventional, string trunking)
        {
            // Accessory record 0 follows the first portable button; record 1 stands on its own.
            string mirrored = L(conventional, "ID_VOLUMEUP") + L(trunking, "ID_SCAN_1");
            // For PortableButton the empty string adds nothing to the concatenation, so no second
            // PortableButton set is built. Both records of the tested set hold the same
            // VOLUMEUP/SCAN_1 pair.
            Codeplug codeplug = Portable(set == "PortableButton" ? "" : Set("PortableButton", Button("ID_CONVENTIONALTOPBUTTON", "ID_UNPROGRAMMED")), Set(set, mirrored, mirrored));
            string record = $"PortableControl[0]/{set}[1]/";
            Field field = At(codeplug, record + trunking);

            // The setter replaces ID_SCAN_1 with the conventional ID_VOLUMEUP and locks the field.
            Host.Evaluate(field, "PassiveValueSetter");
            Assert.Equal(("ID_VOLUMEUP", false), (field.Text, Host.Evaluate(field, "Editable")));

            // Assigning Text runs no rule, so the setter is called again. With ID_EMERGENCY on the
            // conventional side, the trunking side does not copy it. It drops to ID_UNPROGRAMMED
            // and is editable again.
            At(codeplug, record + conventional).Text = "ID_EMERGENCY";
            Host.Evaluate(field, "PassiveValueSetter");
            Assert.Equal(("ID_UNPROGRAMMED", true), (field.Text, Host.Evaluate(field, "Editable")));
        }

        [Fact]
        public void TheFirstAccessoryButtonFollowsTheFirstPortableButtonAndIsLocked()
        {
            // Accessory record 0 starts with ID_UNPROGRAMMED and ID_SCAN_1 on a different button
            // code. After the setters, both of its features hold the portable button's pair and
            // neither is editable.
            Codeplug codeplug = Portable(Set("PortableButton", Button("ID_CONVENTIONALTOPBUTTON", "ID_EMERGENCY", "ID_TRUNKINGTOPBUTTON", "ID_VIRTUAL_PARTNER")),
                Set("AccessoryButtons", Accessory("ID_CONVENTIONALACCYORANGE", "ID_UNPROGRAMMED", "ID_SCAN_1")));
            Field conventional = At(codeplug, "PortableControl[0]/AccessoryButtons[0]/RadErgoCfgRSMlConventionalFeature_A19640");
            Field trunking = At(codeplug, "PortableControl[0]/AccessoryButtons[0]/RadErgoCfgRSMlTrunkingFeature_A19742");

            Host.RunPassiveValueSetters(codeplug);

            Assert.Equal(new[] { "ID_EMERGENCY", "ID_VIRTUAL_PARTNER" }, new[] { conventional.Text, trunking.Text });
            Assert.Equal(new object[] { false, false }, new[] { Host.Evaluate(conventional, "Editable"), Host.Evaluate(trunking, "Editable") });
        }

        /// <summary>With side-button lock on, keypad lock belongs on the top button, and not beside Emergency on a side button.</summary>
        [Theory]
        [InlineData("ID_CONVENTIONALSIDETOPBUTTON", "ID_UNPROGRAMMED", CPSErrorCodes.KEYPADCONTROLSLOCK_SELECT_ERROR_TOP_BUTTON)]
        [InlineData("ID_CONVENTIONALTOPBUTTON", "ID_EMERGENCY", CPSErrorCodes.KEYPADCONTROLSLOCK_SELECT_ERROR)]
        [InlineData("ID_CONVENTIONALTOPBUTTON", "ID_UNPROGRAMMED", null)]
        public void KeypadLockUnderSideButtonLock(string bco, string otherFeature, CPSErrorCodes? error)
        {
            // Record 0 is the button under test; record 1 is a side middle button holding
            // otherFeature. The side top button fails with the top-button code. The top button
            // fails only when Emergency sits beside it, and passes otherwise.
            Codeplug codeplug = Portable(true, "ID_ENABLED", 0, Switches(),
                Set("PortableButton", Button(bco, "ID_UNPROGRAMMED"), Button("ID_CONVENTIONALSIDEMIDDLEBUTTON", otherFeature)));
            Field feature = At(codeplug, "PortableControl[0]/PortableButton[0]/BtnGeneralConventionalFeature_A19544");

            Assert.Equal(error == null, Host.Evaluate(feature, "Valid_ItemValue", "ID_KEYPADCONTROLSLOCK"));
            Assert.Equal(error == null ? new object[0] : new object[] { error }, feature.Errors);
        }

        /// <summary>Keypad lock on a side accessory needs the MDC 1200 Dual-Pad model.</summary>
        [Theory]
        [InlineData((int)ProductModelId.MDC_1200_Subscriber_Dual_Pad, true)]
        [InlineData(0, false)]
        public void KeypadLockOnAnAccessoryNeedsTheDualPadModel(int productModel, bool valid)
        {
            // The model id reaches VirtualRadioModel through Portable's int parameter, hence the
            // cast to int. Model 0 fails.
            Codeplug codeplug = Portable(true, "ID_ENABLED", productModel, Switches(), Set("AccessoryButtons", Accessory("ID_CONVENTIONALACCY1DOT", "ID_UNPROGRAMMED")));
            Field feature = At(codeplug, "PortableControl[0]/AccessoryButtons[0]/RadErgoCfgRSMlConventionalFeature_A19640");

            Assert.Equal(valid, Host.Evaluate(feature, "Valid_ItemValue", "ID_KEYPADCONTROLSLOCK"));
            Assert.Equal(valid ? new object[0] : new object[] { CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_SIDE_BUTTONS_LOCK_CAN_NOT_BE_ENABLED___REASON__MDC_1200_SUBSCRIBER_DUAL_PADS_MUST_BE_SUPPORTED }, feature.Errors);
        }

        /// <summary>Scan on a fob conflicts with Scan on a switch, with the scan code of its own side.</summary>
        [Theory]
        [InlineData("RadErgoCfgFobConventionalFeature_A41574", CPSErrorCodes.ConConvFobFeaturesPhyDirect)]
        [InlineData("RadErgoCfgFobTrunkingFeature_A41575", CPSErrorCodes.ConTrunkFobFeaturesScanSw)]
        public void FobScanConflictsWithAScanSwitch(string name, CPSErrorCodes error)
        {
            // Only conventional position 3 holds ID_SCAN_1 and every trunking position is blank.
            // Even so, both fob sides reject ID_SCAN_1, each with its own side's code.
            Codeplug codeplug = Portable(Switches("ID_BLANK", "ID_BLANK", "ID_SCAN_1"), Set("PortableButton"), Set("AccessoryButtons", Accessory("ID_CONVENTIONALACCYORANGE", "ID_EMERGENCY")),
                Set("PortableConvSelectedMenuItems"), Set("PortableTrunkingSelectedMenuItems"),
                Set("SmartKeyFobButtons", L("RadErgoCfgFobConventionalFeature_A41574", "ID_UNPROGRAMMED") + L("RadErgoCfgFobTrunkingFeature_A41575", "ID_UNPROGRAMMED")));
            Field feature = At(codeplug, "PortableControl[0]/SmartKeyFobButtons[0]/" + name);

            Assert.Equal(false, Host.Evaluate(feature, "Valid_ItemValue", "ID_SCAN_1"));
            Assert.Equal(new object[] { error }, feature.Errors);
        }

        /// <summary>
        /// Built without Portable, so paths start at KMButton[0]. Only the dual-radio selection
        /// varies. The conventional side gets a feature but no button code.
        /// </summary>
        private static Codeplug KMButton(string dualRadio, string conventional, string trunking) => Load(Version,
            Set("RadioWide", L("RadWideDualRadioSelection_A42236", dualRadio)),
            Set("RadioErgonomicsWide", F("RadErgoWideControlHeadMultiControlHead_A8550", "Bool", false) + L("RadErgoWideControlHeadMultipleControlHeadStyle_A8561", "ID_ONEACTIVE")),
            Set("TrunkingEmergencyProfiles", L("EmergencyExitControl_43341", "ID_CONSOLE_ONLY")),
            Set("KMButton", L("RadErgoCfgKMConventionalKMButtonFeature_A19646", conventional)
                + L("RadErgoCfgKMTrunkingKMButtonBCO_A19745", "ID_TRUNKINGKMSIDEMIDDLEBUTTON") + L("RadErgoCfgKMTrunkingKMButtonFeature_A19746", trunking)));

        /// <summary>Radio swap needs a second radio; on the trunking side it needs the conventional one too.</summary>
        [Theory]
        [InlineData("ID_STANDALONERADIO", "RadErgoCfgKMConventionalKMButtonFeature_A19646", "ID_RADIOSWAP", CPSErrorCodes.MenuCPSConstraintValueConditionError108100106)]
        [InlineData("ID_PRIMARYRADIO", "RadErgoCfgKMConventionalKMButtonFeature_A19646", "ID_RADIOSWAP", null)]
        [InlineData("ID_PRIMARYRADIO", "RadErgoCfgKMTrunkingKMButtonFeature_A19746", "ID_RADIOSWAP", CPSErrorCodes.MenuCPSConstraintValueConditionError108100203)]
        [InlineData("ID_STANDALONERADIO", "RadErgoCfgKMTrunkingKMButtonFeature_A19746", "ID_EMERGENCYSUPERVISORCLEAR", CPSErrorCodes.MenuCPSConstraintValueConditionError108100207)]
        public void KMButtonFeatures(string dualRadio, string name, string value, CPSErrorCodes? error)
        {
            // Both features start unprogrammed. Trunking radio swap beside a primary radio fails
            // with 108100203 while the conventional side is unprogrammed. Conventional radio swap
            // fails only on a standalone radio.
            Field field = At(KMButton(dualRadio, "ID_UNPROGRAMMED", "ID_UNPROGRAMMED"), "KMButton[0]/" + name);

            Assert.Equal(error == null, Host.Evaluate(field, "Valid_ItemValue", value));
            Assert.Equal(error == null ? new object[0] : new object[] { error }, field.Errors);
        }

        [Fact]
        public void TheKMTrunkingButtonTakesTheConventionalAuxControlBesideASecondRadio()
        {
            // The trunking feature starts unprogrammed, and the setter copies the conventional
            // ID_AUXCONTROL1 onto it.
            Field trunking = At(KMButton("ID_PRIMARYRADIO", "ID_AUXCONTROL1", "ID_UNPROGRAMMED"), "KMButton[0]/RadErgoCfgKMTrunkingKMButtonFeature_A19746");

            Host.Evaluate(trunking, "PassiveValueSetter");

            Assert.Equal("ID_AUXCONTROL1", trunking.Text);
        }

        /// <summary>The down arrow button's functions follow the up button's and are neither editable nor applicable.</summary>
        [Fact]
        public void TheDownArrowButtonFollowsTheUpButton()
        {
            const string primary = "BtnSideUpDownArrowButtonPrimaryFunction_A41568", secondary = "BtnSideUpDownArrowButtonSecondaryFunction_A41592";
            // Record 0 is the up button with ID_CHANNELUP and ID_ZONEUP; record 1, the down
            // button, starts blank. After the setters the down button holds ID_CHANNELDOWN and
            // ID_ZONEDOWN, and the up button is unchanged.
            Codeplug codeplug = Portable(Set("PortableSideUpDownArrowButton", L(primary, "ID_CHANNELUP") + L(secondary, "ID_ZONEUP"), L(primary, "ID_BLANK") + L(secondary, "ID_BLANK")));

            Host.RunPassiveValueSetters(codeplug);

            Field down = At(codeplug, "PortableControl[0]/PortableSideUpDownArrowButton[1]/" + primary);
            Assert.Equal(new[] { "ID_CHANNELUP", "ID_CHANNELDOWN", "ID_ZONEDOWN" },
                new[] { At(codeplug, "PortableControl[0]/PortableSideUpDownArrowButton[0]/" + primary).Text, down.Text, At(codeplug, "PortableControl[0]/PortableSideUpDownArrowButton[1]/" + secondary).Text });
            Assert.Equal(new object[] { false, false }, new[] { Host.Evaluate(down, "Editable"), Host.Evaluate(down, "Applicable") });
        }

        [Fact]
        public void TheUpArrowButtonMayNotHoldOneFunctionTwice()
        {
            // The secondary already holds ID_VOLUMEUP, so offering it for the primary fails with
            // 112500101.
            Codeplug codeplug = Portable(Set("PortableSideUpDownArrowButton",
                L("BtnSideUpDownArrowButtonPrimaryFunction_A41568", "ID_CHANNELUP") + L("BtnSideUpDownArrowButtonSecondaryFunction_A41592", "ID_VOLUMEUP")));
            Field primary = At(codeplug, "PortableControl[0]/PortableSideUpDownArrowButton[0]/BtnSideUpDownArrowButtonPrimaryFunction_A41568");

            Assert.Equal(false, Host.Evaluate(primary, "Valid_ItemValue", "ID_VOLUMEUP"));
            Assert.Equal(new object[] { CPSErrorCodes.MenuCPSConstraintValueConditionError112500101 }, primary.Errors);
        }

        [Fact]
        public void AProgrammableButtonTakesTheFeatureOfTheKeypadButtonOfItsKey()
        {
            const string bco = "RadErgoCfgSignalIndependentProductIndependentProgrammableButtonBCO_A19757";
            const string feature = "RadErgoCfgSignalIndependentProductIndependentProgrammableButtonFeature_A19758";
            // The keypad maps ID_KEY2 to ID_SCAN_1 and has no record for ID_KEY1. Both
            // programmable records start blank.
            Codeplug codeplug = Portable(
                Set("PortableKeypadButton", L("RadErgCtrlKeypadGeneralKeypadBCO_A41070", "ID_KEY2") + L("RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071", "ID_SCAN_1")),
                Set("PortableSignalIndependentProductIndependentProgrammableButtonList", L(bco, "ID_KEY1") + L(feature, "ID_BLANK"), L(bco, "ID_KEY2") + L(feature, "ID_BLANK")));

            // Only record 0's feature is passed to the setter. Even so, record 1 ends with
            // ID_SCAN_1 while record 0 stays blank, so one call fills the list by key.
            Host.Evaluate(At(codeplug, "PortableControl[0]/PortableSignalIndependentProductIndependentProgrammableButtonList[0]/" + feature), "PassiveValueSetter");

            Assert.Equal(new[] { "ID_BLANK", "ID_SCAN_1" }, ((RecordSet)codeplug.Find("PortableControl[0]/PortableSignalIndependentProductIndependentProgrammableButtonList"))
                .Records.Select(r => ((Field)r.GetChild(feature)).Text));
        }
    }
}
