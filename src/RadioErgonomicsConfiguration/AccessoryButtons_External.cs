/*
 * Validates a proposed feature value for an accessory button. One group of static checks serves
 * the conventional feature field and another serves the trunking feature field, and each check
 * returns true to accept the value. Each check finds the button's own record through the edited
 * node's parent. Most checks also reach radio-wide and portable-control records through
 * GetRecSetOfTopLevel, then compare list field values against LOV keys. On a failed rule, a method
 * reports one error code through SendInvalidError on the edited node and returns false; a value
 * that no branch matches is accepted. The methods keep no state, and the Emergency and Keypad
 * Controls Lock checks look at the same pairs of settings from opposite sides.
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
    /// Holds only static validators and no fields. Each validator receives the field node being
    /// edited and the proposed value as a string, and answers with a bool. When it rejects, it
    /// raises one error code through SendInvalidError before returning false, so a single call
    /// produces at most one message.
    /// </summary>
    [ConstraintSettingClass("AccessoryButtons", ConstraintLevel.Always)]
    public class AccessoryButtons_External
    {
        /// <summary>
        /// Making sure if a selection for  External accessory buttons is allowed or not.
        /// This is how it works:
        /// At any point of time if Emergency Wide MAN DOWN Trigger is not 'Disabled', they should be allowed to select 
        /// 'Man Down Clear' as one of the values for value only Side Button 1 and Side Button 2 respectively.
        /// </summary>
        /// <param name="self">The current CPS parameter for which Accessory Buttons constraint is to be validated.</param>
        /// <param name="value">The current value of the CPS parameter </param>
        /// <returns>true if constraint validation is successful else false.</returns>
        [HostNode("Valid_ItemValue", "RadErgoCfgRSMlConventionalFeature_A19640")]
        [ReferSet("EmergencyWide")]
        [ReferSet("RadioWide")]
        [ReferSet("RadioErgonomicsWide")]
        [ReferSet("PortableControl")]
        public static bool ConConventionalRSMFeaturesSelect(INode self, string value)
        {
            // Takes the first record of the PortableControl top-level set. The switch, menu-item
            // and button collections read below are all children of this record, so the set is
            // expected to hold at least one record.
            IRecord portableTypeRecord = ((INodePath)self).GetRecSetOfTopLevel("PortableControl")[0];
            // The edited field is expected to sit directly inside an accessory button record. That
            // record supplies the record number and the option field, and its own parent holds the
            // sibling buttons.
            IRecord accessoryButton = self.Parent as IRecord;
            // Record number of the button being edited. The RAB branch below applies its lock rule
            // only when this number is 1.
            int accessoryButtonRecNum = accessoryButton.RecNum;
            IListField accessoryButtonOption = ((INodePath)accessoryButton).GetField("RadErgoCfgRSMConventionalBCO_A19639") as IListField;
            object self1 = ((INode)accessoryButton).Parent; 
            // Radio-wide man down trigger list from the first EmergencyWide record. The Man Down
            // Clear branch only tests whether it equals the Disabled key.
            IListField portableEmerProfileType = ((INodePath)((INodePath)self).GetRecSetOfTopLevel("EmergencyWide")[0]).GetField("EmerWideManDownTrigger_A40001") as IListField;
            // Radio lock flag from the first RadioWide record. When it is true, both RAB values
            // are refused on accessory button record 1.
            IBoolField addyLookAndFeel = ((INodePath)((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0]).GetField("RadWideUserInformationandPasswordsRadioLock_A8836") as IBoolField;
            // Switches is a child set of the PortableControl record, and only its first record is
            // read. That record carries all ten switch-position fields looked up next, five
            // conventional and five trunking.
            IRecord switches = (((INode)portableTypeRecord).GetChild("Switches") as IRecSet)[0];
            // The five conventional switch positions start here. Talkaround/Direct is checked
            // against these five alone, while Scan is checked against these and the five trunking
            // positions.
            IListField conventionalSwitchesPos1 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            IListField conventionalSwitchesPos2 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition2_A7735") as IListField;
            IListField conventionalSwitchesPos3 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            IListField conventionalSwitchesPos4 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition4_A21530") as IListField;
            IListField conventionalSwitchesPos5 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition5_A21531") as IListField;
            // The five trunking switch positions, which only the Scan branch consults alongside
            // the conventional ones.
            IListField trunkingSwitchesPos1 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition1_A9466") as IListField;
            IListField trunkingSwitchesPos2 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition2_A9467") as IListField;
            IListField trunkingSwitchesPos3 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition3_A9468") as IListField;
            IListField trunkingSwitchesPos4 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition4_A21534") as IListField;
            IListField trunkingSwitchesPos5 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition5_A21535") as IListField;
            // Selected menu item sets for conventional and trunking. GetChild followed by as can
            // give null; the branches below treat a null set like an empty one and accept the
            // value.
            IRecSet conMenuItems = ((INode)portableTypeRecord).GetChild("PortableConvSelectedMenuItems") as IRecSet;
            IRecSet trkMenuItems = ((INode)portableTypeRecord).GetChild("PortableTrunkingSelectedMenuItems") as IRecSet;
            IBoolField advancedButtonPanel = ((INodePath)((INodePath)self).GetRecSetOfTopLevel("RadioErgonomicsWide")[0]).GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725") as IBoolField;
            // General portable buttons. The Zone Bank branches search these records for a matching
            // feature.
            IRecSet btnGenConv = ((INode)portableTypeRecord).GetChild("PortableButton") as IRecSet;
            IRecSet smartKeyFobButtons = ((INode)portableTypeRecord).GetChild("SmartKeyFobButtons") as IRecSet;
            // Starts as accepted, so any value that none of the branches below matches passes
            // without an error.
            bool flag = true;
            // The branches exclude one another: the value is compared against one LOV key after
            // another, and only the first matching branch runs its rule.
            if (value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_MANDOWNCLEAR.Key)
            {
                // Any trigger value other than Disabled allows Man Down Clear. For example, a
                // trigger set to any non-Disabled choice makes flag true, and no error is sent.
                flag = portableEmerProfileType.Value != EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key;
                if (!flag)
                {
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_EMERG_BUTTON_1_CAN_NOT_BE_SET_TO_MAN_DOWN_CLEAR___REASON__MAN_DOWN_IS_DISABLED_IN_THE_PROFILES);
                }
            }
            else if (value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_RAB1.Key || value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_RAB2.Key)
            {
                // RAB 1 and RAB 2 are restricted only on accessory button record 1. On any other
                // record the value passes, because flag keeps its initial true.
                if (accessoryButtonRecNum == 1)
                {
                    // Accepts only while the radio lock flag is false. With the lock set, record 1
                    // rejects both RAB values with the same error code.
                    flag = !addyLookAndFeel.Value;
                    if (!flag)
                    {
                        ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_SIDE_BUTTON_1_CAN_NOT_BE_SET_TO_RAB_1_OR_RAB_2__REASON__RADIO_USER_INFOPASSWORDS_RADIO_LOCK_IS_SET_TO_ENABLE_WITH_ADVANCED_LOOK_AND_FEEL);
                    }
                }
            }
            else if (value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_TALKAROUNDDIRECT.Key)
            {
                // Each flag is true when that conventional switch position already holds
                // Talkaround/Direct. The five keys come from separate LOV classes, one per
                // position field, so each comparison uses the key of its own field.
                bool flagSwitch1 = conventionalSwitchesPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TALKAROUNDDIRECT.Key;
                bool flagSwitch2 = conventionalSwitchesPos2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_TALKAROUNDDIRECT.Key;
                bool flagSwitch3 = conventionalSwitchesPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_TALKAROUNDDIRECT.Key;
                bool flagSwitch4 = conventionalSwitchesPos4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_TALKAROUNDDIRECT.Key;
                bool flagSwitch5 = conventionalSwitchesPos5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_TALKAROUNDDIRECT.Key;
                // Accepted only if none of the five positions match. For example, if position 3
                // holds Talkaround/Direct, flagSwitch3 is true, flag becomes false, and the switch
                // error is sent.
                flag = !flagSwitch1 && !flagSwitch2 && !flagSwitch3 && !flagSwitch4 && !flagSwitch5;
                if (!flag)
                {
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_SIDE_BUTTON_CAN_NOT_BE_SET_TO_TALKAROUND___REASON__TALKAROUND___DIRECT_IS_SELECTED_IN_VALUE_ONLY_ACCESSORY_BUTTON);
                }
                // The menu list is searched only after the switch check passed, so one call cannot
                // send both the switch error and the menu error. A null set or a TotalNum of zero
                // skips the loop and leaves the value accepted.
                if (flag && conMenuItems != null && conMenuItems.TotalNum != 0)
                {
                    foreach (var item in conMenuItems)
                    {
                        IListField menuItemSelection = ((INodePath)item).GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                        // The first menu entry equal to the Direct item rejects the value. The
                        // break stops the loop at that entry, so the error is sent once even if
                        // several entries match.
                        if (menuItemSelection.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_DIR.Key)
                        {
                            flag = false;
                            ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_SIDE_BUTTON_CAN_NOT_BE_SET_TO_TALKAROUND___REASON__TALKAROUND___DIRECT_IS_PRESENT_IN_THE_CONVENTIONAL_SELECTED_MENU_ITEM_LIST);
                            break;
                        }
                    }
                }
            }
            else if (value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_SCAN_1.Key)
            {
                // Scan is rejected if Scan 1 already sits on any of ten switch positions: flags 1
                // to 5 cover the conventional fields and 6 to 10 the trunking fields.
                bool flagSwitch1 = conventionalSwitchesPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SCAN_1.Key;
                bool flagSwitch2 = conventionalSwitchesPos2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_SCAN_1.Key;
                bool flagSwitch3 = conventionalSwitchesPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_SCAN_1.Key;
                bool flagSwitch4 = conventionalSwitchesPos4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_SCAN_1.Key;
                bool flagSwitch5 = conventionalSwitchesPos5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_SCAN_1.Key;
                bool flagSwitch6 = trunkingSwitchesPos1.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_SCAN_1.Key;
                bool flagSwitch7 = trunkingSwitchesPos2.Value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_SCAN_1.Key;
                bool flagSwitch8 = trunkingSwitchesPos3.Value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_SCAN_1.Key;
                bool flagSwitch9 = trunkingSwitchesPos4.Value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_SCAN_1.Key;
                bool flagSwitch10 = trunkingSwitchesPos5.Value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_SCAN_1.Key;
                // Example: if only trunking position 2 holds Scan 1, flagSwitch7 is true, the
                // conjunction is false, and the switch error is raised. The menu lists are then
                // skipped.
                flag = !flagSwitch1 && !flagSwitch2 && !flagSwitch3 && !flagSwitch4 && !flagSwitch5 && !flagSwitch6 && !flagSwitch7 && !flagSwitch8 && !flagSwitch9 && !flagSwitch10;
                if (!flag)
                {
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_SIDE_BUTTON_CAN_NOT_BE_SET_TO_SCAN___REASON__SCAN_IS_SELECTED_IN_VALUE_ONLY_ACCESSORY_BUTTON);
                }
                // The menu lists are consulted only when no switch position holds Scan 1, and the
                // conventional list is searched before the trunking list.
                if (flag)
                {
                    if (conMenuItems != null && conMenuItems.TotalNum != 0)
                    {
                        foreach (var item in conMenuItems)
                        {
                            IListField menuItemSelection = ((INodePath)item).GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                            // A Scan entry in the conventional list rejects the value. The break
                            // ends the search at that entry.
                            if (menuItemSelection.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_SCAN.Key)
                            {
                                flag = false;
                                ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_SIDE_BUTTON_CAN_NOT_BE_SET_TO_SCAN___REASON__SCAN_IS_PRESENT_IN_THE_CONVENTIONAL_SELECTED_MENU_ITEM_LIST);
                                break;
                            }
                        }
                    }
                    // The trunking list is searched only if the conventional list produced no
                    // match, which keeps the result to one error per call.
                    if (flag && trkMenuItems != null && trkMenuItems.TotalNum != 0)
                    {
                        foreach (var item in trkMenuItems)
                        {
                            IListField menuItemSelection = ((INodePath)item).GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                            if (menuItemSelection.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_SCAN.Key)
                            {
                                flag = false;
                                ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_SIDE_BUTTON_CAN_NOT_BE_SET_TO_SCAN___REASON__SCAN_IS_PRESENT_IN_THE_CONVENTIONAL_SELECTED_MENU_ITEM_LIST);
                                break;
                            }
                        }
                    }
                }
            }
            else if (value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_ZONEBANKUP.Key)
            {
                // When the PortableButton set is absent, the value is accepted unchanged. When the
                // set exists, the value starts rejected and is accepted as soon as a general
                // button holds Zone Bank Up.
                if (btnGenConv != null)
                {
                    flag = false;
                    // Example: three general buttons set to another feature, Zone Bank Up and
                    // another feature; the loop stops at the second record with flag true. An
                    // existing but empty set leaves flag false and sends the error.
                    foreach (var item in btnGenConv)
                    {
                        IListField btnGenConvSelection = ((INodePath)item).GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                        if (btnGenConvSelection.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKUP.Key)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_SIDE_BUTTON_CAN_NOT_BE_SET_TO_ZONE_BANK___REASON__GENERAL_BUTTON_1_DOES_NOT_HAVE_ZONE_BANK_UP_SELECTION);
                    }
                }
            }
            else if (value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_ZONEBANKDOWN.Key)
            {
                // Same structure as the Zone Bank Up branch, but it matches Zone Bank Down on the
                // general buttons. A missing set accepts, and an empty set rejects.
                if (btnGenConv != null)
                {
                    flag = false;
                    foreach (var item in btnGenConv)
                    {
                        IListField btnGenConvSelection = ((INodePath)item).GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                        if (btnGenConvSelection.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKDOWN.Key)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_SIDE_BUTTON_CAN_NOT_BE_SET_TO_ZONE_BANK___REASON__GENERAL_BUTTON_1_DOES_NOT_HAVE_ZONE_BANK_DOWN_SELECTION);
                    }
                }
            }

            // True unless one of the branches above cleared flag after sending its error.
            return flag;

        } // end of method
 
        /// <summary>
        /// Making sure if a selection for  Sidebutton Lock radio features is allowed or not.
        /// This is how it works:
        /// "If advanced side buttons lock is enabled, Keypad Controls Lock on an accessory button that is not the orange button requires MDC 1200 Subscriber Dual-Pads,
        /// and no other accessory button or side general button may have Emergency."	
        /// </summary>
        /// <param name="self">The current CPS parameter for which Accessory Buttons constraint is to be validated.</param>
        /// <param name="value">The current value of the CPS parameter </param>
        /// <returns>true if constraint validation is successful else false.</returns>
        [HostNode("Valid_ItemValue", "RadErgoCfgRSMlConventionalFeature_A19640")]
        [ReferSet("RadioErgonomicsWide")]
        [ReferSet("VirtualRadioModel")]
        public static bool ConConventionalRSMFeatureSideButtonsLock(INode self, string value)
        {
            // Only the PortableButton child of this record is used below. The sibling accessory
            // buttons come from the parent set of the edited button's record.
            IRecord portableTypeRecord = ((INodePath)self).GetRecSetOfTopLevel("PortableControl")[0];
            IRecord accessoryButton = self.Parent as IRecord;
            int accessoryButtonRecNum = accessoryButton.RecNum;            
            IListField accessoryButtonOption = ((INodePath)accessoryButton).GetField("RadErgoCfgRSMConventionalBCO_A19639") as IListField;
            // The record set that contains this button's record. Its members are compared by
            // reference against the current record to pick out the other buttons.
            IRecSet accessoryButtonRecSet = ((INode)accessoryButton).Parent as IRecSet;
            // Advanced side buttons lock flag from the first RadioErgonomicsWide record. The
            // Keypad Controls Lock rules below apply only when it is true.
            IBoolField advancedButtonPanel = ((INodePath)((INodePath)self).GetRecSetOfTopLevel("RadioErgonomicsWide")[0]).GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725") as IBoolField;
            IRecSet btnGenConv = ((INode)portableTypeRecord).GetChild("PortableButton") as IRecSet;
            // Model option record handed to UtilityMack.IsProductModelIdEqual, which decides
            // whether the dual-pad model id is present.
            IRecord virtualRadioModel = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            bool flag = true;
            // Only the Keypad Controls Lock value is examined; every other value returns true
            // untouched.
            if (value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_KEYPADCONTROLSLOCK.Key)
            {
                // The rules apply only when the advanced lock flag is set and this button's option
                // is not the orange conventional accessory. Otherwise the value passes.
                if (advancedButtonPanel.Value && accessoryButtonOption.Value != RadErgoCfgRSMConventionalBCO_A19639_Lov.ID_CONVENTIONALACCYORANGE.Key)
                {
                    // Both a matching model and a non-null sibling set are needed to reach the
                    // sibling checks. If either is missing, including a missing sibling set,
                    // control goes to the else branch and the value is rejected with the model
                    // error.
                    if (UtilityMack.IsProductModelIdEqual(ProductModelId.MDC_1200_Subscriber_Dual_Pad, virtualRadioModel) && accessoryButtonRecSet != null)
                    {
                        foreach (IRecord item in accessoryButtonRecSet)
                        {
                            // Reference comparison skips the record being edited, so that record's
                            // own stored feature does not count as a conflict.
                            if (item != accessoryButton)
                            {
                                IListField accessoryButtonOtherInstanceOption = ((INodePath)item).GetField("RadErgoCfgRSMConventionalBCO_A19639") as IListField;
                                IListField accessoryButtonOtherInstanceFeature = ((INodePath)item).GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField;
                                // A sibling conflicts only if it is not the orange button and its
                                // feature is Emergency. Example: button 2 is orange with Emergency
                                // and is ignored; button 3 is non-orange with Emergency and
                                // rejects the value.
                                if (accessoryButtonOtherInstanceOption.Value != RadErgoCfgRSMConventionalBCO_A19639_Lov.ID_CONVENTIONALACCYORANGE.Key && accessoryButtonOtherInstanceFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_EMERGENCY.Key)
                                {
                                    flag = false;

                                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_SIDE_BUTTONS_LOCK_CAN_NOT_BE_ENABLED_ON_SIDE_BUTTONS___REASON__EMERGENCY_MUST_NOT_BE_SELECTED_ON_ANY_SIDE_BUTTONS);
                                    break;
                                }
                            }
                        }

                        // General buttons are checked only when no sibling conflict was found. A
                        // general button conflicts when its option is not the top button and its
                        // feature is Emergency.
                        if (flag && btnGenConv != null)
                        {
                            foreach (IRecord item in btnGenConv)
                            {
                                IListField btnGenConvOption = ((INodePath)item).GetField("BtnGeneralConventionalBCO_A19543") as IListField;
                                IListField btnGenConvEmergency = ((INodePath)item).GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                                if (btnGenConvOption.Value != BtnGeneralConventionalBCO_A19543_Lov.ID_CONVENTIONALTOPBUTTON.Key && btnGenConvEmergency.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_EMERGENCY.Key)
                                {
                                    flag = false;

                                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_SIDE_BUTTONS_LOCK_CAN_NOT_BE_ENABLED_ON_SIDE_BUTTONS___REASON__EMERGENCY_MUST_NOT_BE_SELECTED_ON_ANY_GENERAL_BUTTONS);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached when the model does not match or there is no sibling set. The
                        // value is refused with the model requirement error.
                        flag = false;

                        ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_SIDE_BUTTONS_LOCK_CAN_NOT_BE_ENABLED___REASON__MDC_1200_SUBSCRIBER_DUAL_PADS_MUST_BE_SUPPORTED);
                    } // end if (UtilityMack.IsProductModelIdEqual(ProductModelId.MDC_1200_Subscriber_Dual_Pad, virtualRadioModel) && accessoryButtonRecSet != null)

                } // end if (advancedButtonPanel.Value && accessoryButtonOption.Value != RadErgoCfgRSMConventionalBCO_A19639_Lov.ID_CONVENTIONALACCYORANGE.Key)

            } // end if (value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_KEYPADCONTROLSLOCK.Key)

            // True when the value is not Keypad Controls Lock, when the advanced-lock condition
            // does not hold, or when no conflict was found.
            return flag;

        } // end of method

        /// <summary>
        /// Making sure if a selection for  Emergency is allowed or not.
        /// This is how it works:
        /// "If advanced side buttons lock is enabled, Emergency on an accessory button that is not the orange button is not allowed while Keypad Controls Lock
        /// is present on another accessory button, a general button, a smart key fob button or a conventional switch position."	
        /// </summary>
        /// <param name="self">The current CPS parameter for which Accessory Buttons constraint is to be validated.</param>
        /// <param name="value">The current value of the CPS parameter </param>
        /// <returns>true if constraint validation is successful else false.</returns>
        [HostNode("Valid_ItemValue", "RadErgoCfgRSMlConventionalFeature_A19640")]
        [ReferSet("RadioErgonomicsWide")]
        [ReferSet("VirtualRadioOptions")]
        public static bool ConConventionalRSMFeatureEmergency(INode self, string value)
        {
            IRecord portableTypeRecord = ((INodePath)self).GetRecSetOfTopLevel("PortableControl")[0];
            IRecord accessoryButton = self.Parent as IRecord;
            int accessoryButtonRecNum = accessoryButton.RecNum;
            IListField accessoryButtonOption = ((INodePath)accessoryButton).GetField("RadErgoCfgRSMConventionalBCO_A19639") as IListField;
            // Siblings come from the parent set of this button's record, as in the Keypad Controls
            // Lock check. The two methods examine the same group of buttons, each looking for the
            // other's value.
            IRecSet accessoryButtonRecSet = ((INode)accessoryButton).Parent as IRecSet;
            // Same advanced side buttons lock flag as the lock check. When it is false, Emergency
            // is accepted on any button.
            IBoolField advancedButtonPanel = ((INodePath)((INodePath)self).GetRecSetOfTopLevel("RadioErgonomicsWide")[0]).GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725") as IBoolField;
            IRecSet btnGenConv = ((INode)portableTypeRecord).GetChild("PortableButton") as IRecSet;
            // Smart key fob buttons. They are consulted only when the bluetooth option read below
            // is true.
            IRecSet smartKeyFobButtons = ((INode)portableTypeRecord).GetChild("SmartKeyFobButtons") as IRecSet;
            // Only the five conventional positions read from this record enter the decision below.
            IRecord switches = (((INode)portableTypeRecord).GetChild("Switches") as IRecSet)[0];
            IListField conventionalSwitchesPos1 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            IListField conventionalSwitchesPos2 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition2_A7735") as IListField;
            IListField conventionalSwitchesPos3 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            IListField conventionalSwitchesPos4 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition4_A21530") as IListField;
            IListField conventionalSwitchesPos5 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition5_A21531") as IListField;
            // trunking switches are not considered as they don't have Emergency
            IListField trunkingSwitchesPos1 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition1_A9466") as IListField;
            IListField trunkingSwitchesPos2 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition2_A9467") as IListField;
            IListField trunkingSwitchesPos3 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition3_A9468") as IListField;
            IListField trunkingSwitchesPos4 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition4_A21534") as IListField;
            IListField trunkingSwitchesPos5 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition5_A21535") as IListField;
            // whether the Labtool Bluetooth option is enabled in Virtual Radio Options or not
            IBoolField virtualRadioOptions = ((INodePath)((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions")).GetField("RadInfoLabtoolBluetooth_A37042") as IBoolField;

            // Starts accepted, so any value other than Emergency, and Emergency under unmet
            // conditions, returns true.
            bool flag = true;
            if (value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_EMERGENCY.Key)
            {
                // Same gating as the conventional lock check: advanced lock enabled and this
                // button not the orange conventional accessory.
                if (advancedButtonPanel.Value && accessoryButtonOption.Value != RadErgoCfgRSMConventionalBCO_A19639_Lov.ID_CONVENTIONALACCYORANGE.Key)
                {
                    // With no sibling set, the whole block is skipped and Emergency is accepted.
                    // The Keypad Controls Lock check instead rejects in that case.
                    if (accessoryButtonRecSet != null)
                    {
                        foreach (IRecord item in accessoryButtonRecSet)
                        {
                            // Skips this record. Unlike the lock check, the sibling's option is
                            // not tested, so Keypad Controls Lock on any other accessory button,
                            // orange included, rejects Emergency here.
                            if (item != accessoryButton)
                            {
                                IListField accessoryButtonOtherInstanceFeature = ((INodePath)item).GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField;
                                if (accessoryButtonOtherInstanceFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_KEYPADCONTROLSLOCK.Key)
                                {
                                    flag = false;

                                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_SIDE_BUTTON_THAT_IS_KEYPAD_CONTROLS_LOCK_CAN_NOT_BE_PRESENT_ON_OTHER_SIDE_BUTTONS);
                                    break;
                                }
                            }
                        }

                        // General buttons are checked only after the siblings pass. Any general
                        // button with Keypad Controls Lock rejects the value, whatever its option
                        // field holds.
                        if (flag && btnGenConv != null)
                        {
                            foreach (IRecord item in btnGenConv)
                            {
                                IListField btnGenConvFeature = ((INodePath)item).GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                                if (btnGenConvFeature.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_KEYPADCONTROLSLOCK.Key)
                                {
                                    flag = false;

                                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_GENERAL_BUTTON_THAT_IS_KEYPAD_CONTROLS_LOCK_CAN_NOT_BE_PRESENT_ON_ANY_GENERAL_BUTTONS);
                                    break;
                                }
                            }
                        }

                        // Smart key fob buttons count only when the bluetooth option is true and
                        // the set exists. With the option false, a fob holding Keypad Controls
                        // Lock does not block Emergency.
                        if (flag && virtualRadioOptions.Value && smartKeyFobButtons != null)
                        {
                            foreach (IRecord item in smartKeyFobButtons)
                            {
                                IListField smartKeyFeature = ((INodePath)item).GetField("RadErgoCfgFobConventionalFeature_A41574") as IListField;
                                if (smartKeyFeature.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_KEYPADCONTROLSLOCK.Key)
                                {
                                    flag = false;

                                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_SMART_KEY_FOB_BUTTON_THAT_IS_KEYPAD_CONTROLS_LOCK_CAN_NOT_BE_PRESENT_ON_ANY_SMART_KEY_FOB_BUTTON);
                                    break;
                                }
                            }
                        }

                        // Last check, run only if every earlier group passed. If any of the five
                        // conventional switch positions holds Keypad Controls Lock, the value is
                        // rejected. Example: position 5 holds it, so the final comparison is true
                        // and the switch error is sent.
                        if (flag)
                        {
                            // digital enhanced switches feature only
                            if (conventionalSwitchesPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_KEYPADCONTROLSLOCK.Key ||
                                conventionalSwitchesPos2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_KEYPADCONTROLSLOCK.Key ||
                                conventionalSwitchesPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_KEYPADCONTROLSLOCK.Key ||
                                conventionalSwitchesPos4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_KEYPADCONTROLSLOCK.Key ||
                                conventionalSwitchesPos5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_KEYPADCONTROLSLOCK.Key)
                            {
                                flag = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_SWITCH_POSITION_THAT_IS_KEYPAD_CONTROLS_LOCK_CAN_NOT_BE_PRESENT_ON_ANY_POSITION);
                            }
                        }
                    } // end if (accessoryButtonRecSet != null)
                } // end if (advancedButtonPanel.Value && accessoryButtonOption.Value != RadErgoCfgRSMConventionalBCO_A19639_Lov.ID_CONVENTIONALACCYORANGE.Key)
            } // end if (value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_EMERGENCY.Key)

            // False only after exactly one of the four groups, siblings, general buttons, fobs or
            // switches, reported its conflict.
            return flag;

        } // end of method

        /// <summary>
        /// Making sure if a selection for trunking accessory button features is allowed or not.
        /// This is how it works:
        /// "Man Down Clear needs the Emergency Wide Man Down Trigger to be enabled"
        /// "Scan must not be present on any switch position or selected menu item list"
        /// "Zone, channel, volume, Bluetooth and transmit inhibit features must match the conventional feature of the same accessory button"
        /// "Emergency Supervisor Clear needs a trunking emergency profile set to supervisor and the accessory button to be the one dot button"
        /// </summary>
        /// <param name="self">The current CPS parameter for which Accessory Buttons constraint is to be validated.</param>
        /// <param name="value">The current value of the CPS parameter </param>
        /// <returns>true if constraint validation is successful else false.</returns>
        [HostNode("Valid_ItemValue", "RadErgoCfgRSMlTrunkingFeature_A19742")]
        [ReferSet("EmergencyWide")]
        [ReferSet("RadioErgonomicsWide")]
        [ReferSet("PortableControl")]
        [ReferSet("TrunkingEmergencyProfiles")]
        public static bool ConTrunkingRSMFeaturesSelect(INode self, string value)
        {
            IRecord portableTypeRecord = ((INodePath)self).GetRecSetOfTopLevel("PortableControl")[0];
            IRecord accessoryButton = self.Parent as IRecord;
            int accessoryButtonRecNum = accessoryButton.RecNum;
            // Reads the conventional feature of this same button. Most trunking branches below
            // accept a value only if this conventional field already holds the matching choice.
            IListField accessoryButtonFeature = ((INodePath)accessoryButton).GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField;  // cross-record instance reference
            // Trunking option field of this button. Only the Emergency Supervisor Clear branch
            // reads it, where it must be the one-dot choice.
            IListField accessoryButtonOption = ((INodePath)accessoryButton).GetField("RadErgoCfgRSMTrunkingBCO_A19741") as IListField;
            object self1 = ((INode)accessoryButton).Parent;
            // Man down trigger from the first EmergencyWide record, tested the same way as in the
            // conventional check.
            IListField portableEmerProfileType = ((INodePath)((INodePath)self).GetRecSetOfTopLevel("EmergencyWide")[0]).GetField("EmerWideManDownTrigger_A40001") as IListField;
            // Conventional and trunking selected menu item sets. A null set or an empty set is
            // skipped by the Scan branch.
            IRecSet portableConvMenuItems = ((INode)portableTypeRecord).GetChild("PortableConvSelectedMenuItems") as IRecSet;
            IRecSet portableTrkMenuItems = ((INode)portableTypeRecord).GetChild("PortableTrunkingSelectedMenuItems") as IRecSet;
            IRecord switches = (((INode)portableTypeRecord).GetChild("Switches") as IRecSet)[0];
            IListField conventionalSwitchesPos1 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            IListField conventionalSwitchesPos2 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition2_A7735") as IListField;
            IListField conventionalSwitchesPos3 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            IListField conventionalSwitchesPos4 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition4_A21530") as IListField;
            IListField conventionalSwitchesPos5 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition5_A21531") as IListField;
            IListField trunkingSwitchesPos1 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition1_A9466") as IListField;
            IListField trunkingSwitchesPos2 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition2_A9467") as IListField;
            IListField trunkingSwitchesPos3 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition3_A9468") as IListField;
            IListField trunkingSwitchesPos4 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition4_A21534") as IListField;
            IListField trunkingSwitchesPos5 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition5_A21535") as IListField;
            IBoolField advancedButtonPanel = ((INodePath)((INodePath)self).GetRecSetOfTopLevel("RadioErgonomicsWide")[0]).GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725") as IBoolField;
            IRecSet btnGenConv = ((INode)portableTypeRecord).GetChild("PortableButton") as IRecSet;
            IRecSet smartKeyFobButtons = ((INode)portableTypeRecord).GetChild("SmartKeyFobButtons") as IRecSet;

            // Starts accepted; a value matching none of the branches below returns true.
            bool flag = true;
            // Same rule as the conventional Man Down Clear check: accepted unless the trigger
            // equals Disabled. A failure is reported with the trunking error code.
            if (value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_MANDOWNCLEAR.Key)
            {
                flag = portableEmerProfileType.Value != EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key;
                if (!flag)
                {
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SIDE_BUTTON_CAN_NOT_BE_SET_TO_MAN_DOWN_CLEAR___REASON__MAN_DOWN_IS_DISABLED_IN_THE_PROFILES);
                }
            }
            else if (value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_SCAN_1.Key)
            {
                // Scan 1 on any of the ten conventional and trunking switch positions rejects the
                // value, as in the conventional Scan check.
                bool flagSwitch1 = conventionalSwitchesPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SCAN_1.Key;
                bool flagSwitch2 = conventionalSwitchesPos2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_SCAN_1.Key;
                bool flagSwitch3 = conventionalSwitchesPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_SCAN_1.Key;
                bool flagSwitch4 = conventionalSwitchesPos4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_SCAN_1.Key;
                bool flagSwitch5 = conventionalSwitchesPos5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_SCAN_1.Key;
                bool flagSwitch6 = trunkingSwitchesPos1.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_SCAN_1.Key;
                bool flagSwitch7 = trunkingSwitchesPos2.Value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_SCAN_1.Key;
                bool flagSwitch8 = trunkingSwitchesPos3.Value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_SCAN_1.Key;
                bool flagSwitch9 = trunkingSwitchesPos4.Value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_SCAN_1.Key;
                bool flagSwitch10 = trunkingSwitchesPos5.Value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_SCAN_1.Key;
                flag = !flagSwitch1 && !flagSwitch2 && !flagSwitch3 && !flagSwitch4 && !flagSwitch5 && !flagSwitch6 && !flagSwitch7 && !flagSwitch8 && !flagSwitch9 && !flagSwitch10;
                if (!flag)
                {
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SIDE_BUTTON_CAN_NOT_BE_SET_TO_SCAN___REASON__SCAN_IS_SELECTED_IN_VALUE_ONLY_ACCESSORY_BUTTON);
                }
                // The menu lists are searched only after the switches pass, conventional list
                // before trunking. Each search breaks at its first Scan entry, so at most one
                // error is sent.
                if (flag)
                {
                    if (portableConvMenuItems != null && portableConvMenuItems.TotalNum != 0)
                    {
                        foreach (var item in portableConvMenuItems)
                        {
                            IListField menuItemSelection = ((INodePath)item).GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                            if (menuItemSelection.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_SCAN.Key)
                            {
                                flag = false;
                                ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SIDE_BUTTON_CAN_NOT_BE_SET_TO_SCAN___REASON__SCAN_IS_PRESENT_IN_THE_CONVENTIONAL_SELECTED_MENU_ITEM_LIST);
                                break;
                            }
                        }
                    }
                    if (flag)
                    {
                        // A null or zero-count trunking list leaves the value accepted.
                        if (portableTrkMenuItems != null && portableTrkMenuItems.TotalNum != 0)
                        {
                            foreach (var item in portableTrkMenuItems)
                            {
                                IListField menuItemSelection = ((INodePath)item).GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                                if (menuItemSelection.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_SCAN.Key)
                                {
                                    flag = false;
                                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SIDE_BUTTON_CAN_NOT_BE_SET_TO_SCAN___REASON__SCAN_IS_PRESENT_IN_THE_CONVENTIONAL_SELECTED_MENU_ITEM_LIST);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else if (value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_ZONEBANKUP.Key)
            {                
                // From here, each branch pairs a trunking value with the same conventional value
                // on this button. Example: conventional feature Zone Bank Up with trunking Zone
                // Bank Up passes. If the conventional feature is anything else, the Zone Bank Up
                // error is sent.
                if (accessoryButtonFeature.Value != RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_ZONEBANKUP.Key)
                {
                    flag = false;
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SIDE_BUTTON_CAN_NOT_BE_SET_AS_ZONE_BANK___REASON__ACCESSORY_BUTTON_1_OR_2_DOES_NOT_HAVE_ZONE_BANK_UP_SELECTION);
                }
            }
            else if (value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_ZONEBANKDOWN.Key)            
            {                
                // Zone Bank Down requires the conventional feature of this record to be Zone Bank
                // Down.
                if (accessoryButtonFeature.Value != RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_ZONEBANKDOWN.Key)
                {
                    flag = false;
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SIDE_BUTTON_CAN_NOT_BE_SET_AS_ZONE_BANK___REASON__ACCESSORY_BUTTON_1_OR_2_DOES_NOT_HAVE_ZONE_BANK_DOWN_SELECTION);
                }
            }
            else if (value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_ZONEUP.Key)
            {                
                // Zone Up pairing, compared against the conventional Zone Up key.
                if (accessoryButtonFeature.Value != RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_ZONEUP.Key)
                {
                    flag = false;
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SIDE_BUTTON_CAN_NOT_BE_SET_TO_ZONE_UP___REASON__ACCESSORY_BUTTON_1_OR_2_DOES_NOT_HAVE_ZONE_UP_SELECTION);
                }
            }
            else if (value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_ZONEDOWN.Key)            
            {                
                // Zone Down pairing. Any other conventional feature rejects the value with the
                // Zone Down error.
                if (accessoryButtonFeature.Value != RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_ZONEDOWN.Key)
                {
                    flag = false;
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SIDE_BUTTON_CAN_NOT_BE_SET_TO_ZONE_DOWN___REASON__ACCESSORY_BUTTON_1_OR_2_DOES_NOT_HAVE_ZONE_DOWN_SELECTION);
                }
            }
            else if (value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHHEADSETPTT.Key)
            {
                // Bluetooth Headset PTT is accepted only if the conventional field of the same
                // record already holds that choice.
                if (accessoryButtonFeature.Value != RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_BLUETOOTHHEADSETPTT.Key)
                {
                    flag = false;
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SIDE_BUTTON_CAN_NOT_BE_SET_TO_BLUETOOTH_HEADSET_PTT___REASON__ACCESSORY_BUTTON_1_OR_2_DOES_NOT_HAVE_BLUETOOTH_HEADSET_PTT_SELECTION);
                }
            }
            else if (value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHAUDIOREROUTE.Key)
            {
                // Bluetooth Audio Reroute pairing, tested the same way against the conventional
                // key of the same name.
                if (accessoryButtonFeature.Value != RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_BLUETOOTHAUDIOREROUTE.Key)
                {
                    flag = false;
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SIDE_BUTTON_CAN_NOT_BE_SET_TO_BLUETOOTH_AUDIO_REROUTE___REASON__ACCESSORY_BUTTON_1_OR_2_DOES_NOT_HAVE_BLUETOOTH_AUDIO_REROUTE_SELECTION);
                }
            }
            else if (value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHCONFIGURATION.Key)
            {
                // Bluetooth Configuration pairing, with its own error code.
                if (accessoryButtonFeature.Value != RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_BLUETOOTHCONFIGURATION.Key)
                {
                    flag = false;
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SIDE_BUTTON_CAN_NOT_BE_SET_TO_BLUETOOTH_CONFIGURATION___REASON__ACCESSORY_BUTTON_1_OR_2_DOES_NOT_HAVE_BLUETOOTH_CONFIGURATION_SELECTION);
                }
            }
            else if (value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_TXINHIBIT.Key)
            {
                // Transmit Inhibit on the trunking side requires Transmit Inhibit on the
                // conventional side of this button.
                if (accessoryButtonFeature.Value != RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_TXINHIBIT.Key)
                {
                    flag = false;
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SIDE_BUTTON_CAN_NOT_BE_SET_TO_TRANSMIT_INHIBIT___REASON__ACCESSORY_BUTTON_1_OR_2_DOES_NOT_HAVE_TRANSMIT_INHIBIT_SELECTION);
                }
            }
            else if (value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_CHANNELUP.Key)
            {
                // Channel Up pairing. Channel Down in the next branch mirrors it with its own key
                // and error code.
                if (accessoryButtonFeature.Value != RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_CHANNELUP.Key)
                {
                    flag = false;
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SIDE_BUTTON_CAN_NOT_BE_SET_TO_CHANNEL_UP___REASON__ACCESSORY_BUTTON_1_OR_2_DOES_NOT_HAVE_CHANNEL_UP_SELECTION);
                }
            }
            else if (value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_CHANNELDOWN.Key)
            {
                if (accessoryButtonFeature.Value != RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_CHANNELDOWN.Key)
                {
                    flag = false;
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SIDE_BUTTON_CAN_NOT_BE_SET_TO_CHANNEL_DOWN___REASON__ACCESSORY_BUTTON_1_OR_2_DOES_NOT_HAVE_CHANNEL_DOWN_SELECTION);
                }
            }
            else if (value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_VOLUMEUP.Key)
            {
                // Volume Up pairing. Volume Down follows with the same structure.
                if (accessoryButtonFeature.Value != RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_VOLUMEUP.Key)
                {
                    flag = false;
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SIDE_BUTTON_CAN_NOT_BE_SET_TO_VOLUME_UP___REASON__ACCESSORY_BUTTON_1_OR_2_DOES_NOT_HAVE_VOLUME_UP_SELECTION);
                }
            }
            else if (value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_VOLUMEDOWN.Key)
            {
                if (accessoryButtonFeature.Value != RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_VOLUMEDOWN.Key)
                {
                    flag = false;
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SIDE_BUTTON_CAN_NOT_BE_SET_TO_VOLUME_DOWN___REASON__ACCESSORY_BUTTON_1_OR_2_DOES_NOT_HAVE_VOLUME_DOWN_SELECTION);
                }
            }
            else if (value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHONOFF.Key)
            {
                // Bluetooth On/Off pairing. The discoverable and inquiry branches that follow each
                // compare against their own conventional key.
                if (accessoryButtonFeature.Value != RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_BLUETOOTHONOFF.Key)
                {
                    flag = false;
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SIDE_BUTTON_CAN_NOT_BE_SET_TO_BLUETOOTH_ON_OFF___REASON__ACCESSORY_BUTTON_1_OR_2_DOES_NOT_HAVE_BLUETOOTH_ON_OFF_SELECTION);
                }
            }
            else if (value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHDISCOVERABLEONOFF.Key)
            {
                if (accessoryButtonFeature.Value != RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_BLUETOOTHDISCOVERABLEONOFF.Key)
                {
                    flag = false;
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SIDE_BUTTON_CAN_NOT_BE_SET_TO_BLUETOOTH_ON_OFF___REASON__ACCESSORY_BUTTON_1_OR_2_DOES_NOT_HAVE_BLUETOOTH_DISCOVERABLE_ON_OFF_SELECTION);
                }
            }
            else if (value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHINQUIRYONOFF.Key)
            {
                if (accessoryButtonFeature.Value != RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_BLUETOOTHINQUIRYONOFF.Key)
                {
                    flag = false;
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SIDE_BUTTON_CAN_NOT_BE_SET_TO_BLUETOOTH_ON_OFF___REASON__ACCESSORY_BUTTON_1_OR_2_DOES_NOT_HAVE_BLUETOOTH_INQUIRY_ON_OFF_SELECTION);
                }
            }
            else if (value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_EMERGENCYSUPERVISORCLEAR.Key)
            {
                // Top-level trunking emergency profiles; the loop below visits every record in
                // this set.
                IRecSet emergencyTrkProfileRecSet = ((INodePath)self).GetRecSetOfTopLevel("TrunkingEmergencyProfiles");
                // Starts rejected and becomes true if any profile's exit control is Supervisor. An
                // empty profile set leaves it false, so the value is refused.
                flag = false;
                foreach (IRecord emergencyTrkProfileRec in emergencyTrkProfileRecSet)
                {
                    // The exit control is fetched with GetChild rather than GetField, then cast to
                    // IListField.
                    IListField profileActivationController = ((INode)emergencyTrkProfileRec).GetChild("EmergencyExitControl_43341") as IListField;
                    // There is no break, but later profiles cannot turn a true result back to
                    // false, so one Supervisor profile is enough.
                    if (profileActivationController.Value == EmergencyExitControl_43341_Lov.ID_SUPERVISOR.Key)
                    {
                        flag = true;
                    }
                }

                // The value also requires this button's trunking option to be the one-dot button.
                // Example: two profiles, one Supervisor, with option one-dot gives true. The same
                // profiles with any other option give false and send the combined error.
                flag = flag && (accessoryButtonOption.Value == RadErgoCfgRSMTrunkingBCO_A19741_Lov.ID_TRUNKINGACCY1DOT.Key);
                if (!flag)
                {
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SIDE_BUTTON_CAN_NOT_BE_SET_TO_EMERGGENCY_SUPERVISOR_CLEAR___REASON__ACCESSORY_BUTTON_IS_VALUE_ONLY_OR_ENHANCED__OR_ATLEAST_ONE_TRUNKING_EMERGENCY_PROFILE_IS_NOT_SET_TO_SUPERVISOR);
                }
            }
            // Returns the result of whichever branch ran, or true when none matched.
            return flag;

        } // end of method

        /// <summary>
        /// Making sure if a selection for Emergency is allowed or not.
        /// This is how it works:
        /// If advanced side buttons lock is enabled, trunking Emergency on an accessory button that is not the orange button is not allowed while Keypad Controls Lock
        /// is present on another accessory button, a trunking portable button, a smart key fob button or a trunking switch position.
        /// </summary>
        /// <param name="self">The current CPS parameter for which Accessory Buttons constraint is to be validated.</param>
        /// <param name="value">The current value of the CPS parameter </param>
        /// <returns>true if constraint validation is successful else false.</returns>
        [HostNode("Valid_ItemValue", "RadErgoCfgRSMlTrunkingFeature_A19742")]
        [ReferSet("RadioErgonomicsWide")]
        [ReferSet("VirtualRadioOptions")]
        public static bool ConTrunkingRSMFeatureEmergency(INode self, string value)
        {
            IRecord portableTypeRecord = ((INodePath)self).GetRecSetOfTopLevel("PortableControl")[0];
            IRecord accessoryButton = self.Parent as IRecord;
            int accessoryButtonRecNum = accessoryButton.RecNum;
            IListField accessoryButtonFeature = ((INodePath)accessoryButton).GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField;  // cross-record instance reference
            IListField accessoryButtonOption = ((INodePath)accessoryButton).GetField("RadErgoCfgRSMTrunkingBCO_A19741") as IListField;
            // Sibling accessory buttons come from the parent set of this record. Their trunking
            // feature field is inspected below.
            IRecSet accessoryButtonRecSet = ((INode)accessoryButton).Parent as IRecSet;
            // Advanced side buttons lock flag; trunking Emergency is restricted only while it is
            // true.
            IBoolField advancedButtonPanel = ((INodePath)((INodePath)self).GetRecSetOfTopLevel("RadioErgonomicsWide")[0]).GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725") as IBoolField;
            // Portable button records. Their trunking portable feature field is tested for Keypad
            // Controls Lock.
            IRecSet btnTrkPortable = ((INode)portableTypeRecord).GetChild("PortableButton") as IRecSet;
            // Smart key fob buttons, consulted only when the bluetooth option below is true.
            IRecSet smartKeyFobButtons = ((INode)portableTypeRecord).GetChild("SmartKeyFobButtons") as IRecSet;
            IRecord switches = (((INode)portableTypeRecord).GetChild("Switches") as IRecSet)[0];
            // conventional switches not applicable for trunking Emergency
            IListField conventionalSwitchesPos1 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            IListField conventionalSwitchesPos2 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition2_A7735") as IListField;
            IListField conventionalSwitchesPos3 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            IListField conventionalSwitchesPos4 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition4_A21530") as IListField;
            IListField conventionalSwitchesPos5 = ((INodePath)switches).GetField("SwitchConventionalSwitchesPosition5_A21531") as IListField;
            // Only the five trunking positions starting here enter the decision for trunking
            // Emergency.
            IListField trunkingSwitchesPos1 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition1_A9466") as IListField;
            IListField trunkingSwitchesPos2 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition2_A9467") as IListField;
            IListField trunkingSwitchesPos3 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition3_A9468") as IListField;
            IListField trunkingSwitchesPos4 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition4_A21534") as IListField;
            IListField trunkingSwitchesPos5 = ((INodePath)switches).GetField("SwitchTrunkingSwitchesPosition5_A21535") as IListField;
            // whether the Labtool Bluetooth option is enabled in Virtual Radio Options or not
            IBoolField virtualRadioOptions = ((INodePath)((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions")).GetField("RadInfoLabtoolBluetooth_A37042") as IBoolField;

            // Starts accepted, so values other than Emergency pass unchanged.
            bool flag = true;
            // Only the trunking Emergency value is checked by this method.
            if (value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_EMERGENCY.Key)
            {
                // Gating uses the trunking orange accessory key: Emergency on the orange button,
                // or with the advanced lock off, is accepted.
                if (advancedButtonPanel.Value && accessoryButtonOption.Value != RadErgoCfgRSMTrunkingBCO_A19741_Lov.ID_TRUNKINGACCYORANGE.Key)
                {
                    // With no sibling set, every check is skipped and Emergency is accepted.
                    if (accessoryButtonRecSet != null)
                    {
                        foreach (IRecord item in accessoryButtonRecSet)
                        {
                            // Skips the edited record. Any other accessory button holding trunking
                            // Keypad Controls Lock rejects the value, whatever that button's
                            // option is.
                            if (item != accessoryButton)
                            {
                                IListField accessoryButtonOtherInstanceFeature = ((INodePath)item).GetField("RadErgoCfgRSMlTrunkingFeature_A19742") as IListField;
                                if (accessoryButtonOtherInstanceFeature.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_KEYPADCONTROLSLOCK.Key)
                                {
                                    flag = false;

                                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_ENHANCED_SIDE_BUTTON_THAT_IS_KEYPAD_CONTROLS_LOCK_CAN_NOT_BE_PRESENT_ON_OTHER_SIDE_BUTTONS);
                                    break;
                                }
                            }
                        }

                        // Runs only if the siblings passed. Any portable button whose trunking
                        // feature is Keypad Controls Lock rejects the value.
                        if (flag && btnTrkPortable != null)
                        {
                            foreach (IRecord item in btnTrkPortable)
                            {
                                IListField btnTrkPortableFeature = ((INodePath)item).GetField("BtnTrunkingPortableButtonFeature_A19546") as IListField;
                                if (btnTrkPortableFeature.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_KEYPADCONTROLSLOCK.Key)
                                {
                                    flag = false;

                                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_BUTTON_THAT_IS_KEYPAD_CONTROLS_LOCK_CAN_NOT_BE_PRESENT_ON_ANY_TRUNKING_PORTABLE_BUTTONS);
                                    break;
                                }
                            }
                        }

                        // Fob buttons count only when the bluetooth option is true; their trunking
                        // fob feature is compared with Keypad Controls Lock.
                        if (flag && virtualRadioOptions.Value && smartKeyFobButtons != null)
                        {
                            foreach (IRecord item in smartKeyFobButtons)
                            {
                                IListField smartKeyFeature = ((INodePath)item).GetField("RadErgoCfgFobTrunkingFeature_A41575") as IListField;
                                if (smartKeyFeature.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_KEYPADCONTROLSLOCK.Key)
                                {
                                    flag = false;

                                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_SMART_KEY_FOB_BUTTON_THAT_IS_KEYPAD_CONTROLS_LOCK_CAN_NOT_BE_PRESENT_ON_ANY_SMART_KEY_FOB_BUTTON);
                                    break;
                                }
                            }
                        }

                        // Final check over the five trunking switch positions. Example: trunking
                        // position 1 holds Keypad Controls Lock, so the value is rejected with the
                        // trunking switch error.
                        if (flag)
                        {
                            // digital enhanced switches feature only
                            if (trunkingSwitchesPos1.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_KEYPADCONTROLSLOCK.Key ||
                                trunkingSwitchesPos2.Value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_KEYPADCONTROLSLOCK.Key ||
                                trunkingSwitchesPos3.Value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_KEYPADCONTROLSLOCK.Key ||
                                trunkingSwitchesPos4.Value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_KEYPADCONTROLSLOCK.Key ||
                                trunkingSwitchesPos5.Value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_KEYPADCONTROLSLOCK.Key)
                            {
                                flag = false;
                                ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SWITCH_POSITION_THAT_IS_KEYPAD_CONTROLS_LOCK_CAN_NOT_BE_PRESENT_ON_ANY_POSITION);
                            }
                        }
                    } // end if (accessoryButtonRecSet != null)
                } // end if (advancedButtonPanel.Value && accessoryButtonOption.Value != RadErgoCfgRSMTrunkingBCO_A19741_Lov.ID_TRUNKINGACCYORANGE.Key)
            } // end if (value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_EMERGENCY.Key)

            // False only when one of the four groups reported its conflict; otherwise true.
            return flag;

        } // end of method

        /// <summary>
        /// Making sure if a selection for Sidebutton Lock radio features is allowed or not.
        /// This is how it works:
        /// If advanced side buttons lock is enabled, Keypad Controls Lock on an accessory button that is not the orange button requires MDC 1200 Subscriber Dual-Pads,
        /// and no other accessory button or side trunking portable button may have Emergency.
        /// </summary>
        /// <param name="self">The current CPS parameter for which Accessory Buttons constraint is to be validated.</param>
        /// <param name="value">The current value of the CPS parameter </param>
        /// <returns>true if constraint validation is successful else false.</returns>
        [HostNode("Valid_ItemValue", "RadErgoCfgRSMlTrunkingFeature_A19742")]
        [ReferSet("RadioErgonomicsWide")]
        [ReferSet("VirtualRadioModel")]
        public static bool ConTrunkingRSMFeatureSideButtonsLock(INode self, string value)
        {
            IRecord portableTypeRecord = ((INodePath)self).GetRecSetOfTopLevel("PortableControl")[0];
            IRecord accessoryButton = self.Parent as IRecord;
            int accessoryButtonRecNum = accessoryButton.RecNum;
            // Trunking option of this button, used both for the orange-button gate and for
            // skipping orange siblings.
            IListField accessoryButtonOption = ((INodePath)accessoryButton).GetField("RadErgoCfgRSMTrunkingBCO_A19741") as IListField;
            // Record set holding this button and its siblings. If it is null, the model-check else
            // branch below rejects the value.
            IRecSet accessoryButtonRecSet = ((INode)accessoryButton).Parent as IRecSet;
            IBoolField advancedButtonPanel = ((INodePath)((INodePath)self).GetRecSetOfTopLevel("RadioErgonomicsWide")[0]).GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725") as IBoolField;
            IRecSet btnTrkPortable = ((INode)portableTypeRecord).GetChild("PortableButton") as IRecSet;
            // Model option record compared against the dual-pad model id through UtilityMack.
            IRecord virtualRadioModel = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            // Starts accepted; only the Keypad Controls Lock branch can clear it.
            bool flag = true;
            // Only trunking Keypad Controls Lock is examined; every other value returns true.
            if (value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_KEYPADCONTROLSLOCK.Key)
            {
                // Rules apply only with the advanced lock enabled and this button not the trunking
                // orange accessory.
                if (advancedButtonPanel.Value && accessoryButtonOption.Value != RadErgoCfgRSMTrunkingBCO_A19741_Lov.ID_TRUNKINGACCYORANGE.Key)
                {
                    // A matching model and a non-null sibling set are both required. Otherwise the
                    // else branch rejects the value with the trunking model error.
                    if (UtilityMack.IsProductModelIdEqual(ProductModelId.MDC_1200_Subscriber_Dual_Pad, virtualRadioModel) && accessoryButtonRecSet != null)
                    {
                        foreach (IRecord item in accessoryButtonRecSet)
                        {
                            // Reference comparison excludes the record being edited from the
                            // sibling scan.
                            if (item != accessoryButton)
                            {
                                IListField accessoryButtonOtherInstanceOption = ((INodePath)item).GetField("RadErgoCfgRSMTrunkingBCO_A19741") as IListField;
                                IListField accessoryButtonOtherInstanceFeature = ((INodePath)item).GetField("RadErgoCfgRSMlTrunkingFeature_A19742") as IListField;
                                // A sibling conflicts only when it is not orange and its trunking
                                // feature is Emergency. Example: an orange sibling holding
                                // Emergency is ignored, while a non-orange sibling holding
                                // Emergency rejects the value.
                                if (accessoryButtonOtherInstanceOption.Value != RadErgoCfgRSMTrunkingBCO_A19741_Lov.ID_TRUNKINGACCYORANGE.Key && accessoryButtonOtherInstanceFeature.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_EMERGENCY.Key)
                                {
                                    flag = false;

                                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SIDE_BUTTONS_LOCK_CAN_NOT_BE_ENABLED_ON_SIDE_BUTTONS___REASON__EMERGENCY_MUST_NOT_BE_SELECTED_ON_ANY_SIDE_BUTTONS);
                                    break;
                                }
                            }
                        }

                        // Portable buttons are checked after the siblings pass. One conflicts when
                        // its trunking option is not the top button and its feature is Emergency.
                        if (flag && btnTrkPortable != null)
                        {
                            foreach (IRecord item in btnTrkPortable)
                            {
                                IListField btnTrkPortableOption = ((INodePath)item).GetField("BtnTrunkingPortableTrunkingBCO_A19545") as IListField;
                                IListField btnTrkPortableEmergency = ((INodePath)item).GetField("BtnTrunkingPortableButtonFeature_A19546") as IListField;
                                if (btnTrkPortableOption.Value != BtnTrunkingPortableTrunkingBCO_A19545_Lov.ID_TRUNKINGTOPBUTTON.Key && btnTrkPortableEmergency.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_EMERGENCY.Key)
                                {
                                    flag = false;

                                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_SIDE_BUTTONS_LOCK_CAN_NOT_BE_ENABLED_ON_SIDE_BUTTONS___REASON__EMERGENCY_MUST_NOT_BE_SELECTED_ON_ANY_TRUNKING_PORTABLE_BUTTONS);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached on a model mismatch or a missing sibling set; the value is
                        // refused with the trunking model requirement error.
                        flag = false;

                        ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_TRUNKING_SIDE_BUTTONS_LOCK_CAN_NOT_BE_ENABLED___REASON__MDC_1200_SUBSCRIBER_DUAL_PADS_MUST_BE_SUPPORTED);
                    } // end if (UtilityMack.IsProductModelIdEqual(ProductModelId.MDC_1200_Subscriber_Dual_Pad, virtualRadioModel) && accessoryButtonRecSet != null)

                } // end if (advancedButtonPanel.Value && accessoryButtonOption.Value != RadErgoCfgRSMTrunkingBCO_A19741_Lov.ID_TRUNKINGACCYORANGE.Key)
            } // end if (value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_KEYPADCONTROLSLOCK.Key)

            // True unless the model check or one of the two conflict scans cleared flag.
            return flag;

        } // end of method

        /// <summary>
        /// Making sure if accessory button feature value is allowed or not.
        /// This is how it works:
        /// If voice control priority is disabled, voice control is not allowed on accessory buttons other than on radio wide accessory button one
        /// </summary>
        /// <param name="self">The current CPS parameter for which Accessory Buttons constraint is to be validated.</param>
        /// <param name="value">The current value of the CPS parameter </param>
        /// <returns>true if constraint validation is successful else false.</returns>
        [HostNode("Valid_ItemValue", "RadErgoCfgRSMlConventionalFeature_A19640")]
        [HostNode("Valid_ItemValue", "RadErgoCfgRSMlTrunkingFeature_A19742")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Product = ProductFamily.XTL, Version = "20.00.00")]
        public static bool conIsAccessoryButtonValidForVC(INode self, string value)
        {
            // Starts accepted; only the single condition below can reject.
            bool flag = true;
            // The record holding the edited field; only its record number is used.
            var accessoryButton = self.Parent as IRecord;            
            // All three conditions must hold to reject: voice control priority in the first
            // RadioWide record equals Disabled, the value equals the trunking LOV's Voice Control
            // key, and the button is not record 1. The same key is compared whichever of the two
            // hosted feature fields is being edited. Example: priority Disabled, record 2, Voice
            // Control gives false; record 1 gives true.
            if ((((INodePath)((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0]).GetField("RadWideFeaturesVoiceControlPriority") as IListField).Value == RadWideFeaturesVoiceControlPriority_Lov.ID_DISABLED.Key &&
                value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_VOICE_CONTROL.Key && accessoryButton.RecNum != 1)
            {
                ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_VOICE_PRIORITY_IS_DISABLED);
                // Returns right after the error, so flag is not involved on this path.
                return false;
            }    
            // Reached when any of the three conditions fails; the value is accepted.
            return flag;
        }
        /// <summary>
        /// Making sure if accessory button feature value is allowed or not.
        /// This is how it works:
        /// Voice control and virtual partner are not allowed on accessory button one     
        /// </summary>
        /// <param name="self">The current CPS parameter for which Accessory Buttons constraint is to be validated.</param>
        /// <param name="value">The current value of the CPS parameter </param>
        /// <returns>true if constraint validation is successful else false.</returns>
        [HostNode("Valid_ItemValue", "RadErgoCfgRSMlConventionalFeature_A19640")]
        [HostNode("Valid_ItemValue", "RadErgoCfgRSMlTrunkingFeature_A19742")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Product = ProductFamily.MTN, Version = "20.00.00")]
        public static bool conIsNoDotAccessoryButtonValidForVCorVP(INode self, string value)
        {
            // Starts accepted; only accessory button record 1 can be refused below.
            bool flag = true;
            // Record holding the edited field; its record number alone decides the outcome.
            var accBttn = self.Parent as IRecord;
            // Record 1 refuses Voice Control. The key comes from the trunking LOV for both hosted
            // feature fields.
            if (accBttn.RecNum == 1 && value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_VOICE_CONTROL.Key)
            {
                ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_IS_ACCESSORY_BUTTON_NUMBER_1);
                // Early return after the voice control error; the virtual partner test below is
                // not reached.
                return false;
            }
            else if (accBttn.RecNum == 1 && value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_VIRTUAL_PARTNER.Key)
            {
                ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SYSTEM_INVALID_CONFIGURATION_VIRTUAL_PARTNER_IS_ACCESSORY_BUTTON_NUMBER_1);
                // Record 1 also refuses Virtual Partner, reported with its own error code.
                return false;
            }
            // Any other value, or any record other than 1, is accepted.
            return flag;
        }
    } // end of class
} // end of namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
