using System;
using System.Collections.Generic;
using System.Linq;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
    public static partial class ConventionalPersonality_External
    {
        /// <summary>
        /// Revert Type selection should disable it when a system which the revert channel or selected channel is chosen 
        /// belongs to a system which is not Rx Only and the revert type is selected Talkgroup.
        /// <DCP_HOST>CnvPerSignalingRevertType_A8953</DCP_HOST>
        /// </summary>
        /// <param name="self">Barbi internal node representation of the field</param>
        /// <param name="value">Item value of the field selected</param>
        /// <returns>
        /// returns true if value is valid according to the validation criteria; otherwise false.
        /// </returns>
        [HostNode("Valid_ItemValue", "CnvPerSignalingRevertType_A8953")]
        [ReferSet("ConventionalSystem")]
        static public bool ConRevertTypeNotSelectedChanOrSelectedChanNotRxOnly(INode self, string value)
        {
            // Revert Channel and Selected Channel are always valid. Only Talkgroup depends on the
            // selected system.
            if (value == CnvPerSignalingRevertType_A8953_Lov.ID_REVERTCHANNEL.Key
                || value == CnvPerSignalingRevertType_A8953_Lov.ID_SELECTEDCHANNEL.Key)
            {
                return true;
            }
            else if (value == CnvPerSignalingRevertType_A8953_Lov.ID_REVERTTALKGROUP.Key)
            {
                IRefField field = self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField;
                // With no system selected, the prepend flag decides the outcome. When it is false,
                // Talkgroup is accepted. When it is true, control falls through to the error
                // below.
                if(field.SelRecord == null && field.IsValuePrepend == false)
                    return true;
                if(field.SelRecord != null)
                {
                    IListField sytemType = field.SelRecord.GetField("CnvSysGeneralSystemType_A13262") as IListField;
                    IRefField emergencyProfile = field.SelRecord.GetField("CnvSysGeneralEmergencyProfileSelection_A19421") as IRefField;
                    // Talkgroup is valid only when the system is DVRS and its emergency profile is
                    // anything other than Tx disabled. Any other system type, or a Tx-disabled
                    // profile, falls through to the error.
                    if(sytemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key && emergencyProfile.Value != CnvSysGeneralEmergencyProfileSelection_A19421_Lov.ID_EMERGENCYTXDISABLED.Key)
                        return true;
                }
            }

            // This is reached both when Talkgroup fails the system checks and when the value is
            // none of the three known revert types.
            self.SendInvalidError(CPSErrorCodes.Conv_RevertType_Not_Revert_Channel_Or_Selected_Channel_Belong_Not_RxOnly_System_Revert_TalkGroup);
            return false;
        }

        /// <summary>
        /// Revert Channel should be disabled when a dynamic zone, i.e. a zone which has its
        /// Dynamic Zone Enable setting equal to Yes, is selected in the Revert Channel Revert Zone setting.
        /// <DCP_HOST>CnvPerSignalingRevertChannel_A13267</DCP_HOST>
        /// </summary>
        /// <param name="self">Barbi internal node representation of the field</param>
        /// <returns>
        /// returns false when the selected revert zone is a dynamic zone; otherwise true.
        /// </returns>
        [HostNode("Applicable", "CnvPerSignalingRevertChannel_A13267")]
        [ReferSet("Zones")]
        static public bool ConRevertTypeIsRevertChannelAndNonDynamicZone(INode self)
        {
			// With no revert zone selected, the revert channel stays applicable.
			IRefField revZone = self.GetSibling("CnvPerSignalingRevertZone_A13269") as IRefField;
			if(revZone.SelRecord != null)
			{
				IBoolField dynamicZone = revZone.SelRecord.GetField("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField;
				// Only an enabled Dynamic Zone flag on the selected zone makes the revert channel
				// not applicable.
				if(dynamicZone.Value)
					return false;
			}
            return true;
        }

        /// <summary>
        /// All fields related to Talkgroup (WACN ID, System ID, and Talkgroup) should be disabled when Revert Type is not set to Talkgroup or Conventional System Type is not DVR+S and Emeregency Profile allows Tx.
        /// <DCP_HOST>CnvPerSignalingRevertTGWACNID_A40150</DCP_HOST>
        /// <DCP_HOST>CnvPerSignalingRevertTGSYSID_A40151</DCP_HOST>
        /// <DCP_HOST>CnvPerSignalingRevertTG_A40152</DCP_HOST>
        /// <DCP_HOST>CnvPerSignalingRevertTGSecClearStrap_A40153</DCP_HOST>
        /// <DCP_HOST>CnvPerSignalingRevertTGKeySel_A40154</DCP_HOST>
        /// </summary>
        /// <param name="self">Barbi internal node representation of the field</param>
        /// <returns>
        /// Returns true if Revert Type is Talkgroup and Conventional System Type is DVR+S and Emergency Profile allows Tx, false otherwise.
        /// </returns>
        [HostNode("Applicable", "CnvPerSignalingRevertTGWACNID_A40150")]
        [HostNode("Applicable", "CnvPerSignalingRevertTGSYSID_A40151")]
        [HostNode("Applicable", "CnvPerSignalingRevertTG_A40152")]
        [HostNode("Applicable", "CnvPerSignalingRevertTGSecClearStrap_A40153")]
        [HostNode("Applicable", "CnvPerSignalingRevertTGKeySel_A40154")]
        [ReferSet("ConventionalSystem")]
        static public bool ConCnvPerSysTypeIsDVRSWithEmerAndProfTalkgrpEn(INode self)
        {
            IRefField field = self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField;
            // This uses the same system test as the revert type validator above, so the talkgroup
            // fields are applicable exactly when Talkgroup is a valid revert type. If one of the
            // two tests changes, the other must change with it.
            if (field.SelRecord == null && field.IsValuePrepend == false)
                return true;
            if (field.SelRecord != null)
            {
                IListField sytemType = field.SelRecord.GetField("CnvSysGeneralSystemType_A13262") as IListField;
                IRefField emergencyProfile = field.SelRecord.GetField("CnvSysGeneralEmergencyProfileSelection_A19421") as IRefField;
                if (sytemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key && emergencyProfile.Value != CnvSysGeneralEmergencyProfileSelection_A19421_Lov.ID_EMERGENCYTXDISABLED.Key)
                    return true;
            }

            // This is also reached when no system record is selected but the prepend flag is set.
            return false;
        }

        /// <summary>
        /// The valid source of selected item for the Tx Voice Signal Type field is when it is set
        /// to "Non-ASTRO" or Conventional System Type field is not "DVRS" when the Rx Voice Signal
        /// Type field is set to "Mixed Mode".
        /// <DCP_HOST>CnvPerTxOptionsTxVoiceSignalType_A9574</DCP_HOST>
        /// </summary>
        /// <param name="self">Barbi node instance of CnvPerTxOptionsTxVoiceSignalType_A9574.</param>
        /// <param name="value">Barbi node item value of the field.</param>
        /// <returns>
        /// returns true if value is valid; otherwise false.
        /// </returns>
        [HostNode("Valid_ItemValue", "CnvPerTxOptionsTxVoiceSignalType_A9574")]
        [ReferSet("ConventionalSystem")]
        static public bool ConSetTxSigTypeWithDVRS(INode self, string value)
        {
            IListField rxVoice = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
			// Non-ASTRO Tx is accepted in two cases: Rx is also Non-ASTRO, or Rx is Mixed Mode and
			// the helper reports no system or a system that is not DVRS. Any other Rx value falls
			// through to the error.
			if (value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key)
			{
				if (rxVoice.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
					return true;
				else if (rxVoice.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key && IsSystemNoneOrNotDVRS(self))
					return true;
			}
            else if (value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key)
            {
                // ASTRO Tx is accepted regardless of Rx Voice Signal Type or system.
                return true;
            }
			// This is reached for a rejected Non-ASTRO combination and for any value other than
			// ASTRO or Non-ASTRO.
			self.SendInvalidError(CPSErrorCodes.Conv_TxSig_Valid_to_NonASTRO_or_MixedMode_TxRx);
			return false;
        }

        /// <summary>
        /// The "In Call Manual Dialing" values "Unlimited" and "List Only" are invalid when the user has activated the
        /// "Radio Wide User Information And Passwords Tactical Inhibit" feature, the selected system has an RxVoiceSignalType
        /// that is not equal to "Non-ASTRO", its Type is not DVR+S, and any KEY CODE REQUEST &amp; INHIBIT field is set to
        /// "Decode, Encode" or "Decode".
        /// <DCP_HOST>CnvPerPhonePhoneOperation_A8703</DCP_HOST>
        /// </summary>
        /// <param name="self">Barbi node instance of CnvPerPhonePhoneOperation_A8703.</param>
        /// <param name="value">Barbi node item value of the field.</param>
        /// <returns>
        /// returns true if data is valid; otherwise false.
        /// </returns>
        [HostNode("Valid_ItemValue", "CnvPerPhonePhoneOperation_A8703")]
        [ReferSet("RadioWide")]
        [ReferSet("ConventionalSystem")]
        static public bool ConManAccLiveDialgIsDisabled(INode self, string value)
        {
            // This is one of three Valid_ItemValue validators bound to the same phone operation
            // field. Each validator checks only the options it owns and passes the rest, so a
            // value is valid only when all three accept it.
            if (value == CnvPerPhonePhoneOperation_A8703_Lov.ID_NONE.Key
                || value == CnvPerPhonePhoneOperation_A8703_Lov.ID_ANSWERONLY.Key)
            {
                return true;
            }
            else if (value == CnvPerPhonePhoneOperation_A8703_Lov.ID_UNLIMITED.Key
                    || value == CnvPerPhonePhoneOperation_A8703_Lov.ID_LISTONLY.Key)
            {
                // This reads only the first record of the RadioWide set, which means that set must
                // hold at least one record.
                IBoolField phoneDialing = self.GetRecSetOfTopLevel("RadioWide")[0].GetField("RadWideUserInformationAndPasswordsTacticalInhibitEnable_A34405") as IBoolField;
                IListField voiceSigTypeField = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
                IRefField refNode = self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField;

                // All three guards must hold before the kill and stun options are consulted. If
                // tactical inhibit is off, Rx is Non-ASTRO, or no system is selected, Unlimited
                // and List Only stay valid.
                if (phoneDialing.Value && voiceSigTypeField.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key
                    && refNode.SelRecord != null)
                {
                    IListField systemType = refNode.SelRecord.GetField("CnvSysGeneralSystemType_A13262") as IListField;
                    // A DVRS system exempts the value from the kill and stun check.
                    if (systemType.Value != CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key)
                    {
                        IListField killOptionField = self.GetSibling("CnvPerTacticalInhibitKillOperation_A41553") as IListField;
                        IListField stunOptionField = self.GetSibling("CnvPerTacticalInhibitStunOperation_A41557") as IListField;
                        // A decode setting on either the kill option or the stun option is enough
                        // to reject the value. Encode-only settings do not reject it.
                        if (killOptionField.Value == CnvPerTacticalInhibitKillOperation_A41553_Lov.ID_DECODE.Key
                            || killOptionField.Value == CnvPerTacticalInhibitKillOperation_A41553_Lov.ID_DECODEENCODE.Key
                            || stunOptionField.Value == CnvPerTacticalInhibitStunOperation_A41557_Lov.ID_DECODE.Key
                            || stunOptionField.Value == CnvPerTacticalInhibitStunOperation_A41557_Lov.ID_DECODEENCODE.Key)
                        {
                            self.SendInvalidError(CPSErrorCodes.Conv_ManualDialing_tactical_inhibit_Kill_Stun_not_decode);
                            return false;
                        }
                    }
                }
                return true;
            }
                // This is reached only for values outside the four known phone operation options.
                self.SendInvalidError(CPSErrorCodes.Conv_ManualDialing_Un_Sup_0);
               return false;
        }

        /// <summary>
        /// This field should disable the user from selecting "Answer Only" unless no Conventional System is selected, or the
        /// selected Conventional System is DVR+S and the Rx Voice Signal Type is not "Non-ASTRO".
        /// <DCP_HOST>CnvPerPhonePhoneOperation_A8703</DCP_HOST>
        /// </summary>
        /// <param name="self">Barbi node instance of CnvPerPhonePhoneOperation_A8703.</param>
        /// <param name="value">Barbi node item value of the field.</param>
        /// <returns>
        /// returns true if data is valid; otherwise false.
        /// </returns>
        [HostNode("Valid_ItemValue", "CnvPerPhonePhoneOperation_A8703")]
        [ReferSet("ConventionalSystem")]
        static public bool ConManAccLiveDialgIsDisabled_System(INode self, string value)
        {
            if (value == CnvPerPhonePhoneOperation_A8703_Lov.ID_NONE.Key
                || value == CnvPerPhonePhoneOperation_A8703_Lov.ID_UNLIMITED.Key ||
                value == CnvPerPhonePhoneOperation_A8703_Lov.ID_LISTONLY.Key)
            {
                // Unlimited and List Only are checked by the other two validators on this field.
                return true;
            }
            else if (value == CnvPerPhonePhoneOperation_A8703_Lov.ID_ANSWERONLY.Key)
            {
                IRefField refNode = self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField;
                // With no system selected and the prepend flag false, Answer Only is accepted.
                // When the flag is true, the value is rejected below.
                if (refNode.SelRecord == null && refNode.IsValuePrepend == false)
                    return true;
                if (refNode.SelRecord != null)
                {
                    IListField systemType = refNode.SelRecord.GetField("CnvSysGeneralSystemType_A13262") as IListField;
                    IListField rxVoiceSigTypeField = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
                    // Both conditions are required: the system must be DVRS, and Rx Voice Signal
                    // Type must not be Non-ASTRO.
                    if (systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key && rxVoiceSigTypeField.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
                    {
                        return true;
                    }
                }

                self.SendInvalidError(CPSErrorCodes.Conv_ManualDialing_Not_DVRS_System_Select_Not_NonASTRO);
                return false;
            }

             self.SendInvalidError(CPSErrorCodes.Conv_ManualDialing_Un_Sup_0);
             return false;
        }

        /// <summary>
        /// This field should disable the user from selecting "List Only" when the user has activated the "Phone Wide General Manual Access Live Dialing" feature.
        /// <DCP_HOST>CnvPerPhonePhoneOperation_A8703</DCP_HOST>
        /// </summary>
        /// <param name="self">Barbi node instance of CnvPerPhonePhoneOperation_A8703.</param>
        /// <param name="value">Barbi node item value of the field.</param>
        /// <returns>
        /// returns true if data is valid; otherwise false.
        /// </returns>
        [HostNode("Valid_ItemValue", "CnvPerPhonePhoneOperation_A8703")]
        [ReferSet("PhoneWide")]
        static public bool ConManAccLiveDialgIsDisabled_PhoneWide(INode self, string value)
        {
            // None, Unlimited and Answer Only are checked by the other validators on this field.
            if (value == CnvPerPhonePhoneOperation_A8703_Lov.ID_NONE.Key
                || value == CnvPerPhonePhoneOperation_A8703_Lov.ID_UNLIMITED.Key ||
                value == CnvPerPhonePhoneOperation_A8703_Lov.ID_ANSWERONLY.Key)
            {
                return true;
            }
            else if (value == CnvPerPhonePhoneOperation_A8703_Lov.ID_LISTONLY.Key)
            {
                // This reads only the first PhoneWide record, so that set must not be empty.
                IBoolField phoneDialing = self.GetRecSetOfTopLevel("PhoneWide")[0].GetField("PhnWideGeneralManualAccessLiveDialing_A8462") as IBoolField;
                // List Only is rejected only while manual access live dialing is enabled.
                if (!phoneDialing.Value)
                {
                    return true;
                }

                self.SendInvalidError(CPSErrorCodes.Conv_ManualDialing_Feature_Active_ListOnly);
                return false;
            }
            self.SendInvalidError(CPSErrorCodes.Conv_ManualDialing_Un_Sup_0);
            return false;
        }

        /// <summary>
        /// The valid source of selected item for the Rx Repeater Access field is either:
        /// 1.When "Non-ASTRO" and "Mixed Mode" is selected for the Rx Voice Signal Type field or both Rx Only filed and
        ///  Tx Voice Signal Type filed are disabled and the Signaling Type of the filed is set as "MDC".
        /// 2. System in ConventionalSystem reference set is DVR+S type.
        /// [Rel 7.18 And Next Release]
        /// 3.When "Non-ASTRO" and "Mixed Mode" is selected for the Rx Voice Signal Type field or both Rx Only filed and
        /// Tx Voice Signal Type filed is disabled
        /// <DCP_HOST>CnvPerRACRepeaterAccess_A8939</DCP_HOST>
        /// </summary>
        /// <param name="self">Barbi node instance of CnvPerRACRepeaterAccess_A8939.</param>
        /// <returns>
        /// returns true if the selected options are valid; otherwise false
        /// </returns>
        [Pritatro.CommonCPS.Server.EntityModel.ProductCPVersion(Version = "-15.00.00")]
        [HostNode("Valid", "CnvPerRACRepeaterAccess_A8939")]
        [ReferSet("ConventionalSystem")]
        static public bool ConCnvPerRptrAccInvalidWhenEnabledAndCnvRxOnlyEnabledOrTxVoiceSignalTypeIsAstro(INode self)
        {
            // The field under validation is the repeater access flag itself, so self is read as a
            // bool field.
            IBoolField repeaterAccess = self as IBoolField;
            IBoolField rxOnly = self.GetSibling("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField;
            IListField rxVoiceSignalType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            IListField txVoiceSignalType = self.GetSibling("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;
            IListField signalingType = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;
            IRefField refNode = self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField;

            // Operator precedence makes this read as "repeater access off, OR (access on AND a
            // system is selected AND it is DVRS with Rx not Non-ASTRO), OR (Rx Only off AND Tx
            // Non-ASTRO AND signaling MDC)". The last alternative does not need a system to be
            // selected. Moving the parentheses would change which settings pass.
            if(repeaterAccess.Value == false
                || (repeaterAccess.Value == true && refNode.SelRecord != null && ((refNode.SelRecord.GetField("CnvSysGeneralSystemType_A13262") as IListField).Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key
                    && rxVoiceSignalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
                || (rxOnly.Value == false
                    && txVoiceSignalType.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key
                    && signalingType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key)))
            {
                return true;
            }

            self.SendInvalidError(CPSErrorCodes.Conv_AccCtlRptrDig_SysDVRS_RxNonASTRO_Or_TxNonASTRO_TxMDC);
            return false;
        }

        /// <summary>
        /// The valid source of selected item for the Rx Repeater Access field is either:
        /// 1.When "Non-ASTRO" and "Mixed Mode" is selected for the Rx Voice Signal Type field or both Rx Only filed and
        ///  Tx Voice Signal Type filed are disabled and the Signaling Type of the filed is set as "MDC".
        /// 2. System in ConventionalSystem reference set is DVR+S type.
        /// <DCP_HOST>CnvPerRACRepeaterAccess_A8939</DCP_HOST>
        /// </summary>
        /// <param name="self">Barbi node instance of CnvPerRACRepeaterAccess_A8939.</param>
        /// <returns>
        /// returns true if the selected options are valid; otherwise false
        /// </returns>
        [Pritatro.CommonCPS.Server.EntityModel.ProductCPVersion(Version = "15.00.00")]
        [HostNode("Valid", "CnvPerRACRepeaterAccess_A8939")]
        [ReferSet("ConventionalSystem")]
        static public bool ConCnvPerRptrAccInvalidWhenEnabledAndCnvRxOnlyEnabledOrTxVoiceSignalTypeIsAstro_717(INode self)
        {
            IBoolField repeaterAccess = self as IBoolField;
            IBoolField rxOnly = self.GetSibling("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField;
            IListField rxVoiceSignalType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
            IListField txVoiceSignalType = self.GetSibling("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;
            IRefField refNode = self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField;

            // This has the same grouping as the validator above, with one difference: the last
            // alternative only needs Rx Only off and Tx Voice Signal Type Non-ASTRO. MDC signaling
            // is not required in this variant.
            if(repeaterAccess.Value == false
                || (repeaterAccess.Value == true && refNode.SelRecord != null && ((refNode.SelRecord.GetField("CnvSysGeneralSystemType_A13262") as IListField).Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key
                    && rxVoiceSignalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
                || (rxOnly.Value == false
                    && txVoiceSignalType.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key)))
            {
                return true;
            }

            self.SendInvalidError(CPSErrorCodes.Conv_AccCtlRptrDig_SysDVRS_RxNonASTRO_Or_TxNonASTRO);
            return false;
        }

        /// <summary>
        /// The following set of display fields are only applicable to Conv. Systems which are NOT using the DVRS Signaling System OR have been configured in Non-ASTRO mode via the RSI Features within the Personality...  Conv. Systems 'talking' to a DVRS system will have a pre-determined security code which should not be configurable by the user.
        /// <DCP_HOST>CnvPerRACAccessType_A7388</DCP_HOST>
        /// <DCP_HOST>CnvPerRACCodeType1_A7680</DCP_HOST>
        /// <DCP_HOST>CnvPerRACMDCRepeaterID1_A8783</DCP_HOST>
        /// <DCP_HOST>CnvPerRACMDCRepeaterID2_A8814</DCP_HOST>
        /// <DCP_HOST>CnvPerRACCodeType2_A8817</DCP_HOST>
        /// <DCP_HOST>CnvPerRACRepeaterAccess_A8939</DCP_HOST>
        /// <DCP_HOST>CnvPerRACToneSignalingSystem_A9392</DCP_HOST>
        /// <DCP_HOST>CnvPerRACSingletone_A43072</DCP_HOST>
        /// <DCP_HOST>CnvPerRACSingletone_A43073</DCP_HOST>
        /// 1. [Until Rel 7.17] RxVoiceSignalType is not set to "Non-ASTRO" and the ConventionalSystem is not set to DVRS.
        /// 2. [Rel 7.18 or Later] RxVoiceSignalType is not set to "Non-ASTRO" and OR to DVRS System and And ConventionalSystem is not set to DVRS.
        /// </summary>
        /// <param name="self">Barbi node instance of the field.</param>
        /// <returns>
        /// return true if valid or visible; otherwise false.
        /// </returns>
        [HostNode("Visible", "CnvPerRACAccessType_A7388")]
        [HostNode("Visible", "CnvPerRACCodeType1_A7680")]
        [HostNode("Visible", "CnvPerRACMDCRepeaterID1_A8783")]
        [HostNode("Visible", "CnvPerRACMDCRepeaterID2_A8814")]
        [HostNode("Visible", "CnvPerRACCodeType2_A8817")]
        [HostNode("Visible", "CnvPerRACRepeaterAccess_A8939")]
        [HostNode("Visible", "CnvPerRACToneSignalingSystem_A9392")]
        [HostNode("Visible", "CnvPerRACSingletone_A43072")]
        [HostNode("Visible", "CnvPerRACSingletone_A43073")]
        [ReferSet("ConventionalSystem")]
        static public bool ConRefAstroSysIsNotDVRS(INode self)
        {
            // All nine repeater access fields share this one visibility test, so changing the
            // helper shows or hides them together.
            return IsSystemNotDVRSOrRxVoiceNonASTRO(self);
        }

        /// <summary>
        /// The following Radio Editor GUI Elements will show the following values for Repeater Access Button 2CodeType2 when either or both of the following conditions are true:
        /// 1.[Until Rel 7.17]RxVoiceSignalType is not set to "Non-ASTRO" and the Conventional System is not set to DVRS.
        /// 2. [Rel 7.18 or Later] RxVoiceSignalType is not set to "Non-ASTRO" and OR to  DVRS System and And Conventional System is not Set to DVRS.
        /// 1.   None
        /// 2.   MDC, when the Signaling Type in the Conventional Personality is MDC
        /// <DCP_HOST>CnvPerRACCodeType2_A8817</DCP_HOST>
        /// </summary>
        /// <param name="self">Barbi node instance of CnvPerRACCodeType2_A8817.</param>
        /// <param name="value">Item value of the field.</param>
        /// <returns>
        /// return true if value is valid; otherwise false.
        /// </returns>
        [Pritatro.CommonCPS.Server.EntityModel.ProductCPVersion(Version = "-15.00.00")]
        [HostNode("Valid_ItemValue", "CnvPerRACCodeType2_A8817")]
        [ReferSet("ConventionalSystem")]
        static public bool ConRab2BtnIsNoneOrSingletoneOrDtmfOrMdcAndCnvPerIsMDC(INode self, string value)
        {
            if(value == CnvPerRACCodeType2_A8817_Lov.ID_NONE.Key)
            {
                return true;
            }
            else if(value == CnvPerRACCodeType2_A8817_Lov.ID_MDC.Key)
            {
                // MDC is accepted when the personality signaling type is MDC, or when
                // IsSystemNotDVRSOrRxVoiceNonASTRO returns false. The alternatives are joined by
                // OR, so either one alone is enough.
                if((self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField).Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key
                   || IsSystemNotDVRSOrRxVoiceNonASTRO(self) == false)
                {
                    return true;
                }

                self.SendInvalidError(CPSErrorCodes.Conv_AccCtlRptrBtn_SysDVRS_RxNonASTRO_Or_TxNonASTRO_TxMDC);
                return false;
            }
            
              // This is reached for any value other than None or MDC.
              self.SendInvalidError(CPSErrorCodes.Conv_AccCtlRptrBtn_Un_Sup_0);
              return false;
        }

        /// <summary>
        /// The following Radio Editor GUI Elements will show the following values for Repeater Access Button 2CodeType2 when either or both of the following conditions are true:
        /// 1.[Until Rel 7.17]RxVoiceSignalType is not set to "Non-ASTRO" and the Conventional System is not set to DVRS.
        /// 2. [Rel 7.18 or Later] RxVoiceSignalType is not set to "Non-ASTRO" and OR to  DVRS System and And Conventional System is not Set to DVRS.
        /// 1.   None
        /// 2.   Singletone, when the selected ASTRO Alerting Tone Record List is of Singletone type
        /// 3.   MDC, when the Signaling Type in the Conventional Personality is MDC
        /// <DCP_HOST>CnvPerRACCodeType2_A8817</DCP_HOST>
        /// </summary>
        /// <param name="self">Barbi node instance of CnvPerRACCodeType2_A8817.</param>
        /// <param name="value">Item value of the field.</param>
        /// <returns>
        /// return true if value is valid; otherwise false.
        /// </returns>
        [Pritatro.CommonCPS.Server.EntityModel.ProductCPVersion(Version = "15.00.00")]
        [HostNode("Valid_ItemValue", "CnvPerRACCodeType2_A8817")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("ToneSignalingList")]
        static public bool ConRab2BtnIsNoneOrSingletoneOrDtmfOrMdcAndCnvPerIsMDC_717(INode self, string value)
        {
            // This variant adds Singletone to the accepted values. It carries the
            // ToneSignalingList reference set because it reads the selected tone list record.
            if (value == CnvPerRACCodeType2_A8817_Lov.ID_NONE.Key)
            {
                return true;
            }
            else if (value == CnvPerRACCodeType2_A8817_Lov.ID_SINGLETONE.Key)
            {
                IRefField singletoneConTone = self.GetSibling("CnvPerRACToneSignalingSystem_A9392") as IRefField;
                // With a record selected, only a Singletone list type passes. With no record, the
                // prepend flag decides: true rejects the value and false accepts it.
                if (singletoneConTone.SelRecord != null)
                {
                    IListField selectedAlertingToneListType = singletoneConTone.SelRecord.GetField("RadErgoAstroAlertingToneListType_A43068") as IListField;
                    if (selectedAlertingToneListType.Value != RadErgoAstroAlertingToneListType_A43068_Lov.ID_SINGLETONE.Key)
                    {
                        self.SendInvalidError(CPSErrorCodes.Conv_AccCtlRptrBtn_SingletoneConTone);
                        return false;
                    }
                }
                else if (singletoneConTone.IsValuePrepend == true)
                {
                    self.SendInvalidError(CPSErrorCodes.Conv_AccCtlRptrBtn_SingletoneConTone);
                    return false;
                }
                // This also accepts Singletone when no tone list is selected and the prepend flag
                // is false.
                return true;
            }
            else if (value == CnvPerRACCodeType2_A8817_Lov.ID_MDC.Key)
            {
                if ((self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField).Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key
                   || IsSystemNotDVRSOrRxVoiceNonASTRO(self) == false)
                {
                    return true;
                }

                self.SendInvalidError(CPSErrorCodes.Conv_AccCtlRptrBtn_SysDVRS_RxNonASTRO_Or_TxNonASTRO_TxMDC);
                return false;
            }

            // This is reached for any value other than None, Singletone or MDC.
            self.SendInvalidError(CPSErrorCodes.Conv_AccCtlRptrBtn_Un_Sup_0);
            return false;
        }

        /// <summary>
        /// The following Radio Editor GUI Elements will show the following values for Repeater Access Button CodeType1
        /// when either or both of the following conditions are true:
        /// 1.	[Until Rel 7.17]RxVoiceSignalType is not set to "Non-ASTRO" and the Conventional System is not set to DVRS.
        /// 2.   [Rel 7.18 or Later] RxVoiceSignalType is not set to "Non-ASTRO" and OR to  DVRS System and And Conventional System is not Set to DVRS.
        /// 1.   Singletone, when the selected ASTRO Alerting Tone Record List is of Singletone type
        /// 2.   MDC, when the Signaling Type in the Conventional Personality is MDC
        /// <DCP_HOST>CnvPerRACCodeType1_A7680</DCP_HOST>
        /// </summary>
        /// <param name="self">Barbi node instance of CnvPerRACCodeType1_A7680.</param>
        /// <param name="value">Item value of the field.</param>
        /// <returns>
        /// return true if value is valid; otherwise false.
        /// </returns>
        [Pritatro.CommonCPS.Server.EntityModel.ProductCPVersion(Version = "15.00.00")]
        [HostNode("Valid_ItemValue", "CnvPerRACCodeType1_A7680")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("ToneSignalingList")]
        static public bool conRabBtnIsNoneOrSingletoneOrDtmfOrMdcAndCnvPerIsMDC(INode self, string value)
        {
            // Unlike Code Type 2, None is not an accepted value here, so it reaches the error at
            // the end.
            if (value == CnvPerRACCodeType1_A7680_Lov.ID_SINGLETONE.Key)
            {
                IRefField singletoneConTone = self.GetSibling("CnvPerRACToneSignalingSystem_A9392") as IRefField;
                // The Singletone rule is the same as for Code Type 2: a selected record must be of
                // Singletone type, and an empty selection passes only when the prepend flag is
                // false.
                if (singletoneConTone.SelRecord != null)
                {
                    IListField selectedAlertingToneListType = singletoneConTone.SelRecord.GetField("RadErgoAstroAlertingToneListType_A43068") as IListField;
                    if (selectedAlertingToneListType.Value != RadErgoAstroAlertingToneListType_A43068_Lov.ID_SINGLETONE.Key)
                    {
                        self.SendInvalidError(CPSErrorCodes.Conv_AccCtlRptrBtn_SingletoneConTone);
                        return false;
                    }
                }
                else if (singletoneConTone.IsValuePrepend == true)
                {
                    self.SendInvalidError(CPSErrorCodes.Conv_AccCtlRptrBtn_SingletoneConTone);
                    return false;
                }
                return true;
            }
            else if (value == CnvPerRACCodeType2_A8817_Lov.ID_MDC.Key)
            {
                if ((self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField).Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key
                   || IsSystemNotDVRSOrRxVoiceNonASTRO(self) == false)
                {
                    return true;
                }

                self.SendInvalidError(CPSErrorCodes.Conv_AccCtlRptrBtn_SysDVRS_RxNonASTRO_Or_TxNonASTRO_TxMDC);
                return false;
            }

             // This error code differs from the Code Type 2 error code, so each field reports its
             // own unsupported value.
             self.SendInvalidError(CPSErrorCodes.Conv_AccCtlRptrBtnCodeType1_Un_Sup_0);
             return false;
        }

        /// <summary>
        /// Only ASTRO Alerting Tone records whose Record List Type is "QCII" are valid for this table.
        /// <DCP_HOST>CnvPerFeaturesAstroAlertingToneTable</DCP_HOST>
        /// </summary>
        /// <param name="self">Barbi node instance of CnvPerFeaturesAstroAlertingToneTable.</param>
        /// <param name="record">Barbi node instance of CnvPerFeaturesAstroAlertingToneTable record.</param>
        /// <returns>
        /// return true if record is valid; otherwise false.
        /// </returns>
        [Pritatro.CommonCPS.Server.EntityModel.ProductCPVersion(Version = "15.00.00")]
        [HostNode("Valid_Record", "CnvPerFeaturesAstroAlertingToneTable")]
        [ReferSet("ToneSignalingList")]
        static public bool ConToneSignalingValid_Recref_717(INode self, IRecord record)
        {
            // Any record whose list type is not QCII is rejected for this table.
            if((record.GetField("RadErgoAstroAlertingToneListType_A43068") as IListField).Value == RadErgoAstroAlertingToneListType_A43068_Lov.ID_QCII.Key)
            {
                return true;
            }

            self.SendInvalidError(CPSErrorCodes.Conv_StaticZCIIORZCIII);
            return false;
        }

        /// <summary>
        /// The valid source of items for the Singletone ASTRO Alerting Tone Record List Selection option is when
        /// The selected system requires ASTRO Secure System Type and is not DVRS. 
        /// <DCP_HOST>CnvPerRACToneSignalingSystem_A9392</DCP_HOST>
        /// </summary>
        /// <param name="self">Barbi node instance of the field.</param>
        /// <param name="record">Barbi node instance of ASTROAlertingToneTable record.</param>
        /// <returns>
        /// return true if record is valid; otherwise false.
        /// </returns>
        [HostNode("Valid_Record", "CnvPerRACToneSignalingSystem_A9392")]
        [ReferSet("ToneSignalingList")]
        [ReferSet("ConventionalSystem")]
        static public bool ConSingletoneListSelectionValid(INode self, IRecord record)
        {
            // A record passes when its list type is Singletone, or when
            // IsSystemNotDVRSOrRxVoiceNonASTRO returns false. In the second case any list type is
            // accepted.
            if ((record.GetField("RadErgoAstroAlertingToneListType_A43068") as IListField).Value == RadErgoAstroAlertingToneListType_A43068_Lov.ID_SINGLETONE.Key || IsSystemNotDVRSOrRxVoiceNonASTRO(self) == false)
            {
                return true;
            }
            else
            {
                self.SendInvalidError(CPSErrorCodes.Conv_AccCtlRptrBtn_SingletoneConTone);
                return false;
            }
        }

        /// <summary>
        /// Singletone ASTRO Alerting Tone Record List Selection should be disabled (and greyed out) when ASTRO Alerting Tone
        /// Record List Type is not “Singletone ASTRO Alerting”.
        /// <DCP_HOST>CnvPerRACSingletone_A43072</DCP_HOST>
        /// <DCP_HOST>CnvPerRACSingletone_A43073</DCP_HOST>
        /// </summary>
        /// <param name="self">Barbi node instance of a field.</param>
        /// <returns>
        /// Returns true when ASTRO Alerting Tone Record List Type is “Singletone ASTRO Alerting”; false otherwise.
        /// </returns>
        [HostNode("Applicable", "CnvPerRACSingletone_A43072")]
        [HostNode("Applicable", "CnvPerRACSingletone_A43073")]
        [ReferSet("ToneSignalingList")]
        static public bool ConSingletoneListSelectionIsSingletone(INode self)
        {
            IRefField singletoneConTone = self.GetSibling("CnvPerRACToneSignalingSystem_A9392") as IRefField;
            if(singletoneConTone.SelRecord != null)
            {
                IListField selectedAlertingToneListType = singletoneConTone.SelRecord.GetField("RadErgoAstroAlertingToneListType_A43068") as IListField;
                // Applicability follows only the list type of the selected record. A
                // non-Singletone selection disables both Singletone fields.
                return selectedAlertingToneListType.Value == RadErgoAstroAlertingToneListType_A43068_Lov.ID_SINGLETONE.Key;
            }

            // With no tone list selected, both Singletone fields are not applicable.
            return false;
        }

        /// <summary>
        /// Set the CnvPerASTROCallASTROCallHotList_A7488 node property according to the conditions:
        /// 1. The Conventional Signalling must be a non-ASTRO type system or not for DVRs systems
        /// <DCP_HOST>CnvPerASTROCallASTROCallHotList_A7488</DCP_HOST>
        /// </summary>
        /// <param name="self">Barbi node instance of the field.</param>
        /// <returns>
        /// return false if the selected system is a non-ASTRO system; otherwise true.
        /// </returns>
        [HostNode("Applicable", "CnvPerASTROCallASTROCallHotList_A7488")]
        [ReferSet("ConventionalSystem")]
        static public bool ConConventionalSignallingIsNotNonAstro(INode self)
        {
            IRefField cnvsyssysRef = self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField;
            if (cnvsyssysRef.SelRecord != null)
            {
                IBoolField nonAstroSys = cnvsyssysRef.SelRecord.GetField("ConvConfigConvSystemFeatRSISys_A41838") as IBoolField;
                // The record may not have this bool field. A missing field and a false value both
                // leave the hot list applicable.
                if (nonAstroSys != null)
                    if (nonAstroSys.Value == true)
                        return false;
            }
            // This also covers the case where no system record is selected at all.
            return true;
        }
    }
}
