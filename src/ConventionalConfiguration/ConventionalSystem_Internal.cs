/*
 * Holds the constraint rules for a conventional-system record. Each static method is bound by
 * HostNode attributes to one or more field ids and a constraint kind. It computes its answer from
 * the node it is given and from sibling fields it fetches by id. Most rules depend on the system
 * type list (ASTRO, MDC, DVRS, QCII) and on the RSI system checkbox. The WeakTypeTieredOut rules
 * get the type as a string argument instead of reading it. Validators report failures through
 * SendInvalidError before returning false, and PassiveValueSetter methods write a computed value
 * into the node itself. The class holds no state, so every call reads fresh sibling values.
 */
using System;
using Pritatro.CommonCPS.Server.EntityModel;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Utility;
using Pritatro.Common.CustomException;
using System.Linq.Expressions;

namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
        /// <summary>
        /// Tags the class with the "ConventionalSystem" name at CPS constraint level. Because every
        /// member is static, nothing is shared between calls except the nodes passed in.
        /// </summary>
        [ConstraintSettingClass("ConventionalSystem", ConstraintLevel.CPS)]
        public static class ConventionalSystem_Internal
        {
            #region ConSystemTypeIsMDC

            /// <summary>
            /// Returns true for every system type except MDC, so each listed MDC-oriented field
            /// gets false only under MDC. Only the systemType argument is compared; self is not
            /// read. Example: the MDC key gives false and the ASTRO key gives true.
            /// </summary>
            [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysGeneralInterPacketTimems_A8312")]
            [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysGeneralVariableID_A9612")]
            [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysFeaturesDataOperatedSquelchDOS_A7796")]
            [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysFeaturesDOSCoastTimems_A7890")]
            [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysFeaturesDOSOperation_A7891")]
            [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysGeneralRepeaterAccessPretimems_A8741")]
            [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysGeneralSecondaryID_A9065")]
            [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysGeneralSystemPretimems2_A9246")]
            [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysGeneralAckPretimems_A7393")]
            [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysLabtoolPreambleEnable_A19576")]
            [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysGeneralPreambles_A8731")]
            [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysGeneralAdditionalMDCPID_A41761")]
            [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysGeneralPTTID_A8427")]
            [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysGeneralCourtesyTone_43584")]
            [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysGeneralSidetones_A8774")]
            public static bool ConSystemTypeIsMDC(INode self, string systemType)
        {
                return systemType != Consts.CnvSysGeneralSystemType_A13262_Lov.ID_MDC.Key;
        }

        #endregion

        /// <summary>
        /// Fills the preamble count from two siblings: the preamble-enable checkbox and the
        /// repeater access pretime. The arithmetic lives in UtilityMack.SetPreambles; this method
        /// only gathers the inputs. This binding sets Enforced to false, unlike the three other
        /// setters that call the same helper.
        /// </summary>
        [HostNode(ConstraintType.PassiveValueSetter, "CnvSysGeneralPreambles_A8731", Enforced = false)]
        public static void conSetNumberOfPreamblesRac(INode self)
        {
                // The node and both siblings must exist with the expected interfaces. Otherwise
                // the as-cast yields null and reading Value throws NullReferenceException. The
                // same precondition holds for every as-cast in this class.
                IIntegerField SettleField = self as IIntegerField;
                IBoolField preambleEnable = self.GetSibling("CnvSysLabtoolPreambleEnable_A19576") as IBoolField;
                IIntegerField repeaterAccessPretimems = self.GetSibling("CnvSysGeneralRepeaterAccessPretimems_A8741") as IIntegerField;

                // Assigns unconditionally, so any value already in this field is replaced by the
                // computed count.
                SettleField.Value = UtilityMack.SetPreambles(preambleEnable.Value, repeaterAccessPretimems.Value);
        }

        /// <summary>
        /// Same pattern as the setter above, but the time input is the inter-packet time. The
        /// inter-packet preamble count therefore follows that field and the shared enable flag.
        /// </summary>
        [HostNode(ConstraintType.PassiveValueSetter, "CnvSysLabtoolInterPacketPreambles_A8311")]
        public static void conSetNumberOfPreamblesRac_InterPacketPreambles(INode self)
        {
                IIntegerField SettleField = self as IIntegerField; 
                IIntegerField interPacketTimeInMsec = self.GetSibling("CnvSysGeneralInterPacketTimems_A8312") as IIntegerField;
                IBoolField preambleEnable = self.GetSibling("CnvSysLabtoolPreambleEnable_A19576") as IBoolField;

                SettleField.Value = UtilityMack.SetPreambles(preambleEnable.Value, interPacketTimeInMsec.Value);
        }

        /// <summary>
        /// Derives the acknowledgement preamble count from the ack pretime and the shared
        /// preamble-enable flag.
        /// </summary>
        [HostNode(ConstraintType.PassiveValueSetter, "CnvSysLabtoolAckPreambles_A7392")]
        public static void conSetNumberOfPreamblesRac_AckPreambles(INode self)
        {
                IIntegerField SettleField = self as IIntegerField;
                // Despite the variable name, this holds the ack pretime field, and that ack
                // pretime is the value passed to SetPreambles.
                IIntegerField repeaterAccessPretimems = self.GetSibling("CnvSysGeneralAckPretimems_A7393") as IIntegerField;
                IBoolField preambleEnable = self.GetSibling("CnvSysLabtoolPreambleEnable_A19576") as IBoolField;

                SettleField.Value = UtilityMack.SetPreambles(preambleEnable.Value, repeaterAccessPretimems.Value);

        }
        /// <summary>
        /// Computes the total pretime from system pretime 2 alone. Unlike the preamble setters, the
        /// preamble-enable checkbox plays no part here. Enforced is false on this binding.
        /// </summary>
        [HostNode(ConstraintType.PassiveValueSetter, "CnvSysLabtoolCPTotalPretimeMDC_A7789", Enforced = false)]
        public static void conSetNumberOfPreamblesRac_CPTotalPretimeMDC(INode self) 
        {
                IIntegerField systempretimems2 = self.GetSibling("CnvSysGeneralSystemPretimems2_A9246") as IIntegerField;
                IIntegerField result = self as IIntegerField;

                // Both flag arguments to SetPretime are fixed to true, and Convert.ToInt32
                // supplies the integer argument from the sibling's value.
                result.Value = UtilityMack.SetPretime(true, Convert.ToInt32(systempretimems2.Value), true);
        }

        /// <summary>
        /// Third user of system pretime 2. This preamble count comes from it and the enable flag,
        /// so this count and the total pretime above both depend on that one field.
        /// </summary>
        [HostNode(ConstraintType.PassiveValueSetter, "CnvSysLabtoolPreambles_A8730")]
        public static void conSetNumberOfPreamblesRac_Preambles(INode self) 
        {
                IIntegerField SettleField = self as IIntegerField;
                IBoolField preambleEnable = self.GetSibling("CnvSysLabtoolPreambleEnable_A19576") as IBoolField;
                IIntegerField SystemPretimems2FieldOnAST = self.GetSibling("CnvSysGeneralSystemPretimems2_A9246") as IIntegerField;
                SettleField.Value = UtilityMack.SetPreambles(preambleEnable.Value, SystemPretimems2FieldOnAST.Value);
        }

        /// <summary>
        /// Returns true unless the type is ASTRO, MDC or DVRS, so QCII and any other type yield
        /// true. The method name lists more types than the check does; the three comparisons decide
        /// the result.
        /// </summary>
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysGeneralLimitedPatiencesec_A8433")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysGeneralEmergencyProfileSelection_A19421")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysGeneralSystemGroupNumber_A21960")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysFeaturesEmergencyAlarmRxIndicator_A7930")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysFeaturesRadioCheck_A8826")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysFeaturesRadioInhibit_A8831")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysFeaturesStatus_A9186")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysFeaturesStatusRequest_A9198")]
        public static bool ConSystemTypeIsAstroOrMdcOrDTMFOrQCIIOrDVRS(INode self, string systemType)
        {
            return (systemType != Consts.CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key
                    && systemType != Consts.CnvSysGeneralSystemType_A13262_Lov.ID_MDC.Key
                    && systemType != Consts.CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key);
        }
        /// <summary>
        /// Same as the rule above with QCII added to the excluded set. These two reset fields
        /// therefore get false for ASTRO, MDC, DVRS and QCII, and true otherwise.
        /// </summary>
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysFeaturesAutoResetTimesec_A7511")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysFeaturesSelectCallInCallReset_A9102")]
        public static bool ConSystemTypeIsAstroOrMdcOrDTMFOrQCIIOrDVRS_1(INode self, string systemType)
        {
            return (systemType != Consts.CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key
                 && systemType != Consts.CnvSysGeneralSystemType_A13262_Lov.ID_MDC.Key
                 && systemType != Consts.CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key
                 && systemType != Consts.CnvSysGeneralSystemType_A13262_Lov.ID_QCII.Key);
        }
        #region ConBoolMdcSysLdngPttIdEnIsEnable

        /// <summary>
        /// True only when the PTT ID list holds Leading Edge or Both. With None or any other
        /// choice, the sidetones field is reported not applicable.
        /// </summary>
        [HostNode(ConstraintType.Applicable, "CnvSysGeneralSidetones_A8774")]
        public static bool ConBoolMdcSysLdngPttIdEnIsEnable(INode self)
        {
            // The PTT ID field is a list, so Value is compared against the list keys rather than a
            // flag.
            IListField PttField = self.GetSibling(ID_FIELD.CnvSysGeneralPTTID_A8427.ToString()) as IListField;

            return PttField.Value == Consts.CnvSysGeneralPTTID_A8427_Lov.ID_LEADINGEDGE.Key
                || PttField.Value == Consts.CnvSysGeneralPTTID_A8427_Lov.ID_BOTH.Key;
        }


        #endregion

        #region ConPTTIDisNotNone

        /// <summary>
        /// Courtesy tone applies whenever a PTT ID is chosen: any value other than None gives true.
        /// </summary>
        [HostNode(ConstraintType.Applicable, "CnvSysGeneralCourtesyTone_43584")]
        public static bool ConPTTIDisNotNone(INode self)
        {
            IListField pttIdData = self.GetSibling(ID_FIELD.CnvSysGeneralPTTID_A8427.ToString()) as IListField;
            return pttIdData.Value != Consts.CnvSysGeneralPTTID_A8427_Lov.ID_NONE.Key;
        }


        #endregion
        #region Code to Client

        /// <summary>
        /// Unlike the other WeakTypeTieredOut rules, this one ignores the systemType argument and
        /// reads the type from the sibling system type field. Returns true when that sibling's type
        /// is not ASTRO.
        /// </summary>
        [HostNode(ConstraintType.WeakTypeTieredOut, "AstTlkgrpLstGeneralSystemWideTalkgroupHangTimesec_A9279")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysFeaturesCAIDataRegistration_A7585")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "DataProfFeaturesTextMessagingService_A9372")]
        public static bool ConSystemTypeIsAstro(INode self, string systemType)
        {
            // A direct cast rather than as, so a sibling of another type throws
            // InvalidCastException instead of producing null.
            return (((IListField)self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString())).Value != Consts.CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key);
        }

        #region ConAddtionalMDCIDIsUnchecked

        /// <summary>
        /// Variable ID is applicable only while the additional MDC PID checkbox is cleared;
        /// checking that box makes this return false.
        /// </summary>
        [HostNode(ConstraintType.Applicable, "CnvSysGeneralVariableID_A9612")]
        public static bool ConAddtionalMDCIDIsUnchecked(INode self)
        {
            var additionalMDCPIDField = self.GetSibling(ID_FIELD.CnvSysGeneralAdditionalMDCPID_A41761.ToString()) as IBoolField;

            return !additionalMDCPIDField.Value;
        }

        #endregion

        #region ConRSISysEnAndDataProSelDisabled

        /// <summary>
        /// Rule for the data profile selection itself. It returns false only when all three hold:
        /// the type is ASTRO, RSI is on, and the selection is still Data Disabled. Example: ASTRO
        /// with RSI on and a real profile chosen returns true. Any non-ASTRO type returns true
        /// regardless.
        /// </summary>
        [HostNode(ConstraintType.Applicable, "CnvSysGeneralDataProfileSelection_A13266")]
        public static bool ConRSISysEnAndDataProSelDisabled(INode self)
        {
            IListField typeField = self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString()) as IListField;
            IBoolField sbIsRsiSysEn = self.GetSibling(ID_FIELD.ConvConfigConvSystemFeatRSISys_A41838.ToString()) as IBoolField;
            // self is the data profile reference field, so its own current value is one of the
            // three inputs.
            IRefField dataProfileSelectionSb = self as IRefField;
            return typeField.Value != Consts.CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key
                  || !sbIsRsiSysEn.Value
                  || dataProfileSelectionSb.Value != Consts.CnvSysGeneralDataProfileSelection_A13266_Lov.ID_DATADISABLED.Key;
        }
        #endregion  
        /// <summary>
        /// True for every type except ASTRO and DVRS. The data profile field listed here also has
        /// the Applicable rule above, which additionally looks at the RSI flag.
        /// </summary>
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysGeneralDataProfileSelection_A13266")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysGeneralPreambleLength_A8721")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysFeaturesSendLocationToPeer_42427")]
        public static bool ConSystemTypeIsAstroOrDVRS(INode self, string systemType)
        {
            return (systemType != Consts.CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key
                 && systemType != Consts.CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key);
        }
        #region ConRSISysEnAndEmerProSelDisabled
        /// <summary>
        /// Mirrors the data profile rule for the emergency profile. It returns false only for ASTRO
        /// with RSI on while the selection is still Emergency Tx Disabled.
        /// </summary>
        [HostNode(ConstraintType.Applicable, "CnvSysGeneralEmergencyProfileSelection_A19421")]
        public static bool ConRSISysEnAndEmerProSelDisabled(INode self)
        {
            IListField typeField = self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString()) as IListField;
            IBoolField sbIsRsiSysEn = self.GetSibling(ID_FIELD.ConvConfigConvSystemFeatRSISys_A41838.ToString()) as IBoolField;
            IRefField emerProfileSelectionSb = self as IRefField;
            return typeField.Value != Consts.CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key
                  || !sbIsRsiSysEn.Value
                  || emerProfileSelectionSb.Value != Consts.CnvSysGeneralEmergencyProfileSelection_A19421_Lov.ID_EMERGENCYTXDISABLED.Key;
        }
        #endregion  
        #region DVRS //DVRSConstraints
        /// <summary>
        /// Returns true for every type but DVRS. All the DVRS timing, secure key and dynamic
        /// regroup fields listed here share this one comparison.
        /// </summary>
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysGeneralSystemKeyPresent_A40120")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysGeneralHomeWACNID_A40121")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysGeneralSystemID_A40122")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysDVRSTalkPermitTone_A40124")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysDVRSTAAfterDVRSNoCommAttempts_A40125")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysDVRSOutOfDVRSRangeTime_A40127")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysDVRSRespPendingTime_A40129")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysDVRSBusyUpdateTime_A40130")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysDVRSPTTWarningTime_A40131")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysDVRSForceUnmuteTime_A40138")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysDVRSIndCallMaxTargetRingTime_A40139")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysDVRSPrivateCallMaxInitRingTime_A40140")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysDVRSAttachRetryTime_A40141")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysDVRSAttachRetries_A40142")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysDVRSEmerBlockInFS_A40143")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysFeatureDynRegroupZone_A40145")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysFeatureDynRegroupChannel_A40144")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysFeatureDynRegroupEn_A40146")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysFeatureCallType_A40147")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysDVRSEndOutOfRangeOnAnalogRx_A40143")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysSecureKMFProfIndex_A40132")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysSecureDynTGKeySel_A40133")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysSecureFSKeySel_A40134")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysSecureInterConnectKeySel_A40135")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysSecurePatchKeySel_A40136")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysSecurePrivateCallKeySel_A40137")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysDVRSBypassQuickKeyVoiceChannelAccess_42445")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysDVRSPhase2SysCompatibility_43000")]
        public static bool ConSystemTypeIsDVRS(INode self, string systemType)
        {
            return (systemType != Consts.CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key);
        }

        #endregion

        #endregion 

        #region Backup

        /// <summary>
        /// Validates the RSI system checkbox, where turning it on is an error for any type other
        /// than ASTRO. Example: MDC with RSI checked sends the RSI-only-ASTRO error and returns
        /// false. MDC with the box unchecked, or ASTRO either way, returns true.
        /// </summary>
        [HostNode(ConstraintType.Valid, "ConvConfigConvSystemFeatRSISys_A41838")]
        public static bool ConCnvSystemTypeIsDigitalAstroAndEn(INode self)
        {
            IListField typeField = self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString()) as IListField;
            IBoolField isRsiSysEn = self as IBoolField;
            if (typeField.Value != Consts.CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key && isRsiSysEn.Value)
            {
                // Reports the error code on the node before the false result is returned.
                self.SendInvalidError(CPSErrorCodes.CnvConventionalRSISysOnlyASTROTwoSlotCnv);
                return false;
            }
            return true;
        }

        #region ConSystemTypeIsMDCAndRSIDisabled
        /// <summary>
        /// Visibility of the RSI checkbox. It is hidden (false) only when the type is MDC or DVRS
        /// and the box is unchecked, so a checked box stays visible under those types.
        /// </summary>
        [HostNode(ConstraintType.Visible, ID_FIELD.ConvConfigConvSystemFeatRSISys_A41838)]
        [ProductCPVersion(Version = "-12.00.00")]
        public static bool ConSystemTypeIsMDCAndRSIDisabled(INode self)
        {
            IListField typeField = self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString()) as IListField;
            IBoolField RSISys = self as IBoolField;
            if (typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_MDC.Key
                || typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key)
            {
                if (!RSISys.Value)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Same rule under the other ProductCPVersion tag, with QCII added to the types that hide
        /// an unchecked box. The two methods differ only for QCII with RSI off: this one returns
        /// false and the one above returns true.
        /// </summary>
        [HostNode(ConstraintType.Visible, ID_FIELD.ConvConfigConvSystemFeatRSISys_A41838)]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConSystemTypeIsMDCAndRSIDisabled_7145(INode self)
        {
            IListField typeField = self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString()) as IListField;
            IBoolField RSISys = self as IBoolField;
            if (typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_MDC.Key
                || typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_QCII.Key
                || typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key)
            {
                if (!RSISys.Value)
                    return false;
            }
            return true;
        }
        #endregion

        #region ConSetValueFalseOnRSISystem
        /// <summary>
        /// Forces CAI data registration off when the type is ASTRO and RSI is on. In every other
        /// case the value is left as it is, so switching RSI off again does not restore an earlier
        /// true.
        /// </summary>
        [HostNode(ConstraintType.PassiveValueSetter, "CnvSysFeaturesCAIDataRegistration_A7585")]
        public static void ConSetValueFalseOnRSISystem(INode self)
        {
            IListField typeField = self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString()) as IListField;
            IBoolField RSISys = self.GetSibling(ID_FIELD.ConvConfigConvSystemFeatRSISys_A41838.ToString()) as IBoolField;
            if (typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key && RSISys.Value)
            {
                (self as IBoolField).Value = false;
            }
        }
        #endregion
        #region ConDVRSIsEnAndDynamicIDApp
        /// <summary>
        /// Dynamic ID enable is applicable except for ASTRO with RSI on. The same field is also
        /// bound to ConSystemTypeIsAstroOrIsMDC below.
        /// </summary>
        [HostNode(ConstraintType.Applicable, ID_FIELD.CnvSysFeaturesDynamicIDEnable_A40100)]
        public static bool ConDVRSIsEnAndDynamicIDApp(INode self)
        {
            IListField typeField = self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString()) as IListField;
            IBoolField RSISys = self.GetSibling(ID_FIELD.ConvConfigConvSystemFeatRSISys_A41838.ToString()) as IBoolField;
            if (typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key && RSISys.Value)
            {
                return false;
            }
            return true;
        }
        #endregion
        #region conSelCallResetIsNotManual
        /// <summary>
        /// Auto reset time is applicable only when the reset selection is not Manual and the system
        /// is not ASTRO with RSI on. Example: Manual under MDC gives false; any other selection
        /// under ASTRO with RSI off gives true.
        /// </summary>
        [HostNode(ConstraintType.Applicable, "CnvSysFeaturesAutoResetTimesec_A7511")]
        public static bool conSelCallResetIsNotManual(INode self)
        {
            IListField typeConvSysMF = self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString()) as IListField;
            IListField selectCallInCallResetSelection = self.GetSibling(ID_FIELD.CnvSysFeaturesSelectCallInCallReset_A9102.ToString()) as IListField;
            IBoolField RSISys = self.GetSibling(ID_FIELD.ConvConfigConvSystemFeatRSISys_A41838.ToString()) as IBoolField;
            return !(selectCallInCallResetSelection.Value == Consts.CnvSysFeaturesSelectCallInCallReset_A9102_Lov.ID_MANUAL.Key
                || (typeConvSysMF.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key && RSISys.Value));
        }
        #endregion
        /// <summary>
        /// Shared by the Applicable and Editable bindings for CAI data registration. Outside ASTRO
        /// with RSI it returns true. Inside that case, the result is the field's own value: a
        /// checked box stays applicable until ConSetValueFalseOnRSISystem clears it, and after that
        /// this returns false.
        /// </summary>
        [HostNode(ConstraintType.Applicable, ID_FIELD.CnvSysFeaturesCAIDataRegistration_A7585)]
        [HostNode(ConstraintType.Editable, ID_FIELD.CnvSysFeaturesCAIDataRegistration_A7585)]
        public static bool ConCAIDataRegApplicable (INode self)
        {
            IListField typeField = self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString()) as IListField;
            IBoolField RSISys = self.GetSibling(ID_FIELD.ConvConfigConvSystemFeatRSISys_A41838.ToString()) as IBoolField;
            IBoolField thisSB = self as IBoolField;
            return !(typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key && RSISys.Value)
                || thisSB.Value;
        }
        #region ConMdcSysDosEnIsEnabled
        /// <summary>
        /// Both DOS sub-fields follow the data operated squelch checkbox directly, returning true
        /// exactly when it is checked.
        /// </summary>
        [HostNode(ConstraintType.Applicable, ID_FIELD.CnvSysFeaturesDOSCoastTimems_A7890)]
        [HostNode(ConstraintType.Applicable, ID_FIELD.CnvSysFeaturesDOSOperation_A7891)]
        public static bool ConMdcSysDosEnIsEnabled(INode self)
        {
            IBoolField sb = self.GetSibling(ID_FIELD.CnvSysFeaturesDataOperatedSquelchDOS_A7796.ToString()) as IBoolField;
            return sb.Value;
        }

        #endregion
        #region ConCnvFeatureMsgApplicable
        /// <summary>
        /// CnvFeaureMsg is Applicable when system type is MDC, DVRS or ASTRO without RSI
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode(ConstraintType.Applicable, ID_FIELD.CnvSysFeaturesMessage_A8497)]
        public static bool ConCnvFeatureMsgApplicable(INode self)
        {
            // Any type other than MDC, DVRS or ASTRO, QCII included, yields false. The message
            // field is also bound to ConSystemTypeIsNotQC2 below.
            IListField typeField = self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString()) as IListField;
            IBoolField RSISys = self.GetSibling(ID_FIELD.ConvConfigConvSystemFeatRSISys_A41838.ToString()) as IBoolField;
            return typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_MDC.Key
                || typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key
                || (typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key && !RSISys.Value);
        }

        #endregion
        #region ConCnvSysTypeIsAstroAndRSISysEnabled

        /// <summary>
        /// Shared by five feature fields, each applicable unless the type is ASTRO and RSI is on.
        /// Non-ASTRO types return true here whatever the checkbox holds.
        /// </summary>
        [HostNode(ConstraintType.Applicable, "CnvSysFeaturesRadioCheck_A8826")]
        [HostNode(ConstraintType.Applicable, "CnvSysFeaturesRadioInhibit_A8831")]
        [HostNode(ConstraintType.Applicable, "CnvSysFeaturesRemoteRadioMode_A8935")]
        [HostNode(ConstraintType.Applicable, "CnvSysFeaturesSelectCallInCallReset_A9102")]
        [HostNode(ConstraintType.Applicable, "CnvSysFeaturesStatus_A9186")]
        public static bool ConCnvSysTypeIsAstroAndRSISysEnabled(INode self)
        {
            IListField typeField = self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString()) as IListField;
            IBoolField RSISys = self.GetSibling(ID_FIELD.ConvConfigConvSystemFeatRSISys_A41838.ToString()) as IBoolField;
            return !(typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key
                && RSISys.Value);
        }
        #endregion

        #region  ConCnvSysRemRadioModeIsRadioTrace
        /// <summary>
        /// Checks each candidate remote radio mode value passed in. Radio Trace is rejected under
        /// MDC; any other value, or Radio Trace under any other type, passes.
        /// </summary>
        [HostNode(ConstraintType.Valid_ItemValue, "CnvSysFeaturesRemoteRadioMode_A8935")]
        public static bool ConCnvSysRemRadioModeIsRadioTrace(INode self, string value)
        {
            IListField typeField = self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString()) as IListField;

            if (value == Consts.CnvSysFeaturesRemoteRadioMode_A8935_Lov.ID_RADIOTRACE.Key
               && typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_MDC.Key)
            {
                // Sends the Radio-Trace-not-for-MDC error before rejecting the value.
                self.SendInvalidError(CPSErrorCodes.CnvConventionalRemoteRadioModeRadioTraceNotForMDC);
                return false;
            }

            return true;
        }
        #endregion

        #region CnvSystemTypeNotMdc
        /// <summary>
        /// True for every type except ASTRO and MDC. These five fields therefore get false for
        /// those two types and true for DVRS, QCII and any other type.
        /// </summary>
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysFeaturesRemoteRadioMode_A8935")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysFeaturesTxBaseTimeSec_A9513")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysFeaturesExtendedDispatchEn_A37220")]
        [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysFeaturesDynamicIDEnable_A40100")]
         [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysFeaturesEmergencyAckEn_A41546")]
        public static bool ConSystemTypeIsAstroOrIsMDC(INode self, string systemType)
        {
            return (systemType != Consts.CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key
                 && systemType != Consts.CnvSysGeneralSystemType_A13262_Lov.ID_MDC.Key);
        }

        #endregion

        #region Conventional Status
        #region conConventionalStatusIsEnabled
        /// <summary>
        /// Status request is applicable only when conventional status is checked and the system is
        /// not ASTRO with RSI on. Example: status on, ASTRO, RSI off gives true; status off gives
        /// false whatever the type.
        /// </summary>
        [HostNode(ConstraintType.Applicable, "CnvSysFeaturesStatusRequest_A9198")]
        public static bool conConventionalStatusIsEnabled(INode self)
        {
            IBoolField sbIsConvStatusEn = self.GetSibling(ID_FIELD.CnvSysFeaturesStatus_A9186.ToString()) as IBoolField;
            IBoolField sbIsRsiSysEn = self.GetSibling(ID_FIELD.ConvConfigConvSystemFeatRSISys_A41838.ToString()) as IBoolField;
            IListField sbConvSysA = self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString()) as IListField;
            return (sbIsConvStatusEn.Value
                    && (sbConvSysA.Value != Consts.CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key || !sbIsRsiSysEn.Value));
        }
        #endregion


        #endregion

        #region conCnvDataEnabled
        /// <summary>
        /// Enabled when the data profile selection is enabled and system is astro
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode(ConstraintType.Applicable, ID_FIELD.DataProfFeaturesTextMessagingService_A9372)]
        public static bool conCnvDataEnabled(INode self)
        {
            IListField convSysA = self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString())
                          as IListField;
            IRefField dataProfileSelection = self.GetSibling(ID_FIELD.CnvSysGeneralDataProfileSelection_A13266.ToString())
                          as IRefField;
            // Returns true only when a profile other than Data Disabled is chosen and the type is
            // ASTRO. DVRS returns false here even with a profile chosen.
            return !(dataProfileSelection.Value == Consts.CnvSysGeneralDataProfileSelection_A13266_Lov.ID_DATADISABLED.Key
                              || convSysA.Value != Consts.CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key);
        }

        #endregion



        #region conSetEmergencyACKPerExtendedDispatch
        /// <summary>
        /// Turns emergency ack on whenever extended dispatch is on. When extended dispatch is off,
        /// the field keeps whatever value it already had.
        /// </summary>
        [HostNode(ConstraintType.PassiveValueSetter, ID_FIELD.CnvSysFeaturesEmergencyAckEn_A41546)]
        public static void conSetEmergencyACKPerExtendedDispatch(INode self)
        {
            IBoolField sbIsExDisEn = self.GetSibling(ID_FIELD.CnvSysFeaturesExtendedDispatchEn_A37220.ToString()) as IBoolField;
            IBoolField sbEmerAckFeature = self as IBoolField;

            if (sbIsExDisEn.Value)
            {
                sbEmerAckFeature.Value = sbIsExDisEn.Value;
            }
        }
        #endregion

        #region conExtendedDispatchNotEnable
        /// <summary>
        /// Pairs with the setter above: the editable result is false exactly in the case where that
        /// setter forces emergency ack to true.
        /// </summary>
        [HostNode(ConstraintType.Editable, ID_FIELD.CnvSysFeaturesEmergencyAckEn_A41546)]
        public static bool conExtendedDispatchNotEnable(INode self)
        {
            IBoolField sbIsExDisEn = self.GetSibling(ID_FIELD.CnvSysFeaturesExtendedDispatchEn_A37220.ToString()) as IBoolField;
            return sbIsExDisEn.Value != true;
        }
        #endregion



        #region conConventionalRemMonRadTraceIsEnabledAndDvrsIsDisabled
        /// <summary>
        /// TX base time applies only when all three hold: remote radio mode is not Disabled, the
        /// type is not DVRS, and the system is not ASTRO with RSI on. Example: MDC with a
        /// non-disabled mode gives true; DVRS gives false for any mode.
        /// </summary>
        [HostNode(ConstraintType.Applicable, ID_FIELD.CnvSysFeaturesTxBaseTimeSec_A9513)]
        public static bool conConventionalRemMonRadTraceIsEnabledAndDvrsIsDisabled(INode self)
        {
            IListField typeField = self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString()) as IListField;
            IListField remoteRadioModeField = self.GetSibling(ID_FIELD.CnvSysFeaturesRemoteRadioMode_A8935.ToString()) as IListField;
            IBoolField RSISys = self.GetSibling(ID_FIELD.ConvConfigConvSystemFeatRSISys_A41838.ToString()) as IBoolField;
            return !(remoteRadioModeField.Value == Consts.CnvSysFeaturesRemoteRadioMode_A8935_Lov.ID_DISABLED.Key
                || typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key
                || (typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key && RSISys.Value));
        }

        #endregion


            #region ConvSysPOP25Enable
            #region DVRSPop25App

            /// <summary>
            /// POP25 enable applies only to ASTRO when a data profile other than Data Disabled is
            /// chosen and RSI is off. Every other type, DVRS included, gives false.
            /// </summary>
            [HostNode(ConstraintType.Applicable, "CnvSysDVRSPOP25Enable_A40126")]
            public static bool ConDVRSPop25App(INode self)
            {
                IListField typeField = self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString()) as IListField;
                IRefField dataProfileSelectionField = self.GetSibling(ID_FIELD.CnvSysGeneralDataProfileSelection_A13266.ToString()) as IRefField;
                IBoolField RSISys = self.GetSibling(ID_FIELD.ConvConfigConvSystemFeatRSISys_A41838.ToString()) as IBoolField;
                return typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key
                    && dataProfileSelectionField.Value != Consts.CnvSysGeneralDataProfileSelection_A13266_Lov.ID_DATADISABLED.Key
                    && !RSISys.Value;
            }
            #endregion

            #region ConPerAccSelectionIsValid
            /// <summary>
            /// Record validator for the PA selection. A null record passes, and so does any record
            /// when the type is ASTRO or DVRS. Under any other type, a referenced record sends the
            /// map-to-digital-channel error and fails.
            /// </summary>
            [HostNode(ConstraintType.Valid_Record, "CnvSysFeaturesPASelection_A42880")]
            public static bool ConCnvPerAccSelectionIsValid(INode self, IRecord refRecord)
            {
                IListField typeField = self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString()) as IListField;
                if (refRecord == null || typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key
                     || typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key)
                    return true;
                self.SendInvalidError(CPSErrorCodes.CnvConventionalFeaturesPASelectionMapToDigitalChannelJsonImport);
                return false;
            }

            /// <summary>
            /// Visible when a selection other than Disabled is set, or when the type is ASTRO or
            /// DVRS. For other types a Disabled selection hides the field, while a non-disabled one
            /// stays visible, which is the case the record validator above rejects.
            /// </summary>
            [HostNode(ConstraintType.Visible, "CnvSysFeaturesPASelection_A42880")]
            public static bool ConCnvPerAccSelectionIsVisible(INode self)
            {
                IListField typeField = self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString()) as IListField;
                IRefField perAccSelectionField = self as IRefField;
                return perAccSelectionField.Value != Consts.CnvSysFeaturesPASelection_A42880_Lov.ID_DISABLED.Key
                    || typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key
                    || typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key;
            }

            #endregion
            #endregion
            #endregion
            #region ConSystemTypeIsQC2
            /// <summary>
            /// True for every type but QCII, so the QC2 call format field gets false only under
            /// QCII.
            /// </summary>
            [HostNode(ConstraintType.WeakTypeTieredOut, "CnvSysGeneralQc2CallFormat_A42230")]
            public static bool ConSystemTypeIsQC2(INode self, string systemType)
            {
                return (systemType != Consts.CnvSysGeneralSystemType_A13262_Lov.ID_QCII.Key);
            }
            #endregion
            #region ConSystemTypeIsNotQC2
            /// <summary>
            /// Inverted compared with the other WeakTypeTieredOut rules: it returns true only for
            /// QCII, and false for ASTRO, MDC, DVRS and any other type.
            /// </summary>
            [HostNode(ConstraintType.WeakTypeTieredOut, ID_FIELD.CnvSysFeaturesMessage_A8497)]
            [HostNode(ConstraintType.WeakTypeTieredOut, ID_FIELD.CnvSysDVRSPOP25Enable_A40126)]
            [ProductCPVersion(Version = "12.00.00")]
            public static bool ConSystemTypeIsNotQC2(INode self, string systemType)
            {
                return (systemType == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_QCII.Key);
            }
            #endregion

            #region ConCnvSysGroupTMSIsEnabled
            /// <summary>
            /// The group TMS field is visible only for ASTRO and DVRS.
            /// </summary>
            [HostNode(ConstraintType.Visible, "CnvSysFeaturesGroupTMSEable_42809")]
            public static bool ConCnvSysGroupTMSIsEnabled(INode self)
            {
                IListField typeField = self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString()) as IListField;
                return typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key
                    || typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key;
            }
            #endregion

            #region DynamicRegroupZone
            #region ConDVRSDynRegrIsEnabled
            /// <summary>
            /// Zone and channel are applicable only when the type is DVRS and dynamic regroup is
            /// enabled; both conditions are required.
            /// </summary>
            [HostNode(ConstraintType.Applicable, ID_FIELD.CnvSysFeatureDynRegroupZone_A40145)]
            [HostNode(ConstraintType.Applicable, ID_FIELD.CnvSysFeatureDynRegroupChannel_A40144)]
            public static bool ConDVRSDynRegrIsEnabled(INode self)
            {
                IListField typeField = self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString()) as IListField;
                IBoolField dynamicRegroupEnableField = self.GetSibling(ID_FIELD.CnvSysFeatureDynRegroupEn_A40146.ToString()) as IBoolField;
                return typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key && dynamicRegroupEnableField.Value;
            }
            #endregion
            #region conDVRSDynRegroupZoneIsValid
            /// <summary>
            /// With dynamic regroup on, the None zone key is rejected with the
            /// zone-must-be-specified error. With regroup off, None and every other value pass. The
            /// system type is not checked here.
            /// </summary>
            [HostNode(ConstraintType.Valid_PrependValue, ID_FIELD.CnvSysFeatureDynRegroupZone_A40145)]
            public static bool ConDVRSDynRegroupZoneIsValid(INode self, string value)
            {
                IBoolField dynamicRegroupEnableField = self.GetSibling(ID_FIELD.CnvSysFeatureDynRegroupEn_A40146.ToString()) as IBoolField;
                if (dynamicRegroupEnableField.Value && value == Consts.CnvSysFeatureDynRegroupZone_A40145_Lov.ID_NONE_1.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.CnvConventionalDVRSZoneMustBeSpecified);
                    return false;
                }
                return true;
            }
            #endregion
            #region conDVRSDynRegroupChannelIsValid
            /// <summary>
            /// Channel counterpart of the zone check above, using the channel list's own None key
            /// and error code.
            /// </summary>
            [HostNode(ConstraintType.Valid_PrependValue, ID_FIELD.CnvSysFeatureDynRegroupChannel_A40144)]
            public static bool ConDVRSDynRegroupChannelIsValid(INode self, string value)
            {
                IBoolField dynamicRegroupEnableField = self.GetSibling(ID_FIELD.CnvSysFeatureDynRegroupEn_A40146.ToString()) as IBoolField;
                if (dynamicRegroupEnableField.Value && value == Consts.CnvSysFeatureDynRegroupChannel_A40144_Lov.ID_NONE_1.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.CnvConventionalDVRSChannelMustBeSpecified);
                    return false;
                }
                return true;
            }
            #endregion
            #endregion
            #region DVRSPrivateCallOption
            #region conCallTypeValid
            /// <summary>
            /// Under DVRS, any call type other than Enhanced Private Call is rejected with an
            /// error; under other types every value passes.
            /// </summary>
            [HostNode(ConstraintType.Valid_ItemValue, ID_FIELD.CnvSysFeatureCallType_A40147)]
            [ProductCPVersion(Version = "-14.00.00")]
            public static bool conCallTypeValid(INode self, string value)
            {
                IListField typeField = self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString()) as IListField;
                if (value != Consts.CnvSysFeatureCallType_A40147_Lov.ID_ENHANCEDPRIVATECALL.Key 
                    && typeField.Value==Consts.CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.CnvConventionalDVRSPrivateCallTypeMustBeEnhancedPrivateCall);
                    return false;
                }
                return true;
            }
            #endregion
            #region conCallTypeVisible
            /// <summary>
            /// Always false, so under this version tag the call type field is reported not visible
            /// for every type, while the validator above still checks its values.
            /// </summary>
            [HostNode(ConstraintType.Visible, ID_FIELD.CnvSysFeatureCallType_A40147)]
            [ProductCPVersion(Version = "-14.00.00")]
            public static bool conCallTypeVisible(INode self)
            {
                return false;
            }
            #endregion

            #endregion
            #region DVRSEnhancedPrivatecall
            #region ConDynTlkGrpAndMultiKeyAndHWOrADP
            /// <summary>
            /// DTG key selection applies only when dynamic regroup is enabled and the type is DVRS.
            /// These are the same two conditions as the zone and channel rule, checked in the other
            /// order.
            /// </summary>
            [HostNode(ConstraintType.Applicable, "CnvSysSecureDynTGKeySel_A40133")]
            public static bool ConDynTlkGrpAndMultiKeyAndHWOrADP(INode self)
            {
                IListField typeField = self.GetSibling(ID_FIELD.CnvSysGeneralSystemType_A13262.ToString()) as IListField;
                IBoolField dynamicRegroupEnableField = self.GetSibling(ID_FIELD.CnvSysFeatureDynRegroupEn_A40146.ToString()) as IBoolField;
                return dynamicRegroupEnableField.Value && typeField.Value == Consts.CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key;
            }
            #endregion
            #endregion

    }
}
