/*
 * Static constraint handlers for conventional-system records. They decide whether a field is
 * applicable, whether a value or a referenced record is valid, whether a system record may be
 * deleted, and how many system records the set must keep. Each handler reads its own field through
 * self, fields of the same system record through GetSibling, and other top-level sets through
 * GetRecSetOfTopLevel(...)[0]. Validity handlers call SendInvalidError with a
 * ConventionalErrorCodes value before returning false; applicability handlers just return a bool.
 * Several host nodes have two or three handlers with different ProductCPVersion values that repeat
 * a rule with small additions. The class has no fields, so every result comes from the document
 * passed in.
 */
using System;
using System.Globalization;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Constraints.Utility;
using ASTRO.RadioFeatures.Utility;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using SharedUtility;
using SharedUtility.Arguments;

namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
    /// <summary>
    /// This class is the external constrains for convetional system object
    /// </summary>
    [ConstraintSettingClass("ConventionalSystem", ConstraintLevel.External)]
    public static class ConventionalSystem_External
    {
        #region DeletePrecheck
        //need for requirement 15.2.3.1.b
        //If the Clone Enabled option (in the Radio Wide > Features subfolder) is Yes
        //then the first system in the configuration can't be deleted.
        [HostNode("DelPrecheck", "RecSet")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConventionalSystem_Del_Precheck(INode node, IRecord delRecord)
        {
            // Reads the radio-wide clone-enable flag from the first RadioWide record, the same
            // flag ConventionalSystem_MINNUM reads to raise the minimum record count to 2.
            IRecord radioWide = node.GetRecSetOfTopLevel("RadioWide")[0];
            // With no RadioWide record there is no clone setting to honour, so the delete is
            // allowed.
            if (radioWide == null)
            {
                return true;
            }

            // The host node is the conventional-system record set itself, so convSys[0] is its
            // first record.
            IRecSet convSys = node as IRecSet;
            // The as-cast yields null when the field is absent or not a bool field; the test below
            // then treats cloning as off and allows the delete.
            IBoolField isCloned = radioWide.GetField("RadWideFeaturesZoneCloneEnable_43130") as IBoolField;
            // This is a reference comparison against the first record only. With cloning on,
            // deleting record 0 is refused, but deleting record 1 or 2 of a three-record set still
            // passes.
            if (isCloned != null && isCloned.Value && (convSys[0] == delRecord))
            {
                // A refusal here sends no invalid error, unlike the Valid handlers further down;
                // only the false result signals it.
                return false;
            }
            return true;
        }
        #endregion
        /// <summary>
        /// GeneralSys.MDCPrimaryID and GeneralSys.IndividualID are applicable only if a radio exists.
        /// </summary>
        /// <returns></returns>
        [HostNode("Applicable", "CnvSysGeneralMDCPrimaryID_A8744")]
        [HostNode("Applicable", "CnvSysGeneralIndividualID_A8287")]
        [ReferSet("Radios", Optional = true)]
        public static bool ApplicableIfHasRadio(INode self)
        {
            // CurRadio being null makes both ID fields not applicable whatever their values, so
            // their Valid handlers below only matter when a radio is present.
            return self.Document.CurRadio != null;
        }

        /// <summary>
        /// raise Invalid if the MDC primary ID collides or is out of range
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        [HostNode("Valid", "CnvSysGeneralMDCPrimaryID_A8744")]
        [ReferSet("Radios")]
        public static bool ConAddtionalMDCIDChecked(INode self)
        {
            // self is the MDC primary ID field being validated; its Value is the integer the
            // shared check receives as text.
            IIntegerField thisZone = self as IIntegerField;
            // The additional-MDC-PID flag on the same system record selects the expanded range in
            // the shared check.
            IBoolField additionalMDCPID = self.GetSibling(CnvSysGeneralAdditionalMDCPID_A41761.Name) as IBoolField;
            ArgOfConAddtionalMDCIDChecked arg = new ArgOfConAddtionalMDCIDChecked();
            // InvariantCulture keeps the digits free of locale-specific formatting, so the shared
            // routine parses the same text on every machine.
            arg.MDCPrimaryIDhex_A8744 = thisZone.Value.ToString(CultureInfo.InvariantCulture);
            arg.ExpandedMDCIDRange_A41761 = additionalMDCPID.Value;
            // Any code left here other than the three handled below, including the initial 0,
            // counts as valid.
            CommonErrorCode errorCode = 0;
            // The shared routine reports its result only through the out parameter; its return
            // value is not used.
            SharedConstrains.ShareConstraint_ConAddtionalMDCIDChecked_01(arg, out errorCode);
            // Each shared system-level code is mapped one to one onto a conventional-specific
            // code. The three codes are distinct, so the order of these tests does not change the
            // outcome.
            if (errorCode == (CommonErrorCode)SharedErrorCodes.ERR_SYS_VALUE_MDC_COLLIDE_CHANNEL)
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_CNV_VALUE_MDC_COLLIDE_CHANNEL);
                return false;
            }
            else if (errorCode == (CommonErrorCode)SharedErrorCodes.ERR_SYS_VALUE_MDC_OUTOF_RANGE)
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_CNV_SYS_VALUE_MDC_OUTOF_RANGE);
                return false;
            }
            else if (errorCode == (CommonErrorCode)SharedErrorCodes.ERR_SYS_VALUE_MDC_COLLIDE)
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_CNV_VALUE_MDC_COLLIDE);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Older handler for the individual ID, paired with ConIndividualIDRangeCheck, which
        /// carries ProductCPVersion 14.00.00 for the same host node. It calls the _01 shared check,
        /// which takes no system-type flag.
        /// </summary>
        [ProductCPVersion(Version = "-14.00.00")]
        [HostNode("Valid", "CnvSysGeneralIndividualID_A8287")]
        [ReferSet("Radios")]
        public static bool ConIndividualIDRangeCheck_L14(INode self)
        {
            IIntegerField thisZone = self as IIntegerField;

            IListField systemType = self.GetSibling(CnvSysGeneralSystemType_A13262.Name) as IListField;
            ArgOfConIndividualIDRangeCheck arg = new ArgOfConIndividualIDRangeCheck();
            // As in the MDC check, the integer ID goes to the shared routine as invariant-culture
            // text.
            arg.IndividualID_A8287 = thisZone.Value.ToString(CultureInfo.InvariantCulture);
            CommonErrorCode errorCode = (CommonErrorCode)0;
            // The result arrives only through errorCode, and only the two codes tested below lead
            // to rejection.
            SharedConstrains.ShareConstraint_ConIndividualIDRangeCheck_01(arg, out errorCode);
            if (errorCode == (CommonErrorCode)SharedErrorCodes.ERR_SYS_VALUE_INDID_COLLIDE)
            {
                // The collision code is tested before the range code, but each is a separate
                // value, so at most one branch runs.
                self.SendInvalidError(ConventionalErrorCodes.ERR_CNV_SYS_VALUE_INDID_COLLIDE);
                return false;
            }
            else if (errorCode == (CommonErrorCode)SharedErrorCodes.ERR_SYS_VALUE_INDID_OUTOF_RANGE)
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_CNV_SYS_VALUE_INDID_OUTOF_RANGE);
                return false;
            }
            return true;
        }

        /// <summary>
        /// raise error if individualID collides or is out of range, with a separate range error for DVRS systems
        /// this interface replaces ConIndividualIDRangeCheck_L14
        /// </summary>
        /// <returns></returns>
        [ProductCPVersion(Version = "14.00.00")]
        [HostNode("Valid", "CnvSysGeneralIndividualID_A8287")]
        [ReferSet("Radios")]
        public static bool ConIndividualIDRangeCheck(INode self)
        {
            // self is the individual ID field; systemType is read up front because both the
            // argument and the later error choice depend on it.
            IIntegerField thisZone = self as IIntegerField;
            IListField systemType = self.GetSibling(CnvSysGeneralSystemType_A13262.Name) as IListField;
            ArgOfConIndividualIDRangeCheck arg = new ArgOfConIndividualIDRangeCheck();
            arg.IndividualID_A8287 = thisZone.Value.ToString(CultureInfo.InvariantCulture);
            // The DVRS flag defaults to false for every other system type, so only ID_DVRS
            // switches the _02 shared check to its DVRS range.
            arg.IsSystemTypeDVRS = false;
            if (systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key)
            {
                arg.IsSystemTypeDVRS = true;
            }
            CommonErrorCode errorCode = (CommonErrorCode)0;
            // The _02 routine takes the DVRS flag set above, unlike the _01 routine used by the
            // older handler.
            SharedConstrains.ShareConstraint_ConIndividualIDRangeCheck_02(arg, out errorCode);
            if (errorCode == (CommonErrorCode)SharedErrorCodes.ERR_SYS_VALUE_INDID_COLLIDE)
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_CNV_SYS_VALUE_INDID_COLLIDE);
                return false;
            }
            else if (errorCode == (CommonErrorCode)SharedErrorCodes.ERR_SYS_VALUE_INDID_OUTOF_RANGE)
            {
                // The system type is tested again to choose the message. ID_DVRS gets
                // OUTOF_RANGE2, and every other type gets the plain out-of-range code, so the
                // message matches the range the shared check used.
                if (systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key)
                {
                    self.SendInvalidError(ConventionalErrorCodes.ERR_CNV_SYS_VALUE_INDID_OUTOF_RANGE2);
                }
                else
                {
                    self.SendInvalidError(ConventionalErrorCodes.ERR_CNV_SYS_VALUE_INDID_OUTOF_RANGE);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Older data-profile rule. ID_MDC accepts any profile. ID_ASTRO accepts only a
        /// conventional profile with the RSI flag off. ID_DVRS needs a restricted trunking profile.
        /// Every other combination, including ID_QCII, ends in SELECTION_03.
        /// </summary>
        [ProductCPVersion(Version = "-12.00.00")]
        [HostNode("Valid_Record", CnvSysGeneralDataProfileSelection_A13266.Name)]
        [ReferSet("DataProfiles")]
        [ReferSet("DACList")]
        public static bool ConIsCnvSysDataProSelValid(INode self, IRecord refRecord)
        {
            IListField systemType = self.GetSibling(CnvSysGeneralSystemType_A13262.Name) as IListField;
            if (systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_MDC.Key)
            {
                return true;
            }

            //1.2 System type is ASTRO satellite bandwidth not enabled. can select "conventional" only
            IBoolField bandWidthEnable = self.GetSibling(ConvConfigConvSystemFeatRSISys_A41838.Name) as IBoolField;
            // refRecord is the candidate data profile being offered for selection, so its type
            // field drives every branch below.
            IListField dataProfileType = refRecord.GetField(DataProfGeneralDataProfileType_A21320.Name) as IListField;

            // ID_ASTRO with the RSI flag on, or with a non-conventional profile, does not return
            // here. It misses the DVRS branch and reaches SELECTION_03 in the final else.
            if ((systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key) && (!bandWidthEnable.Value)
                && (dataProfileType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key))
            {
                return true;
            }

            //1.3 For the DVRS system, the data profile "Type" shall be selected "Trunking". 
            if (systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key)
            {
                // The DVRS rule reads the profile's DAC child list and seven more profile fields,
                // all from refRecord rather than from the system record.
                IRecSet dacRecSet = refRecord.GetChild("DACList") as IRecSet;
                IBoolField voiceInterrupts = refRecord.GetField("TrkSysLabtoolRxVoiceInterruptsData_A9043") as IBoolField;
                IBoolField limitedBroadcast = refRecord.GetField(DataProfGeneralLimitedBroadcast_A8431.Name) as IBoolField;
                IBoolField headerCompression = refRecord.GetField("DataConfigDataProfIPHeaderCompressionEnable_A36190") as IBoolField;
                IBoolField terminalData = refRecord.GetField(DataProfFeaturesTerminalData_A9288.Name) as IBoolField;
                IListField paDmode = refRecord.GetField("DatProFeaturesPADMode_A20536") as IListField;
                IListField nlsSecClrStrp = refRecord.GetField("DataProfNLSSecClrStrp_A36415") as IListField;
                IRefField portListSelection = refRecord.GetField("DatProFeaturesPortListSelection_A42011") as IRefField;
                // All eight conditions must hold: trunking type, voice-interrupts on, limited
                // broadcast, header compression and terminal data off, PAD mode disabled, NLS mode
                // clear, and no port list. Failing any one gives SELECTION_03, not a
                // field-specific code.
                if ((dataProfileType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key) && (voiceInterrupts.Value)
                    && (!limitedBroadcast.Value) && (!headerCompression.Value) && (!terminalData.Value)
                    && (paDmode.Value == DatProFeaturesPADMode_A20536_Lov.ID_DISABLED.Key)
                    && (nlsSecClrStrp.Value == DataProfNLSSecClrStrp_A36415_Lov.ID_CLEAR.Key)
                    && (portListSelection.SelRecord == null))
                {
                    // Every DAC must be ID_CLASSICAPCO25. The first DAC with another mode stops
                    // the loop with SELECTION_02, and an empty DAC list passes.
                    foreach (IRecord dac in dacRecSet)
                    {
                        IListField operationMode = dac.GetField("DataProfilesDACOperationalMode_A36199") as IListField;
                        if (operationMode.Value != DataProfilesDACOperationalMode_A36199_Lov.ID_CLASSICAPCO25.Key)
                        {
                            self.SendInvalidError(ConventionalErrorCodes.ERR_CNV_DATA_PROFILE_SELECTION_02);
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    // A DVRS profile that fails the eight-part test gets the same code as an
                    // unsupported system type.
                    self.SendInvalidError(ConventionalErrorCodes.ERR_CNV_DATA_PROFILE_SELECTION_03);
                    return false;
                }
            }
            else
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_CNV_DATA_PROFILE_SELECTION_03);
                return false;
            }
        }

        /// <summary>
        /// 1)system type = QCII or MDC; any data profile can be select
        /// 2)system type = ASTRO; RSI bandwidth is disabled; conventional, conventional + Broadband and Broadband only data profile can be select
        /// 3)system type = ASTRO; RSI bandwidth is enalbed; no data profile can be select
        /// 4)system type = DVRS; only a trunking data profile with classic APCO25 DACs can be select
        /// </summary>
        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Valid_Record", CnvSysGeneralDataProfileSelection_A13266.Name)]
        [ReferSet("DataProfiles")]
        [ReferSet("DACList")]
        public static bool ConIsCnvSysDataProSelValid_7145(INode self, IRecord refRecord)
        {
            // Unlike the older handler, ID_QCII joins ID_MDC in accepting any profile without
            // further checks.
            IListField systemType = self.GetSibling(CnvSysGeneralSystemType_A13262.Name) as IListField;
            if (systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_QCII.Key
                || systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_MDC.Key)
            {
                return true;
            }

            //1.2 System type is ASTRO satellite bandwidth not enabled. can select conventional; conventional + Broadband
            IBoolField bandWidthEnable = self.GetSibling(ConvConfigConvSystemFeatRSISys_A41838.Name) as IBoolField;
            // The profile type comes from the candidate record, while the RSI flag comes from the
            // system record that owns self.
            IListField dataProfileType = refRecord.GetField(DataProfGeneralDataProfileType_A21320.Name) as IListField;

            // For ID_ASTRO, RSI on rejects every profile and RSI off accepts three types. Every
            // ID_ASTRO case that does not return true ends in SELECTION_01 rather than
            // SELECTION_03.
            if (systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key)
            {
                if (!bandWidthEnable.Value)
                {
                    if ((dataProfileType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key)
                        || (dataProfileType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key)
                        || (dataProfileType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key))
                    {
                        return true;
                    }
                }
                // Example: ID_ASTRO with RSI off and a trunking profile matches none of the three
                // types and lands here, as does any profile with RSI on.
                self.SendInvalidError(ConventionalErrorCodes.ERR_CNV_DATA_PROFILE_SELECTION_01);
                return false;
            }
            //1.3 For the DVRS system, the data profile "Type" shall be selected "Trunking". 
            else if (systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key)
            {
                IRecSet dacRecSet = refRecord.GetChild("DACList") as IRecSet;
                IBoolField voiceInterrupts = refRecord.GetField("TrkSysLabtoolRxVoiceInterruptsData_A9043") as IBoolField;
                IBoolField limitedBroadcast = refRecord.GetField(DataProfGeneralLimitedBroadcast_A8431.Name) as IBoolField;
                IBoolField headerCompression = refRecord.GetField("DataConfigDataProfIPHeaderCompressionEnable_A36190") as IBoolField;
                IBoolField terminalData = refRecord.GetField(DataProfFeaturesTerminalData_A9288.Name) as IBoolField;
                IListField paDmode = refRecord.GetField("DatProFeaturesPADMode_A20536") as IListField;
                IListField nlsSecClrStrp = refRecord.GetField("DataProfNLSSecClrStrp_A36415") as IListField;
                IRefField portListSelection = refRecord.GetField("DatProFeaturesPortListSelection_A42011") as IRefField;
                // This is the same eight-part trunking test as the older handler. When it fails,
                // control leaves the DVRS branch and reaches SELECTION_03 below.
                if ((dataProfileType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key) && (voiceInterrupts.Value)
                    && (!limitedBroadcast.Value) && (!headerCompression.Value) && (!terminalData.Value)
                    && (paDmode.Value == DatProFeaturesPADMode_A20536_Lov.ID_DISABLED.Key)
                    && (nlsSecClrStrp.Value == DataProfNLSSecClrStrp_A36415_Lov.ID_CLEAR.Key)
                    && (portListSelection.SelRecord == null))
                {
                    //Only classic APCO25 is selectable in each DAC
                    foreach (IRecord dac in dacRecSet)
                    {
                        IListField operationMode = dac.GetField("DataProfilesDACOperationalMode_A36199") as IListField;
                        // The first DAC not in classic mode fails the whole profile; the remaining
                        // DACs are not examined.
                        if (operationMode.Value != DataProfilesDACOperationalMode_A36199_Lov.ID_CLASSICAPCO25.Key)
                        {
                            self.SendInvalidError(ConventionalErrorCodes.ERR_CNV_DATA_PROFILE_SELECTION_02);
                            return false;
                        }
                    }
                    return true;
                }
            }
            // Reached by a DVRS profile that fails the trunking test and by any system type not
            // handled above.
            self.SendInvalidError(ConventionalErrorCodes.ERR_CNV_DATA_PROFILE_SELECTION_03);
            return false;
        }

        /// <summary>
        /// 1)For ASTRO and DVRS systems, Radio Wide Dual Radio Selection shall not be Secondary Radio unless the secondary radio transmission capability is enabled.
        /// </summary>
        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Valid_Record", CnvSysGeneralDataProfileSelection_A13266.Name)]
        [ReferSet("RadioWide")]
        public static bool ConIsCnvSysDataProSelValid_RadioWide(INode self, IRecord refRecord)
        {
            // This rule shares its host node with ConIsCnvSysDataProSelValid_7145. It never reads
            // refRecord, so its result depends only on the system type and RadioWide settings.
            IListField systemType = self.GetSibling(CnvSysGeneralSystemType_A13262.Name) as IListField;
            if (systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key
                || systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key)
            {
                // RadioWide is read only for ID_ASTRO and ID_DVRS; other system types return true
                // without touching it.
                IRecord radioWide = self.GetRecSetOfTopLevel("RadioWide")[0];

                IListField dualRadioSelection = radioWide.GetField(RadWideDualRadioSelection_A42236.Name) as IListField;
                IBoolField sencodaryRadioCapability = radioWide.GetField(RadWideDualRadioSecRadioTransmissionCapability_A42238.Name) as IBoolField;
                // Example: selection ID_SECONDARYRADIO with transmission capability off fails with
                // SELECTION_04. Capability on, or any other selection, passes.
                if ((dualRadioSelection.Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key)
                    && (!sencodaryRadioCapability.Value))
                {
                    self.SendInvalidError(ConventionalErrorCodes.ERR_CNV_DATA_PROFILE_SELECTION_04);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 1.Data operation is not allowed when Signaling/Revert Channel is set to Invalid in RSI systems.
        /// </summary>
        /// <param name="self"></param>
        /// <param name="refRecord"></param>
        /// <returns></returns>
        [HostNode("Valid_Record", CnvSysGeneralEmergencyProfileSelection_A19421.Name)]
        [ReferSet("ConventionalEmergencyProfiles")]
        public static bool ConValidateDataProfileSelectionWhenSignalingRevertChannelInvalid(INode self, IRecord refRecord)
        {
            // The host node is the emergency profile selection, but refRecord is never read. The
            // outcome depends only on the system type and the RSI flag of this system record.
            IListField systemType = self.GetSibling(CnvSysGeneralSystemType_A13262.Name) as IListField;
            IBoolField bandWidthEnable = self.GetSibling(ConvConfigConvSystemFeatRSISys_A41838.Name) as IBoolField;
            // ID_ASTRO with RSI on rejects every candidate record with SELECTION_05; every other
            // combination accepts any record.
            if ((systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key) && bandWidthEnable.Value)
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_CNV_DATA_PROFILE_SELECTION_05);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// emergency alaram indicator is not applicable if indicator type is no indication or system type = ASTO satelite RSI
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        [HostNode("Applicable", CnvSysFeaturesEmergencyAlarmRxIndicator_A7930.Name)]
        [ReferSet("EmergencyWide")]
        public static bool ConEmerAlrmRxIndicTypeNotNoIndicAndNotAstroRSI(INode self)
        {
            // Two independent conditions must both hold: the EmergencyWide indicator type is not
            // ID_NOINDICATION, and the system is not ID_ASTRO with RSI on.
            IRecord emergencyWide = self.GetRecSetOfTopLevel("EmergencyWide")[0];
            IListField emerAlrmRxIndicatorType = emergencyWide.GetField("EmerWideGeneralEmergencyAlarmRxIndicatorType_A7933") as IListField;
            IListField systemType = self.GetSibling(CnvSysGeneralSystemType_A13262.Name) as IListField;
            IBoolField bandWidthEnable = self.GetSibling(ConvConfigConvSystemFeatRSISys_A41838.Name) as IBoolField;
            // The second clause is the negation of "ID_ASTRO and RSI on", so ID_DVRS or ID_MDC
            // with the RSI flag on still count as applicable when an indicator type is set.
            return (emerAlrmRxIndicatorType.Value != EmerWideGeneralEmergencyAlarmRxIndicatorType_A7933_Lov.ID_NOINDICATION.Key)
                && ((systemType.Value != CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key) || (!bandWidthEnable.Value));
        }

        /// <summary>
        /// 1.1 Only checked when the virtual radio model is mobile
        /// 1.2 System type is ASTRO, any value is valid
        /// 1.3 Otherwise "Manual" is valid only if the MDC check passes
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        [HostNode("Valid_ItemValue", CnvSysFeaturesSelectCallInCallReset_A9102.Name)]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("ASTROConvPersonality")]
        [ProductCPVersion(Version = "-12.00.00")]
        public static bool ConValidateSelCallInCallReset(INode self, string value)
        {
            //if virtual radio model is mobile
            IRecord model = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            // For a non-mobile virtual radio model every value passes, so the system type is only
            // read for mobile models.
            if (UtilityMack.IsMobile(model))
            {
                IListField systemType = self.GetSibling(CnvSysGeneralSystemType_A13262.Name) as IListField;
                // ID_ASTRO accepts any value, including ID_MANUAL.
                if (systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key)
                {
                    return true;
                }
                else if (value == CnvSysFeaturesSelectCallInCallReset_A9102_Lov.ID_MANUAL.Key
                    && (!ConstraintUtility.ConValidateSelCallInCallReset_CheckMDC(systemType)))
                {
                    // Only ID_MANUAL can fail, and only when
                    // ConstraintUtility.ConValidateSelCallInCallReset_CheckMDC returns false for
                    // this system type. Any other value returns true below.
                    self.SendInvalidError(ConventionalErrorCodes.ERR_CNV_SELECTED_CALLINCALL_RESET);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 1.1 Only checked when the virtual radio model is mobile
        /// 1.1.2 System type is ASTRO, any value is valid
        /// 1.2 System type is QCII, "Manual" is invalid if a non ASTRO personality with QCII signaling on this system decodes selective calls
        /// 1.3 Otherwise "Manual" is valid only if the MDC check passes
        /// </summary>
        [HostNode("Valid_ItemValue", CnvSysFeaturesSelectCallInCallReset_A9102.Name)]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("ASTROConvPersonality")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConValidateSelCallInCallReset_7145(INode self, string value)
        {
            //if virtual radio model is mobile
            IRecord model = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            // As in the older handler, the whole check applies only to mobile models; every other
            // model returns true at the end.
            if (UtilityMack.IsMobile(model))
            {
                IListField systemType = self.GetSibling(CnvSysGeneralSystemType_A13262.Name) as IListField;
                if (systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key)
                {
                    return true;
                }
                else if (value == CnvSysFeaturesSelectCallInCallReset_A9102_Lov.ID_MANUAL.Key)
                {
                    // For ID_QCII the MDC helper is not called. Instead every ASTROConvPersonality
                    // record is scanned for a conflicting personality.
                    if (systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_QCII.Key)
                    {
                        // A personality blocks ID_MANUAL when all four hold: non-ASTRO receive
                        // signal, ID_QCII signaling, a system number pointing at this system, and
                        // selective-call mode ID_DECODE or ID_DECODEENCODE. The first match ends
                        // the scan; if none matches, the value passes.
                        foreach (IRecord chVoiceSignal in self.GetRecSetOfTopLevel("ASTROConvPersonality"))
                        {
                            IListField rxChVoiceSignalType = chVoiceSignal.GetField("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
                            IListField signalingType = chVoiceSignal.GetField("CnvPerSignalingSignalingType_A9129") as IListField;
                            IListField selRadioModeType = chVoiceSignal.GetField("CnvPerNonASTROCallSelectiveCallRxTx_A9116") as IListField;
                            IRefField signalingSystemNumber = chVoiceSignal.GetField("CnvPerSignalingSystemNumber_A9243") as IRefField;
                            // SelRecord is compared with self.Parent, the system record that owns
                            // this field, so personalities bound to other system records never
                            // block the value.
                            if ((rxChVoiceSignalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key)
                                && (signalingType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_QCII.Key)
                                && (signalingSystemNumber.SelRecord == self.Parent)
                                && ((selRadioModeType.Value == CnvPerNonASTROCallSelectiveCallRxTx_A9116_Lov.ID_DECODE.Key)
                                || (selRadioModeType.Value == CnvPerNonASTROCallSelectiveCallRxTx_A9116_Lov.ID_DECODEENCODE.Key)))
                            {
                                self.SendInvalidError(ConventionalErrorCodes.ERR_CNV_SELECTED_CALLINCALL_RESET_02);
                                return false;
                            }//if
                        }//foreach
                    }//if
                    else if (!ConstraintUtility.ConValidateSelCallInCallReset_CheckMDC(systemType))
                    {
                        // Both failure paths send the same _02 code, unlike the older handler,
                        // which uses the plain code.
                        self.SendInvalidError(ConventionalErrorCodes.ERR_CNV_SELECTED_CALLINCALL_RESET_02);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// CAI data registration shall match the data profile type on ASTRO systems
        /// </summary>
        /// <returns></returns>
        [HostNode("Valid", CnvSysFeaturesCAIDataRegistration_A7585.Name)]
        [ReferSet("DataProfiles")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConCAIDataRegValid(INode self)
        {
            // self is the CAI data-registration flag; its value is judged against the type of the
            // data profile selected on the same system record.
            IBoolField CnvSysFeaturesCAIDataRegistrationEnable = self as IBoolField;
            IRefField DataProfilesSelect = self.GetSibling(CnvSysGeneralDataProfileSelection_A13266.Name) as IRefField;
            IListField systemType = self.GetSibling(CnvSysGeneralSystemType_A13262.Name) as IListField;
            //if data profile is none, return true(do nothing);
            if(DataProfilesSelect.SelRecord == null)
            {
                // With no selected profile there is no type to compare, so the flag is valid
                // whether on or off.
                return true;
            }
            IListField dataType = DataProfilesSelect.SelRecord.GetField(DataProfGeneralDataProfileType_A21320.Name) as IListField;

            //for ASTRO systems, CAI data registration enabled is invalid with a Broadband Only data profile,
            //and CAI data registration disabled is invalid with a Conventional + Broadband data profile.
            bool isValid = !((systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key) && ((CnvSysFeaturesCAIDataRegistrationEnable.Value
                && dataType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key)
                || ((!CnvSysFeaturesCAIDataRegistrationEnable.Value)
                && dataType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key)));
            // For ID_ASTRO, enabled with ID_BROADBANDONLY fails and disabled with
            // ID_CONVENTIONALBROADBAND fails; other pairings, such as enabled with
            // ID_CONVENTIONAL, pass. Non-ASTRO systems always pass. The error is sent only for an
            // invalid result.
            if(!isValid) 
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_INVALID_CAI_DATA_REG);
            }
            return isValid;
        }

        /// <summary>
        /// valid if disabled, or the system is not DVRS,
        /// or the DVRS system's data profile uses ARS mode enhanced server
        /// </summary>
        /// <returns></returns>
        [ProductCPVersion(Version = "15.00.00")]
        [HostNode("Valid", CnvSysFeaturesSendLocationToPeer_42427.Name)]
        [ReferSet("DataProfiles")]
        public static bool conSendLocationToPeeronPTTValid(INode self)
        {
            // isValid starts false and becomes true at the first of three tests, checked in order:
            // flag off, system not ID_DVRS, or a selected profile whose ARS mode is
            // ID_ENHANCEDSERVER.
            bool isValid = false;
            IBoolField CnvSysFeaturesSendLocationToPeerEnable = self as IBoolField;
            IListField systemType = self.GetSibling(CnvSysGeneralSystemType_A13262.Name) as IListField;
            IRefField DataProfilesSelect = self.GetSibling(CnvSysGeneralDataProfileSelection_A13266.Name) as IRefField;
            if (!CnvSysFeaturesSendLocationToPeerEnable.Value)
            {
                isValid = true;
            }
            else if (systemType.Value != CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key)
            {
                isValid = true;
            }
            else if (DataProfilesSelect.SelRecord != null
                && (DataProfilesSelect.SelRecord.GetField("DataProfFeaturesARSMode_A7465") as IListField).Value
                == DataProfFeaturesARSMode_A7465_Lov.ID_ENHANCEDSERVER.Key)
            {

                // Reached only with a non-null SelRecord, because && skips the field read when
                // nothing is selected.
                isValid = true;
            }
            // Example: ID_DVRS with the flag on and no profile selected fails all three tests, so
            // ERR_CNV_SND_LOCATION_TO_PEER_PROF is sent and false returned.
            if (!isValid)
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_CNV_SND_LOCATION_TO_PEER_PROF);
            }
            return isValid;
        }

        #region ASTRO Text

        /// <summary>
        /// Validates a text-messaging service value passed as value. The sibling data-profile
        /// selection and the keypad type in the first Radios record's ExtendedFields decide which
        /// of the three listed values pass.
        /// </summary>
        [HostNode("Valid_ItemValue", "DataProfFeaturesTextMessagingService_A9372")]
        [ReferSet("DataProfiles")]
        [ReferSet("Radios")]
        public static bool conCnvTxtMsgValueValid(INode self, string value)
        {
            // Both Radios and its ExtendedFields child are indexed at [0]. keypadType is read
            // before value is examined, even when value is ID_NONE.
            IRecSet extRecSet = self.GetRecSetOfTopLevel("Radios")[0].GetChild("ExtendedFields") as IRecSet;
            IListField keypadType = extRecSet[0].GetField("RadWideLabtoolKeypadType_A8372") as IListField;
            IRefField CnvSysGeneralDataProfileSelection = self.GetSibling(CnvSysGeneralDataProfileSelection_A13266.Name) as IRefField;
            // ID_NONE always passes, ID_LISTONLY needs a selected profile, and ID_UNLIMITED needs
            // a selected profile plus one of three keypad types.
            if (value == DataProfFeaturesTextMessagingService_A9372_Lov.ID_NONE.Key)
            {
                return true;
            }
            else if (value == DataProfFeaturesTextMessagingService_A9372_Lov.ID_LISTONLY.Key)
            {
                if (CnvSysGeneralDataProfileSelection.SelRecord != null)
                {
                    return true;
                }
            }
            else if (value == DataProfFeaturesTextMessagingService_A9372_Lov.ID_UNLIMITED.Key)
            {
                if (CnvSysGeneralDataProfileSelection.SelRecord != null)
                {
                    if ((keypadType.Value == RadWideLabtoolKeypadType_A8372_Lov.ID_MOBILEKEYSONLY.Key)
                        || (keypadType.Value == RadWideLabtoolKeypadType_A8372_Lov.ID_MENUALLKEYS.Key)
                        || (keypadType.Value == RadWideLabtoolKeypadType_A8372_Lov.ID_MENUNUMKEYS.Key))
                    {
                        return true;
                    }
                    else
                    {
                        // A wrong keypad gets its own code. Every other failure, such as
                        // ID_LISTONLY with no profile or a value outside the three listed, falls
                        // to the profile error below.
                        self.SendInvalidError(ConventionalErrorCodes.ERR_TEXT_MESSAGE_SELETION_KEYPAD_TYPE_INVALID);
                        return false;
                    }
                }
            }
            // Reached when a profile-dependent value has no selected profile, or when value
            // matches none of the three keys.
            self.SendInvalidError(ConventionalErrorCodes.ERR_TEXT_MESSAGE_SELETION_CONVENTIONAL_PROFILE_INVALID);
            return false;
        }

        #endregion ASTRO Text

        #region Dynamic ID

        /// <summary>
        /// Applicable when DVRS hardware is off. When hardware is on, the field is applicable only
        /// while its own value is true, so applicability depends on the field being judged.
        /// </summary>
        [HostNode("Applicable", CnvSysFeaturesDynamicIDEnable_A40100.Name)]
        [ReferSet("DVRSWide")]
        public static bool ConDVRSIsEnAndDynamicIDApp(INode self)
        {
            IRecord dVRSWideNode = self.GetRecSetOfTopLevel("DVRSWide")[0];
            IBoolField dvrsHardwareInDVRSWideNode = dVRSWideNode.GetField("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField;

            IBoolField dynamicIDforThisSystemNode = self as IBoolField;

            // Truth table: hardware off gives true either way; hardware on with the flag on gives
            // true; hardware on with the flag off gives false.
            return !dvrsHardwareInDVRSWideNode.Value || dynamicIDforThisSystemNode.Value;
        }

        /// <summary>
        /// Counterpart of ConDVRSIsEnAndDynamicIDApp. The one rejected state, flag on with hardware
        /// on, is exactly the case where that handler keeps the field applicable.
        /// </summary>
        [HostNode("Valid", CnvSysFeaturesDynamicIDEnable_A40100.Name)]
        [ReferSet("DVRSWide")]
        public static bool ConDVRSIsEnAndDynamicIDValid(INode self)
        {
            IRecord dVRSWideNode = self.GetRecSetOfTopLevel("DVRSWide")[0];
            IBoolField dvrsHardwareInDVRSWideNode = dVRSWideNode.GetField("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField;

            IBoolField dynamicIDforThisSystemNode = self as IBoolField;
            // Example: hardware on and flag on sends ERR_DYNAMICID_INVALID; hardware off, or the
            // flag off, returns true.
            if (dynamicIDforThisSystemNode.Value && dvrsHardwareInDVRSWideNode.Value)
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_DYNAMICID_INVALID);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// DVRS POP25 is applicable only when the secure operation is hardware
        /// </summary>
        [HostNode("Applicable", "CnvSysDVRSPOP25Enable_A40126")]
        [ReferSet("SecureWide")]
        public static bool ConDVRSPop25App(INode self)
        {
            // Only ID_HARDWARE counts; any other secure operation, including ID_DISABLED, makes
            // the POP25 flag not applicable.
            IRecord secWide = self.GetRecSetOfTopLevel("SecureWide")[0];
            IListField secureType = secWide.GetField(SecWideGeneralSecureOperation_A9067.Name) as IListField;
            return secureType.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key;
        }

        /// <summary>
        /// applicable if location is enabled and the system type is ASTRO
        /// </summary>
        [ProductCPVersion(Version = "-15.00.00")]
        [HostNode("Applicable", CnvSysFeaturesSendLocationToPeer_42427.Name)]
        [ReferSet("RadioWide")]
        public static bool ConLocationEnableIsEnabledAndConSysIsASTRO(INode self)
        {
            // Both conditions must hold, so under this handler an ID_DVRS system never has the
            // field applicable.
            IBoolField locationEnable = self.GetRecSetOfTopLevel("RadioWide")[0].GetField("RadWideLocationLocationEnable_A8448") as IBoolField;
            IListField systemType = self.GetSibling(CnvSysGeneralSystemType_A13262.Name) as IListField;
            return systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key && locationEnable.Value;
        }

        /// <summary>
        /// applicable if location is enabled and the system type is ASTRO,
        /// or the system type is DVRS and send location to peer is enabled or the data profile uses ARS mode enhanced server
        /// </summary>
        [ProductCPVersion(Version = "15.00.00")]
        [HostNode("Applicable", CnvSysFeaturesSendLocationToPeer_42427.Name)]
        [ReferSet("RadioWide")]
        [ReferSet("DataProfiles")]
        public static bool ConLocationEnableIsEnabledAndConSysIsASTRO_717(INode self)
        {
            // Widens the older rule. Location enable off always gives false and ID_ASTRO gives
            // true. ID_DVRS gives true if this flag is already on or its selected profile uses
            // ID_ENHANCEDSERVER, and any other type gives false.
            IBoolField locationEnable = self.GetRecSetOfTopLevel("RadioWide")[0].GetField("RadWideLocationLocationEnable_A8448") as IBoolField;
            IRefField dataProfilesSelect = self.GetSibling(CnvSysGeneralDataProfileSelection_A13266.Name) as IRefField;
            IListField systemType = self.GetSibling(CnvSysGeneralSystemType_A13262.Name) as IListField;
            // The sibling name matches the host node name, so this reads the flag being judged. An
            // enabled flag on a DVRS system therefore stays applicable while location is enabled.
            IBoolField sendLocationToPeer = self.GetSibling(CnvSysFeaturesSendLocationToPeer_42427.Name) as IBoolField;
            if (locationEnable.Value)
            {
                if (systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key)
                {
                    return true;
                }
                if (systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key)
                {
                    if (sendLocationToPeer.Value)
                    {
                        return true;
                    }
                    // The null test comes first and && short-circuits, so the ARS field is read
                    // only from an existing profile record.
                    if (dataProfilesSelect.SelRecord != null
                        && (dataProfilesSelect.SelRecord.GetField("DataProfFeaturesARSMode_A7465") as IListField).Value
                        == DataProfFeaturesARSMode_A7465_Lov.ID_ENHANCEDSERVER.Key)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The zone shall not be a dynamic zone and its RSI channel assignment mode shall be disabled.
        /// </summary>
        [HostNode("Valid_Record", CnvSysFeatureDynRegroupZone_A40145.Name)]
        [ReferSet("Zones")]
        public static bool ConDVRSDynRegroupZoneIsValid(INode self, IRecord refRecord)
        {
            // refRecord is the candidate zone. It fails when it is a dynamic zone or its RSI
            // channel assignment mode is anything but ID_DISABLED, and both cases send
            // ERR_CHANNEL_ASSIGN_MODE.
            IBoolField dynaIDRespZone = refRecord.GetField("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField;
            IListField channelAssignmentMode = refRecord.GetField("ZoneChannelAssignmentRSIMode_A41831") as IListField;
            if (dynaIDRespZone.Value || (channelAssignmentMode.Value != ZoneChannelAssignmentRSIMode_A41831_Lov.ID_DISABLED.Key))
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_CHANNEL_ASSIGN_MODE);
                return false;
            }
            else
            {
                return true;
            }   
        }

        /// <summary>
        /// Not applicable when the selected regroup zone is a dynamic zone.
        /// </summary>
        [HostNode("Applicable", CnvSysFeatureDynRegroupChannel_A40144.Name)]
        [ReferSet("Zones")]
        public static bool ConDVRSDynChlRegrIsEnabled(INode self)
        {
            // The regroup-zone sibling is the same field whose candidates
            // ConDVRSDynRegroupZoneIsValid checks.
            IRefField dvrsZoneRegrouping = self.GetSibling(CnvSysFeatureDynRegroupZone_A40145.Name) as IRefField;
            // With no zone selected the channel field stays applicable. It turns not applicable
            // only when the chosen zone has the dynamic-zone flag on, and the null test guards
            // that field read.
            if ( (dvrsZoneRegrouping.SelRecord != null )
                && (dvrsZoneRegrouping.SelRecord.GetField("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField).Value)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 1 For product model 13 the channel record number shall not exceed 47
        /// 2 Channel shall be a conventional channel
        /// 3 Channel personality shall be an ASTRO conventional personality with talkgroup enabled on this ASTRO system
        /// 4 Conventional channel talkgroup ID shall be dynamic
        /// </summary>
        [HostNode("Valid_Record", CnvSysFeatureDynRegroupChannel_A40144.Name)]
        [ReferSet("VirtualRadioModel", Optional = true)]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ASTROConvPersonality", Optional = true)]
        public static bool ConDVRSDynRegroupChannelIsValid(INode self, IRecord refRecord)
        {
            //1 product model identifier is 13 and the channel record number is over 47
            IRecord radioModel = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            // Step 1: with no VirtualRadioModel record the limit is skipped. For model identifier
            // 13, RecNum 47 passes and RecNum 48 fails with ERR_PRODUCT_MODEL; other models have
            // no limit here.
            if ((radioModel != null )
                && ((radioModel.GetField("RadInfoLabtoolProductModelIdentifier_A37178") as IIntegerField).Value ==13)
                && (refRecord.RecNum > 47))
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_PRODUCT_MODEL);
                return false;
            }

            //2 Channel Type must conventional channel
            if ((refRecord.GetField("ZnChanCfgChannelsChannelType_A22241") as IListField).Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
            {
                // Step 2: any channel type other than ID_CNV fails before the personality is
                // examined.
                self.SendInvalidError(ConventionalErrorCodes.ERR_CHANNEL_TYPE);
                return false;
            }

            //3 channel personality shall be an ASTRO conventional personality with talkgroup enabled on this ASTRO system
            IRefField chPersonality = refRecord.GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
            // Step 3 requires all of: a regroup zone selected, a personality from
            // ASTROConvPersonality, talkgroup enabled, receive signal not ID_NONASTRO, and the
            // personality's ASTRO system equal to self.Parent. The chain short-circuits, so each
            // GetField on SelRecord runs only after its null test.
            if ((self.GetSibling(CnvSysFeatureDynRegroupZone_A40145.Name) as IRefField).SelRecord != null 
                && chPersonality.SelRecord != null
                && chPersonality.CurReferSetType == "ASTROConvPersonality"
                && (chPersonality.SelRecord.GetField("CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272") as IBoolField).Value
                && (chPersonality.SelRecord.GetField(CnvPerRxOptionsRxVoiceSignalType_A9044.Name) as IListField).Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key
                && (chPersonality.SelRecord.GetField(CnvPerSignalingASTROSystem_A7498.Name) as IRefField).SelRecord == self.Parent)
            {
                //4 conventional channel talkgroup ID shall be dynamic
                IRefField chanRef = refRecord.GetField("ZnChanCfgChannelsConventionalChannelReference_A20560") as IRefField;
                // Step 4: the conventional channel reference must be set and its talkgroup ID must
                // equal ID_DYN; otherwise ERR_ANALOG_CHANNEL is sent.
                if (chanRef.SelRecord !=null && (chanRef.SelRecord.GetField("CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281") as IRefField).Value
                       == CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281_Lov.ID_DYN.Key)
                {
                    return true;
                }
                else
                {
                    self.SendInvalidError(ConventionalErrorCodes.ERR_ANALOG_CHANNEL);
                    return false;
                }
            }
            else
            {
                // Any failed step-3 condition, including no regroup zone selected, reports
                // ERR_RESPONDING_PERSONALITY.
                self.SendInvalidError(ConventionalErrorCodes.ERR_RESPONDING_PERSONALITY);
                return false;
            }
        }

        #endregion Dynamic ID

        #region DVRS Key

        /// <summary>
        /// SecureKMFProfIndex is applicable when ASTRO OTAR and OTAR are enabled
        /// and SecureWide.SecOpr = Hardware.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", "CnvSysSecureKMFProfIndex_A40132")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool ConSecKmfProfileEnAstroOtarOtarEmcEqpdExtIsEnableAndCfgSecTypeIsHW(INode self)
        {
            // All three conditions must hold: ASTRO OTAR on, OTAR on, and secure operation
            // ID_HARDWARE. Example: ID_SOFTWARE with both OTAR flags on is not applicable.
            IRecord secWide = self.GetRecSetOfTopLevel("SecureWide")[0];
            IListField secureType = secWide.GetField(SecWideGeneralSecureOperation_A9067.Name) as IListField;
            IBoolField astroOTAREn = secWide.GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IBoolField otarEn = secWide.GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            return (astroOTAREn.Value
                && otarEn.Value
                && secureType.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key);
        }

        /// <summary>
        /// The newer handler also accepts ID_SOFTWARE when the AES flag is on. ID_SOFTWARE with AES
        /// off, and any other operation, stay not applicable. Both OTAR flags are still required.
        /// </summary>
        [HostNode("Applicable", "CnvSysSecureKMFProfIndex_A40132")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConSecKmfProfileEnAstroOtarOtarEmcEqpdExtIsEnableAndCfgSecTypeIsHW_7175(INode self)
        {
            IRecord secWide = self.GetRecSetOfTopLevel("SecureWide")[0];
            IListField secureType = secWide.GetField(SecWideGeneralSecureOperation_A9067.Name) as IListField;
            IBoolField astroOTAREn = secWide.GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IBoolField otarEn = secWide.GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            IBoolField aesEnable = secWide.GetField("SecureWideAESAlgorithmEnable_43201") as IBoolField;
           
            return (astroOTAREn.Value
                && otarEn.Value
                && (secureType.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                || (secureType.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && aesEnable.Value)));
        }

        /// <summary>
        /// raise invalid error while the key record not in KMFProf reference recordset.
        /// </summary>
        /// <param name="self"></param>
        /// <param name="refRecord"></param>
        /// <returns></returns>
        [HostNode("Valid_Record", CnvSysSecureDynTGKeySel_A40133.Name)]
        [HostNode("Valid_Record", CnvSysSecureFSKeySel_A40134.Name)]
        [HostNode("Valid_Record", CnvSysSecureInterConnectKeySel_A40135.Name)]
        [HostNode("Valid_Record", CnvSysSecurePatchKeySel_A40136.Name)]
        [HostNode("Valid_Record", CnvSysSecurePrivateCallKeySel_A40137.Name)]
        [ReferSet("SecureWide")]
        [ReferSet("SecureKMFProfile")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool ConCnvDVRSKeyValid(INode self, IRecord refRecord)
        {
            // The first test mirrors the older KMF-index applicability rule. When that rule fails,
            // or the index value is ID_DISABLED, any key record passes without a lookup.
            IRecord secWide = self.GetRecSetOfTopLevel("SecureWide")[0];
            IListField secureType = secWide.GetField(SecWideGeneralSecureOperation_A9067.Name) as IListField;
            IBoolField astroOTAREn = secWide.GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IBoolField otarEn = secWide.GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;

            // All five key-selection host fields consult the same sibling KMF profile index on
            // this system record.
            IRefField kmfProProfIndex = self.GetSibling("CnvSysSecureKMFProfIndex_A40132") as IRefField;

            if ( !(astroOTAREn.Value
                && otarEn.Value
                && secureType.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key)
                || kmfProProfIndex.Value == CnvSysSecureKMFProfIndex_A40132_Lov.ID_DISABLED.Key)
            {
                return true;
            }
            
            // A key passes when any entry of the selected profile's
            // SecureHardwareEncryptionKeyReferencesList references exactly refRecord. A null
            // profile or an empty list falls through to the error.
            IRecord secSeed = kmfProProfIndex.SelRecord;
            if (secSeed != null)
            {
                foreach (IRecord secHardEncKeyRefer in secSeed.GetChild("SecureHardwareEncryptionKeyReferencesList") as IRecSet)
                {
                    if ((secHardEncKeyRefer.GetField("SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194") as IRefField).SelRecord == refRecord)
                    {
                        return true;
                    }
                }
            }
            // The error code depends on which of the five host fields self is. A name that matches
            // none of the first four gets ERR_PRIVATECALL_KEY.
            if (self.Name == CnvSysSecureDynTGKeySel_A40133.Name)
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_DYN_TG_KEY);
            }
            else if (self.Name == CnvSysSecureFSKeySel_A40134.Name)
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_FULLSITE_KEY);
            }
            else if (self.Name == CnvSysSecureInterConnectKeySel_A40135.Name)
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_INTERCONNECT_KEY);
            }
            else if (self.Name == CnvSysSecurePatchKeySel_A40136.Name)
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_PATCH_KEY);
            }
            else
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_PRIVATECALL_KEY);
            }
            return false;
        }

        /// <summary>
        /// Same as ConCnvDVRSKeyValid, except that the enabling test mirrors the _7175
        /// applicability rule by adding ID_SOFTWARE with AES on.
        /// </summary>
        [HostNode("Valid_Record", CnvSysSecureDynTGKeySel_A40133.Name)]
        [HostNode("Valid_Record", CnvSysSecureFSKeySel_A40134.Name)]
        [HostNode("Valid_Record", CnvSysSecureInterConnectKeySel_A40135.Name)]
        [HostNode("Valid_Record", CnvSysSecurePatchKeySel_A40136.Name)]
        [HostNode("Valid_Record", CnvSysSecurePrivateCallKeySel_A40137.Name)]
        [ReferSet("SecureWide")]
        [ReferSet("SecureKMFProfile")]
        [ProductCPVersion(Version = "16.00.00-20.00.00")]
        public static bool ConCnvDVRSKeyValid_7175(INode self, IRecord refRecord)
        {
            IRecord secWide = self.GetRecSetOfTopLevel("SecureWide")[0];
            IListField secureType = secWide.GetField(SecWideGeneralSecureOperation_A9067.Name) as IListField;
            IBoolField astroOTAREn = secWide.GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IBoolField otarEn = secWide.GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            IBoolField aesEnable = secWide.GetField("SecureWideAESAlgorithmEnable_43201") as IBoolField;
             
            IRefField kmfProProfIndex = self.GetSibling("CnvSysSecureKMFProfIndex_A40132") as IRefField;

            // If the KMF index would not be applicable under the _7175 rule, or is set to
            // ID_DISABLED, the key is accepted outright.
            if (!(astroOTAREn.Value
                && otarEn.Value
                && (secureType.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                || (secureType.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && aesEnable.Value)))
                || kmfProProfIndex.Value == CnvSysSecureKMFProfIndex_A40132_Lov.ID_DISABLED.Key)
            {
                return true;
            }

            IRecord secSeed = kmfProProfIndex.SelRecord;
            if (secSeed != null)
            {
                // The reference-list search is identical to the older handler: the first entry
                // pointing at refRecord passes.
                foreach (IRecord secHardEncKeyRefer in secSeed.GetChild("SecureHardwareEncryptionKeyReferencesList") as IRecSet)
                {
                    if ((secHardEncKeyRefer.GetField("SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194") as IRefField).SelRecord == refRecord)
                    {
                        return true;
                    }
                }
            }
            // The error mapping is unchanged from ConCnvDVRSKeyValid, with the private-call code
            // as the fallback.
            if (self.Name == CnvSysSecureDynTGKeySel_A40133.Name)
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_DYN_TG_KEY);
            }
            else if (self.Name == CnvSysSecureFSKeySel_A40134.Name)
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_FULLSITE_KEY);
            }
            else if (self.Name == CnvSysSecureInterConnectKeySel_A40135.Name)
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_INTERCONNECT_KEY);
            }
            else if (self.Name == CnvSysSecurePatchKeySel_A40136.Name)
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_PATCH_KEY);
            }
            else
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_PRIVATECALL_KEY);
            }
            return false;
        }

        /// <summary>
        /// Adds one shortcut to ConCnvDVRSKeyValid_7175. A KMF profile whose independent-key-list
        /// flag is on and applicable accepts any key without searching its reference list.
        /// </summary>
        [HostNode("Valid_Record", CnvSysSecureDynTGKeySel_A40133.Name)]
        [HostNode("Valid_Record", CnvSysSecureFSKeySel_A40134.Name)]
        [HostNode("Valid_Record", CnvSysSecureInterConnectKeySel_A40135.Name)]
        [HostNode("Valid_Record", CnvSysSecurePatchKeySel_A40136.Name)]
        [HostNode("Valid_Record", CnvSysSecurePrivateCallKeySel_A40137.Name)]
        [ReferSet("SecureWide")]
        [ReferSet("SecureKMFProfile")]
        [ProductCPVersion(Version = "20.00.00")]
        public static bool ConCnvDVRSKeyValid_20192(INode self, IRecord refRecord)
        {
            IRecord secWide = self.GetRecSetOfTopLevel("SecureWide")[0];
            IListField secureType = secWide.GetField(SecWideGeneralSecureOperation_A9067.Name) as IListField;
            IBoolField astroOTAREn = secWide.GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IBoolField otarEn = secWide.GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            IBoolField aesEnable = secWide.GetField("SecureWideAESAlgorithmEnable_43201") as IBoolField;

            IRefField kmfProProfIndex = self.GetSibling("CnvSysSecureKMFProfIndex_A40132") as IRefField;

            // The enabling test is the same as in the 16.00.00 handler, so OTAR, secure-type and
            // AES rules are unchanged here.
            if (!(astroOTAREn.Value
                && otarEn.Value
                && (secureType.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                || (secureType.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && aesEnable.Value)))
                || kmfProProfIndex.Value == CnvSysSecureKMFProfIndex_A40132_Lov.ID_DISABLED.Key)
            {
                return true;
            }

            IRecord secSeed = kmfProProfIndex.SelRecord;
            if (secSeed != null)
            {
                // When the index field's IsValuePrepend is true, the shortcut is skipped and only
                // the reference-list search below can accept the key.
                if (!kmfProProfIndex.IsValuePrepend)
                {
                    // The flag must be both true and Applicable; a flag that is set but not
                    // applicable does not bypass the search.
                    IBoolField useDiffKMFProfPerProContr = secSeed.GetChild("SecKmfProfGenIndependentKeyList_43597") as IBoolField;
                    if (useDiffKMFProfPerProContr.Value && useDiffKMFProfPerProContr.Applicable)
                    {
                        return true;
                    }
                }

                // If the shortcut does not apply, the key must still appear in the profile's
                // hardware key reference list.
                foreach (IRecord secHardEncKeyRefer in secSeed.GetChild("SecureHardwareEncryptionKeyReferencesList") as IRecSet)
                {
                    if ((secHardEncKeyRefer.GetField("SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194") as IRefField).SelRecord == refRecord)
                    {
                        return true;
                    }
                }
            }
            // The failure codes match the two older handlers for each of the five key fields.
            if (self.Name == CnvSysSecureDynTGKeySel_A40133.Name)
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_DYN_TG_KEY);
            }
            else if (self.Name == CnvSysSecureFSKeySel_A40134.Name)
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_FULLSITE_KEY);
            }
            else if (self.Name == CnvSysSecureInterConnectKeySel_A40135.Name)
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_INTERCONNECT_KEY);
            }
            else if (self.Name == CnvSysSecurePatchKeySel_A40136.Name)
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_PATCH_KEY);
            }
            else
            {
                self.SendInvalidError(ConventionalErrorCodes.ERR_PRIVATECALL_KEY);
            }
            return false;
        }

        /// <summary>
        /// Applicable if SecureWide.SecOpr != disabled
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", CnvSysSecureDynTGKeySel_A40133.Name)]
        [ReferSet("SecureWide")]
        public static bool ConDynTlkGrpAndMultiKeyAndHWOrADP(INode self)
        {
            // Only secure operation ID_DISABLED makes the dynamic talkgroup key field not
            // applicable. Unlike the other four key fields, the system type is not consulted.
            IRecord secWide = self.GetRecSetOfTopLevel("SecureWide")[0];
            IListField dynLey = secWide.GetField(SecWideGeneralSecureOperation_A9067.Name) as IListField;
            return dynLey.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key;
        }

        /// <summary>
        /// The node is applicable if 
        /// GeneralSys.SystemType=DVRS and
        /// SecureWide.SecOper != Disabled
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", CnvSysSecureFSKeySel_A40134.Name)]
        [HostNode("Applicable", CnvSysSecureInterConnectKeySel_A40135.Name)]
        [HostNode("Applicable", CnvSysSecurePatchKeySel_A40136.Name)]
        [HostNode("Applicable", CnvSysSecurePrivateCallKeySel_A40137.Name)]
        [ReferSet("SecureWide")]
        public static bool ConSystemTypeIsDVRSWithSecure(INode self)
        {
            // The other four key-selection fields share this rule.
            IRecord secWide = self.GetRecSetOfTopLevel("SecureWide")[0];
            IListField secureModeType = secWide.GetField(SecWideGeneralSecureOperation_A9067.Name) as IListField;

            IListField systemType = self.GetSibling(CnvSysGeneralSystemType_A13262.Name) as IListField;

            // Both must hold: system type ID_DVRS and secure operation other than ID_DISABLED.
            // Example: an ID_ASTRO system with hardware security leaves these fields not
            // applicable.
            return (systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key )
                &&(secureModeType.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key);
        }

        /// <summary>
        /// Minimum record count for the conventional-system set. It returns 2 when cloning is on
        /// radio-wide or in a scanned zone, and otherwise the set's MinNumOriginal.
        /// </summary>
        [ProductCPVersion(Version = "16.00.00")]
        [HostNode("MinNum", "RecSet")]
        [ReferSet("Zones")]
        [ReferSet("RadioWide")]
        public static int ConventionalSystem_MINNUM(INode self)
        {
            IRecSet thisRecSet = self as IRecSet;
            // This is the same RadioWide clone flag that ConventionalSystem_Del_Precheck reads to
            // protect the first record.
            IBoolField cloneEnableInRadioWide = thisRecSet.GetRecSetOfTopLevel("RadioWide")[0].GetField("RadWideFeaturesZoneCloneEnable_43130") as IBoolField;
            // A missing or non-bool clone field keeps the original minimum and skips the zone
            // scan.
            if (cloneEnableInRadioWide == null)
            {
                return thisRecSet.MinNumOriginal;
            }

            // Radio-wide cloning returns 2 immediately, without scanning zones.
            if (cloneEnableInRadioWide.Value)
            {
                return 2;
            }

            // Zones are scanned in record order; the first zone with its cloning flag on returns
            // 2.
            foreach (IRecord recordOfZone in thisRecSet.GetRecSetOfTopLevel("Zones"))
            {
                IBoolField zoneCloneEnable = recordOfZone.GetField("ZnChanCfgZoneZoneCloningEnable_43119") as IBoolField;
                // A zone lacking the cloning field stops the scan. Zones after it are not
                // examined, and the original minimum is returned unless an earlier zone already
                // returned 2.
                if (zoneCloneEnable == null)
                {
                    break;
                }
                if (zoneCloneEnable.Value)
                {
                    return 2;
                }
            }
            // Reached when radio-wide cloning is off and no scanned zone has cloning on, including
            // when the Zones set is empty.
            return thisRecSet.MinNumOriginal;
        }

        #endregion DVRS Key
    }
}
