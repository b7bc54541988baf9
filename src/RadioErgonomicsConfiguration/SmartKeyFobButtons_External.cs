using Pritatro.Common.CustomException;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass( "SmartKeyFobButtons" , ConstraintLevel.P6117 )]
    public static class SmartKeyFobButtons_External
    {
        #region ConstraintFunctions

        /// <summary>
        /// con. RadErgoCfgFobConventionalFeature_A41574 validation check
        /// </summary>
        /// <param name="self">self</param>
        /// <param name="value">value to be checked</param>
        /// <returns>result of the constraint</returns>
        [HostNode("Valid_ItemValue", "RadErgoCfgFobConventionalFeature_A41574")]
        [ReferSet("EmergencyWide")]
        [ReferSet("RadioErgonomicsWide")]
        public static bool ConConventionalFobFeaturesValid(BL.Core.Interface.INode self, string value)
        {
            // The result starts as valid. Each feature branch below overwrites it, and any value
            // not named by a branch passes unchanged.
            bool r = true;
            //Check that self has a switches set defined, or the check cannot be defined - return false.
            // grab the portable control to match with
            IRecord rec = self.GetRecSetOfTopLevel ( "PortableControl" )[0];
            if (rec == null)
            {
                self.SendInvalidError(CPSErrorCodes.PortableControlIsNull);
                return false;
            }
            IRecSet rs = rec.GetRecSetFromSelf("Switches");
            if (rs == null)
            {
                self.SendInvalidError(CPSErrorCodes.SwitchesIsNull);
                return false;
            }
            // Only the first Switches record is used for all ten switch-position fields.
            IRecord switchRec = rs[0];
            IListField scsp1Lf = switchRec.GetField("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            IListField scsp2Lf = switchRec.GetField("SwitchConventionalSwitchesPosition2_A7735") as IListField;
            IListField scsp3Lf = switchRec.GetField("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            IListField scsp4Lf = switchRec.GetField("SwitchConventionalSwitchesPosition4_A21530") as IListField;
            IListField scsp5Lf = switchRec.GetField("SwitchConventionalSwitchesPosition5_A21531") as IListField;
            
            IListField stsp1Lf = switchRec.GetField("SwitchTrunkingSwitchesPosition1_A9466") as IListField;
            IListField stsp2Lf = switchRec.GetField("SwitchTrunkingSwitchesPosition2_A9467") as IListField;
            IListField stsp3Lf = switchRec.GetField("SwitchTrunkingSwitchesPosition3_A9468") as IListField;
            IListField stsp4Lf = switchRec.GetField("SwitchTrunkingSwitchesPosition4_A21534") as IListField;
            IListField stsp5Lf = switchRec.GetField("SwitchTrunkingSwitchesPosition5_A21535") as IListField;            

            //Check that self has a portable button defined, or the check cannot be defined - return false.                            
            IRecSet portableButtonRs = rec.GetRecSetFromSelf("PortableButton");
            // Every required record set is checked before any feature branch runs. A missing set
            // returns false with its own error code, whatever value is being checked.
            if (portableButtonRs == null)
            {
                self.SendInvalidError(CPSErrorCodes.PortableButtonIsNull);
                return false;
            }

            IRecSet accessoryButtonsRs = rec.GetRecSetFromSelf("AccessoryButtons");
            if (accessoryButtonsRs == null)
            {
                self.SendInvalidError(CPSErrorCodes.AccessoryButtonsIsNull);
                return false;
            }

            IRecSet portableConvSelectedMenuItemsRs = rec.GetRecSetFromSelf("PortableConvSelectedMenuItems");
            if (portableConvSelectedMenuItemsRs == null)
            {
                self.SendInvalidError(CPSErrorCodes.PortableConvSelectedMenuItemsIsNull);
                return false;
            }

            IRecSet portableTrunkSelectedMenuItemsRs = rec.GetRecSetFromSelf("PortableTrunkingSelectedMenuItems");
            if (portableTrunkSelectedMenuItemsRs == null)
            {
                self.SendInvalidError(CPSErrorCodes.PortableTrunkingSelectedMenuItemsIsNull);
                return false;
            }

            // RadioErgonomicsWide
            IRecSet rederw = self.GetRecSetOfTopLevel("RadioErgonomicsWide");
            if (rederw == null)
            {
                self.SendInvalidError(CPSErrorCodes.RadioErgonomicsWideIsNull);
                return false;
            }
            // Only the first RadioErgonomicsWide record is read. Its side-buttons lock flag
            // controls the keypad-lock rule below.
            IBoolField rslEnLf = (IBoolField)rederw[0].GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725");

            IRecSet emergencyWide = self.GetRecSetOfTopLevel("EmergencyWide");
            if (emergencyWide == null)
            {
                self.SendInvalidError(CPSErrorCodes.EmergencyWideIsNull);
                return false;
            }
            // Only the first EmergencyWide record is read. Its man-down trigger controls the Man
            // Down Clear rule.
            IListField mandwnTrig = (IListField)emergencyWide[0].GetField("EmerWideManDownTrigger_A40001");

            
            // Talkaround/Direct is checked only against the five conventional switch positions,
            // not the trunking ones, and then against the conventional menu.
            if (value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_TALKAROUNDDIRECT.Key)
            {
                r =    scsp1Lf.Value != SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TALKAROUNDDIRECT.Key
                    && scsp2Lf.Value != SwitchConventionalSwitchesPosition2_A7735_Lov.ID_TALKAROUNDDIRECT.Key
                    && scsp3Lf.Value != SwitchConventionalSwitchesPosition3_A7737_Lov.ID_TALKAROUNDDIRECT.Key
                    && scsp4Lf.Value != SwitchConventionalSwitchesPosition4_A21530_Lov.ID_TALKAROUNDDIRECT.Key
                    && scsp5Lf.Value != SwitchConventionalSwitchesPosition5_A21531_Lov.ID_TALKAROUNDDIRECT.Key;
                
                if (!r)
                {
                    self.SendInvalidError(CPSErrorCodes.ConConvFobFeaturesPhyDirect);
                }

                // The menu is searched only when the switch check passed. This keeps a switch
                // conflict and a menu conflict from both being reported.
                if (r && portableConvSelectedMenuItemsRs != null && portableConvSelectedMenuItemsRs.TotalNum != 0)
                {
                    foreach (IRecord pconSelMnuItmRec in portableConvSelectedMenuItemsRs)
                    {
                        IListField darw = (IListField)pconSelMnuItmRec.GetField("DispMenuConventionalSelectedMenuItems_A21736");
                        if (darw.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_DIR.Key)
                        {
                            self.SendInvalidError(CPSErrorCodes.ConConvFobFeaturesDir);
                            r = false;
                            break;
                        }
                    }
                }
                
            }

            // Scan conflicts with a Scan 1 assignment on any of the five conventional or five
            // trunking switch positions. All ten must differ for the check to pass.
            if (value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_SCAN_1.Key)
            {
                r =     scsp1Lf.Value != SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SCAN_1.Key
                    && scsp2Lf.Value != SwitchConventionalSwitchesPosition2_A7735_Lov.ID_SCAN_1.Key
                    && scsp3Lf.Value != SwitchConventionalSwitchesPosition3_A7737_Lov.ID_SCAN_1.Key
                    && scsp4Lf.Value != SwitchConventionalSwitchesPosition4_A21530_Lov.ID_SCAN_1.Key
                    && scsp5Lf.Value != SwitchConventionalSwitchesPosition5_A21531_Lov.ID_SCAN_1.Key
                    &&stsp1Lf.Value != SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_SCAN_1.Key
                    && stsp2Lf.Value != SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_SCAN_1.Key
                    && stsp3Lf.Value != SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_SCAN_1.Key
                    && stsp4Lf.Value != SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_SCAN_1.Key
                    && stsp5Lf.Value != SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_SCAN_1.Key;
                
                if (!r)
                {
                    self.SendInvalidError(CPSErrorCodes.ConConvFobFeaturesScanSw);
                }

                // Scan is blocked by a Scan menu entry only when both the conventional and the
                // trunking selected-menu sets hold records. If either set is empty, neither loop
                // runs and the switch result stands.
                if (r && portableConvSelectedMenuItemsRs != null && portableConvSelectedMenuItemsRs.TotalNum != 0 && portableTrunkSelectedMenuItemsRs != null && portableTrunkSelectedMenuItemsRs.TotalNum != 0)
                {
                    // check conv selection first
                    foreach (IRecord pconSelMnuItmRec in portableConvSelectedMenuItemsRs)
                    {
                        IListField scanConv = (IListField)pconSelMnuItmRec.GetField("DispMenuConventionalSelectedMenuItems_A21736");
                        if (scanConv.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_SCAN.Key)
                        {
                            self.SendInvalidError(CPSErrorCodes.ConConvFobFeaturesScanConv);
                            r = false;
                            break;
                        }
                    }

                    // check trunking selection next
                    foreach (IRecord pconSelMnuItmRec in portableTrunkSelectedMenuItemsRs)
                    {
                        IListField scanTrk = (IListField)pconSelMnuItmRec.GetField("DispMenuTrunkingSelectedMenuItems_A21735");
                        if (scanTrk.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_SCAN.Key)
                        {
                            self.SendInvalidError(CPSErrorCodes.ConConvFobFeaturesScanTrk);
                            r = false;
                            break;
                        }
                    }
                }
            }

            // For Zone/Bank Up the default is flipped to false. The fob may take this feature only
            // if at least one portable button already has the conventional Zone/Bank Up feature.
            // With no portable button records, it is always rejected.
            if (value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_ZONEBANKUP.Key)
            {
                r = false;
                foreach(IRecord pboxRec in portableButtonRs)
                {
                    IListField btnlf = (IListField)pboxRec.GetField("BtnGeneralConventionalFeature_A19544");
                    if (btnlf.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKUP.Key)
                    {
                        r=true;
                        break;
                    }
                }
                
                if (!r)
                {
                    self.SendInvalidError(CPSErrorCodes.ConConvFobFeaturesZoneUpNeed);
                }
            }

            // This is the Zone/Bank Down counterpart to the rule above. It passes only when some
            // portable button carries the conventional Zone/Bank Down feature.
            if (value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_ZONEBANKDOWN.Key)
            {
                r = false;
                foreach (IRecord pboxRec in portableButtonRs)
                {
                    IListField btnlf = (IListField)pboxRec.GetField("BtnGeneralConventionalFeature_A19544");
                    if (btnlf.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKDOWN.Key)
                    {
                        r = true;
                        break;
                    }
                }

                if (!r)
                {
                    self.SendInvalidError(CPSErrorCodes.ConConvFobFeaturesZoneDwnNeed);
                }

            }

            // Keypad/controls lock on the fob is checked only while the advanced side-buttons lock
            // is enabled. With that lock off, this feature passes without looking at any buttons.
            if (value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_KEYPADCONTROLSLOCK.Key
                && rslEnLf.Value)
            {
                if (accessoryButtonsRs != null)
                {
                    foreach (IRecord accRec in accessoryButtonsRs)
                    {
                        IListField rgfrlflf = (IListField)accRec.GetField("RadErgoCfgRSMConventionalBCO_A19639");
                        IListField rgfrlflbf = (IListField)accRec.GetField("RadErgoCfgRSMlConventionalFeature_A19640");

                        // An accessory button that is not the orange button but is set to
                        // Emergency conflicts with a fob keypad lock. The first such record
                        // reports the error and stops the scan.
                        if (rgfrlflf.Value != RadErgoCfgRSMConventionalBCO_A19639_Lov.ID_CONVENTIONALACCYORANGE.Key 
                            && rgfrlflbf.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_EMERGENCY.Key)
                        {
                            self.SendInvalidError(CPSErrorCodes.ConConvFobFeaturesKbLockWideEmer);
                            r = false;
                            break;
                        }
                    }
                }
                // The portable buttons are checked only if the accessory buttons passed, so at
                // most one keypad-lock error code is sent per call.
                if (r && portableButtonRs != null)
                {
                    foreach (IRecord pboxRec in portableButtonRs)
                    {
                        IListField trupbclf = (IListField)pboxRec.GetField("BtnGeneralConventionalBCO_A19543");
                        IListField rgfrlflf = (IListField)pboxRec.GetField("BtnGeneralConventionalFeature_A19544");

                        // The rule matches the accessory check: Emergency is allowed only on the
                        // top button. Any other button set to Emergency rejects the fob keypad
                        // lock.
                        if (trupbclf.Value != BtnGeneralConventionalBCO_A19543_Lov.ID_CONVENTIONALTOPBUTTON.Key
                            && rgfrlflf.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_EMERGENCY.Key)
                        {
                            self.SendInvalidError(CPSErrorCodes.ConConvFobFeaturesKbLockBtnconvEmer);
                            r = false;
                            break;
                        }
                    }
                }
            }


            // Man Down Clear needs a man-down trigger. When the emergency-wide trigger is
            // Disabled, the feature is rejected.
            if (value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_MANDOWNCLEAR.Key)
            {
                r = mandwnTrig.Value != EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key;
                if (!r)
                {
                    self.SendInvalidError(CPSErrorCodes.CON_FOES_INVAILD_FOB_MANDOWN_CLEAR_NOMANDOWN);
                }
            }

            // The value matches at most one branch, so r reflects that branch alone. If a branch
            // fails, its error code has already been sent.
            return r;
        }

        /// <summary>
        /// con. RadErgoCfgFobTrunkingFeature_A41575 validation check
        /// </summary>
        /// <param name="self">self</param>
        /// <param name="value">value to be checked</param>
        /// <returns>result of the constraint</returns>
        [HostNode("Valid_ItemValue", "RadErgoCfgFobTrunkingFeature_A41575")]
        [ReferSet("EmergencyWide")]
        [ReferSet("RadioErgonomicsWide")]
        public static bool ConTrunkingFobFeaturesValid(BL.Core.Interface.INode self, string value)
        {
            // The result starts as valid. Features without a branch below are accepted.
            bool r = true;
            //Check that self has a switches set defined, or the check cannot be defined - return false.
            // grab the portable control to match with
            IRecord rec = self.Parent.Parent.Parent as IRecord;
            if (rec == null)
            {
                self.SendInvalidError(CPSErrorCodes.PortableControlIsNull);
                return false;
            }
            IRecSet rs = rec.GetChild("Switches") as IRecSet;
            if (rs == null)
            {
                self.SendInvalidError(CPSErrorCodes.SwitchesIsNull);
                return false;
            }
            // Only the first Switches record is read. Switch positions are assumed to live in a
            // single record.
            IRecord switchRec = rs[0];
            IListField scsp1Lf = switchRec.GetField("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            IListField scsp2Lf = switchRec.GetField("SwitchConventionalSwitchesPosition2_A7735") as IListField;
            IListField scsp3Lf = switchRec.GetField("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            IListField scsp4Lf = switchRec.GetField("SwitchConventionalSwitchesPosition4_A21530") as IListField;
            IListField scsp5Lf = switchRec.GetField("SwitchConventionalSwitchesPosition5_A21531") as IListField;
            
            IListField stsp1Lf = switchRec.GetField("SwitchTrunkingSwitchesPosition1_A9466") as IListField;
            IListField stsp2Lf = switchRec.GetField("SwitchTrunkingSwitchesPosition2_A9467") as IListField;
            IListField stsp3Lf = switchRec.GetField("SwitchTrunkingSwitchesPosition3_A9468") as IListField;
            IListField stsp4Lf = switchRec.GetField("SwitchTrunkingSwitchesPosition4_A21534") as IListField;
            IListField stsp5Lf = switchRec.GetField("SwitchTrunkingSwitchesPosition5_A21535") as IListField;

            //Check that self has accessory buttons defined, or the check cannot be defined - return false.                            
            IRecSet accessoryButtonsRs = rec.GetRecSetFromSelf("AccessoryButtons");
            if (accessoryButtonsRs == null)
            {
                self.SendInvalidError(CPSErrorCodes.AccessoryButtonsIsNull);
                return false;
            }            

            IRecord accessoryButtonsRec = accessoryButtonsRs[0];

            IRecSet portableButtonRs = rec.GetRecSetFromSelf("PortableButton");
            if (portableButtonRs == null)
            {
                self.SendInvalidError(CPSErrorCodes.PortableButtonIsNull);
                return false;
            }

            IRecSet portableConvSelectedMenuItemsRs = rec.GetRecSetFromSelf("PortableConvSelectedMenuItems");
            if (portableConvSelectedMenuItemsRs == null)
            {
                self.SendInvalidError(CPSErrorCodes.PortableConvSelectedMenuItemsIsNull);
                return false;
            }

            IRecSet portableTrunkSelectedMenuItemsRs = rec.GetRecSetFromSelf("PortableTrunkingSelectedMenuItems");
            if (portableTrunkSelectedMenuItemsRs == null)
            {
                self.SendInvalidError(CPSErrorCodes.PortableTrunkingSelectedMenuItemsIsNull);
                return false;
            }

            // RadioErgonomicsWide
            IRecSet rederw = self.GetRecSetOfTopLevel("RadioErgonomicsWide");
            if (rederw == null)
            {
                self.SendInvalidError(CPSErrorCodes.RadioErgonomicsWideIsNull);
                return false;
            }
            IBoolField rswEnLf = (IBoolField)rederw[0].GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725");
            
            IRecSet emergencyWide = self.GetRecSetOfTopLevel("EmergencyWide");
            if (emergencyWide == null)
            {
                self.SendInvalidError(CPSErrorCodes.EmergencyWideIsNull);
                return false;
            }
            IListField mandwnTrig = (IListField)emergencyWide[0].GetField("EmerWideManDownTrigger_A40001");

            IListField tranFeaLf;
            if (value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_SCAN_1.Key)
            {
                r = scsp1Lf.Value != SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SCAN_1.Key
                    && scsp2Lf.Value != SwitchConventionalSwitchesPosition2_A7735_Lov.ID_SCAN_1.Key
                    && scsp3Lf.Value != SwitchConventionalSwitchesPosition3_A7737_Lov.ID_SCAN_1.Key
                    && scsp4Lf.Value != SwitchConventionalSwitchesPosition4_A21530_Lov.ID_SCAN_1.Key
                    && scsp5Lf.Value != SwitchConventionalSwitchesPosition5_A21531_Lov.ID_SCAN_1.Key
                    && stsp1Lf.Value != SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_SCAN_1.Key
                    && stsp2Lf.Value != SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_SCAN_1.Key
                    && stsp3Lf.Value != SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_SCAN_1.Key
                    && stsp4Lf.Value != SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_SCAN_1.Key
                    && stsp5Lf.Value != SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_SCAN_1.Key;
                if (!r)
                {
                    self.SendInvalidError(CPSErrorCodes.ConTrunkFobFeaturesScanSw);
                }

                // Both menu sets must be non-empty before either one is searched. An empty set on
                // one side skips the menu check for both.
                if (r && portableConvSelectedMenuItemsRs != null && portableConvSelectedMenuItemsRs.TotalNum != 0 && portableTrunkSelectedMenuItemsRs != null && portableTrunkSelectedMenuItemsRs.TotalNum != 0)
                {
                    // check conv selection first
                    foreach (IRecord pconSelMnuItmRec in portableConvSelectedMenuItemsRs)
                    {
                        tranFeaLf = (IListField)pconSelMnuItmRec.GetField("DispMenuConventionalSelectedMenuItems_A21736");
                        if (tranFeaLf.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_SCAN.Key)
                        {
                            self.SendInvalidError(CPSErrorCodes.ConTrunkFobFeaturesScanMnu);
                            r = false;
                            break;
                        }
                    }

                    // check trunking selection next
                    foreach (IRecord pconSelMnuItmRec in portableTrunkSelectedMenuItemsRs)
                    {
                        tranFeaLf = (IListField)pconSelMnuItmRec.GetField("DispMenuTrunkingSelectedMenuItems_A21735");
                        if (tranFeaLf.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_SCAN.Key)
                        {
                            self.SendInvalidError(CPSErrorCodes.ConTrunkFobFeaturesScanMnuTrk);
                            r = false;
                            break;
                        }
                    }
                }
            }

            // The trunking fob feature is accepted for these features only when the conventional
            // fob feature on the same record (the sibling field) holds the identical feature. For
            // example, trunking Volume Up with conventional Channel Up fails with the volume-up
            // error code.
            IListField conPboxLf = (IListField)self.GetSibling("RadErgoCfgFobConventionalFeature_A41574");




            // On the trunking side, Zone/Bank Up needs the conventional fob feature to be
            // Zone/Bank Up too, instead of a matching portable button.
            if (value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_ZONEBANKUP.Key)
            {
                if (conPboxLf.Value != RadErgoCfgFobConventionalFeature_A41574_Lov.ID_ZONEBANKUP.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.ConTrunkFobFeaturesZoneUpNeed);
                    r = false;
                }
            }

            if (value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_ZONEBANKDOWN.Key)
            {
                if (conPboxLf.Value != RadErgoCfgFobConventionalFeature_A41574_Lov.ID_ZONEBANKDOWN.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.ConTrunkFobFeaturesZoneDwnNeed);
                    r = false;
                }
            }

            if (value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_ZONEUP.Key)
            {
                if (conPboxLf.Value != RadErgoCfgFobConventionalFeature_A41574_Lov.ID_ZONEUP.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.ConTrunkFobFeaturesPhyZoneUp);
                    r = false;
                }
            }

            if (value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_ZONEDOWN.Key)
            {
                if (conPboxLf.Value != RadErgoCfgFobConventionalFeature_A41574_Lov.ID_ZONEDOWN.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.ConTrunkFobFeaturesPhyZoneDwn);
                    r = false;
                }
            }

            if (value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_BLUETOOTHHEADSETPTT.Key)
            {
                if (conPboxLf.Value != RadErgoCfgFobConventionalFeature_A41574_Lov.ID_BLUETOOTHHEADSETPTT.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.ConTrunkFobFeaturesPhyBtPtt);
                    r = false;
                }
            }

            if (value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_BLUETOOTHAUDIOREROUTE.Key)
            {
                if (conPboxLf.Value != RadErgoCfgFobConventionalFeature_A41574_Lov.ID_BLUETOOTHAUDIOREROUTE.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.ConTrunkFobFeaturesPhyBtAudio);
                    r = false;
                }
            }

            if (value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_BLUETOOTHCONFIGURATION.Key)
            {
                if (conPboxLf.Value != RadErgoCfgFobConventionalFeature_A41574_Lov.ID_BLUETOOTHCONFIGURATION.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.ConTrunkFobFeaturesPhyBtConf);
                    r = false;
                }
            }

            if (value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_BLUETOOTHDISCOVERABLEONOFF.Key)
            {
                if (conPboxLf.Value != RadErgoCfgFobConventionalFeature_A41574_Lov.ID_BLUETOOTHDISCOVERABLEONOFF.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.ConTrunkFobFeaturesPhyBtDiscover);
                    r = false;
                }
            }

            if (value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_BLUETOOTHINQUIRYONOFF.Key)
            {
                if (conPboxLf.Value != RadErgoCfgFobConventionalFeature_A41574_Lov.ID_BLUETOOTHINQUIRYONOFF.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.ConTrunkFobFeaturesPhyBtInquiry);
                    r = false;
                }
            }

            if (value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_TXINHIBIT.Key)
            {
                if (conPboxLf.Value != RadErgoCfgFobConventionalFeature_A41574_Lov.ID_TXINHIBIT.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.ConCommonFobsFeaturesTxInhibitPortable);
                    r = false;
                }
            }

            if (value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_CHANNELUP.Key)
            {
                if (conPboxLf.Value != RadErgoCfgFobConventionalFeature_A41574_Lov.ID_CHANNELUP.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.ConCommonFobsFeaturesMutiple1PhyPportChtUp);
                    r = false;
                }
            }

            if (value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_CHANNELDOWN.Key)
            {
                if (conPboxLf.Value != RadErgoCfgFobConventionalFeature_A41574_Lov.ID_CHANNELDOWN.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.ConCommonFobsFeaturesMutiple1PhyPportChtDn);
                    r = false;
                }
            }

            if (value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_VOLUMEUP.Key)
            {
                if (conPboxLf.Value != RadErgoCfgFobConventionalFeature_A41574_Lov.ID_VOLUMEUP.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.ConCommonFobsFeaturesMutiple1PhyPportVolUp);
                    r = false;
                }
            }

            if (value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_VOLUMEDOWN.Key)
            {
                if (conPboxLf.Value != RadErgoCfgFobConventionalFeature_A41574_Lov.ID_VOLUMEDOWN.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.ConCommonFobsFeaturesMutiple1PhyPportVolDn);
                    r = false;
                }
            }

            // This follows the same keypad-lock rule as the conventional check, but it reads the
            // trunking BCO and feature fields and sends the trunking-specific error codes.
            if (value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_KEYPADCONTROLSLOCK.Key
                && rswEnLf.Value)
            {
                if (accessoryButtonsRs != null)
                {
                    foreach (IRecord accRec in accessoryButtonsRs)
                    {
                        IListField rgfrldf = (IListField)accRec.GetField("RadErgoCfgRSMTrunkingBCO_A19741");
                        IListField rgfrldbf = (IListField)accRec.GetField("RadErgoCfgRSMlTrunkingFeature_A19742");

                        if (rgfrldf.Value != RadErgoCfgRSMTrunkingBCO_A19741_Lov.ID_TRUNKINGACCYORANGE.Key
                            && rgfrldbf.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_EMERGENCY.Key)
                        {
                            self.SendInvalidError(CPSErrorCodes.ConConvFobFeaturesKbFobEmer);
                            r = false;
                            break;
                        }
                    }
                }
                // Reached only when no accessory-button conflict was found, so one error code at
                // most is reported.
                if (r && portableButtonRs != null)
                {
                    foreach (IRecord pboxRec in portableButtonRs)
                    {
                        IListField tpbclf = (IListField)pboxRec.GetField("BtnTrunkingPortableTrunkingBCO_A19545");
                        IListField tpbflf = (IListField)pboxRec.GetField("BtnTrunkingPortableButtonFeature_A19546");

                        if (tpbclf.Value != BtnTrunkingPortableTrunkingBCO_A19545_Lov.ID_TRUNKINGTOPBUTTON.Key
                            && tpbflf.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_EMERGENCY.Key)
                        {
                            self.SendInvalidError(CPSErrorCodes.ConConvFobFeaturesKbFobEmerBtnTrunk);
                            r = false;
                            break;
                        }
                    }
                }
            }
            if (value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_MANDOWNCLEAR.Key)
            {
                r = mandwnTrig.Value != EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key;
                if (!r)
                {
                    self.SendInvalidError(CPSErrorCodes.ConTrunkFobFeaturesTrnTrigger);
                }
            }

            return r;
        }

        #endregion //ConstraintFunctions
    }
}
