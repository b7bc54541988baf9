/*
 * Holds the validation, applicability and value-setting rules for the fields of an ASTRO 25
 * trunking system record, each a static method that the HostNode attribute ties to a named node
 * and event. Every method starts from the node passed as self: it reads sibling fields through
 * GetSibling, takes the first record of top-level sets such as SecureWide, RadioWide or
 * VirtualRadioOptions, and follows reference fields to data profiles, KMF profiles, zones,
 * channels and fixed network equipment. Applicability methods only return a bool. Validity methods
 * call SendInvalidError on self with a CPSErrorCodes value before returning false. The class keeps
 * no state, so each call reads the document afresh. Several rules come as variants for the same
 * node that differ only in their ProductCPVersion tag and in how strict the check is.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.Common.CustomException;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Constraints.Utility;
using SharedUtility;
using SharedUtility.Arguments;
using System.Globalization;

namespace ASTRO.RadioFeatures.Constraints.TrunkingConfiguration
{

    /// <summary>
    /// This class is used to stored all constraints definded on TrkConfig.xml for ASTRO25TrunkingSystem_External.
    /// </summary>
    [ConstraintSettingClass("ASTRO25TrunkingSystem", ConstraintLevel.LEVEL3)]

    public static class ASTRO25TrunkingSystem_External
    {
        #region User Stories 4007633 : Post Delivery 5.19: Mobile Keys for ASTRO 25 Features

        

        #region US4009389 Item 4241141 : ConTrkPer8382CallValidityConstraint

        /// <summary>
        /// Runs as the VALID check of the RecSet node. The trigger flag comes from the record that
        /// GetRadioIdentityModelOptionRecord returns for VirtualRadioOptions. The cast with as
        /// followed by .Value assumes that the field exists and is boolean. If either lookup gave
        /// null, a NullReferenceException would follow instead of a validation result.
        /// </summary>
        [HostNode(ValidateEvents.VALID, "RecSet")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("CommonTypeIITrunkingSystem", Optional = true)]
        
        /// <summary>
        /// Invalid when the single system trigger of the virtual radio options is set
        /// and at least one Common Type II trunking system is configured.
        /// </summary>
        /// <param name="self">The ASTRO25TrunkingSystem record set node</param>
        /// <returns>true if the configuration is valid</returns>
        
        public static bool ConTrkPer8382CallValidityConstraint(INode self)
        {

            // Because of the short-circuit &&, the Common Type II record set is only counted when
            // the trigger is true. Example: trigger true and zero Type II systems gives a count of
            // 0, which fails ">= 1", so the method returns true. Trigger true and two systems
            // gives an error.
            if (((self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions")
                .GetField("RadInfoLabtoolQA02811TrkSingleSysTrigger_A41198")) as IBoolField).Value
                && self.GetRecSetOfTopLevel("CommonTypeIITrunkingSystem").Count() >= 1)
            {
                // The error is raised on self, so it is attached to the whole trunking-system
                // record set rather than to a single field.
                self.SendInvalidError(CPSErrorCodes.ASTRO25TrunkingSystem_ExternalRCIDConTrkPer8382CallValidityConstraintError);
                return false;
            }

            return true;
        }
        #endregion

        #endregion

        #region User Stories 5090229

        #region Item 5240979 : ConSetTrkLTEInterferenceAllow

        /// <summary>
        /// Sets the value of 'TrkSysLTEInterferingFreqPresent_A42198' to the result of the LTE interfering frequency check.
        /// </summary>
        /// <param name="self">TrkSysLTEInterferingFreqPresent_A42198 node</param>
        [HostNode(ValidateEvents.PASSIVE_VALUE_SETTER, "TrkSysLTEInterferingFreqPresent_A42198", Enforced = false)]
        [ReferSet("VirtualRadioOptions", Optional = true)]
        [ReferSet("RadioWide", Optional = true)]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ReferSet("ASTRO25FNEChannelID")]
        [ReferSet("Radios", Optional = true)]
        public static void ConSetTrkLTEInterferenceFreqAllow(INode self)
        {
            (self as IBoolField).Value = ConstraintUtility.GetTrkSysLTEInterferingFreqPresent_A42198Value(self);
        }
        #endregion
        #endregion

        #region User Stories 4413457

        #region Item 4502527 : ConEmerAlrmRxIndicTypeNotNoIndic
        /// <summary>
        /// The applicability of the emergency alarm receive indicator is fully decided by the
        /// shared ConstraintUtility helper. This method only ties that helper to this node and
        /// declares the EmergencyWide set it depends on.
        /// </summary>
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysFeaturesEmergencyAlarmRxIndicator_A7932")]
        [ReferSet("EmergencyWide")]
        public static bool ConEmerAlrmRxIndicTypeNotNoIndic(INode self)
        {
            return ConstraintUtility.ConEmerAlrmRxIndicTypeNotNoIndic_Common(self);

        }
        #endregion
        #endregion

        #region Item 4447463 : ConLocationEnableIsEnabledAndSystemTypeIsASTRO25
        /// <summary>
        /// Applicable when location is enabled radio wide and either location on PTT is enabled
        /// or the selected data profile uses the enhanced server ARS mode.
        /// </summary>
        /// <param name="self">node: TrkSysFeatureLocationOnPTT_43026</param>
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysFeatureLocationOnPTT_43026")]
        [ReferSet("RadioWide")]
        [ReferSet("DataProfiles")]
        public static bool ConLocationEnableIsEnabledAndSystemTypeIsASTRO25(INode self)
        {
            // Index [0] assumes that RadioWide always holds at least one record. Only that first
            // record's location enable flag is consulted.
            IBoolField locationEnable = self.GetRecSetOfTopLevel("RadioWide")[0].GetField("RadWideLocationLocationEnable_A8448") as IBoolField;
            IRefField selectedDataProfile = self.GetSibling("TrkSysGeneralDataProfileSelection_A19449") as IRefField;
            // Reads the field named after the host node itself, so the field's own stored value
            // feeds its applicability. Once it is true, it stays applicable for as long as
            // radio-wide location is enabled.
            IBoolField mylocation = self.GetSibling("TrkSysFeatureLocationOnPTT_43026") as IBoolField;

            // Decision table. If location is disabled, the result is false. If location is enabled
            // and the field is already on, the result is true. If location is enabled and the
            // field is off, the result is true only when the selected data profile uses the
            // enhanced server ARS mode.
            if (locationEnable.Value)
            {
                if (mylocation.Value)
                {
                    return true;
                }
                else
                {
                    // The null check on SelRecord must come first. Otherwise GetField would be
                    // called on a missing profile whenever no data profile is selected. With no
                    // profile selected, the result is false.
                    if (selectedDataProfile.SelRecord != null &&
                        (selectedDataProfile.SelRecord.GetField("DataProfFeaturesARSMode_A7465") as IListField).Value == DataProfFeaturesARSMode_A7465_Lov.ID_ENHANCEDSERVER.Key)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region Item 4687845 : ConSetTrkRadInhValue
        /// <summary>
        /// Valid when radio inhibit is enabled, or when 'Secure operation' is 'Hardware', 'General OTAR', 'ASTRO OTAR',
        /// 'Radio inhibit via ASTRO OTAR' and the mobile key ASTRO OTAR are all enabled and the data profile is not disabled.
        /// Otherwise an error is sent.
        /// </summary>
        /// <param name="self"> TrkSysFeaturesRadioInhibit_A8833 node </param>
        /// <returns>true means rule was complied</returns>
        [HostNode(ValidateEvents.VALID, "TrkSysFeaturesRadioInhibit_A8833")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool ConSetTrkRadInhValue(INode self)
        {
            // The host node is the radio inhibit flag itself, so its value is checked directly
            // rather than through a sibling lookup.
            IBoolField trkSysFeaturesRadioInhibit_A8833 = self as IBoolField;
            IBoolField trkSysSecureMultikeyASTROOTAR_A7494 = self.GetSibling("TrkSysSecureMultikeyASTROOTAR_A7494") as IBoolField;
            IRefField ConTrkPer_A19449 = self.GetSibling("TrkSysGeneralDataProfileSelection_A19449") as IRefField;

            // All four secure-wide settings come from the first SecureWide record. The per-system
            // ASTRO OTAR flag and the data profile selection are siblings of self.
            IRecord secWide = self.GetRecSetOfTopLevel("SecureWide")[0];
            IListField secWideGeneralSecureOperation_A9067 = secWide.GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            IBoolField secWideGeneralOTAREnable_A7966 = secWide.GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            IBoolField secWideASTROOTARASTROOTAREnable_A7496 = secWide.GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IBoolField secWideASTROOTARRadioInhibitviaASTROOTAR_A8834 = secWide.GetField("SecWideASTROOTARRadioInhibitviaASTROOTAR_A8834") as IBoolField;

            // An enabled radio inhibit is valid on its own. When it is disabled, every one of the
            // six remaining conditions must hold. Example: inhibit off, secure operation Hardware,
            // OTAR, ASTRO OTAR, inhibit via OTAR and the mobile ASTRO OTAR flag all on, data
            // profile not data-disabled: valid. Switching any one of them off leads to the error.
            if (trkSysFeaturesRadioInhibit_A8833.Value ||
                (secWideGeneralSecureOperation_A9067.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key &&
                secWideGeneralOTAREnable_A7966.Value &&
                secWideASTROOTARASTROOTAREnable_A7496.Value &&
                secWideASTROOTARRadioInhibitviaASTROOTAR_A8834.Value &&
                trkSysSecureMultikeyASTROOTAR_A7494.Value &&
                ConTrkPer_A19449.Value != TrkSysGeneralDataProfileSelection_A19449_Lov.ID_DATADISABLED.Key))
            {
                return true;
            }

            // One error code covers every failing combination, so the message cannot say which
            // condition was missed.
            self.SendInvalidError(CPSErrorCodes.ASTRO25TrunkingSystem_External_ConSetTrkRadInhValue_ErrorCode);
            return false;
        }
        #endregion

        #region Mobile Keys - ASTRO 25 Features - Rel. 7.17.5
        #region Item 5090768, 5090788: ConSetTrkRadInhValue
        /// <summary>
        /// Valid when radio inhibit is enabled, or when 'Secure operation' is 'Hardware' (or 'Software' with the AES algorithm enabled),
        /// 'General OTAR', 'ASTRO OTAR', 'Radio inhibit via ASTRO OTAR' and the mobile key ASTRO OTAR are all enabled
        /// and the data profile is not disabled. Otherwise an error is sent.
        /// </summary>
        /// <param name="self"> TrkSysFeaturesRadioInhibit_A8833 node </param>
        /// <returns>true means rule was complied</returns>
        [HostNode(ValidateEvents.VALID, "TrkSysFeaturesRadioInhibit_A8833")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConSetTrkRadInhValue_7175(INode self)
        {
            // This variant is tagged "16.00.00", while ConSetTrkRadInhValue above carries
            // "-16.00.00" for the same host node. Apart from the extra AES flag, both read the
            // same fields.
            IBoolField trkSysFeaturesRadioInhibit_A8833 = self as IBoolField;
            IBoolField trkSysSecureMultikeyASTROOTAR_A7494 = self.GetSibling("TrkSysSecureMultikeyASTROOTAR_A7494") as IBoolField;
            IRefField ConTrkPer_A19449 = self.GetSibling("TrkSysGeneralDataProfileSelection_A19449") as IRefField;

            IRecord secWide = self.GetRecSetOfTopLevel("SecureWide")[0];
            IListField secWideGeneralSecureOperation_A9067 = secWide.GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            IBoolField secWideGeneralOTAREnable_A7966 = secWide.GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            IBoolField secWideASTROOTARASTROOTAREnable_A7496 = secWide.GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IBoolField secWideASTROOTARRadioInhibitviaASTROOTAR_A8834 = secWide.GetField("SecWideASTROOTARRadioInhibitviaASTROOTAR_A8834") as IBoolField;
            // Despite the variable's name, this reads SecureWideAESAlgorithmEnable_43201 from the
            // SecureWide record.
            IBoolField secWideASTROOTARASTROOTAREnable_43201 = secWide.GetField("SecureWideAESAlgorithmEnable_43201") as IBoolField;
            // The only difference from the earlier rule is the secure-operation test. Hardware
            // passes as before, and Software now passes as well when the AES flag is on. Example:
            // inhibit off, Software with AES off: the method falls through to the error even if
            // all other flags are on. Software with AES on and the other conditions met: valid.
            if (trkSysFeaturesRadioInhibit_A8833.Value ||
                    ((secWideGeneralSecureOperation_A9067.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key ||
                    (secWideGeneralSecureOperation_A9067.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key &&
                    secWideASTROOTARASTROOTAREnable_43201.Value)) &&
                    secWideGeneralOTAREnable_A7966.Value &&
                    secWideASTROOTARASTROOTAREnable_A7496.Value &&
                    secWideASTROOTARRadioInhibitviaASTROOTAR_A8834.Value &&
                    trkSysSecureMultikeyASTROOTAR_A7494.Value &&
                    ConTrkPer_A19449.Value != TrkSysGeneralDataProfileSelection_A19449_Lov.ID_DATADISABLED.Key))
            {
                return true;
            }

            self.SendInvalidError(CPSErrorCodes.ASTRO25TrunkingSystem_External_ConSetTrkRadInhValue_ErrorCode);
            return false;
        }

        #endregion

        #endregion




        #region US4066181 ASTRO 25 Text Messaging in MD2.0 / 5.20

        #region Item 3965285 : conTrkTxtMsgValueValid

        /// <summary>
        /// Does Constraint conTrkTxtMsgValueValid.
        /// </summary>
        /// <param name="self">TrkSysFeaturesTextMessagingService_A9373</param>
        /// <param name="value">value</param>
        /// <returns>constraint</returns>

        [HostNode(ValidateEvents.VALID_ITEMVALUE, "TrkSysFeaturesTextMessagingService_A9373")]
        [ReferSet("Radios")]
        [ReferSet("DataProfiles")]
        public static bool conTrkTxtMsgValueValid(INode self, string value)
        {
            // The check runs on the candidate value passed in as value, not on the field's stored
            // value. This lets a single item of the list be judged before it is chosen.
            var trkSysGeneralDataProfileSelection_A19449 = self.GetSibling("TrkSysGeneralDataProfileSelection_A19449") as IRefField;
            // Choosing None never depends on other settings and is always accepted.
            if (value == TrkSysFeaturesTextMessagingService_A9373_Lov.ID_NONE.Key)
            {
                return true;
            }
            else if (value == TrkSysFeaturesTextMessagingService_A9373_Lov.ID_LISTONLY.Key)
            {
                // ListOnly only requires that the data profile selection is not the data-disabled
                // entry.
                if (trkSysGeneralDataProfileSelection_A19449.Value != TrkSysGeneralDataProfileSelection_A19449_Lov.ID_DATADISABLED.Key)
                {
                    return true;
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.ASTRO25TrunkingSystem_External_DATA_DISBLED);
                    return false;
                }
            }
            else if (value == TrkSysFeaturesTextMessagingService_A9373_Lov.ID_UNLIMITED.Key)
            {
                // The keypad type is taken from the first ExtendedFields record of the first
                // Radios record. This chain assumes that both record sets are present and
                // non-empty.
                IListField radWideLabtoolKeypadType_A8372 = (self.GetRecSetOfTopLevel("Radios")[0].GetChild("ExtendedFields") as IRecSet)[0].GetField("RadWideLabtoolKeypadType_A8372") as IListField;
                // Unlimited needs data enabled and also one of three keypad types: mobile keys
                // only, menu with all keys, or menu with numeric keys. Example: data enabled but
                // any other keypad type leads to the shared error.
                if (trkSysGeneralDataProfileSelection_A19449.Value != TrkSysGeneralDataProfileSelection_A19449_Lov.ID_DATADISABLED.Key)
                {
                    if (radWideLabtoolKeypadType_A8372.Value == RadWideLabtoolKeypadType_A8372_Lov.ID_MOBILEKEYSONLY.Key ||
                        radWideLabtoolKeypadType_A8372.Value == RadWideLabtoolKeypadType_A8372_Lov.ID_MENUALLKEYS.Key ||
                        radWideLabtoolKeypadType_A8372.Value == RadWideLabtoolKeypadType_A8372_Lov.ID_MENUNUMKEYS.Key)
                    {
                        return true;
                    }
                }

                // A single error code is sent whether data was disabled or the keypad type did not
                // qualify.
                self.SendInvalidError(CPSErrorCodes.ASTRO25TrunkingSystem_External_3965275_DATA_DISBLED_OR_EXTENDEDKEYPAD_NONE);
                return false;

            }

            // Any candidate value other than None, ListOnly or Unlimited returns false without
            // sending an error.
            return false;
        }

        #endregion
        #endregion

        #region US4830421 ASTRO 25: Dynamic Regroup in Zones

        #region Item 4758405  : ConTrkSysDynRegroupZoneIsValid

        /// <summary>
        /// Judges a candidate zone record for the dynamic regroup zone field. A zone passes in one
        /// of two ways: it holds the currently selected dynamic-talkgroup channel of this system,
        /// or it is neither a dynamic zone nor in an RSI mode other than disabled.
        /// </summary>
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysFeaturesZone_A9717")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ASTRO25TrunkingPersonality", Optional = true)]
        public static bool ConTrkSysDynRegroupZoneIsValid(INode self, IRecord record)
        {
            IRefField trkSysFeatureChannel = self.GetSibling("TrkSysFeaturesChannel_A7647") as IRefField;
            // All four tests concern the selected channel. It must exist, its containing Zones
            // record must be the very candidate record (reference equality), its personality
            // reference must point into the ASTRO25TrunkingPersonality set, and its talkgroup must
            // be the dynamic entry.
            if (trkSysFeatureChannel.SelRecord != null &&
                    trkSysFeatureChannel.SelRecord.GetIntraTopSetRecord("Zones") == record &&
                    (trkSysFeatureChannel.SelRecord.GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField).CurReferSetType == "ASTRO25TrunkingPersonality" &&
                    (trkSysFeatureChannel.SelRecord.GetField("ZnChanCfgChannelsTalkgroup_A9276") as IRefField).Value == ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_DYN.Key)
            {
                IRefField ZnChanCfgChannelsPersonality_A8698 = trkSysFeatureChannel.SelRecord.GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                // The personality must also be bound to this trunking system, which is what
                // comparing the personality's system reference with self.Parent checks. If that
                // binding fails, the code continues to the generic zone test below instead of
                // rejecting the zone at once.
                if (ZnChanCfgChannelsPersonality_A8698.SelRecord != null &&
                    (ZnChanCfgChannelsPersonality_A8698.SelRecord.GetField("TrkPerGeneralSystem_A9237") as IRefField).SelRecord == self.Parent)
                {
                    return true;
                }
            }
            
            // Fallback for zones that do not hold a matching channel. Such a zone must be a plain
            // zone.
            IBoolField znChanCfgZoneDynamicZoneEnable_A41257 = record.GetField("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField;
            IListField zoneChannelAssignmentRSIMode_A41831 = record.GetField("ZoneChannelAssignmentRSIMode_A41831") as IListField;

            // Example: dynamic zone enabled gives the error. Dynamic zone disabled but RSI mode
            // set to any value other than disabled also gives the error. Only a zone with both off
            // is accepted.
            if (znChanCfgZoneDynamicZoneEnable_A41257.Value ||
                zoneChannelAssignmentRSIMode_A41831.Value != ZoneChannelAssignmentRSIMode_A41831_Lov.ID_DISABLED.Key)
            {
                self.SendInvalidError(CPSErrorCodes.ASTRO25TrunkingSystem_External_IsNotDynamicZone);
                return false;
            }

            return true;
        }

        #endregion

        #region Item 4784777 : ConTrkSysDynRegrIsEnabledAndNonDynamicZone

        /// <summary>
        /// The channel field is applicable unless the selected zone is a dynamic zone. With no zone
        /// selected, the null check short-circuits and the field stays applicable.
        /// </summary>
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysFeaturesChannel_A7647")]
        [ReferSet("Zones")]
        public static bool ConTrkSysDynRegrIsEnabledAndNonDynamicZone(INode self)
        {
            IRefField zoneRef = self.GetSibling("TrkSysFeaturesZone_A9717") as IRefField;

            // Here the flag is read with GetChild on the zone record, where the other methods in
            // this class use GetField.
            if (zoneRef.SelRecord != null && (zoneRef.SelRecord.GetChild("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField).Value)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Item 4817989  : ConTrkSysDynRegroupChannelIsValid

        /// <summary>
        /// Judges a candidate channel record for the dynamic regroup channel. It requires a
        /// selected zone, a personality in the ASTRO25TrunkingPersonality set and the dynamic
        /// talkgroup entry. It then requires that the personality belongs to this system, which is
        /// the same binding test used for the zone.
        /// </summary>
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysFeaturesChannel_A7647")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ASTRO25TrunkingPersonality")]
        public static bool ConTrkSysDynRegroupChannelIsValid(INode self, IRecord record)
        {
            IRefField zone = self.GetSibling("TrkSysFeaturesZone_A9717") as IRefField;
            IRefField ZnChanCfgChannelsPersonality_A8698 = record.GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
            if (zone.SelRecord != null &&
                    ZnChanCfgChannelsPersonality_A8698.CurReferSetType == "ASTRO25TrunkingPersonality" &&
                    (record.GetField("ZnChanCfgChannelsTalkgroup_A9276") as IRefField).Value == ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_DYN.Key)
            {
                
                // The null check on the personality's SelRecord avoids calling GetField on an
                // empty reference. Comparing with self.Parent ties the personality to the trunking
                // system record that owns this field.
                if (ZnChanCfgChannelsPersonality_A8698.SelRecord != null &&
                    (ZnChanCfgChannelsPersonality_A8698.SelRecord.GetField("TrkPerGeneralSystem_A9237") as IRefField).SelRecord == self.Parent)
                {
                    return true;
                }

                // This error means the channel has the right shape but its personality belongs to
                // another system or to none.
                self.SendInvalidError(CPSErrorCodes.ASTRO25TrunkingSystem_ExternalNonEmptyTrunkingPersonalityInvalid);
                return false;
            }

            // This error is reached when no zone is selected, when the personality is not an ASTRO
            // 25 trunking one, or when the talkgroup is not dynamic. A channel is therefore
            // rejected here even if it is fine, as long as no zone has been picked yet.
            self.SendInvalidError(CPSErrorCodes.ASTRO25TrunkingSystem_External_IsNotDynamicChannel);
            return false;
        }

        /// <summary>
        /// Carries the same HostNode as ConTrkSysDynRegroupChannelIsValid but refers to
        /// VirtualRadioModel. It adds a limit on the position of the candidate channel that only
        /// applies to one product model identifier.
        /// </summary>
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysFeaturesChannel_A7647")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("VirtualRadioModel")]
        public static bool ConTrkSysDynRegroupChannelIsValid_VirtualRadio(INode self, IRecord record)
        {
            IRecord virtualRadioModelRec = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            // Example: model identifier 13 with RecNum 48 gives the error, while RecNum 47 passes.
            // Any other identifier, or no VirtualRadioModel record at all, is always valid.
            if (virtualRadioModelRec != null &&
                    (virtualRadioModelRec.GetField("RadInfoLabtoolProductModelIdentifier_A37178") as IIntegerField).Value == 13 &&
                    record.RecNum > 47)
            {
                self.SendInvalidError(CPSErrorCodes.ASTRO25TrunkingSystem_External_ZoneChannelNumberExceedMaximumLimit);
                return false;
            }

            return true;
        }
        #endregion

        #endregion

        #region US5630521
        #region Item 5624785
        /// <summary>
        /// The outcome does not depend on which alert list record is checked. It depends only on
        /// the system's fixed network equipment and its site alias flag. With no equipment
        /// selected, the record is valid.
        /// </summary>
        [HostNode(ValidateEvents.VALID_RECORD, "SiteSelectableAlertList_A42060")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        public static bool ConNOTTrkSysCoverageTypeNotDisableAndSiteAliasDisable(INode self, IRecord record)
        {
            IRecord fne = (self.GetSibling("TrkSysFixedNetworkEquipment_42165") as IRefField).SelRecord;
            if (fne != null)
            {
                IListField fneCoverageType = fne.GetField("TrkSysGeneralCoverageType_A7782") as IListField;
                IBoolField siteAlias = self.GetSibling("TrkSysSiteAliasSiteAliasEnable_A9148") as IBoolField;
                // Example: coverage type of any value other than disabled, together with site
                // alias turned off, gives the error. Coverage disabled, or site alias on, is
                // valid.
                if (fneCoverageType.Value != TrkSysGeneralCoverageType_A7782_Lov.ID_DISABLED.Key &&
                        siteAlias.Value == false)
                {
                    self.SendInvalidError(CPSErrorCodes.ASTRO25TrunkingSystem_External_ConNOTTrkSysCoverageTypeNotDisableAndSiteAliasDisable);
                    return false;
                }
            }

            return true;
        }
        #endregion
        #region Item 5624005
        /// <summary>
        /// One rule serves both the non-adjacent site search and the site alias enable fields. With
        /// no fixed network equipment selected, both stay applicable.
        /// </summary>
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysGeneralNonAdjacentSiteSearch_A8568")]
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSiteAliasSiteAliasEnable_A9148")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        public static bool ConTrkSysIfAmssIsSmartZone(INode self)
        {
            IRecord fne = (self.GetSibling("TrkSysFixedNetworkEquipment_42165") as IRefField).SelRecord;
            if (fne == null) 
            {
                return true;
            }

            IListField trkSysGeneralCoverageType_A7782 = fne.GetField("TrkSysGeneralCoverageType_A7782") as IListField;
            // Only four coverage types make the fields applicable: the two SmartZone entries and
            // intra or inter WACN roaming. Any other coverage type, including disabled, hides
            // them.
            return (trkSysGeneralCoverageType_A7782.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONEOMNILINK.Key ||
                   trkSysGeneralCoverageType_A7782.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONE_1.Key ||
                   trkSysGeneralCoverageType_A7782.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key ||
                   trkSysGeneralCoverageType_A7782.Value ==  TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key);
        }
        #endregion
        #endregion US5630521

        #region Item 5481089: ApplicableIfHasRadio

        [HostNode(ValidateEvents.APPLICABLE, "TrkSysGeneralUnitID_A12651")]
        [ReferSet("Radios", Optional = true)]
        public static bool ApplicableIfHasRadio(INode self)
        {
            // The unit ID is applicable only while the document has a current radio.
            return self.Document.CurRadio != null;
        }

        #endregion Item 5481089: ApplicableIfHasRadio

        #region Item 10279851 : conUnitIDNotEqualASTRO25GroupIDAndRangeCheckBasedOnSystemType (Radio)
        /// <summary>
        /// This constraint is used to check if the value of TrkSysGeneralUnitID is equal to TrunkingGroupID of the dataprofile,
        /// and the range value determined by system type.
        /// </summary>
        [HostNode(ValidateEvents.VALID, "TrkSysGeneralUnitID_A12651")]
        [ReferSet("DataProfiles")]
        [ReferSet("TrunkingGroupIDList")]
        [ReferSet("Radios")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        public static bool conUnitIDNotEqualASTRO25GroupIDAndRangeCheckBasedOnSystemType(INode self)
        {
            IIntegerField ti_unitID = self as IIntegerField;
            List<int> trunkingGroupIDsOfDataProfile = null;
            // Group IDs are gathered only when the unit ID lies in 1 to 16777211 inclusive.
            // Example: a unit ID of 0 leaves the list null, so the shared check sees no group IDs,
            // but it still receives the unit ID for its own range test.
            if ((ti_unitID.Value >= 1) && ti_unitID.Value <= 16777211)
            {
                IRefField dataProfile = self.GetSibling("TrkSysGeneralDataProfileSelection_A19449") as IRefField;
                // With no data profile selected, the list also stays null.
                if (dataProfile.SelRecord != null)
                {
                    IRecSet trunkingGroupIDList = dataProfile.SelRecord.GetChild("TrunkingGroupIDList") as IRecSet;
                    foreach (var comlObject in trunkingGroupIDList)
                    {
                        // The list is created on first use. A selected profile whose
                        // TrunkingGroupIDList is empty therefore also leaves it null, so null
                        // stands for "no IDs" in every case.
                        if (trunkingGroupIDsOfDataProfile == null)
                        {
                            trunkingGroupIDsOfDataProfile = new List<int>();
                        }
                        // Each entry's ASTRO 25 data group ID is added in record order, and
                        // duplicates are kept.
                        trunkingGroupIDsOfDataProfile.Add((comlObject.GetField("DataProfilesTrunkingGroupID_ASTRO25DataGroupID_A36204") as IIntegerField).Value);
                    }
                }
            }
            ArgOfConUnitIDNotEqualASTRO25GroupIDAndRangeCheckBasedOnSystemType_ASTRO25 arg = new ArgOfConUnitIDNotEqualASTRO25GroupIDAndRangeCheckBasedOnSystemType_ASTRO25();
            // The unit ID is passed as an invariant-culture string. Example: 1234 becomes "1234",
            // with no culture-specific formatting.
            arg.UnitID_A12651 = ti_unitID.Value.ToString(CultureInfo.InvariantCulture);
            arg.TrunkingGroupIDsOfDataProfile = trunkingGroupIDsOfDataProfile;
            CommonErrorCode commonError = CommonErrorCode.NO_ERROR;
            // The shared constraint reports through the out parameter, which is reset to NO_ERROR
            // first. The error branches below read arg.Min and arg.Max afterwards for the message.
            SharedConstrains.ShareConstraint_ConUnitIDNotEqualASTRO25GroupIDAndRangeCheckBasedOnSystemType_ASTRO25_01(arg, out commonError);
            // The common error codes are translated into this system's own error codes. Both
            // equal-ID cases are sent without message parameters.
            if (commonError == CommonErrorCode.EQUAL_TRUNK_CONVENTIONAL_TG_ID)
            {
                self.SendInvalidError(CPSErrorCodes.ASTRO25TrunkingSystem_External_EQUAL_TRUNK_CONVENTIONAL_TG_ID);
                return false;
            }
            else if (commonError == CommonErrorCode.EQUAL_TRUNK_SYS_TG_ID)
            {
                self.SendInvalidError(CPSErrorCodes.ASTRO25TrunkingSystem_External_EQUAL_TRUNK_SYS_TG_ID);
                return false;
            }
            else if (commonError == CommonErrorCode.TrkSysGeneralUnitID_A12651_INVALID)
            {
                // The range error passes the minimum and maximum as invariant-culture strings, so
                // the message can name the allowed bounds.
                self.SendInvalidError(CPSErrorCodes.ASTRO25TrunkingSystem_External_TrkSysGeneralUnitID_A12651_INVALID,
                    new string[]
                    { 
                        arg.Min.ToString(CultureInfo.InvariantCulture), 
                        arg.Max.ToString(CultureInfo.InvariantCulture) 
                    });
                return false;
            }
            // Any other code, including NO_ERROR, counts as valid.
            return true;
        }
        #endregion

        #region conDataDisabledForTypeII
        /// <summary>
        /// Tagged "-12.00.00" and checks a candidate data profile record. In this version the
        /// profile must be of type Trunking, and its security setup must match the system's mobile
        /// key setup.
        /// </summary>
        [ProductCPVersion(Version = "-12.00.00")]
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysGeneralDataProfileSelection_A19449")]
        [ReferSet("SecureKMFProfile")]
        [ReferSet("DataProfiles")]
        public static bool conDataDisabledForTypeII(INode self, IRecord record)
        {
            // Any profile type other than Trunking is rejected at once, before the security fields
            // are read.
            if ((record.GetField("DataProfGeneralDataProfileType_A21320") as IListField).Value !=
                DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key)
            {
                self.SendInvalidError(CPSErrorCodes.ASTRO25TrunkingSystem_External_TRUNKING_DATA_DISABLED);
                return false;
            }
            IListField secClearStrap = record.GetField("DataProfNLSSecClrStrp_A36415") as IListField;
            IRefField NLSKMFProfile = record.GetField("DataProfNLSKMFProfSele_A36419") as IRefField;
            IBoolField trkSecureMultikeyAstorOtar = self.GetSibling("TrkSysSecureMultikeyASTROOTAR_A7494") as IBoolField;
            IRefField multikeyKMFProfile = self.GetSibling("TrkSysSecureMultikeyKMFProfileIndex_A8382") as IRefField;
            
                
            // Three ways to pass. First, the profile is not clear, mobile ASTRO OTAR is off, and
            // the profile's KMF reference holds its prepend value. Second, mobile ASTRO OTAR is on
            // and the profile names the very KMF profile selected for this system. Third, the
            // profile's strapping is clear. Example: strapping not clear and OTAR on with
            // different KMF profiles gives the error.
            if (((secClearStrap.Value != DataProfNLSSecClrStrp_A36415_Lov.ID_CLEAR.Key) && trkSecureMultikeyAstorOtar.Value == false && NLSKMFProfile.IsCurValuePrependValue) ||
                (trkSecureMultikeyAstorOtar.Value && multikeyKMFProfile.SelRecord != null && NLSKMFProfile.SelRecord == multikeyKMFProfile.SelRecord) ||
                (secClearStrap.Value == DataProfNLSSecClrStrp_A36415_Lov.ID_CLEAR.Key))
            {
                return true;
            }

            // When the type check passed but none of the three security alternatives held, this
            // error is sent.
            self.SendInvalidError(CPSErrorCodes.ASTRO25TrunkingSystem_External_DATA_DISABLED);
            return false;
        }
        #endregion

        #region Item 10279452 : conDataDisabledForTypeII
        /// <summary>
        /// Tagged "12.00.00". For this version the type test accepts Trunking, Trunking with
        /// broadband, and broadband only. The security matching is done by
        /// conDataDisabledForTypeII_RadioWide.
        /// </summary>
        [ProductCPVersion(Version = "12.00.00")]
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysGeneralDataProfileSelection_A19449")]
        [ReferSet("DataProfiles")]
        public static bool conDataDisabledForTypeII_7145(INode self, IRecord record)
        {
            IListField dataProfGeneralDataProfileType = record.GetField("DataProfGeneralDataProfileType_A21320") as IListField;

            if (dataProfGeneralDataProfileType.Value != DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key &&
                dataProfGeneralDataProfileType.Value != DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key &&
                dataProfGeneralDataProfileType.Value != DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key)
            {
                self.SendInvalidError(CPSErrorCodes.ASTRO25TrunkingSystem_External_TRUNKING_DATA_DISABLED);
                return false;
            }

            return true;
        }
        #endregion

        #region Item 10279452/10379411: conDataDisabledForTypeII(/_7145) ==> ConDataProfileIsTrunking / conDataDisabledForTypeII_RadioWide
        /// <summary>
        /// Tagged "12.00.00" for the same host node as conDataDisabledForTypeII_7145. It repeats
        /// the three security alternatives of conDataDisabledForTypeII without the type test, and
        /// adds a dual-radio rule from the first RadioWide record.
        /// </summary>
        [ProductCPVersion(Version = "12.00.00")]
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysGeneralDataProfileSelection_A19449")]
        [ReferSet("SecureKMFProfile")]
        [ReferSet("DataProfiles")]
        [ReferSet("RadioWide")]
        public static bool conDataDisabledForTypeII_RadioWide(INode self, IRecord record)
        {
            IRecord radioWide = self.GetRecSetOfTopLevel("RadioWide")[0];
            IListField dualRadio = radioWide.GetField("RadWideDualRadioSelection_A42236") as IListField;
            IBoolField transimit = radioWide.GetField("RadWideDualRadioSecRadioTransmissionCapability_A42238") as IBoolField;
            IListField dataProfSecClrStrp = record.GetField("DataProfNLSSecClrStrp_A36415") as IListField;
            IRefField dataProfKMF = record.GetField("DataProfNLSKMFProfSele_A36419") as IRefField;
            IBoolField trkSecureMultikeyAstorOtar = self.GetSibling("TrkSysSecureMultikeyASTROOTAR_A7494") as IBoolField;
            IRefField multikeyKMFProfile = self.GetSibling("TrkSysSecureMultikeyKMFProfileIndex_A8382") as IRefField;

            // The profile is rejected when none of the security alternatives holds, or when the
            // radio is set as the secondary radio without transmission capability. Example:
            // strapping clear passes the first part, but secondary radio with transmit off still
            // gives the error.
            if (!(((dataProfSecClrStrp.Value != DataProfNLSSecClrStrp_A36415_Lov.ID_CLEAR.Key) && trkSecureMultikeyAstorOtar.Value == false && dataProfKMF.IsCurValuePrependValue) ||
                (trkSecureMultikeyAstorOtar.Value && multikeyKMFProfile.SelRecord != null && dataProfKMF.SelRecord == multikeyKMFProfile.SelRecord) ||
                (dataProfSecClrStrp.Value == DataProfNLSSecClrStrp_A36415_Lov.ID_CLEAR.Key)) ||
                (
                    dualRadio.Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key && transimit.Value == false
                ))
            {
                self.SendInvalidError(CPSErrorCodes.ASTRO25TrunkingSystem_External_DATA_DISABLED);
                return false;
            }
            return true;
        }
        #endregion
        
        #region Item 10379473 : conDataDisabledForTypeII_FNE
        /// <summary>
        /// Tagged "-12.00.00". It requires fixed network equipment to be selected before any data
        /// profile is accepted, then accepts Trunking profiles only.
        /// </summary>
        [ProductCPVersion(Version = "-12.00.00")]
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysGeneralDataProfileSelection_A19449")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ReferSet("DataProfiles")]
        [ReferSet("RadioWide", Optional = true)]
        public static bool conDataDisabledForTypeII_FNE(INode self, IRecord record)
        {
            // A missing equipment reference is reported with its own error code, so it is kept
            // apart from profile type errors.
            IRefField fne = self.GetSibling("TrkSysFixedNetworkEquipment_42165") as IRefField;
            if (fne.SelRecord == null)
            {
                self.SendInvalidError(CPSErrorCodes.DataDisabledForTrunkingTypeII_InvalidTrunkingSystem);
                return false;
            }

            IListField dataProfGeneralDataProfileType = record.GetField("DataProfGeneralDataProfileType_A21320") as IListField;
            IBoolField dataProfLTEEnabled = record.GetField("DataProfLTEEnabled_A42075") as IBoolField;

            // Any type other than Trunking gets the general data-disabled error.
            if (dataProfGeneralDataProfileType.Value != DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key)
            {
                self.SendInvalidError(CPSErrorCodes.ASTRO25TrunkingSystem_External_DATA_DISABLED);
                return false;
            }

            return true;
        }
        #endregion

        #region Item 10379548 : conDataDisabledForTypeII_FNE
        /// <summary>
        /// Tagged "12.00.00-15.00.00". A missing equipment reference is still an error, but profile
        /// types are no longer restricted here. Only broadband profiles with LTE enabled get the
        /// coverage test.
        /// </summary>
        [ProductCPVersion(Version = "12.00.00-15.00.00")]
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysGeneralDataProfileSelection_A19449")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ReferSet("DataProfiles")]
        [ReferSet("RadioWide", Optional = true)]
        public static bool conDataDisabledForTypeII_FNE_7145(INode self, IRecord record)
        {
            IRecord fne = (self.GetSibling("TrkSysFixedNetworkEquipment_42165") as IRefField).SelRecord;
            if (fne == null)
            {
                self.SendInvalidError(CPSErrorCodes.DataDisabledForTrunkingTypeII_InvalidTrunkingSystem);
                return false;
            }

            IListField dataProfGeneralDataProfileType = record.GetField("DataProfGeneralDataProfileType_A21320") as IListField;
            IBoolField dataProfLTEEnabled = record.GetField("DataProfLTEEnabled_A42075") as IBoolField;

            // Plain Trunking profiles, and broadband profiles with LTE off, always pass.
            if (dataProfGeneralDataProfileType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key ||
                dataProfGeneralDataProfileType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key)
            {
                if (dataProfLTEEnabled.Value)
                {
                    IListField fneCoverageType = fne.GetField("TrkSysGeneralCoverageType_A7782") as IListField;
                    // Example: a broadband-only profile with LTE on fails when the coverage type
                    // is inter WACN roaming, or when the shared helper reports an LTE interfering
                    // frequency for this system. With intra WACN roaming and no interfering
                    // frequency, the profile passes.
                    if (fneCoverageType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key ||
                        ConstraintUtility.GetTrkSysLTEInterferingFreqPresent_A42198Value(self))
                    {
                        self.SendInvalidError(CPSErrorCodes.DataDisabledForTrunkingBroadBand_InvalidTrunkingSystem);
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion

        #region Item 10760523 : conDataDisabledForTypeII_FNE
        /// <summary>
        /// Tagged "15.00.00". It keeps the structure of conDataDisabledForTypeII_FNE_7145, but the
        /// coverage test now runs when the broadband source is the internal LTE modem rather than
        /// when the LTE enabled flag is set.
        /// </summary>
        [ProductCPVersion(Version = "15.00.00")]
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysGeneralDataProfileSelection_A19449")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ReferSet("DataProfiles")]
        [ReferSet("RadioWide", Optional = true)]
        public static bool conDataDisabledForTypeII_FNE_717(INode self, IRecord record)
        {
            IRecord fne = (self.GetSibling("TrkSysFixedNetworkEquipment_42165") as IRefField).SelRecord;
            
            if (fne == null)
            {
                self.SendInvalidError(CPSErrorCodes.DataDisabledForTrunkingTypeII_InvalidTrunkingSystem);
                return false;
            }

            IListField dataProfGeneralDataProfileType = record.GetField("DataProfGeneralDataProfileType_A21320") as IListField;
            IListField dataProfBroadbandSource = record.GetField("DataProfBroadbandSource_A42858") as IListField;

            if (dataProfGeneralDataProfileType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key ||
                dataProfGeneralDataProfileType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key)
            {
                // Profiles that use any other broadband source pass, whatever the coverage type.
                if (dataProfBroadbandSource.Value == DataProfBroadbandSource_A42858_Lov.ID_INTERNALLTEMODEM.Key)
                {
                    IListField fneCoverageType = fne.GetField("TrkSysGeneralCoverageType_A7782") as IListField;
                    if (fneCoverageType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key ||
                        ConstraintUtility.GetTrkSysLTEInterferingFreqPresent_A42198Value(self))
                    {
                        self.SendInvalidError(CPSErrorCodes.DataDisabledForTrunkingBroadBand_InvalidTrunkingSystem);
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion

        #region Item 5337166 : ConTrkSysOTARadioAliasUpdateEnableIsApp_External

        [HostNode(ValidateEvents.APPLICABLE, "TrkSysFeaturesOTARadioAliasUpdateEnable_A43057")]
        [ReferSet("RadioWide")]
        
        public static bool ConTrkSysOTARadioAliasUpdateEnableIsApp_External(INode self)
        {
            // The over-the-air radio alias update field follows the radio alias enable flag of the
            // first RadioWide record: it is applicable exactly when that flag is true.
            return ((self.GetRecSetOfTopLevel("RadioWide")[0].GetField("RadWideUserInformationandPasswordsRadioAliasEnable_A8830") as IBoolField).Value);
        }
        #endregion

        #region Item 5319026: Constraint to validate ConSecOperationIsHardware ( for(SecureMultikeyDESXLTxRx) )

        /// <summary>
        /// This Constraint is applicable when the secure wide general secure operation is hardware
        /// </summary>
        /// <param name="self">TrkSysSecureMultikeyDESXLTxRxDefault_A7833</param>
        /// <returns></returns>
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyDESXLTxRxDefault_A7833")]
        [ReferSet("SecureWide")]
        public static bool ConSecOperationIsHardware(INode self)
        {
            // Only the first SecureWide record is read. Any secure operation other than Hardware,
            // including Software, makes the field inapplicable.
            IRecord secWide = self.GetRecSetOfTopLevel("SecureWide")[0];
            return ((secWide.GetField("SecWideGeneralSecureOperation_A9067") as IListField).Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key);
        }

        #endregion Item 5319026: Constraint to validate ConSecOperationIsHardware

        #region US4660635 - Dynamic Talkgroup Key Select

        #region Item 4581369: Constraint to validate ConDynTlkGrpAndMultiKeyAndHWOrADPAndTrkSysTypeIsApco ( for(SecureMultikeyDynamicTalkgroupKeySelect) )

        /// <summary>
        /// This Constraint is applicable when the secure operation is Hardware or Software.
        /// </summary>
        /// <param name="self">TrkSysSecureMultikeyDynamicTalkgroupKeySelect_A7918</param>
        /// <returns></returns>
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyDynamicTalkgroupKeySelect_A7918")]
        [ReferSet("SecureWide")]
        public static bool ConDynTlkGrpAndMultiKeyAndHWOrADPAndTrkSysTypeIsApco_External(INode self)
        {
            // Unlike the later AES-aware rules in this class, Software counts here without any
            // check of the AES algorithm flag.
            IRecord secWide = self.GetRecSetOfTopLevel("SecureWide")[0];
            IListField secOperation = secWide.GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            return (secOperation.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key||
                        secOperation.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key);
        }

        #endregion Item 4581369: Constraint to validate ConDynTlkGrpAndMultiKeyAndHWOrADPAndTrkSysTypeIsApco ( for(SecureMultikeyDynamicTalkgroupKeySelect) )

        #region Item 4426319：Constraint to validate ConDynTlkGrpKmfValid (for (KmfProfileRef)SecureMultikeyDynamicTalkgroupKeySelect)

        /// <summary>
        /// Constraint is used to validate Kmf Profile Reference for all type of keys(addtional key TLKGR)
        /// </summary>
        /// <param name="self">DynTlkGrpSecureMultikeyDynamicTalkgroupKeySelect_A7918/FailsoftSecureMultikeyFailsoftKeySelect_A8012/InterconnectSecureMultikeyInterconnectKeySelect_A8298/PatchSecureMultikeyPatchKeySelect_A8694/PrivateCallSecureMultikeyPrivateCallKeySelect_A8757/SystemWideSecureMultikeySystemWideKeySelect_A9253</param>
        /// <param name="refRecord"></param>
        /// <returns></returns>
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysSecureMultikeyDynamicTalkgroupKeySelect_A7918")]
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysSecureMultikeyFailsoftKeySelect_A8012")]
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysSecureMultikeyInterconnectKeySelect_A8298")]
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysSecureMultikeyPatchKeySelect_A8694")]
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysSecureMultikeyPrivateCallKeySelect_A8757")]
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysSecureMultikeySystemWideKeySelect_A9253")]
        [ReferSet("SecureWide")]
        [ReferSet("SecureKMFProfile")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool conReferedHWKeyValid(INode self,
            IRecord refRecord)
        {
            // Checks a candidate hardware key record for one of six key-select fields. It applies
            // only when the mobile key setup relies on ASTRO OTAR with hardware encryption.
            IRecord secWide = self.GetRecSetOfTopLevel("SecureWide")[0];
            IListField secOperation = secWide.GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            IBoolField otar = secWide.GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            IBoolField astroOtar = secWide.GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IBoolField sgAstroOtar = self.GetSibling("TrkSysSecureMultikeyASTROOTAR_A7494") as IBoolField;
            IRefField sgDataProfile = self.GetSibling("TrkSysGeneralDataProfileSelection_A19449") as IRefField;
            IRefField sgMuKmf = self.GetSibling("TrkSysSecureMultikeyKMFProfileIndex_A8382") as IRefField;

            // If any precondition is missing, the key choice is not checked and the result is
            // true. The preconditions are the system's mobile ASTRO OTAR flag, secure operation
            // Hardware, OTAR, secure-wide ASTRO OTAR, and data not disabled. Example: Software
            // secure operation always returns true here.
            if (sgAstroOtar.Value == false ||
                secOperation.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key ||
                otar.Value == false ||
                astroOtar.Value == false ||
                sgDataProfile.Value == TrkSysGeneralDataProfileSelection_A19449_Lov.ID_DATADISABLED.Key)
            {
                return true;
            }

            // An index that does not resolve to a valid record gets its own error, which is
            // checked before the null test on SelRecord.
            if (sgMuKmf.IsCurValueIsInvalidIndex)
            {
                self.SendInvalidError(CPSErrorCodes.TrkSysSecureMultikey_ReferedRecordIsNotValidRecord);
                return false;
            }

            IRecord refrenceKMFProfile = sgMuKmf.SelRecord;
            // Without a selected KMF profile there is no key list to search, so the field is
            // invalid.
            if (refrenceKMFProfile == null)
            {
                self.SendInvalidError(CPSErrorCodes.TrkSysSecureMultikey_ReferedRecordIsNotFoundKMFProfile);
                return false;
            }

            // The candidate key passes if any hardware key reference in the KMF profile's list
            // points to that very record. An empty list, or a list without it, ends in the error
            // below.
            foreach (var item in refrenceKMFProfile.GetRecSetByAbsOrRelPath("SecureHardwareEncryptionKeyReferencesList"))
            {
                IRefField keyRef = item.GetField("SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194") as IRefField;
                if (sgAstroOtar.Value == true && keyRef.SelRecord == refRecord)
                {
                    return true;
                }
            }
            self.SendInvalidError(CPSErrorCodes.TrkSysSecureMultikey_ValueIsNotSetForSecureHardwareEncryptionKeyId);
            return false;
        }

        /// <summary>
        /// Constraint is used to validate Kmf Profile Reference for all type of keys(addtional key TLKGR)
        /// </summary>
        /// <param name="self">DynTlkGrpSecureMultikeyDynamicTalkgroupKeySelect_A7918/FailsoftSecureMultikeyFailsoftKeySelect_A8012/InterconnectSecureMultikeyInterconnectKeySelect_A8298/PatchSecureMultikeyPatchKeySelect_A8694/PrivateCallSecureMultikeyPrivateCallKeySelect_A8757/SystemWideSecureMultikeySystemWideKeySelect_A9253</param>
        /// <param name="refRecord"></param>
        /// <returns></returns>
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysSecureMultikeyDynamicTalkgroupKeySelect_A7918")]
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysSecureMultikeyFailsoftKeySelect_A8012")]
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysSecureMultikeyInterconnectKeySelect_A8298")]
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysSecureMultikeyPatchKeySelect_A8694")]
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysSecureMultikeyPrivateCallKeySelect_A8757")]
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysSecureMultikeySystemWideKeySelect_A9253")]
        [ReferSet("SecureWide")]
        [ReferSet("SecureKMFProfile")]
        [ProductCPVersion(Version = "16.00.00-20.00.00")]
        public static bool conReferedHWKeyValid_7175(INode self,
            IRecord refRecord)
        {
            // Tagged "16.00.00-20.00.00". It reads the same fields as conReferedHWKeyValid, plus
            // the secure-wide AES algorithm flag.
            IRecord secWide = self.GetRecSetOfTopLevel("SecureWide")[0];
            IListField secOperation = secWide.GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            IBoolField otar = secWide.GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            IBoolField astroOtar = secWide.GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IBoolField sgAstroOtar = self.GetSibling("TrkSysSecureMultikeyASTROOTAR_A7494") as IBoolField;
            IRefField sgDataProfile = self.GetSibling("TrkSysGeneralDataProfileSelection_A19449") as IRefField;
            IRefField sgMuKmf = self.GetSibling("TrkSysSecureMultikeyKMFProfileIndex_A8382") as IRefField;
            IBoolField dataProfAesAlgorithm = secWide.GetField("SecureWideAESAlgorithmEnable_43201") as IBoolField;

            // The skip test now treats Software with AES on like Hardware. Example: Software with
            // AES off returns true without checking keys, while Software with AES on goes on to
            // the KMF profile search.
            if(sgAstroOtar.Value == false ||
                ((secOperation.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key) && 
                ((secOperation.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key) || (!dataProfAesAlgorithm.Value))) ||
                otar.Value == false ||
                astroOtar.Value == false ||
                sgDataProfile.Value == TrkSysGeneralDataProfileSelection_A19449_Lov.ID_DATADISABLED.Key)
            {
                return true;
            }

            if (sgMuKmf.IsCurValueIsInvalidIndex)
            {
                self.SendInvalidError(CPSErrorCodes.TrkSysSecureMultikey_ReferedRecordIsNotValidRecord);
                return false;
            }

            IRecord refrenceKMFProfile = sgMuKmf.SelRecord;
            if (refrenceKMFProfile == null)
            {
                self.SendInvalidError(CPSErrorCodes.TrkSysSecureMultikey_ReferedRecordIsNotFoundKMFProfile);
                return false;
            }

            // The search is the same as in the earlier version: a reference-equal match in the
            // hardware key reference list is required.
            foreach (var item in refrenceKMFProfile.GetRecSetByAbsOrRelPath("SecureHardwareEncryptionKeyReferencesList"))
            {
                IRefField keyRef = item.GetField("SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194") as IRefField;
                if (sgAstroOtar.Value == true && keyRef.SelRecord == refRecord)
                {
                    return true;
                }
            }
            self.SendInvalidError(CPSErrorCodes.TrkSysSecureMultikey_ValueIsNotSetForSecureHardwareEncryptionKeyId);
            return false;
        }

        /// <summary>
        /// Constraint is used to validate Kmf Profile Reference for all type of keys(addtional key TLKGR)
        /// </summary>
        /// <param name="self">DynTlkGrpSecureMultikeyDynamicTalkgroupKeySelect_A7918/FailsoftSecureMultikeyFailsoftKeySelect_A8012/InterconnectSecureMultikeyInterconnectKeySelect_A8298/PatchSecureMultikeyPatchKeySelect_A8694/PrivateCallSecureMultikeyPrivateCallKeySelect_A8757/SystemWideSecureMultikeySystemWideKeySelect_A9253</param>
        /// <param name="refRecord"></param>
        /// <returns></returns>
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysSecureMultikeyDynamicTalkgroupKeySelect_A7918")]
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysSecureMultikeyFailsoftKeySelect_A8012")]
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysSecureMultikeyInterconnectKeySelect_A8298")]
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysSecureMultikeyPatchKeySelect_A8694")]
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysSecureMultikeyPrivateCallKeySelect_A8757")]
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysSecureMultikeySystemWideKeySelect_A9253")]
        [ReferSet("SecureWide")]
        [ReferSet("SecureKMFProfile")]
        [ProductCPVersion(Version = "20.00.00")]
        public static bool conReferedHWKeyValid_20192(INode self, IRecord refRecord)
        {
            // Tagged "20.00.00". It keeps the AES-aware skip test of conReferedHWKeyValid_7175 and
            // adds an exemption based on the selected KMF profile.
            IRecord secWide = self.GetRecSetOfTopLevel("SecureWide")[0];
            IListField secOperation = secWide.GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            IBoolField otar = secWide.GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            IBoolField astroOtar = secWide.GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IBoolField sgAstroOtar = self.GetSibling("TrkSysSecureMultikeyASTROOTAR_A7494") as IBoolField;
            IRefField sgDataProfile = self.GetSibling("TrkSysGeneralDataProfileSelection_A19449") as IRefField;
            IRefField sgMuKmf = self.GetSibling("TrkSysSecureMultikeyKMFProfileIndex_A8382") as IRefField;
            IBoolField dataProfAesAlgorithm = secWide.GetField("SecureWideAESAlgorithmEnable_43201") as IBoolField;

            if (sgAstroOtar.Value == false ||
                ((secOperation.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key) &&
                ((secOperation.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key) || (!dataProfAesAlgorithm.Value))) ||
                otar.Value == false ||
                astroOtar.Value == false ||
                sgDataProfile.Value == TrkSysGeneralDataProfileSelection_A19449_Lov.ID_DATADISABLED.Key)
            {
                return true;
            }

            if (sgMuKmf.IsCurValueIsInvalidIndex)
            {
                self.SendInvalidError(CPSErrorCodes.TrkSysSecureMultikey_ReferedRecordIsNotValidRecord);
                return false;
            }

            IRecord refrenceKMFProfile = sgMuKmf.SelRecord;
            if (refrenceKMFProfile == null)
            {
                self.SendInvalidError(CPSErrorCodes.TrkSysSecureMultikey_ReferedRecordIsNotFoundKMFProfile);
                return false;
            }
            // When the KMF reference does not hold its prepend value, a KMF profile whose
            // independent key list flag is both true and applicable accepts any key without the
            // list search.
            if(!sgMuKmf.IsValuePrepend)
            {
                // The flag is read with GetChild on the KMF profile record. The cast assumes that
                // this child is a boolean field.
                IBoolField independentKeyBool = (sgMuKmf.SelRecord.GetChild("SecKmfProfGenIndependentKeyList_43597") as IBoolField);
                if (independentKeyBool.Value && independentKeyBool.Applicable)
                {
                    return true;
                }
            }
            
            // Profiles without that exemption fall back to the reference-equal search through the
            // hardware key reference list.
            foreach (var item in refrenceKMFProfile.GetRecSetByAbsOrRelPath("SecureHardwareEncryptionKeyReferencesList"))
            {
                IRefField keyRef = item.GetField("SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194") as IRefField;
                if (sgAstroOtar.Value == true && keyRef.SelRecord == refRecord)
                {
                    return true;
                }
            }
            self.SendInvalidError(CPSErrorCodes.TrkSysSecureMultikey_ValueIsNotSetForSecureHardwareEncryptionKeyId);
            return false;
        }
        #endregion Item 4426319：Constraint to validate ConDynTlkGrpKmfValid (for (KmfProfileRef)SecureMultikeyDynamicTalkgroupKeySelect)

        #region Item 4465355：Constraint to validate ConDynTlkGrpSecureClearStrapping (for(ClearStrap)SecureMultikeyDynamicTalkgroupKeySelect)
        #region Item 4236255 : ConDynTlkGrpSecureClearStrapping ==> ConValidConstraintForKMFProfileIndex
        /// <summary>
        /// This constraint is invalid when the selected data profile is a Trunking, TrunkingBroadBand or BroadbandOnly profile,
        /// the mobile key ASTRO OTAR is enabled and the data transport KMF IP address of the selected KMF profile is zero.
        /// </summary>
        /// <param name="self">TrkSysSecureMultikeyKMFProfileIndex_A8382</param>
        /// <param name="refRecord">The selected KMF profile record</param>
        /// <returns></returns>
        [HostNode(ValidateEvents.VALID_RECORD, "TrkSysSecureMultikeyKMFProfileIndex_A8382")]
        [ReferSet("DataProfiles")]
        [ReferSet("SecureKMFProfile")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConValidConstraintForKMFProfileIndex(INode self,
           IRecord refRecord)
        {
            var muKMFProfSelf = self.GetSibling("TrkSysSecureMultikeyKMFProfileIndex_A8382");
            // The data transport KMF address is read from the candidate KMF profile record.
            IStrField datatransport_addr = (refRecord.GetField("SecKmfProfDataTransportKMFIPAddress_A8375") as IStrField);
            IRecord dataProfile = (self.GetSibling("TrkSysGeneralDataProfileSelection_A19449") as IRefField).SelRecord;
            // With no data profile selected, the KMF profile choice is always accepted.
            if (dataProfile == null)
            {
                return true;
            }
            IListField dataType = (dataProfile.GetField("DataProfGeneralDataProfileType_A21320") as IListField);
            IBoolField trkSecureMultikeyAstorOtar = self.GetSibling("TrkSysSecureMultikeyASTROOTAR_A7494") as IBoolField;
            // The profile is rejected only when the data profile is of type Trunking, Trunking
            // with broadband, or broadband only, the candidate's data transport address counts as
            // zero for ConstraintUtility.IPAddressIsNotZero, and mobile ASTRO OTAR is on. Example:
            // a zero address with OTAR off passes.
            if (dataProfile != null &&
                (dataType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key
                || dataType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key
                || dataType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key)
                &&
                (refRecord != null
                && (!ConstraintUtility.IPAddressIsNotZero(datatransport_addr.Value)
                && trkSecureMultikeyAstorOtar.Value == true))
                )
            {
                self.SendInvalidError(CPSErrorCodes.TrkSysSecureMultikey_KeyIDIsNotValid);
                return false;
            }
            return true;
        }
        #endregion
        #endregion Item 4465355：Constraint to validate ConDynTlkGrpSecureClearStrapping (for(ClearStrap)SecureMultikeyDynamicTalkgroupKeySelect)

        #endregion US4660635 - Dynamic Talkgroup Key Select

        #region Item 5017064: conLocationOnPTTValid
        [HostNode(ValidateEvents.VALID, "TrkSysFeatureLocationOnPTT_43026")]
        [ReferSet("DataProfiles")]
        public static bool conLocationOnPTTValid(INode self)
        {
            // The flag starts false, so every path that does not set it ends in the error below.
            bool isValide = false;
            IBoolField locationOnPTTField = self as IBoolField;
            IRefField selectedDataProfile = self.GetSibling("TrkSysGeneralDataProfileSelection_A19449") as IRefField;

            // A location-on-PTT value of off is always valid.
            if (!locationOnPTTField.Value)
            {
                isValide = true;
            }
            else
            {
                // When location on PTT is on, the selected data profile must use the enhanced
                // server ARS mode. With no profile selected, the value is invalid.
                if (selectedDataProfile.SelRecord != null &&
                        (selectedDataProfile.SelRecord.GetField("DataProfFeaturesARSMode_A7465") as IListField).Value == DataProfFeaturesARSMode_A7465_Lov.ID_ENHANCEDSERVER.Key)
                {
                    isValide = true;
                }
            }
            if (!isValide)
            {
                // The error is sent once, after both branches have been decided. The method then
                // returns the same flag.
                self.SendInvalidError(CPSErrorCodes.LOCATION_SERVER_DISABLE_LOCATION_ON_PTT);
            }

            return isValide;
        }

        #endregion

        #region US US5685704
        #region Items 5569836-5569832-5569834-5569830-5569829: Constraint to Validate ConHWOrADPAndTrkSysTypeApco(for 5569834-5569832-5569830-5569829) ( for(Failsoft-InterconnectKey-PatchKey-PrivateCallKey)--HardwareEncryptionKeyId_A43712 )
        /// <summary>
        /// Tagged "-17.00.00". The four key-select fields are applicable when either the SmartZone
        /// or the SmartNet option of the first VirtualRadioOptions record is on.
        /// </summary>
        [ProductCPVersion(Version = "-17.00.00")]
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyFailsoftKeySelect_A8012")]
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyInterconnectKeySelect_A8298")]
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyPatchKeySelect_A8694")]
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyPrivateCallKeySelect_A8757")]
        [ReferSet("VirtualRadioOptions")]
        public static bool ConHWOrADPAndTrkSysTypeApco_Radio(INode self)
        {
            IRecord virtualRadioOptions = self.GetRecSetOfTopLevel("VirtualRadioOptions")[0];
            IBoolField encSmartZone = virtualRadioOptions.GetField("RadInfoLabtoolH38G51Smartzone_A8185") as IBoolField;
            IBoolField encSmartNet = virtualRadioOptions.GetField("RadInfoLabtoolH37G50Smartnet_A8184") as IBoolField;

            return (encSmartZone.Value || encSmartNet.Value);
        }
        #endregion
        #region Item 5569835-5569833-5569831-5569830-5569829: Constraint to Validate ConHWOrADPAndTrkSysTypeApco(for 5569831-5569833-5569831-5569830-5569829) ( for(Failsoft-InterconnectKey-PatchKey-PrivateCallKey)--HardwareEncryptionKeyId_A43712 )
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyFailsoftKeySelect_A8012")]
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyInterconnectKeySelect_A8298")]
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyPatchKeySelect_A8694")]
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyPrivateCallKeySelect_A8757")]
        [ReferSet("SecureWide")]
        public static bool ConHWOrADPAndTrkSysTypeApco_SecureWide(INode self)
        {
            // Carries no version tag and serves the same four key-select fields as
            // ConHWOrADPAndTrkSysTypeApco_Radio. Applicability requires secure operation Hardware
            // or Software, without any AES condition.
            IRecord secWide = self.GetRecSetOfTopLevel("SecureWide")[0];
            IListField secWideGeneralSecureOperation_A9067 = secWide.GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            return (secWideGeneralSecureOperation_A9067.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key ||
                      secWideGeneralSecureOperation_A9067.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key);
        }
        #endregion
        #region Item 5569843-5569841-5569839-5569837-5569828: Constraint to Validate ConHWOrADPAndTrkSysTypeApco(for 5569841-5569839-5569837-5569828) ( for(Failsoft-InterconnectKey-PatchKey-PrivateCallKey)--SecureClearStrap_43336 )
        [ProductCPVersion(Version = "17.00.00")]
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyFailsoftSecureClearStrapping_43479")]
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyPrivateCallSecureClearStrapping_43477")]
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyInterconnectSecureClearStrapping_43478")]
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyDynamicSecureClearStrapping_43489")]
        [ReferSet("SecureWide")]
        public static bool ConHWOrADPAndTrkSysTypeApco_SecureWideForSecureClearStrapping(INode self)
        {
            // The clear strapping fields reuse the secure-operation rule, so any future change to
            // it affects both groups of fields.
            return ConHWOrADPAndTrkSysTypeApco_SecureWide(self);
        }
        #endregion
        #region Item 5874140-5874141-5874142: Constraint to Validate ConHWOrADPAndTrkSysTypeApco(for 5874140-5874141-5874142) ( for VirtualPartnerKeySelect_A43669-VirtualPartnerSecureClearStrapping_43670-InterconnectKey_A43663 )
        /// <summary>
        /// The constraint is the same as Failsoft. So reuse it.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [ProductCPVersion(Version = "20.00.00")]
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyVirtualPartnerKeySelect_A43669")]
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyVirtualPartnerSecureClearStrapping_A43670")]
        [ReferSet("SecureWide")]
        public static bool ConHWOrADPAndTrkSysTypeApco_SecureWideVirtualPartner(INode self)
        {
            // The virtual partner key and clear strapping fields share the same secure-operation
            // rule through this wrapper.
            return ConHWOrADPAndTrkSysTypeApco_SecureWide(self);
        }
        #endregion
        #endregion
        #region Item 5343618: Constraint to validate ConTrkSysTypeIIAndSecTypeIsHW ( for(SystemWideSecureMultikeySystemWideKeySelect_A9253) )
        /// <summary>
        /// This Constraint is applicable when SmartZone or SmartNet is enabled in the virtual radio options
        /// and the secure operation is Hardware.
        /// </summary>
        /// <param name="self">TrkSysSecureMultikeySystemWideKeySelect_A9253</param>
        /// <returns></returns>
        [ProductCPVersion(Version = "14.00.00")]
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeySystemWideKeySelect_A9253")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("SecureWide")]
        public static bool ConTrkSysTypeIIAndSecTypeIsHW_7155(INode self)
        {
            IRecord virtualRadioOptions = self.GetRecSetOfTopLevel("VirtualRadioOptions")[0];
            IBoolField encSmartZone = virtualRadioOptions.GetField("RadInfoLabtoolH38G51Smartzone_A8185") as IBoolField;
            IBoolField encSmartNet = virtualRadioOptions.GetField("RadInfoLabtoolH37G50Smartnet_A8184") as IBoolField;
            // If neither SmartZone nor SmartNet is on, the field is hidden and SecureWide is never
            // read.
            if (!encSmartZone.Value && !encSmartNet.Value)
            {
                return false;
            }
            IRecord secWide = self.GetRecSetOfTopLevel("SecureWide")[0];
            // With one of the options on, the system-wide key select is applicable only for
            // Hardware secure operation.
            return ((secWide.GetField("SecWideGeneralSecureOperation_A9067") as IListField).Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key);
        }
        #endregion
        #region Item 5553163 : ConDependOnTrkAstroOtar_External

        /// <summary>
        /// If >>Mobile key: Security Operation<< =  >>Hardware<< ,>>ASTRO OTAR Enable<< is enable and >> Mobile Key: Over-the-aire Transmit<< is enable, then >>MOBILE KEYS: Secure Over-the-Air Rekeying (OTAR) (ASTRO OTAR) <<in >>Mobile Key ASTRO25 Trunking<<  shall visibility set to true else set visibility to false 
        /// </summary>
        /// <param name="self">TrkSysSecureMultikeyASTROOTAR_A7494</param>
        /// <returns></returns>
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyKMFProfileIndex_A8382")]
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyOTARTx_A8676")]
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyASTROOTAR_A7494")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool ConDependOnTrkAstroOtar_External(INode self)
        {
            IRecord secWide = self.GetRecSetOfTopLevel("SecureWide")[0];
            IListField secOperation = secWide.GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            // This reads the secure-wide ASTRO OTAR enable flag, not the system's own
            // TrkSysSecureMultikeyASTROOTAR_A7494 sibling, even though that field is one of the
            // three hosts.
            IBoolField sgAstroOtar = secWide.GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IBoolField otar = secWide.GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            // All three hosts become applicable together, only when secure operation is Hardware
            // and both OTAR flags are on.
            return ((secOperation.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key) && (sgAstroOtar.Value == true) && (otar.Value == true));
        }

        /// <summary>
        /// If >>Mobile key: Security Operation<< =  >>Hardware or Software<<,>>ASTRO OTAR Enable<< is enable and >> Mobile Key: Over-the-aire Transmit<< is enable, then >>MOBILE KEYS: Secure Over-the-Air Rekeying (OTAR) (ASTRO OTAR) <<in >>Mobile Key ASTRO25 Trunking<<  shall visibility set to true else set visibility to false 
        /// </summary>
        /// <param name="self">TrkSysSecureMultikeyASTROOTAR_A7494</param>
        /// <returns></returns>
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyKMFProfileIndex_A8382")]
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyOTARTx_A8676")]
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyASTROOTAR_A7494")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConDependOnTrkAstroOtar_External_7175(INode self)
        {
            IRecord secWide = self.GetRecSetOfTopLevel("SecureWide")[0];
            IListField secOperation = secWide.GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            IBoolField sgAstroOtar = secWide.GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IBoolField otar = secWide.GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            IBoolField dataProfAesAlgorithm = secWide.GetField("SecureWideAESAlgorithmEnable_43201") as IBoolField;
            // Tagged "16.00.00". Software secure operation also qualifies when the AES algorithm
            // flag is on. Example: Software with AES off and both OTAR flags on hides the three
            // fields.
            return ((secOperation.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key ||
                ((secOperation.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key) && (dataProfAesAlgorithm.Value)))
                && (sgAstroOtar.Value == true) && (otar.Value == true));
        }
        #endregion

        #region item 5543537 : conTrkSysSecureMultikeyAutoKeyIDRx
        /// <summary>
        /// This constraint is used to verify if the AutoKeyIDRx StateListField can be visible
        /// If >>Security Operation<< is marked Disable,
        /// >>SW Auto Key ID Rx<< shall visibility set to Hide/“False”      
        /// </summary>
        /// <param name="self">TrkSysSecureMultikeyAutoKeyIDRx_A43185</param>
        /// <returns></returns>
        [ProductCPVersion(Version = "16.00.00")]
        [HostNode(ValidateEvents.APPLICABLE, "TrkSysSecureMultikeyAutoKeyIDRx_A43185")]
        [ReferSet("SecureWide")]
        public static bool conTrkSysSecureMultikeyAutoKeyIDRx(INode self)
        {
            IRecord secWide = self.GetRecSetOfTopLevel("SecureWide")[0];
            IListField secOperation = secWide.GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            // Only the Disabled secure operation hides the field. Hardware, Software or any other
            // value keeps it applicable.
            if (secOperation.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region US6014536_R2.24 Secure Clear Strapping - Site - ASTRO25:TrkSite
        #region Item 5776742-5776739-5776737-5776744-5776741: Constraint to validate ConSiteAliasInvalidWhenEnabledAndInapplicable ( for(SiteAlias)vTrkSysSiteAliasSiteAliasEnable_A9148)
        /// <summary>
        /// This constraint is used to verify ConSiteAliasInvalidWhenEnabledAndInapplicable
        /// 
        /// If 'TrkSysSiteAliasSiteAliasEnable_A9148' == Enable and 'Coverage Type' is not selected as Wide Area Local Site and Intra-Wide Area roaming
        ///     -------> 'TrkSysSiteAliasSiteAliasEnable' together with a clear error message in Error Tab should be marked invalid with Save Blocked
        /// 
        /// </summary>
        /// <param name="self">Tip-ASTRO25:TrkSite->SiteAlias->SiteAliasEnable_A9148</param>
        /// <returns></returns>
        [HostNode(ValidateEvents.VALID, "TrkSysSiteAliasSiteAliasEnable_A9148")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        public static bool ConSiteAliasInvalidWhenEnabledAndInapplicable(INode self)
        {
            // With no fixed network equipment selected, the site alias flag is always valid.
            IRecord fne = (self.GetSibling("TrkSysFixedNetworkEquipment_42165") as IRefField).SelRecord;
            if (fne == null)
            {
                return true;
            }

            IListField trkSysGeneralCoverageType_A7782 = fne.GetField("TrkSysGeneralCoverageType_A7782") as IListField;
            // An enabled site alias fails when the coverage type is outside the same four values
            // that ConTrkSysIfAmssIsSmartZone uses for this field's applicability. Example: site
            // alias on with coverage disabled gives the error, and site alias off is never flagged
            // here.
            if ((self as IBoolField).Value &&
                trkSysGeneralCoverageType_A7782.Value != TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONE_1.Key &&
                trkSysGeneralCoverageType_A7782.Value != TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONEOMNILINK.Key &&
                trkSysGeneralCoverageType_A7782.Value != TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key &&
                trkSysGeneralCoverageType_A7782.Value != TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key)
            {
                self.SendInvalidError(CPSErrorCodes.ASTRO25TrunkingSystem_External_ConSiteAliasInvalidWhenEnabledAndInapplicable);
                return false;
            }

            return true;
        }
        #endregion
        #endregion US6014536
    }
}
