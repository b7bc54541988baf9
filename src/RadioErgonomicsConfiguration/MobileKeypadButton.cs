/*
 * Holds constraint checks for a keypad button record that pairs a feature choice with an index
 * reference. The External class decides whether the index field applies and whether a chosen index
 * or feature is allowed; the Internal class refuses one index value and adds a RelayPattern-only
 * applicability rule. Attributes bind each static method to a check kind and a field key. Each
 * method reads sibling fields of the same button record, the first record of the top-level
 * radio-wide and ergonomics-wide sets, and the VIP and DEKVIP sets reached from the button list. A
 * failing check sends an error code through SendInvalidError and returns false;
 * ConIsKeypadIndexApplicable_120000 builds on ConIsKeypadIndexApplicable by calling it first.
 */
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    /// <summary>
    /// External for MobileKeypadButton Node
    /// </summary>
    [ConstraintSettingClass("MobileKeypadButton", ConstraintLevel.External)]
    public static class MobileKeypadButton_External
    {
        /// <summary>
        /// Validates the valid keypad index
        /// </summary>
        /// <param name="self">Node itself, passed as First parameter</param>
        /// <param name="refRecord">Selected Record</param>
        /// <returns>Bool result</returns>
        [HostNode("Valid_Record", "RadErgCtrlKeypadGeneralKeypadButtonIndex_41415")]
        [ReferSet("RelayPattern")]
        public static bool ConIsKeypadIndexValid(INode self, IRecord refRecord)
        {
            // Starts valid. Each failed rule below clears it and sends its own error code, so one
            // call can report more than one error.
            bool result = true;
            // The feature chosen in this same button record is read first, because the duplicate
            // scan below only counts buttons that share this feature.
            string keypadFeature = (self.GetSibling(RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071.KEY) as IListField).Value;
            // A missing index selection is reported as MOBILE_KEYPAD_INDEX_INVALID, but the method
            // does not return here, so the scan over the other buttons still runs.
            if (refRecord == null)
            {
                self.SendInvalidError(CPSErrorCodes.MOBILE_KEYPAD_INDEX_INVALID);
                result = false;
            }
            if (refRecord == null)
            {
                self.SendInvalidError(CPSErrorCodes.MOBILE_KEYPAD_INDEX_INVALID);
                result = false;
            }

            // self.Parent is the button record holding this index field and self.Parent.Parent is
            // the set of all button records, so this walks every button in the list.
            foreach (IRecord record in self.Parent.Parent as IRecSet)
            {
                // The == tests compare references, as == does on interface-typed operands in C#. A
                // button conflicts only if it is a different record, has the same feature and
                // points at the same index record. Example: buttons 1 and 3 are both RelayPattern
                // with the same index record; validating button 3 finds button 1 and fails.
                if (self.Parent != record && (record[RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071.KEY] as IListField).Value == keypadFeature &&
                    (record[RadErgCtrlKeypadGeneralKeypadButtonIndex_41415.KEY] as IRefField).SelRecord == refRecord)
                {
                    // MOBILE_KEYPAD_INDEX_NOT_VALID marks the duplicate case, kept apart from the
                    // missing-selection code above.
                    self.SendInvalidError(CPSErrorCodes.MOBILE_KEYPAD_INDEX_NOT_VALID);
                    result = false;
                    // Stopping at the first conflict sends the duplicate error at most once per
                    // call.
                    break;
                }
            }
            // True only when an index record is selected and no other button with the same feature
            // shares it.
            return result;
        }

        /// <summary>
        /// Validates the keypad index applicability
        /// </summary>
        /// <param name="self">Node itself, passed as First parameter</param>
        /// <returns>Bool result</returns>
        [HostNode("Applicable", "RadErgCtrlKeypadGeneralKeypadButtonIndex_41415")]
        [ReferSet("RadioWide")]
        public static bool ConIsKeypadIndexApplicable(INode self)
        {
            // This is the feature chosen in this button record; both arms of the rule below
            // require it to be RelayPattern.
            IListField _keypadSelectionField = self.GetSibling(RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071.KEY) as IListField;
            // Index 0 takes the first record of the top-level radio-wide set, so the code expects
            // that set to be non-empty.
            IRecord _wideFeatureRecord = self.GetRecSetOfTopLevel(Consts.RadioWide.REFSET)[0];
            IBoolField _relayControllerField = _wideFeatureRecord[RadWideUniversalRelayControllerEquipped_A37191.KEY] as IBoolField;
            IListField _wideDualSelectionField = _wideFeatureRecord[RadWideDualRadioSelection_A42236.KEY] as IListField;
            // Both arms require RelayPattern, so this equals (relay controller equipped OR dual
            // radio selection is secondary radio) AND feature is RelayPattern. Example: relay flag
            // false, dual selection secondary and feature RelayPattern gives true; the same
            // settings with feature PA give false.
            return ((_relayControllerField.Value == true && _keypadSelectionField.Value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_RELAYPATTERN.Key) ||
                (_wideDualSelectionField.Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key && _keypadSelectionField.Value 
                        == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_RELAYPATTERN.Key));
        }

        /// <summary>
        /// Validates the keypad index applicability
        /// </summary>
        /// <param name="self">Node itself, passed as First parameter</param>
        /// <returns>Bool result</returns>
        [HostNode("Applicable", "RadErgCtrlKeypadGeneralKeypadButtonIndex_41415")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConIsKeypadIndexApplicable_120000(INode self)
        {
            // Reads the same three fields as the base check so it can widen that check's result.
            IListField _keypadSelectionField = self.GetSibling(RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071.KEY) as IListField;
            IRecord _wideFeatureRecord = self.GetRecSetOfTopLevel(Consts.RadioWide.REFSET)[0];
            IListField _wideDualSelectionField = _wideFeatureRecord[RadWideDualRadioSelection_A42236.KEY] as IListField;
            IBoolField _relayControllerField = _wideFeatureRecord[RadWideUniversalRelayControllerEquipped_A37191.KEY] as IBoolField;

            bool result = true;
            // The base check decides first, and the second rule is tried only when the base check
            // says false.
            if (!ConIsKeypadIndexApplicable(self))
            {
                // Inside this branch the relay-and-RelayPattern term is always false, since the
                // base check would have returned true for it. The result therefore reduces to the
                // dual radio selection being secondary radio, whatever feature is chosen. Example:
                // feature PA, relay flag false and dual selection secondary give false from the
                // base check and true here.
                result = _relayControllerField.Value == true && _keypadSelectionField.Value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_RELAYPATTERN.Key ||
                        (_wideDualSelectionField.Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key);
            }

            // True when the base check passes or when the dual radio selection is secondary radio.
            return result;
        }

        /// <summary>
        /// Validates the keypad index applicability
        /// </summary>
        /// <param name="self">Node itself, passed as First parameter</param>
        /// <returns>Bool result</returns>
        [HostNode("Applicable", "RadErgCtrlKeypadGeneralKeypadButtonIndex_41415")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConIsKeypadIndexApplicable_7145(INode self)
        {
            // Starts false and is set only by the secondary-radio test below.
            bool result = false;
            IListField _keypadSelectionField = self.GetSibling(RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071.KEY) as IListField;
            IRecord _wideFeatureRecord = self.GetRecSetOfTopLevel(Consts.RadioWide.REFSET)[0];
            IListField _wideDualSelectionField = _wideFeatureRecord[RadWideDualRadioSelection_A42236.KEY] as IListField;
            IBoolField _relayControllerField = _wideFeatureRecord[RadWideUniversalRelayControllerEquipped_A37191.KEY] as IBoolField;

            // Sets result when the dual radio selection is secondary radio.
            if (_wideFeatureRecord != null && (_wideDualSelectionField.Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key))
            {
                result = true;
            }

            // The feature must be RelayPattern, and then either the relay controller flag or the
            // secondary-radio result is enough. Example: relay false, secondary radio and
            // RelayPattern give true; relay true with feature Airhorn gives false.
            return (_relayControllerField.Value == true || result) 
                    && _keypadSelectionField.Value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_RELAYPATTERN.Key;
        }

        /// <summary>
        /// Validates the valid keypad feature value 
        /// </summary>
        /// <param name="self">Node itself, passed as First parameter</param>
        /// <param name="value">Object containing current value of node</param>
        /// <returns>Bool result</returns>
        [HostNode("Valid_ItemValue", "RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071")]
        [ReferSet("RadioErgonomicsWide")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "-12.00.00")]
        public static bool ConIsKeypadFeatureValidity(INode self, string value)
        {
            // Starts valid, so any feature value that none of the branches below names is accepted
            // without an error.
            bool result = true;
            // This is the set of button records, and the VIP and DEKVIP sets below are looked up
            // from it.
            IRecSet radioErgonomics = self.Parent.Parent as IRecSet;

            // First record of the top-level ergonomics-wide set. It supplies the siren operation
            // mode and the hi-lo airhorn tones flag that the siren branches test.
            IRecord ergWideConfigurationRecord = self.GetRecSetOfTopLevel(RadioErgonomicsWide.REFSET)[0];
            IBoolField _pASirenHiLoAirhornTonesField = ergWideConfigurationRecord[RadErgoWidePASirenHiLoAirhornTones_A8200.KEY] as IBoolField;
            IListField _sirenOperationField = ergWideConfigurationRecord[RadErgoWidePASirenSirenOperation_A9139.KEY] as IListField;

            // The gunlock branches look for a matching output feature in either of these two sets.
            IRecSet vipRecSet = radioErgonomics.GetRecSetFromSelf(RadioVIP.REFSET);
            IRecSet dekVipRecSet = radioErgonomics.GetRecSetFromSelf(DEKVIP.REFSET);

            // WidefeatureRecord
            IRecord wideFeatureRecord = self.GetRecSetOfTopLevel(Consts.RadioWide.REFSET)[0];
            // _secondarySelectionField reads the universal relay controller equipped flag, which
            // the RelayPattern branch tests.
            IBoolField _secondarySelectionField = wideFeatureRecord[RadWideUniversalRelayControllerEquipped_A37191.KEY] as IBoolField;
            IEnabledListField _relayNetworkField = wideFeatureRecord[RadWideDualRadioSelection_A42236.KEY] as IEnabledListField;

            // Airhorn and direct hi-lo need the strictest rule: siren operation must be SIRENPA_1
            // and the hi-lo airhorn tones flag must be set. If either fails,
            // RADERGCTRLKEYPAD_ERROR_CODE1 is sent.
            if (value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_AIRHORN_1.Key ||
                value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_DIRECTHILO_1.Key)
            {
                result = _sirenOperationField.Value == RadErgoWidePASirenSirenOperation_A9139_Lov.ID_SIRENPA_1.Key && _pASirenHiLoAirhornTonesField.Value;
                if (!result)
                    self.SendInvalidError(CPSErrorCodes.RADERGCTRLKEYPAD_ERROR_CODE1);
            }
            else if (value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_DIRECTMANUAL.Key ||
                        value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_DIRECTYELP.Key ||
                        value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_DIRECTWAIL.Key)
            {
                // Direct manual, yelp and wail need only siren operation SIRENPA_1; the tones flag
                // is not checked.
                result = _sirenOperationField.Value == RadErgoWidePASirenSirenOperation_A9139_Lov.ID_SIRENPA_1.Key;
                if (!result)
                    self.SendInvalidError(CPSErrorCodes.RADERGCTRLKEYPAD_ERROR_CODE2);
            }
            else if (value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_PA.Key ||
                        value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_DIRECTEXTRADIO.Key)
            {
                // PA and direct external radio accept any siren operation except DISABLED.
                result = _sirenOperationField.Value != RadErgoWidePASirenSirenOperation_A9139_Lov.ID_DISABLED.Key;
                if (!result)
                    self.SendInvalidError(CPSErrorCodes.RADERGCTRLKEYPAD_ERROR_CODE3);
            }
            else if(value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_GUNLOCK1.Key)
            {
                // Gunlock branches return directly. The first VIP record whose output feature is
                // the matching gunlock ends the call with true and no error.
                foreach (IRecord vipRecord in vipRecSet)
                {
                    if ((vipRecord[RadVipOutputFeature_A20947.KEY] as IListField).Value == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK1_1.Key)
                    {
                        return true;
                    }
                }
                // When no VIP record matches, the DEKVIP records are searched the same way, using
                // their own field and value list.
                foreach (IRecord vipRecord in dekVipRecSet)
                {
                    if ((vipRecord[DEKVIPOutputFeature_A21346.KEY] as IListField).Value == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK1_1.Key)
                    {
                        return true;
                    }
                }
                // The error goes out only when neither set has a matching output, including when
                // both sets are empty.
                self.SendInvalidError(CPSErrorCodes.RADERGCTRLKEYPAD_ERROR_CODE4);
                return false;
            }
            else if (value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_GUNLOCK2.Key)
            {
                // Same search as the first gunlock branch, for the second gunlock output; it fails
                // with error code 5.
                foreach (IRecord vipRecord in vipRecSet)
                {
                    if ((vipRecord[RadVipOutputFeature_A20947.KEY] as IListField).Value == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK2_1.Key)
                    {
                        return true;
                    }
                }
                foreach (IRecord vipRecord in dekVipRecSet)
                {
                    if ((vipRecord[DEKVIPOutputFeature_A21346.KEY] as IListField).Value == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK2_1.Key)
                    {
                        return true;
                    }
                }
                self.SendInvalidError(CPSErrorCodes.RADERGCTRLKEYPAD_ERROR_CODE5);
                return false;
            }
            else if (value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_GUNLOCK3.Key)
            {
                // Same search for the third gunlock output; it fails with error code 6.
                foreach (IRecord vipRecord in vipRecSet)
                {
                    if ((vipRecord[RadVipOutputFeature_A20947.KEY] as IListField).Value == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK3_1.Key)
                    {
                        return true;
                    }
                }
                foreach (IRecord vipRecord in dekVipRecSet)
                {
                    if ((vipRecord[DEKVIPOutputFeature_A21346.KEY] as IListField).Value == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK3_1.Key)
                    {
                        return true;
                    }
                }
                self.SendInvalidError(CPSErrorCodes.RADERGCTRLKEYPAD_ERROR_CODE6);
                return false;
            }
            else if (value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_GUNLOCKALL.Key)
            {
                // The all-gunlocks choice needs just one output set to any of the three gunlocks,
                // in either set. Example: a single DEKVIP output set to gunlock 2 makes it valid.
                foreach (IRecord vipRecord in vipRecSet)
                {
                    IListField gunlockSelection = vipRecord[RadVipOutputFeature_A20947.KEY] as IListField;
                    if (gunlockSelection.Value == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK1_1.Key ||
                        gunlockSelection.Value == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK2_1.Key ||
                        gunlockSelection.Value == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK3_1.Key)
                    {
                        return true;
                    }
                }
                foreach (IRecord vipRecord in dekVipRecSet)
                {
                    IListField gunlockSelection = vipRecord[DEKVIPOutputFeature_A21346.KEY] as IListField;
                    if (gunlockSelection.Value == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK1_1.Key ||
                        gunlockSelection.Value == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK2_1.Key ||
                        gunlockSelection.Value == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK3_1.Key)
                    {
                        return true;
                    }
                }
                // Error code 7 is sent when no output in either set is any gunlock.
                self.SendInvalidError(CPSErrorCodes.RADERGCTRLKEYPAD_ERROR_CODE7);
                return false;
            }
            else if (value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_RELAYPATTERN.Key)
            {
                // RelayPattern is valid only when the relay controller flag is true; otherwise
                // error code 8 is sent.
                result = _secondarySelectionField.Value == true;
                if (!result)
                    self.SendInvalidError(CPSErrorCodes.RADERGCTRLKEYPAD_ERROR_CODE8);

            }
            // Carries the outcome of the siren and relay branches, or the initial true for
            // features that no branch names.
            return result;
        }

        /// <summary>
        /// Validates the valid keypad feature value 
        /// </summary>
        /// <param name="self">Node itself, passed as First parameter</param>
        /// <param name="value">Object containing current value of node</param>
        /// <returns>Bool result</returns>
        [HostNode("Valid_ItemValue", "RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071")]
        [ReferSet("RadioErgonomicsWide")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConIsKeypadFeatureValidity_7145(INode self, string value)
        {
            // Applies the same rules as ConIsKeypadFeatureValidity, preceded by a secondary-radio
            // bypass. The two methods carry different ProductCPVersion attributes.
            bool result = true;
            IRecSet radioErgonomics = self.Parent.Parent as IRecSet;

            IRecord ergWideConfigurationRecord = self.GetRecSetOfTopLevel(RadioErgonomicsWide.REFSET)[0];
            IBoolField _pASirenHiLoAirhornTonesField = ergWideConfigurationRecord[RadErgoWidePASirenHiLoAirhornTones_A8200.KEY] as IBoolField;
            IListField _sirenOperationField = ergWideConfigurationRecord[RadErgoWidePASirenSirenOperation_A9139.KEY] as IListField;

            IRecSet vipRecSet = radioErgonomics.GetRecSetFromSelf(RadioVIP.REFSET);
            IRecSet dekVipRecSet = radioErgonomics.GetRecSetFromSelf(DEKVIP.REFSET);

            // WidefeatureRecord
            IRecord wideFeatureRecord = self.GetRecSetOfTopLevel(Consts.RadioWide.REFSET)[0];
            IBoolField _secondarySelectionField = wideFeatureRecord[RadWideUniversalRelayControllerEquipped_A37191.KEY] as IBoolField;
            // Here the dual radio selection is read as a list field, and the bypass below uses it.
            IListField _relayNetworkField = wideFeatureRecord[RadWideDualRadioSelection_A42236.KEY] as IListField;

            // When the dual radio selection is secondary radio, the checks that follow are skipped
            // for the listed features.
            if (_relayNetworkField.Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key)
            {
                // These twelve values are exactly the ones the branches below test, so under
                // secondary radio every constrained feature returns true with no error. Example:
                // direct yelp with siren operation DISABLED passes here, but fails with error code
                // 2 when the selection is not secondary radio.
                if (value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_AIRHORN_1.Key ||
                   value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_DIRECTHILO_1.Key ||
                   value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_DIRECTMANUAL.Key ||
                   value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_DIRECTYELP.Key ||
                   value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_DIRECTWAIL.Key ||
                   value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_PA.Key ||
                   value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_DIRECTEXTRADIO.Key ||
                   value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_RELAYPATTERN.Key ||
                   value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_GUNLOCK1.Key ||
                   value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_GUNLOCK2.Key ||
                   value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_GUNLOCK3.Key ||
                   value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_GUNLOCKALL.Key)
                {
                        return true;
                }
            }

            // Without the bypass, the siren, gunlock and relay rules match the first overload
            // branch for branch.
            if (value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_AIRHORN_1.Key ||
                value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_DIRECTHILO_1.Key)
            {
                result = _sirenOperationField.Value == RadErgoWidePASirenSirenOperation_A9139_Lov.ID_SIRENPA_1.Key && _pASirenHiLoAirhornTonesField.Value;
                if (!result)
                    self.SendInvalidError(CPSErrorCodes.RADERGCTRLKEYPAD_ERROR_CODE1);
            }
            else if (value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_DIRECTMANUAL.Key ||
                        value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_DIRECTYELP.Key ||
                        value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_DIRECTWAIL.Key)
            {
                result = _sirenOperationField.Value == RadErgoWidePASirenSirenOperation_A9139_Lov.ID_SIRENPA_1.Key;
                if (!result)
                    self.SendInvalidError(CPSErrorCodes.RADERGCTRLKEYPAD_ERROR_CODE2);
            }
            else if (value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_PA.Key ||
                        value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_DIRECTEXTRADIO.Key)
            {
                result = _sirenOperationField.Value != RadErgoWidePASirenSirenOperation_A9139_Lov.ID_DISABLED.Key;
                if (!result)
                    self.SendInvalidError(CPSErrorCodes.RADERGCTRLKEYPAD_ERROR_CODE3);
            }
            else if (value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_GUNLOCK1.Key)
            {
                // As in the first overload, a single matching VIP or DEKVIP output ends the call
                // with true.
                foreach (IRecord vipRecord in vipRecSet)
                {
                    if ((vipRecord[RadVipOutputFeature_A20947.KEY] as IListField).Value == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK1_1.Key)
                    {
                        return true;
                    }
                }
                foreach (IRecord vipRecord in dekVipRecSet)
                {
                    if ((vipRecord[DEKVIPOutputFeature_A21346.KEY] as IListField).Value == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK1_1.Key)
                    {
                        return true;
                    }
                }
                self.SendInvalidError(CPSErrorCodes.RADERGCTRLKEYPAD_ERROR_CODE4);
                return false;
            }
            else if (value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_GUNLOCK2.Key)
            {
                foreach (IRecord vipRecord in vipRecSet)
                {
                    if ((vipRecord[RadVipOutputFeature_A20947.KEY] as IListField).Value == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK2_1.Key)
                    {
                        return true;
                    }
                }
                foreach (IRecord vipRecord in dekVipRecSet)
                {
                    if ((vipRecord[DEKVIPOutputFeature_A21346.KEY] as IListField).Value == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK2_1.Key)
                    {
                        return true;
                    }
                }
                self.SendInvalidError(CPSErrorCodes.RADERGCTRLKEYPAD_ERROR_CODE5);
                return false;
            }
            else if (value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_GUNLOCK3.Key)
            {
                foreach (IRecord vipRecord in vipRecSet)
                {
                    if ((vipRecord[RadVipOutputFeature_A20947.KEY] as IListField).Value == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK3_1.Key)
                    {
                        return true;
                    }
                }
                foreach (IRecord vipRecord in dekVipRecSet)
                {
                    if ((vipRecord[DEKVIPOutputFeature_A21346.KEY] as IListField).Value == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK3_1.Key)
                    {
                        return true;
                    }
                }
                self.SendInvalidError(CPSErrorCodes.RADERGCTRLKEYPAD_ERROR_CODE6);
                return false;
            }
            else if (value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_GUNLOCKALL.Key)
            {
                // Any gunlock output in either set is enough for the all-gunlocks choice.
                foreach (IRecord vipRecord in vipRecSet)
                {
                    IListField gunlockSelection = vipRecord[RadVipOutputFeature_A20947.KEY] as IListField;
                    if (gunlockSelection.Value == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK1_1.Key ||
                        gunlockSelection.Value == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK2_1.Key ||
                        gunlockSelection.Value == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK3_1.Key)
                    {
                        return true;
                    }
                }
                foreach (IRecord vipRecord in dekVipRecSet)
                {
                    IListField gunlockSelection = vipRecord[DEKVIPOutputFeature_A21346.KEY] as IListField;
                    if (gunlockSelection.Value == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK1_1.Key ||
                        gunlockSelection.Value == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK2_1.Key ||
                        gunlockSelection.Value == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK3_1.Key)
                    {
                        return true;
                    }
                }
                self.SendInvalidError(CPSErrorCodes.RADERGCTRLKEYPAD_ERROR_CODE7);
                return false;
            }
            else if (value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_RELAYPATTERN.Key)
            {
                // RelayPattern still requires the relay controller flag when the bypass does not
                // apply.
                result = _secondarySelectionField.Value == true;
                if (!result)
                    self.SendInvalidError(CPSErrorCodes.RADERGCTRLKEYPAD_ERROR_CODE8);

            }
            // Result of the siren and relay branches, or true for features that no branch names.
            return result;
        }

    }

    /// <summary>
    /// Internal for MobileKeypadButton Node
    /// </summary>
    [ConstraintSettingClass("MobileKeypadButton", ConstraintLevel.Internal)]
    public static class MobileKeypadButton_Internal
    {
        /// <summary>
        /// Validates if the keypad index is set reserved for local box speaker on secondary option.
        /// </summary>
        /// <param name="self">Node itself, passed as First parameter</param>
        /// <returns>Bool result</returns>
        [HostNode("Valid_PrependValue", "RadErgCtrlKeypadGeneralKeypadButtonIndex_41415")]
        public static bool ConIsKeypadIndexValid_Prepend(INode self, string itemValue)
        {
            // Only one value is refused; every other index value passes without error.
            bool result = true;
            // The comparison uses the UNASSIGNED key from the light bar index list. An item with
            // that key is refused with MOBILE_KEYPAD_INDEX_RESERVED_FOR_INTERNAL_SPEAKER.
            if (itemValue == RadErgCtrlHeadO9DirLightBarIndex_A36601_Lov.ID_UNASSIGNED.Key)
            {
                self.SendInvalidError(CPSErrorCodes.MOBILE_KEYPAD_INDEX_RESERVED_FOR_INTERNAL_SPEAKER);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Validates the keypad index applicability
        /// </summary>
        /// <param name="self">Node itself, passed as First parameter</param>
        /// <returns>Bool result</returns>
        [HostNode("Applicable", "RadErgCtrlKeypadGeneralKeypadButtonIndex_41415")]
        public static bool ConIsKeypadIndexApplicable_Prepend(INode self)
        {
            // The index field applies only when this button's feature is RelayPattern; none of the
            // radio-wide conditions that the External checks add are tested here.
            IListField _keypadSelectionField = self.GetSibling(RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071.KEY) as IListField;
            return _keypadSelectionField.Value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_RELAYPATTERN.Key;
        }
    }
}
