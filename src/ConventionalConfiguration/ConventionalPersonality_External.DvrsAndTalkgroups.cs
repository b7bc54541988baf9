/*
 * Constraint rules for conventional personality fields. They tie receive signaling, hear-clear,
 * talkgroup, flat audio, adaptive power, key selection and clone options to the DVRS hardware
 * flag, the selected conventional system and its RSI flag, and the secure KMF profile. Each public
 * method carries attributes naming a rule kind (Applicable, Valid, Valid_ItemValue, Valid_Record,
 * Visible, Editable or DelPrecheck), the fields it governs and the record sets it reads. Several
 * fields pair an Applicable rule with a Valid rule on the same condition: while the condition
 * holds, the field is inapplicable once it sits at its forced value, and stays applicable with any
 * other value so its Valid rule can report it. Valid rules normally report a failure by sending an
 * error code through SendInvalidError and returning false, and the private helpers at the end
 * share the reads of the sibling system reference and the receive signal type.
 */
namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
	using BL.Core.Interface;
	using System.Collections.Generic;
	using ASTRO.RadioFeatures.Consts;
	using Pritatro.Common.CustomException;
	using ASTRO.RadioFeatures.Utility;
	using ASTRO.RadioFeatures.Constraints.Utility;
	using Pritatro.CommonCPS.Server.EntityModel;

	public static partial class ConventionalPersonality_External
	{
		/// <summary>
		/// Hear-clear is inapplicable only when DVRS hardware is enabled and the field already
		/// holds DISABLED. With DVRS on and any other value it stays applicable, so
		/// ConDVRSIsEnAndCnvHearClearValid can flag it. Example: DVRS enabled and value DISABLED
		/// gives !(true) || !true = false.
		/// </summary>
		[HostNodeAttribute("Applicable", "CnvPerRxOptionsHearClear_A36408")]
		[ReferSetAttribute("DVRSWide")]
		public static bool ConCnvPerRxSigTypeIsNotAstroAndCnvPerSysTypeIsNotDVRS_DVRSWide(INode self)
		{
			IListField dvrsHearClear = self as IListField;
			// Reads the first DVRSWide record, so that set is expected to hold at least one
			// record.
			IBoolField dvrsEnabled = self.GetRecSetOfTopLevel("DVRSWide")[0].GetField("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField;

			return !(dvrsHearClear.Value == CnvPerRxOptionsHearClear_A36408_Lov.ID_DISABLED.Key) || !dvrsEnabled.Value;
		}

		/// <summary>
		/// Applicable when the receive voice signal type is non-ASTRO or when IsSystemNoneOrNotDVRS
		/// holds. Only a signal type other than non-ASTRO combined with a referenced DVRS system
		/// makes hear-clear inapplicable.
		/// </summary>
		[HostNodeAttribute("Applicable", "CnvPerRxOptionsHearClear_A36408")]
		[ReferSetAttribute("ConventionalSystem")]
		public static bool ConCnvPerRxSigTypeIsNotAstroAndCnvPerSysTypeIsNotDVRS_System(INode self)
		{
			return (self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField).Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key || IsSystemNoneOrNotDVRS(self);
		}

		/// <summary>
		/// Checks a candidate hear-clear value: with DVRS hardware enabled, every value except
		/// DISABLED is rejected; with DVRS off, all values pass.
		/// </summary>
		[HostNodeAttribute("Valid_ItemValue", "CnvPerRxOptionsHearClear_A36408")]
		[ReferSetAttribute("DVRSWide")]
		public static bool ConDVRSIsEnAndCnvHearClearValid(INode self, string value)
		{
			IBoolField dvrsEnabled = self.GetRecSetOfTopLevel("DVRSWide")[0].GetField("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField;
			if (dvrsEnabled.Value && value != CnvPerRxOptionsHearClear_A36408_Lov.ID_DISABLED.Key)
			{
				self.SendInvalidError(CPSErrorCodes.ENABLE_OPTION_DEPENDENT_AMONG_RADIO_NODE_ERROR);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Validates a candidate conventional system record for the ASTRO system reference, but
		/// only on models that UtilityMack.IsMobileOnly accepts; other models accept any record.
		/// </summary>
		[HostNodeAttribute("Valid_Record", "CnvPerSignalingASTROSystem_A7498")]
		[ReferSetAttribute("VirtualRadioModel")]
		[ReferSetAttribute("ConventionalSystem")]
		public static bool ConRxVoiceSignalTypeValidity_ASTROASTROSystem(INode self, IRecord record)
		{
			if (UtilityMack.IsMobileOnly(self.GetRadioIdentityModelOptionRecord("VirtualRadioModel")))
			{
				IListField rxVoiceSignalingType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
				// A system whose RSI flag is set requires the receive voice signal type to be
				// ASTRO. The flag is read from the candidate record rather than from the current
				// selection.
				if ((record.GetField("ConvConfigConvSystemFeatRSISys_A41838") as IBoolField).Value && rxVoiceSignalingType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key)
				{
					self.SendInvalidError(CPSErrorCodes.CONDITION_BASED_MUTE_OPTION_DEPENDENT_ERROR);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// On mobile-only models, advanced analog flat audio may be on only when the receive voice
		/// signal type is non-ASTRO; other models always pass.
		/// </summary>
		[HostNodeAttribute("Valid", "CnvPerAdvancedAnalogFlatAudio_A7443")]
		[ReferSetAttribute("VirtualRadioModel")]
		public static bool ConRxVoiceSignalTypeValidity_AnalogFlatAudio(INode self)
		{
			if (UtilityMack.IsMobileOnly(self.GetRadioIdentityModelOptionRecord("VirtualRadioModel")))
			{
				IBoolField advAnalogFlatAudio = self.GetSibling("CnvPerAdvancedAnalogFlatAudio_A7443") as IBoolField;
				if ((self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField).Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key || !advAnalogFlatAudio.Value)
				{
					return true;
				}
				self.SendInvalidError(CPSErrorCodes.FLAT_AUDIO_OPTION_DEPENDENT_ERROR);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Flat audio is inapplicable while DVRS hardware is enabled and flat audio is off. It
		/// stays applicable when DVRS is on and flat audio is still on, so
		/// ConDVRSIsEnAndAnalogFlatAudioValid can report it.
		/// </summary>
		[HostNodeAttribute("Applicable", "CnvPerAdvancedAnalogFlatAudio_A7443")]
		[ReferSetAttribute("DVRSWide")]
		public static bool ConDVRSIsEnAndAnalogFlatAudioApp(INode self)
		{
			IBoolField dvrsEnabled = self.GetRecSetOfTopLevel("DVRSWide")[0].GetField("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField;
			IBoolField advAnalogFlatAudio = self as IBoolField;

			return !dvrsEnabled.Value || advAnalogFlatAudio.Value;
		}

		/// <summary>
		/// Rejects flat audio being on while DVRS hardware is enabled.
		/// </summary>
		[HostNodeAttribute("Valid", "CnvPerAdvancedAnalogFlatAudio_A7443")]
		[ReferSetAttribute("DVRSWide")]
		public static bool ConDVRSIsEnAndAnalogFlatAudioValid(INode self)
		{
			IBoolField dvrsEnabled = self.GetRecSetOfTopLevel("DVRSWide")[0].GetField("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField;
			IBoolField advAnalogFlatAudio = self as IBoolField;

			if (dvrsEnabled.Value && advAnalogFlatAudio.Value)
			{
				self.SendInvalidError(CPSErrorCodes.DVRS_ENABLED_FLAT_AUDIO_DEPENDENT_ERROR);
				return false;
			}
			return true;
		}

		/// <summary>
		/// While IsRSISystemEnabled is true, talkgroup enable becomes inapplicable once it is off.
		/// If it is still on, it stays applicable and the Valid rule below rejects it.
		/// </summary>
		[HostNodeAttribute("Applicable", "CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272")]
		[ReferSetAttribute("ConventionalSystem")]
		public static bool ConRSISysAndTkGrpIsDisabled(INode self)
		{
			IBoolField tkGrpEnabled = self as IBoolField;
			if (IsRSISystemEnabled(self) && !tkGrpEnabled.Value)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Rejects talkgroup enable being on whenever IsRSISystemEnabled is true.
		/// </summary>
		[HostNodeAttribute("Valid", "CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272")]
		[ReferSetAttribute("ConventionalSystem")]
		public static bool ConTgEnabledWhenDvrsOperEnabledAndInvalidWhenTgEnabledIsAndRxVoiceSignlTypeIsNonAstro(INode self)
		{
			IBoolField tkGrpEnabled = self as IBoolField;
			if (IsRSISystemEnabled(self) && tkGrpEnabled.Value)
			{
				self.SendInvalidError(CPSErrorCodes.DVRS_OPERATIONAL_BASED_TRANSIT_BETWEEN_TGS_ERROR);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Checks a candidate talkgroup list record against the personality's secure KMF profile.
		/// The check only reaches the comparison when all of these hold: the signal type is other
		/// than non-ASTRO, talkgroup is enabled, OTAR is on, IsASTROOTARApplicable accepts the
		/// first SecureWide record, and the KMF references pass the test below. Then the
		/// talkgroup's general KMF profile must be the same record as the personality's.
		/// </summary>
		[HostNodeAttribute("Valid_Record", "CnvPerASTROTalkgroupOptionsTalkgroupList_A9283")]
		[ReferSetAttribute("SecureWide")]
		[ReferSetAttribute("ASTROTalkgroupList")]
		[ReferSetAttribute("SecureKMFProfile")]
		public static bool ConIsConvTgValid(INode self, IRecord record)
		{
			IBoolField tkGrpEnabled = self.GetSibling("CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272") as IBoolField;
			if ((self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField).Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key && tkGrpEnabled.Value)
			{
				IRecSet secureWideRecord = self.GetRecSetOfTopLevel("SecureWide");
				if (!(self.GetSibling("CnvPerSecureASTROOTAR_A7493") as IBoolField).Value || !IsASTROOTARApplicable(secureWideRecord[0]))
				{
					return true;
				}
				IRefField pertalkGrpGeneral = (record.GetField("AstTlkgrpLstGeneralKMFProfileIndex_A8380") as IRefField);
				IRefField astroSysSecureKMFPrf = self.GetSibling("CnvPerSecureKMFProfileIndex_A8381") as IRefField;
				// Either reference left empty without IsValuePrepend skips the comparison and
				// passes. A reference with IsValuePrepend and no record still reaches the equality
				// test, where null matches only another null.
				if ((astroSysSecureKMFPrf.SelRecord == null && !astroSysSecureKMFPrf.IsValuePrepend)
					|| (pertalkGrpGeneral.SelRecord == null && !pertalkGrpGeneral.IsValuePrepend))
				{
					return true;
				}
				// Compares the two selected records by reference. Example: personality profile P
				// with talkgroup profile Q fails with ASTRO_WIDE_BASED_ONLY_ENCRYPED_ERROR.
				if (astroSysSecureKMFPrf.SelRecord == pertalkGrpGeneral.SelRecord)
				{
					return true;
				}
			}
			else
			{
				return true;
			}
			self.SendInvalidError(CPSErrorCodes.ASTRO_WIDE_BASED_ONLY_ENCRYPED_ERROR);
			return false;
		}

		/// <summary>
		/// When zone clone is enabled and IsClonablePersonality is false, the first record of
		/// ASTROTalkgroupList cannot be chosen. Other records pass, as does any choice when that
		/// condition does not hold.
		/// </summary>
		[HostNodeAttribute("Valid_Record", "CnvPerASTROTalkgroupOptionsTalkgroupList_A9283")]
		[ReferSetAttribute("RadioWide")]
		[ReferSetAttribute("ASTROTalkgroupList")]
		[ReferSetAttribute("Zones")]
		[ReferSetAttribute("Channel")]
		[ProductCPVersionAttribute(Version = "16.00.00")]
		public static bool ConIsConvTgValid_ZoneClone(INode self, IRecord item)
		{
			if (IsCloneEnabled(self) && !IsClonablePersonality(self))
			{
				IRecSet astroTalkgroupList = self.GetRecSetOfTopLevel("ASTROTalkgroupList");
				// The null check covers a missing set; the comparison is by record identity.
				if (null != astroTalkgroupList && astroTalkgroupList[0] == item)
				{
					self.SendInvalidError(CPSErrorCodes.ZONE_CLONE_ERROR);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Shows the AG and revert talkgroup fields, and makes two of them applicable, when the
		/// ASTRO system reference is empty or points at a DVRS-type system.
		/// </summary>
		[HostNodeAttribute("Visible", "CnvPerAGAGWACNID_A40155")]
		[HostNodeAttribute("Visible", "CnvPerAGAGSysID_A40156")]
		[HostNodeAttribute("Visible", "CnvPerAGAGTalkgroupID_A40157")]
		[HostNodeAttribute("Visible", "CnvPerAGAGSecStrap_A40158")]
		[HostNodeAttribute("Visible", "CnvPerAGAGKeySel_A40159")]
		[HostNodeAttribute("Visible", "CnvPerSignalingRevertTGWACNID_A40150")]
		[HostNodeAttribute("Visible", "CnvPerSignalingRevertTGSYSID_A40151")]
		[HostNodeAttribute("Visible", "CnvPerSignalingRevertTG_A40152")]
		[HostNodeAttribute("Visible", "CnvPerSignalingRevertTGSecClearStrap_A40153")]
		[HostNodeAttribute("Visible", "CnvPerSignalingRevertTGKeySel_A40154")]
		[HostNodeAttribute("Applicable", "CnvPerAGAGTalkgroupID_A40157")]
		[HostNodeAttribute("Applicable", "CnvPerAGAGKeySel_A40159")]
		[ReferSetAttribute("ConventionalSystem")]
		public static bool ConRefAstroSysIsDVRS(INode self)
		{
			IRefField astroSystemRef = self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField;
			// An empty reference without IsValuePrepend counts as shown. With IsValuePrepend and
			// no record, the second test fails, so the fields are hidden.
			if (astroSystemRef.SelRecord == null && !astroSystemRef.IsValuePrepend)
			{
				return true;
			}
			return astroSystemRef.SelRecord != null && (astroSystemRef.SelRecord.GetField("CnvSysGeneralSystemType_A13262") as IListField).Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key;
		}

		/// <summary>
		/// Checks a candidate key for the four key-selection fields. When OTAR is on, the signal
		/// type is not non-ASTRO and IsASTROOTARApplicable accepts SecureWide, the key must be
		/// referenced by an entry in the personality's KMF profile hardware key reference list.
		/// </summary>
		[HostNodeAttribute("Valid_Record", "CnvPerAGAGKeySel_A40159")]
		[HostNodeAttribute("Valid_Record", "CnvPerSecureKeySelection1_A8368")]
		[HostNodeAttribute("Valid_Record", "CnvPerSecureKeySelection2_A8369")]
		[HostNodeAttribute("Valid_Record", "CnvPerSignalingRevertTGKeySel_A40154")]
		[ReferSetAttribute("SecureWide")]
		[ReferSetAttribute("SecureKMFProfile")]
		[ReferSetAttribute("EncryptionKeyList")]
		[ReferSetAttribute("SecureHardwareEncryptionKeyReferencesList")]
		[ProductCPVersionAttribute(Version = "-20.00.00")]
		public static bool ConDvrsAgKeySelValid(INode self, IRecord record)
		{
			IRecord secureWideRecord = self.GetRecSetOfTopLevel("SecureWide")[0];
			IBoolField astroOTAR = self.GetSibling("CnvPerSecureASTROOTAR_A7493") as IBoolField;
			IRefField astroSysSecureKMFPrf = self.GetSibling("CnvPerSecureKMFProfileIndex_A8381") as IRefField;
			IListField rxVoiceSignalingType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;

			if (!astroOTAR.Value || rxVoiceSignalingType.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key || !IsASTROOTARApplicable(secureWideRecord))
			{
				return true;
			}
			else
			{
				// With no profile selected there is nothing to compare against, so any key passes.
				if (null == astroSysSecureKMFPrf.SelRecord)
				{
					return true;
				}

				// Stops at the first entry whose hardware key reference selects the candidate
				// record; an empty list falls through to the error.
				foreach (IRecord curSecMsgKeyRec in astroSysSecureKMFPrf.SelRecord.GetRecSetFromSelf("SecureHardwareEncryptionKeyReferencesList"))
				{
					if ((curSecMsgKeyRec.GetField("SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194") as IRefField).SelRecord == record)
					{
						return true;
					}
				}
				// Chooses the error code by field name: the AG and revert fields get their own
				// codes, and both key selections share one. A name outside these four returns
				// false with no error sent.
				IRefField curField = self as IRefField;
				if (curField.Name == "CnvPerAGAGKeySel_A40159")
				{
					self.SendInvalidError(CPSErrorCodes.CONV_UNSELECTED_IN_ALGORITH_KEY_SEC_PROFILE_AG_ERROR);
				}
				else if (curField.Name == "CnvPerSecureKeySelection1_A8368")
				{
					self.SendInvalidError(CPSErrorCodes.CONV_UNSELECTED_IN_ALGORITH_KEY_SEC_PROFILE_ERROR);
				}
				else if (curField.Name == "CnvPerSecureKeySelection2_A8369")
				{
					self.SendInvalidError(CPSErrorCodes.CONV_UNSELECTED_IN_ALGORITH_KEY_SEC_PROFILE_ERROR);
				}
				else if (curField.Name == "CnvPerSignalingRevertTGKeySel_A40154")
				{
					self.SendInvalidError(CPSErrorCodes.CONV_UNSELECTED_IN_ALGORITH_KEY_SEC_PROFILE_REV_TKEY_ERROR);
				}
				return false;
			}
		}

		/// <summary>
		/// Applies the same rule as ConDvrsAgKeySelValid with one added exemption for independent
		/// key lists; the two methods carry different ProductCPVersionAttribute values.
		/// </summary>
		[HostNodeAttribute("Valid_Record", "CnvPerAGAGKeySel_A40159")]
		[HostNodeAttribute("Valid_Record", "CnvPerSecureKeySelection1_A8368")]
		[HostNodeAttribute("Valid_Record", "CnvPerSecureKeySelection2_A8369")]
		[HostNodeAttribute("Valid_Record", "CnvPerSignalingRevertTGKeySel_A40154")]
		[ReferSetAttribute("SecureWide")]
		[ReferSetAttribute("SecureKMFProfile")]
		[ReferSetAttribute("EncryptionKeyList")]
		[ReferSetAttribute("SecureHardwareEncryptionKeyReferencesList")]
		[ProductCPVersionAttribute(Version = "20.00.00")]
		public static bool ConDvrsAgKeySelValid_20192(INode self, IRecord record)
		{
			IRecord secureWideRecord = self.GetRecSetOfTopLevel("SecureWide")[0];
			IBoolField astroOTAR = self.GetSibling("CnvPerSecureASTROOTAR_A7493") as IBoolField;
			IRefField astroSysSecureKMFPrf = self.GetSibling("CnvPerSecureKMFProfileIndex_A8381") as IRefField;
			IListField rxVoiceSignalingType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
			if (!astroOTAR.Value || rxVoiceSignalingType.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key || !IsASTROOTARApplicable(secureWideRecord))
			{
				return true;
			}
			else
			{
				if (null == astroSysSecureKMFPrf.SelRecord)
				{
					return true;
				}

				// Inspects only a real profile selection. When its independent key list flag is
				// both set and applicable, any key passes without scanning the reference list.
				if (!astroSysSecureKMFPrf.IsValuePrepend)
				{
				    IBoolField independentKeyList = astroSysSecureKMFPrf.SelRecord.GetChild("SecKmfProfGenIndependentKeyList_43597") as IBoolField;
				    if (independentKeyList.Value && independentKeyList.Applicable)
				    {
				        return true;
				    }
				}
				foreach (IRecord curSecMsgKeyRec in astroSysSecureKMFPrf.SelRecord.GetRecSetFromSelf("SecureHardwareEncryptionKeyReferencesList"))
				{
					if ((curSecMsgKeyRec.GetField("SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194") as IRefField).SelRecord == record)
					{
						return true;
					}
				}
				IRefField curField = self as IRefField;
				if (curField.Name == "CnvPerAGAGKeySel_A40159")
				{
					self.SendInvalidError(CPSErrorCodes.CONV_UNSELECTED_IN_ALGORITH_KEY_SEC_PROFILE_AG_ERROR);
				}
				else if (curField.Name == "CnvPerSecureKeySelection1_A8368")
				{
					self.SendInvalidError(CPSErrorCodes.CONV_UNSELECTED_IN_ALGORITH_KEY_SEC_PROFILE_ERROR);
				}
				else if (curField.Name == "CnvPerSecureKeySelection2_A8369")
				{
					self.SendInvalidError(CPSErrorCodes.CONV_UNSELECTED_IN_ALGORITH_KEY_SEC_PROFILE_ERROR);
				}
				else if (curField.Name == "CnvPerSignalingRevertTGKeySel_A40154")
				{
					self.SendInvalidError(CPSErrorCodes.CONV_UNSELECTED_IN_ALGORITH_KEY_SEC_PROFILE_REV_TKEY_ERROR);
				}
				return false;
			}
		}

		/// <summary>
		/// With IsRSISystemEnabled true, adaptive power is applicable only while it is on;
		/// otherwise it is always applicable.
		/// </summary>
		[HostNodeAttribute("Applicable", "CnvPerTxOptionsAdaptivePower_A7405")]
		[ReferSetAttribute("ConventionalSystem")]
		public static bool ConRxSigTypeIsNotNonAstroAndTxPwrLevelHigh(INode self)
		{
			if (IsRSISystemEnabled(self))
			{
				IBoolField txPwrLevelHigh = self as IBoolField;
				if (!txPwrLevelHigh.Value)
				{
					return false;
				}
				return true;
			}
			return true;
		}

		/// <summary>
		/// Rejects adaptive power being on while IsRSISystemEnabled is true, pairing with the
		/// Applicable rule above.
		/// </summary>
		[HostNodeAttribute("Valid", "CnvPerTxOptionsAdaptivePower_A7405")]
		[ReferSetAttribute("ConventionalSystem")]
		public static bool ConRSISystemIsDisabledAndAdaptivePower(INode self)
		{
			if (IsRSISystemEnabled(self))
			{
				IBoolField txPwrLevelHigh = self as IBoolField;
				if (txPwrLevelHigh.Value)
				{
					self.SendInvalidError(CPSErrorCodes.RSI_SYSTEM_MNT_DISABLED_ERROR);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Checks a candidate system against the personality type. An ASTRO personality needs an
		/// ASTRO system and a DVRS personality needs a DVRS system, each with its own error code;
		/// any other personality type accepts every system.
		/// </summary>
		[HostNodeAttribute("Valid_Record", "CnvPerSignalingASTROSystem_A7498")]
		[ReferSetAttribute("ConventionalSystem")]
		public static bool ValidateSystemByPersonalityType(INode self, IRecord record)
		{
			IListField personalityType = self.GetSibling("ConventionalPersonalityType") as IListField;
			IListField systemType = record.GetField("CnvSysGeneralSystemType_A13262") as IListField;
 
			if (personalityType.Value == ConventionalPersonalityType_Lov.ID_ASTRO.Key)
			{
				if (systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key)
				{
					return true;
				}
				self.SendInvalidError(CPSErrorCodes.CONV_PERSONALITY_SYSTEM_MISMATCH_ERROR);
				return false;
			}
			else  if (personalityType.Value == ConventionalPersonalityType_Lov.ID_DVRS.Key)
			{
				if (systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key)
				{
					return true;
				}
				self.SendInvalidError(CPSErrorCodes.CONV_PERSONALITY_SYSTEM_MISMATCH_ERROR_II);
				return false;
			}
			return true;
		}

		/// <summary>
		/// The listed fields are editable only when IsClonablePersonality is false for this
		/// personality.
		/// </summary>
		[HostNodeAttribute("Editable", "CnvPerRxOptionsReceiveOnlyPersonality_A8916")]
		[HostNodeAttribute("Editable", "CnvPerSignalingASTROSystem_A7498")]
		[HostNodeAttribute("Editable", "CnvPerSignalingSignalingType_A9129")]
		[HostNodeAttribute("Editable", "CnvPerASTROCallSelectiveCallRxTx_A9114")]
		[HostNodeAttribute("Editable", "CnvPerASTROTalkgroupOptionsTalkgroupList_A9283")]
		[HostNodeAttribute("Editable", "CnvPerASTROTalkgroupOptionsSelectionType_A9112")]
		[HostNodeAttribute("Editable", "CnvPerFeaturesMixedVoteScanEnable_A38723")]
		[HostNodeAttribute("Editable", "CnvPerSecureSecureClearStrapping1_A9090")]
		[HostNodeAttribute("Editable", "CnvPerSecureSecureClearStrapping2_A9091")]
		[HostNodeAttribute("Editable", "CnvPerSecureASTROOTAR_A7493")]
		[HostNodeAttribute("Editable", "CnvPerFeatureRFModem_42485")]
		[HostNodeAttribute("Editable", "ConPerFeatureIncidentSignalingType_A41507")]
		[ReferSetAttribute("Zones")]
		[ProductCPVersionAttribute(Version = "16.00.00")]
		public static bool ClonablePersonalityDefaultValueEditable(INode self)
		{
			return !IsClonablePersonality(self);
		}

		/// <summary>
		/// Decides whether a personality record may be deleted. Deletion is blocked only when zone
		/// clone is enabled radio-wide and a channel in a cloning-enabled zone refers to the
		/// record.
		/// </summary>
		[HostNodeAttribute("DelPrecheck", "RecSet")]
		[ReferSetAttribute("RadioWide")]
		[ReferSetAttribute("Zones")]
		[ProductCPVersionAttribute(Version = "16.00.00")]
		public static bool ConventionalPersonality_Del_Precheck(INode node, IRecord delRecord)
		{
			INode radioWideNode = node.GetRecSetOfTopLevel("RadioWide")[0];
			// Without a RadioWide record there is no clone setting to read, so deletion is
			// allowed.
			if (radioWideNode == null)
			{
				return true;
			}
			IBoolField isCloneEnabled = radioWideNode.GetField("RadWideFeaturesZoneCloneEnable_43130") as IBoolField;
			if (isCloneEnabled != null && isCloneEnabled.Value)
			{
			    // Walks the reference fields listed for the record being deleted, considering only
			    // those whose name contains the zone channel personality field name.
			    IList<IRefField> refeFieldList = delRecord.ListAllReferFields();
			    if (refeFieldList.Count > 0)
			    {
			        foreach (IRefField refField in refeFieldList)
			        {
			            if (refField.Name.Contains("ZnChanCfgChannelsPersonality_A8698"))
			            {
			                // Finds the Zones record reached from the referring field. The first
			                // such zone with cloning enabled blocks deletion by returning false,
			                // with no error sent.
			                IBoolField boolField =
			                    refField.GetIntraTopSetRecord("Zones").GetChild("ZnChanCfgZoneZoneCloningEnable_43119") as IBoolField;
			                if (boolField.Value)
			                {
			                    return false;
			                }
			            }
			        }
			    }
			}
			return true;
		}

		/// <summary>
		/// True when IsSystemNoneOrNotDVRS holds or the receive voice signal type is non-ASTRO.
		/// </summary>
		private static bool IsSystemNotDVRSOrRxVoiceNonASTRO(INode self)
		{
			IListField rxVoiceSignalingType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
			return IsSystemNoneOrNotDVRS(self) || rxVoiceSignalingType.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key;
		}

		/// <summary>
		/// True only when the revert type holds the ID_SELECTEDCHANNEL value.
		/// </summary>
		private static bool IsRevertChannelInapplicable(INode self)
		{
			IListField revertType = self.GetSibling("CnvPerSignalingRevertType_A8953") as IListField;
			if (revertType.Value == CnvPerSignalingRevertType_A8953_Lov.ID_SELECTEDCHANNEL.Key)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads the disable-transmit-mode field from the record selected by channelPersonality
		/// through ConstraintUtility.GetTrunkingPersonalityField. Returns false when that field
		/// holds ID_TGAGDISABLED.
		/// </summary>
		private static bool ValidTransmitMode(IRefField channelPersonality)
		{
			IListField transmitMode = ConstraintUtility.GetTrunkingPersonalityField(channelPersonality.SelRecord, "TrkPerGeneralDisableTransmitMode_A41742", "TrkPerGeneralDisableTransmitMode_A41742") as IListField;
			if (transmitMode.Value == TrkPerGeneralDisableTransmitMode_A41742_Lov.ID_TGAGDISABLED.Key)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Uses the same lookup for the emergency profile composite item, returning false when it
		/// holds ID_EMERGENCYTXDISABLED_1.
		/// </summary>
		private static bool ValidCompositeItem(IRefField channelPersonality)
		{
			IRefField emergencyCompositeItem = ConstraintUtility.GetTrunkingPersonalityField(channelPersonality.SelRecord, "TrkPerLabtoolTrunkingEmergencyProfileCompositeItemID_A19980", "TrkPerLabtoolTrunkingEmergencyProfileCompositeItemID_A19980") as IRefField;
			if (emergencyCompositeItem.Value == TrkPerLabtoolTrunkingEmergencyProfileCompositeItemID_A19980_Lov.ID_EMERGENCYTXDISABLED_1.Key)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True when the system reference has IsValuePrepend, has no selected record, or selects a
		/// system whose type is not DVRS.
		/// </summary>
		private static bool IsSystemNoneOrNotDVRS(INode self)
		{
			IRefField systemRef = self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField;
			if (systemRef.IsValuePrepend)
			{
				return true;
			}
			return systemRef.SelRecord == null || (systemRef.SelRecord.GetField("CnvSysGeneralSystemType_A13262") as IListField).Value != CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key;
		}

		/// <summary>
		/// True only when a system is selected, that system's RSI flag is set and the receive voice
		/// signal type is ASTRO. IsValuePrepend is not consulted, so an empty reference yields
		/// false.
		/// </summary>
		private static bool IsRSISystemEnabled(INode self)
		{
			IRefField systemRef = self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField;
			IListField rxVoiceSignalingType = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
			if (systemRef.SelRecord != null && (systemRef.SelRecord.GetField("ConvConfigConvSystemFeatRSISys_A41838") as IBoolField).Value && rxVoiceSignalingType.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key)
			{
				return true;
			}
			return false;
		}
	}
}
