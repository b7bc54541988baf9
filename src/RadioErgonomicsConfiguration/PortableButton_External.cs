/*
 * Checks proposed values for a portable button's conventional and trunking feature fields. Each
 * static method receives the field node (self) and the proposed value string, and returns whether
 * that value may be kept. Each method moves from self to its button record and to shared records:
 * the first PortableControl record, its Switches record, the selected-menu sets and radio-wide
 * settings. It then compares the proposed value with what other buttons, accessory buttons, key
 * fob buttons, switch positions or menu items already hold. A value that matches no rule branch is
 * accepted, and each rejection sends exactly one error code through SendInvalidError on self
 * before returning false. The methods keep no state and only read configuration fields.
 */
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Utility;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    /// <summary>
    /// The class holds only static check methods and no fields, so each check reads the
    /// configuration afresh and none depends on another having run first.
    /// </summary>
    [ConstraintSettingClass("PortableButton", ConstraintLevel.FIELD)]
    class PortableButton_External
    {
        #region ConConventionalPortableFeaturesSelect
        /// <summary>
        /// Checks a proposed conventional feature. Man-down clear needs the emergency man-down
        /// trigger to be other than disabled. RAB1 and RAB2 are refused on record number 1 while
        /// the radio lock flag is on. Talkaround/direct and scan are refused when a switch position
        /// or selected menu item already holds them. Any other value passes, and only the first
        /// failing rule sends an error.
        /// </summary>
        [HostNode("Valid_ItemValue", "BtnGeneralConventionalFeature_A19544")]
        [ReferSet("EmergencyWide")]
        [ReferSet("RadioWide")]
        [ReferSet("RadioErgonomicsWide")]
        public static bool ConConventionalPortableFeaturesSelect(INode self, string value)
        {
            // Index 0 is read with no count check, so the PortableControl set must hold at least
            // one record; switches and menu sets below are children of this record.
            IRecord portableControl = ((INodePath)self).GetRecSetOfTopLevel("PortableControl")[0];
            // self is a field inside the button record, so its parent is the record whose feature
            // is being chosen.
            IRecord portableButton = (IRecord)self.Parent;

            // The record number identifies which button this is; in this method only the RAB
            // branch tests it, against 1.
            int portb_ind = portableButton.RecNum;
            var portableButtonBCO = ((INodePath)portableButton).GetField("BtnGeneralConventionalBCO_A19543");
            var portableButtonParent = portableButton.Parent;
            // Switches is read as a single record: all ten switch position fields, five
            // conventional and five trunking, come from its first record.
            var switches = (IRecord)((IRecSet)portableControl.GetChild("Switches"))[0];
            // Each as-cast yields null if the field is not a list field, so the later .Value reads
            // require every named switch field to exist with that type.
            IListField switchConventionalSwitchesPosition1 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            IListField switchConventionalSwitchesPosition2 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition2_A7735") as IListField;
            IListField switchConventionalSwitchesPosition3 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            IListField switchConventionalSwitchesPosition4 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition4_A21530") as IListField;
            IListField switchConventionalSwitchesPosition5 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition5_A21531") as IListField;

            IListField switchTrunkingSwitchesPosition1 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition1_A9466") as IListField;
            IListField switchTrunkingSwitchesPosition2 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition2_A9467") as IListField;
            IListField switchTrunkingSwitchesPosition3 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition3_A9468") as IListField;
            IListField switchTrunkingSwitchesPosition4 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition4_A21534") as IListField;
            IListField switchTrunkingSwitchesPosition5 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition5_A21535") as IListField;

            // Either menu set may be absent, which is why each loop over them below first checks
            // for null and a nonzero TotalNum.
            IRecSet portableConvSelectedMenuItems = (IRecSet)portableControl.GetChild("PortableConvSelectedMenuItems");
            IRecSet portableTrunkingSelectedMenuItems = (IRecSet)portableControl.GetChild("PortableTrunkingSelectedMenuItems");

            // Each radio-wide setting is taken from record 0 of its top-level set, so those sets
            // must also hold at least one record.
            IListField emerWideManDownTrigger = ((INodePath)((INodePath)self).GetRecSetOfTopLevel("EmergencyWide")[0]).GetField("EmerWideManDownTrigger_A40001") as IListField;
            IBoolField userInformationandPasswordsRadioLock = ((INodePath)((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0]).GetField("RadWideUserInformationandPasswordsRadioLock_A8836") as IBoolField;
            var sideButtonsLock = ((INodePath)((INodePath)self).GetRecSetOfTopLevel("RadioErgonomicsWide")[0]).GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725");
            var AccessoryButtons = portableControl.GetChild("AccessoryButtons");
            var smartKeyFobButtons = portableControl.GetChild("SmartKeyFobButtons");
            // Starts as accepted, so any value outside the branches below, and any branch whose
            // rule does not trip, returns true.
            bool valid = true;

            // The branches test value, the proposed new key, and not the field's current content,
            // so the rule is judged before the change takes hold.
            if (value == BtnGeneralConventionalFeature_A19544_Lov.ID_MANDOWNCLEAR.Key)
            {
                // Example: with the trigger at the disabled key, valid becomes false and the error
                // below is sent; any other trigger key accepts man-down clear.
                valid = (emerWideManDownTrigger.Value != EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key);
                if (!valid)
                {
                    // This is the only exit from the man-down branch with an error; no later rule
                    // is checked for this value.
                    self.SendInvalidError(CPSErrorCodes.MANDOWN_CLEAR_CONFIGURE_ERROR);
                }
            }
            else if (value == BtnGeneralConventionalFeature_A19544_Lov.ID_RAB1.Key
                || value == BtnGeneralConventionalFeature_A19544_Lov.ID_RAB2.Key)
            {
                // Only record number 1 is restricted; RAB1 or RAB2 on any other record passes with
                // no further check.
                if (portb_ind == 1)
                {
                    // Accepted only while the radio lock flag is false; with the flag true the
                    // value is refused with the error below.
                    valid = userInformationandPasswordsRadioLock.Value == false;
                    if (!valid)
                    {
                        self.SendInvalidError(CPSErrorCodes.RAB_PORTACCONTROL_CONFIGURE_ERROR);
                    }
                }
            }
            else if (value == BtnGeneralConventionalFeature_A19544_Lov.ID_TALKAROUNDDIRECT.Key)
            {
                // Refused when any of the five conventional switch positions already holds
                // talkaround/direct; trunking positions are not consulted in this branch. Example:
                // position 3 at talkaround/direct makes the OR true and valid false.
                valid = !(switchConventionalSwitchesPosition1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TALKAROUNDDIRECT.Key ||
                    switchConventionalSwitchesPosition2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_TALKAROUNDDIRECT.Key ||
                    switchConventionalSwitchesPosition3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_TALKAROUNDDIRECT.Key ||
                    switchConventionalSwitchesPosition4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_TALKAROUNDDIRECT.Key ||
                    switchConventionalSwitchesPosition5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_TALKAROUNDDIRECT.Key);
                if (!valid)
                {
                    self.SendInvalidError(CPSErrorCodes.TALKAROUNDDIRECT_PORTACCONTROL_CONFIGURE_ERROR);
                }
                // The menu loop runs only if the switch test passed, so at most one error is sent;
                // it looks for the DIR key among the conventional selected menu items.
                if (valid && portableConvSelectedMenuItems != null && portableConvSelectedMenuItems.TotalNum != 0)
                {
                    foreach (IRecord item in portableConvSelectedMenuItems)
                    {
                        // Each menu item record must carry this list field, because its Value is
                        // read without a null check.
                        var dispMenuConventionalSelectedMenuItems = ((INodePath)item).GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                        if (dispMenuConventionalSelectedMenuItems.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_DIR.Key)
                        {
                            valid = false;
                            self.SendInvalidError(CPSErrorCodes.TALKAROUNDDIRECT_IN_CONV_PORT_SELECTED_MENU);
                            // Stops at the first match: one error is enough, and valid cannot turn
                            // true again.
                            break;
                        }
                    }
                }
            }
            else if (value == BtnGeneralConventionalFeature_A19544_Lov.ID_SCAN_1.Key)
            {
                // Scan is tested across all ten positions, conventional and trunking, unlike
                // talkaround, which looks at conventional positions only. Example: trunking
                // position 5 at scan alone is enough to refuse.
                valid = !(switchConventionalSwitchesPosition1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SCAN_1.Key ||
                     switchConventionalSwitchesPosition2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_SCAN_1.Key ||
                     switchConventionalSwitchesPosition3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_SCAN_1.Key ||
                     switchConventionalSwitchesPosition4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_SCAN_1.Key ||
                     switchConventionalSwitchesPosition5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_SCAN_1.Key ||
                     switchTrunkingSwitchesPosition1.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_SCAN_1.Key ||
                     switchTrunkingSwitchesPosition2.Value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_SCAN_1.Key ||
                     switchTrunkingSwitchesPosition3.Value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_SCAN_1.Key ||
                     switchTrunkingSwitchesPosition4.Value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_SCAN_1.Key ||
                     switchTrunkingSwitchesPosition5.Value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_SCAN_1.Key);
                // A switch hit sends the switch error and skips both menu loops, because they are
                // gated on valid.
                if (!valid)
                {
                    self.SendInvalidError(CPSErrorCodes.SCAN_SWITCH_PORTACCONTROL_CONFIGURE_ERROR);
                }

                // The menu checks follow only when no switch holds scan. A hit in the conventional
                // menus also skips the trunking menus, because that loop is gated on valid as
                // well.
                if (valid)
                {
                    if (portableConvSelectedMenuItems != null && portableConvSelectedMenuItems.TotalNum != 0)
                    {
                        foreach (IRecord item in portableConvSelectedMenuItems)
                        {
                            var dispMenuConventionalSelectedMenuItems = ((INodePath)item).GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                            if (dispMenuConventionalSelectedMenuItems.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_SCAN.Key)
                            {
                                valid = false;
                                self.SendInvalidError(CPSErrorCodes.SCAN_IN_PORT_SELECTED_MENU);
                                break;
                            }
                        }
                    }

                    // Trunking selected menu items are read through their own field and list, but
                    // a hit raises the same error code as a conventional menu hit.
                    if (valid && portableTrunkingSelectedMenuItems != null && portableTrunkingSelectedMenuItems.TotalNum != 0)
                    {
                        foreach (IRecord item in portableTrunkingSelectedMenuItems)
                        {
                            var dispMenuTrunkingSelectedMenuItems = ((INodePath)item).GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                            if (dispMenuTrunkingSelectedMenuItems.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_SCAN.Key)
                            {
                                valid = false;
                                self.SendInvalidError(CPSErrorCodes.SCAN_IN_PORT_SELECTED_MENU);
                                break;
                            }
                        }
                    }
                }
            }
            // Returns true unless exactly one rule tripped above and sent its error.
            return valid;
        }
        #endregion

        #region ConConventionalPortableFeaturesSelectSideButtonsLock
        /// <summary>
        /// Guards the choice of keypad controls lock while the advanced side buttons lock flag is
        /// on. The button's BCO must be the conventional top button, or the radio model must match
        /// the model tested through UtilityMack. Then no other non-top button and no accessory
        /// button outside the orange accessory key may carry emergency. With the flag off, or with
        /// any other value, the method accepts.
        /// </summary>
        [HostNode("Valid_ItemValue", "BtnGeneralConventionalFeature_A19544")]
        [ReferSet("RadioErgonomicsWide")]
        [ReferSet("VirtualRadioModel")]
        public static bool ConConventionalPortableFeaturesSelectSideButtonsLock(INode self, string value)
        {
            IRecord portableControl = ((INodePath)self).GetRecSetOfTopLevel("PortableControl")[0];
            IRecord portableButton = (IRecord)self.Parent;

            int portb_ind = portableButton.RecNum;
            // The BCO is cast to a list field because its Value decides below whether this is the
            // top button.
            IListField portableButtonBCO = ((INodePath)portableButton).GetField("BtnGeneralConventionalBCO_A19543") as IListField;
            // The set holding all portable button records, walked below to compare this button
            // with its siblings.
            IRecSet portableButtonParent = ((INode)portableButton).Parent as IRecSet;

            // The side buttons lock flag must be a bool field on record 0 of RadioErgonomicsWide,
            // since its Value is read directly.
            IBoolField sideButtonsLock = ((INodePath)((INodePath)self).GetRecSetOfTopLevel("RadioErgonomicsWide")[0]).GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725") as IBoolField;
            // Accessory buttons may be absent; the loop below checks for null before walking them.
            IRecSet AccessoryButtons = (IRecSet)portableControl.GetChild("AccessoryButtons");
            // The identity record is used only in the model comparison that can stand in for the
            // top-button requirement.
            IRecord virtualRadioIdentity = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioModel");

            bool valid = true;

            // Both must hold: the proposed value is keypad controls lock and the side lock flag is
            // true. Otherwise nothing else is checked and true is returned.
            if (value == BtnGeneralConventionalFeature_A19544_Lov.ID_KEYPADCONTROLSLOCK.Key && sideButtonsLock.Value == true)
            {
                // Example: a side button on a matching model still goes on to the sibling and
                // accessory checks, while a side button on any other model goes straight to the
                // else branch and is refused.
                if (portableButtonBCO.Value == BtnGeneralConventionalBCO_A19543_Lov.ID_CONVENTIONALTOPBUTTON.Key ||
                     UtilityMack.IsProductModelIdEqual(ProductModelId.XTS5000_T8N_900, virtualRadioIdentity))
                {

                    // Walks every button record in the parent set, including this one; the test
                    // below skips this record.
                    foreach (IRecord otherportableButton in portableButtonParent)
                    {
                        // This is reference comparison between interface references, so only this
                        // exact record is skipped. That matters because its feature field may
                        // still hold an old value such as emergency.
                        if (otherportableButton != portableButton)
                        {
                            var otherBcoFeature = ((INodePath)otherportableButton).GetField("BtnGeneralConventionalBCO_A19543") as IListField;
                            var otherButtonFeature = ((INodePath)otherportableButton).GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                            // A sibling conflicts only when its BCO is not the top button and its
                            // feature is emergency; a top button carrying emergency may coexist
                            // with keypad lock.
                            if (otherBcoFeature.Value != BtnGeneralConventionalBCO_A19543_Lov.ID_CONVENTIONALTOPBUTTON.Key && otherButtonFeature.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_EMERGENCY.Key)
                            {
                                valid = false;
                                self.SendInvalidError(CPSErrorCodes.KEYPADCONTROLSLOCK_SELECT_ERROR);
                                break;
                            }
                        }
                    }

                    // Accessory buttons are checked only if no sibling conflict was found and the
                    // set exists.
                    if (valid && AccessoryButtons != null)
                    {
                        foreach (IRecord accRecord in AccessoryButtons)
                        {
                            var accyOrangeBCO = ((INodePath)accRecord).GetField("RadErgoCfgRSMConventionalBCO_A19639") as IListField;
                            var accyOrangeFeature = ((INodePath)accRecord).GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField;
                            // An accessory record conflicts when its BCO is not the orange
                            // accessory key and its feature is emergency; emergency on the orange
                            // key is allowed.
                            if (accyOrangeBCO.Value != RadErgoCfgRSMConventionalBCO_A19639_Lov.ID_CONVENTIONALACCYORANGE.Key && accyOrangeFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_EMERGENCY.Key)
                            {
                                valid = false;
                                self.SendInvalidError(CPSErrorCodes.KEYPADCONTROLSLOCK_SELECT_ERROR_ACC_BUTTON);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Keypad lock on a non-top button of a non-matching model is refused with the
                    // top-button error, and no sibling or accessory check runs.
                    valid = false;
                    self.SendInvalidError(CPSErrorCodes.KEYPADCONTROLSLOCK_SELECT_ERROR_TOP_BUTTON);
                }
            }
            return valid;
        }
        #endregion

        #region ConConventionalPortableFeaturesSelectEmergency
        /// <summary>
        /// Emergency-side counterpart of the keypad lock rule. While side buttons lock is on and
        /// this button is not the conventional top button, emergency is refused if keypad controls
        /// lock is already on another button, on an accessory button outside the orange key, on any
        /// smart key fob button while the Bluetooth option is on, or on any conventional switch
        /// position. The checks run in that order, and the first hit ends the method with its own
        /// error.
        /// </summary>
        [HostNode("Valid_ItemValue", "BtnGeneralConventionalFeature_A19544")]
        [ReferSet("RadioErgonomicsWide")]
        [ReferSet("VirtualRadioOptions")]
        public static bool ConConventionalPortableFeaturesSelectEmergency(INode self, string value)
        {
            IRecord portableControl = ((INodePath)self).GetRecSetOfTopLevel("PortableControl")[0];
            IRecord portableButton = (IRecord)self.Parent;
            int portb_ind = portableButton.RecNum;
            // The BCO is read so that a top button can be let through without any check.
            IListField portableButtonBCO = ((INodePath)portableButton).GetField("BtnGeneralConventionalBCO_A19543") as IListField;
            // Sibling button records come from the same parent set that the keypad lock check
            // walks.
            IRecSet portableButtonParent = ((INode)portableButton).Parent as IRecSet;

            IBoolField sideButtonsLock = ((INodePath)((INodePath)self).GetRecSetOfTopLevel("RadioErgonomicsWide")[0]).GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725") as IBoolField;
            IRecSet AccessoryButtons = (IRecSet)portableControl.GetChild("AccessoryButtons");
            // Key fob buttons may be absent and are consulted only when the Bluetooth option flag
            // is true.
            IRecSet smartKeyFobButtons = (IRecSet)portableControl.GetChild("SmartKeyFobButtons");
            var switches = (IRecord)((IRecSet)portableControl.GetChild("Switches"))[0];
            IListField switchConventionalSwitchesPosition1 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            IListField switchConventionalSwitchesPosition2 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition2_A7735") as IListField;
            IListField switchConventionalSwitchesPosition3 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            IListField switchConventionalSwitchesPosition4 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition4_A21530") as IListField;
            IListField switchConventionalSwitchesPosition5 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition5_A21531") as IListField;

            IListField switchTrunkingSwitchesPosition1 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition1_A9466") as IListField;
            IListField switchTrunkingSwitchesPosition2 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition2_A9467") as IListField;
            IListField switchTrunkingSwitchesPosition3 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition3_A9468") as IListField;
            IListField switchTrunkingSwitchesPosition4 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition4_A21534") as IListField;
            IListField switchTrunkingSwitchesPosition5 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition5_A21535") as IListField;

            // The Bluetooth flag is read from the VirtualRadioOptions identity option record
            // rather than from a top-level set.
            IBoolField bluetoothEnable = ((INodePath)((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions")).GetField("RadInfoLabtoolBluetooth_A37042") as IBoolField;

            bool valid = true;

            // A top button may take emergency freely, which matches the keypad lock check allowing
            // emergency on top buttons.
            if (value == BtnGeneralConventionalFeature_A19544_Lov.ID_EMERGENCY.Key && sideButtonsLock.Value == true &&
                portableButtonBCO.Value != BtnGeneralConventionalBCO_A19543_Lov.ID_CONVENTIONALTOPBUTTON.Key)
            {
                // Unlike the keypad lock check, a sibling here conflicts on its feature alone,
                // whatever its own BCO is; only this record itself is skipped, by reference.
                foreach (IRecord otherportableButton in portableButtonParent)
                {
                    if (otherportableButton != portableButton)
                    {
                        var otherButtonFeature = ((INodePath)otherportableButton).GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                        if (otherButtonFeature.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_KEYPADCONTROLSLOCK.Key)
                        {
                            valid = false;
                            self.SendInvalidError(CPSErrorCodes.PORTABLEBUTTON_EMERGENCY_SELECT_ERROR);
                            break;
                        }
                    }
                }

                // Reached only when no sibling held keypad lock, and only if the accessory set
                // exists.
                if (valid && AccessoryButtons != null)
                {
                    foreach (IRecord accRecord in AccessoryButtons)
                    {
                        var accyOrangeFeature = ((INodePath)accRecord).GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField;
                        var accyOrangeBCO = ((INodePath)accRecord).GetField("RadErgoCfgRSMConventionalBCO_A19639") as IListField;
                        // Inverse pairing of the accessory check in the keypad lock method: keypad
                        // lock on an accessory key other than the orange one blocks emergency
                        // here.
                        if (accyOrangeFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_KEYPADCONTROLSLOCK.Key && accyOrangeBCO.Value != RadErgoCfgRSMConventionalBCO_A19639_Lov.ID_CONVENTIONALACCYORANGE.Key)
                        {
                            valid = false;
                            self.SendInvalidError(CPSErrorCodes.SMARTKEYFOB_EMERGENCY_SELECT_ERROR);
                            break;
                        }
                    }
                }

                // Fob records are tested on their feature alone, with no BCO condition. Example:
                // with Bluetooth on, any fob set to keypad lock refuses emergency; with Bluetooth
                // off, fobs are ignored.
                if (valid && bluetoothEnable.Value && smartKeyFobButtons != null)
                {
                    foreach (IRecord fobRecord in smartKeyFobButtons)
                    {
                        var fobOrangeFeature = ((INodePath)fobRecord).GetField("RadErgoCfgFobConventionalFeature_A41574") as IListField;
                        if (fobOrangeFeature.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_KEYPADCONTROLSLOCK.Key)
                        {
                            valid = false;
                            self.SendInvalidError(CPSErrorCodes.BT_SMARTKEYFOB_EMERGENCY_SELECT_ERROR);
                            break;
                        }
                    }
                }

                // The switch test is the last check and runs only after every earlier check
                // passed.
                if (valid)
                {
                    // Only the five conventional switch positions are checked for keypad lock in
                    // this method.
                    if (switchConventionalSwitchesPosition1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_KEYPADCONTROLSLOCK.Key ||
                     switchConventionalSwitchesPosition2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_KEYPADCONTROLSLOCK.Key ||
                     switchConventionalSwitchesPosition3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_KEYPADCONTROLSLOCK.Key ||
                     switchConventionalSwitchesPosition4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_KEYPADCONTROLSLOCK.Key ||
                     switchConventionalSwitchesPosition5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_KEYPADCONTROLSLOCK.Key)
                    {
                        valid = false;
                        self.SendInvalidError(CPSErrorCodes.SWITCH_KEYPADCONTROLSLOCK_EMERGENCY_SELECT_ERROR);
                    }
                }
            }
            return valid;
        }
        #endregion

        #region ConTrunkingPortableFeaturesSelect
        /// <summary>
        /// Checks a proposed trunking feature. Man-down clear and scan follow the same rules as the
        /// conventional check, with BTN-prefixed error codes. Zone, Bluetooth, transmit inhibit,
        /// volume and channel features must equal the same feature on this button's conventional
        /// field. Emergency supervisor clear needs a supervisor exit profile and the side middle
        /// button, and priority dispatch is refused on the top button.
        /// </summary>
        [HostNode("Valid_ItemValue", "BtnTrunkingPortableButtonFeature_A19546")]
        [ReferSet("EmergencyWide")]
        [ReferSet("RadioErgonomicsWide")]
        [ReferSet("TrunkingEmergencyProfiles")]
        public static bool ConTrunkingPortableFeaturesSelect(INode self, string value)
        {
            IRecord portableControl = ((INodePath)self).GetRecSetOfTopLevel("PortableControl")[0];
            // Sibling fields of self in the same button record: the conventional feature drives
            // the pairing rules, and the trunking BCO drives the position rules.
            IListField convButtonFeature = self.GetSibling("BtnGeneralConventionalFeature_A19544") as IListField;
            IListField trunkingBCO = self.GetSibling("BtnTrunkingPortableTrunkingBCO_A19545") as IListField;
            IListField emerWideManDownTrigger = ((INodePath)((INodePath)self).GetRecSetOfTopLevel("EmergencyWide")[0]).GetField("EmerWideManDownTrigger_A40001") as IListField;
            IRecSet portableConvSelectedMenuItems = (IRecSet)portableControl.GetChild("PortableConvSelectedMenuItems");
            IRecSet portableTrunkingSelectedMenuItems = (IRecSet)portableControl.GetChild("PortableTrunkingSelectedMenuItems");
            var switches = (IRecord)((IRecSet)portableControl.GetChild("Switches"))[0];
            IListField switchConventionalSwitchesPosition1 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            IListField switchConventionalSwitchesPosition2 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition2_A7735") as IListField;
            IListField switchConventionalSwitchesPosition3 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            IListField switchConventionalSwitchesPosition4 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition4_A21530") as IListField;
            IListField switchConventionalSwitchesPosition5 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition5_A21531") as IListField;
            IListField switchTrunkingSwitchesPosition1 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition1_A9466") as IListField;
            IListField switchTrunkingSwitchesPosition2 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition2_A9467") as IListField;
            IListField switchTrunkingSwitchesPosition3 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition3_A9468") as IListField;
            IListField switchTrunkingSwitchesPosition4 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition4_A21534") as IListField;
            IListField switchTrunkingSwitchesPosition5 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition5_A21535") as IListField;
            var sideButtonsLock = ((INodePath)((INodePath)self).GetRecSetOfTopLevel("RadioErgonomicsWide")[0]).GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725");
            var AccessoryButtons = portableControl.GetChild("AccessoryButtons");
            var smartKeyFobButtons = portableControl.GetChild("SmartKeyFobButtons");
            bool valid = true;

            // The man-down test mirrors the conventional one, reading the same trigger field but
            // sending its own error code.
            if (value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_MANDOWNCLEAR.Key)
            {
                valid = (emerWideManDownTrigger.Value != EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key);
                if (!valid)
                {
                    self.SendInvalidError(CPSErrorCodes.BTN_MANDOWN_CLEAR_CONFIGURE_ERROR);
                }
            }
            else if (value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_SCAN_1.Key)
            {
                // This is the same ten-position scan test as in the conventional check, so scan on
                // any switch position blocks the button.
                valid = !(switchConventionalSwitchesPosition1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SCAN_1.Key ||
                    switchConventionalSwitchesPosition2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_SCAN_1.Key ||
                    switchConventionalSwitchesPosition3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_SCAN_1.Key ||
                    switchConventionalSwitchesPosition4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_SCAN_1.Key ||
                    switchConventionalSwitchesPosition5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_SCAN_1.Key ||
                    switchTrunkingSwitchesPosition1.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_SCAN_1.Key ||
                    switchTrunkingSwitchesPosition2.Value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_SCAN_1.Key ||
                    switchTrunkingSwitchesPosition3.Value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_SCAN_1.Key ||
                    switchTrunkingSwitchesPosition4.Value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_SCAN_1.Key ||
                    switchTrunkingSwitchesPosition5.Value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_SCAN_1.Key);
                // A switch hit sends the switch error; only when no switch holds scan are the menu
                // sets examined.
                if (!valid)
                {
                    self.SendInvalidError(CPSErrorCodes.BTN_SCAN_SWITCH_PORTACCONTROL_CONFIGURE_ERROR);
                }
                else if (valid)
                {
                    if (portableConvSelectedMenuItems != null && portableConvSelectedMenuItems.TotalNum != 0)
                    {
                        foreach (IRecord item in portableConvSelectedMenuItems)
                        {
                            var dispMenuConventionalSelectedMenuItems = ((INodePath)item).GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                            if (dispMenuConventionalSelectedMenuItems.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_SCAN.Key)
                            {
                                valid = false;
                                self.SendInvalidError(CPSErrorCodes.BTN_SCAN_IN_PORT_SELECTED_MENU);
                                break;
                            }
                        }
                    }

                    // The trunking menu loop is skipped once a conventional menu item already
                    // holds scan, so a single error is sent.
                    if (valid && portableTrunkingSelectedMenuItems != null && portableTrunkingSelectedMenuItems.TotalNum != 0)
                    {
                        foreach (IRecord item in portableTrunkingSelectedMenuItems)
                        {
                            var dispMenuTrunkingSelectedMenuItems = ((INodePath)item).GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                            if (dispMenuTrunkingSelectedMenuItems.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_SCAN.Key)
                            {
                                valid = false;
                                self.SendInvalidError(CPSErrorCodes.BTN_SCAN_IN_PORT_SELECTED_MENU);
                                break;
                            }
                        }
                    }
                }
            }
            else if (value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_ZONEBANKUP.Key)
            {
                // Each pairing branch accepts only when this button's conventional feature already
                // holds the matching feature. Example: trunking zone bank up with conventional
                // volume up is refused with the zone bank up error; with conventional zone bank up
                // it passes.
                if (convButtonFeature.Value != BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKUP.Key)
                {
                    valid = false;
                    self.SendInvalidError(CPSErrorCodes.BTN_ERGO_ZONEBANKUP_DIFF_ERROR);
                }
            }
            else if (value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_ZONEBANKDOWN.Key)
            {
                if (convButtonFeature.Value != BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKDOWN.Key)
                {
                    valid = false;
                    self.SendInvalidError(CPSErrorCodes.BTN_ERGO_ZONEBANKDOWN_DIFF_ERROR);
                }
            }
            else if (value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_ZONEUP.Key)
            {
                if (convButtonFeature.Value != BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEUP.Key)
                {
                    valid = false;
                    self.SendInvalidError(CPSErrorCodes.BTN_ERGO_ZONEUP_DIFF_ERROR);
                }
            }
            else if (value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_ZONEDOWN.Key)
            {
                if (convButtonFeature.Value != BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEDOWN.Key)
                {
                    valid = false;
                    self.SendInvalidError(CPSErrorCodes.BTN_ERGO_ZONEDOWN_DIFF_ERROR);
                }
            }
            else if (value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHHEADSETPTT.Key)
            {
                // The Bluetooth features follow the same rule: the conventional field must already
                // carry the same Bluetooth function.
                if (convButtonFeature.Value != BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHHEADSETPTT.Key)
                {
                    valid = false;
                    self.SendInvalidError(CPSErrorCodes.BTN_ERGO_BLUETOOTHHEADSETPTT_DIFF_ERROR);
                }
            }
            else if (value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHAUDIOREROUTE.Key)
            {
                if (convButtonFeature.Value != BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHAUDIOREROUTE.Key)
                {
                    valid = false;
                    self.SendInvalidError(CPSErrorCodes.BTN_ERGO_BLUETOOTHAUDIOREROUTE_DIFF_ERROR);
                }
            }
            else if (value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHCONFIGURATION.Key)
            {
                if (convButtonFeature.Value != BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHCONFIGURATION.Key)
                {
                    valid = false;
                    self.SendInvalidError(CPSErrorCodes.BTN_ERGO_BLUETOOTHCONFIGURATION_DIFF_ERROR);
                }
            }
            else if (value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHONOFF.Key)
            {
                if (convButtonFeature.Value != BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHONOFF.Key)
                {
                    valid = false;
                    self.SendInvalidError(CPSErrorCodes.BTN_ERGO_BLUETOOTHONOFF_DIFF_ERROR);
                }
            }
            else if (value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHDISCOVERABLEONOFF.Key)
            {
                if (convButtonFeature.Value != BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHDISCOVERABLEONOFF.Key)
                {
                    valid = false;
                    self.SendInvalidError(CPSErrorCodes.BTN_ERGO_BLUETOOTHDISCOVERABLEONOFF_DIFF_ERROR);
                }
            }
            else if (value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHINQUIRYONOFF.Key)
            {
                if (convButtonFeature.Value != BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHINQUIRYONOFF.Key)
                {
                    valid = false;
                    self.SendInvalidError(CPSErrorCodes.BTN_ERGO_BLUETOOTHINQUIRYONOFF_DIFF_ERROR);
                }
            }
            else if (value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_TXINHIBIT.Key)
            {
                // Transmit inhibit, volume and channel steps are paired the same way, each with
                // its own error code.
                if (convButtonFeature.Value != BtnGeneralConventionalFeature_A19544_Lov.ID_TXINHIBIT.Key)
                {
                    valid = false;
                    self.SendInvalidError(CPSErrorCodes.BTN_ERGO_TXINHIBIT_DIFF_ERROR);
                }
            }
            else if (value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_VOLUMEUP.Key)
            {
                if (convButtonFeature.Value != BtnGeneralConventionalFeature_A19544_Lov.ID_VOLUMEUP.Key)
                {
                    valid = false;
                    self.SendInvalidError(CPSErrorCodes.BTN_ERGO_VOLUMEUP_DIFF_ERROR);
                }
            }
            else if (value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_VOLUMEDOWN.Key)
            {
                if (convButtonFeature.Value != BtnGeneralConventionalFeature_A19544_Lov.ID_VOLUMEDOWN.Key)
                {
                    valid = false;
                    self.SendInvalidError(CPSErrorCodes.BTN_ERGO_VOLUMEDOWN_DIFF_ERROR);
                }
            }
            else if (value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_CHANNELUP.Key)
            {
                if (convButtonFeature.Value != BtnGeneralConventionalFeature_A19544_Lov.ID_CHANNELUP.Key)
                {
                    valid = false;
                    self.SendInvalidError(CPSErrorCodes.BTN_ERGO_CHANNELUP_DIFF_ERROR);
                }
            }
            else if (value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_CHANNELDOWN.Key)
            {
                if (convButtonFeature.Value != BtnGeneralConventionalFeature_A19544_Lov.ID_CHANNELDOWN.Key)
                {
                    valid = false;
                    self.SendInvalidError(CPSErrorCodes.BTN_ERGO_CHANNELDOWN_DIFF_ERROR);
                }
            }
            else if (value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_EMERGENCYSUPERVISORCLEAR.Key)
            {
                // Read only in this branch, because only emergency supervisor clear depends on the
                // trunking emergency profiles.
                IRecSet trunkingEmgProfiles = ((INodePath)self).GetRecSetOfTopLevel("TrunkingEmergencyProfiles");

                // Starts false and turns true on any profile whose exit control is supervisor. The
                // loop never stops early, and an empty set leaves valid false.
                valid = false;
                foreach (IRecord record in trunkingEmgProfiles)
                {
                    // The field is fetched with GetChild and its Value read at once, so every
                    // profile must carry this list field.
                    if ((record.GetChild("EmergencyExitControl_43341") as IListField).Value == EmergencyExitControl_43341_Lov.ID_SUPERVISOR.Key)
                    {
                        valid = true;
                    }
                }

                // Both conditions must hold. Example: two profiles, one with supervisor exit
                // control, and the side middle button BCO give true; the same profiles with the
                // top button BCO give false and the error.
                valid = valid && (trunkingBCO.Value == BtnTrunkingPortableTrunkingBCO_A19545_Lov.ID_TRUNKINGSIDEMIDDLEBUTTON.Key);
                if (!valid)
                {
                    self.SendInvalidError(CPSErrorCodes.BTN_ERGO_EMG_SUP_CLR_DIFF_ERROR);
                }
            }
            else if (value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_PRIORITYDISPATCH.Key &&
                     trunkingBCO.Value == BtnTrunkingPortableTrunkingBCO_A19545_Lov.ID_TRUNKINGTOPBUTTON.Key)
            {
                // Reached only for priority dispatch on the trunking top button; priority dispatch
                // on any other BCO falls through and is accepted.
                valid = false;
                self.SendInvalidError(CPSErrorCodes.IncompatibleValue);
            }
            return valid;
        }
        #endregion

        #region ConTrunkingPortableFeaturesSelectSideButtonsLock
        /// <summary>
        /// Trunking counterpart of the conventional keypad lock check. It reads the trunking BCO
        /// and feature fields, the trunking top button and orange accessory keys, and sends
        /// BTN-prefixed error codes. The order and logic of the checks are the same.
        /// </summary>
        [HostNode("Valid_ItemValue", "BtnTrunkingPortableButtonFeature_A19546")]
        [ReferSet("RadioErgonomicsWide")]
        [ReferSet("VirtualRadioModel")]
        public static bool ConTrunkingPortableFeaturesSelectSideButtonsLock(INode self, string value)
        {
            IRecord portableControl = ((INodePath)self).GetRecSetOfTopLevel("PortableControl")[0];
            IRecord portableButton = (IRecord)self.Parent;
            // Only the trunking BCO is read here; the conventional BCO of the same button plays no
            // part in this rule.
            IListField portableButtonTrunkingBCO = ((INodePath)portableButton).GetField("BtnTrunkingPortableTrunkingBCO_A19545") as IListField;
            IRecSet portableButtonParent = ((INode)portableButton).Parent as IRecSet;

            IBoolField sideButtonsLock = ((INodePath)((INodePath)self).GetRecSetOfTopLevel("RadioErgonomicsWide")[0]).GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725") as IBoolField;
            IRecSet AccessoryButtons = (IRecSet)portableControl.GetChild("AccessoryButtons");
            IRecord virtualRadioIdentity = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioModel");

            bool valid = true;

            if (value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_KEYPADCONTROLSLOCK.Key && sideButtonsLock.Value == true)
            {
                // Being the top button, or a matching model, admits the sibling and accessory
                // checks; anything else is refused at once.
                if (portableButtonTrunkingBCO.Value == BtnTrunkingPortableTrunkingBCO_A19545_Lov.ID_TRUNKINGTOPBUTTON.Key ||
                    UtilityMack.IsProductModelIdEqual(ProductModelId.XTS5000_T8N_900, virtualRadioIdentity))
                {
                    // Sibling records are compared by reference, so only this record is skipped
                    // and its possibly stale feature cannot cause a conflict.
                    foreach (IRecord otherportableButton in portableButtonParent)
                    {
                        if (otherportableButton != portableButton)
                        {
                            var otherBcoFeature = ((INodePath)otherportableButton).GetField("BtnTrunkingPortableTrunkingBCO_A19545") as IListField;
                            var otherButtonFeature = ((INodePath)otherportableButton).GetField("BtnTrunkingPortableButtonFeature_A19546") as IListField;
                            // As in the conventional version, emergency on another trunking top
                            // button is allowed; only non-top siblings with emergency conflict.
                            if (otherBcoFeature.Value != BtnTrunkingPortableTrunkingBCO_A19545_Lov.ID_TRUNKINGTOPBUTTON.Key && otherButtonFeature.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_EMERGENCY.Key)
                            {
                                valid = false;
                                self.SendInvalidError(CPSErrorCodes.BTN_KEYPADCONTROLSLOCK_SELECT_ERROR);
                                break;
                            }
                        }
                    }

                    // The accessory scan runs only after the sibling scan passed and only when the
                    // accessory set exists.
                    if (valid && AccessoryButtons != null)
                    {
                        foreach (IRecord accRecord in AccessoryButtons)
                        {
                            // Accessory buttons are judged by their trunking BCO and trunking
                            // feature fields, not the conventional ones.
                            var accyOrangeBCO = ((INodePath)accRecord).GetField("RadErgoCfgRSMTrunkingBCO_A19741") as IListField;
                            var accyOrangeFeature = ((INodePath)accRecord).GetField("RadErgoCfgRSMlTrunkingFeature_A19742") as IListField;
                            if (accyOrangeBCO.Value != RadErgoCfgRSMTrunkingBCO_A19741_Lov.ID_TRUNKINGACCYORANGE.Key && accyOrangeFeature.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_EMERGENCY.Key)
                            {
                                valid = false;
                                self.SendInvalidError(CPSErrorCodes.BTN_KEYPADCONTROLSLOCK_SELECT_ERROR_ACC_BUTTON);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // A non-top button on a non-matching model is refused without any sibling or
                    // accessory check.
                    valid = false;
                    self.SendInvalidError(CPSErrorCodes.BTN_KEYPADCONTROLSLOCK_SELECT_ERROR_TOP_BUTTON);
                }
            }
            return valid;
        }
        #endregion

        #region ConTrunkingPortableFeaturesSelectEmergency
        /// <summary>
        /// Trunking counterpart of the conventional emergency check. It runs the same four checks
        /// in the same order, reading the trunking feature fields, the trunking fob feature and the
        /// trunking switch positions.
        /// </summary>
        [HostNode("Valid_ItemValue", "BtnTrunkingPortableButtonFeature_A19546")]
        [ReferSet("RadioErgonomicsWide")]
        [ReferSet("VirtualRadioOptions")]
        public static bool ConTrunkingPortableFeaturesSelectEmergency(INode self, string value)
        {

            IRecord portableControl = ((INodePath)self).GetRecSetOfTopLevel("PortableControl")[0];
            IRecord portableButton = (IRecord)self.Parent;
            // A trunking top button skips every check below and may take emergency freely.
            IListField portableButtonTrunkingBCO = ((INodePath)portableButton).GetField("BtnTrunkingPortableTrunkingBCO_A19545") as IListField;
            IRecSet portableButtonParent = ((INode)portableButton).Parent as IRecSet;

            IBoolField sideButtonsLock = ((INodePath)((INodePath)self).GetRecSetOfTopLevel("RadioErgonomicsWide")[0]).GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725") as IBoolField;
            IRecSet AccessoryButtons = (IRecSet)portableControl.GetChild("AccessoryButtons");
            IRecSet smartKeyFobButtons = (IRecSet)portableControl.GetChild("SmartKeyFobButtons");
            var switches = (IRecord)((IRecSet)portableControl.GetChild("Switches"))[0];
            IListField switchConventionalSwitchesPosition1 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            IListField switchConventionalSwitchesPosition2 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition2_A7735") as IListField;
            IListField switchConventionalSwitchesPosition3 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            IListField switchConventionalSwitchesPosition4 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition4_A21530") as IListField;
            IListField switchConventionalSwitchesPosition5 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition5_A21531") as IListField;

            IListField switchTrunkingSwitchesPosition1 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition1_A9466") as IListField;
            IListField switchTrunkingSwitchesPosition2 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition2_A9467") as IListField;
            IListField switchTrunkingSwitchesPosition3 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition3_A9468") as IListField;
            IListField switchTrunkingSwitchesPosition4 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition4_A21534") as IListField;
            IListField switchTrunkingSwitchesPosition5 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition5_A21535") as IListField;

            IBoolField bluetoothEnable = ((INodePath)((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions")).GetField("RadInfoLabtoolBluetooth_A37042") as IBoolField;

            bool valid = true;

            if (value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_EMERGENCY.Key && sideButtonsLock.Value == true &&
                portableButtonTrunkingBCO.Value != BtnTrunkingPortableTrunkingBCO_A19545_Lov.ID_TRUNKINGTOPBUTTON.Key)
            {
                // Any other button whose trunking feature holds keypad lock conflicts, whatever
                // its BCO; this record itself is skipped by reference.
                foreach (IRecord otherportableButton in portableButtonParent)
                {
                    if (otherportableButton != portableButton)
                    {
                        var otherButtonFeature = ((INodePath)otherportableButton).GetField("BtnTrunkingPortableButtonFeature_A19546") as IListField;
                        if (otherButtonFeature.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_KEYPADCONTROLSLOCK.Key)
                        {
                            valid = false;
                            self.SendInvalidError(CPSErrorCodes.BTN_PORTABLE_EMERGENCY_SELECT_ERROR);
                            break;
                        }
                    }
                }

                // Accessory records conflict when they hold trunking keypad lock on any key other
                // than the trunking orange key.
                if (valid && AccessoryButtons != null)
                {
                    foreach (IRecord accRecord in AccessoryButtons)
                    {
                        var accyOrangeFeature = ((INodePath)accRecord).GetField("RadErgoCfgRSMlTrunkingFeature_A19742") as IListField;
                        var accyOrangeBCO = ((INodePath)accRecord).GetField("RadErgoCfgRSMTrunkingBCO_A19741") as IListField;
                        if (accyOrangeFeature.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_KEYPADCONTROLSLOCK.Key && accyOrangeBCO.Value != RadErgoCfgRSMTrunkingBCO_A19741_Lov.ID_TRUNKINGACCYORANGE.Key)
                        {
                            valid = false;
                            self.SendInvalidError(CPSErrorCodes.BTN_SMARTKEYFOB_EMERGENCY_SELECT_ERROR);
                            break;
                        }
                    }
                }

                // Fob buttons count only while the Bluetooth option flag is true, and they are
                // judged on their trunking feature alone.
                if (valid && bluetoothEnable.Value && smartKeyFobButtons != null)
                {
                    foreach (IRecord fobRecord in smartKeyFobButtons)
                    {
                        var fobOrangeFeature = ((INodePath)fobRecord).GetField("RadErgoCfgFobTrunkingFeature_A41575") as IListField;
                        if (fobOrangeFeature.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_KEYPADCONTROLSLOCK.Key)
                        {
                            valid = false;
                            self.SendInvalidError(CPSErrorCodes.BT_BTN_SMARTKEYFOB_EMERGENCY_SELECT_ERROR);
                            break;
                        }
                    }
                }

                // Runs only if every earlier check passed, so a single error is sent at most.
                if (valid)
                {
                    // Unlike the conventional version, this last check looks at the five trunking
                    // switch positions for keypad lock.
                    if (switchTrunkingSwitchesPosition1.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_KEYPADCONTROLSLOCK.Key ||
                     switchTrunkingSwitchesPosition2.Value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_KEYPADCONTROLSLOCK.Key ||
                     switchTrunkingSwitchesPosition3.Value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_KEYPADCONTROLSLOCK.Key ||
                     switchTrunkingSwitchesPosition4.Value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_KEYPADCONTROLSLOCK.Key ||
                     switchTrunkingSwitchesPosition5.Value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_KEYPADCONTROLSLOCK.Key)
                    {
                        valid = false;
                        self.SendInvalidError(CPSErrorCodes.BTN_SWITCH_KEYPADCONTROLSLOCK_EMERGENCY_SELECT_ERROR);
                    }
                }
            }
            return valid;
        }
        #endregion

        #region conIsPortableButtonValidForVC
        /// <summary>
        /// Attached to both feature fields. It refuses voice control on any button record other
        /// than number 1 while the radio-wide voice control priority setting is disabled. For both
        /// fields the value is compared with the conventional list's voice control key. Example:
        /// priority disabled, record 2, voice control gives the error and false; record 1 with the
        /// same value passes.
        /// </summary>
        [HostNode("Valid_ItemValue", "BtnGeneralConventionalFeature_A19544")]
        [HostNode("Valid_ItemValue", "BtnTrunkingPortableButtonFeature_A19546")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Product = ProductFamily.RADIO_FEATURES, Version = "20.00.00")]
        public static bool conIsPortableButtonValidForVC(INode self, string value)
        {
            bool valid = true;
            IRecord portableButton = (IRecord)self.Parent;
            // The radio-wide record is record 0 of RadioWide, which must exist since it is indexed
            // without a check.
            var radioWide = ((INodePath)((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0]);
            var option = ((IListField)radioWide.GetField("RadWideFeaturesVoiceControlPriority"));

            // All three conditions must hold; with the priority setting at any key other than
            // disabled, voice control may sit on any record.
            if (option.Value == RadWideFeaturesVoiceControlPriority_Lov.ID_DISABLED.Key && value == BtnGeneralConventionalFeature_A19544_Lov.ID_VOICE_CONTROL.Key && portableButton.RecNum != 1)
            {
                self.SendInvalidError(CPSErrorCodes.INVALID_VC_CONFIGURATION);
                return false;
            }

            // valid is never changed in this method, so reaching here always means true.
            return valid;
        }
        #endregion

        #region conIsPortableTopSideButtonValidForVCorVP
        /// <summary>
        /// Keeps two features off button record number 1: voice control, compared with the
        /// conventional list key, and virtual partner, compared with the trunking list key. Each
        /// has its own error code. The voice control test runs first, so a value matching both keys
        /// would raise only the voice control error.
        /// </summary>
        [HostNode("Valid_ItemValue", "BtnGeneralConventionalFeature_A19544")]
        [HostNode("Valid_ItemValue", "BtnTrunkingPortableButtonFeature_A19546")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Product = ProductFamily.P25_TRUNK, Version = "20.00.00")]
        public static bool conIsPortableTopSideButtonValidForVCorVP(INode self, string value)
        {
            bool valid = true;

            IRecord portableButton = (IRecord)self.Parent;

            // Returns at once with the top-button voice control error; the virtual partner test is
            // not reached.
            if (portableButton.RecNum == 1 && value == BtnGeneralConventionalFeature_A19544_Lov.ID_VOICE_CONTROL.Key)
            {
                self.SendInvalidError(CPSErrorCodes.INVALID_VC_CONFIGURATION_TOP_BUTTON);
                return false;
            }

            // Example: record 1 with the virtual partner key is refused; the same key on record 2
            // passes.
            if (portableButton.RecNum == 1 && value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_VIRTUAL_PARTNER.Key)
            {
                self.SendInvalidError(CPSErrorCodes.VIRTUAL_CONFIG_TOP_BUTTON);
                return false;
            }

            // Reached only when neither rule applied, and valid is still true.
            return valid;
        }
        #endregion

    }
}
