/*
 * Holds the constraint predicates for fields of a conventional personality. They cover tactical
 * inhibit kill and stun, ASTRO and Non-ASTRO call alert and selective call, the DVRS profile
 * reference, Rx de-emphasis and squelch fine tune. Each method is bound to a host field through
 * HostNode attributes. The Applicable methods take only the node and return whether the field
 * applies. The Valid_ItemValue, Valid_Record and Valid methods return false, after calling
 * SendInvalidError with a specific error code, when the current or proposed value breaks a rule.
 * All of them read sibling fields through GetSibling, the first record of top-level sets through
 * GetRecSetOfTopLevel(...)[0], and fields of records chosen by reference fields through SelRecord.
 * Several methods repeat the same test of whether the selected DVRS profile's remote activation is
 * Via Call Alert.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Pritatro.CommonCPS.Server.EntityModel;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
    public static partial class ConventionalPersonality_External
    {
        /// <summary>
        /// Applicability is settled by a fixed chain of early exits. A true helper result forces
        /// true. After that, tactical inhibit off in RadioWide, Non-ASTRO Rx voice,
        /// IsRSISystemEnabled on a mobile model, a selected system of type DVRS, or a prepended
        /// empty reference each force false. Otherwise the field applies only if kill or stun is
        /// Encode or Decode/Encode. Example: inhibit on, ASTRO Rx, system type ASTRO, kill
        /// Disabled, stun Encode gives true.
        /// </summary>
        [HostNode("Applicable", "CnvPerASTROCallASTROUnlimitedCalling_A7501")]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("RadioWide")]
        [ReferSet("ConventionalSystem")]
        public static bool ConCnvPerAstroRxSigIsEnaAndCnvPerAstroCaEncIsEnaOrCnvPerAstroBasicScEncIsEna(INode self)
        {
            // The reference to the ASTRO signalling system is fetched up front; its selected
            // record, or its prepend flag, is examined further down.
            IRefField CnvPerSignalingASTROSystem_A7498 = self.GetSibling(CnvPerSignalingASTROSystem_A7498Constants.MetaPID) as IRefField;
            // The model option record is only needed for the IsMobile test in the RSI check.
            IRecord virtualRadioRec = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");

            // This runs before the tactical inhibit test, so a true helper result makes the field
            // applicable even when tactical inhibit is disabled; moving it lower would change that
            // outcome.
            if (SelectiveEncodeDecodeEncodeCallAlertEncodeDecodeEncodeRxVoiceNotNonASTRO(self))
                return true;
            //ZTIFC40104
            if (!((IBoolField)(self.GetRecSetOfTopLevel("RadioWide")[0] as INodePath).GetField(
                RadWideUserInformationAndPasswordsTacticalInhibitEnable_A34405Constants.MetaPID)).Value)
                return false;

            //ZTIFC40104
            //E2 radio is not allowed enable these feature pages when Rx Voice Signal Type is "Non-ASTRO"
            if ((self.GetSibling(CnvPerRxOptionsRxVoiceSignalType_A9044Constants.MetaPID) as IListField).Value
                == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
                return false;

            //ZTIFC40104
            //E2 radio is not allowed to enable feature page "tactical inhibit" when the "Signalling System Number" is RSI
            if (IsRSISystemEnabled(self) && ASTRO.RadioFeatures.Utility.UtilityMack.IsMobile(virtualRadioRec))
                return false;

            //ZTIFC40104
            //E2 radio is allow enable these feature pages only when "Signalling System Number" = ASTRO or NONE
            if (CnvPerSignalingASTROSystem_A7498.SelRecord != null)
            {
                // When a system is selected, its type comes from that record rather than from this
                // personality.
                IListField CnvSysGeneralSystemType_A13262 = (CnvPerSignalingASTROSystem_A7498.SelRecord as INodePath).GetField(
                    CnvSysGeneralSystemType_A13262Constants.MetaPID) as IListField;
                if (CnvSysGeneralSystemType_A13262.Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key)
                    return false;
            }
            else
            {
                // With no selected record, IsValuePrepend decides the outcome: if it is set, the
                // field is not applicable, and if it is not set, evaluation continues to the kill
                // and stun test.
                if (CnvPerSignalingASTROSystem_A7498.IsValuePrepend)
                    return false;
            }

            // Kill and stun are sibling list fields, and either one alone being Encode or
            // Decode/Encode is enough for a true result.
            IListField CnvPerTacticalInhibitKillOp_A41553 = (self.GetSibling(
                CnvPerTacticalInhibitKillOperation_A41553Constants.MetaPID) as IListField);
            IListField CnvPerTacticalInhibitStunOp_A41557 = (self.GetSibling(
                CnvPerTacticalInhibitStunOperation_A41557Constants.MetaPID) as IListField);
            return CnvPerTacticalInhibitKillOp_A41553.Value == CnvPerTacticalInhibitKillOperation_A41553_Lov.ID_ENCODE.Key ||
                        CnvPerTacticalInhibitKillOp_A41553.Value == CnvPerTacticalInhibitKillOperation_A41553_Lov.ID_DECODEENCODE.Key ||
                        CnvPerTacticalInhibitStunOp_A41557.Value == CnvPerTacticalInhibitStunOperation_A41557_Lov.ID_ENCODE.Key ||
                        CnvPerTacticalInhibitStunOp_A41557.Value == CnvPerTacticalInhibitStunOperation_A41557_Lov.ID_DECODEENCODE.Key;
        }

        /// <summary>
        /// Not applicable whenever IsRSISystemEnabled is true; in every other case the result is
        /// exactly what IsSystemNoneOrNotDVRS returns.
        /// </summary>
        [HostNode("Applicable", "CnvPerASTROCallAutoSelectiveCallTransmit_A7518")]
        [ReferSet("ConventionalSystem")]
        public static bool ConAstroBasicSelCallEncIsEnabled(INode self)
        {
            //When "Signalling System Number" == RSI
            if (IsRSISystemEnabled(self))
                return false;
            //When "Signalling System Number" == ASTRO_ or None
            return IsSystemNoneOrNotDVRS(self);
        }

        /// <summary>
        /// When DVRS hardware is off in DVRSWide, this is always applicable. When it is on, it
        /// becomes inapplicable only if all three hold: a DVRS profile is selected, that profile's
        /// remote activation is Via Call Alert, and this field's own value is Disabled. Example:
        /// hardware on, profile Via Call Alert, value Encode gives true.
        /// </summary>
        [HostNode("Applicable", "CnvPerASTROCallCallAlertRxTx_A7586")]
        [ReferSet("DVRSWide")]
        [ReferSet("DVRSProfiles")]
        public static bool ConCnvAstroDVRSActViaCallAlertApp(INode self)
        {
            //ZTIFC40104
            //E2 radio is allow to enable this setting only when "DVRS Remote Activation" == "VIA CALLALERT
            if (((self.GetRecSetOfTopLevel("DVRSWide")[0] as INodePath).GetField(
                     RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911Constants.MetaPID) as IBoolField).Value)
            {
                IRefField CnvPerFeaturesDVRSProf = self.GetSibling(
                    CnvPerFeaturesDVRSProf_A41794Constants.MetaPID) as IRefField;
                // The host node is the call alert list field itself, so its current value takes
                // part in deciding its own applicability.
                IListField @this = self as IListField;
                return !(CnvPerFeaturesDVRSProf.SelRecord != null && ((CnvPerFeaturesDVRSProf.SelRecord as INodePath).GetField(
                    DVRSProfGeneralDVRSRemoteActivation_A41800Constants.MetaPID) as IListField).Value == DVRSProfGeneralDVRSRemoteActivation_A41800_Lov.ID_VIACALLALERT.Key &&
                    @this.Value == CnvPerASTROCallCallAlertRxTx_A7586_Lov.ID_DISABLED.Key);
            }
            return true;
        }

        /// <summary>
        /// Value check for ASTRO call alert. A proposed value is rejected only when Rx voice type
        /// is not Non-ASTRO, DVRS hardware is on, a selected profile activates Via Call Alert, and
        /// the proposed value is anything other than Disabled. Example: ASTRO Rx, hardware on,
        /// profile Via Call Alert, value Disabled passes. All other combinations return true.
        /// </summary>
        [HostNode("Valid_ItemValue", "CnvPerASTROCallCallAlertRxTx_A7586")]
        [ReferSet("DVRSWide")]
        [ReferSet("DVRSProfiles")]
        public static bool ConCnvAstroDVRSActViaCallAlertValid(INode self, string value)
        {
            //ZTIFC40104
            //E2 radio is not allow radio disable "Call Alert to enable 'DVRS Remote Activation' == "VIA CALLALERT except Non-ASTRO, "Signalling System Number" != NONE_  and "Digital Vehicular Repeater System" is not enabled,
            if ((self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField).Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key &&
                (((self.GetRecSetOfTopLevel("DVRSWide"))[0] as INodePath).GetField(
                     RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911Constants.MetaPID) as IBoolField).Value)
            {
                // The profile reference may have no selection; the null test short-circuits before
                // GetField is called on the record.
                IRefField CnvPerFeaturesDVRSProf = self.GetSibling(CnvPerFeaturesDVRSProf_A41794Constants.MetaPID) as IRefField;
                if (CnvPerFeaturesDVRSProf.SelRecord != null && ((CnvPerFeaturesDVRSProf.SelRecord as INodePath).GetField(
                    DVRSProfGeneralDVRSRemoteActivation_A41800Constants.MetaPID) as IListField).Value == DVRSProfGeneralDVRSRemoteActivation_A41800_Lov.ID_VIACALLALERT.Key &&
                    value != CnvPerASTROCallCallAlertRxTx_A7586_Lov.ID_DISABLED.Key)
                {
                    // The DVRS profile violation code is reported before returning false, so the
                    // caller gets a specific message along with the rejection.
                    self.SendInvalidError(CPSErrorCodes.CPS_ERR_RFM_CONSTRAINT_CALL_ALERT_DVRS_PROFILE_SETTING_VIOLATION);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Applies to both the kill and stun fields. The result equals the tactical inhibit enable
        /// flag of the first RadioWide record, and nothing else is examined.
        /// </summary>
        [HostNode("Applicable", "CnvPerTacticalInhibitKillOperation_A41553")]
        [HostNode("Applicable", "CnvPerTacticalInhibitStunOperation_A41557")]
        [ReferSet("RadioWide")]
        [ReferSet("ConventionalSystem")]
        public static bool ConTacticalInhibitEnAndTxSignalTypeIsAstro_RadioWide(INode self)
        {
            //when "Security Password Inhibit" (Tactical inhibit) == Yes
            if (!((IBoolField)(self.GetRecSetOfTopLevel("RadioWide")[0] as INodePath).GetField(
                   RadWideUserInformationAndPasswordsTacticalInhibitEnable_A34405Constants.MetaPID)).Value)
                return false;
            return true;
        }

        /// <summary>
        /// System-based applicability for kill and stun. It returns false when the selected ASTRO
        /// signalling system has type DVRS, or when nothing is selected and the reference reports
        /// IsValuePrepend. This repeats the same system test used in the first method of the file.
        /// </summary>
        [HostNode("Applicable", "CnvPerTacticalInhibitKillOperation_A41553")]
        [HostNode("Applicable", "CnvPerTacticalInhibitStunOperation_A41557")]
        [ReferSet("ConventionalSystem")]
        public static bool ConTacticalInhibitEnAndTxSignalTypeIsAstro_System(INode self)
        {
            //ZTIFC40104
            //E2 radio is not allowed enable these feature pages when "Signalling System Number" is DVRS
            IRefField CnvPerSignalingASTROSystem_A7498Rec = self.GetSibling(CnvPerSignalingASTROSystem_A7498Constants.MetaPID) as IRefField;
            if (CnvPerSignalingASTROSystem_A7498Rec.SelRecord != null)
            {
                IListField CnvSysGeneralSystemType_A13262 = (CnvPerSignalingASTROSystem_A7498Rec.SelRecord as INodePath).GetField(
                    CnvSysGeneralSystemType_A13262Constants.MetaPID) as IListField;
                if (CnvSysGeneralSystemType_A13262.Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key)
                    return false;
            }
            else
            {
                if (CnvPerSignalingASTROSystem_A7498Rec.IsValuePrepend)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Disabled is accepted without consulting any other field. Any other kill value passes
        /// only when IsKillStunOperationValid holds; otherwise the kill-encode dependency error is
        /// reported.
        /// </summary>
        [HostNode("Valid_ItemValue", "CnvPerTacticalInhibitKillOperation_A41553")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("DataProfiles")]
        public static bool ConKillEncodeDecodeBasedOnRxTxOption(INode self, string value)
        {
            if (value == CnvPerTacticalInhibitKillOperation_A41553_Lov.ID_DISABLED.Key)
                return true;

            if (IsKillStunOperationValid(self))
                return true;

            self.SendInvalidError(CPSErrorCodes.CPS_ERR_RFM_CONSTRAINT_CNVPER_KILLENCODE_DEPENDENCIES);

            return false;
        }

        /// <summary>
        /// Same rule as the kill check, but with the stun error code so the reported message names
        /// the stun field.
        /// </summary>
        [HostNode("Valid_ItemValue", "CnvPerTacticalInhibitStunOperation_A41557")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("DataProfiles")]
        public static bool ConStunEncodeDecodeBasedOnRxTxOption(INode self, string value)
        {
            if (value == CnvPerTacticalInhibitStunOperation_A41557_Lov.ID_DISABLED.Key)
                return true;

            if (IsKillStunOperationValid(self))
                return true;

            self.SendInvalidError(CPSErrorCodes.CPS_ERR_RFM_CONSTRAINT_CNVPER_STUNENCODE_DEPENDENCIES);

            return false;
        }

        /// <summary>
        /// Non-ASTRO call alert check with the "-12.00.00" version tag. With no signalling system
        /// selected, any value passes. Otherwise the value passes only under MDC signalling, and
        /// then only when the system's additional MDC PID flag is off or the value is Disabled.
        /// Example: MDC, flag on, value Decode is rejected; any value under QCII is also rejected.
        /// </summary>
        [HostNode("Valid_ItemValue", "CnvPerNonASTROCallCallAlertRxTx_A7588")]
        [ReferSet("ConventionalSystem")]
        [ProductCPVersion(Version = "-12.00.00")]
        public static bool ConNonAstroSeleCallNotDecOrNonAstroCallAlertNotDecOrMDCSigNotDvrsViaCallAlert(
            INode self, string value)
        {
            IRefField CnvPerSignalingSystemNumber = self.GetSibling(
                "CnvPerSignalingSystemNumber_A9243") as IRefField;
            if (CnvPerSignalingSystemNumber.SelRecord != null)
            {
                //ZTIFC40104
                if (!((self.GetSibling(CnvPerSignalingSignalingType_A9129Constants.MetaPID) as IListField).Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key &&
                    (!((CnvPerSignalingSystemNumber.SelRecord as INodePath).GetField(
                        CnvSysGeneralAdditionalMDCPID_A41761Constants.MetaPID) as IBoolField).Value ||
                     value == CnvPerNonASTROCallCallAlertRxTx_A7588_Lov.ID_DISABLED.Key)))
                {
                    self.SendInvalidError(CPSErrorCodes.CPS_ERR_RFM_CONSTRAINT_CALL_ALERT_NON_ASTRO_NO_SUPPORT);
                    return false;
                }
            }
            return true;
        }

        [HostNode("Valid_ItemValue", "CnvPerNonASTROCallCallAlertRxTx_A7588")]
        [ReferSet("ConventionalSystem")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConNonAstroSeleCallNotDecOrNonAstroCallAlertNotDecOrMDCSigNotDvrsViaCallAlert_7145(
            INode self, string value)
        {
            // Variant with the "12.00.00" version tag. It keeps the MDC rule as pass1 and adds a
            // QCII rule as pass2; the value is accepted if either one holds.
            IRefField CnvPerSignalingSystemNumber = self.GetSibling(
                "CnvPerSignalingSystemNumber_A9243") as IRefField;
            if (CnvPerSignalingSystemNumber.SelRecord != null)
            {
                IListField CnvPerSignalingSignalingType =
                    self.GetSibling(CnvPerSignalingSignalingType_A9129Constants.MetaPID) as IListField;
                IListField CnvPerNonASTROCallSelectiveCallRxTx =
                    self.GetSibling(CnvPerNonASTROCallSelectiveCallRxTx_A9116Constants.MetaPID) as IListField;

                // The MDC rule is the same as in the earlier variant: MDC signalling, and then
                // either the additional MDC PID flag is off or the value is Disabled.
                bool pass1 = CnvPerSignalingSignalingType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key &&
                             (!((CnvPerSignalingSystemNumber.SelRecord as INodePath).GetField(
                            CnvSysGeneralAdditionalMDCPID_A41761Constants.MetaPID) as IBoolField).Value ||
                            value == CnvPerNonASTROCallCallAlertRxTx_A7588_Lov.ID_DISABLED.Key);

                // Because && binds tighter than ||, this reads as QCII AND ((Decode AND selective
                // call Disabled) OR Disabled). Example: QCII, value Decode, selective call Encode
                // fails both parts and is rejected.
                bool pass2 = CnvPerSignalingSignalingType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_QCII.Key &&
                             (
                                  //ZTIFC40104
                                  //E2 radio is allow to enable this setting to (Non-ASTRO Call Alert TX/RX Enable = Decode and Non-ASTRO Selective Call TX/RX Enable = Disable) when (QuikCallII/DTMF/DVRS;  Signalling System Number != NONE) but (DVRS profile don't support Call Alert + Allow DVRS to DVRS Access using Call Alert = Yes)
                                  value == CnvPerNonASTROCallCallAlertRxTx_A7588_Lov.ID_DECODE.Key &&
                                  CnvPerNonASTROCallSelectiveCallRxTx.Value == CnvPerNonASTROCallSelectiveCallRxTx_A9116_Lov.ID_DISABLED.Key ||
                                  //ZTIFC40104
                                  //E2 radio is allow to enable this setting when Non-ASTRO Call Alert TX/RX Enable 'Disable' 
                                  value == CnvPerNonASTROCallCallAlertRxTx_A7588_Lov.ID_DISABLED.Key
                             ); // close of QCII

                // A signalling type other than MDC or QCII fails both flags, so it is always
                // rejected once a system is selected.
                if (!(pass1 || pass2))
                {
                    self.SendInvalidError(CPSErrorCodes.CPS_ERR_RFM_CONSTRAINT_CALL_ALERT_NON_ASTRO_NO_SUPPORT);
                    return false;
                }
            } // close of CnvPerSignalingSystemNumber.SelRecord!=null
            return true;
        }

        /// <summary>
        /// Applies only when a signalling system is selected and DVRS hardware is on. In that case,
        /// a selected profile that activates Via Call Alert allows only Disabled, and any other
        /// value reports the DVRS no-support error.
        /// </summary>
        [HostNode("Valid_ItemValue", "CnvPerNonASTROCallCallAlertRxTx_A7588")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("DVRSWide")]
        [ReferSet("DVRSProfiles")]
        public static bool ConNonAstroSeleCallNotDecOrNonAstroCallAlertNotDecOrMDCSigNotDvrsViaCallAlert_DVRSProfiles(
            INode self, string value)
        {
            // Apply for scenario "Signalling System Number" is not None
            if ((self.GetSibling("CnvPerSignalingSystemNumber_A9243") as IRefField).SelRecord != null)
            {
                //ZTIFC40104
                //E2 radio is not allow to change the setting to options that are not supported by DVRS profile when (“Feature Page - DVRS Wide” Page - DVRS Hardware Enable = Yes)
                if ((((self.GetRecSetOfTopLevel("DVRSWide"))[0] as INodePath).GetField(
                    RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911Constants.MetaPID) as IBoolField).Value)
                {
                    IRefField CnvPerFeaturesDVRSProf = self.GetSibling(CnvPerFeaturesDVRSProf_A41794Constants.MetaPID) as IRefField;
                    if (CnvPerFeaturesDVRSProf.SelRecord != null && ((CnvPerFeaturesDVRSProf.SelRecord as INodePath).GetField(
                        DVRSProfGeneralDVRSRemoteActivation_A41800Constants.MetaPID) as IListField).Value == DVRSProfGeneralDVRSRemoteActivation_A41800_Lov.ID_VIACALLALERT.Key &&
                        value != CnvPerNonASTROCallCallAlertRxTx_A7588_Lov.ID_DISABLED.Key)
                    {
                        self.SendInvalidError(CPSErrorCodes.CPS_ERR_RFM_CONSTRAINT_CALL_ALERT_WITHDVRS_NO_SUPPORT);
                        return false;
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// Non-ASTRO call alert is inapplicable only when DVRS hardware is on, the selected profile
        /// activates Via Call Alert, and the field's current value is Disabled. No signalling type
        /// is read here, so every other combination is applicable.
        /// </summary>
        [HostNode("Applicable", "CnvPerNonASTROCallCallAlertRxTx_A7588")]
        [ReferSet("DVRSWide")]
        [ReferSet("DVRSProfiles")]
        public static bool ConRxTypeIsNotAstroAndSigTypeIsMdcOrQciiOrDTMF(INode self)
        {
            //QCII Pager Call Alert Rx Only When Digital Vehicular Repeaters enabled and select  Via Call Alert as  DVRS Remote Activation
            if ((((self.GetRecSetOfTopLevel("DVRSWide"))[0] as INodePath).GetField(
                    RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911Constants.MetaPID) as IBoolField).Value)
            {
                IRefField CnvPerFeaturesDVRSProf = self.GetSibling(CnvPerFeaturesDVRSProf_A41794Constants.MetaPID) as IRefField;
                if (CnvPerFeaturesDVRSProf.SelRecord != null && ((CnvPerFeaturesDVRSProf.SelRecord as INodePath).GetField(
                    DVRSProfGeneralDVRSRemoteActivation_A41800Constants.MetaPID) as IListField).Value == DVRSProfGeneralDVRSRemoteActivation_A41800_Lov.ID_VIACALLALERT.Key)
                {
                    if ((self as IListField).Value == CnvPerNonASTROCallCallAlertRxTx_A7588_Lov.ID_DISABLED.Key)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The DVRS condition is computed first into pass, and then the signalling type decides.
        /// MDC is always applicable, QCII uses pass, and any other type is not applicable. Example:
        /// hardware on, profile Via Call Alert, value Disabled gives false under QCII but true
        /// under MDC.
        /// </summary>
        [HostNode("Applicable", "CnvPerNonASTROCallSelectiveCallRxTx_A9116")]
        [ReferSet("DVRSWide")]
        [ReferSet("DVRSProfiles")]
        public static bool ConSignalingTypeIsMdcORQuikCallIIORDTMF(INode self)
        {
            //QCII Pager Selective Call Rx Only When Digital Vehicular Repeaters enabled and select  Via Call Alert as  DVRS Remote Activation
            IBoolField DVRSHardwareEnable = ((self.GetRecSetOfTopLevel("DVRSWide"))[0] as INodePath).GetField(
                RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911Constants.MetaPID) as IBoolField;
            // pass starts as true, so hardware off or an unselected profile puts no restriction on
            // QCII.
            bool pass = true;
            if (DVRSHardwareEnable.Value)
            {
                IRefField CnvPerFeaturesDVRSProf = self.GetSibling(CnvPerFeaturesDVRSProf_A41794Constants.MetaPID) as IRefField;
                if ((CnvPerFeaturesDVRSProf.SelRecord != null && ((CnvPerFeaturesDVRSProf.SelRecord as INodePath).GetField(
                    DVRSProfGeneralDVRSRemoteActivation_A41800Constants.MetaPID) as IListField).Value == DVRSProfGeneralDVRSRemoteActivation_A41800_Lov.ID_VIACALLALERT.Key) &&
                     ((self as IListField).Value == CnvPerNonASTROCallSelectiveCallRxTx_A9116_Lov.ID_DISABLED.Key))
                {
                    pass = false;
                }
            }

            IListField CnvPerSignalingSignalingType = self.GetSibling(CnvPerSignalingSignalingType_A9129Constants.MetaPID) as IListField;
            if (CnvPerSignalingSignalingType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key)
            {
                return true;
            }
            else if (CnvPerSignalingSignalingType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_QCII.Key)
            {
                return pass;
            }
            return false;
        }

        /// <summary>
        /// Non-ASTRO selective call check with the "-12.00.00" version tag. Once a system is
        /// selected, only MDC can pass, and under MDC only when the additional MDC PID flag is off
        /// or the value is Disabled. Every non-MDC type is reported with the signalling no-support
        /// error.
        /// </summary>
        [HostNode("Valid_ItemValue", "CnvPerNonASTROCallSelectiveCallRxTx_A9116")]
        [ReferSet("ConventionalSystem")]
        [ProductCPVersion(Version = "-12.00.00")]
        public static bool ConNonAstroSelectiveCallNotDecodeOrNonAstroCallAlertNotDecodeOrMDCSignalling(INode self, string value)
        {
            IListField CnvPerSignalingSignalingType = self.GetSibling(CnvPerSignalingSignalingType_A9129Constants.MetaPID) as IListField;
            IRefField CnvPerSignalingSystemNumber = self.GetSibling("CnvPerSignalingSystemNumber_A9243") as IRefField;

            if (CnvPerSignalingSystemNumber.SelRecord == null)
            {
                // no constraints if system is not defined yet
                return true;
            }

            if (CnvPerSignalingSignalingType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key)
            {
                if (!((CnvPerSignalingSystemNumber.SelRecord as INodePath).GetField(
                    CnvSysGeneralAdditionalMDCPID_A41761Constants.MetaPID) as IBoolField).Value)
                {
                    // no constraints if addr is disabled
                    return true;
                }

                if (value == CnvPerNonASTROCallSelectiveCallRxTx_A9116_Lov.ID_DISABLED.Key)
                {
                    return true;
                }

                // Non-ASTRO Selective Call TX/RX Enable = Enable will not pass
                self.SendInvalidError(CPSErrorCodes.CPS_ERR_RFM_CONSTRAINT_SELECTIVE_CALL_NON_ASTRO_NO_SUPPORT);

                return false;
            }

            self.SendInvalidError(CPSErrorCodes.CPS_ERR_RFM_CONSTRAINT_SELECTIVE_CALL_NON_ASTRO_SIG_NO_SUPPORT);

            return false;
        }

        /// <summary>
        /// Variant with the "12.00.00" version tag. It keeps the same MDC branch and adds a QCII
        /// branch. Types that are neither MDC nor QCII still fail with the signalling error.
        /// </summary>
        [HostNode("Valid_ItemValue", "CnvPerNonASTROCallSelectiveCallRxTx_A9116")]
        [ReferSet("DVRSProfiles")]
        [ReferSet("ConventionalSystem")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConNonAstroSelectiveCallNotDecodeOrNonAstroCallAlertNotDecodeOrMDCSignalling_QCII(INode self,
            string value)
        {
            IRefField CnvPerSignalingSystemNumber = self.GetSibling("CnvPerSignalingSystemNumber_A9243") as IRefField;

            if (CnvPerSignalingSystemNumber.SelRecord == null)
            {
                return true;
            }
            IListField CnvPerSignalingSignalingType =
                self.GetSibling(CnvPerSignalingSignalingType_A9129Constants.MetaPID) as IListField;

            if (CnvPerSignalingSignalingType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key)
            {
                //MDC
                if (!((CnvPerSignalingSystemNumber.SelRecord as INodePath).GetField(
                    CnvSysGeneralAdditionalMDCPID_A41761Constants.MetaPID) as IBoolField).Value) // !addr
                {
                    // no constraints if addr is disabled
                    return true;
                }

                if (value == CnvPerNonASTROCallSelectiveCallRxTx_A9116_Lov.ID_DISABLED.Key)
                {
                    return true;
                }

                // Non-ASTRO Selective Call TX/RX Enable = Enable will not pass
                self.SendInvalidError(CPSErrorCodes.CPS_ERR_RFM_CONSTRAINT_SELECTIVE_CALL_NON_ASTRO_NO_SUPPORT);
                return false;
            }

            if (CnvPerSignalingSignalingType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_QCII.Key)
            {
                // pass1 is cleared when the selected DVRS profile activates Via Call Alert. That
                // removes the Decode option but still leaves Disabled acceptable.
                bool pass1 = true;
                IRefField CnvPerFeaturesDVRSProf = self.GetSibling(CnvPerFeaturesDVRSProf_A41794Constants.MetaPID) as IRefField;
                if (CnvPerFeaturesDVRSProf.SelRecord != null && ((CnvPerFeaturesDVRSProf.SelRecord as INodePath).GetField(
                    DVRSProfGeneralDVRSRemoteActivation_A41800Constants.MetaPID) as IListField).Value == DVRSProfGeneralDVRSRemoteActivation_A41800_Lov.ID_VIACALLALERT.Key)
                {
                    pass1 = false;
                }

                IListField CnvPerNonASTROCallCallAlertRxTx =
                    self.GetSibling(CnvPerNonASTROCallCallAlertRxTx_A7588Constants.MetaPID) as IListField;

                // Disabled always passes. Decode passes only with pass1 true and Non-ASTRO call
                // alert Disabled, which mirrors the call alert check that allows Decode only when
                // selective call is Disabled. Example: value Decode, no profile, call alert Decode
                // is rejected with the QCII error.
                if ((value == CnvPerNonASTROCallSelectiveCallRxTx_A9116_Lov.ID_DISABLED.Key) || (pass1 &&
                    value == CnvPerNonASTROCallSelectiveCallRxTx_A9116_Lov.ID_DECODE.Key &&
                    CnvPerNonASTROCallCallAlertRxTx.Value == CnvPerNonASTROCallCallAlertRxTx_A7588_Lov.ID_DISABLED.Key))
                {
                    return true;
                }

                self.SendInvalidError(CPSErrorCodes.CPS_ERR_RFM_CONSTRAINT_SELECTIVE_CALL_NON_ASTRO_QCII_NO_SUPPORT);
                return false;
            }

            self.SendInvalidError(CPSErrorCodes.CPS_ERR_RFM_CONSTRAINT_SELECTIVE_CALL_NON_ASTRO_SIG_NO_SUPPORT);
            return false;
        }
        //CnvPerLabtoolAnalogHotListItemID_A21918
        [HostNode("Applicable", "CnvPerLabtoolAnalogHotListItemID_A21918")]
        [ReferSet("ConventionalSystem")]
        public static bool ConRxTypeIsNotAstroAndSigTypeIsNotNone(INode self)
        {
            // Applicable when no signalling system is selected, or when the selected system's
            // additional MDC PID flag is off.
            IRefField CnvPerSignalingSystemNumber = self.GetSibling("CnvPerSignalingSystemNumber_A9243") as IRefField;
            return CnvPerSignalingSystemNumber.SelRecord == null ||
                !((CnvPerSignalingSystemNumber.SelRecord as INodePath).GetField(
                    CnvSysGeneralAdditionalMDCPID_A41761Constants.MetaPID) as IBoolField).Value;
        }

        //CnvPerFeaturesDVRSProf_A41794
        [HostNode("Applicable", "CnvPerFeaturesDVRSProf_A41794")]
        [ReferSet("DVRSWide")]
        public static bool ConDVRSHardWareIsEnabled(INode self)
        {
            //Is applicable only when "Feature Page - DVRS Wide" Page - DVRS Hardware Enable = Yes
            return (((self.GetRecSetOfTopLevel("DVRSWide"))[0] as INodePath).GetField(
                RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911Constants.MetaPID) as IBoolField).Value;
        }


        /// <summary>
        /// Record check for the DVRS profile reference. It passes early when DVRS hardware is off,
        /// when RadioWide location is disabled, or when Rx voice type is neither ASTRO nor Mixed
        /// Mode. Otherwise it rejects when the selected ASTRO signalling system is of type ASTRO
        /// with Send Location To Peer on. Example: all flags on, Mixed Mode, ASTRO system with send
        /// on gives the error.
        /// </summary>
        [ProductCPVersion(Version = "13.00.00")]
        [HostNode("Valid_Record", "CnvPerFeaturesDVRSProf_A41794")]
        [ReferSet("DVRSWide")]
        [ReferSet("DVRSProfiles")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("RadioWide")]
        public static bool
         ConDVRSProfileSelectionIsValid(INode self, IRecord record)
        {
            //ZTIFC40104
            //E2 radio is allow to select a DVRS profile when "Feature Page - DVRS Wide" Page - DVRS Hardware Inhibit Enable = No 
            if (!((IBoolField)(self.GetRecSetOfTopLevel("DVRSWide")[0] as INodePath).GetField(
                    RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911Constants.MetaPID)).Value)
                return true;

            if (!((IBoolField)(self.GetRecSetOfTopLevel("RadioWide")[0] as INodePath).GetField(
                    RadWideLocationLocationEnable_A8448Constants.MetaPID)).Value)
                return true;

            // ZTIFC40104
            // E2 radio is allow to select dvrs profile when Rx Voice Signal Type not equals to Mixed Mode or ASTRO
            string rxType = (self.GetSibling(CnvPerRxOptionsRxVoiceSignalType_A9044Constants.MetaPID) as IListField).Value;
            if (!(rxType == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key ||
                  rxType == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key)
            )
                return true;

            //ZTIFC40104
            //E2 radio is allow to select dvrs profile when Signalling System Number not ASTRO with sendlocationtopeer enabled

            IRefField CnvPerSignalingASTROSystem_A7498 = self.GetSibling(CnvPerSignalingASTROSystem_A7498Constants.MetaPID) as IRefField;
            // The flag becomes true only when both the system type and the send-location flag
            // agree. With no selected system it stays false, and the selection passes.
            bool isDvrsASTROSystem = false;

            IRecord rec = CnvPerSignalingASTROSystem_A7498.SelRecord;
            if (rec != null)
            {

                isDvrsASTROSystem =
                    (((rec as INodePath).GetField(CnvSysGeneralSystemType_A13262Constants.MetaPID) as IListField).Value ==
                     CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key);

                bool sendTo =
                    ((IBoolField)(rec as INodePath).GetField(CnvSysFeaturesSendLocationToPeer_42427Constants.MetaPID))
                    .Value;

                isDvrsASTROSystem = isDvrsASTROSystem && sendTo;

            }
            if (!isDvrsASTROSystem)
                return true;

            self.SendInvalidError(CPSErrorCodes.CPS_ERR_RFM_SENDLOCATION_DISABLER_ACTIVITEDBYDVRS);
            return false;
        }

        /// <summary>
        /// Applies only on mobile models, where this boolean and the Analog Flat Audio sibling may
        /// not both be true. Non-mobile models always pass.
        /// </summary>
        [HostNode("Valid", "CnvPerRxOptionsRxDeEmphasis_A9010")]
        [ReferSet("VirtualRadioModel")]
        public static bool ConAnalogFlatAudioIsDisabled(INode self)
        {
            IRecord virtualRadioRec = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            if (ASTRO.RadioFeatures.Utility.UtilityMack.IsMobile(virtualRadioRec))
            {
                IBoolField @this = self as IBoolField;

                if ((self.GetSibling(CnvPerAdvancedAnalogFlatAudio_A7443Constants.MetaPID) as IBoolField).Value &&
                    @this.Value)
                {
                    self.SendInvalidError(CPSErrorCodes.CPS_ERR_RFM_CONSTRAINT_CONVENTIONAL_ANALOG_FLAT_AUDIO_INVALID);
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// On mobile models, fine tune applies only when the ConventionalWide
        /// squelch-per-personality flag is on. Non-mobile models keep pass at true and are always
        /// applicable.
        /// </summary>
        [HostNode("Applicable", "CnvPerRxOptionsSquelchFineTune_A9176")]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("ConventionalWide")]
        public static bool ConSquelchPerPerIsEn(INode self)
        {
            IRecord record = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            bool pass = true;
            if (ASTRO.RadioFeatures.Utility.UtilityMack.IsMobile(record))
            {
                IBoolField CnvWideGeneralSquelchPerPersonality =
                ((self.GetRecSetOfTopLevel("ConventionalWide"))[0] as INodePath).GetField(
                    CnvWideGeneralSquelchPerPersonality_A19313Constants.MetaPID) as IBoolField;
                if (!CnvWideGeneralSquelchPerPersonality.Value)
                {
                    pass = false;
                }
            }

            return pass;
        }
    }
}
