/*
 * Constraint rules for the fields of a conventional personality. Each public static method is
 * bound through HostNode attributes to one or more named nodes and a rule kind: Applicable,
 * Visible, Editable, Valid, Valid_ItemValue, Valid_PrependValue, Valid_Record or
 * PassiveValueSetter. Every method gets the node under evaluation as self, fetches neighbouring
 * fields by name with GetSibling, casts them to bool, list, reference or integer field interfaces
 * and compares their Value with the Key strings of the generated Lov constants. Validity rules
 * send a CPSErrorCodes value through self.SendInvalidError before returning false; applicability
 * and visibility rules only return a bool, and passive setters write a field's Value. The class
 * keeps no state, and many rules hinge on the Rx voice signal type, which
 * SetRxVoiceTypeValueByPersonalityType derives from the personality type.
 */
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
    /// <summary>
    /// Static holder of rules for the "ASTROConvPersonality" setting at the OnlinePersonality
    /// constraint level. Each method's node bindings sit in its HostNode attributes, not in its
    /// name, so a method name can describe conditions the body does not test; read the body to see
    /// what is checked.
    /// </summary>
    [ConstraintSettingClass("ASTROConvPersonality", ConstraintLevel.OnlinePersonality)]
    public static class ConventionalPersonality_Internal
    {
        #region TacticalRekey

        /// <summary>
        /// Valid rule on the tactical rekey enable flag: the flag conflicts with either of the two
        /// secure OTAR flags. The node itself is read as an IBoolField and the two OTAR flags as
        /// siblings. Only enable = true together with at least one OTAR flag true fails; for
        /// example, enable true, CnvPerSecureASTROOTAR_A7493 false and CnvPerSecureOTARTx_A8675
        /// true gives false plus the secure OTAR error. ConCnvOtarTxValidity enforces the same
        /// pairing from the OTAR side, so whichever field is being validated reports the clash.
        /// </summary>
        [HostNode("Valid", "CnvPerFeaturesTacticalRekeyEnable_A19309")]
        public static bool ConCnvTacticalRekeyValidity(INode self)
        {
            bool isValid = true;
            var fldTacticalEnable = self as IBoolField;
            // If a sibling is not of the cast type, the as cast yields null and reading Value
            // below throws a NullReferenceException, so these names must resolve to boolean
            // fields.
            var fldSecureOtar = (self.GetSibling("CnvPerSecureASTROOTAR_A7493") as IBoolField);
            var fldOtar = (self.GetSibling("CnvPerSecureOTARTx_A8675") as IBoolField);
            // With the rekey flag off, this returns true whatever the OTAR flags hold.
            if (fldTacticalEnable.Value == true && (fldSecureOtar.Value == true || fldOtar.Value == true))
            {
                isValid = false;
                // The error is sent through self, the rekey field, not through the OTAR sibling
                // that takes part in the conflict.
                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_SECURE_OTAR_RR_SELECTION);
            }

            return isValid;
        }

        #endregion

        //This Constraint is for ConPerFeaturesFiregroundRegistration_A33242 -- Applicable -- Begin
        [HostNode("Applicable", "CnvPerFeaturesFiregroundRegistration_A33242")]
        public static bool ConFiregroundRegistrationIsApplicable(INode self)
        {
            // Applicable only when all three conditions hold: the ASTRO system reference is not on
            // a prepend value, the incident signaling type is Personnel Accountability, and the Rx
            // voice signal type is anything but Non-ASTRO. The Personnel Accountability condition
            // is also enforced by ConFiregroundRegistrationIsValid, so a registration left on
            // after the incident type changes becomes inapplicable here and invalid there.
            var fldASTROSystem = self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField;
            var fldIncidentSigType = self.GetSibling("ConPerFeatureIncidentSignalingType_A41507") as IListField;
            var fldRxOptionVoice = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;

            // Example: a real system record chosen, incident type Personnel Accountability and Rx
            // Mixed give true; switching Rx to Non-ASTRO gives false even though the other two
            // conditions still hold.
            return !fldASTROSystem.IsValuePrepend && fldIncidentSigType.Value == ConPerFeatureIncidentSignalingType_A41507_Lov.ID_PERSONNELACCOUNTABILITY.Key && fldRxOptionVoice.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key;
        }
        //This Constraint is for ConPerFeaturesFiregroundRegistration_A33242 -- Applicable -- End

        #region Incident Signaling Type

        [HostNode("Valid_ItemValue", "ConPerFeatureIncidentSignalingType_A41507")]
        public static bool ConIncidentSignalingTypeIsValid(INode self, string value)
        {
            // Item-value rule for the incident signaling type; the candidate key arrives as value
            // and is not read from the field. Disabled is always accepted. Tactical Public Safety
            // and Personnel Accountability each need their own sibling conditions and send their
            // own error code when those fail. The Tx voice sibling is fetched before the early
            // return because both checked branches compare it with ASTRO.
            var fldtxVoice = self.GetSibling("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;
            if (value == ConPerFeatureIncidentSignalingType_A41507_Lov.ID_DISABLED.Key)
                return true;

            // Tactical Public Safety: two groups of conditions, r and r1, must both hold.
            if (value == ConPerFeatureIncidentSignalingType_A41507_Lov.ID_TACTICALPUBLICSAFETY.Key)
            {
                var rxSigType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
                var fldCallWithBoolenTG = self.GetSibling("CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272") as IBoolField;

                var fldCallWithSigType = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;


                var fldCallWithSType = self.GetSibling("CnvPerASTROCallSelectiveCallRxTx_A9114") as IListField;

                // r accepts ASTRO selective calling only when it is Disabled or Decode; Encode or
                // Decode/Encode makes the tactical choice invalid.
                var r = fldCallWithSType.Value == CnvPerASTROCallSelectiveCallRxTx_A9114_Lov.ID_DISABLED.Key ||
                        fldCallWithSType.Value == CnvPerASTROCallSelectiveCallRxTx_A9114_Lov.ID_DECODE.Key;

                //Valid when, Set Rx Voice Signal Type = Mixed and Tx Voice Signal Type = ASTRO and Talkgroup = Disabled and Signalling Type = None and Selective Calling (Rx/Tx) = Disabled/"Decode only"
                var r1 = rxSigType.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key && fldtxVoice.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key && !fldCallWithBoolenTG.Value &&
                         fldCallWithSigType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_NONE.Key;


                // Example: Rx Mixed, Tx ASTRO, talkgroup off, signaling None and selective calling
                // Encode make r1 true but r false, so the RXMIXED_TXASTRO error is sent and false
                // is returned.
                if (r1 && r)
                {
                    return true;
                }

                // One error code covers every failing tactical combination, whichever condition
                // failed.
                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_RXMIXED_TXASTRO_SIG_TYPE);
                return false;
            }

            //Valid if Incident Signaling Type = Personnel Accountability And Phone Operation = None And Tx Voice Signal Type = ASTRO
            if (value == ConPerFeatureIncidentSignalingType_A41507_Lov.ID_PERSONNELACCOUNTABILITY.Key)
            {
                // Phone operation is only read on this branch; the phone operation item rule,
                // ConManAccLiveDialgIsDisabled, checks the other side of this pairing.
                var fldPhoneOperation = self.GetSibling("CnvPerPhonePhoneOperation_A8703") as IListField;
                if (fldPhoneOperation.Value == CnvPerPhonePhoneOperation_A8703_Lov.ID_NONE.Key && fldtxVoice.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key)
                    return true;

                // Reached when phone operation is not None or Tx voice is not ASTRO. For example,
                // phone operation Unlimited with Tx ASTRO sends the transmit voice signal type
                // error, the same code as for a Tx mismatch.
                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_TRANSMIT_VOICE_SIG_TYPE);
                return false;
            }

            // Keys outside the three handled ones pass without any sibling check.
            return true;
        }
        #endregion

        #region Scan Receive Option

        /// <summary>
        /// Prepend-value rule for the scan list selection reference. While mixed vote scan is
        /// enabled, the None prepend key is refused with the labtool scan error. With mixed vote
        /// scan off, or for any other prepend key, the rule passes.
        /// </summary>
        [HostNode("Valid_PrependValue", "CnvPerLabtoolScanListSelection_A9054")]
        public static bool ConIsCnvPerScanRecRefSelectionValid_Prepend(INode self, string value)
        {
            var fldMixedVoteScan = (self.GetSibling("CnvPerFeaturesMixedVoteScanEnable_A38723") as IBoolField).Value;
            if (fldMixedVoteScan && value == CnvPerLabtoolScanListSelection_A9054_Lov.ID_NONE_1.Key)
            {
                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_LABTOOL_SCAN_MIXEDVOTESCAN_ENABLED);
                return false;
            }

            return true;
        }

        #endregion

        #region Scan Automatic

        /// <summary>
        /// Automatic scan applies only while the scan list selection reference holds a key other
        /// than None. Together with the prepend rule above, enabling mixed vote scan excludes None,
        /// so under mixed vote scan this field stays applicable as long as that selection is valid.
        /// </summary>
        [HostNode("Applicable", "CnvPerLabtoolAutomaticScan_A7527")]
        public static bool ConCnvPerCnvPerScanMbrVctIndexIsNotNone(INode self)
        {
            // The reference field's Value is compared as a key string with the Lov key, in the
            // same way as the list fields elsewhere.
            return (self.GetSibling("CnvPerLabtoolScanListSelection_A9054") as IRefField).Value != CnvPerLabtoolScanListSelection_A9054_Lov.ID_NONE_1.Key;
        }

        #endregion
        #region Mixed Vote Scan Enable

        /// <summary>
        /// Tx steering for mixed vote scan is applicable exactly when the mixed vote scan enable
        /// flag is true; no other sibling is consulted.
        /// </summary>
        [HostNode("Applicable", "CnvPerFeaturesMixedVoteScanTxSteering_A38878")]
        public static bool ConMixedVoteScanEnabled(INode self)
        {
            var fldMixedVoteScan = (self.GetSibling("CnvPerFeaturesMixedVoteScanEnable_A38723") as IBoolField);
            return fldMixedVoteScan.Value;
        }

        #endregion

        #region QuickKeyOverride

        /// <summary>
        /// Quick key override applies only when the personality is not receive-only and the smart
        /// PTT type is not Disabled. With receive-only true the result is false whatever smart PTT
        /// holds, which matches ConOtarTxIsApplicable making smart PTT itself inapplicable on a
        /// receive-only personality.
        /// </summary>
        [HostNode("Applicable", "CnvPerLabtoolQuickKeyOverride_A8808")]
        public static bool ConCnvPerCnvTxInhIsNotDisableAndCnvPerCnvRxOnlyIsDisable(INode self)
        {
            var fldIsRxOnly = self.GetSibling("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField;
            var fldSmartPtt = self.GetSibling("CnvPerLabtoolSmartPTTType_A9164") as IListField;

            return !fldIsRxOnly.Value && fldSmartPtt.Value != CnvPerLabtoolSmartPTTType_A9164_Lov.ID_DISABLED.Key;
        }
        #endregion

        #region Fireground Registration

        /// <summary>
        /// Valid rule on the fireground registration flag. Off is always valid; on needs the
        /// incident signaling type to be Personnel Accountability, otherwise the fireground
        /// registration error is sent. For example, registration on with incident type Tactical
        /// Public Safety returns false.
        /// </summary>
        [HostNode("Valid", "CnvPerFeaturesFiregroundRegistration_A33242")]
        public static bool ConFiregroundRegistrationIsValid(INode self)
        {
            var fldFiregroundRegistration = self as IBoolField;
            // An off flag returns early, so the incident type sibling is never fetched in that
            // case.
            if (!fldFiregroundRegistration.Value)
            {
                return true;
            }

            var fldIncidentSigType = self.GetSibling("ConPerFeatureIncidentSignalingType_A41507") as IListField;
            if (fldIncidentSigType.Value != ConPerFeatureIncidentSignalingType_A41507_Lov.ID_PERSONNELACCOUNTABILITY.Key)
            {
                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_FIREGROUND_REGISTRATION);
                return false;
            }

            return true;
        }

        #endregion

        #region HotKeypad

        /// <summary>
        /// Hot keypad applicability, carrying a ProductCPVersion attribute. The field applies only
        /// when the personality is not receive-only and the Tx voice signal type is not ASTRO. A
        /// receive-only personality returns false before Tx voice is looked at, so receive-only
        /// with Tx Non-ASTRO still gives false.
        /// </summary>
        [HostNode("Applicable", "CnvPerLabtoolHotKeypad_A8208")]
        [ProductCPVersion(Version = "-14.00.00")]
        public static bool ConCnvPerAstroVoiceTxModIsNotAstroAndCnvPerCnvRxOnlyIsDisable(INode self)
        {
            var fldIsRxOnly = self.GetSibling("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField;
            var fldTxVoice = self.GetSibling("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;

            if (!fldIsRxOnly.Value)
            {
                // Non-ASTRO, and any other key that is not ASTRO, makes the field applicable here.
                return fldTxVoice.Value != CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key;
            }

            return false;
        }
        #endregion

        #region Transmit Voice Type
        /// <summary>
        /// The Tx voice type feature applies only while the incident signaling type is Personnel
        /// Accountability. Its item-value rule below runs its own checks and does not look at the
        /// incident type.
        /// </summary>
        [HostNode("Applicable", "CnvPerFeaturesTxVoiceType_A9573")]
        public static bool ConTxVoiceTypeIsApplicable(INode self)
        {
            var fldIncidentSigType = self.GetSibling("ConPerFeatureIncidentSignalingType_A41507") as IListField;

            return fldIncidentSigType.Value == ConPerFeatureIncidentSignalingType_A41507_Lov.ID_PERSONNELACCOUNTABILITY.Key;
        }

        /// <summary>
        /// Item-value rule for the Tx voice type feature. Only the Analog key is constrained; every
        /// other key returns true without reading any sibling. Analog needs Rx voice Mixed,
        /// talkgroup disabled, and ASTRO selective calling Disabled or Decode.
        /// </summary>
        [HostNode("Valid_ItemValue", "CnvPerFeaturesTxVoiceType_A9573")]
        public static bool ConTxVoiceTypeIsValid(INode self, string value)
        {
            if (value == CnvPerFeaturesTxVoiceType_A9573_Lov.ID_ANALOG.Key)
            {
                var rxVoiceType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
                var fldTalkGroupEnable = self.GetSibling("CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272") as IBoolField;
                var fldSelectiveCall = self.GetSibling("CnvPerASTROCallSelectiveCallRxTx_A9114") as IListField;

                // r is the same selective calling test used for Tactical Public Safety in
                // ConIncidentSignalingTypeIsValid: Disabled or Decode pass, Encode and
                // Decode/Encode fail.
                var r = fldSelectiveCall.Value == CnvPerASTROCallSelectiveCallRxTx_A9114_Lov.ID_DISABLED.Key ||
                        fldSelectiveCall.Value == CnvPerASTROCallSelectiveCallRxTx_A9114_Lov.ID_DECODE.Key;

                //Valid when,  Rx Voice Signal Type = "Mixed" and Talkgroup selection is disabled  and Selective Calling (Rx/Tx) is Disabled or "Decode only"
                if (rxVoiceType.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key && fldTalkGroupEnable.Value == false && r)
                {
                    return true;
                }

                // Reached for Analog when any of the three conditions fails. For example, Rx
                // Mixed, talkgroup false and selective calling Decode pass, but turning talkgroup
                // on alone sends the RXMIXED_TXANALOG error.
                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_RXMIXED_TXANALOG);
                return false;
            }
            return true;
        }

        #endregion

        #region RSSI

        /// <summary>
        /// The RSSI display timer is applicable exactly when the conventional RSSI display flag is
        /// on.
        /// </summary>
        [HostNode("Applicable", "CnvPerFeaturesRSSIDisplayTimer_42786")]
        public static bool ConCnvRSSIDisplayIsEnabled(INode self)
        {
            var fldRssi = self.GetSibling("CnvPerFeaturesConvetionalRSSIDisplay_42785") as IBoolField;
            return fldRssi.Value;
        }

        #endregion

        #region Analog Flat Audio

        /// <summary>
        /// The option to disable the high pass filter is offered only while analog flat audio is
        /// enabled.
        /// </summary>
        [HostNode("Applicable", "CnvPerAdvancedDisableHighPassFilter_A7864")]
        public static bool ConAnalogFlatAudioIsEnabled(INode self)
        {
            var fldAnalogFlatAudio = self.GetSibling("CnvPerAdvancedAnalogFlatAudio_A7443") as IBoolField;
            return fldAnalogFlatAudio.Value;
        }

        /// <summary>
        /// Valid rule on transmit pre-emphasis; no device type is read, whatever the method name
        /// says. Pre-emphasis that is enabled is invalid when analog flat audio is on or the
        /// personality is receive-only; disabled pre-emphasis is always valid. For example,
        /// pre-emphasis true, flat audio false and receive-only true gives false with the emphasis
        /// selection error.
        /// </summary>
        [HostNode("Valid", "CnvPerTxOptionsTransmitPreEmphasis_A9411")]
        public static bool ConAnalogFlatAudioIsEnabledAndRxOnlyIsDisabledAndIsMobielOrRxOnlyIsDisabledAndIsPortable(INode self)
        {
            var isValid = true;
            var fldEmphasisSelection = self as IBoolField;
            var fldAnalogFlatAudioEnabled = self.GetSibling("CnvPerAdvancedAnalogFlatAudio_A7443") as IBoolField;
            var fldRxOnly = self.GetSibling("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField;
            if (fldEmphasisSelection.Value)
            {
                // Either condition alone is enough to fail; both together still send only one
                // error.
                if (fldAnalogFlatAudioEnabled.Value || fldRxOnly.Value)
                {
                    isValid = false;
                    self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_EMPHASISSELECTION_ENABLED);
                }
            }

            return isValid;
        }
        #endregion

        #region Adaptive Power
        /// <summary>
        /// Adaptive power applies when the Rx voice type is anything but Non-ASTRO and the transmit
        /// power level is High. Any other power level key makes it inapplicable, and so does a
        /// receive-only personality, indirectly: the power level field itself is then inapplicable
        /// through ConOtarTxIsApplicable, though its stored value is still read here.
        /// </summary>
        [HostNode("Applicable", "CnvPerTxOptionsAdaptivePower_A7405")]
        public static bool ConRxSigTypeIsNotNonAstroAndTxPwrLevelHigh(INode self)
        {
            var fldRxVoiceSignaltype = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            var fldPowerLevel = self.GetSibling("CnvPerTxOptionsTransmitPowerLevel_A9420") as IListField;

            return fldRxVoiceSignaltype.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key && fldPowerLevel.Value == CnvPerTxOptionsTransmitPowerLevel_A9420_Lov.ID_HIGH.Key;
        }
        #endregion

        #region ASTRO System Recref
        /// <summary>
        /// Prepend rule for the ASTRO system reference: the None prepend key is refused with the
        /// no-conventional-system error, and any other prepend key passes. Several applicability
        /// and visibility rules test IsValuePrepend on this same reference to tell whether a real
        /// system record is chosen.
        /// </summary>
        [HostNode("Valid_PrependValue", "CnvPerSignalingASTROSystem_A7498")]
        public static bool ConAstroSystemRecrefIsValid_Prepend(INode self, string value)
        {
            if (value == CnvPerSignalingASTROSystem_A7498_Lov.ID_NONE_1.Key)
            {
                self.SendInvalidError(CPSErrorCodes.CNV_NO_CONVENTIONAL_SYSTEM_PERSONALITY_CFG);
                return false;
            }
            return true;
        }
        #endregion


        #region Revert channel

        /// <summary>
        /// Prepend rule for the revert channel reference. It rejects every prepend value, sending
        /// the revert personality type error each time without looking at value, so only a
        /// non-prepend selection passes this rule.
        /// </summary>
        [HostNode("Valid_PrependValue", "CnvPerSignalingRevertChannel_A13267")]
        public static bool ConCheckForCorrectPersonalityTypeChanVal_Prepend(INode self, string value)
        {
            self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_REVERT_PERSONALITY_TYPE);
            return false;
        }

        /// <summary>
        /// Shared by the PTT ID and emergency PTT ID fields. Both apply when the signaling type is
        /// MDC, the personality is not receive-only, and the Rx voice type is not ASTRO, so Mixed
        /// and Non-ASTRO both qualify. Only the MDC signaling key satisfies the first test; QCII
        /// and None give false.
        /// </summary>
        [HostNode("Applicable", "CnvPerSignalingPTTID_A8770")]
        [HostNode("Applicable", "CnvPerSignalingEmergencyPTTID_A7944")]
        public static bool ConSigTypeIsMdcOrDtmfAndCnvPerNotRxOnlyAndCnvSigTypeIsNotAstro(INode self)
        {
            var fldSigType = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;
            var fldRxOnly = self.GetSibling("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField;
            var fldRxVoice = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;

            return fldSigType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key && !fldRxOnly.Value && fldRxVoice.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key;
        }

        /// <summary>
        /// Item-value rule for the revert type. Revert Channel is always valid. Selected Channel
        /// needs a personality that is not receive-only. Revert Talkgroup needs IsTalkgroupEnabled,
        /// that is, Rx voice not Non-ASTRO and talkgroup on. Each failing branch sends its own
        /// error and falls through to the shared return false; a key matching none of the three
        /// returns false without any error.
        /// </summary>
        [HostNode("Valid_ItemValue", "CnvPerSignalingRevertType_A8953")]
        public static bool ConRevertTypeNotSelectedChanOrSelectedChanNotRxOnly(INode self, string value)
        {
            if (value == CnvPerSignalingRevertType_A8953_Lov.ID_REVERTCHANNEL.Key)
            {
                return true;
            }

            if (value == CnvPerSignalingRevertType_A8953_Lov.ID_SELECTEDCHANNEL.Key)
            {
                var fldIsRxOnly = self.GetSibling("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField;
                if (!fldIsRxOnly.Value)
                {
                    return true;
                }

                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_REVERT_PERSONALITY_TYPE_SELECTED_CHANNEL);
            }
            else if (value == CnvPerSignalingRevertType_A8953_Lov.ID_REVERTTALKGROUP.Key)
            {
                // Example: Rx Mixed with talkgroup on passes; Rx Non-ASTRO fails even with
                // talkgroup on, because the helper also tests the Rx type.
                if (IsTalkgroupEnabled(self))
                {
                    return true;
                }

                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_REVERT_PERSONALITY_TYPE_TALKGROUP);
            }

            return false;
        }
        #endregion

        #region ASTRO Rx Unmute Rule

        /// <summary>
        /// Item-value rule for the ASTRO Rx unmute rule. Normal Squelch and Digital CSQ need
        /// nothing. Selective Squelch needs ASTRO selective calling Decode or Decode/Encode, or
        /// talkgroup enabled. Data and Squelch needs the selective calling condition alone. Any
        /// other key is refused with the generic unmute rule error.
        /// </summary>
        [HostNode("Valid_ItemValue", "CnvPerSignalingASTRORxUnmuteRule_A9042")]
        public static bool ConIsAstroRxUnmuteRuleValid(INode self, string value)
        {
            if (value == CnvPerSignalingASTRORxUnmuteRule_A9042_Lov.ID_NORMALSQUELCH.Key || value == CnvPerSignalingASTRORxUnmuteRule_A9042_Lov.ID_DIGITALCSQ.Key)
                return true;

            if (value == CnvPerSignalingASTRORxUnmuteRule_A9042_Lov.ID_SELECTIVESQUELCH.Key)
            {
                var fldTalkGroup = self.GetSibling("CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272") as IBoolField;

                // The talkgroup flag is read directly here, without the Rx voice check that
                // IsTalkgroupEnabled adds. For example, selective calling Encode with talkgroup on
                // passes, while Encode with talkgroup off sends the selective squelch error.
                if (IsSelectiveCallDecodeDecodeEncode(self) || fldTalkGroup.Value)
                {
                    return true;
                }
                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_SELECTIVE_SQUELCH);
                return false;
            }

            // Talkgroup does not help here: with talkgroup on but selective calling Disabled, Data
            // and Squelch is refused with its own error.
            if (value == CnvPerSignalingASTRORxUnmuteRule_A9042_Lov.ID_DATAANDSQUELCH.Key)
            {
                if (IsSelectiveCallDecodeDecodeEncode(self))
                {
                    return true;
                }
                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_DATA_AND_SQUELCH);
                return false;
            }

            self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_UNMUTE_RULE);
            return false;
        }


        #endregion

        #region ASTRO System Type
        /// <summary>
        /// Signaling type and hear clear are applicable only while the Rx voice type is not ASTRO.
        /// Signaling type is also bound to SetApplicableByRxVoiceType as an Applicable rule, which
        /// tests the personality type instead.
        /// </summary>
        [HostNode("Applicable", "CnvPerSignalingSignalingType_A9129")]
        [HostNode("Applicable", "CnvPerRxOptionsHearClear_A36408")]
        public static bool ConRxSignalingTypeIsNotAstro(INode self)
        {
            var rxSignalingType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;

            return rxSignalingType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key;
        }
        #endregion

        #region Run MDC Demodulator
        /// <summary>
        /// Passive setter that keeps the run-MDC-demodulator flag in step with the signaling type.
        /// It writes true exactly when the signaling type is MDC and false for every other key,
        /// overwriting whatever the flag held before.
        /// </summary>
        [HostNode("PassiveValueSetter", "ConPerMDCRunMDCDemodulator_A8494")]
        public static void ConMdcRunMdcDemodulatorIsEnabled(INode self)
        {
            var fldMdcDemo = self as IBoolField;
            var sigleType = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;

            fldMdcDemo.Value = sigleType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key;
        }
        #endregion

        #region ASTRO System

        /// <summary>
        /// The system number applies when the signaling type is not None and the Rx voice is not
        /// ASTRO. For example, signaling QCII with Rx Mixed is applicable, while signaling None
        /// with Rx Non-ASTRO is not.
        /// </summary>
        [HostNode("Applicable", "CnvPerSignalingSystemNumber_A9243")]
        public static bool ConCnvSigIsNotNoneAndRxSigTypeIsNotAstro(INode self)
        {
            var fldSignallingType = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;
            var fldRxSignallingType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;

            return fldSignallingType.Value != CnvPerSignalingSignalingType_A9129_Lov.ID_NONE.Key && fldRxSignallingType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key;
        }

        #endregion

        #region Revert Zone
        /// <summary>
        /// One test supplies both applicability and editability for revert zone and revert channel:
        /// the revert type must be Revert Channel. Any other revert type, including Selected
        /// Channel or Revert Talkgroup, makes both fields inapplicable and read-only.
        /// </summary>
        [HostNode("Applicable", "CnvPerSignalingRevertZone_A13269")]
        [HostNode("Editable", "CnvPerSignalingRevertZone_A13269")]
        [HostNode("Editable", "CnvPerSignalingRevertChannel_A13267")]
        [HostNode("Applicable", "CnvPerSignalingRevertChannel_A13267")]
        public static bool ConRevertTypeIsRevertChannel(INode self)
        {
            var subscriberNameType = self.GetSibling("CnvPerSignalingRevertType_A8953") as IListField;


            //Valid When -- Revert Type -- Revert Channel
            return subscriberNameType.Value == CnvPerSignalingRevertType_A8953_Lov.ID_REVERTCHANNEL.Key;


        }

        /// <summary>
        /// The revert talkgroup WACN ID, system ID and talkgroup apply on the talkgroup state
        /// alone, through IsTalkgroupEnabled. The revert type is not consulted for these three
        /// fields, unlike the strap and key selection rules that follow.
        /// </summary>
        [HostNode("Applicable", "CnvPerSignalingRevertTGWACNID_A40150")]
        [HostNode("Applicable", "CnvPerSignalingRevertTGSYSID_A40151")]
        [HostNode("Applicable", "CnvPerSignalingRevertTG_A40152")]
        public static bool ConCnvPerSysTypeIsDVRSWithEmerAndProfTalkgrpEn(INode self)
        {
            return IsTalkgroupEnabled(self);
        }

        /// <summary>
        /// The revert talkgroup secure/clear strap needs the shared talkgroup condition and a
        /// revert type of Revert Talkgroup.
        /// </summary>
        [HostNode("Applicable", "CnvPerSignalingRevertTGSecClearStrap_A40153")]
        public static bool ConCnvPerSysTypeIsDVRSWithEmerAndSecOpt(INode self)
        {
            var fldRevertType = self.GetSibling("CnvPerSignalingRevertType_A8953") as IListField;

            return IsTalkgroupEnabled(self) && fldRevertType.Value == CnvPerSignalingRevertType_A8953_Lov.ID_REVERTTALKGROUP.Key;
        }

        /// <summary>
        /// Key selection for the revert talkgroup adds a third condition: the strap above must not
        /// be Clear. This rule reads the talkgroup flag directly instead of calling
        /// IsTalkgroupEnabled, so the Rx voice type is not tested here. For example, talkgroup on,
        /// revert type Revert Talkgroup and a non-Clear strap give true even with Rx Non-ASTRO.
        /// </summary>
        [HostNode("Applicable", "CnvPerSignalingRevertTGKeySel_A40154")]
        public static bool ConCnvPerSysTypeIsDVRSWithEmerAndSecStrap(INode self)
        {
            var fldTgEnable = self.GetSibling("CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272") as IBoolField;
            var fldRevertType = self.GetSibling("CnvPerSignalingRevertType_A8953") as IListField;
            var fldRevertTGSecClearStrap = self.GetSibling("CnvPerSignalingRevertTGSecClearStrap_A40153") as IListField;

            return fldTgEnable.Value &&
                fldRevertType.Value == CnvPerSignalingRevertType_A8953_Lov.ID_REVERTTALKGROUP.Key &&
                fldRevertTGSecClearStrap.Value != CnvPerSignalingRevertTGSecClearStrap_A40153_Lov.ID_CLEAR.Key;
        }

        #endregion

        #region Transmit Voice Type WITH DVRS constraint

        /// <summary>
        /// Item-value rule for the Tx voice signal type, checked against the Rx voice type.
        /// Non-ASTRO is valid under Rx Non-ASTRO or Mixed; ASTRO is valid under Rx Mixed or ASTRO.
        /// Rx Mixed is therefore the only Rx value under which both Tx keys are accepted.
        /// </summary>
        [HostNode("Valid_ItemValue", "CnvPerTxOptionsTxVoiceSignalType_A9574")]
        public static bool ConSetTxSigTypeWithDVRS(INode self, string value)
        {
            var rxVoiceType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;

            if (value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key)// NonAstro valid if VoicRx = NonAstro or MixedMode
            {
                // A Non-ASTRO candidate that fails this test has no return in its branch and drops
                // to the generic Tx voice error at the end. For example, Tx Non-ASTRO with Rx
                // ASTRO gets that generic error.
                if (rxVoiceType.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key || rxVoiceType.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key)
                {
                    return true;
                }
            }
            else if (value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key) // Astro valid if VoiceRx = Mixed or Astro
            {
                if (rxVoiceType.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key || rxVoiceType.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key)
                {
                    return true;
                }
                // A failing ASTRO candidate gets a Mixed-mode specific code instead of the generic
                // one.
                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_RXVOICE_MIXEDMODE_TXVOICE_ASTRO);
                return false;
            }
            // Also reached for any key that is neither Non-ASTRO nor ASTRO.
            self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_TXVOICE);
            return false;
        }
        #endregion


        #region ASTRO Tone Signaling

        /// <summary>
        /// Applicability of the ASTRO alerting tone table under one ProductCPVersion attribute: the
        /// table applies unless the Rx voice is Non-ASTRO. ConToneSignalingApp binds the same node
        /// and rule kind under a different ProductCPVersion value and is always applicable.
        /// </summary>
        [ProductCPVersion(Version = "-14.00.00")]
        [HostNode("Applicable", "CnvPerFeaturesAstroAlertingToneTable")]
        public static bool ConConventionalSignallingIsNotNonAstro_ToneSignalingList(INode self)
        {
            var rxSignalingType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            return rxSignalingType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key;
        }

        /// <summary>
        /// Always returns true without reading any sibling.
        /// </summary>
        [ProductCPVersion(Version = "14.00.00")]
        [HostNode("Applicable", "CnvPerFeaturesAstroAlertingToneTable")]
        public static bool ConToneSignalingApp(INode self)
        {
            return true;
        }

        /// <summary>
        /// This constraint accepts Tone_Signaling_Disabled as the only valid prepend value
        /// </summary>
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <returns>returns false if invalid selection</returns>  
        [ProductCPVersion(Version = "14.00.00")]
        [HostNode("Valid_PrependValue", "CnvPerFeaturesAstroAlertingToneTable")]
        [HostNode("Valid_PrependValue", "CnvPerRACToneSignalingSystem_A9392")]
        public static bool ConToneSignalingValid_Prepend(INode self, string value)
        {
            // The same list constant is used for both bound nodes, so the RAC tone signaling
            // system reference is also compared with the alerting tone table's
            // Tone_Signaling_Disabled key. No error is sent when a value is rejected.
            return value == ASTRO.RadioFeatures.Consts.CnvPerFeaturesAstroAlertingToneTable_Lov.ID_Tone_Signaling_Disabled.Key;
        }

        /// <summary>
        /// This constraint for checking conventional signalling type depending on Rx voice type selection
        /// </summary>
        /// <param name="self"></param>
        /// <returns>returns value based on possible noted combinations</returns>
        [ProductCPVersion(Version = "14.00.00")]
        [HostNode("Valid_Record", "CnvPerFeaturesAstroAlertingToneTable")]
        public static bool ConToneSignalingValid_Recref(INode self, IRecord record)
        {
            // Record rule on the alerting tone table. Rx Non-ASTRO with signaling QCII passes in
            // the first branch. Rx Mixed passes either in the second branch or in the third, and
            // Rx ASTRO passes in the third. Only Rx Non-ASTRO with any signaling other than QCII,
            // for example MDC, reaches the tone signalling error and returns false.
            IListField rxVoiceSelection = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            IListField txVoiceSelection = self.GetSibling("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;
            IListField conventionalSignalling = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;
            if ((rxVoiceSelection.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key) && (conventionalSignalling.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_QCII.Key))
            {
                return true;
            }
            else if ((rxVoiceSelection.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key) && (txVoiceSelection.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key) && (conventionalSignalling.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_QCII.Key))
            {
                return true;
            }
            else if (!(rxVoiceSelection.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key))
            {
                return true;
            }
            else
            {
                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_TONESIGNALLING_RXVOICE_TYPE);
                return false;
            }
        }

        #endregion
        #region OTAR
        #region Tx OTAR
        /// <summary>
        /// Valid rule bound to both the Tx OTAR flag and the ASTRO OTAR flag; it mirrors
        /// ConCnvTacticalRekeyValidity. Either flag on while tactical rekey is enabled fails. The
        /// node's Name picks the error: CnvPerSecureOTARTx_A8675 gets the cannot-select-Tx code and
        /// CnvPerSecureASTROOTAR_A7493 gets the cannot-select-Rx code.
        /// </summary>
        [HostNode("Valid", "CnvPerSecureOTARTx_A8675")]
        [HostNode("Valid", "CnvPerSecureASTROOTAR_A7493")]
        public static bool ConCnvOtarTxValidity(INode self)
        {
            var isValid = true;
            var fldSecure = self as IBoolField;
            var fldTacticalEnable = (self.GetSibling("CnvPerFeaturesTacticalRekeyEnable_A19309") as IBoolField);
            if (fldSecure.Value == true && fldTacticalEnable.Value == true)
            {
                isValid = false;
                // A node with any other name would still return false, but no error would be sent;
                // only these two names are bound by the attributes above.
                if (fldSecure.Name == "CnvPerSecureOTARTx_A8675")
                {
                    self.SendInvalidError(CPSErrorCodes.OTAR_CANNOT_SELECT_TX_WHEN_RR);
                }
                else if (fldSecure.Name == "CnvPerSecureASTROOTAR_A7493")
                {
                    self.SendInvalidError(CPSErrorCodes.OTAR_CANNOT_SELECT_RX_WHEN_RR);
                }
                
            }

            return isValid;
        }
        #endregion

        #region Secure scanning
        /// <summary>
        /// The echo mute time is applicable when talkgroup is enabled or when secure/clear
        /// strapping 1 is not Clear; the expression reduces to that OR. Talkgroup off with
        /// strapping Clear is the only combination that gives false. The strapping Value is read
        /// before the test, so that sibling must be a list field even when talkgroup alone decides.
        /// </summary>
        [HostNode("Applicable", "CnvPerSecureEchoMuteTimems_A7919")]
        public static bool ConEchoMuteTimeFormulaConstraint(INode self)
        {
            var fldTgEn = self.GetSibling("CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272") as IBoolField;
            var fldStrap = (self.GetSibling("CnvPerSecureSecureClearStrapping1_A9090") as IListField).Value;

            return fldTgEn.Value || (!fldTgEn.Value && fldStrap != CnvPerSecureSecureClearStrapping1_A9090_Lov.ID_CLEAR.Key);
        }

        /// <summary>
        /// Secure scan select applies when XL transmit is off and the secure voice signal type is
        /// SECURENET. The item-value rule below restricts the choice when XL transmit is on, a case
        /// in which this rule already makes the field inapplicable.
        /// </summary>
        [HostNode("Applicable", "CnvPerSecureScanSelect_A9056")]
        public static bool ConNotCnvXlTxAndCnvPerSelIsSecurenetAndDependOnSecure(INode self)
        {
            var fldXlTx = self.GetSibling("CnvPerSecureXLTransmit_A9683") as IBoolField;
            var fldSel = self.GetSibling("CnvPerSecureSecureVoiceSignalType_A9086") as IListField;

            return fldXlTx.Value == false && fldSel.Value == CnvPerSecureSecureVoiceSignalType_A9086_Lov.ID_SECURENET.Key;
        }

        /// <summary>
        /// With XL transmit on, only the NONXLXL key is accepted; anything else gets the scan
        /// select combination error. With XL transmit off, every key is valid.
        /// </summary>
        [HostNode("Valid_ItemValue", "CnvPerSecureScanSelect_A9056")]
        public static bool ConSecCfgXlicPrsntExtSetZeroCnvPerCnvXlTxSetOne(INode self, string value)
        {
            var fldXlTx = self.GetSibling("CnvPerSecureXLTransmit_A9683") as IBoolField;

            if (fldXlTx.Value && value != CnvPerSecureScanSelect_A9056_Lov.ID_NONXLXL.Key)
            {
                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_SCAN_SELECT_COMBINATION);
                return false;
            }
            return true;
        }
        #endregion

        #region XL DELAY and ENCRYPTION
        /// <summary>
        /// XL delay following key ID applies only through a nested chain. XL transmit must be on
        /// and the key ID must be Tx Only or Tx/Rx. Then the Rx voice must be Non-ASTRO, signaling
        /// MDC, secure voice SECURENET, and strapping 1 not Clear. An outer test that fails skips
        /// fetching the inner siblings and lands on return false. For example, XL on, key ID Tx/Rx,
        /// Rx Non-ASTRO, MDC, SECURENET and a non-Clear strapping give true; the same with
        /// strapping Clear gives false.
        /// </summary>
        [HostNode("Applicable", "CnvPerSecureXLDelayFollowingKeyID_A9680")]
        public static bool ConConvKeyIdDoAppAndNotAPCOAndDependOnSecure(INode self)
        {
            var fldSec = self.GetSibling("CnvPerSecureXLTransmit_A9683") as IBoolField;
            if (fldSec.Value)
            {
                var fldKeyID = self.GetSibling("CnvPerSecureKeyID_A8361") as IListField;
                if (fldKeyID.Value == CnvPerSecureKeyID_A8361_Lov.ID_TXONLY.Key || fldKeyID.Value == CnvPerSecureKeyID_A8361_Lov.ID_TXRX.Key)
                {
                    var fldRxVoiceType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
                    var fldSigType = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;
                    var fldSecureVoiceSignalType = self.GetSibling("CnvPerSecureSecureVoiceSignalType_A9086") as IListField;
                    var fldSecureClearStrapping = self.GetSibling("CnvPerSecureSecureClearStrapping1_A9090") as IListField;
                    return fldRxVoiceType.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key &&
                           fldSigType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key &&
                           fldSecureVoiceSignalType.Value == CnvPerSecureSecureVoiceSignalType_A9086_Lov.ID_SECURENET.Key &&
                           fldSecureClearStrapping.Value != CnvPerSecureSecureClearStrapping1_A9090_Lov.ID_CLEAR.Key;
                }
            }
            return false;
        }
        #endregion

        #region DES XL Encryption Algorithm
        /// <summary>
        /// XL transmit applies when the secure voice is SECURENET, strapping 1 is not Clear and the
        /// Rx voice is Non-ASTRO. These are three of the inner conditions of the XL delay rule
        /// above, which also needs signaling MDC and a Tx key ID.
        /// </summary>
        [HostNode("Applicable", "CnvPerSecureXLTransmit_A9683")]
        public static bool ConCnvPerIsSecurenetAndCnvTGDisabledAndCnvChanNotStrappedClear(INode self)
        {
            var fldSecVoiceSigType = self.GetSibling("CnvPerSecureSecureVoiceSignalType_A9086") as IListField;
            var fldSecClrStrap = self.GetSibling("CnvPerSecureSecureClearStrapping1_A9090") as IListField;
            var fldRxVoiceSigType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;

            return fldSecVoiceSigType.Value == CnvPerSecureSecureVoiceSignalType_A9086_Lov.ID_SECURENET.Key && fldSecClrStrap.Value != CnvPerSecureSecureClearStrapping1_A9090_Lov.ID_CLEAR.Key && fldRxVoiceSigType.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key;
        }
        #endregion

        #region Transmit OTAR
        /// <summary>
        /// One receive-only test gates five transmit-side fields: Tx OTAR, smart PTT type, reverse
        /// burst turn-off code, transmit power level and time-out timer. Setting the receive-only
        /// flag makes all five inapplicable together.
        /// </summary>
        [HostNode("Applicable", "CnvPerSecureOTARTx_A8675")]
        [HostNode("Applicable", "CnvPerLabtoolSmartPTTType_A9164")]
        [HostNode("Applicable", "CnvPerTxOptionsReverseBurstTurnOffCode_A8952")]
        [HostNode("Applicable", "CnvPerTxOptionsTransmitPowerLevel_A9420")]
        [HostNode("Applicable", "CnvPerTxOptionsTimeOutTimersec_A9378")]
        public static bool ConOtarTxIsApplicable(INode self)
        {
            var fldRxOnly = self.GetSibling("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField;

            return !fldRxOnly.Value;
        }
        #endregion

        #region Secure Key ID
        /// <summary>
        /// The key ID applies when the signaling type is MDC and the secure voice is SECURENET. The
        /// if and return false form gives the same result as returning that conjunction.
        /// </summary>
        [HostNode("Applicable", "CnvPerSecureKeyID_A8361")]
        public static bool ConSecOperHWAndCnvPerCnvPerSelIsSecurenetAndCnvPerTypeIsMDC(INode self)
        {
            var fldSignalingType = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;
            var fldSecVoiceSigType = self.GetSibling("CnvPerSecureSecureVoiceSignalType_A9086") as IListField;

            if (fldSignalingType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key && fldSecVoiceSigType.Value == CnvPerSecureSecureVoiceSignalType_A9086_Lov.ID_SECURENET.Key)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region Secure Key Selection
        /// <summary>
        /// Key selection 2 and key strapping apply when strapping 1 is not Clear and either the Rx
        /// voice is Non-ASTRO or talkgroup is disabled. For example, Rx ASTRO, talkgroup on and a
        /// non-Clear strap give false, while Rx ASTRO, talkgroup off and a non-Clear strap give
        /// true.
        /// </summary>
        [HostNode("Applicable", "CnvPerSecureKeySelection2_A8369")]
        [HostNode("Applicable", "CnvPerSecureKeyStrapping_A8370")]
        public static bool ConDependOnSecureAndSecureII(INode self)
        {
            var fldRxVoiceSigType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            var fldTgEn = self.GetSibling("CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272") as IBoolField;
            var fldSecClrStrap = self.GetSibling("CnvPerSecureSecureClearStrapping1_A9090") as IListField;

            return (fldRxVoiceSigType.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key || fldTgEn.Value == false) && fldSecClrStrap.Value != CnvPerSecureSecureClearStrapping1_A9090_Lov.ID_CLEAR.Key;
        }
        #endregion

        #region KMF profile index
        /// <summary>
        /// KMF profile index applicability combines the ASTRO OTAR flag, the Rx voice type and the
        /// tactical rekey flag. ASTRO OTAR is itself forced false by
        /// ConSetCnvAstroOtarValue_ASTROOTAR under Rx Non-ASTRO, and it cannot validly be on with
        /// tactical rekey, so this rule follows those two interactions.
        /// </summary>
        [HostNode("Applicable", "CnvPerSecureKMFProfileIndex_A8381")]
        public static bool ConDependOnAstroOTARAndSecure(INode self)
        {
            var rxSigType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            var fldOTAR = self.GetSibling("CnvPerSecureASTROOTAR_A7493") as IBoolField;
            var fldTacticalEnable = (self.GetSibling("CnvPerFeaturesTacticalRekeyEnable_A19309") as IBoolField);

            //Valid When -- CnvPerSecureASTROOTAR_A7493 = Enable && CnvPerRxOptionsRxVoiceSignalType_A9044 != Non ASTRO && CnvPerFeaturesTacticalRekeyEnable_A19309 = Disable
            return fldOTAR.Value && rxSigType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key && !fldTacticalEnable.Value;
        }
        #endregion
        #region Secure Beep
        /// <summary>
        /// Proper code detect applies exactly when the secure voice signal type is SECURENET; no
        /// other sibling is read.
        /// </summary>
        [HostNode("Applicable", "CnvPerSecureProperCodeDetect_A8762")]
        public static bool ConCnvPerSelIsSecurenetAndSecTypeIsHwAndDependOnSecure(INode self)
        {
            var fldSecVoiceSigType = self.GetSibling("CnvPerSecureSecureVoiceSignalType_A9086") as IListField;

            return fldSecVoiceSigType.Value == CnvPerSecureSecureVoiceSignalType_A9086_Lov.ID_SECURENET.Key;
        }
        #endregion

        #region Secure Scan Holdoff Strapping
        /// <summary>
        /// Scan holdoff strapping applies exactly when the Rx voice is Non-ASTRO; no other sibling
        /// is read.
        /// </summary>
        [HostNode("Applicable", "CnvPerSecureScanHoldoffStrapping_A9050")]
        public static bool ConCnvRxSignalTypeIsNonASTROAndSecureOperIsHW(INode self)
        {
            var fldRxVoiceSigType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;

            return fldRxVoiceSigType.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key;
        }
        #endregion

        #region CnvPerSecureKeySelection1_A8368
        /// <summary>
        /// Carries a ProductCPVersion attribute and applies when secure/clear strapping 2 is
        /// Secure. The same node is also bound to ConConventionalSignallingIsNotNonAstro as an
        /// Applicable rule, which tests the Rx voice type instead.
        /// </summary>
        [HostNode("Applicable", "CnvPerSecureKeySelection1_A8368")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConCnvPerSecureKeySelectionApp(INode self)
        {
            var fldSecClrStrap = self.GetSibling("CnvPerSecureSecureClearStrapping2_A9091") as IListField;

            return fldSecClrStrap.Value == CnvPerSecureSecureClearStrapping2_A9091_Lov.ID_SECURE.Key;
        }
        #endregion

        #region CnvPerSecureSecureVoiceSignalType_A9086
        /// <summary>
        /// Item-value rule for the secure voice signal type. SECURENET is allowed only with Rx
        /// voice Non-ASTRO and otherwise sends the critical secure voice error. ASTRO is always
        /// allowed. Any other key gets the general secure voice type error. For example, SECURENET
        /// with Rx Mixed is refused.
        /// </summary>
        [HostNode("Valid_ItemValue", "CnvPerSecureSecureVoiceSignalType_A9086")]
        public static bool ConIfRxSigTypeIsNonASTROAndEmcEqpdExtThenSetSecurenetElseSetASTRO(INode self, string value)
        {
            if (value == CnvPerSecureSecureVoiceSignalType_A9086_Lov.ID_SECURENET.Key)
            {
                var fldRxVoiceSigType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;

                if (fldRxVoiceSigType.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
                {
                    return true;
                }
                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_CRITICAL_SECUREVOICE_SIGTYPE);
                return false;
            }
            else if (value == CnvPerSecureSecureVoiceSignalType_A9086_Lov.ID_ASTRO.Key)
            {
                return true;
            }
            self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_SECUREVOICE_TYPE);
            return false;
        }
        #endregion

        #region Secure Ignore Rx Clear Packet Data
        /// <summary>
        /// Ignore Rx clear packet data applies when strapping 2 is Secure and the Rx voice is not
        /// Non-ASTRO; the sibling stored in fldTx is the Rx voice signal type.
        /// </summary>
        [HostNode("Applicable", "CnvPerSecureIgnoreRxClearPacketData_A19310")]
        public static bool ConSecureHardwareAndCnvPerDataEnabledAndStrappedSecure(INode self)
        {
            var fldSec = self.GetSibling("CnvPerSecureSecureClearStrapping2_A9091") as IListField;
            var fldTx = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;

            return fldSec.Value == CnvPerSecureSecureClearStrapping2_A9091_Lov.ID_SECURE.Key && fldTx.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key;
        }
        #endregion
        #endregion

        #region Access code

        /// <summary>
        /// Access type and code type 1 apply when the personality is not receive-only, repeater
        /// access is on and the Tx voice is Non-ASTRO. This base trio recurs in every access code
        /// applicability rule below, each of which adds further conditions.
        /// </summary>
        [HostNode("Applicable", "CnvPerRACAccessType_A7388")]
        [HostNode("Applicable", "CnvPerRACCodeType1_A7680")]
        public static bool ConRptrAccIsEnabledAndCnvRxOnlyIsDisabledAndCnvPerAstroVoiceTxModIsNonASTRO(INode self)
        {
            var fldTxType = self.GetSibling("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;
            var fldRptr = self.GetSibling("CnvPerRACRepeaterAccess_A8939") as IBoolField;
            var fldRxOnly = self.GetSibling("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField;
            return !fldRxOnly.Value && fldRptr.Value && fldTxType.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key;
        }

        /// <summary>
        /// MDC repeater ID 1 adds code type 1 MDC and signaling type MDC to the base trio; with
        /// everything else met, signaling QCII gives false.
        /// </summary>
        [HostNode("Applicable", "CnvPerRACMDCRepeaterID1_A8783")]
        public static bool ConCnvPerNotRxOnlyAndTXNonAstroAndRptrAccEnabledAndRAB1CodeMDC(INode self)
        {
            var fldTxType = self.GetSibling("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;
            var fldSigType = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;
            var fldRAB1 = self.GetSibling("CnvPerRACCodeType1_A7680") as IListField;
            var fldRptr = self.GetSibling("CnvPerRACRepeaterAccess_A8939") as IBoolField;
            var fldRxOnly = self.GetSibling("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField;
            return !fldRxOnly.Value && fldRptr.Value && fldRAB1.Value == CnvPerRACCodeType1_A7680_Lov.ID_MDC.Key && fldTxType.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key && fldSigType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key;
        }

        /// <summary>
        /// The tone signaling system applies on the base trio alone. Its prepend rule is
        /// ConToneSignalingValid_Prepend, which accepts only the tone-signaling-disabled key.
        /// </summary>
        [HostNode("Applicable", "CnvPerRACToneSignalingSystem_A9392")]
        public static bool conSingletoneListSelectionApplicable(INode self)
        {
            var repeaterAccess = self.GetSibling("CnvPerRACRepeaterAccess_A8939") as IBoolField;
            var fldRxOnly = self.GetSibling("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField;
            var fldTxVoice = self.GetSibling("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;

            return repeaterAccess.Value && !fldRxOnly.Value && fldTxVoice.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key;
        }

        /// <summary>
        /// Singletone alias 1 adds code type 1 set to the Singletone key to the base trio.
        /// </summary>
        [HostNode("Applicable", "CnvPerRACSingletone_A43072")]
        public static bool conCnvPerNotRxOnlyAndTXNonAstroAndRptrAccEnabledAndRAB1CodeSingletone(INode self)
        {
            var repeaterAccess = self.GetSibling("CnvPerRACRepeaterAccess_A8939") as IBoolField;
            var fldRxOnly = self.GetSibling("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField;
            var fldTxVoice = self.GetSibling("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;
            var fldRAB1 = self.GetSibling("CnvPerRACCodeType1_A7680") as IListField;

            return repeaterAccess.Value && !fldRxOnly.Value && fldTxVoice.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key && fldRAB1.Value == CnvPerRACCodeType1_A7680_Lov.ID_SINGLETONE.Key;
        }

        /// <summary>
        /// Singletone alias 2 adds access type Manual, and code type 2 compared with
        /// CnvPerRACCodeType1_A7680_Lov.ID_SINGLETONE, to the base trio.
        /// </summary>
        [HostNode("Applicable", "CnvPerRACSingletone_A43073")]
        public static bool conCnvPerNotRxOnlyAndTXNonAstroAndRptrAccEnabledAndTypeManualAndRAB2CodeSingletone(INode self)
        {
            var repeaterAccess = self.GetSibling("CnvPerRACRepeaterAccess_A8939") as IBoolField;
            var fldRxOnly = self.GetSibling("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField;
            var fldTxVoice = self.GetSibling("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;
            var fldAccessType = self.GetSibling("CnvPerRACAccessType_A7388") as IListField;
            var fldRAB2 = self.GetSibling("CnvPerRACCodeType2_A8817") as IListField;

            return repeaterAccess.Value && !fldRxOnly.Value && fldTxVoice.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key && fldAccessType.Value == CnvPerRACAccessType_A7388_Lov.ID_MANUAL.Key && fldRAB2.Value == CnvPerRACCodeType1_A7680_Lov.ID_SINGLETONE.Key;
        }

        /// <summary>
        /// MDC repeater ID 2 needs the base trio plus access type Manual, code type 2 MDC and
        /// signaling type MDC.
        /// </summary>
        [HostNode("Applicable", "CnvPerRACMDCRepeaterID2_A8814")]
        public static bool ConCnvPerNotRxOnlyAndTXNonAstroAndRptrAccEnabledAndTypeManualAndRAB2CodeMDC(INode self)
        {
            var fldTxType = self.GetSibling("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;
            var fldSigType = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;
            var fldRAB2 = self.GetSibling("CnvPerRACCodeType2_A8817") as IListField;
            var fldRptr = self.GetSibling("CnvPerRACRepeaterAccess_A8939") as IBoolField;
            var fldRxOnly = self.GetSibling("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField;
            var fldAccessType = self.GetSibling("CnvPerRACAccessType_A7388") as IListField;

            return !fldRxOnly.Value && fldRptr.Value && fldAccessType.Value == CnvPerRACAccessType_A7388_Lov.ID_MANUAL.Key && fldRAB2.Value == CnvPerRACCodeType2_A8817_Lov.ID_MDC.Key && fldTxType.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key && fldSigType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key;
        }

        /// <summary>
        /// Code type 2 itself needs only the base trio plus access type Manual, so none of the
        /// second-code fields applies without Manual access.
        /// </summary>
        [HostNode("Applicable", "CnvPerRACCodeType2_A8817")]
        public static bool ConCnvPerNotRxOnlyAndTxIsNonAstroAndRepeaterAccessIsEnabledAndTypeManual(INode self)
        {
            var fldTxType = self.GetSibling("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;
            var fldAccessType = self.GetSibling("CnvPerRACAccessType_A7388") as IListField;
            var fldRptr = self.GetSibling("CnvPerRACRepeaterAccess_A8939") as IBoolField;
            var fldRxOnly = self.GetSibling("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField;
            return !fldRxOnly.Value && fldRptr.Value && fldAccessType.Value == CnvPerRACAccessType_A7388_Lov.ID_MANUAL.Key && fldTxType.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key;
        }

        /// <summary>
        /// Prepend rule for singletone alias 1. While code type 1 is Singletone, every prepend
        /// value is refused with the singletone code error; otherwise every prepend value passes.
        /// The outcome depends only on code type 1.
        /// </summary>
        [HostNode("Valid_PrependValue", "CnvPerRACSingletone_A43072")]
        public static bool ConSingletoneAliasSelection1Valid(INode self, string item)
        {
            var rab1Code = self.GetSibling("CnvPerRACCodeType1_A7680") as IListField;
            if (rab1Code.Value == CnvPerRACCodeType1_A7680_Lov.ID_SINGLETONE.Key)
            {
                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_CODE_SINGLETONE);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same rule for alias 2, driven by code type 2 and compared with that field's own
        /// Singletone key.
        /// </summary>
        [HostNode("Valid_PrependValue", "CnvPerRACSingletone_A43073")]
        public static bool ConSingletoneAliasSelection2Valid(INode self, string item)
        {
            var rab2Code = self.GetSibling("CnvPerRACCodeType2_A8817") as IListField;
            if (rab2Code.Value == CnvPerRACCodeType2_A8817_Lov.ID_SINGLETONE.Key)
            {
                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_CODE_SINGLETONE);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Passive setter bound to both singletone alias references. It writes the Disabled key of
        /// CnvPerRACSingletone_Lov without any condition, replacing whatever the reference held
        /// each time it runs.
        /// </summary>
        [HostNode("PassiveValueSetter", "CnvPerRACSingletone_A43072")]
        [HostNode("PassiveValueSetter", "CnvPerRACSingletone_A43073")]
        public static void ConSingletoneAliasSelectionDefaultValue(INode self)
        {
            var thisField = self as IRefField;
            thisField.Value = CnvPerRACSingletone_Lov.ID_DISABLED.Key;
        }

        #endregion
        #region ASTRO Talkgroup

        /// <summary>
        /// One Rx-voice test supplies applicability for twelve ASTRO-side fields and editability
        /// for ASTRO OTAR: all of them apply unless the Rx voice is Non-ASTRO. ASTRO OTAR is also
        /// forced false under Non-ASTRO by ConSetCnvAstroOtarValue_ASTROOTAR. Selective calling,
        /// kill, stun and the unmute rule listed here each have an item-value rule elsewhere in
        /// this class.
        /// </summary>
        [HostNode("Applicable", "CnvPerASTROCallASTROCallHotList_A7488")]
        [HostNode("Applicable", "CnvPerASTROCallSelectiveCallRxTx_A9114")]
        [HostNode("Applicable", "CnvPerTacticalInhibitKillOperation_A41553")]
        [HostNode("Applicable", "CnvPerTacticalInhibitStunOperation_A41557")]
        [HostNode("Applicable", "CnvPerSignalingASTROSystem_A7498")]
        [HostNode("Applicable", "CnvPerSignalingDigitalModulatorType_A7857")]
        [HostNode("Applicable", "CnvPerSignalingLateEntryFastUnmute_A8423")]
        [HostNode("Applicable", "CnvPerSignalingASTRORxUnmuteRule_A9042")]
        [HostNode("Applicable", "CnvPerSecureASTROOTAR_A7493")]
        [HostNode("Editable", "CnvPerSecureASTROOTAR_A7493")]
        [HostNode("Applicable", "CnvPerSecureKeySelection1_A8368")]
        [HostNode("Applicable", "CnvPerSecureSecureClearStrapping2_A9091")]
        [HostNode("Applicable", "CnvPerASTROCallCallAlertRxTx_A7586")]
        public static bool ConConventionalSignallingIsNotNonAstro(INode self)
        {
            var rxSignalingType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            return rxSignalingType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key;
        }

        /// <summary>
        /// Auto selective call transmit applies when ASTRO selective calling is Encode or
        /// Decode/Encode and the Rx voice is not Non-ASTRO; Decode alone gives false.
        /// </summary>
        [HostNode("Applicable", "CnvPerASTROCallAutoSelectiveCallTransmit_A7518")]
        public static bool ConAstroBasicSelCallEncIsEnabled(INode self)
        {
            var fldRxVoiceType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            var fldSelective = self.GetSibling("CnvPerASTROCallSelectiveCallRxTx_A9114") as IListField;
            if (fldSelective.Value == CnvPerASTROCallSelectiveCallRxTx_A9114_Lov.ID_ENCODE.Key || fldSelective.Value == CnvPerASTROCallSelectiveCallRxTx_A9114_Lov.ID_DECODEENCODE.Key)
            {
                if (fldRxVoiceType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// In-call user alert, carrying a ProductCPVersion attribute. It applies when ASTRO call
        /// alert is Decode/Encode or Decode and the Rx voice is not Non-ASTRO. Encode alone gives
        /// false, unlike the selective call rule above, which keys on the encode side.
        /// </summary>
        [HostNode("Applicable", "CnvPerASTROCallInCallUserAlertEnable_A8250")]
        [ProductCPVersion(Version = "-13.00.00")]
        public static bool ConAstroCallAllertIsEncodeORDecodeEncodeANDCnvPerASTRO(INode self)
        {
            var fldCallAlert = self.GetSibling("CnvPerASTROCallCallAlertRxTx_A7586") as IListField;
            var fldRxVoiceType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            return (fldCallAlert.Value == CnvPerASTROCallCallAlertRxTx_A7586_Lov.ID_DECODEENCODE.Key || fldCallAlert.Value == CnvPerASTROCallCallAlertRxTx_A7586_Lov.ID_DECODE.Key) && fldRxVoiceType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key;
        }

        /// <summary>
        /// Item-value rule for the kill operation. Disabled passes at once. Decode passes when the
        /// Rx voice is not Non-ASTRO; Encode and Decode/Encode pass when the Tx voice is ASTRO. For
        /// example, Rx Mixed with Tx Non-ASTRO lets Decode pass but refuses Encode.
        /// </summary>
        [HostNode("Valid_ItemValue", "CnvPerTacticalInhibitKillOperation_A41553")]
        public static bool ConKillEncodeDecodeBasedOnRxTxOption(INode self, string value)
        {
            if (value == CnvPerTacticalInhibitKillOperation_A41553_Lov.ID_DISABLED.Key)
                return true;

            var fldRxVoiceType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            var fldTxVoiceType = self.GetSibling("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;

            if (fldRxVoiceType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key && value == CnvPerTacticalInhibitKillOperation_A41553_Lov.ID_DECODE.Key)
            {
                return true;
            }
            // Decode never passes through this test, because only Encode and Decode/Encode are
            // listed here.
            if (fldTxVoiceType.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key && (value == CnvPerTacticalInhibitKillOperation_A41553_Lov.ID_ENCODE.Key || value == CnvPerTacticalInhibitKillOperation_A41553_Lov.ID_DECODEENCODE.Key))
            {
                return true;
            }

            // A failing Decode gets the kill decode error, and a failing Encode or Decode/Encode
            // gets the kill encode error. Any other key returns false without an error.
            if (value == CnvPerTacticalInhibitKillOperation_A41553_Lov.ID_DECODE.Key)
            {
                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_KILL_DECODE_OPERATION);
            }
            else if (value == CnvPerTacticalInhibitKillOperation_A41553_Lov.ID_ENCODE.Key || value == CnvPerTacticalInhibitKillOperation_A41553_Lov.ID_DECODEENCODE.Key)
            {
                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_KILL_ENCODE_OPERATION);
            }

            return false;
        }

        /// <summary>
        /// The stun operation follows the same acceptance rules and error split as kill, with stun
        /// error codes. The encode test is written as nested ifs but accepts the same combinations.
        /// </summary>
        [HostNode("Valid_ItemValue", "CnvPerTacticalInhibitStunOperation_A41557")]
        public static bool ConStunEncodeDecodeBasedOnRxTxOption(INode self, string value)
        {
            if (value == CnvPerTacticalInhibitStunOperation_A41557_Lov.ID_DISABLED.Key)
                return true;

            var fldRxVoiceType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            var fldTxVoiceType = self.GetSibling("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;

            if (fldRxVoiceType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key && value == CnvPerTacticalInhibitStunOperation_A41557_Lov.ID_DECODE.Key)
                return true;

            if (value == CnvPerTacticalInhibitStunOperation_A41557_Lov.ID_ENCODE.Key || value == CnvPerTacticalInhibitStunOperation_A41557_Lov.ID_DECODEENCODE.Key)
            {
                if (fldTxVoiceType.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key)
                    return true;
            }


            if (value == CnvPerTacticalInhibitStunOperation_A41557_Lov.ID_DECODE.Key)
            {
                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_STUN_DECODE_OPERATION);
            }
            else if (value == CnvPerTacticalInhibitStunOperation_A41557_Lov.ID_ENCODE.Key || value == CnvPerTacticalInhibitStunOperation_A41557_Lov.ID_DECODEENCODE.Key)
            {
                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_STUN_ENCODE_OPERATION);
            }

            return false;
        }
        #endregion

        #region Non ASTRO Talkgroup

        /// <summary>
        /// Non-ASTRO call alert and selective calling apply when the Rx voice is not ASTRO and the
        /// signaling is MDC or QCII; only those two signaling keys qualify.
        /// </summary>
        [HostNode("Applicable", "CnvPerNonASTROCallCallAlertRxTx_A7588")]
        [HostNode("Applicable", "CnvPerNonASTROCallSelectiveCallRxTx_A9116")]
        public static bool ConRxTypeIsNotAstroAndSigTypeIsMdcOrQciiOrDTMF(INode self)
        {
            var fldRxVoiceSigType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            var fldSigType = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;

            return
              fldRxVoiceSigType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key &&
              (fldSigType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key || fldSigType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_QCII.Key);

        }

        /// <summary>
        /// Unmute type: b1 is the MDC-or-QCII signaling test, and b2 needs non-ASTRO selective
        /// calling Decode or Decode/Encode. Both, plus Rx voice not ASTRO, are required. For
        /// example, MDC, Rx Mixed and selective calling Encode give false because b2 fails.
        /// </summary>
        [HostNode("Applicable", "CnvPerNonASTROCallUnmuteType_A9601")]
        public static bool ConCnvPerTypeIsMdcAndMdcBasicSelCallDecodeIsEnabled(INode self)
        {
            var fldSigType = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;
            var fldNonAstroSelCall = self.GetSibling("CnvPerNonASTROCallSelectiveCallRxTx_A9116") as IListField;
            var fldRxVoiceType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            var b1 = fldSigType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key || fldSigType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_QCII.Key;
            var b2 = fldNonAstroSelCall.Value == CnvPerNonASTROCallSelectiveCallRxTx_A9116_Lov.ID_DECODE.Key || fldNonAstroSelCall.Value == CnvPerNonASTROCallSelectiveCallRxTx_A9116_Lov.ID_DECODEENCODE.Key;
            return b1 && fldRxVoiceType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key && b2;
        }

        /// <summary>
        /// Same shape for in-call user alert, but here b1 tests non-ASTRO call alert Decode or
        /// Decode/Encode and b2 tests the signaling type.
        /// </summary>
        [HostNode("Applicable", "CnvPerNonASTROCallInCallUserAlertEnable_A8252")]
        public static bool ConMdcCaDecIsEnabledAndCnvPerRxSigTypeIsNotASTRO(INode self)
        {
            var fldSigType = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;
            var fldRxVoiceType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            var fldCallAlert = self.GetSibling("CnvPerNonASTROCallCallAlertRxTx_A7588") as IListField;
            var b1 = fldCallAlert.Value == CnvPerNonASTROCallCallAlertRxTx_A7588_Lov.ID_DECODE.Key || fldCallAlert.Value == CnvPerNonASTROCallCallAlertRxTx_A7588_Lov.ID_DECODEENCODE.Key;
            var b2 = fldSigType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key || fldSigType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_QCII.Key;
            return b1 && fldRxVoiceType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key && b2;
        }

        /// <summary>
        /// Auto select call transmit needs non-ASTRO selective calling Encode or Decode/Encode,
        /// signaling MDC only (QCII does not count here), and Rx voice not ASTRO. Any failed step
        /// reaches return false.
        /// </summary>
        [HostNode("Applicable", "CnvPerNonASTROCallAutoSelectCallTransmit_A7520")]
        public static bool ConConventionalPerSignallingIsMDCAndSelCallEncodeEnabled(INode self)
        {
            var fldSignallingType = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;
            var fldNonASTROSelCall = self.GetSibling("CnvPerNonASTROCallSelectiveCallRxTx_A9116") as IListField;
            var fldRxVoiceType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;

            if (fldNonASTROSelCall.Value == CnvPerNonASTROCallSelectiveCallRxTx_A9116_Lov.ID_ENCODE.Key || fldNonASTROSelCall.Value == CnvPerNonASTROCallSelectiveCallRxTx_A9116_Lov.ID_DECODEENCODE.Key)
            {
                if (fldSignallingType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key)
                {
                    return fldRxVoiceType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key;
                }
            }

            return false;
        }

        /// <summary>
        /// RTT button access applies when the Tx voice is not ASTRO and the signaling is MDC. The
        /// item-value rule below adds receive-only, repeater access and access type checks for each
        /// choice.
        /// </summary>
        [HostNode("Applicable", "CnvPerNonASTROCallRTTButtonAccess_A8493")]
        public static bool ConTxTypeIsNotAstroAndSigTypeIsMdc(INode self)
        {
            var fldSignalingType = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;
            var fldTxVoiceType = self.GetSibling("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;
            return fldTxVoiceType.Value != CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key && fldSignalingType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key;
        }

        [HostNode("Valid_ItemValue", "CnvPerNonASTROCallRTTButtonAccess_A8493")]
        public static bool ConCnvPerMdcRttButtonAccessIsNotAutoOrRepeaterAccessTypeIsNotAuto(INode self, string value)
        {
            //No Button Access = always valid
            if (value == CnvPerNonASTROCallRTTButtonAccess_A8493_Lov.ID_NONE.Key)
            {
                return true;
            }

            // All five siblings are fetched before branching, so they must resolve to the cast
            // field types for any key other than None.
            var fldRxVoiceType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            var fldSigType = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;
            var fldRxOnly = self.GetSibling("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField;
            var fldTxVoice = self.GetSibling("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;
            var fldRptrAccess = self.GetSibling("CnvPerRACRepeaterAccess_A8939") as IBoolField;

            //Manual Button Access = Valid when Rx Voice Type = not astro and signalling type = mdc and 
            //Tx Type = nonastro and Repeater access enabled
            if (value == CnvPerNonASTROCallRTTButtonAccess_A8493_Lov.ID_MANUAL.Key)
            {
                if (fldRxVoiceType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key 
                    && fldSigType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key
                    && !fldRxOnly.Value
                    && fldTxVoice.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key
                    && fldRptrAccess.Value)
                    return true;
                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_RTT_PREREQUISITE_SELECTION_MANUAL);
                return false;
            }
            //Automatic Button Access = Valid when Rx Voice Type = not astro and signalling type = mdc and 
            //Tx Type = nonastro and Repeater access enabled and Repeater Acceess Type not Auto
            else if (value == CnvPerNonASTROCallRTTButtonAccess_A8493_Lov.ID_AUTO.Key)
            {
                // The access type sibling is fetched only on the Auto branch. For example, with
                // every shared condition met and access type Auto, Manual passes while Auto fails
                // with the Auto-specific error.
                var fldRptrAccessType = self.GetSibling("CnvPerRACAccessType_A7388") as IListField;
                if (fldRxVoiceType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key 
                    && fldSigType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key 
                    && !fldRxOnly.Value 
                    && fldTxVoice.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key
                    && fldRptrAccessType.Value != CnvPerRACAccessType_A7388_Lov.ID_AUTO.Key
                    && fldRptrAccess.Value)
                    return true;
                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_RTT_PREREQUISITE_SELECTION_AUTO);
                return false;
            }
            // Any key other than None, Manual or Auto gets the generic RTT prerequisite error.
            self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_RTT_PREREQUISITE_SELECTION);
            return false;
        }

        /// <summary>
        /// Unlimited calling applies when the signaling is MDC, the Rx voice is not ASTRO, and at
        /// least one of non-ASTRO call alert or selective calling is Encode or Decode/Encode. For
        /// example, call alert Decode with selective calling Encode passes through the second
        /// group.
        /// </summary>
        [HostNode("Applicable", "CnvPerNonASTROCallUnlimitedCalling_A9597")]
        public static bool ConUnlimitedCalling(INode self)
        {
            var fldSigType = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;
            var fldRxVoiceType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            var fldCallAlert = self.GetSibling("CnvPerNonASTROCallCallAlertRxTx_A7588") as IListField;
            var fldSelCall = self.GetSibling("CnvPerNonASTROCallSelectiveCallRxTx_A9116") as IListField;
            return fldSigType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key && fldRxVoiceType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key &&
                ((fldCallAlert.Value == CnvPerNonASTROCallCallAlertRxTx_A7588_Lov.ID_ENCODE.Key || fldCallAlert.Value == CnvPerNonASTROCallCallAlertRxTx_A7588_Lov.ID_DECODEENCODE.Key) ||
                (fldSelCall.Value == CnvPerNonASTROCallSelectiveCallRxTx_A9116_Lov.ID_ENCODE.Key || fldSelCall.Value == CnvPerNonASTROCallSelectiveCallRxTx_A9116_Lov.ID_DECODEENCODE.Key));
        }
        #endregion

        #region ANALOG HOT LIST ELEMENT PARAMETER
        /// <summary>
        /// The analog hot list item ID applies when the signaling is MDC and the Rx voice is not
        /// ASTRO; QCII and None signaling both give false.
        /// </summary>
        [HostNode("Applicable", "CnvPerLabtoolAnalogHotListItemID_A21918")]
        public static bool ConRxTypeIsNotAstroAndSigTypeIsNotNone(INode self)
        {
            var fldSignalingType = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;
            var fldRxVoiceType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;

            return (fldSignalingType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key) && fldRxVoiceType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key;
        }
        #endregion

        #region Access Code Y/N
        /// <summary>
        /// The access timing table and auto access code select apply when phone operation is
        /// anything but None and the personality is not receive-only.
        /// </summary>
        [HostNode("Applicable", "CnvPerPhoneAccessTimingTable_A7387")]
        [HostNode("Applicable", "CnvPerPhoneAutoAccessCodeSelect_A7503")]
        public static bool ConCnvPhnIntrcntIsNotNoneAndCnvRxOnlyIsDisabled(INode self)
        {
            var fldPhoneIntrct = self.GetSibling("CnvPerPhonePhoneOperation_A8703") as IListField;
            var fldRxOnly = self.GetSibling("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField;
            return fldPhoneIntrct.Value != CnvPerPhonePhoneOperation_A8703_Lov.ID_NONE.Key && !fldRxOnly.Value;
        }

        /// <summary>
        /// Item-value rule for phone operation. None and Answer Only always pass. Unlimited and
        /// List Only need a personality that is not receive-only, otherwise they get the
        /// receive-only phone error. Any other key gets the generic phone interaction error. The
        /// incident signaling rule separately requires phone operation None for Personnel
        /// Accountability.
        /// </summary>
        [HostNode("Valid_ItemValue", "CnvPerPhonePhoneOperation_A8703")]
        public static bool ConManAccLiveDialgIsDisabled(INode self, string value)
        {
            if (value == CnvPerPhonePhoneOperation_A8703_Lov.ID_NONE.Key || value == CnvPerPhonePhoneOperation_A8703_Lov.ID_ANSWERONLY.Key)
            {
                return true;
            }
            if (value == CnvPerPhonePhoneOperation_A8703_Lov.ID_UNLIMITED.Key || value == CnvPerPhonePhoneOperation_A8703_Lov.ID_LISTONLY.Key)
            {
                var rxOnlyVal = self.GetSibling("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField;
                if (!rxOnlyVal.Value)
                {
                    return true;
                }
                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_PHONE_OPERATION_RXONLY_CHANNEL);
                return false;
            }

            self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_PHN_INTERACTION);
            return false;
        }
        #endregion

        #region Talkgroup Selection
        /// <summary>
        /// Selection type and talkgroup list depend only on IsTalkgroupEnabled.
        /// </summary>
        [HostNode("Applicable", "CnvPerASTROTalkgroupOptionsSelectionType_A9112")]
        [HostNode("Applicable", "CnvPerASTROTalkgroupOptionsTalkgroupList_A9283")]
        public static bool ConAstroRxSigEnabledAndCnvTlkGrpEnIsEnabled(INode self)
        {
            return IsTalkgroupEnabled(self);
        }

        /// <summary>
        /// Valid rule on the talkgroup enable flag: turning it on is invalid while the Rx voice is
        /// Non-ASTRO. A flag left on under Non-ASTRO is reported here and counts as off in every
        /// rule that goes through IsTalkgroupEnabled. Rules that read the flag directly, such as
        /// the unmute rule and the revert talkgroup key selection, still see it as on.
        /// </summary>
        [HostNode("Valid", "CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272")]
        public static bool ConTgEnabledWhenDvrsOperEnabledAndInvalidWhenTgEnabledIsAndRxVoiceSignlTypeIsNonAstro(INode self)
        {
            var fldTgEn = self as IBoolField;
            var fldRxVoice = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            if (fldTgEn.Value && fldRxVoice.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
            {
                self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_ENABLE_TALK_GROUP);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The AG talkgroup ID applies under the same two conditions IsTalkgroupEnabled checks,
        /// written inline: talkgroup on and Rx voice not Non-ASTRO.
        /// </summary>
        [HostNode("Applicable", "CnvPerAGAGTalkgroupID_A40157")]
        public static bool ConCnvPerSysTypeIsDVRSAndTalkgroupEn(INode self)
        {
            var fldTgEn = self.GetSibling("CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272") as IBoolField;
            var fldRxVoice = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            return fldTgEn.Value && fldRxVoice.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key;
        }

        /// <summary>
        /// The AG secure strap applies when the talkgroup condition holds and the AG talkgroup ID
        /// is nonzero, through IsAGSecureClearStrappingApplicable.
        /// </summary>
        [HostNode("Applicable", "CnvPerAGAGSecStrap_A40158")]
        public static bool ConCnvPerAGIDIsNotNoneWithSec(INode self)
        {
            return IsAGSecureClearStrappingApplicable(self);
        }

        /// <summary>
        /// AG key selection adds two conditions to the strap rule: the ASTRO system reference must
        /// not hold a prepend value, and the AG secure strap must be Secure or Select. For example,
        /// talkgroup on, Rx ASTRO, AG ID 5 and a real system record, with a strap that is neither
        /// Secure nor Select, give false.
        /// </summary>
        [HostNode("Applicable", "CnvPerAGAGKeySel_A40159")]
        public static bool ConCnvPerAGIDIsNotNoneWithSecAndSecStrap(INode self)
        {
            var fldSecStrap = self.GetSibling("CnvPerAGAGSecStrap_A40158") as IListField;
            var fldAstroSys = self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField;
            return IsAGSecureClearStrappingApplicable(self) && !fldAstroSys.IsValuePrepend && (fldSecStrap.Value == CnvPerAGAGSecStrap_A40158_Lov.ID_SECURE.Key ||
                fldSecStrap.Value == CnvPerAGAGSecStrap_A40158_Lov.ID_SELECT.Key);
        }

        /// <summary>
        /// Visibility for the five AG fields and the five revert talkgroup fields: they are shown
        /// when the ASTRO system reference holds a non-prepend value and the Rx voice is not
        /// Non-ASTRO. Talkgroup enable plays no part in visibility; the applicability rules above
        /// test it.
        /// </summary>
        [HostNode("Visible", "CnvPerAGAGWACNID_A40155")]
        [HostNode("Visible", "CnvPerAGAGSysID_A40156")]
        [HostNode("Visible", "CnvPerAGAGTalkgroupID_A40157")]
        [HostNode("Visible", "CnvPerAGAGSecStrap_A40158")]
        [HostNode("Visible", "CnvPerAGAGKeySel_A40159")]
        [HostNode("Visible", "CnvPerSignalingRevertTGWACNID_A40150")]
        [HostNode("Visible", "CnvPerSignalingRevertTGSYSID_A40151")]
        [HostNode("Visible", "CnvPerSignalingRevertTG_A40152")]
        [HostNode("Visible", "CnvPerSignalingRevertTGSecClearStrap_A40153")]
        [HostNode("Visible", "CnvPerSignalingRevertTGKeySel_A40154")]
        public static bool ConRefAstroSysIsDVRS(INode self)
        {
            var fldAstroSys = self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField;
            var fldRxVoice = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            return !fldAstroSys.IsValuePrepend && (fldRxVoice.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key);
        }
        #endregion

        #region Rx Voice Signaling Type Validity - Scan/Mixed Vote
        /// <summary>
        /// Valid rule on mixed vote scan enable: turning it on while the Rx voice is Mixed is
        /// invalid, and any other Rx voice is accepted. The scan list prepend rule also depends on
        /// this flag, so enabling it there also excludes the None list.
        /// </summary>
        [HostNode("Valid", "CnvPerFeaturesMixedVoteScanEnable_A38723")]
        public static bool ConRxVoiceSignalTypeValidity_ScanMixedVoteScanEnable(INode self)
        {
            var fldScanMixedVoteEn = self as IBoolField;
            IListField fldRxVoice = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            if (fldScanMixedVoteEn.Value)
            {
                if (fldRxVoice.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.CNV_FIELD_VALIDATION_INVALID_RXVOICE_MIXEDMODE_MIXEDVOTE_SCAN_ENABLE);
                    return false;
                }
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Passive setter on the ASTRO OTAR flag. It forces the flag false when the Rx voice is
        /// Non-ASTRO and otherwise leaves the current value as it is, so this setter does not
        /// restore the flag when the Rx voice changes back.
        /// </summary>
        [HostNode("PassiveValueSetter", "CnvPerSecureASTROOTAR_A7493")]
        public static void ConSetCnvAstroOtarValue_ASTROOTAR(INode self)
        {
            var rxSigType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            if (rxSigType.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
            {
                (self as IBoolField).Value = false;
            }
        }

        /// <summary>
        /// Passive setter on the Tx voice type, with Enforced = false on its attribute; the sibling
        /// stored in otarfield is the Rx voice field. Rx Non-ASTRO writes Tx Non-ASTRO and Rx ASTRO
        /// writes Tx ASTRO. Rx Mixed, or any other key, leaves Tx as it was, which is the one Rx
        /// value under which ConSetTxSigTypeWithDVRS accepts either Tx key.
        /// </summary>
        [HostNode("PassiveValueSetter", "CnvPerTxOptionsTxVoiceSignalType_A9574", Enforced = false)]
        public static void ConSetCnvAstroOtarValue_TxVoiceType(INode self)
        {
            var otarfield = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            if (otarfield.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
            {
                (self as IListField).Value = CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key;
            }
            else if (otarfield.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key)
            {
                (self as IListField).Value = CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key;
            }
        }

        /// <summary>
        /// Passive setter that derives the Rx voice type from the personality type sibling. ASTRO
        /// and DVRS map to Rx ASTRO; MDC, NOSIG and QCII map to Non-ASTRO; MIXEDMODE maps to Mixed.
        /// A personality type outside these six keys leaves the Rx voice unchanged. Many rules in
        /// this class read the Rx voice, so this mapping drives their results.
        /// </summary>
        [HostNode("PassiveValueSetter", "CnvPerRxOptionsRxVoiceSignalType_A9044")]
        public static void SetRxVoiceTypeValueByPersonalityType(INode self)
        {
            var fldPersonalityType = self.GetSibling("ConventionalPersonalityType") as IListField;
            var fldRxSigType = self as IListField;
            if (fldPersonalityType.Value == ConventionalPersonalityType_Lov.ID_ASTRO.Key || fldPersonalityType.Value == ConventionalPersonalityType_Lov.ID_DVRS.Key)
            {
                fldRxSigType.Value = CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key;
            }
            else if (fldPersonalityType.Value == ConventionalPersonalityType_Lov.ID_MDC.Key || fldPersonalityType.Value == ConventionalPersonalityType_Lov.ID_NOSIG.Key || fldPersonalityType.Value == ConventionalPersonalityType_Lov.ID_QCII.Key)
            {
                fldRxSigType.Value = CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key;
            }
            else if (fldPersonalityType.Value == ConventionalPersonalityType_Lov.ID_MIXEDMODE.Key)
            {
                fldRxSigType.Value = CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key;
            }
        }


        /// <summary>
        /// Tx voice and signaling type are applicable only for the Mixed personality type. Outside
        /// Mixed, Tx voice follows the Rx voice setter, and signaling type is written by
        /// SetNonASTROSigTypeValueByPersonalityType for MDC, NOSIG and QCII personalities.
        /// Signaling type is also bound to ConRxSignalingTypeIsNotAstro as an Applicable rule.
        /// </summary>
        [HostNode("Applicable", "CnvPerTxOptionsTxVoiceSignalType_A9574")]
        [HostNode("Applicable", "CnvPerSignalingSignalingType_A9129")]
        public static bool SetApplicableByRxVoiceType(INode self)
        {
            var fldPersonalityType = self.GetSibling("ConventionalPersonalityType") as IListField;
            if (fldPersonalityType.Value == ConventionalPersonalityType_Lov.ID_MIXEDMODE.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Passive setter for the signaling type, with Enforced = false: an MDC personality writes
        /// MDC, NOSIG writes None and QCII writes QCII. ASTRO, DVRS and Mixed personalities leave
        /// the value as it is, so under Mixed the field keeps the user's choice.
        /// </summary>
        [HostNode("PassiveValueSetter", "CnvPerSignalingSignalingType_A9129", Enforced = false)]
        public static void SetNonASTROSigTypeValueByPersonalityType(INode self)
        {
            var fldPersonalityType = self.GetSibling("ConventionalPersonalityType") as IListField;
            var fldSigType = self as IListField;
            if (fldPersonalityType.Value == ConventionalPersonalityType_Lov.ID_MDC.Key)
            {
                fldSigType.Value = CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key;
            }
            else if (fldPersonalityType.Value == ConventionalPersonalityType_Lov.ID_NOSIG.Key)
            {
                fldSigType.Value = CnvPerSignalingSignalingType_A9129_Lov.ID_NONE.Key;
            }
            else if (fldPersonalityType.Value == ConventionalPersonalityType_Lov.ID_QCII.Key)
            {
                fldSigType.Value = CnvPerSignalingSignalingType_A9129_Lov.ID_QCII.Key;
            }
        }

        #region CnvPerFeaturesOTARadioAliasUpdateEnable_A43059
        /// <summary>
        /// OTA radio alias update enable applies whenever the alias type sibling is anything but
        /// Disabled.
        /// </summary>
        [HostNode("Applicable", "CnvPerFeaturesOTARadioAliasUpdateEnable_A43059")]
        public static bool ConCnvPerOTARadioAliasUpdateEnableIsApp_Internal(INode self)
        {
            var fldType = self.GetSibling("CnvPerFeaturesOTARadioAliasType_42784") as IListField;

            return !(fldType.Value == CnvPerFeaturesOTARadioAliasType_42784_Lov.ID_DISABLED.Key);
        }
        #endregion

        #region Non ASTRO Hide/Shown Based on Personality Type
        /// <summary>
        /// Visibility for the non-ASTRO signaling and call fields: they are hidden only when the
        /// personality type is ASTRO. The ternary returns false for ASTRO and true for every other
        /// key, including DVRS and Mixed.
        /// </summary>
        [HostNode("Visible", "CnvPerRxOptionsHearClear_A36408")]
        [HostNode("Visible", "CnvPerSignalingSignalingType_A9129")]
        [HostNode("Visible", "CnvPerSignalingSystemNumber_A9243")]
        [HostNode("Visible", "CnvPerSignalingPTTID_A8770")]
        [HostNode("Visible", "CnvPerSignalingEmergencyPTTID_A7944")]
        [HostNode("Visible", "CnvPerNonASTROCallSelectiveCallRxTx_A9116")]
        [HostNode("Visible", "CnvPerNonASTROCallUnmuteType_A9601")]
        [HostNode("Visible", "CnvPerNonASTROCallCallAlertRxTx_A7588")]
        [HostNode("Visible", "CnvPerNonASTROCallInCallUserAlertEnable_A8252")]
        [HostNode("Visible", "CnvPerNonASTROCallRTTButtonAccess_A8493")]
        [HostNode("Visible", "CnvPerNonASTROCallAutoSelectCallTransmit_A7520")]
        [HostNode("Visible", "CnvPerNonASTROCallUnlimitedCalling_A9597")]
        [HostNode("Visible", "CnvPerLabtoolAnalogHotListItemID_A21918")]
        public static bool ConHideAllNonAstro(INode self)
        {
            var fldPersonality = self.GetSibling("ConventionalPersonalityType") as IListField;
            return fldPersonality.Value == ConventionalPersonalityType_Lov.ID_ASTRO.Key ? false : true;
        }
        #endregion

        #region LOCAL METHODS
        /// <summary>
        /// Used only by the unmute rule validator: true when ASTRO selective calling is Decode or
        /// Decode/Encode, and false for Encode and Disabled.
        /// </summary>
        private static bool IsSelectiveCallDecodeDecodeEncode(INode self)
        {
            var fldSelectiveCall = self.GetSibling("CnvPerASTROCallSelectiveCallRxTx_A9114") as IListField;
            return fldSelectiveCall.Value == CnvPerASTROCallSelectiveCallRxTx_A9114_Lov.ID_DECODE.Key || fldSelectiveCall.Value == CnvPerASTROCallSelectiveCallRxTx_A9114_Lov.ID_DECODEENCODE.Key;
        }

        /// <summary>
        /// Shared talkgroup test used by revert type validation, revert talkgroup applicability,
        /// talkgroup selection and the AG strap helper: the Rx voice must not be Non-ASTRO and
        /// talkgroup must be on. Both siblings are fetched before the test, so both must resolve to
        /// the cast types even when the Rx check alone decides.
        /// </summary>
        private static bool IsTalkgroupEnabled(INode self)
        {
            var fldTgEn = self.GetSibling("CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272") as IBoolField;
            var fldRxVoice = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            return fldRxVoice.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key && fldTgEn.Value;
        }

        /// <summary>
        /// AG strap applicability: the shared talkgroup condition plus a nonzero AG talkgroup ID,
        /// so an ID of 0 makes both the AG secure strap and AG key selection inapplicable. The ID
        /// sibling must be an IIntegerField; otherwise the as cast yields null and reading Value
        /// throws.
        /// </summary>
        private static bool IsAGSecureClearStrappingApplicable(INode self)
        {
            var talkgroupIdFld = self.GetSibling("CnvPerAGAGTalkgroupID_A40157") as IIntegerField;
            return (IsTalkgroupEnabled(self) && talkgroupIdFld.Value != 0);
        }
        #endregion

    }
}
