/*
 * Conventional personality rules that decide whether a field can be edited (Applicable), whether
 * its current value is acceptable (Valid), or whether one candidate list item is acceptable
 * (Valid_ItemValue). HostNode attributes tie each method to the fields it serves, and ReferSet
 * names the record sets it reads. Most methods start at the field passed as self and read sibling
 * fields of the same personality record. They follow CnvPerSignalingASTROSystem_A7498 to the
 * conventional system record and then CnvSysGeneralDataProfileSelection_A13266 to a data profile.
 * No state is kept between calls; Valid rules call SendInvalidError before returning false, while
 * Applicable rules return false silently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Constraints.Utility;
using ASTRO.RadioFeatures.Utility;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
    public static partial class ConventionalPersonality_External
    {
        #region ConSecureHardwareAndCnvPerAstroAndPacketDataNotDisabledAndOtarNotFullyConfigured
        /// <summary>
        /// User want to enable Tactical Rekey function,the Secure Operation must be Hardware type,
        /// the Voice Tx Signalling type must be ASTRO, the data profile must be conventional or conventional broadband,
        /// the Rx voice signalling must not be Non-Astro and the system type must not be Dvrs. 
        /// </summary>
        /// <param name="self">
        /// Tactical enable external field's
        /// </param>
        /// <returns>
        /// if user want to enable Tactical Rekey function,it return true,otherwise return false
        /// </returns>
        [HostNode("Applicable", "CnvPerFeaturesTacticalRekeyEnable_A19309")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("DataProfiles")]
        [ReferSet("SecureWide")]
        public static bool ConSecureHardwareAndCnvPerAstroAndPacketDataNotDisabledAndOtarNotFullyConfigured(INode self)
        {
            // Conditions are checked in layers: first the referenced conventional system, then
            // that system's data profile. The five value comparisons below run only when both
            // records are selected, and the fallbacks further down decide the other cases.
            IRefField CnvPerSignalingASTROSystem_A7498RefField = self.GetSibling("CnvPerSignalingASTROSystem_A7498")as IRefField;
            IRecord _cnvPerSignalingASTROSystem_A7498Record = CnvPerSignalingASTROSystem_A7498RefField.SelRecord;
            if (_cnvPerSignalingASTROSystem_A7498Record != null)
            {
                IRefField cnvSysGeneralDataProfileSelection_A13265RefField = _cnvPerSignalingASTROSystem_A7498Record.GetField("CnvSysGeneralDataProfileSelection_A13266") as IRefField;
                IRecord _cnvSysGeneralDataProfileSelection_A13265Record = cnvSysGeneralDataProfileSelection_A13265RefField.SelRecord;
                if (_cnvSysGeneralDataProfileSelection_A13265Record != null)
                {
                    IRecSet _secureWideRecordSet = ((INodePath)self).GetRecSetOfTopLevel("SecureWide");
                    // Only the first record of the top-level SecureWide set is read, so this code
                    // expects that set to hold at least one record.
                    IListField _secWideGeneralSecureOperation_A9067ListField = _secureWideRecordSet[0].GetField("SecWideGeneralSecureOperation_A9067") as IListField;
                    IListField _dataProfGeneralDataProfileType_A21320ListField = _cnvSysGeneralDataProfileSelection_A13265Record.GetField("DataProfGeneralDataProfileType_A21320") as IListField;
                    IListField _cnvPerTxOptionsTxVoiceSignalType_A9574ListField = self.GetSibling("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;
                    IListField _cnvPerRxOptionsRxVoiceSignalType_A9044ListField = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;

                    // The system type comes from the referenced system record, while the Tx and Rx
                    // voice signalling types are sibling fields on this personality.
                    IListField _cnvSysGeneralSystemType_A13261ListField = _cnvPerSignalingASTROSystem_A7498Record.GetField("CnvSysGeneralSystemType_A13262") as IListField;

                    // Example: Hardware secure operation, ASTRO Tx voice, a Conventional Broadband
                    // profile, any Rx type other than Non-Astro and a system type other than DVRS
                    // gives true; switching only the system type to DVRS turns the result to
                    // false.
                    if (_secWideGeneralSecureOperation_A9067ListField.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key &&
                        _cnvPerTxOptionsTxVoiceSignalType_A9574ListField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key &&
                        (_dataProfGeneralDataProfileType_A21320ListField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key ||
                        _dataProfGeneralDataProfileType_A21320ListField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key) &&
                        _cnvPerRxOptionsRxVoiceSignalType_A9044ListField.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key &&
                        _cnvSysGeneralSystemType_A13261ListField.Value != CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key
                        )
                    {
                        return true;
                    }
                    return false;
                }
                else if (cnvSysGeneralDataProfileSelection_A13265RefField.IsValuePrepend)
                {
                    return false;
                }
            }
            else if (CnvPerSignalingASTROSystem_A7498RefField.IsValuePrepend)
            {
                return false;
            }

            // Reached when a reference has no selected record and does not report IsValuePrepend,
            // so the field stays applicable and the secure operation and signalling checks are
            // skipped.
            return true;
        }
        #endregion
        #region ConInterferenceFreqAllowedValid CPS15.00 above
        /// <summary>
        /// According to CPS number change display range.
        /// </summary>
        /// <param name="self">CnvPerConventionalChannelOptionsInterferenceFreqAllowed_A42257</param>
        /// <returns></returns>
        [HostNode("Valid", "CnvPerConventionalChannelOptionsInterferenceFreqAllowed_A42257")]
        [ReferSet("DataProfiles")]
        [ReferSet("ConventionalSystem")]
        [ProductCPVersion(Version = "-15.00.00")]
        public static bool ConInterferenceFreqAllowedValid(INode self)
        {
            IListField cnvPerRxOptionsRxVoiceSignalType_A9044 = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            IRefField cnvSignalingASTROSystemRef = self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField;
            IRecord zoneRecord = cnvSignalingASTROSystemRef.SelRecord;
            // With no conventional system selected the value is accepted without further checks.
            if (zoneRecord == null) { return true; }

            IListField cnvSysGeneralSystemType_A13261 = zoneRecord.GetField("CnvSysGeneralSystemType_A13262") as IListField;

            // The data profile is examined only when Rx voice signalling is not Non-Astro and the
            // system type equals ASTRO; any other system type, DVRS included, accepts the value.
            if (cnvPerRxOptionsRxVoiceSignalType_A9044.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key && cnvSysGeneralSystemType_A13261.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key)
            {
                IRecord dataProfileRefRecord = (zoneRecord.GetChild("CnvSysGeneralDataProfileSelection_A13266") as IRefField).SelRecord;
                // A system with no data profile selected also accepts the value.
                if (dataProfileRefRecord == null) { return true; }
                IBoolField _self = self as IBoolField;
                // The error fires only for a checked field whose profile
                // IsDataProfileCnvBrdOrBrdLTE reports as matching; an unchecked field always
                // reaches the final true.
                if (dataProfileRefRecord != null && ConstraintUtility.IsDataProfileCnvBrdOrBrdLTE(dataProfileRefRecord) && _self.Value )
                {
                    self.SendInvalidError(CPSErrorCodes.ERROR_INTERFERENCE_FREQ_ALLOWED_ISENABLED_BUT_DATAPREFILE_IS_CONVBRD_OR_DATPROFILE_IS_CONVBRD);
                    return false;
                }
            }

            return true;
        }

        #endregion
        #region ConInterferenceFreqAllowedValid up to CPS15.00
        /// <summary>
        /// According to CPS number change display range.
        /// </summary>
        /// <param name="self">CnvPerConventionalChannelOptionsInterferenceFreqAllowed_A42257</param>
        /// <returns></returns>
        [HostNode("Valid", "CnvPerConventionalChannelOptionsInterferenceFreqAllowed_A42257")]
        [ReferSet("DataProfiles")]
        [ReferSet("ConventionalSystem")]
        [ProductCPVersion(Version = "15.00.00")]
        public static bool ConInterferenceFreqAllowedValid_717(INode self)
        {
            // Same steps as ConInterferenceFreqAllowedValid; the two differ only in the
            // ProductCPVersion attribute and in which profile helper they call, so a change to the
            // rule made in one has to be copied to the other to keep them in step.
            IListField cnvPerRxOptionsRxVoiceSignalType_A9044 = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            IRefField cnvSignalingASTROSystemRef = self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField;
            IRecord zoneRecord = cnvSignalingASTROSystemRef.SelRecord;
            if (zoneRecord == null) { return true; }

            IListField cnvSysGeneralSystemType_A13261 = zoneRecord.GetField("CnvSysGeneralSystemType_A13262") as IListField;

            if (cnvPerRxOptionsRxVoiceSignalType_A9044.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key && cnvSysGeneralSystemType_A13261.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key)
            {
                IRecord dataProfileRefRecord = (zoneRecord.GetChild("CnvSysGeneralDataProfileSelection_A13266") as IRefField).SelRecord;
                if (dataProfileRefRecord == null) { return true; }
                IBoolField _self = self as IBoolField;
                // The profile test goes through IsDataProfileCnvBrdOrBrdLTE_717; everything else,
                // including the error code sent, matches the other variant.
                if (dataProfileRefRecord != null && ConstraintUtility.IsDataProfileCnvBrdOrBrdLTE_717(dataProfileRefRecord) && _self.Value )
                {
                    self.SendInvalidError(CPSErrorCodes.ERROR_INTERFERENCE_FREQ_ALLOWED_ISENABLED_BUT_DATAPREFILE_IS_CONVBRD_OR_DATPROFILE_IS_CONVBRD);
                    return false;
                }
            }

            return true;
        }

        #endregion
        #region ConCnvPerCnvTxInhIsNotDisableAndCnvPerCnvRxOnlyIsDisable
        /// <summary>
        /// The field can be changed only if the RSI system is not enabled and the zone's platform type
        /// is not DVRS or the Rx voice signalling is Non-Astro.  
        /// </summary>
        /// <param name="self">
        /// hotKey field
        /// </param>
        /// <returns>
        /// if all the  conditions not been meet, return false, otherwise return true;
        /// </returns>
        [HostNode("Applicable", "CnvPerLabtoolQuickKeyOverride_A8808")]
        [HostNode("Applicable", "CnvPerPhoneAccessTimingTable_A7387")]
        [HostNode("Applicable", "CnvPerPhoneAutoAccessCodeSelect_A7503")]
        [HostNode("Applicable", "CnvPerLabtoolSmartPTTType_A9164")]
        [ReferSet("ConventionalSystem")]
        public static bool ConCnvPerCnvTxInhIsNotDisableAndCnvPerCnvRxOnlyIsDisable(INode self)
        {
            // The RSI test runs first, so with RSI enabled the field is non-applicable whatever
            // the platform or Rx signalling. The combined result equals not IsRSISystemEnabled and
            // IsSystemNotDVRSOrRxVoiceNonASTRO.
            if (IsRSISystemEnabled(self))
            {
                return false;
            }
            else if (!IsSystemNotDVRSOrRxVoiceNonASTRO(self))
            {
                return false;
            }
            return true;
        }
        #endregion
        #region ConFiregroundRegistrationIsValid

        /// <summary>
        /// If user want to enable Fireground Registration, the system's data registration must not be enabled,
        /// and for conventional or broadband data profiles the ARS mode must be "disabled".
        /// </summary>
        /// <param name="self">
        /// Fireground Registration field
        /// </param>
        /// <returns>
        /// if not meet the conditions,return false,otherwise return true
        /// </returns>
        [HostNode("Valid", "CnvPerFeaturesFiregroundRegistration_A33242")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("DataProfiles")]
        public static bool ConFiregroundRegistrationIsValid(INode self)
        {
            IBoolField cnvFiregroupField = self as IBoolField;
            // An unchecked Fireground Registration is always valid, and no other field or record
            // is read in that case.
            if (!cnvFiregroupField.Value)
            {
                return true;
            }

            IRefField cnvSignalingASTROSystemRef = self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField;
            // The registration and profile checks need a selected conventional system; both reads
            // that follow come from that system's record.
            if (cnvSignalingASTROSystemRef.SelRecord != null)
            {
                IRecord dataProfileRef = (cnvSignalingASTROSystemRef.SelRecord.GetField("CnvSysGeneralDataProfileSelection_A13266") as IRefField).SelRecord;
                IBoolField cnvSysFeaturesCAIDataRegistration = (cnvSignalingASTROSystemRef.SelRecord.GetField("CnvSysFeaturesCAIDataRegistration_A7585") as IBoolField);
                // A missing registration field counts as false, so only an explicit true on the
                // system rejects the value.
                Boolean isDataRegistrationValue = cnvSysFeaturesCAIDataRegistration != null && cnvSysFeaturesCAIDataRegistration.Value;
                // When no profile is selected this stays null and the ARS check below is skipped
                // entirely.
                IListField cnvSysGeneralDataProfileType_A21320 = dataProfileRef != null ? (dataProfileRef.GetField("DataProfGeneralDataProfileType_A21320") as IListField) : null;

                // Data registration is checked before the profile, so a system that fails both
                // reports only ERROR_CONV_FIREGROUP_ENABLED_REQUIRES_DTA_REGISTRATION_ENABLED.
                if (isDataRegistrationValue)
                {
                    self.SendInvalidError(CPSErrorCodes.ERROR_CONV_FIREGROUP_ENABLED_REQUIRES_DTA_REGISTRATION_ENABLED);
                    return false;
                }

                if (cnvSysGeneralDataProfileType_A21320 != null)
                {
                    // ARS mode matters only for Conventional, Conventional Broadband and Broadband
                    // Only profiles; any other profile type passes without reading it.
                    if ((dataProfileRef.GetField("DataProfGeneralDataProfileType_A21320") as IListField).Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key ||
                        (dataProfileRef.GetField("DataProfGeneralDataProfileType_A21320") as IListField).Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key ||
                        (dataProfileRef.GetField("DataProfGeneralDataProfileType_A21320") as IListField).Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key)
                    {
                        // Any ARS mode other than Disabled fails. Example: a Broadband Only
                        // profile whose ARS mode is not Disabled, on a system with data
                        // registration off, returns false with
                        // ERROR_CONV_FIREGROUP_ENABLED_WITH_ARS_NOT_DISABLED.
                        if (((dataProfileRef.GetChild("DataProfFeaturesARSMode_A7465") as IListField).Value == DataProfFeaturesARSMode_A7465_Lov.ID_DISABLED.Key) == false)
                        {
                            self.SendInvalidError(CPSErrorCodes.ERROR_CONV_FIREGROUP_ENABLED_WITH_ARS_NOT_DISABLED);
                            return false;
                        }
                    }
                }

                return true;
            }
            else if (cnvSignalingASTROSystemRef.IsValuePrepend)
            {
                self.SendInvalidError(CPSErrorCodes.ERROR_CONV_FIREGROUP_WITHNONE_SYSTEM);
                return false;
            }
            return true;
        }
        #endregion
        #region ConAstroGatingConstraintForOtacsMsg
        /// <summary>
        /// For portable radios, OTACR/OTACS messaging applies only if the Rx voice signalling is not Non-Astro,
        /// OTACR or OTACS is enabled and the system is none or not DVRS.
        /// </summary>
        /// <param name="self">
        /// OTACR/OTACS messaging field
        /// </param>
        /// <returns>
        /// meet the condition,return true,otherwise return false
        /// </returns>
        [HostNode("Applicable", "CnvPerLabtoolOTACROTACSMessaging_A8663")]
        [ReferSet("ConventionalWide")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("VirtualRadioModel")]
        public static bool ConAstroGatingConstraintForOtacsMsg(INode self)
        {
            // The radio model option record decides the branch: for a model that
            // UtilityMack.IsPortable does not accept, the field is applicable with no further
            // checks.
            INode virtualRadioModelOption = (self as INodePath).GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            if (UtilityMack.IsPortable(virtualRadioModelOption))
            {
                IRecSet _conventionalWideRecordSet = ((INodePath)self).GetRecSetOfTopLevel("ConventionalWide");
                // Both feature flags are radio-wide values read from the first ConventionalWide
                // record, not from this personality.
                IRecord _conventionalWideRecord = _conventionalWideRecordSet[0];
                IBoolField _cnvWideASTROOTACOTACRFeature_A8662BoolField = (_conventionalWideRecord.GetField("CnvWideASTROOTACOTACRFeature_A8662") as IBoolField);
                IBoolField _cnvWideASTROOTACOTACSFeature_A8667BoolField = (_conventionalWideRecord.GetField("CnvWideASTROOTACOTACSFeature_A8667") as IBoolField);

                IListField _cnvPerRxOptionsRxVoiceSignalType_A9044ListField = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
                // For a portable, Non-Astro Rx signalling makes the field non-applicable before
                // the feature flags are consulted.
                if (_cnvPerRxOptionsRxVoiceSignalType_A9044ListField.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
                {
                    if (_cnvWideASTROOTACOTACRFeature_A8662BoolField.Value ||
                        _cnvWideASTROOTACOTACSFeature_A8667BoolField.Value)
                    {
                        // With OTACR, OTACS or both enabled, the result is whatever
                        // IsSystemNoneOrNotDVRS returns for this personality.
                        return IsSystemNoneOrNotDVRS(self);
                    }
                }
                // Reached for a portable with Non-Astro Rx signalling or with both OTACR and OTACS
                // disabled.
                return false;
            }
            else
                return true;
        }
        #endregion
        #region ConOTACROTACSMessagingValid
        /// <summary>
        /// OTACR/OTACS messaging cannot be enabled while the system's data profile is conventional broadband or broadband only.
        /// </summary>
        /// <param name="self">
        ///  OTACR/OTACS messaging field
        /// </param>
        /// <returns>
        /// meet the condition,return true,otherwise return false
        /// </returns>
        [HostNode("Valid", "CnvPerLabtoolOTACROTACSMessaging_A8663")]
        [ReferSet("DataProfiles")]
        [ReferSet("ConventionalSystem")]
        public static bool ConOTACROTACSMessagingValid(INode self)
        {
            IBoolField cnvPerLabtoolOTACROTACSMessaging_A8663 = self.GetSibling("CnvPerLabtoolOTACROTACSMessaging_A8663") as IBoolField;
            IListField cnvPerRxOptionsRxVoiceSignalType_A9044 = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;

            IRefField cnvSignalingASTROSystemRef = self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField;
            IRecord cnvSignalingASTROSystemRecord = cnvSignalingASTROSystemRef.SelRecord;
            // With no selected system there is nothing to compare against, so the value is
            // accepted.
            if(cnvSignalingASTROSystemRecord == null) { return true; }
            IListField cnvSysGeneralSystemType_A13261 = cnvSignalingASTROSystemRecord.GetField("CnvSysGeneralSystemType_A13262") as IListField;
            // Only an ASTRO system type combined with Rx signalling other than Non-Astro goes on
            // to the profile test; DVRS and other system types accept any value.
            if (cnvSignalingASTROSystemRecord != null && cnvPerRxOptionsRxVoiceSignalType_A9044.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key && 
                cnvSysGeneralSystemType_A13261.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key)
            {
                IRefField cnvSysGeneralDataProfileSelection_A13266 = cnvSignalingASTROSystemRecord.GetField("CnvSysGeneralDataProfileSelection_A13266") as IRefField;
                IRecord dataProfileRecord = cnvSysGeneralDataProfileSelection_A13266.SelRecord;
                // A system with no data profile selected also accepts the value.
                if(dataProfileRecord == null) { return true; }
                IListField dataProfGeneralDataProfileType_A21320 = dataProfileRecord.GetField("DataProfGeneralDataProfileType_A21320") as IListField;
                if (cnvPerLabtoolOTACROTACSMessaging_A8663.Value && dataProfileRecord != null)
                {
                    // Conventional Broadband and Broadband Only are the rejected types; a plain
                    // Conventional profile passes even with messaging enabled.
                    if (dataProfGeneralDataProfileType_A21320.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key ||
                        dataProfGeneralDataProfileType_A21320.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key)
                    {
                        self.SendInvalidError(CPSErrorCodes.ERROR_CON_OTACROTACS_MSG_ENABLE_CNvPERSYSGEN_CONVBRD_BRD);
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion


        /// <summary>
        /// Valid rule for Tactical Rekey enable that rejects an enabled flag when the referenced
        /// system's data profile type is Conventional Broadband. The result starts as true and is
        /// recomputed only when a system and its data profile are both selected, so missing
        /// references never raise CONSTRAINT_BROADBAND_TACTICAL_REKEY_VALIDITY. Example: enabled
        /// with a Conventional profile gives true; enabled with Conventional Broadband gives false;
        /// Broadband Only is not tested and passes.
        /// </summary>
        [HostNode("Valid", "CnvPerFeaturesTacticalRekeyEnable_A19309")]
        [ReferSet("DataProfiles")]
        [ReferSet("ConventionalSystem")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConCnvTacticalRekeyValidity_External(INode self)
        {
            IBoolField _Self = self as IBoolField;
            bool constraintIsVaild = true;

            IRefField _cnvSignalingASTROSystemRef = self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField;
            IRecord _cnvSignalingASTROSystemRecord = _cnvSignalingASTROSystemRef.SelRecord;
            if (_cnvSignalingASTROSystemRecord != null)
            {
                IRefField _cnvSysGeneralDataProfileSelectionRef = _cnvSignalingASTROSystemRecord.GetField("CnvSysGeneralDataProfileSelection_A13266") as IRefField;
                IRecord _cnvSysGeneralDataProfileSelectionRecord = _cnvSysGeneralDataProfileSelectionRef.SelRecord;
                if (_cnvSysGeneralDataProfileSelectionRecord != null)
                {
                    IListField _cnvSysGeneralDataProfileType = _cnvSysGeneralDataProfileSelectionRecord.GetField("DataProfGeneralDataProfileType_A21320") as IListField;
                    IListField _datalteEnable = _cnvSysGeneralDataProfileSelectionRecord.GetField("DataProfLTEEnabled_A42075") as IListField;
                    // Equivalent to not (enabled and Conventional Broadband); an unchecked flag
                    // always yields true here.
                    constraintIsVaild = !_Self.Value || _cnvSysGeneralDataProfileType.Value != DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key;
                }
            }
                

            // The error is sent only on the failing path, once per call.
            if (constraintIsVaild)
                return true;
            else
            {
                self.SendInvalidError(CPSErrorCodes.CONSTRAINT_BROADBAND_TACTICAL_REKEY_VALIDITY);
                return false;
            }            
        }


        #region ConCnvPerAstroVoiceTxModIsNotAstroAndCnvPerCnvRxOnlyIsDisable
        /// <summary>
        /// The Hot Keypad field can be changed only if the system is none or not DVRS,
        /// or the Rx voice signalling is "Non-Astro".
        /// </summary>
        /// <param name="self">
        /// Hot Keypad field
        /// </param>
        /// <returns>
        /// meet any condition return true,otherwise return false;
        /// </returns>
        [HostNode("Applicable", "CnvPerLabtoolHotKeypad_A8208")]
        [ReferSet("ConventionalSystem")]
        [ProductCPVersion(Version = "-14.00.00")]
        public static bool ConCnvPerAstroVoiceTxModIsNotAstroAndCnvPerCnvRxOnlyIsDisable(INode self)
        {
            IListField cnvPerRxOptionRxVoiceSignalTypeField = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            // By De Morgan this equals IsSystemNoneOrNotDVRS or Rx signalling is Non-Astro.
            // Example: a DVRS system with ASTRO Rx signalling makes both parts false, so the field
            // is non-applicable.
            return !(!IsSystemNoneOrNotDVRS(self) && cnvPerRxOptionRxVoiceSignalTypeField.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key);
        }
        #endregion
        #region ConIsCnvPerScanRecRefSelectionApp
        /// <summary>
        /// While the RSI system is enabled and no scan list is selected, the user cannot change Scan Lists field. 
        /// </summary>
        /// <param name="self">
        /// Scan List Selection field
        /// </param>
        /// <returns>
        /// if RSI is enabled and the selection is none, return false;
        /// </returns>
        [HostNode("Applicable", "CnvPerLabtoolScanListSelection_A9054")]
        [ReferSet("ConventionalSystem")]
        public static bool ConIsCnvPerScanRecRefSelectionApp(INode self)
        {
            IRefField _Self = self as IRefField;
            // The reference field's Value is compared with the list key ID_NONE_1 to detect no
            // selection. Once a scan list is chosen the field stays applicable even with RSI
            // enabled, and without RSI it is always applicable.
            if (IsRSISystemEnabled(self) && _Self.Value == CnvPerLabtoolScanListSelection_A9054_Lov.ID_NONE_1.Key)
                return false;
            return true;
        }
        #endregion
        #region ConOTARadAliasTypeIsValid
        /// <summary>
        /// If OTA Radio Alias Type is not "Disabled" and "Decode Only", the Voice Tx Signalling type must be "ASTRO",and sys type must not be Dvrs.
        /// </summary>
        /// <param name="self">
        /// OTA Radio Alias Type field
        /// </param>
        /// <returns>
        /// if not meet the conditions,return false,otherwise return true
        /// </returns>
        [HostNode("Valid_ItemValue", "CnvPerFeaturesOTARadioAliasType_42784")]
        [ReferSet("ConventionalSystem")]
        public static bool ConOTARadAliasTypeIsValid(INode self, string value)
        {
            // Disabled and Decode Only are accepted without reading the personality or the system;
            // every other item has to pass the checks in the else branch.
            if (value == CnvPerFeaturesOTARadioAliasType_42784_Lov.ID_DISABLED.Key ||
                value == CnvPerFeaturesOTARadioAliasType_42784_Lov.ID_DECODEONLY.Key)
            {
                return true;
            }
            else
            {
                IRefField cnvPerSignalingASTROSystemRecordField = self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField;
                IRecord zoneRecord = (self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField).SelRecord;
                // Starts false so that the no-system branch returns false after sending its error.
                bool isValueValid = false;
                if (zoneRecord != null)
                {
                    // Both parts must hold: Tx voice signalling set to ASTRO on this personality,
                    // and a system type other than DVRS on the referenced system.
                    isValueValid = ((self.GetSibling("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField).Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key &&
                                     ((zoneRecord.GetField("CnvSysGeneralSystemType_A13262") as IListField).Value != CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key));
                    if(!isValueValid)
                    {
                        self.SendInvalidError(CPSErrorCodes.ERROR_OTA_RADIO_ALIAS_TYPE_WITH_INCORRECT_PLATFORM);
                    }
                }
                else
                {
                    // Any item other than Disabled or Decode Only is rejected when no system is
                    // selected.
                    self.SendInvalidError(CPSErrorCodes.ERROR_OTA_RADIO_ALIAS_TYPE_BUT_NO_ZONE);
                }

                return isValueValid;
            }
        }
        #endregion
        #region ConMixCVScanSetFrqOptionsMax
        /// <summary>
        /// While the RSI system is enabled and mixed vote scan is disabled, the field cannot be changed.
        /// </summary>
        /// <param name="self">CnvPerFeaturesMixedVoteScanEnable_A38723</param>
        /// <returns></returns>
        [HostNode("Applicable", "CnvPerFeaturesMixedVoteScanEnable_A38723")]
        [ReferSet("ConventionalSystem")]
        public static bool ConMixCVScanSetFrqOptionsMax(INode self)
        {
            IBoolField _Self = self as IBoolField;
            // Non-applicable only while RSI is enabled and the flag is unchecked. A checked flag
            // stays editable under RSI, and ConSetMixedVoteScanEnValid then reports it as invalid.
            if (IsRSISystemEnabled(self) && !_Self.Value)
                return false;
            return true;
        }

        #endregion
        #region ConSetMixedVoteScanEnValid
        /// <summary>
        /// Mixed vote scan cannot be enabled on a DVRS system with ASTRO Rx voice signalling, or while the RSI system is enabled.
        /// </summary>
        /// <param name="self">CnvPerFeaturesMixedVoteScanEnable_A38723</param>
        /// <returns></returns>
        [HostNode("Valid", "CnvPerFeaturesMixedVoteScanEnable_A38723")]
        [ReferSet("ConventionalSystem")]
        public static bool ConSetMixedVoteScanEnValid(INode self)
        {
            IBoolField _Self = self as IBoolField;
            // The platform test runs first, so a value failing both checks reports only the
            // platform or Rx signalling error. An unchecked flag passes both tests.
            if (!IsSystemNotDVRSOrRxVoiceNonASTRO(self) && _Self.Value)
            {
                self.SendInvalidError(CPSErrorCodes.ERROR_MIX_VOTE_SCAN_ENABLE_CANNOT_ENABLE_DUE_TO_SENSED_PLATFORM_OR_RX_VOICE_SIGNAL_TYPE);
                return false;
            }
            // Reached only by a flag that passed the platform test; if it is checked while RSI is
            // enabled, it is rejected with the RSI error.
            if (IsRSISystemEnabled(self) && _Self.Value)
            {
                self.SendInvalidError(CPSErrorCodes.ERROR_MIX_VOTE_SCAN_RSI_ENABLE_CANNOT_ENABLE);
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// While secure puroses is hardware or software and Term Data enable and packedata not disable,
        /// And System Type is not DVRS, the prepend value is not true and Rx voice signal is not "Non Astro".
        /// </summary>
        /// <param name="self"> Reserved</param>
        /// <returns></returns>
        [HostNode("Applicable", "CnvPerSecureKeySelection1_A8368")]
        [HostNode("Applicable", "CnvPerSecureSecureClearStrapping2_A9091")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("SecureWide")]
        [ReferSet("RadioWide", Optional = true)]
        [ReferSet("DataProfiles", Optional = true)]
        public static bool ConSecureHardwareEnabledAndCnvPerSignallingAstroAndCnvPerTermDataEnabledAndPacketDataNotDisabled(INode self)
        {
            // These lookups run before the early returns, so SecureWide needs a first record even
            // when the system check below fails.
            IRecord cnvPerSignalingASTROSystem_A7498Record = (self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField).SelRecord;

            IRecord secureWireRecord = (self as INodePath).GetRecSetOfTopLevel("SecureWide")[0];
            IListField secWideGeneralSecureOperation_A9067ListField = secureWireRecord.GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            IBoolField secureWideAESAlgorithmEnable_43201 = secureWireRecord.GetField("SecureWideAESAlgorithmEnable_43201") as IBoolField;
            IListField cnvPerRxOptionsRxVoiceSignalType_A9044ListField = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;

            // Every early return gives false; the field becomes applicable only by passing all the
            // gates down to the final test.
            if (cnvPerSignalingASTROSystem_A7498Record == null)
                return false;
            if ((cnvPerSignalingASTROSystem_A7498Record.GetField("CnvSysGeneralSystemType_A13262") as IListField).Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key)
                return false;

            // Passes only for Hardware, or for Software with SecureWideAESAlgorithmEnable_43201
            // set. Example: Software with AES off, or any other operation, returns false here; the
            // AES flag is read only in the Software case.
            if ((secWideGeneralSecureOperation_A9067ListField.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key) &&
                (secWideGeneralSecureOperation_A9067ListField.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key || 
                    (secWideGeneralSecureOperation_A9067ListField.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && secureWideAESAlgorithmEnable_43201.Value == false)))
                return false;
            if (cnvPerRxOptionsRxVoiceSignalType_A9044ListField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
                return false;

            IRecSet radioWireRecordSet = (self as INodePath).GetRecSetOfTopLevel("RadioWide");
            // A missing RadioWide set or a null first record makes the field non-applicable, since
            // that record's tactical inhibit flag is part of the final test.
            if (radioWireRecordSet == null || radioWireRecordSet[0] == null)
                return false;

            IRefField cnvSysGeneralDataProfileSelection_A13265RecordField = cnvPerSignalingASTROSystem_A7498Record.GetField("CnvSysGeneralDataProfileSelection_A13266") as IRefField;
            // A selected profile is required, and IsValuePrepend on the profile reference also
            // makes the field non-applicable.
            if (cnvSysGeneralDataProfileSelection_A13265RecordField.SelRecord == null || cnvSysGeneralDataProfileSelection_A13265RecordField.IsValuePrepend)
                return false;

            IListField dataProfGeneralDataProfileType_A21320ListField = cnvSysGeneralDataProfileSelection_A13265RecordField.SelRecord.GetField("DataProfGeneralDataProfileType_A21320") as IListField;
            IBoolField dataProfFeaturesTerminalData_A9288BoolField = cnvSysGeneralDataProfileSelection_A13265RecordField.SelRecord.GetField("DataProfFeaturesTerminalData_A9288") as IBoolField;
            // Terminal data on a Conventional or Conventional Broadband profile is enough.
            // Otherwise the RadioWide tactical inhibit flag alone makes the field applicable,
            // whatever the profile type.
            if (((dataProfGeneralDataProfileType_A21320ListField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key ||
                    dataProfGeneralDataProfileType_A21320ListField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key) &&
                    dataProfFeaturesTerminalData_A9288BoolField.Value) ||
                    (radioWireRecordSet[0].GetField("RadWideUserInformationAndPasswordsTacticalInhibitEnable_A34405") as IBoolField).Value)
                return true;

            return false;
        }
        #region ConEchoMuteTimeFormulaConstraint
        /// <summary>
        /// If any of these conditions is not meet, such as Astro Talkgroup enabled,Secure Scramble Operation
        /// is"CLEAR",operation is "CLEAR",operation is HARDWARE,operation is"software",Receive voice signal 
        /// is not "none",it will disable Echo mute Time(ms) field.
        /// </summary>
        /// <param name="self">
        /// MS Echo delay from calltone Payback field
        /// </param>
        /// <returns>
        /// if all conditons has not been meet,return false,otherwise return true;
        /// </returns>
        [HostNode("Applicable", "CnvPerSecureEchoMuteTimems_A7919")]
        [HostNode("Applicable", "CnvPerSecureKeySelection2_A8369")]
        [HostNode("Applicable", "CnvPerSecureKeyStrapping_A8370")]
        [ReferSet("SecureWide")]
        public static bool ConEchoMuteTimeFormulaConstraint(INode self)
        {
            IListField cnvPerReciveVoiceSignalType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;

            IRecord secureWireRecord = (self as INodePath).GetRecSetOfTopLevel("SecureWide")[0];
            IListField secWideGeneralSecureOperation_A9067ListField = secureWireRecord.GetField("SecWideGeneralSecureOperation_A9067") as IListField;

            IBoolField astroTalkGroupEnable = self.GetSibling("CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272") as IBoolField;
            IListField cnvPerSecureSecureClearStrapping1_A9090ListField = self.GetSibling("CnvPerSecureSecureClearStrapping1_A9090") as IListField;

            // The first group reduces to talkgroup enabled or Clear strapping 1 not Clear. Because
            // && binds tighter than ||, the Non-Astro Rx test applies only to Software, and
            // Hardware passes whatever the Rx type. Example: talkgroup off with strapping Clear
            // gives false for any operation; talkgroup on with Software and Non-Astro Rx gives
            // false; talkgroup on with Hardware and Non-Astro Rx gives true.
            if ((astroTalkGroupEnable.Value ||
                (!astroTalkGroupEnable.Value && cnvPerSecureSecureClearStrapping1_A9090ListField.Value != CnvPerSecureSecureClearStrapping1_A9090_Lov.ID_CLEAR.Key)) &&
                (secWideGeneralSecureOperation_A9067ListField.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key ||
                secWideGeneralSecureOperation_A9067ListField.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key &&
                cnvPerReciveVoiceSignalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key))
            {
                return true;
            }
            else
                return false;
        }
        #endregion


        /// <summary>
        /// Applicable rule for nine secure channel fields: they can be edited only when the secure
        /// operation in the first SecureWide record is Hardware, and Software or any other value
        /// makes them non-applicable. KeySelection1_A8368 and SecureClearStrapping2_A9091 also host
        /// ConSecureHardwareEnabledAndCnvPerSignallingAstroAndCnvPerTermDataEnabledAndPacketDataNotDisabled,
        /// whose secure-operation gate also lets Software with AES through.
        /// </summary>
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
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool ConNotCnvXlTxAndCnvPerSelIsSecurenetAndDependOnSecure(INode self)
        {
            IRecord secureWireRecord = (self as INodePath).GetRecSetOfTopLevel("SecureWide")[0];
            IListField secWideGeneralSecureOperation_A9067ListField = secureWireRecord.GetField("SecWideGeneralSecureOperation_A9067") as IListField;

            if (secWideGeneralSecureOperation_A9067ListField.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key)
                return false;
            return true;
        }
    }
}
