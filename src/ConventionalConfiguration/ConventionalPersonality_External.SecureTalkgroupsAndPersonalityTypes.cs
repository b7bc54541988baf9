/*
 * Static constraint callbacks for conventional personality records decide whether secure,
 * over-the-air rekeying, flat-audio, revert-channel and revert-zone fields apply, can be edited,
 * or hold valid values. HostNode attributes bind each method to a field and a role, and ReferSet
 * attributes name the record sets it reads. Each method reads sibling fields of the same
 * personality, the first SecureWide record, or fields of a referenced record, and compares list
 * values against Lov keys. Validators call SendInvalidError with a specific error code before they
 * return false. Several validators share the revert-channel field, and each returns early when
 * IsRevertChannelInapplicable reports true.
 */
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using System;
using System.Linq;

using Pritatro.Common.CustomException;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Utility;

namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
    public static partial class ConventionalPersonality_External
    {
        #region External Constraint External

        /// <summary>
        /// External Constaint for: CnvPerSecureDESXLTxDefault_A7831 , Secure Performance Check
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [ReferSet("ConventionalSystem", Optional = true)]
        [ReferSet("DataProfiles", Optional = true)]
        [ReferSet("SecureWide")]
        [HostNode("Applicable", "CnvPerSecureDESXLTxDefault_A7831")]
        public static bool ConCnvperNotNonAstroAndSecureHardwareAndTalkgroupStrappedNotClear(INode self)
        {
            // The true default only feeds isClearStrapping2, which is read only in the
            // data-profile branch, and that branch always overwrites this value first.
            bool isDataEnabled = true;

            bool isDataProfileExist = false;
            // Walks personality to selected conventional system, then to its data profile, then to
            // the profile's terminal-data flag; either reference may have no selected record,
            // which leaves the defaults in place.
            IRecord curConventionalSystem = ((self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField).SelRecord);
            if (null != curConventionalSystem)
            {
                IRecord drefdrev = ((curConventionalSystem.GetChild("CnvSysGeneralDataProfileSelection_A13266") as IRefField).SelRecord);
                if (null != drefdrev)
                {
                    // isDataProfileExist picks which of the two return formulas below applies, so
                    // strapping 2 only counts when a data profile is selected.
                    isDataProfileExist = true;
                    isDataEnabled = (drefdrev.GetChild("DataProfFeaturesTerminalData_A9288") as IBoolField).Value;
                }
            }


            IBoolField talkGroupField = self.GetSibling("CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272") as IBoolField;
            IListField securityClearStrapping1List = self.GetSibling("CnvPerSecureSecureClearStrapping1_A9090") as IListField;
            IListField securityClearStrapping2List = self.GetSibling("CnvPerSecureSecureClearStrapping2_A9091") as IListField;
            // Index 0 assumes the SecureWide record set holds at least one record; the secure
            // operation mode is read from that first record only.
            IListField secureHardware = (self.GetRecSetOfTopLevel("SecureWide")[0].GetChild("SecWideGeneralSecureOperation_A9067") as IListField);
            IListField nonAstroList = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            IListField cnvSecureSecureVoiceSignalTypeList = self.GetSibling("CnvPerSecureSecureVoiceSignalType_A9086") as IListField;


            // These flags compare raw list values with Lov keys; note that the two strapping flags
            // are true when the value is anything other than the CLEAR key, and isNonASTROList is
            // true when the receive type is anything other than NONASTRO.
            bool isSecureHardware = secureHardware.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key;
            bool isClearStrapping1 = securityClearStrapping1List.Value != CnvPerSecureSecureClearStrapping1_A9090_Lov.ID_CLEAR.Key;
            // Folding isDataEnabled in here means strapping 2 is ignored when the selected data
            // profile has terminal data turned off.
            bool isClearStrapping2 = isDataEnabled && securityClearStrapping2List.Value != CnvPerSecureSecureClearStrapping2_A9091_Lov.ID_CLEAR.Key;
            bool isNonASTROList = nonAstroList.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key;
            bool isASTROList = cnvSecureSecureVoiceSignalTypeList.Value == CnvPerSecureSecureVoiceSignalType_A9086_Lov.ID_ASTRO.Key;

            // Both branches require receive type not NONASTRO and hardware secure operation.
            // Example: hardware, receive type not NONASTRO, secure voice ASTRO but talkgroup off,
            // strapping 1 CLEAR, strapping 2 not CLEAR, terminal data on; with a profile this
            // returns true through strapping 2, without one it returns false.
            if (isDataProfileExist)
            {
                if (isNonASTROList && isSecureHardware)
                {
                    return ((isASTROList && talkGroupField.Value) || isClearStrapping1 || isClearStrapping2);
                }
                return false;
            }
            else
            {
                if (isNonASTROList && isSecureHardware)
                {
                    return ((isASTROList && talkGroupField.Value) || isClearStrapping1);
                }
                return false;
            }
        }

        /// <summary>
        /// Valid External Constaint for: CnvPerSecureSecureVoiceSignalType_A9086 , Secure Voice Signal Type depends on the secure operation and the receive voice signal type
        /// </summary>
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [ReferSet("SecureWide")]
        [HostNode("Valid_ItemValue", "CnvPerSecureSecureVoiceSignalType_A9086")]
        public static bool ConIfRxSigTypeIsNonASTROAndEmcEqpdExtThenSetSecurenetElseSetASTRO(INode self, String value)
        {
            // Secure operation comes from the first SecureWide record and the receive voice type
            // from the sibling on the same personality.
            IListField secureHardware = (self.GetRecSetOfTopLevel("SecureWide")[0].GetChild("SecWideGeneralSecureOperation_A9067") as IListField);
            IListField nonAstroList = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;

            // Three outcomes by proposed value: SECURENET, ASTRO, or any other key, which is
            // always rejected.
            if (value == CnvPerSecureSecureVoiceSignalType_A9086_Lov.ID_SECURENET.Key)
            {
                // SECURENET is accepted whenever secure operation is anything other than DISABLED,
                // so hardware and software modes both pass.
                if (secureHardware.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key)
                {
                    return true;
                }

                self.SendInvalidError(CPSErrorCodes.CNVPER_SECURENET_SECUREOPERATION_DISABLED_CONFLICT);
                return false;
            }
            else if (value == CnvPerSecureSecureVoiceSignalType_A9086_Lov.ID_ASTRO.Key)
            {
                // ASTRO is rejected only when secure operation is enabled and the receive type is
                // NONASTRO; for example, hardware with NONASTRO receive fails, while DISABLED
                // passes regardless of receive type.
                if (secureHardware.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key || nonAstroList.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
                {
                    return true;
                }
                self.SendInvalidError(CPSErrorCodes.CNVPER_ASTRO_NONASTRO_RXSIG_CONFLICT);
                return false;
            }
            else
            {
                // Any key outside SECURENET and ASTRO reports its own error code rather than a
                // conflict code.
                self.SendInvalidError(CPSErrorCodes.CNVPER_INVALID_SECURE_VOICE_SIG_TYPE);
                return false;
            }
        }

        #endregion

        #region Internal Constraint External


        /// <summary>
        /// Applicable External Constaint for: CnvPerSecureIgnoreRxClearPacketData_A19310 ,system is not prepended, not DVRS and its data profile has terminal data enabled
        /// </summary>
        /// <param name="self">Cnv Secure field</param>
        /// <returns></returns>
        [ReferSet("DataProfiles")]
        [ReferSet("ConventionalSystem")]
        [HostNode("Applicable", "CnvPerSecureIgnoreRxClearPacketData_A19310")]
        public static bool ConSecureHardwareAndCnvPerDataEnabledAndStrappedSecure(INode self)
        {            
            // The sibling is read as a reference field so that both its prepend state and its
            // selected record can be tested.
            IRefField curConventionalSystem = (self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField);

            // A prepend value on the system reference makes the field inapplicable before the
            // selected record is looked at.
            if (curConventionalSystem.IsValuePrepend)
            {
                return false;
            }
            else
            {
                if (null != curConventionalSystem.SelRecord)
                {
                    // A selected system whose type is DVRS makes the field inapplicable no matter
                    // what its data profile holds.
                    if (((curConventionalSystem.SelRecord.GetField("CnvSysGeneralSystemType_A13262") as IListField).Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key))
                    {
                        return false;
                    }

                    IRefField pd = curConventionalSystem.SelRecord.GetField("CnvSysGeneralDataProfileSelection_A13266") as IRefField;
                        
                    // With a system but no data profile the field is inapplicable; with a profile,
                    // the result is just that profile's terminal-data flag.
                    return (pd.SelRecord == null) ? false : (pd.SelRecord.GetField("DataProfFeaturesTerminalData_A9288") as IBoolField).Value;
                }
                // Reached only when the reference is neither a prepend value nor has a selected
                // record, and in that case the field stays applicable.
                return true;
            }
        }
        /// <summary>
        /// Applicable External Constaint for: CnvPerSecureSecureClearStrapping1_A9090 , not applicable when RSI is enabled and sec_clear_Strap1 is clear
        /// </summary>
        /// <param name="self"> CnvPerSecureSecureClearStrapping1_A9090 </param>
        /// <returns></returns>
        [ReferSet("ConventionalSystem")]
        [HostNode("Applicable", "CnvPerSecureSecureClearStrapping1_A9090")]
        public static bool ConSecurenetEnableAndAstroTlkgrpDisableAndRxVoiceSignalTypeDependence_System(INode self)
        {            
            // self is the strapping 1 field itself, so its own current value is tested rather than
            // a sibling.
            IListField securityClearStrappingOptions1List = self as IListField;                      

            // Returns false only when IsRSISystemEnabled reports true and strapping 1 is currently
            // CLEAR; each other combination keeps the field applicable. A second Applicable method
            // for this same field follows and tests the SecureWide settings.
            if (IsRSISystemEnabled(self) && securityClearStrappingOptions1List.Value == CnvPerSecureSecureClearStrapping1_A9090_Lov.ID_CLEAR.Key)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applicable External Constaint for: CnvPerSecureSecureClearStrapping1_A9090 ,SecWideGeneralSecureOperation_A9067 is not disabled and  securenet voice flat text type list is not disabled
        /// </summary>
        /// <param name="self">Secure Clear Strapping Option 1 List</param>
        /// <returns></returns>
        [ReferSet("SecureWide")]
        [HostNode("Applicable", "CnvPerSecureSecureClearStrapping1_A9090")]
        public static bool ConSecurenetEnableAndAstroTlkgrpDisableAndRxVoiceSignalTypeDependence_SecureWide(INode self)
        {
            // All three lookups are siblings on the same personality; secure operation again comes
            // from the first SecureWide record.
            IBoolField astroTalkgroupField = self.GetSibling("CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272") as IBoolField;

            IListField nonAstroList = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            IListField cnvSecureSecureVoiceSignalTypeList = self.GetSibling("CnvPerSecureSecureVoiceSignalType_A9086") as IListField;
            IListField securityOperationList = self.GetRecSetOfTopLevel("SecureWide")[0].GetChild("SecWideGeneralSecureOperation_A9067") as IListField;

            // DISABLED secure operation makes strapping 1 inapplicable before any other field is
            // considered.
            if (securityOperationList.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key)
            {
                return false;
            }

            // True only when the secure voice type is SECURENET or ASTRO; any other key makes both
            // the hardware and software branches return false.
            bool isEmcEqpdExt = (cnvSecureSecureVoiceSignalTypeList.Value == CnvPerSecureSecureVoiceSignalType_A9086_Lov.ID_SECURENET.Key)
                        || (cnvSecureSecureVoiceSignalTypeList.Value == CnvPerSecureSecureVoiceSignalType_A9086_Lov.ID_ASTRO.Key);
            
            if (securityOperationList.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key)
            {
                // Hardware mode needs the talkgroup option off or a NONASTRO receive type.
                // Example: hardware, secure voice ASTRO, talkgroup on, receive type not NONASTRO
                // gives false.
                return isEmcEqpdExt && (!astroTalkgroupField.Value || nonAstroList.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key);
            }
            else if (securityOperationList.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key)
            {
                // Software mode is stricter: talkgroup must be off and the receive type must not
                // be NONASTRO, so the same example with talkgroup off and a non-NONASTRO receive
                // gives true.
                return isEmcEqpdExt && !astroTalkgroupField.Value && nonAstroList.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key;
            }

            // Secure operation values other than DISABLED, HARDWARE and SOFTWARE leave the field
            // applicable.
            return true;
        }

        /// <summary>
        /// Applicable and Editable External Constaint for: CnvPerSecureASTROOTAR_A7493, CnvPerSecureKMFProfileIndex_A8381 ASTRO 25 Over the Air Rekeying
        /// </summary>
        /// <param name="self">Node of Application/Editable/Constraint settings</param>
        /// <returns></returns>
        [ReferSet("SecureWide")]
        [HostNode("Applicable", "CnvPerSecureASTROOTAR_A7493")]
        [HostNode("Editable", "CnvPerSecureASTROOTAR_A7493")]
        [HostNode("Applicable", "CnvPerSecureKMFProfileIndex_A8381")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool ConCnvAstroOtarAvailable(INode self)
        {
            // All three inputs come from the first SecureWide record; nothing on the personality
            // itself is read.
            IRecord securewideRe = self.GetRecSetOfTopLevel("SecureWide")[0];
            IListField securewideListField = securewideRe.GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            IBoolField astroOtarASTROOTAREnableField = securewideRe.GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IBoolField otarEnableField = securewideRe.GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;

            // True only when secure operation is HARDWARE and both OTAR enable flags are on; this
            // variant carries the "-16.00.00" ProductCPVersion value, and the variant below
            // carries "16.00.00".
            return (securewideListField.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                && astroOtarASTROOTAREnableField.Value
                && otarEnableField.Value);
        }

        /// <summary>
        /// Applicable and Editable External Constaint for: CnvPerSecureASTROOTAR_A7493, CnvPerSecureKMFProfileIndex_A8381 ASTRO 25 Over the Air Rekeying
        /// </summary>
        /// <param name="self">Node of Application/Editable/Constraint settings</param>
        /// <returns></returns>
        [ReferSet("SecureWide")]
        [HostNode("Applicable", "CnvPerSecureASTROOTAR_A7493")]
        [HostNode("Editable", "CnvPerSecureASTROOTAR_A7493")]
        [HostNode("Applicable", "CnvPerSecureKMFProfileIndex_A8381")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConCnvAstroOtarAvailable_7175(INode self)
        {
            IRecord securewideRe = self.GetRecSetOfTopLevel("SecureWide")[0];
            IListField securewideListField = securewideRe.GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            IBoolField astroOtarASTROOTAREnableField = securewideRe.GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IBoolField otarEnableField = securewideRe.GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            // This variant also reads the AES algorithm flag, which only matters when secure
            // operation is SOFTWARE.
            IBoolField AESEnableField = securewideRe.GetField("SecureWideAESAlgorithmEnable_43201") as IBoolField;

            // HARDWARE qualifies alone, SOFTWARE qualifies only with AES on; both OTAR flags are
            // still required. Example: SOFTWARE, AES on, both flags on gives true here but false
            // in ConCnvAstroOtarAvailable.
            return ((securewideListField.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                || (securewideListField.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && AESEnableField.Value))
                && astroOtarASTROOTAREnableField.Value
                && otarEnableField.Value);
        }

        /// <summary>
        /// Valid External Constaint for: CnvPerSignalingRevertChannel_A13267 , Revert Channel of Conventional Repeater ASTRO  only Trunking and Conventional Channel are available
        /// </summary>
        /// <param name="self">Personality Revert Channel</param>
        /// <param name="item">Channel</param>
        /// <returns></returns>
        [ReferSet("VirtualRadioModel")]
        [ReferSet("Channel")]
        [HostNode("Valid_Record", "CnvPerSignalingRevertChannel_A13267")]
        public static bool ConCheckForCorrectPersonalityTypeChanVal_48Channels(BL.Core.Interface.INode self, BL.Core.Interface.IRecord item)
        {
            // The model record decides whether the channel-count limit below applies at all.
            IRecord model = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");

            // RecNum + 1 turns the record number into a one-based position, so for ASTRO_TAP
            // RecNum 47 (position 48) passes and RecNum 48 (position 49) is rejected.
            if (UtilityMack.IsProductModelIdEqual(ProductModelId.ASTRO_TAP, model) && (item.RecNum + 1) > 48)
            {
                self.SendInvalidError(CPSErrorCodes.ZNCHANCFG_EXCEED_ASTRO_TAP_CHANNEL);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Valid External Constaint for: CnvPerSignalingRevertChannel_A13267 , Revert Channel of Conventional Repeater ASTRO  only Trunking and Conventional Channel are available
        /// </summary>
        /// <param name="self">Personality Revert Channel</param>
        /// <param name="item">Channel</param>
        /// <returns></returns>
        [ReferSet("Channel")]
        [HostNode("Valid_Record", "CnvPerSignalingRevertChannel_A13267")]
        public static bool ConCheckForCorrectPersonalityTypeChanVal_CnvChannel(BL.Core.Interface.INode self, BL.Core.Interface.IRecord item)
        {
            //CheckForCorrectPersonalityTypeChanVal
            if (IsRevertChannelInapplicable(self))
            {
                // When IsRevertChannelInapplicable reports true, every candidate channel is
                // accepted without inspection; each revert-channel validator below begins the same
                // way.
                return true;
            }

            // The channel type splits handling three ways: conventional channels get personality
            // checks, trunking channels are accepted here, and every other type is rejected.
            var channelType = item.GetField("ZnChanCfgChannelsChannelType_A22241") as IListField;

            if (channelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
            {
                IRefField personal = item.GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;

                // A conventional channel with no personality, or one referring to a set other than
                // ASTROConvPersonality, is accepted without further checks.
                if (personal.SelRecord == null || personal.CurReferSetType != "ASTROConvPersonality")
                {
                    return true;
                }

                // A receive-only personality cannot be chosen as the revert target and is rejected
                // with its own conflict code.
                if (((personal.SelRecord.GetField("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField).Value))
                {
                    self.SendInvalidError(CPSErrorCodes.ZNCHANCFG_RCVONLY_ASTROCONV_REVERCHAN_CONFLICT);
                    return false;
                }
                return true;
            }
            else if (channelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key)
            {
                // Trunking channels pass here; the trunking-specific validators further down run
                // their own checks on them.
                return true;
            }
            else
            {
                // Channel types other than conventional and trunking cannot serve as revert
                // channels.
                self.SendInvalidError(CPSErrorCodes.ZNCHANCFG_INAPPLICABLE_CHANNEL_REVERT_CHAN);
                return false;
            }
        }

        /// <summary>
        /// Valid External Constaint for: CnvPerSignalingRevertChannel_A13267 , Revert Channel of Conventional Repeater ASTRO ,only Trunking and Conventional Channel are available
        /// </summary>
        /// <param name="self">Personality Revert Channel </param>
        /// <param name="item">Channel</param>
        /// <returns></returns>
        [ReferSet("Channel")]
        [ReferSet("ConventionalFreqOptions")]
        [HostNode("Valid_Record", "CnvPerSignalingRevertChannel_A13267")]
        public static bool ConCheckForCorrectPersonalityTypeChanVal_CnvChannel_FreqOptions(BL.Core.Interface.INode self, BL.Core.Interface.IRecord item)
        {
            //CheckForCorrectPersonalityTypeChanVal
            if (IsRevertChannelInapplicable(self))
            {
                return true;
            }

            var channelType = item.GetField("ZnChanCfgChannelsChannelType_A22241") as IListField;

            if (channelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
            {
                IRefField personal = item.GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;

                if (personal.SelRecord == null || personal.CurReferSetType != "ASTROConvPersonality")
                {
                    return true;
                }

                // These two fields come from the referenced personality, not from the personality
                // that owns the revert field.
                IListField rxVoiceSignalTypeList = personal.SelRecord.GetField("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
                IBoolField talkgroupField = personal.SelRecord.GetField("CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272") as IBoolField;

                // The talkgroup conflict is only checked when that personality's receive type is
                // not NONASTRO and its talkgroup option is on.
                if (rxVoiceSignalTypeList.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key && talkgroupField.Value)
                {
                    var conventionalChannelOptions = item.GetField("ZnChanCfgChannelsConventionalChannelReference_A20560") as IRefField;
                    if (conventionalChannelOptions.SelRecord != null)
                    {
                        // The talkgroup reference lives on the channel's conventional channel
                        // options record; the null test covers a failed cast or a missing field.
                        IRefField talkgroups = conventionalChannelOptions.SelRecord.GetField("CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281") as IRefField;
                        if (talkgroups != null)
                        {
                            // An ATG or DYN talkgroup on the referenced options rejects the
                            // channel; any other talkgroup value falls through to acceptance.
                            if (talkgroups.Value == CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281_Lov.ID_ATG.Key
                                || talkgroups.Value == CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281_Lov.ID_DYN.Key)
                            {
                                self.SendInvalidError(CPSErrorCodes.ZNCHANCFG_XMTMOD_TALKGRP_CONFLICT);
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
            else if (channelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key)
            {
                return true;
            }
            else
            {
                self.SendInvalidError(CPSErrorCodes.ZNCHANCFG_INAPPLICABLE_CHANNEL_REVERT_CHAN);
                return false;
            }
        }

        /// <summary>
        /// Valid External Constaint for: CnvPerSignalingRevertChannel_A13267 , Revert Channel of Conventional Repeater ASTRO ,only Trunking and Conventional Channel are available
        /// </summary>
        /// <param name="self">Personality Revert Channel </param>
        /// <param name="item">Channel</param>
        /// <returns></returns>
        [ReferSet("ConventionalSystem", Optional = true)]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [HostNode("Valid_Record", "CnvPerSignalingRevertChannel_A13267")]
        public static bool ConCheckForCorrectPersonalityTypeChanVal_CnvChannel_System(INode self, IRecord item)
        {
            //CheckForCorrectPersonalityTypeChanVal
            if (IsRevertChannelInapplicable(self))
            {
                return true;
            }
            var channelType = item.GetField("ZnChanCfgChannelsChannelType_A22241") as IListField;

            if (channelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
            {
                // ConventionalSystem is an optional refer set, so the record set may be null and
                // the scan is then skipped.
                var allConventionalSystem = self.GetRecSetOfTopLevel("ConventionalSystem");

                if (allConventionalSystem != null)
                {
                    IListField cnSysType = null;

                    IBoolField dynSysEn = null;

                    IRefField dynSysChl = null;

                    foreach (IRecord conSys in allConventionalSystem)
                    {
                        cnSysType = conSys.GetField("CnvSysGeneralSystemType_A13262") as IListField;
                        dynSysEn = conSys.GetField("CnvSysFeatureDynRegroupEn_A40146") as IBoolField;
                        dynSysChl = conSys.GetField("CnvSysFeatureDynRegroupChannel_A40144") as IRefField;
                        // A channel is rejected when any DVRS system has dynamic regrouping
                        // enabled and its regroup channel is this same record, compared with ==;
                        // the first such system ends the scan.
                        if (cnSysType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key && dynSysEn.Value
                            && dynSysChl.SelRecord != null && (dynSysChl.SelRecord == item))
                        {
                            self.SendInvalidError(CPSErrorCodes.ZNCHANCFG_DYNREGRPCHANREVERTCHAN_CONFLICT);
                            return false;
                        }
                    }
                }


                // Only after the regroup scan passes is the channel's own personality inspected.
                IRefField personal = item.GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;

                if (personal.SelRecord == null || personal.CurReferSetType != "ASTROConvPersonality")
                {
                    return true;
                }

                // From here a conventional ASTRO personality is accepted only through one of four
                // early returns; every other path reaches the emergency conflict error below.
                IListField TxVoiceSignalTypeList = personal.SelRecord.GetField("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;
                IListField signalingTypeList = personal.SelRecord.GetField("CnvPerSignalingSignalingType_A9129") as IListField;

                // For NONASTRO transmit with MDC signaling, acceptance needs either no selected
                // system number or a system whose emergency profile selection is not a prepend
                // value.
                if (TxVoiceSignalTypeList.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key && signalingTypeList.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key)
                {
                    IRefField mdc = personal.SelRecord.GetField("CnvPerSignalingSystemNumber_A9243") as IRefField;
                    if (mdc.SelRecord == null)
                    {
                        return true;
                    }

                    if ((mdc.SelRecord.GetField("CnvSysGeneralEmergencyProfileSelection_A19421") as IRefField).IsValuePrepend == false)
                    {
                        return true;
                    }
                }

                // For ASTRO transmit, acceptance needs either an empty non-prepend system
                // reference or a selected system whose emergency profile selection is not a
                // prepend value.
                if (TxVoiceSignalTypeList.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key)
                {
                    IRefField astro = personal.SelRecord.GetField("CnvPerSignalingASTROSystem_A7498") as IRefField;
                    if (astro.SelRecord == null && astro.IsValuePrepend == false)
                    {
                        return true;
                    }

                    if (astro.SelRecord != null && (astro.SelRecord.GetField("CnvSysGeneralEmergencyProfileSelection_A19421") as IRefField).IsValuePrepend == false)
                    {
                        return true;
                    }
                }

                // Reached, for example, by NONASTRO transmit with signaling other than MDC, or by
                // an ASTRO system reference that is a prepend value with no selected record.
                self.SendInvalidError(
                    CPSErrorCodes.ZNCHANCFG_CONVNONEMERG_REVERTCHANASTROMDC_CONFLICT);
                return false;
            }
            else if (channelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key)
            {
                return true;
            }
            else
            {
                self.SendInvalidError(CPSErrorCodes.ZNCHANCFG_INAPPLICABLE_CHANNEL_REVERT_CHAN);
                return false;
            }
        }

        /// <summary>
        /// Valid External Constaint for: CnvPerSignalingRevertChannel_A13267 , Revert Channel of Conventional Repeater ASTRO ,only Trunking and Conventional Channel are available
        /// </summary>
        /// <param name="self">Personality Revert Channel </param>
        /// <param name="item">Channel</param>
        /// <returns></returns>
        [ReferSet("Channel")]
        [ReferSet("ASTRO25TrunkingPersonality", Optional = true)]
        [ReferSet("CommonTypeIITrunkingPersonality", Optional = true)]
        [HostNode("Valid_Record", "CnvPerSignalingRevertChannel_A13267")]
        public static bool ConCheckForCorrectPersonalityTypeChanVal_TrkChannel(INode self,IRecord item)
        {
            //CheckForCorrectPersonalityTypeChanVal
            if (IsRevertChannelInapplicable(self))
            {
                return true;
            }

            var channelType = item.GetField("ZnChanCfgChannelsChannelType_A22241") as IListField;

            if (channelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
            {
                // Conventional channels pass here; the conventional validators above inspect them.
                return true;
            }
            else if (channelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key)  
            {
                var talkgroup = item.GetField("ZnChanCfgChannelsTalkgroup_A9276") as IRefField;
                // A trunking channel whose own talkgroup is ATG or DYN is rejected before its
                // personality is inspected, even when it has no personality.
                if (talkgroup.Value == ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_ATG.Key
                    || talkgroup.Value == ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_DYN.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.ZNCHANCFG_TRUNKWIDEDATA_TALKGROUP_CONFLICT);
                    return false;
                }

                var personal = item.GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                // Note the test here is equality: a missing personality or one in the
                // ASTROConvPersonality set is accepted, so the helpers below only see trunking
                // personalities.
                if (personal.SelRecord == null || personal.CurReferSetType == "ASTROConvPersonality")
                {
                    return true;
                }

                // Transmit mode is checked before ValidCompositeItem, so a personality failing
                // both reports only the transmit-mode error code.
                if (!ValidTransmitMode(personal)) // TX mode
                {
                    self.SendInvalidError(CPSErrorCodes.ZNCHANCFG_INVALIDTRANSMIT_TXSERVICEREVERTCHAN_CONFLICT);
                    return false;
                }

                if (!ValidCompositeItem(personal))
                {
                    self.SendInvalidError(CPSErrorCodes.ZNCHANCFG_PCLTRUNTGRPTYP_CONFLICT);
                    return false;
                }
                return true;
            }
            else
            {
                self.SendInvalidError(CPSErrorCodes.ZNCHANCFG_INAPPLICABLE_CHANNEL_REVERT_CHAN);
                return false;
            }
        }

        /// <summary>
        /// Valid External Constaint for: CnvPerSignalingRevertChannel_A13267 , Revert Channel of Conventional Repeater ASTRO ,only Trunking and Conventional Channel are available
        /// </summary>
        /// <param name="self">Personality Revert Channel </param>
        /// <param name="item">Channel</param>
        /// <returns></returns>
        [ReferSet("Channel")]
        [ReferSet("VirtualRadioOptions")]
        [HostNode("Valid_Record", "CnvPerSignalingRevertChannel_A13267")]
        public static bool ConCheckForCorrectPersonalityTypeChanVal_TrkChannel_VirtualOption(INode self, IRecord item)
        {
            //CheckForCorrectPersonalityTypeChanVal
            if (IsRevertChannelInapplicable(self))
            {
                return true;
            }

            var channelType = item.GetField("ZnChanCfgChannelsChannelType_A22241") as IListField;

            if (channelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
            {
                return true;
            }
            else if (channelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key)
            {
                // The record set is taken from the document root rather than from self, and a null
                // or empty set skips the check.
                var radWideRv = self.Document.Root.GetRecSetOfTopLevel("VirtualRadioOptions");

                if (radWideRv != null && radWideRv.Count() > 0)
                {
                    // Only the first VirtualRadioOptions record is consulted; its labtool
                    // emergency-revert flag must be on for any trunking revert channel.
                    var radioWideLabToolEmergencyRevertCapable = radWideRv[0].GetField("RadWideLabtoolEmergencyRevertCapable_A41918") as IBoolField;

                    if (!radioWideLabToolEmergencyRevertCapable.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.ZNCHANCFG_INVALID_REVERTCHANNEL);
                        return false;
                    }
                }

                // Trunking channels pass when the options set is absent or the flag is on.
                return true;
            }
            else
            {
                self.SendInvalidError(CPSErrorCodes.ZNCHANCFG_INAPPLICABLE_CHANNEL_REVERT_CHAN);
                return false;
            }
        }



        /// <summary>
        /// Valid External Constaint for: CnvPerAdvancedAnalogFlatAudio_A7443
        /// </summary>
        /// <param name="self">Analog Flat Audio field</param>
        /// <returns></returns>
        [HostNode("Valid", "CnvPerAdvancedAnalogFlatAudio_A7443")]
        [ReferSet("VirtualRadioModel")]
        public static bool ConSignalingIsNoneOrAnalogFlatAudioDisabled(INode self)
        {
            IRecord virtualModel = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");       
            // The signaling and flat-audio rule applies only when UtilityMack reports a
            // mobile-only model; other models always pass.
            if (UtilityMack.IsMobileOnly(virtualModel))
            {
                IBoolField analogFlatAudio = self.GetSibling("CnvPerAdvancedAnalogFlatAudio_A7443") as IBoolField;
                IListField flatTextList = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;

                // Valid when signaling is NONE or analog flat audio is off, so the only rejected
                // case is flat audio on together with any other signaling type.
                if (flatTextList.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_NONE.Key || !analogFlatAudio.Value)
                {
                    return true;
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.CNVPER_ASTROPLAINANALOGAUD_PVAPVCONFLICT);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Valid External Constaint for: CnvPerSignalingRevertZone_A13269
        /// </summary>
        /// <param name="self">Personality Revert Zone </param>
        /// <param name="item">Zones</param>
        /// <returns></returns>
        [ReferSet("Zones")]
        [HostNode("Valid_Record", "CnvPerSignalingRevertZone_A13269")]
        public static bool ConZoneReferencedIsNormalOrDynamicOneBased(INode self, IRecord item)
        {
            // A null candidate record is treated as valid without reading any fields.
            if (item != null)
            {
                IBoolField dynZone = item.GetField("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField;
                IListField rsi = item.GetField("ZoneChannelAssignmentRSIMode_A41831") as IListField;

                // Rejected when the zone is a dynamic zone or its RSI mode is anything other than
                // DISABLED; either condition alone is enough.
                if (dynZone.Value || rsi.Value != ZoneChannelAssignmentRSIMode_A41831_Lov.ID_DISABLED.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.CNV_FAIL_IF_DYNAMIC_ZONE);
                        return false;
                }
            }

            return true;
        }


        #endregion
    }
}
