/*
 * These are static rules over a radio configuration tree that decide whether secure, OTAR, strap
 * and call-alert settings on a conventional channel personality apply or are valid. Each rule
 * reads sibling fields of the node it is given, first-record fields of top-level record sets such
 * as SecureWide and RadioWide, and records reached through reference fields such as the selected
 * ASTRO system or data profile. "Applicable" rules only return a boolean. "Valid_ItemValue" and
 * "Valid_Record" rules call SendInvalidError with a specific error before returning false. Rule
 * pairs share a HostNode target and differ in their ProductCPVersion range. The later rule of a
 * pair widens a condition, for example by accepting Software secure operation when AES is enabled.
 * The methods keep no state between calls, and no call depends on another having run first.
 */
using ASTRO.RadioFeatures.Constraints.Utility;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Utility;
using BL.Core.Interface;
using BL.RFHooksInterfaces.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
    /// <summary>
    /// Conventional personality class
    /// </summary>
    public static partial class ConventionalPersonality_External
    {
#region ConOtarTxIsApplicable

        /// <summary>
        /// ConNotCnvXlTxAndCnvPerSelIsSecurenetAndDependOnSecure_7175
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", "CnvPerSecureScanSelect_A9056")]
        [HostNode("Applicable", "CnvPerSecureXLDelayFollowingKeyID_A9680")]
        [HostNode("Applicable", "CnvPerSecureXLTransmit_A9683")]
        [HostNode("Applicable", "CnvPerSecureKeyID_A8361")]
        [HostNode("Applicable", "CnvPerSecureProperCodeDetect_A8762")]
        [HostNode("Applicable", "CnvPerSecureScanHoldoffStrapping_A9050")]
        [HostNode("Applicable", "CnvPerSecureIgnoreRxClearPacketData_A19310")]
        [HostNode("Applicable", "CnvPerSecureKeySelection1_A8368")]
        [HostNode("Applicable", "CnvPerSecureSecureClearStrapping2_A9091")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConNotCnvXlTxAndCnvPerSelIsSecurenetAndDependOnSecure_7175(INode self)
        {
            // Only the first SecureWide record is read, so this indexing needs at least one record
            // in that set.
            IRecSet recSet = self.GetRecSetOfTopLevel("SecureWide");
            // An as cast yields null when a field is not of the cast type, and the later Value
            // read would then throw instead of returning false.
            IListField listField = recSet[0].GetField(SecureWide.SecWideGeneralSecureOperation_A9067) as IListField;
            IBoolField boolField = recSet[0].GetField(SecureWide.SecureWideAESAlgorithmEnable_43201) as IBoolField;

            // Hardware secure operation makes the target fields applicable whatever the AES flag
            // holds. Software operation needs the AES flag as well, so Software with AES off gives
            // false. Any other operation value, such as Disabled, gives false.
            return (listField.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key) || (listField.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && boolField.Value);
        }

        /// <summary>
        /// ConOtarTxIsApplicable, up to 16.00.00
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", "CnvPerSecureOTARTx_A8675")]
        [ReferSet("SecureWide")]
        [ReferSet("ConventionalSystem")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool ConOtarTxIsApplicable(INode self)
        {
            // These four SecureWide fields feed isValidOTAR and isValidASTROOTAR below, and the
            // ASTRO OTAR enable flag is also read on its own in the branch tests.
            IRecord secureWideRecord = self.GetRecSetOfTopLevel("SecureWide")[0];
            IBoolField astroOTAREnable = secureWideRecord.GetField(SecureWide.SecWideASTROOTARASTROOTAREnable_A7496) as IBoolField;
            IBoolField otarEnable = secureWideRecord.GetField(SecureWide.SecWideGeneralOTAREnable_A7966) as IBoolField;
            IListField secureMgmt = secureWideRecord.GetField(SecureWide.SecWideGeneralSecureOperation_A9067) as IListField;
            IBoolField mdcOTAREnable = secureWideRecord.GetField(SecureWide.SecWideMDCOTARMDCOTAREnable_A8488) as IBoolField;

            // These are read from fields beside self in the channel personality: the signaling
            // type, the referenced ASTRO system and the receive voice signal type.
            IListField signaling = self.GetSibling(ConventionalChannelPersonality.CnvPerSignalingSignalingType_A9129) as IListField;
            IRefField astroSystem = self.GetSibling(ConventionalChannelPersonality.CnvPerSignalingASTROSystem_A7498) as IRefField;
            IListField signalType = self.GetSibling(ConventionalChannelPersonality.CnvPerRxOptionsRxVoiceSignalType_A9044) as IListField;

            // This channel-level ASTRO OTAR flag is consulted only in the DVRS branch.
            IBoolField otarTx = self.GetSibling(ConventionalChannelPersonality.CnvPerSecureASTROOTAR_A7493) as IBoolField;

            //validate OTAR
            bool isValidOTAR = secureMgmt.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key && otarEnable.Value;

            //validate ASTRO/OTAR
            bool isValidASTROOTAR = astroOTAREnable.Value && mdcOTAREnable.Value;

            //validate Signaling Type
            bool isValidSignalingType = (signaling.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key);

            //signal type checks
            bool isNonAstro = (signalType.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key);
            // True for every signal type except non-ASTRO, so it is always the negation of
            // isNonAstro.
            bool isNonAstroOrSTEOR = (signalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key);
            // These two flags exclude the ASTRO and mixed-mode signal types. The first is used in
            // the else-if branches and the second only in the DVRS branch.
            bool isNotAstro = (signalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key);
            bool isNotMixedMode = (signalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key);


            // Every path that does not set this to true returns false.
            bool applicable = false;

            // When no ASTRO system is selected, the else branch below applies the same rules as a
            // non-DVRS system.
            if (astroSystem.SelRecord != null)
            {
                // The system type comes from the referenced ASTRO conventional system record. DVRS
                // systems take the stricter branch, which also needs the channel's own OTAR flag.
                if (((astroSystem.SelRecord.GetField(RFIDs.ASTROConvSystem.CnvSysGeneralSystemType_A13262) as IListField).Value != CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key))
                {
                    if (isValidOTAR)
                    {
                        // With ASTRO OTAR on, this is true unless the signal type is non-ASTRO and
                        // MDC OTAR is off. For example, ASTRO OTAR on with an ASTRO signal type
                        // passes through the right-hand term. ASTRO OTAR on with a non-ASTRO
                        // signal type passes only when MDC OTAR is on.
                        if ((isValidASTROOTAR && (isValidSignalingType || isNonAstro)) || (astroOTAREnable.Value && isNonAstroOrSTEOR))
                        {
                            applicable = true;
                        }
                        else if (!astroOTAREnable.Value && mdcOTAREnable.Value && isValidSignalingType && isNotAstro)
                        {
                            applicable = true;
                        }
                    }
                }
                else
                {
                    // For DVRS, isValidOTAR and the channel OTAR flag must hold. Then either both
                    // OTAR enables are on with MDC signaling and a signal type other than mixed
                    // mode, or ASTRO OTAR is on with a signal type other than non-ASTRO. There is
                    // no branch that applies when ASTRO OTAR is off.
                    if (isValidOTAR && otarTx.Value &&
                        ((isValidASTROOTAR && isValidSignalingType && isNotMixedMode) || (astroOTAREnable.Value && isNonAstroOrSTEOR)))
                        applicable = true;
                }
            }
            else
            {
                // These are the same two tests as the non-DVRS branch above, so a channel with no
                // selected system is judged as if its system were not DVRS.
                if (isValidOTAR)
                {

                    if ((isValidASTROOTAR && (isValidSignalingType || isNonAstro)) || (astroOTAREnable.Value && isNonAstroOrSTEOR))
                    {
                        applicable = true;
                    }
                    else if (!astroOTAREnable.Value && mdcOTAREnable.Value && isValidSignalingType && isNotAstro)
                    {
                        applicable = true;
                    }
                }
            }
            // The default stays false when secure operation is not Hardware or OTAR enable is off,
            // whatever the channel fields hold.
            return applicable;
        }

        /// <summary>
        /// ConOtarTxIsApplicable, from 16.00.00
        /// update for AES
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", "CnvPerSecureOTARTx_A8675")]
        [ReferSet("SecureWide")]
        [ReferSet("ConventionalSystem")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConOtarTxIsApplicable_7175(INode self)
        {
            // The body repeats ConOtarTxIsApplicable except for isValidOTAR, so a change to the
            // branch logic must be made in both methods.
            IRecord secureWideRecord = self.GetRecSetOfTopLevel("SecureWide")[0];
            IBoolField astroOTAREnable = secureWideRecord.GetField(SecureWide.SecWideASTROOTARASTROOTAREnable_A7496) as IBoolField;
            IBoolField otarEnable = secureWideRecord.GetField(SecureWide.SecWideGeneralOTAREnable_A7966) as IBoolField;
            IListField secureMgmt = secureWideRecord.GetField(SecureWide.SecWideGeneralSecureOperation_A9067) as IListField;
            IBoolField mdcOTAREnable = secureWideRecord.GetField(SecureWide.SecWideMDCOTARMDCOTAREnable_A8488) as IBoolField;

            IListField signaling = self.GetSibling(ConventionalChannelPersonality.CnvPerSignalingSignalingType_A9129) as IListField;
            IRefField astroSystem = self.GetSibling(ConventionalChannelPersonality.CnvPerSignalingASTROSystem_A7498) as IRefField;
            IListField signalType = self.GetSibling(ConventionalChannelPersonality.CnvPerRxOptionsRxVoiceSignalType_A9044) as IListField;

            IBoolField otarTx = self.GetSibling(ConventionalChannelPersonality.CnvPerSecureASTROOTAR_A7493) as IBoolField;
            // isValidOTAR below accepts Hardware secure operation, or Software secure operation
            // with this AES flag on, and in both cases also needs the OTAR enable flag. Software
            // with AES off still gives false.
            IBoolField aesAlgorithmEnabled = secureWideRecord.GetField(SecureWide.SecureWideAESAlgorithmEnable_43201) as IBoolField;

            //validate OTAR
            bool isValidOTAR = (secureMgmt.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key ||
                (secureMgmt.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && aesAlgorithmEnabled.Value)) && otarEnable.Value;

            //validate ASTRO/OTAR
            bool isValidASTROOTAR = astroOTAREnable.Value && mdcOTAREnable.Value;

            //validate Signaling Type
            bool isValidSignalingType = (signaling.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key);

            //signal type checks
            bool isNonAstro = (signalType.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key);
            // True for any signal type other than non-ASTRO, the complement of isNonAstro.
            bool isNonAstroOrSTEOR = (signalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key);
            bool isNotAstro = (signalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key);
            bool isNotMixedMode = (signalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key);


            // This stays false unless one of the branches below sets it.
            bool applicable = false;

            // A null SelRecord means no ASTRO system is chosen, and the rules used for non-DVRS
            // systems then apply.
            if (astroSystem.SelRecord != null)
            {
                // A DVRS system type selects the branch that also needs the channel's own OTAR
                // flag.
                if (((astroSystem.SelRecord.GetField(RFIDs.ASTROConvSystem.CnvSysGeneralSystemType_A13262) as IListField).Value != CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key))
                {
                    if (isValidOTAR)
                    {
                        // Once isValidOTAR holds and ASTRO OTAR is on, this fails only for a
                        // non-ASTRO signal type with MDC OTAR off.
                        if ((isValidASTROOTAR && (isValidSignalingType || isNonAstro)) || (astroOTAREnable.Value && isNonAstroOrSTEOR))
                        {
                            applicable = true;
                        }
                        else if (!astroOTAREnable.Value && mdcOTAREnable.Value && isValidSignalingType && isNotAstro)
                        {
                            applicable = true;
                        }
                    }
                }
                else
                {
                    // For DVRS this needs the channel OTAR flag, and its first alternative also
                    // excludes the mixed-mode signal type.
                    if (isValidOTAR && otarTx.Value &&
                        ((isValidASTROOTAR && isValidSignalingType && isNotMixedMode) || (astroOTAREnable.Value && isNonAstroOrSTEOR)))
                        applicable = true;
                }
            }
            else
            {
                if (isValidOTAR)
                {

                    // This is the same test as in the non-DVRS branch.
                    if ((isValidASTROOTAR && (isValidSignalingType || isNonAstro)) || (astroOTAREnable.Value && isNonAstroOrSTEOR))
                    {
                        applicable = true;
                    }
                    else if (!astroOTAREnable.Value && mdcOTAREnable.Value && isValidSignalingType && isNotAstro)
                    {
                        applicable = true;
                    }
                }
            }
            // Every path not caught by the branches returns false.
            return applicable;
        }

        #endregion

        #region Strap

        /// <summary>
        ///  strap, up to 14.00.00
        /// </summary>
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [HostNode("Valid_ItemValue", "CnvPerSecureSecureClearStrapping1_A9090")]
        [ReferSet("RadioWide")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Version = "-14.00.00")]
        [ConsException(Source = ConsExceptionType.Node)]
        public static bool ConStrpIsClearOrAnalogFlatAudioDisabled_O(INode self, string value)
        {
            // This RadioWide record supplies the allow-invalid-frequencies flag and the 900
            // MHz-used-in-codeplug flag that form the second way into the 900 MHz gate.
            IRecord radioWideRecord = self.GetRecSetOfTopLevel("RadioWide")[0];
            IBoolField allowInvalidFrequenciesRadioWide = radioWideRecord.GetField(RFIDs.RadioWide.RadInfoFrequencyRangesAllowInvalidFrequencies_A12493) as IBoolField;
            IBoolField band900MhzUsedinCodeplugField = radioWideRecord.GetField(ASTROConstDefV05.RadInfoFrequencyRanges900MHzUsedinCodeplug_A8516) as IBoolField;
            // The primary band is read from the VirtualRadioOptions record of the radio identity,
            // not from the channel.
            IRecord radioRecord = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            IListField primaryBand = radioRecord.GetField(ASTROConstDefV05.RadInfoLabtoolPrimaryBands_A23987) as IListField;

            // The rule applies only on a 900 MHz primary band, or when invalid frequencies are
            // allowed and 900 MHz is in use. Outside this gate any strap value is accepted.
            if (primaryBand.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA03056900MHZ.Key
               || (allowInvalidFrequenciesRadioWide.Value == true && band900MhzUsedinCodeplugField.Value == true))
            {
                // A null ConventionalFreqOptions set counts as having no 25 kHz spacing. The scan
                // stops at the first record with that spacing.
                bool is25KPresent = false;
                IRecSet freqRecordSet = self.GetRecSetFromSelf("ConventionalFreqOptions");
                if (freqRecordSet != null)
                {
                    foreach (IRecord disRecord in freqRecordSet)
                    {
                        IListField chanSpacingField = disRecord.GetField(RFIDs.ConvSuperset.CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192) as IListField;
                        if (chanSpacingField.Value == CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov.ID_P_25KHZ125KHZ.Key)
                        {
                            is25KPresent = true;
                            break;
                        }
                    }
                }

                // Without any 25 kHz channel spacing, every strap value is accepted.
                if (is25KPresent)
                {
                    // Get value of sec management operation 
                    IRecord secureWideRecord = self.GetRecSetOfTopLevel("SecureWide")[0];
                    // Secure operation is read only after the band and spacing tests pass, so
                    // those tests decide first whether it matters.
                    IListField sectenant = secureWideRecord.GetField(RFIDs.SecureWide.SecWideGeneralSecureOperation_A9067) as IListField;

                    IListField signalType = self.GetSibling(ConventionalChannelPersonality.CnvPerRxOptionsRxVoiceSignalType_A9044) as IListField;
                    // For example, a non-ASTRO channel with Hardware secure operation that
                    // proposes any strap other than Clear is rejected. The same value on an ASTRO
                    // channel, or with Software operation, is accepted.
                    if (signalType.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key &&
                        sectenant.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key &&
                        value != CnvPerSecureSecureClearStrapping1_A9090_Lov.ID_CLEAR.Key)
                    {
                        // The error is reported on the node before false is returned, so the
                        // caller gets the reason as well as the result.
                        self.SendInvalidError(ConventionalPersonRFCPSError.ConStrapClearOrFlatAudioDisabled);
                        return false;
                    }
                }
            }

            // This is reached when any of the gate, spacing or value tests does not apply.
            return true;
        }

        /// <summary>
        ///  strap, from 14.00.00
        /// update for AES
        /// </summary>
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [HostNode("Valid_ItemValue", "CnvPerSecureSecureClearStrapping1_A9090")]
        [ReferSet("RadioWide")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("SecureWide")]
        [ReferSet("ConventionalFreqOptions", Optional = true)]
        [ReferSet("VirtualRadioModel")]
        [ProductCPVersion(Version = "14.00.00")]
        [ConsException(Source = ConsExceptionType.Node)]
        public static bool ConStrpIsClearOrAnalogFlatAudioDisabled_O_7155(INode self, string value)
        {
            // The body matches ConStrpIsClearOrAnalogFlatAudioDisabled_O except for how the 900
            // MHz gate is decided from the radio model.
            IRecord radioWideRecord = self.GetRecSetOfTopLevel("RadioWide")[0];
            IBoolField allowInvalidFrequenciesRadioWide = radioWideRecord.GetField(RFIDs.RadioWide.RadInfoFrequencyRangesAllowInvalidFrequencies_A12493) as IBoolField;
            IBoolField band900MhzUsedinCodeplugField = radioWideRecord.GetField(ASTROConstDefV05.RadInfoFrequencyRanges900MHzUsedinCodeplug_A8516) as IBoolField;
            IRecord radioRecord = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            IListField primaryBand = radioRecord.GetField(ASTROConstDefV05.RadInfoLabtoolPrimaryBands_A23987) as IListField;
            // UtilityMack.IsFreon classifies the VirtualRadioModel record and chooses which 900
            // MHz test is used below.
            bool isFreon = UtilityMack.IsFreon(self.GetRadioIdentityModelOptionRecord("VirtualRadioModel"));
            // This lab 900 MHz enable flag is read with GetChild from the same options record as
            // the primary band.
            IBoolField band900MhzEnablePrimaryLab = radioRecord.GetChild(BandFreqSupport.RadInfoLabtool900MHzEnable_A42570) as IBoolField;

            // For IsFreon models the lab enable flag replaces the primary-band test, and for other
            // models only the primary band counts. The allow-invalid and 900 MHz-used pair admits
            // every model.
            if ((isFreon && band900MhzEnablePrimaryLab.Value) ||
                (!isFreon && primaryBand.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA03056900MHZ.Key) ||
               (allowInvalidFrequenciesRadioWide.Value == true && band900MhzUsedinCodeplugField.Value == true))
            {
                bool is25KPresent = false;
                // ConventionalFreqOptions is declared as an optional referenced set here, and a
                // null set leaves is25KPresent false.
                IRecSet freqRecordSet = self.GetRecSetFromSelf("ConventionalFreqOptions");
                if (freqRecordSet != null)
                {
                    foreach (IRecord disRecord in freqRecordSet)
                    {
                        IListField chanSpacingField = disRecord.GetField(RFIDs.ConvSuperset.CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192) as IListField;
                        if (chanSpacingField.Value == CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov.ID_P_25KHZ125KHZ.Key)
                        {
                            is25KPresent = true;
                            break;
                        }
                    }
                }

                // As in the earlier version, a non-ASTRO channel on Hardware secure operation must
                // use the Clear strap once a 25 kHz spacing exists.
                if (is25KPresent)
                {
                    // Get value of sec management operation 
                    IRecord secureWideRecord = self.GetRecSetOfTopLevel("SecureWide")[0];
                    IListField sectenant = secureWideRecord.GetField(RFIDs.SecureWide.SecWideGeneralSecureOperation_A9067) as IListField;

                    IListField signalType = self.GetSibling(ConventionalChannelPersonality.CnvPerRxOptionsRxVoiceSignalType_A9044) as IListField;
                    if (signalType.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key &&
                        sectenant.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key &&
                        value != CnvPerSecureSecureClearStrapping1_A9090_Lov.ID_CLEAR.Key)
                    {
                        // SendInvalidError reports the reason on the node before false is
                        // returned.
                        self.SendInvalidError(ConventionalPersonRFCPSError.ConStrapClearOrFlatAudioDisabled);
                        return false;
                    }
                }
            }

            // This is reached when any of the gate, spacing or value tests does not apply.
            return true;
        }

        /// <summary>
        ///  strap
        /// </summary>
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [HostNode("Valid_ItemValue", "CnvPerSecureSecureClearStrapping1_A9090")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("VirtualRadioModel")]
        public static bool ConStrpIsClearOrAnalogFlatAudioDisabled_M(INode self, string value)
        {
            // For mobile-only models with an RSI system enabled, Clear is the only accepted strap.
            // This check runs first, so a value that also breaks the flat-audio rule reports the
            // RSI error.
            if (UtilityMack.IsMobileOnly(self.GetRadioIdentityModelOptionRecord("VirtualRadioModel")) && IsRSISystemEnabled(self))
            {
                if (value != CnvPerSecureSecureClearStrapping1_A9090_Lov.ID_CLEAR.Key)
                {
                    self.SendInvalidError(ConventionalPersonRFCPSError.ConStrapClearOrFlatAudioDisabledForRSI);
                    return false;
                }
            }

            // Models that are not mobile-only skip both checks and always get true.
            if (UtilityMack.IsMobileOnly(self.GetRadioIdentityModelOptionRecord("VirtualRadioModel")))
            {
                // Advanced analog flat audio is a sibling flag on the same channel personality.
                IBoolField advancedFlatAudio = self.GetSibling(ConventionalChannelPersonality.CnvPerAdvancedAnalogFlatAudio_A7443) as IBoolField;
                // For example, a mobile-only channel with flat audio on rejects any strap except
                // Clear. With flat audio off, any strap passes unless the RSI check above failed.
                if (value != CnvPerSecureSecureClearStrapping1_A9090_Lov.ID_CLEAR.Key && advancedFlatAudio.Value == true)
                {
                    self.SendInvalidError(ConventionalPersonRFCPSError.ConStrapClearOrFlatAudioDisabledForAFA);
                    return false;
                }
            }
            // This is reached when neither the RSI rule nor the flat-audio rule rejects the value.
            return true;
        }

        #endregion

        #region ASTRO Conv Channel Constraint

        /// <summary>
        /// ConSecureOperationIsNotDisabledForConPer_System
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", "CnvPerASTROCallCallAlertRxTx_A7586")]
        [HostNode("Applicable", "CnvPerASTROCallSelectiveCallRxTx_A9114")]
        [HostNode("Applicable", "CnvPerPhonePhoneOperation_A8703")]
        [HostNode("Applicable", "CnvPerTxOptionsTimeOutTimersec_A9378")]
        [HostNode("Applicable", "CnvPerIgnoreRxClearVoice_A41617")]
        [ReferSet("ConventionalSystem")]
        public static bool ConSecureOperationIsNotDisabledForConPer_System(INode self)
        {
            // All the listed call, phone, timeout and ignore-clear fields become inapplicable
            // whenever IsRSISystemEnabled reports true for this node.
            if (IsRSISystemEnabled(self))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ConAstroCallAllertIsEncodeORDecodeEncodeANDCnvPerASTRO_External, up to 13.00.00
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", "CnvPerASTROCallInCallUserAlertEnable_A8250")]
        [ReferSet("ConventionalSystem")]
        [ProductCPVersion(Version = "-13.00.00")]
        public static bool ConAstroCallAllertIsEncodeORDecodeEncodeANDCnvPerASTRO_External(INode self)
        {
            // Before 13.00.00 the in-call user alert depends only on the RSI test, with no look at
            // signal type or call alert mode.
            if (IsRSISystemEnabled(self))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// conAstroCallAllertIsEncodeORDecodeEncodeANDCnvPerASTROOrWithUnmuteEnable, from 13.00.00
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", "CnvPerASTROCallInCallUserAlertEnable_A8250")]
        [ReferSet("ToneSignalingList")]
        [ReferSet("ConventionalSystem")]
        [ProductCPVersion(Version = "13.00.00")]
        public static bool conAstroCallAllertIsEncodeORDecodeEncodeANDCnvPerASTROOrWithUnmuteEnable(INode self)
        {
            // The signal type is read once and used both to gate the unmute scan and for the final
            // result.
            IListField signalType = self.GetSibling(ConventionalChannelPersonality.CnvPerRxOptionsRxVoiceSignalType_A9044) as IListField;
            // The unmute scan runs only for signal types other than non-ASTRO.
            if (signalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
            {
                IRefField toneSignalIdFromChannel = self.GetSibling(ConventionalChannelPersonality.CnvPerFeaturesAstroAlertingToneTable) as IRefField;
                // A missing reference field or an empty selection skips the scan rather than
                // failing.
                if (toneSignalIdFromChannel != null && toneSignalIdFromChannel.SelRecord != null)
                {
                    // The first tone-signaling row with unmute enabled makes the field applicable.
                    // This runs before the RSI test, so it holds even when RSI is enabled.
                    IRecSet toneSigRec = toneSignalIdFromChannel.SelRecord.GetChild(ConventionalChannelPersonality.ToneSignalingListTable) as IRecSet;
                    foreach (IRecord toneSigRecord in toneSigRec)
                    {
                        IBoolField unmuteEnable = toneSigRecord.GetField(ConventionalChannelPersonality.RadErgoAstroAlertingToneTableUnmuteEnable) as IBoolField;
                        if (unmuteEnable.Value == true)
                        {
                            return true;
                        }
                    }
                }
            }

            // Without any unmute row, an RSI system makes the field inapplicable.
            if (IsRSISystemEnabled(self))
            {
                return false;
            }
            // Call alert mode decides the remaining case.
            IListField astroCallCallAlertRxTx = self.GetSibling(ConventionalChannelPersonality.CnvPerASTROCallCallAlertRxTx_A7586) as IListField;

            // Decode or decode-encode mode makes the field applicable only on signal types other
            // than non-ASTRO. For example, Decode on an ASTRO channel gives true, while Decode on
            // a non-ASTRO channel gives false.
            if (astroCallCallAlertRxTx.Value == CnvPerASTROCallCallAlertRxTx_A7586_Lov.ID_DECODEENCODE.Key ||
                    astroCallCallAlertRxTx.Value == CnvPerASTROCallCallAlertRxTx_A7586_Lov.ID_DECODE.Key)
            {
                return signalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key;
            }
            // Any other call alert mode gives false.
            return false;
        }

        #endregion
        #region ASTRO Conv Secure leaf

        /// <summary>
        /// ConSecureOperationIsNotDisabledForConPer_SecureWide
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", "CnvPerIgnoreRxClearVoice_A41617")]
        [HostNode("Applicable", "CnvPerAGAGSecStrap_A40158")]
        [HostNode("Applicable", "CnvPerAGAGKeySel_A40159")]
        [HostNode("Applicable", "CnvPerSignalingRevertTGSecClearStrap_A40153")]
        [HostNode("Applicable", "CnvPerSignalingRevertTGKeySel_A40154")]
        [ReferSet("SecureWide")]
        public static bool ConSecureOperationIsNotDisabledForConPer_SecureWide(INode self)
        {
            // The first SecureWide record holds the radio-wide secure operation setting.
            IRecord record = self.GetRecSetOfTopLevel("SecureWide")[0];
            IListField mgmtField = record.GetField(SecureWide.SecWideGeneralSecureOperation_A9067) as IListField;
            // Only a Disabled secure operation makes these fields inapplicable. Every other value,
            // including Hardware and Software, leaves them applicable.
            if (mgmtField.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key)
            {
                return false;
            }

            return true;
        }


        #endregion

        #region ASTRO Secure

        /// <summary>
        /// ConCnvPerSecKMFProfIndexIsValid, 12.00.00 - 12.01.00
        /// </summary>
        /// <param name="self"></param>
        /// <param name="record"></param>
        /// <returns></returns>
        [HostNode("Valid_Record", "CnvPerSecureKMFProfileIndex_A8381")]
        [ReferSet("SecureWide")]
        [ReferSet("SecureKMFProfile")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("DataProfiles")]
        [ProductCPVersion(Version = "12.00.00-12.01.00")]
        public static bool ConCnvPerSecKMFProfIndexIsValid(INode self, IRecord record)
        {
            // The IP address comes from the candidate KMF profile record being validated, not from
            // the channel.
            var ipField = record.GetField(ConventionalChannelPersonality.SecKmfProfDataTransportKMFIPAddress_A8375) as IStrField;
            // Get the chosen ASTRO system
            IRecord astroSystem = (self.GetSibling(ConventionalChannelPersonality.CnvPerSignalingASTROSystem_A7498) as IRefField).SelRecord;
            // With no ASTRO system selected, any KMF profile record is accepted.
            if (astroSystem == null)
                return true;
            IListField signalType = self.GetSibling(ConventionalChannelPersonality.CnvPerRxOptionsRxVoiceSignalType_A9044) as IListField;
            IListField systemType = astroSystem.GetField(RFIDs.ASTROConvSystem.CnvSysGeneralSystemType_A13262) as IListField;
            // The IP check applies only when the channel's signal type is not non-ASTRO and the
            // selected system's type is ASTRO.
            if (signalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key
                && systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key)
            {
                // A system with no data profile selected accepts any KMF profile.
                IRecord dataProfSelectionrecord = (astroSystem.GetChild(ConventionalChannelPersonality.CnvSysGeneralDataProfileSelection_A13266) as IRefField).SelRecord;
                if (dataProfSelectionrecord != null)
                {
                    IListField dataProfType = dataProfSelectionrecord.GetChild(ConventionalChannelPersonality.DataProfGeneralDataProfileType_A21320) as IListField;
                    // Only the conventional-broadband and broadband-only data profile types need
                    // the KMF IP address.
                    if (dataProfType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key ||
                        dataProfType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key)
                    {
                        // The record is rejected when ConstraintUtility.IPAddressIsNotZero returns
                        // false for the profile's KMF IP value.
                        if (!ConstraintUtility.IPAddressIsNotZero(ipField.Value))
                        {
                            self.SendInvalidError(ConventionalPersonRFCPSError.ConCnvPerSecKMFProfIndexIsNotValidForDataProfile);
                            return false;
                        }
                    }
                }
            }
            // This is reached whenever a gate above is not met or the IP check passes.
            return true;
        }

        /// <summary>
        /// ConCnvPerSecKMFProfIndexIsValid, from 12.01.00
        /// </summary>
        /// <param name="self"></param>
        /// <param name="record"></param>
        /// <returns></returns>
        [HostNode("Valid_Record", "CnvPerSecureKMFProfileIndex_A8381")]
        [ReferSet("SecureWide")]
        [ReferSet("SecureKMFProfile")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("DataProfiles")]
        [ProductCPVersion(Version = "12.01.00")]
        public static bool ConCnvPerSecKMFProfIndexIsValid_7145Q3(INode self, IRecord record)
        {
            // The body matches ConCnvPerSecKMFProfIndexIsValid except that it also needs the
            // channel OTAR flag read below.
            var ipField = record.GetField(ConventionalChannelPersonality.SecKmfProfDataTransportKMFIPAddress_A8375) as IStrField;
            // Get the chosen ASTRO system
            IRecord astroSystem = (self.GetSibling(ConventionalChannelPersonality.CnvPerSignalingASTROSystem_A7498) as IRefField).SelRecord;
            // No selected ASTRO system means no constraint applies.
            if (astroSystem == null)
                return true;
            IListField signalType = self.GetSibling(ConventionalChannelPersonality.CnvPerRxOptionsRxVoiceSignalType_A9044) as IListField;
            IListField systemType = astroSystem.GetField(RFIDs.ASTROConvSystem.CnvSysGeneralSystemType_A13262) as IListField;
            // secey reads the same channel ASTRO OTAR field that the OTAR applicability rules
            // read.
            IBoolField secey = self.GetSibling(ConventionalChannelPersonality.CnvPerSecureASTROOTAR_A7493) as IBoolField;
            // With the channel OTAR flag off, any KMF profile record is accepted even on an ASTRO
            // system with a broadband data profile.
            if ((signalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
                && (systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key)
                && (secey.Value == true))
            {
                // The data profile is reached through the selected system's profile reference, and
                // an empty selection accepts the record.
                IRecord dataProfSelectionrecord = (astroSystem.GetChild(ConventionalChannelPersonality.CnvSysGeneralDataProfileSelection_A13266) as IRefField).SelRecord;
                if (dataProfSelectionrecord != null)
                {
                    IListField dataProfType = dataProfSelectionrecord.GetChild(ConventionalChannelPersonality.DataProfGeneralDataProfileType_A21320) as IListField;
                    // Only the two broadband data profile types lead on to the IP check.
                    if (dataProfType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key ||
                        dataProfType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key)
                    {
                        // A KMF IP value that ConstraintUtility.IPAddressIsNotZero rejects fails
                        // the record, and SendInvalidError reports the reason first.
                        if (!ConstraintUtility.IPAddressIsNotZero(ipField.Value))
                        {
                            self.SendInvalidError(ConventionalPersonRFCPSError.ConCnvPerSecKMFProfIndexIsNotValidForDataProfile);
                            return false;
                        }
                    }
                }
            }
            // Every path that passes the gates without an IP rejection returns true.
            return true;
        }

        #endregion

    }
}
