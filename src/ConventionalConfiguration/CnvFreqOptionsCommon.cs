/*
 * Shared checks for conventional channel options, each reading the edited field's parent record
 * and reporting failures through SendInvalidError. When mixed vote scan is enabled and TX steering
 * is off, ConCheckFieldValid and ConCnvTxFreqIsValid require each record other than record 0 of
 * the set to match record 0's value for the edited field. ConCnvTxFreqIsValid then runs the TX
 * frequency band and step checks from ConstraintUtility. DirectFrequencyApplicable and
 * IsDirectTalkaroundApplicable decide whether direct talkaround applies, and the latter first
 * calls IsDirectTalkaroundValid_RSI, which can block talkaround on RSI systems.
 */
using ASTRO.RadioFeatures.Constraints.Utility;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using ASTRO.RadioFeatures.Consts;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{

    /// <summary>CnvFreqOptionsCommon Class</summary>
    internal static class CnvFreqOptionsCommon
    {
        /// <summary>
        /// To check whether the value entered is correct when there is a change in input field
        /// </summary>
        /// <param name="fieldToValidate"> input field,on which the value is changed</param>
        /// <param name="fieldValue"> value in the input field</param>
        /// <returns> True/False based on output</returns>
        internal static bool ConCheckFieldValid(INode fieldToValidate, object fieldValue)
        {
            var isValid = true;
            // The field's parent is the options record being edited. The mixed vote flags come
            // from the ASTROConvPersonality record that GetIntraTopSetRecord reaches from it.
            var currentPersonality = fieldToValidate.Parent as IRecord;
            var duplicatePersonality = currentPersonality.GetIntraTopSetRecord("ASTROConvPersonality");
            var mixedVoteScanEnable = duplicatePersonality.GetField("CnvPerFeaturesMixedVoteScanEnable_A38723") as IBoolField;
            var conventionalTxMandated = duplicatePersonality.GetField("CnvPerFeaturesMixedVoteScanTxSteering_A38878") as IBoolField;

            //If the MixedVoteScan Support is enabled and TX Steering is disabled then entering different values is blocked.
            if (mixedVoteScanEnable.Value && !conventionalTxMandated.Value)
            {
                // Record 0 is the reference the other records are compared against, so its own
                // edits are never blocked.
                if (currentPersonality.RecNum == 0)
                {
                    return true;
                }

                // The comparison is picked by the field's interface type, and fieldValue is
                // unboxed with a direct cast. The value must therefore be an int, string, decimal
                // or bool matching that type, or the cast throws an InvalidCastException.
                if (fieldToValidate is IIntegerField && (int)fieldValue != (currentPersonality.RecSet[0].GetField(fieldToValidate.Name) as IIntegerField).Value)
                {
                    isValid = false;
                }
                else if (fieldToValidate is IListField && (string)fieldValue != (currentPersonality.RecSet[0].GetChild(fieldToValidate.Name) as IListField).Value)
                {
                    isValid = false;
                }
                else if (fieldToValidate is IDecimalField && (decimal)fieldValue != (currentPersonality.RecSet[0].GetChild(fieldToValidate.Name) as IDecimalField).Value)
                {
                    isValid = false;
                }
                else if (fieldToValidate is IBoolField && (bool)fieldValue != (currentPersonality.RecSet[0].GetChild(fieldToValidate.Name) as IBoolField).Value)
                {
                    isValid = false;
                }
            }

            if (!isValid)
            {
                // Each listed channel-option field has its own error code; any other field name
                // falls back to the generic administrator code.
                switch (fieldToValidate.Name)
                {
                    case "CnvPerConventionalChannelOptionsTxNetworkID_A9550":
                        fieldToValidate.SendInvalidError(CPSErrorCodes.CNV_CHANGE_NUM_INVALIDTXNETWORKID);
                        break;
                    case "CnvPerConventionalChannelOptionsRxNetworkID_A9023":
                        fieldToValidate.SendInvalidError(CPSErrorCodes.CNV_CHANGE_NUM_INVALIDRXNETWORKID);
                        break;
                    case "CnvPerConventionalChannelOptionsRxDPLCode_A8908":
                        fieldToValidate.SendInvalidError(CPSErrorCodes.CNV_CHANGE_NUM_INVALIDRXDPLCODE);
                        break;
                    case "CnvPerConventionalChannelOptionsRxDPLInvert_A8909":
                        fieldToValidate.SendInvalidError(CPSErrorCodes.CNV_CHANGE_NUM_INVALIDRXDPLINVERT);
                        break;
                    case "CnvPerConventionalChannelOptionsRxPLCode_A8917":
                        fieldToValidate.SendInvalidError(CPSErrorCodes.CNV_CHANGE_NUM_INVALIDRXPLCODE);
                        break;
                    case "CnvPerConventionalChannelOptionsRxPLFreq_A8918":
                        fieldToValidate.SendInvalidError(CPSErrorCodes.CNV_CHANGE_NUM_INVALIDRXPLFREQ);
                        break;
                    case "CnvPerConventionalChannelOptionsRxSquelchType_A8919":
                        fieldToValidate.SendInvalidError(CPSErrorCodes.CNV_CHANGE_NUM_INVALIDRXSQUELCHTYPE);
                        break;
                    case "CnvPerConventionalChannelOptionsTxDPLCode_A9409":
                        fieldToValidate.SendInvalidError(CPSErrorCodes.CNV_CHANGE_NUM_INVALIDTXDPLCODE);
                        break;
                    case "CnvPerConventionalChannelOptionsTxDPLInvert_A9410":
                        fieldToValidate.SendInvalidError(CPSErrorCodes.CNV_CHANGE_NUM_INVALIDTXDPLINVERT);
                        break;
                    case "CnvPerConventionalChannelOptionsTxPLCode_A9418":
                        fieldToValidate.SendInvalidError(CPSErrorCodes.CNV_CHANGE_NUM_INVALIDTXPLCODE);
                        break;
                    case "CnvPerConventionalChannelOptionsTxPLFreq_A9419":
                        fieldToValidate.SendInvalidError(CPSErrorCodes.CNV_CHANGE_NUM_INVALIDTXPLFREQ);
                        break;
                    case "CnvPerConventionalChannelOptionsTxSquelchType_A9426":
                        fieldToValidate.SendInvalidError(CPSErrorCodes.CNV_CHANGE_NUM_INVALIDTXSQUELCHTYPE);
                        break;
                    default:
                        fieldToValidate.SendInvalidError(CPSErrorCodes.PLEASE_CONTACT_ADMINISTRATOR);
                        break;
                }
            }
            // The result is false only for a mismatching edit on a record other than record 0
            // while mixed vote scan is on and TX steering is off.
            return isValid;
        }

        /// <summary>
        /// Conventional Tx Frequency Is Valid.
        /// </summary>
        /// <param name="self">self node.</param>
        /// <param name="virtualRadioModel">VRM record. (Optional)</param>
        /// <returns>True/False</returns>
        internal static bool ConCnvTxFreqIsValid(
            INode self,
            IRecord virtualRadioModel = null)
        {
            var currentPersonality = self.Parent as IRecord;
            var _CnvTxFreq = (self as IDecimalField).Value;
            var _duplicatePersonality = currentPersonality.GetIntraTopSetRecord("ASTROConvPersonality");
            var mixedVoteScanEnable = _duplicatePersonality.GetChild("CnvPerFeaturesMixedVoteScanEnable_A38723") as IBoolField;
            var conventionalTxMandated = _duplicatePersonality.GetChild("CnvPerFeaturesMixedVoteScanTxSteering_A38878") as IBoolField;
            // This applies the same record-0 matching rule to the TX frequency, and it runs before
            // any range check. A mismatch therefore reports the non-zero TX frequency error even
            // when the value is in range.
            if (mixedVoteScanEnable.Value && !conventionalTxMandated.Value && currentPersonality.RecNum != 0 && _CnvTxFreq != (currentPersonality.RecSet[0].GetChild("CnvPerConventionalChannelOptionsTxFrequency_A9414") as IDecimalField).Value)
            {
                self.SendInvalidError(CPSErrorCodes.CNV_CHANGE_NUM_NONZEROTXFREQ);
                return false;
            }

            // The decimal frequency is converted with FrequencyConvertBack (arguments 1 and false)
            // and multiplied by 5. Both the band check and the step check below take this integer
            // form.
            var _CnvTxFreqInt = ConstraintUtility.FrequencyConvertBack(_CnvTxFreq, 1, false) * 5;
            // The range checks are skipped and true is returned when there is no RadioWide set,
            // when the open frequency checkbox is set, or when no VirtualRadioOptions record is
            // found.
            if ((self as INodePath).GetRecSetOfTopLevel("RadioWide") == null)
            {
                return true;
            }

            var _RadioWideOptions = (self as INodePath).GetRecSetOfTopLevel("RadioWide")[0];
            var _FreqOpenCheckBox = _RadioWideOptions.GetChild("RadInfoFrequencyRangesOpenFrequency_A22699") as IBoolField;

            // Check the Frequency Range Open Frequency checkbox
            if (_FreqOpenCheckBox.Value)
            {
                return true;
            }
            var _RadioIdentityModelOptions = (self as INodePath).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            if (_RadioIdentityModelOptions == null)
            {
                return true;
            }
            var _TxFreqSplit = _RadioWideOptions.GetChild("TxFrequencySplit") as IRecSet;
            // The band check runs first and the step check only after it passes, each with its own
            // error code. virtualRadioModel is passed only to the band check and is null when the
            // caller omits it.
            if (!ConstraintUtility.IsTxFrequencyBandEnabled(_CnvTxFreqInt, _RadioIdentityModelOptions, _RadioWideOptions, _TxFreqSplit, virtualRadioModel))
            {
                self.SendInvalidError(CPSErrorCodes.CNV_CHANGE_NUM_RSI_TX_FREQ_RANGE);
                return false;
            }

            if (!ConstraintUtility.IsConTxFrequencyBandOnStep(_CnvTxFreqInt, currentPersonality, _TxFreqSplit))
            {
                self.SendInvalidError(CPSErrorCodes.CNV_CHANGE_NUM_RSI_TX_FREQ_BAND_STEP);
                return false;
            }

            return true;
        }

        /// <summary>
        /// To check RF ready check msg (item 1.3.8.10 in RSI_CONSTRAINT_MAP.xlsx)
        /// </summary>
        /// <param name="curFreqOptions">curFreqOptions</param>
        /// <returns>True if condition met</returns>
        internal static bool DirectFrequencyApplicable(IRecord curFreqOptions)
        {
            // A missing ConventionalWide set, or a null first record in it, leaves direct
            // frequency applicable by default.
            if (curFreqOptions.GetRecSetOfTopLevel("ConventionalWide") == null)
            {
                return true;
            }

            // 1.0 Get the widePersonality record
            var _wideRecord = curFreqOptions.GetRecSetOfTopLevel("ConventionalWide")[0];

            // 1.1 If Conv. Wide Options is not configured in the selected Conventional channel
            if (_wideRecord == null)
            {
                return true;
            }

            // 2.0 Get the ConvChCfg(curPersonality) record
            var _curPersonality = curFreqOptions.GetIntraTopSetRecord("ASTROConvPersonality");

            // All four conditions are needed: the talkaround strapped check passes, the
            // personality is not receive-only, direct frequency is enabled in the wide record, and
            // direct talkaround is checked in this record. For example, a receive-only personality
            // gives false whatever the other settings are.
            return ConstraintUtility.CheckForTalkAroundStrapped(_curPersonality, curFreqOptions) &&
                // ConvChCfgAssocOptions/RestrictRx see: LD_2_0203A08V01.xlsx 11.0
                    !(_curPersonality.GetChild("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField).Value &&
                    ((_wideRecord.GetChild("CnvWideGeneralDirectFrequency_A7860") as IBoolField).Value &&
                // 3.1 If ConvChCfgCheckbox16 checkbox is available in the selected Conventional Channel and is in enabled state
                    (curFreqOptions.GetChild("CnvPerConventionalChannelOptionsDirectTalkaround_A9255") as IBoolField).Value);
        }

        /// <summary>
        /// If the frequency is the same as the Tx Frequency signal type for Tx and Rx is the same
        /// For non-ASTRO type, Tx and Rx CSQ, PL, DPL value are the same
        /// </summary>
        /// <param name="directTalkaroundField">Direct Talkaround field.</param>
        /// <param name="cnvPer">Curent conventional personality record.</param>
        /// <returns>True if applicable, false otherwise.</returns>
        internal static bool IsDirectTalkaroundApplicable(IField directTalkaroundField, IRecord cnvPer)
        {
            // If the RSI check fails, which also sends the talkaround-prevented error, the method
            // returns true at once and the field stays applicable.
            if (!IsDirectTalkaroundValid_RSI(directTalkaroundField, cnvPer, directTalkaroundField as IBoolField))
            {
                return true;
            }

            var txSignalType = cnvPer.GetField("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;
            var cnvSysRecord = cnvPer.GetField("CnvPerSignalingASTROSystem_A7498") as IRefField;
            var rxSignalType = cnvPer.GetField("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            var rxFreq = directTalkaroundField.GetSibling("CnvPerConventionalChannelOptionsRxFrequency_A8911") as IDecimalField;
            var txFreq = directTalkaroundField.GetSibling("CnvPerConventionalChannelOptionsTxFrequency_A9414") as IDecimalField;
            var rxSquelchType = directTalkaroundField.GetSibling("CnvPerConventionalChannelOptionsRxSquelchType_A8919") as IListField;
            var txSquelchType = directTalkaroundField.GetSibling("CnvPerConventionalChannelOptionsTxSquelchType_A9426") as IListField;
            var directTalkaround = directTalkaroundField.GetSibling("CnvPerConventionalChannelOptionsDirectTalkaround_A9255") as IBoolField;
            var RxPLFreq = directTalkaroundField.GetSibling("CnvPerConventionalChannelOptionsRxPLFreq_A8918") as IListField;
            var TxPLFreq = directTalkaroundField.GetSibling("CnvPerConventionalChannelOptionsTxPLFreq_A9419") as IListField;
            var RxDPLCode = directTalkaroundField.GetSibling("CnvPerConventionalChannelOptionsRxDPLCode_A8908") as IListField;
            var TxDPLCode = directTalkaroundField.GetSibling("CnvPerConventionalChannelOptionsTxDPLCode_A9409") as IListField;
            var RxDPLInvert = directTalkaroundField.GetSibling("CnvPerConventionalChannelOptionsRxDPLInvert_A8909") as IBoolField;
            var TxDPLInvert = directTalkaroundField.GetSibling("CnvPerConventionalChannelOptionsTxDPLInvert_A9410") as IBoolField;
            var RxNetworkID = directTalkaroundField.GetSibling("CnvPerConventionalChannelOptionsRxNetworkID_A9023") as IIntegerField;
            var TxNetworkID = directTalkaroundField.GetSibling("CnvPerConventionalChannelOptionsTxNetworkID_A9550") as IIntegerField;

            // With a selected system, an ASTRO RX signal type and the system's RSI feature on, the
            // result is simply the current direct talkaround value.
            if (cnvSysRecord.SelRecord != null)
            {
                if (rxSignalType.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key)
                {
                    var _cnvSys = cnvSysRecord.SelRecord;
                    if ((_cnvSys.GetField("ConvConfigConvSystemFeatRSISys_A41838") as IBoolField).Value)
                    {
                        return directTalkaround.Value;
                    }
                }
            }

            // From here on the rules are ordered: a receive-only personality is never applicable,
            // and a differing RX and TX frequency always is.
            if ((cnvPer.GetField("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField).Value)
            {
                return false;
            }

            if (rxFreq.Value != txFreq.Value)
            {
                return true;
            }

            if (txSignalType.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key)
            {
                // Squelch types are compared by the CP values found through each field's
                // ValueChoiceMap rather than by their raw strings; different types make the field
                // applicable.
                if (rxSquelchType.ValueChoiceMap.FindCPValueByStringValue(rxSquelchType.Value) != txSquelchType.ValueChoiceMap.FindCPValueByStringValue(txSquelchType.Value))
                {
                    return true;
                }
                // checkRxPLFreq is false only when RX squelch is PL and both PL frequencies map to
                // the same value. checkRxDPL is false only when RX squelch is DPL and the codes
                // and invert flags all match.
                var checkRxPLFreq = rxSquelchType.Value != CnvPerConventionalChannelOptionsRxSquelchType_A8919_Lov.ID_PL.Key || RxPLFreq.ValueChoiceMap.FindCPValueByStringValue(RxPLFreq.Value) != TxPLFreq.ValueChoiceMap.FindCPValueByStringValue(TxPLFreq.Value);
                var checkRxDPL = rxSquelchType.Value != CnvPerConventionalChannelOptionsRxSquelchType_A8919_Lov.ID_DPL.Key || RxDPLCode.ValueChoiceMap.FindCPValueByStringValue(RxDPLCode.Value) != TxDPLCode.ValueChoiceMap.FindCPValueByStringValue(TxDPLCode.Value) ||
                    (RxDPLInvert.Value != TxDPLInvert.Value);
                // CSQ squelch never applies at equal frequencies. For example, PL on both sides
                // with identical PL frequencies makes checkRxPLFreq false, so the result is false.
                return rxSquelchType.Value != CnvPerConventionalChannelOptionsRxSquelchType_A8919_Lov.ID_CSQ.Key && checkRxPLFreq && checkRxDPL;
            }
            else
            {
                // For other TX signal types at the same frequency only the network IDs matter; for
                // example, RX ID 5 with TX ID 5 gives false.
                return RxNetworkID.Value != TxNetworkID.Value;
            }

        }

        /// <summary>
        /// To check RF ready check msg2 (item 1.1.21.3 in taskRSI_W_CSF_5996_conv_options_CS_updates_2_spec.rtf)
        /// </summary>
        /// <param name="self">Current node.</param>
        /// <param name="currentPersonality">The selected conventional channel record.</param>
        /// <param name="directTalkaround">Whether the direct talkaround checkbox is enabled.</param>
        /// <returns>True if essential check pass.</returns>
        internal static bool IsDirectTalkaroundValid_RSI(INode self, IRecord currentPersonality, IBoolField directTalkaround)
        {
            // Only an ASTRO RX signal type is examined; any other signal type passes.
            if ((currentPersonality.GetField("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField).Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key)
            {
                var rxCnvSys = (currentPersonality.GetField("CnvPerSignalingASTROSystem_A7498") as IRefField).SelRecord;
                // The check also passes when no system is selected or the selected system's type
                // is not ASTRO.
                if (rxCnvSys == null || (rxCnvSys.GetField("CnvSysGeneralSystemType_A13262") as IListField).Value != CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key)
                {
                    return true;
                }

                // It fails only for an RSI-flagged system while the directTalkaround argument is
                // checked. Note that the argument is tested, not self, and the error is sent on
                // self.
                if ((rxCnvSys.GetChild("ConvConfigConvSystemFeatRSISys_A41838") as IBoolField).Value && directTalkaround.Value)
                {
                    self.SendInvalidError(CPSErrorCodes.CNV_CHANGE_NUM_TALKAROUND_PREVENTED_BY_RSI);
                    return false;
                }
            }
            return true;
        }
    }
}
