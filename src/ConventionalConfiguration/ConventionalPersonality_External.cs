/*
 * Validation and applicability rules for an ASTRO conventional personality. Each rule is a static
 * method that a host-node attribute binds to one field, and refer-set attributes name the record
 * sets it reads. Each validator takes the node being checked (self) and the proposed value or
 * selected record. It walks sibling fields and referenced records through INodePath and
 * IRefField.SelRecord. To reject, it calls self.SendInvalidError with a CPSErrorCodes value and
 * then returns false. Several methods are bound to the same field and differ only in their
 * ProductCPVersionAttribute string and in the extra checks they add.
 */
using System;
using ASTRO.RadioFeatures.Constraints.Utility;
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
    [BL.Core.Interface.ConstraintSettingClassAttribute("ASTROConvPersonality", BL.Core.Interface.ConstraintLevel.APPLICATION_LEVEL)]
    public static partial class ConventionalPersonality_External
    {
        /// <summary>
        /// Validates a proposed incident signaling type, tagged with the "-12.00.00" version
        /// string. It checks only the ASTRO system through IsSystemNoneOrNotDVRS. The "12.00.00"
        /// variant below adds a data-profile check before that test.
        /// </summary>
        [BL.Core.Interface.HostNodeAttribute("Valid_ItemValue", "ConPerFeatureIncidentSignalingType_A41507")]
        [BL.Core.Interface.ReferSetAttribute("ConventionalSystem")]
        [BL.Core.Interface.ReferSetAttribute("DataProfiles")]
        [ProductCPVersionAttribute(Version = "-12.00.00")]
        public static bool ConIncidentSignalingTypeIsValid(INode self, String value)
        {
            // Disabled is accepted before any referenced record is read, so turning the feature
            // off can never be blocked.
            if (value == ConPerFeatureIncidentSignalingType_A41507_Lov.ID_DISABLED.Key)
            {
                return true;
            }
            else if (value == ConPerFeatureIncidentSignalingType_A41507_Lov.ID_TACTICALPUBLICSAFETY.Key || value == ConPerFeatureIncidentSignalingType_A41507_Lov.ID_PERSONNELACCOUNTABILITY.Key)
            {
                // Only these two incident types depend on the system. They pass when
                // IsSystemNoneOrNotDVRS returns true and are rejected with the DVRS system error
                // otherwise.
                if (IsSystemNoneOrNotDVRS(self))
                {
                    return true;
                }
                self.SendInvalidError(CPSErrorCodes.ERR_INCIDENTSIGNALINGSYSTEMTYPEDVRSASTROSYSTEM);
                return false;
            }
            // Any other list value is accepted without further checks.
            return true;
        }


        /// <summary>
        /// Same rule as ConIncidentSignalingTypeIsValid, tagged "12.00.00". For every value except
        /// disabled it first rejects a system whose data profile is broadband, and only then
        /// applies the DVRS test to the two incident types.
        /// </summary>
        [BL.Core.Interface.HostNodeAttribute("Valid_ItemValue", "ConPerFeatureIncidentSignalingType_A41507")]
        [BL.Core.Interface.ReferSetAttribute("ConventionalSystem")]
        [BL.Core.Interface.ReferSetAttribute("DataProfiles")]
        [ProductCPVersionAttribute(Version = "12.00.00")]
        public static bool ConIncidentSignalingTypeIsValid_7145(INode self, String value)
        {
            if (value == ConPerFeatureIncidentSignalingType_A41507_Lov.ID_DISABLED.Key)
            {
                return true;
            }

            // The data-profile check follows this personality's ASTRO system reference. When no
            // system is selected, or the system has no data profile selected, the check is skipped
            // and only the incident-type test below applies.
            IRecord tRecord = (self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField).SelRecord;
            if (tRecord != null)
            {
                IRecord dRecord = (((INodePath)tRecord).GetField("CnvSysGeneralDataProfileSelection_A13266") as IRefField).SelRecord;
                if (dRecord != null)
                {
                    IListField dp = ((INodePath)dRecord).GetField("DataProfGeneralDataProfileType_A21320") as IListField;
                    // A conventional-broadband or broadband-only profile rejects any enabled
                    // value, including list values other than the two incident types. Those values
                    // would otherwise pass at the final return.
                    if (dp.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key || dp.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key)
                    {
                        self.SendInvalidError(CPSErrorCodes.ERR_CNVINCIDENTTYPENOTSUPPLIEDWITHDATAPROFILE);
                        return false;
                    }
                }
            }

            if (value == ConPerFeatureIncidentSignalingType_A41507_Lov.ID_TACTICALPUBLICSAFETY.Key || value == ConPerFeatureIncidentSignalingType_A41507_Lov.ID_PERSONNELACCOUNTABILITY.Key)
            {
                if (IsSystemNoneOrNotDVRS(self))
                {
                    return true;
                }
                self.SendInvalidError(CPSErrorCodes.ERR_INCIDENTSIGNALINGSYSTEMTYPEDVRSASTROSYSTEM);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Applicability rule for the RF modem field. The field stays applicable whenever its
        /// current value is not disabled. Only a disabled value makes applicability depend on
        /// IsASTROSingalTypeANDRSIDualRadioDVRSRFNotCapable.
        /// </summary>
        [BL.Core.Interface.HostNodeAttribute("Applicable", "CnvPerFeatureRFModem_42485")]
        [BL.Core.Interface.ReferSetAttribute("DVRSWide", Optional = true)]
        [BL.Core.Interface.ReferSetAttribute("RadioWide")]
        [BL.Core.Interface.ReferSetAttribute("ConventionalSystem", Optional = true)]
        public static Boolean ConCnvPerRFModemApp(INode self)
        {

            // Reads the field's own current value, so self must be a list field here.
            if ((self as IListField).Value != CnvPerFeatureRFModem_42485_Lov.ID_DISABLED.Key)
            {
                return true;
            }
            else
            {
                // With the modem disabled, the helper's result decides whether the field is shown
                // at all.
                return IsASTROSingalTypeANDRSIDualRadioDVRSRFNotCapable(self);
            }

        }

        /// <summary>
        /// Validates a proposed RF modem value under the "-14.00.00" tag. Disabled always passes.
        /// Any other value passes only when IsASTROSingalTypeANDRSIDualRadioDVRSRFNotCapable
        /// returns true, and is otherwise rejected with ERR_INVALIDRFMODEMENABLED.
        /// </summary>
        [BL.Core.Interface.HostNodeAttribute("Valid_ItemValue", "CnvPerFeatureRFModem_42485")]
        [BL.Core.Interface.ReferSetAttribute("DVRSWide", Optional = true)]
        [BL.Core.Interface.ReferSetAttribute("RadioWide")]
        [BL.Core.Interface.ReferSetAttribute("ConventionalSystem", Optional = true)]
        [ProductCPVersionAttribute(Version = "-14.00.00")]
        public static Boolean ConCnvPerRFModemValid(INode self, String value)
        {
            // this must never fail, and if the value is that of disabled, there is nothing to worry about id dual transmit capability
            if (value == CnvPerFeatureRFModem_42485_Lov.ID_DISABLED.Key)
            {
                return true;
            }

            // Uses the same helper as the applicability rule, so a value that passes validation
            // can still be hidden when the helper returns false.
            if (IsASTROSingalTypeANDRSIDualRadioDVRSRFNotCapable(self))
            {
                return true;
            }
            else
            {
                self.SendInvalidError(CPSErrorCodes.ERR_INVALIDRFMODEMENABLED);
                return false;
            }
        }

        /// <summary>
        /// Variant tagged "14.00.00-14.01.00". It also references VirtualRadioModel so that it can
        /// read the model option record. Apart from the model check it matches
        /// ConCnvPerRFModemValid.
        /// </summary>
        [BL.Core.Interface.HostNodeAttribute("Valid_ItemValue", "CnvPerFeatureRFModem_42485")]
        [BL.Core.Interface.ReferSetAttribute("DVRSWide", Optional = true)]
        [BL.Core.Interface.ReferSetAttribute("VirtualRadioModel")]
        [BL.Core.Interface.ReferSetAttribute("RadioWide")]
        [BL.Core.Interface.ReferSetAttribute("ConventionalSystem", Optional = true)]
        [ProductCPVersionAttribute(Version = "14.00.00-14.01.00")]
        public static Boolean ConCnvPerRFModemValid_R1400(INode self, String value)
        {
            // If model is Freon then exit
            if (ASTRO.RadioFeatures.Utility.UtilityMack.IsFreon(((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioModel")))
            {
                // For a model that UtilityMack.IsFreon reports, every value is accepted, including
                // enabled values the helper would reject.
                return true;
            }

            // this must never fail, and if the value is that of disabled, there is nothing to worry about id dual transmit capability
            if (value == CnvPerFeatureRFModem_42485_Lov.ID_DISABLED.Key)
            {
                return true;
            }

            if (IsASTROSingalTypeANDRSIDualRadioDVRSRFNotCapable(self))
            {
                return true;
            }
            else
            {
                self.SendInvalidError(CPSErrorCodes.ERR_INVALIDRFMODEMENABLED);
                return false;
            }
        }

        /// <summary>
        /// Variant tagged "14.01.00". It has the same logic as ConCnvPerRFModemValid, with no model
        /// check.
        /// </summary>
        [BL.Core.Interface.HostNodeAttribute("Valid_ItemValue", "CnvPerFeatureRFModem_42485")]
        [BL.Core.Interface.ReferSetAttribute("DVRSWide", Optional = true)]
        [BL.Core.Interface.ReferSetAttribute("RadioWide")]
        [BL.Core.Interface.ReferSetAttribute("ConventionalSystem", Optional = true)]
        [ProductCPVersionAttribute(Version = "14.01.00")]
        public static Boolean ConCnvPerRFModemValid_R1401(INode self, String value)
        {
            // this must never fail, and if the value is that of disabled, there is nothing to worry about id dual transmit capability
            if (value == CnvPerFeatureRFModem_42485_Lov.ID_DISABLED.Key)
            {
                return true;
            }

            if (IsASTROSingalTypeANDRSIDualRadioDVRSRFNotCapable(self))
            {
                return true;
            }
            else
            {
                self.SendInvalidError(CPSErrorCodes.ERR_INVALIDRFMODEMENABLED);
                return false;
            }
        }

        //Congfig LovType Dependent Constraint
        [BL.Core.Interface.HostNodeAttribute("Valid_ItemValue", "ConPerFeatureIncidentSignalingType_A41507")]
        [BL.Core.Interface.ReferSetAttribute("SecureWide")]
        public static bool ConIncidentSignalingTypeIsValid_SecureWide(INode self, String value)
        {
            // Incident signaling rule that depends on secure settings and carries no version tag.
            // Disabled and personnel accountability pass unconditionally here, because only
            // tactical public safety depends on secure strapping.
            if (value == ConPerFeatureIncidentSignalingType_A41507_Lov.ID_DISABLED.Key ||
                value == ConPerFeatureIncidentSignalingType_A41507_Lov.ID_PERSONNELACCOUNTABILITY.Key)
            {
                return true;
            }
            else if (value == ConPerFeatureIncidentSignalingType_A41507_Lov.ID_TACTICALPUBLICSAFETY.Key)
            {
                // Reads the secure operation setting from the first record of the top-level
                // SecureWide set, so that set must hold at least one record. The strapping comes
                // from this personality.
                IListField enableDisable = ((((INodePath)self).GetRecSetOfTopLevel("SecureWide"))[0] as INodePath).GetField("SecWideGeneralSecureOperation_A9067") as IListField;
                IListField secondClearSecure = self.GetSibling("CnvPerSecureSecureClearStrapping1_A9090") as IListField;

                // Tactical public safety is allowed when secure operation is disabled for the
                // whole radio or this personality straps its second position to clear. Otherwise
                // it is rejected with ERR_INCIDENTREQUIRESCLEARSECONDSECURESTRAPPING.
                if (enableDisable.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key || secondClearSecure.Value == CnvPerSecureSecureClearStrapping1_A9090_Lov.ID_CLEAR.Key)
                {
                    return true;
                }

                self.SendInvalidError(CPSErrorCodes.ERR_INCIDENTREQUIRESCLEARSECONDSECURESTRAPPING);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rejects every scan list selection, whatever the record, while IsRSISystemEnabled reports
        /// true for this personality.
        /// </summary>
        [BL.Core.Interface.HostNodeAttribute("Valid_Record", "CnvPerLabtoolScanListSelection_A9054")]
        [BL.Core.Interface.ReferSetAttribute("ConventionalSystem")]
        public static bool ConIsCnvPerScanRecRefSelectionValid_RSI(INode self, IRecord record)
        {

            if (IsRSISystemEnabled(self))
            {
                self.SendInvalidError(CPSErrorCodes.ERR_CNVPERSCANRSIENABLED);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Scan list selection rule tagged "-15.00.00". It applies three checks in order: mixed
        /// vote scan against scan type, an LTE interfering-frequency flag against a broadband data
        /// profile, and the profile of the designated data member's channel. The first failing
        /// check reports its error and returns false.
        /// </summary>
        [BL.Core.Interface.HostNodeAttribute("Valid_Record", "CnvPerLabtoolScanListSelection_A9054")]
        [BL.Core.Interface.ReferSetAttribute("ScanList")]
        [BL.Core.Interface.ReferSetAttribute("ScanMemberList")]
        [BL.Core.Interface.ReferSetAttribute("DataProfiles")]
        [BL.Core.Interface.ReferSetAttribute("ConventionalSystem")]
        [BL.Core.Interface.ReferSetAttribute("Zones")]
        [BL.Core.Interface.ReferSetAttribute("Channel")]
        [BL.Core.Interface.ConsExceptionAttribute(Source = BL.Core.Interface.ConsExceptionType.ConventionalPersonalityLabtoolLevel)]
        [ProductCPVersionAttribute(Version = "-15.00.00")]
        public static bool ConIsCnvPerScanRecRefSelectionValid(INode self, IRecord record)
        {
            // With mixed vote scan enabled on this personality, only a conventional scan list may
            // be selected.
            if ((self.GetSibling("CnvPerFeaturesMixedVoteScanEnable_A38723") as IBoolField).Value == true)
            {
                if (((record as INodePath).GetField("ScanLstGeneralScanType_A9058") as IListField).Value !=
                    ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_RADIOSETTINGS_ALLCHANMIXEDVOTESCAN_PERSONALTIES_CONFIGURATION);
                    return false;
                }
            }

            // The ASTRO system is optional. systemType stays null when no system is selected, and
            // the later conditions test system != null before reading systemType.Value so the null
            // is never dereferenced.
            IListField voiceSignalType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            IRecord system = (self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField).SelRecord as IRecord;
            IListField systemType = null;
            if (system != null)
            {
                systemType = ((INodePath)system).GetField("CnvSysGeneralSystemType_A13262") as IListField;
            }
            IRecord currrec = record;
         
            // Applies only to an ASTRO-voice personality whose selected system has type ASTRO.
            // With a conventional-broadband or broadband-LTE data profile, a scan list that has
            // its LTE interfering frequency flag set is rejected.
            if (voiceSignalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key && system != null && systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key)
            {
                IRecord profile = (((INodePath)system).GetField("CnvSysGeneralDataProfileSelection_A13266") as IRefField).SelRecord;

                if (profile != null && ConstraintUtility.IsDataProfileCnvBrdOrBrdLTE(profile))
                {
                    IBoolField LabtoolScanLTEInterferingFreqPresent = ((INodePath)currrec).GetField("ScanLstLabtoolLTEInterferingFreqPresent_A42197") as IBoolField;
                    if (currrec != null && LabtoolScanLTEInterferingFreqPresent.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.ERR_DATAPROFILE_NOT_SUPPORTED);
                        return false;
                    }
                }
            }

            // When this personality allows interference frequencies, the code follows the scan
            // list's designated data member to its channel. This happens only when the designated
            // data Tx/Rx type is fixed. A missing member or channel ends the walk and the
            // selection passes.
            if ((self.GetSibling("CnvPerConventionalChannelOptionsInterferenceFreqAllowed_A42257") as IBoolField).Value)
            {
                IListField chOption = (currrec as INodePath).GetField("ScanLstGeneralDesignatedDataTxRxType_A21525") as IListField;
                if (currrec != null && chOption.Value == ScanLstGeneralDesignatedDataTxRxType_A21525_Lov.ID_FIXED.Key)
                {
                    IRecord designatedMember = ((currrec as INodePath).GetField("ScanLstGeneralDesignatedDataMember_A7829") as IRefField).SelRecord;
                    if (designatedMember != null)
                    {
                        IRecord channel = ((designatedMember as INodePath).GetField("ScanLstScanListChannel_A7620") as IRefField).SelRecord;
                        if (channel != null)
                        {
                            IListField channelType = (channel as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField;
                            IRefField personality = (channel as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;

                            // A designated channel that is not conventional, or whose personality
                            // reference points at a refer set other than ASTROConvPersonality,
                            // accepts the selection at once.
                            if (channelType.Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key || personality.CurReferSetType != "ASTROConvPersonality")
                            {
                                return true;
                            }

                            IRecord personalityRec = personality.SelRecord;
                            IListField personalityVoiceSignalType = null;
                            if (personalityRec != null)
                            {
                                personalityVoiceSignalType = (personalityRec as INodePath).GetField("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
                            }

                            // All of these must hold: the channel's personality has ASTRO voice
                            // and its own ASTRO system selected, and this personality's system has
                            // type ASTRO. The profile tested below is read from this personality's
                            // system, not from the channel personality's system.
                            if (personalityRec != null && personalityVoiceSignalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key && ((personalityRec as INodePath).GetField("CnvPerSignalingASTROSystem_A7498") as IRefField).SelRecord != null && system != null && systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key)
                            {
                                IRecord profile = (((INodePath)system).GetField("CnvSysGeneralDataProfileSelection_A13266") as IRefField).SelRecord;

                                if (profile != null && ConstraintUtility.IsDataProfileCnvBrdOrBrdLTE(profile))
                                {
                                    // Rejects because the designated data channel sits on a fixed
                                    // frequency under a broadband profile. For example, a fixed
                                    // Tx/Rx type on a conventional ASTRO channel with a
                                    // broadband-LTE profile ends here.
                                    self.SendInvalidError(CPSErrorCodes.ERR_DATAPROFILE_NOT_SUPPORTED_ON_FREQ);
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Variant tagged "15.00.00". It is identical to ConIsCnvPerScanRecRefSelectionValid except
        /// that both profile tests call ConstraintUtility.IsDataProfileCnvBrdOrBrdLTE_717.
        /// </summary>
        [BL.Core.Interface.HostNodeAttribute("Valid_Record", "CnvPerLabtoolScanListSelection_A9054")]
        [BL.Core.Interface.ReferSetAttribute("ScanList")]
        [BL.Core.Interface.ReferSetAttribute("ScanMemberList")]
        [BL.Core.Interface.ReferSetAttribute("DataProfiles")]
        [BL.Core.Interface.ReferSetAttribute("ConventionalSystem")]
        [BL.Core.Interface.ReferSetAttribute("Zones")]
        [BL.Core.Interface.ReferSetAttribute("Channel")]
        [BL.Core.Interface.ConsExceptionAttribute(Source = BL.Core.Interface.ConsExceptionType.ConventionalPersonalityLabtoolLevel)]
        [ProductCPVersionAttribute(Version = "15.00.00")]
        public static bool ConIsCnvPerScanRecRefSelectionValid_717(INode self, IRecord record)
        {
            if ((self.GetSibling("CnvPerFeaturesMixedVoteScanEnable_A38723") as IBoolField).Value == true)
            {
                if (((record as INodePath).GetField("ScanLstGeneralScanType_A9058") as IListField).Value !=
                    ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_RADIOSETTINGS_ALLCHANMIXEDVOTESCAN_PERSONALTIES_CONFIGURATION);
                    return false;
                }
            }

            IListField voiceSignalType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            IRecord system = (self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField).SelRecord as IRecord;
            IListField systemType = null;
            if (system != null)
            {
                systemType = ((INodePath)system).GetField("CnvSysGeneralSystemType_A13262") as IListField;
            }
            IRecord currrec = record;
            if (voiceSignalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key && system != null && systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key)
            {
                IRecord profile = (((INodePath)system).GetField("CnvSysGeneralDataProfileSelection_A13266") as IRefField).SelRecord;

                // The _717 profile test is the only difference from the "-15.00.00" variant in
                // this branch.
                if (profile != null && ConstraintUtility.IsDataProfileCnvBrdOrBrdLTE_717(profile))
                {
                    IBoolField LabtoolScanLTEInterferingFreqPresent = ((INodePath)currrec).GetField("ScanLstLabtoolLTEInterferingFreqPresent_A42197") as IBoolField;
                    if (currrec != null && LabtoolScanLTEInterferingFreqPresent.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.ERR_DATAPROFILE_NOT_SUPPORTED);
                        return false;
                    }
                }
            }

            if ((self.GetSibling("CnvPerConventionalChannelOptionsInterferenceFreqAllowed_A42257") as IBoolField).Value)
            {
                IListField chOption = (currrec as INodePath).GetField("ScanLstGeneralDesignatedDataTxRxType_A21525") as IListField;
                if (currrec != null && chOption.Value == ScanLstGeneralDesignatedDataTxRxType_A21525_Lov.ID_FIXED.Key)
                {
                    IRecord designatedMember = ((currrec as INodePath).GetField("ScanLstGeneralDesignatedDataMember_A7829") as IRefField).SelRecord;
                    if (designatedMember != null)
                    {
                        IRecord channel = ((designatedMember as INodePath).GetField("ScanLstScanListChannel_A7620") as IRefField).SelRecord;
                        if (channel != null)
                        {
                            IListField channelType = (channel as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField;
                            IRefField personality = (channel as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;

                            if (channelType.Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key || personality.CurReferSetType != "ASTROConvPersonality")
                            {
                                return true;
                            }

                            IRecord personalityRec = personality.SelRecord;
                            IListField personalityVoiceSignalType = null;
                            if (personalityRec != null)
                            {
                                personalityVoiceSignalType = (personalityRec as INodePath).GetField("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
                            }

                            if (personalityRec != null && personalityVoiceSignalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key && ((personalityRec as INodePath).GetField("CnvPerSignalingASTROSystem_A7498") as IRefField).SelRecord != null && system != null && systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key)
                            {
                                IRecord profile = (((INodePath)system).GetField("CnvSysGeneralDataProfileSelection_A13266") as IRefField).SelRecord;

                                // The second profile test uses the _717 helper as well, so both
                                // rejections follow the same profile classification.
                                if (profile != null && ConstraintUtility.IsDataProfileCnvBrdOrBrdLTE_717(profile))
                                {
                                    self.SendInvalidError(CPSErrorCodes.ERR_DATAPROFILE_NOT_SUPPORTED_ON_FREQ);
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Scan list selection rule that depends on the radio model. Portable and mobile models
        /// share the system test and the scan-type and scan-member tests, and mobile adds a
        /// flat-audio check. Any other model rejects the selection outright.
        /// </summary>
        [BL.Core.Interface.HostNodeAttribute("Valid_Record", "CnvPerLabtoolScanListSelection_A9054")]
        [BL.Core.Interface.ReferSetAttribute("ConventionalSystem")]
        [BL.Core.Interface.ReferSetAttribute("ScanList")]
        [BL.Core.Interface.ReferSetAttribute("ScanMemberList")]
        [BL.Core.Interface.ReferSetAttribute("Channel")]
        [BL.Core.Interface.ReferSetAttribute("VirtualRadioModel")]
        [BL.Core.Interface.ConsExceptionAttribute(Source = BL.Core.Interface.ConsExceptionType.ConstraintUtility)]
        public static bool ConIsCnvPerScanRecRefSelectionValid_Model(INode self, IRecord record)
        {
            // The model record comes from the radio identity through the VirtualRadioModel refer
            // set and is classified by UtilityMack.
            IRecord model = (self as INodePath).GetRadioIdentityModelOptionRecord("VirtualRadioModel");

            if (ASTRO.RadioFeatures.Utility.UtilityMack.IsPortable(model))
            {
                // Rejects the selection when IsSystemNotDVRSOrRxVoiceNonASTRO returns false. This
                // test runs before any scan list field is read.
                if (!IsSystemNotDVRSOrRxVoiceNonASTRO(self))
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_SCANLIST_INVALIDREFASTROCONVENTIONALPERSONALITY);
                    return false;
                }

                IListField enumScanType = ((INodePath)record).GetField("ScanLstGeneralScanType_A9058") as IListField;

                // A scan type accepted by ConIsCnvPerScanRecRefSelectionValid_ValidScanType passes
                // on its own. Otherwise ConIsCnvPerScanRecRefSelectionValid_ValidScanMember gets a
                // second chance with the same scan type field.
                if (ConIsCnvPerScanRecRefSelectionValid_ValidScanType(enumScanType))
                {
                    return true;
                }

                if (ConIsCnvPerScanRecRefSelectionValid_ValidScanMember(self, record, enumScanType))
                {
                    return true;
                }

                // Reached only when both the scan type test and the scan member test return false.
                self.SendInvalidError(CPSErrorCodes.ERR_SCANLIST_INVALIDREFPORTABLECANNOTUSEHORIZONTALSCANANDMIXEDVOTESCAN);
                return false;
            }
            else if (ASTRO.RadioFeatures.Utility.UtilityMack.IsMobile(model))
            {
                if (!IsSystemNotDVRSOrRxVoiceNonASTRO(self))
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_SCANLIST_INVALIDREFASTROCONVENTIONALPERSONALITY);
                    return false;
                }

                // Mobile models additionally reject any selection while this personality's analog
                // flat audio flag is set. This check comes after the system test and before the
                // scan list is examined.
                if ((self.GetSibling("CnvPerAdvancedAnalogFlatAudio_A7443") as IBoolField).Value)
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_SCANLIST_ERROR_INVALIDREFMOBILECANNOTUSEFWSTRAPPING);
                    return false;
                }

                IListField enumScanType = ((INodePath)record).GetField("ScanLstGeneralScanType_A9058") as IListField;

                if (ConIsCnvPerScanRecRefSelectionValid_ValidScanType(enumScanType))
                {
                    return true;
                }

                if (ConIsCnvPerScanRecRefSelectionValid_ValidScanMember(self, record, enumScanType))
                {
                    return true;
                }

                self.SendInvalidError(CPSErrorCodes.ERR_SCANLIST_INVALIDREFPORTABLECANNOTUSEHORIZONTALSCANANDMIXEDVOTESCAN);
                return false;
            }
            else
            {
                // A model that is neither portable nor mobile rejects every selection, whatever
                // the record holds.
                self.SendInvalidError(CPSErrorCodes.ERR_SCANLIST_ERROR_INVALIDREFMOBILECANNOTUSECLOCKTIMESTAMPING);
                return false;
            }
        }


        /// <summary>
        /// Tagged "16.00.00". A voting scan list cannot be selected on a personality that
        /// IsClonablePersonality reports as clonable. Every other combination passes.
        /// </summary>
        [BL.Core.Interface.HostNodeAttribute("Valid_Record", "CnvPerLabtoolScanListSelection_A9054")]
		[BL.Core.Interface.ReferSetAttribute("Zones")]
		[BL.Core.Interface.ReferSetAttribute("ScanList")]		
		[ProductCPVersionAttribute(Version = "16.00.00")]
        public static bool ConIsCnvPerScanRecRefSelectionValid_CloneEnable(INode self, IRecord record)
        {
            IListField scanListType = ((INodePath)record).GetField("ScanLstGeneralScanType_A9058") as IListField;
            if (ConventionalPersonality_External.IsClonablePersonality(self) && scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_SCANLSTDISBVOTESCANCLONEENBCPERSONALITY);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Tagged "17.00.00". An intelligent priority scan list is rejected whenever this
        /// personality has a DVRS profile selected. Without a selected profile, or with any other
        /// scan type, the selection passes.
        /// </summary>
        [BL.Core.Interface.HostNodeAttribute("Valid_Record", "CnvPerLabtoolScanListSelection_A9054")]
        [BL.Core.Interface.ReferSetAttribute("ScanList")]
        [ProductCPVersionAttribute(Version = "17.00.00")]
        public static bool ConIsCnvPerScanRecRefSelectionValid_IPS_718(INode self, IRecord record)
        {
            IListField scanListType = ((INodePath)record).GetField("ScanLstGeneralScanType_A9058") as IListField;
            // This is a direct cast rather than an as-cast, so a sibling that is not an IRefField
            // throws here instead of yielding null.
            IRefField zoneDataProfileSel = (IRefField)self.GetSibling("CnvPerFeaturesDVRSProf_A41794");
            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key && (zoneDataProfileSel.SelRecord != null))
            {
                self.SendInvalidError(CPSErrorCodes.ERR_SCANLST_DATAPROFILEREFERENCE_DVSCENABLED);
                return false;
            }
            return true;
        }

    }
}
