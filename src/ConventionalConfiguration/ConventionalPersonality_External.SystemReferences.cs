using System.Linq;
using BL.RF.Hooks.Constants.Interface;
using Pritatro.Common.CustomException;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Utility;

namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
    public static partial class ConventionalPersonality_External
    {
        #region Constraint CnvPerConnVoiceTxIsMDCAndRxSigTypeIsNotAstroAndCnvRxOnlyIsDisableAndMdcSysEmerIsAlarmCall

        #region Documentation
        /// <summary>
        /// ConCnvPerTypeIsMDCAndRxSigTypeIsNotAstroAndCnvRxOnlyDisableAndMdcSysEmerIsAlarmCall
        ///
        /// Description:
        ///     This constraint applies to the Node: CnvPerSignalingEmergencyPTTID under Personality. It is used to validate User Input before writing
        /// to database or backing up, and is run on both of the UI and ASK Server.
        ///
        /// Input：
        ///     self - The Node object whose constraint rule is doing validation .
        ///
        /// Output：
        ///     Result: if the user input meets the  rule, return true, otherwise false.
        ///
        /// Rule:
        ///  If the Emergency Profile of the selected system is present, the node is applicable only when
        ///  the Emergency Type = Alarm and Call AND the System Type of the selected system = MDC.
        ///  If no Emergency Profile is selected and the profile reference is prepended, the node is not applicable.
        ///
        /// </summary>
        /// <returns></returns>
        #endregion
        [HostNode("Applicable", "CnvPerSignalingEmergencyPTTID_A7944")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("ConventionalEmergencyProfiles", Optional = true)]
        public static bool ConCnvPerTypeIsMDCAndRxSigTypeIsNotAstroAndCnvRxOnlyDisableAndMdcSysEmerIsAlarmCall(INode self)
        {
            //get ref SelectedConvSystemNumber from CnvPerSignalingSystemNumber
            IRefField refConvSystemSelectedConvSystemNumber = self.GetSibling("CnvPerSignalingSystemNumber_A9243") as IRefField;
            // The emergency profile is reached through the selected conventional system. Without
            // that system there is nothing to narrow down.
            if (refConvSystemSelectedConvSystemNumber.SelRecord != null)
            {
                IRefField refGeneralEmergencyProfile = (refConvSystemSelectedConvSystemNumber.SelRecord).GetField("CnvSysGeneralEmergencyProfileSelection_A19421") as IRefField;
                if (refGeneralEmergencyProfile.SelRecord != null)
                {
                    //get MDC emergency type via CnvSysGeneralEmergencyProfileSelection
                    var cnvEmerProfileMdcEmerType = (refGeneralEmergencyProfile.SelRecord).GetField("CnvEmerProfGeneralEmergencyType_A7960") as IListField;
                    //get GeneralSystemType via CnvPerSignalingSystemNumber
                    var cnvSysGeneralSystemType = (refConvSystemSelectedConvSystemNumber.SelRecord).GetField("CnvSysGeneralSystemType_A13262") as IListField;
                    // When an emergency profile is selected, the node is applicable only for the
                    // pairing of Alarm and Call with an MDC system. Alarm on its own, or an ASTRO
                    // system, makes it not applicable.
                    return ((cnvEmerProfileMdcEmerType.Value == CnvEmerProfGeneralEmergencyType_A7960_Lov.ID_ALARMANDCALL.Key
                            && cnvSysGeneralSystemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_MDC.Key));
                }
                else if (refGeneralEmergencyProfile.IsValuePrepend)
                {
                    // The profile field is prepended but has no record, so there is no emergency
                    // type to test, and the node is hidden.
                    return false;
                }
            }
            // With no system selected, or a profile that is empty but not prepended, the node
            // stays applicable.
            return true;
        }
        #endregion
        #region Constraint ConSysNumRecrefIsValid
        #region Documentation
        /// <summary>
        /// ConSysNumRecrefIsValid
        ///
        /// Description:
        ///     This constraint applies to the Node: CnvPerSignalingSystemNumber under Personality. It is used to validate User Input before writing
        /// to database or backing up, and is run on both of the UI and ASK Server.
        ///
        /// Input：
        ///     self - The Node object whose constraint rule is doing validation .
        ///
        /// Output：
        ///     Result: if the user input meets the  rule, return true, otherwise false.
        ///
        /// Rule:if Conventional Signaling = "None" ,skip the constraint;else
        ///        if  ("DVRS Hardware Enable"=[ON]) and ( "CnvSysFeaturesStatus_A9186":[ON])
        ///           then
        ///             if the value of 'DVRS Profiles: DVRS General: DVRSModChgGenStat(CnvPerFeaturesDVRSProf_A41794.DVRSProfGeneralGenStsOnDVRSModChg_A41801)' is ON
        ///             then pop up  "Selected Trunked System must be DVRS"
        ///        endif
        ///     endif
        ///     if   SystemType is 'conventional:Signaling: (Signaling type(CnvPerSignalingSignalingType_A9129))'  is 'MDC' and
        ///    'System Type' is 'MDCSystem Number' then
        ///     return true;
        ///    else
        ///    pop up "System Type is not consistent with Signaling type";
        ///    endif
        ///
        ///
        /// </summary>
        /// <returns></returns>
        #endregion
        [HostNode("Valid_Record", "CnvPerSignalingSystemNumber_A9243")]
        [ReferSet("DVRSWide", Optional = true)]
        [ReferSet("DVRSProfiles", Optional = true)]
        [ReferSet("ConventionalSystem")]
        [ProductCPVersion(Version = "-12.00.00")]
        public static bool ConSysNumRecrefIsValid(INode self, IRecord item)
        {
            IListField signalingTypeSettings = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;
            // With signaling set to None, the system number is not used, so any selected record is
            // accepted.
            if (signalingTypeSettings.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_NONE.Key)
            {
                return true;
            }
            IRecSet dvrsWideRecordSet = self.GetRecSetOfTopLevel("DVRSWide");
            // The DVRS check is skipped when the DVRS wide record set is missing or empty. Only
            // its first record is read.
            if (dvrsWideRecordSet != null && dvrsWideRecordSet.TotalNum > 0)
            {
                IBoolField hardwareEnable = dvrsWideRecordSet[0].GetField("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField;
                if (hardwareEnable.Value)
                {
                    IRefField dvrsModChgGenStsSetting = self.GetSibling("CnvPerFeaturesDVRSProf_A41794") as IRefField;
                    IBoolField cnvSysFeatureStatus = item.GetField("CnvSysFeaturesStatus_A9186") as IBoolField; // Conv System features
                    // Error E102602801 requires all three to be on: the DVRS profile's
                    // status-on-mode-change flag, the selected system's feature status, and DVRS
                    // hardware, which was checked above. With no DVRS profile selected, the check
                    // never triggers.
                    if (dvrsModChgGenStsSetting.SelRecord != null
                       && (dvrsModChgGenStsSetting.SelRecord.GetField("DVRSProfGeneralGenStsOnDVRSModChg_A41801") as IBoolField).Value
                        && cnvSysFeatureStatus.Value)
                    {
                        self.SendInvalidError(Errors.E102602801);
                        return false;
                    }
                }
            }
            // The DVRS check comes first, so a DVRS conflict reports E102602801 even when the
            // types also disagree.
            IListField sysType = (item.GetField("CnvSysGeneralSystemType_A13262") as IListField); //CnvSysGeneralSystemType
            // In this version only an MDC system paired with MDC signaling is consistent. QCII
            // combinations are rejected here.
            if ((sysType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_MDC.Key && signalingTypeSettings.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key))
            {
                return true;
            }

            self.SendInvalidError(Errors.E102602802); //System Type is not consistent with Signaling type
            return false;
        }

        /// <summary>
        /// ConSysNumRecrefIsValid for versions 12.00.00 to 14.00.00: as ConSysNumRecrefIsValid,
        /// and a QCII System Type is also consistent with a QCII Signaling type.
        /// </summary>
        [HostNode("Valid_Record", "CnvPerSignalingSystemNumber_A9243")]
        [ReferSet("DVRSWide", Optional = true)]
        [ReferSet("DVRSProfiles", Optional = true)]
        [ReferSet("ConventionalSystem")]
        [ProductCPVersion(Version = "12.00.00-14.00.00")]
        public static bool ConSysNumRecrefIsValid_7145(INode self, IRecord item)
        {
            IListField signalingTypeSettings = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;
            if (signalingTypeSettings.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_NONE.Key)
            {
                return true;
            }
            IRecSet dvrsWideRecordSet = self.GetRecSetOfTopLevel("DVRSWide");
            if (dvrsWideRecordSet != null && dvrsWideRecordSet.TotalNum > 0)
            {
                IBoolField hardwareEnable = dvrsWideRecordSet[0].GetField("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField;
                if (hardwareEnable.Value)
                {
                    IRefField dvrsModChgGenStsSetting = self.GetSibling("CnvPerFeaturesDVRSProf_A41794") as IRefField;
                    IBoolField cnvSysFeatureStatus = item.GetField("CnvSysFeaturesStatus_A9186") as IBoolField; // Conv System features
                    if (dvrsModChgGenStsSetting.SelRecord != null
                       && (dvrsModChgGenStsSetting.SelRecord.GetField("DVRSProfGeneralGenStsOnDVRSModChg_A41801") as IBoolField).Value
                        && cnvSysFeatureStatus.Value)
                    {
                        self.SendInvalidError(Errors.E102602801);
                        return false;
                    }
                }
            }
            IListField sysType = (item.GetField("CnvSysGeneralSystemType_A13262") as IListField); //CnvSysGeneralSystemType
            // From 12.00.00, a QCII system with QCII signaling is accepted alongside the MDC
            // pairing. Every other combination is rejected.
            if ((sysType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_MDC.Key && signalingTypeSettings.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key)
                || (sysType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_QCII.Key && signalingTypeSettings.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_QCII.Key))
            {
                return true;
            }

            self.SendInvalidError(Errors.E102602802); //System Type is not consistent with Signaling type
            return false;
        }

        /// <summary>
        /// ConSysNumRecrefIsValid from version 14.00.00: the DVRS check only applies when the radio
        /// has no DVRS trunking status capability.
        /// </summary>
        [HostNode("Valid_Record", "CnvPerSignalingSystemNumber_A9243")]
        [ReferSet("DVRSWide", Optional = true)]
        [ReferSet("DVRSProfiles", Optional = true)]
        [ReferSet("ConventionalSystem")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "14.00.00")]
        public static bool ConSysNumRecrefIsValid_7155(INode self, IRecord item)
        {
            IListField signalingTypeSettings = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;
            if (signalingTypeSettings.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_NONE.Key)
            {
                return true;
            }
            IRecSet dvrsWideRecordSet = self.GetRecSetOfTopLevel("DVRSWide");
            if (dvrsWideRecordSet != null && dvrsWideRecordSet.TotalNum > 0)
            {
                IBoolField hardwareEnable = dvrsWideRecordSet[0].GetField("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField;
                IBoolField trunkingStatusCapability = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions").GetField("RadioWideDVRSTrunkingStatusCapability_A42772") as IBoolField;
                // From 14.00.00, a radio with DVRS trunking status capability skips the DVRS
                // mode-change check entirely, even when DVRS hardware is enabled.
                if (hardwareEnable.Value && !trunkingStatusCapability.Value)
                {
                    IRefField dvrsModChgGenStsSetting = self.GetSibling("CnvPerFeaturesDVRSProf_A41794") as IRefField;
                    IBoolField cnvSysFeatureStatus = item.GetField("CnvSysFeaturesStatus_A9186") as IBoolField; // Conv System features
                    if (dvrsModChgGenStsSetting.SelRecord != null
                       && (dvrsModChgGenStsSetting.SelRecord.GetField("DVRSProfGeneralGenStsOnDVRSModChg_A41801") as IBoolField).Value
                        && cnvSysFeatureStatus.Value)
                    {
                        self.SendInvalidError(Errors.E102602801);
                        return false;
                    }
                }
            }
            IListField sysType = (item.GetField("CnvSysGeneralSystemType_A13262") as IListField); //CnvSysGeneralSystemType
            // The system type and signaling type must match as pairs: MDC with MDC or QCII with
            // QCII. Mixed pairs give error E102602802.
            if ((sysType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_MDC.Key && signalingTypeSettings.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key)
                || (sysType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_QCII.Key && signalingTypeSettings.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_QCII.Key))
            {
                return true;
            }

            self.SendInvalidError(Errors.E102602802); //System Type is not consistent with Signaling type
            return false;
        }
        #endregion
         #region Constraint ConAstroSystemRecrefIsValid
        #region Documentation
        /// <summary>
        /// ConAstroSystemRecrefIsValid
        ///
        /// Description:
        ///     This constraint applies to the Node: CnvPerSignalingASTROSystem under Personality. It is used to validate User Input before writing
        /// to database or backing up, and is run on both of the UI and ASK Server.
        ///
        /// Input：
        ///     self - The Node object whose constraint rule is doing validation .
        ///
        /// Output：
        ///     Result: if the user input meets the  rule, return true, otherwise false.
        ///
        ///
        /// </summary>
        /// <returns></returns>
        #endregion
        [HostNode("Valid_Record", "CnvPerSignalingASTROSystem_A7498")]
        [ReferSet("DVRSWide")]
        [ReferSet("DVRSProfiles")]
        [ReferSet("ConventionalSystem")]
        [ProductCPVersion(Version = "-14.00.00")]
        public static bool ConAstroSystemRecrefIsValid(INode self, IRecord item)
        {
            IListField rxVoiceSignalTypeSetting = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
          
            // This constraint applies only when the receive signal type is ASTRO. Non-ASTRO
            // accepts any record.
            if (rxVoiceSignalTypeSetting.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
            {
                return true;
            }

            IListField sysType = (item.GetField("CnvSysGeneralSystemType_A13262") as IListField);
           //CnvSysGeneralSystemType
            if (sysType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key)
            {
                IRecSet dvrsWideRecordSet = self.GetRecSetOfTopLevel("DVRSWide");
                // Unlike the system number constraint, this reads the first DVRS wide record
                // without checking it first. DVRSWide is declared as a required reference set
                // here.
                IBoolField hardwareEnable = dvrsWideRecordSet[0].GetField("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField;
                if (hardwareEnable.Value)
                {
                    IRefField dvrsModChgGenStsSetting = self.GetSibling("CnvPerFeaturesDVRSProf_A41794") as IRefField;
                    if (dvrsModChgGenStsSetting.SelRecord != null)
                    {
                        IBoolField dvrsModChgGenSts = (dvrsModChgGenStsSetting.SelRecord).GetField("DVRSProfGeneralGenStsOnDVRSModChg_A41801") as IBoolField;
                        IBoolField cnvSysFeatureStatus = item.GetField("CnvSysFeaturesStatus_A9186") as IBoolField;
                        // The status-on-mode-change flag and the system's feature status must both
                        // be on to reject the selection. A missing DVRS profile lets an ASTRO
                        // system pass.
                        if (dvrsModChgGenSts.Value && cnvSysFeatureStatus.Value)
                        { 
                            self.SendInvalidError(Errors.E102602901);
                            return false;
                        }
                    }
                }

                // An ASTRO system that passes the DVRS check is valid.
                return true;
            }
            else if (sysType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key)
            {
                return true;
            }

            // Any system type other than ASTRO or DVRS cannot serve as the ASTRO system.
            self.SendInvalidError(Errors.E102602903);
            return false;
        }

        /// <summary>
        /// ConAstroSystemRecrefIsValid from version 14.00.00: the DVRS check only applies when the radio
        /// has no DVRS trunking status capability.
        /// </summary>
        [HostNode("Valid_Record", "CnvPerSignalingASTROSystem_A7498")]
        [ReferSet("DVRSWide")]
        [ReferSet("DVRSProfiles")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "14.00.00")]
        public static bool ConAstroSystemRecrefIsValid_7155(INode self, IRecord item)
        {
            IListField rxVoiceSignalTypeSetting = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;

            if (rxVoiceSignalTypeSetting.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
            {
                return true;
            }

            IListField sysType = (item.GetField("CnvSysGeneralSystemType_A13262") as IListField);
            //CnvSysGeneralSystemType
            if (sysType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key)
            {
                IRecSet dvrsWideRecordSet = self.GetRecSetOfTopLevel("DVRSWide");
                IBoolField hardwareEnable = dvrsWideRecordSet[0].GetField("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField;
                IBoolField trunkingStatusCapability = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions").GetField("RadioWideDVRSTrunkingStatusCapability_A42772") as IBoolField;
                // Same as the older rule, except that DVRS trunking status capability turns the
                // check off.
                if (hardwareEnable.Value && !trunkingStatusCapability.Value)
                {
                    IRefField dvrsModChgGenStsSetting = self.GetSibling("CnvPerFeaturesDVRSProf_A41794") as IRefField;
                    if (dvrsModChgGenStsSetting.SelRecord != null)
                    {
                        IBoolField dvrsModChgGenSts = (dvrsModChgGenStsSetting.SelRecord).GetField("DVRSProfGeneralGenStsOnDVRSModChg_A41801") as IBoolField;
                        IBoolField cnvSysFeatureStatus = item.GetField("CnvSysFeaturesStatus_A9186") as IBoolField;
                        if (dvrsModChgGenSts.Value && cnvSysFeatureStatus.Value)
                        {
                            self.SendInvalidError(Errors.E102602901);
                            return false;
                        }
                    }
                }

                return true;
            }
            else if (sysType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key)
            {
                // A DVRS system is accepted here; its KMF consistency is validated separately.
                return true;
            }

            // Error E102602903 is shared with the DVRS variant for an unsupported system type.
            self.SendInvalidError(Errors.E102602903);
            return false;
        }
        #endregion

        #region Constraint ConAstroSystemRecrefIsValid
        #region Documentation
        /// <summary>
        /// ConAstroSystemRecrefIsValid_DVRS
        ///
        /// Description:
        ///     This constraint applies to the Node: CnvPerSignalingASTROSystem under Personality. It is  used to validate User Input before writing
        /// to database or backing up, and is run on both of the UI and ASK Server.
        ///
        /// Input：
        ///     self - The Node object whose constraint rule is doing validation .
        ///
        /// Output：
        ///     Result: if the user input meets the  rule, return true, otherwise false.
        ///
        /// Rule:
        /// if in 'Conventional Personality  -  General' group , 'Receive     -->  Signal Type' field is not "ASTRO-25",skip the constraint.
        /// else if 'Conventional System - General' group, 'System Type' field is not "DVRS",
        /// then skip the constraint
        /// else
        /// if ASTRO OTAR is applicable AND the "ASTRO OTAR" toggle is ON, and the CnvPerSecureKMFProfIndex_A8381 field is not the same with
        /// the KMF index numeber chosen in the selected system ,the constrainst is invalid and pop up the following error
        /// message:
        ///"You cannot use the OTAR/OTAP parameters   of the Secure DVRS profile  while the same profile is also the  Selected System"
        ///
        /// </summary>
        /// <returns></returns>
        #endregion
        [HostNode("Valid_Record", "CnvPerSignalingASTROSystem_A7498")]
        [ReferSet("SecureWide")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("SecureKMFProfile")]
        public static bool ConAstroSystemRecrefIsValid_DVRS(INode self, IRecord item)
        {
            IListField rxVoiceSignalTypeSetting = self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;           

            if (rxVoiceSignalTypeSetting.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
            {
                return true;
            }

            IListField sysType = (item.GetField("CnvSysGeneralSystemType_A13262") as IListField);//CnvSysGeneralSystemType
            // For an ASTRO system, this constraint has nothing further to check.
            if (sysType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key)
            {
                return true;
            }
            else if (sysType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key)
            {
                // The secure wide settings are read from their first record only; the OTAR
                // applicability check is based on that record alone.
                IRecSet secureWideRecordSet = self.GetRecSetOfTopLevel("SecureWide");
                IBoolField isOTARPSameAsSelectedDVRS = self.GetSibling("CnvPerSecureASTROOTAR_A7493") as IBoolField;
                IRefField sysCurrentKMFIndex = item.GetField("CnvSysSecureKMFProfIndex_A40132") as IRefField;//CnvSysSecureKMFProfIndex 
                IRefField existingKMFIndex = self.GetSibling("CnvPerSecureKMFProfileIndex_A8381") as IRefField;//CnvPerSecureKMFProfileIndex

                // The comparison uses record references. The OTAR toggle blocks saving only when
                // the personality's KMF profile is a different record from the one selected by the
                // DVRS system. Two unselected references are equal, so that case passes.
                if (IsASTROOTARApplicable(secureWideRecordSet[0])
                && isOTARPSameAsSelectedDVRS.Value
                && sysCurrentKMFIndex.SelRecord != existingKMFIndex.SelRecord)
                {
                    self.SendInvalidError(Errors.E102602902);
                    return false;
                }

                return true;
            }

            // Any system type other than ASTRO or DVRS is rejected when the receive signal type is
            // ASTRO.
            self.SendInvalidError(Errors.E102602903);
            return false;
        }
        #endregion
        #region Constraint ConAstroSystemRecrefIsValid_ZoneClone
        #region Documentation
        /// <summary>
        /// ConAstroSystemRecrefIsValid_ZoneClone
        ///
        /// Description:
        ///     This constraint applies to the Node: CnvPerSignalingASTROSystem under Personality. It is  used to validate User Input before writing
        /// to database or backing up, and is run on both of the UI and ASK Server.
        ///
        /// Input：
        ///     self - The Node object whose constraint rule is doing validation .
        ///
        /// Output：
        ///     Result: if the user input meets the  rule, return true, otherwise false.
        ///
        /// Rule:
        /// if the clone enablement  is ON and the personality is not a clonable personality, and the selected system is the first
        /// conventional system, the constrainst is invalid and pop up the following error
        /// message:"The personality you have selected does not support zone cloning"
        ///
        /// </summary>
        /// <returns></returns>
        #endregion
        [HostNode("Valid_Record", "CnvPerSignalingASTROSystem_A7498")]
        [ReferSet("RadioWide")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConAstroSystemRecrefIsValid_ZoneClone(INode self, IRecord item)
        {
            // Zone cloning matters only when it is enabled and this personality cannot be cloned.
            // Otherwise the selection is always valid.
            if (IsCloneEnabled(self) && !IsClonablePersonality(self))
            {
                IRecSet convSysteRecordSet = self.GetRecSetOfTopLevel("ConventionalSystem");
                // Only the first conventional system record is blocked, and the comparison is by
                // reference. When clone is on and the personality is not clonable, choosing any
                // other system still passes.
                if (convSysteRecordSet != null && convSysteRecordSet[0] == item)
                {
                    self.SendInvalidError(Errors.E102602907);
                    return false;
                }
            }
            return true;
        }
        #endregion
        #region Constraint ConCnvRxSigIsNotNon900Mhz

        #region Documentation
        /// <summary>
        /// ConCnvRxSigIsNotNon900Mhz
        ///
        /// Description:
        ///     This constraint applies to the Node: CnvPerSignalingDigitalModulatorType under Personality. It is  used to validate User Input before writing
        /// to database or backing up, and is run on both of the UI and ASK Server.
        ///
        /// Input：
        ///     self - The Node object whose constraint rule is doing validation .
        ///
        /// Output：
        ///     Result: if the user input meets the  rule, return true, otherwise false.
        ///
        /// Rule:
        /// If the primary band of the radio is 900MHz (or 900MHz is enabled on the radio),
        /// or "Allow Invalid Frequencies" is enabled and '900MHz is Used in Codeplug' is enabled
        /// AND RX signal type is not non-ASTRO AND the modulator type is Wide AND a channel uses P25 (25kHz 1.25kHz) channel spacing,
        /// then the value is invalid.
        ///
        /// </summary>
        /// <returns></returns>
        #endregion
        #region Constraint ConCnvRxSigIsNotNon900Mhz

        [HostNode("Valid_ItemValue", "CnvPerSignalingDigitalModulatorType_A7857")]
        [ReferSet("RadioWide")]
        [ReferSet("ConventionalFreqOptions")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "-14.00.00")]
        [ConsException(Source = ConsExceptionType.Field)]
        public static bool ConCnvRxSigIsNotNon900Mhz(INode self, string value)
        {
            // This flag becomes true as soon as any channel option record uses the 25 kHz / 1.25
            // kHz spacing. An empty or missing record set leaves it false, and then the value is
            // always accepted.
            bool isNonP25 = false;
            IRecSet convSystem = self.GetRecSetFromSelf("ConventionalFreqOptions");
            if (convSystem != null)
            {
                foreach (IRecord convSysItem in convSystem)
                {
                    //RecordSet:CnvPerConventionalChannelOptions,
                    //Field:CnvPerConventionalChannelOptionsTxDevChanSpacing
                    if ((convSysItem.GetField("CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192") as IListField).Value ==
                        CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov.ID_P_25KHZ125KHZ.Key)
                    {
                        // One matching record is enough, so the scan stops at the first hit.
                        isNonP25 = true;
                        break;
                    }
                }
            }

            IRecord rad = self.GetRecSetOfTopLevel("RadioWide")[0];
            IBoolField allowInvalid = rad.GetField("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField; 
            IBoolField nonLegacy = rad.GetField("RadInfoFrequencyRanges900MHzUsedinCodeplug_A8516") as IBoolField; 
            // The rest of the rule runs only in a 900MHz context: either the primary band is the
            // 900MHz entry, or both the allow-invalid-frequencies and 900MHz-used-in-codeplug
            // flags are on.
            if ((self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions").GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField).Value ==
                RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA03056900MHZ.Key
                || allowInvalid.Value && nonLegacy.Value)
            {
                // Every operand here is already computed and none has side effects, so evaluating
                // them all gives the same result as short-circuit evaluation. The error needs
                // three things at once: an ASTRO receive signal type, the Wide value being
                // validated, and at least one channel with the 25 kHz / 1.25 kHz spacing.
                if ((((self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField).Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
                    && value == CnvPerSignalingDigitalModulatorType_A7857_Lov.ID_WIDE.Key)
                    & isNonP25)
                {
                    self.SendInvalidError(Errors.E102603001);
                    return false;
                }

            }
            return true;
        }
        [HostNode("Valid_ItemValue", "CnvPerSignalingDigitalModulatorType_A7857")]
        [ReferSet("RadioWide")]
        [ReferSet("ConventionalFreqOptions")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("VirtualRadioModel")]
        [ProductCPVersion(Version = "14.00.00")]
        [ConsException(Source = ConsExceptionType.Field)]
        public static bool ConCnvRxSigIsNotNon900Mhz_7155(INode self, string value)
        {
            bool isNonP25 = false;
            IRecSet convSystem = self.GetRecSetFromSelf("ConventionalFreqOptions");
            if (convSystem != null)
            {
                foreach (IRecord convSysItem in convSystem)
                {
                    //RecordSet:CnvPerConventionalChannelOptions,
                    //Field:CnvPerConventionalChannelOptionsTxDevChanSpacing
                    if ((convSysItem.GetField("CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192") as IListField).Value ==
                        CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov.ID_P_25KHZ125KHZ.Key)
                    {
                        isNonP25 = true;
                        break;
                    }
                }
            }

            // Only the first RadioWide record holds the frequency range flags.
            IRecord rad = self.GetRecSetOfTopLevel("RadioWide")[0];
            IBoolField allowInvalid = rad.GetField("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField; 
            IBoolField nonLegacy = rad.GetField("RadInfoFrequencyRanges900MHzUsedinCodeplug_A8516") as IBoolField; 
            IRecord virtualRadioOptions = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            IListField primaryBands = virtualRadioOptions.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
            var virtualRadioModel = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            // The 900MHz enable flag is read as a child node of the virtual radio options record.
            IBoolField enable900MHz = ((INode)virtualRadioOptions).GetChild("RadInfoLabtool900MHzEnable_A42570") as IBoolField;
            bool isFreon = ASTRO.RadioFeatures.Utility.UtilityMack.IsFreon(virtualRadioModel);
            // The band test depends on the model family. Freon models use only the 900MHz enable
            // flag. Other models use the primary band. On either family, "Allow Invalid
            // Frequencies" together with "900MHz used in codeplug" also opens the check, because
            // the || groups the last two terms together.
            if (isFreon && enable900MHz.Value
                || (!isFreon && primaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA03056900MHZ.Key
                || allowInvalid.Value && nonLegacy.Value))
            {
                // Same three-way test as the older version: the receive type is not non-ASTRO, the
                // proposed value is Wide, and isNonP25 is set. Example: RX type ASTRO, value Wide,
                // one channel at 25 kHz / 1.25 kHz gives error E102603001. If the value is not
                // Wide, the check passes.
                if ((((self.GetSibling("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField).Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
                    && value == CnvPerSignalingDigitalModulatorType_A7857_Lov.ID_WIDE.Key)
                    & isNonP25)
                {
                    self.SendInvalidError(Errors.E102603001);
                    return false;
                }

            }
            return true;
        }
        #endregion
        #endregion
        #region Constraint ConVoiceTxModIsAstroAndRxSigEnableOrSigTypeIsMDCAndRxVoiceSigTypeIsNotAstro

        #region Documentation
        /// <summary>
        /// ConVoiceTxModIsAstroAndRxSigEnableOrSigTypeIsMDCAndRxVoiceSigTypeIsNotAstro
        ///
        /// Description:
        ///     This constraint applies to the Nodes: CnvPerSignalingRevertType, CnvPerSignalingRevertZone and CnvPerSignalingRevertChannel under Personality. It is used to validate User Input before writing
        /// to database or backing up, and is run on both of the UI and ASK Server.
        ///
        /// Input：
        ///     self - The Node object whose constraint rule is doing validation .
        ///
        /// Output：
        ///     Result: if the user input meets the  rule, return true, otherwise false.
        ///
        /// Rule:
        /// if Radio Tx Voice Signal Type is ASTRO-25, the ASTRO system is used,
        /// or if Signaling is “MDC” and Radio Tx Voice Signal Type is non-ASTRO, the MDC system is used;
        /// cnvperRevertType,cnvperRevertZone and ConvPerRevertChannel are applicable and editable when no system is selected (and the selection is not prepended)
        /// or the selected system's emergency profile is not "Emergency Tx Disabled", else not applicable
        ///
        ///
        /// </summary>
        /// <returns></returns>
        #endregion

        [HostNode("Applicable", "CnvPerSignalingRevertType_A8953")]
        [HostNode("Applicable", "CnvPerSignalingRevertZone_A13269")]
        [HostNode("Editable", "CnvPerSignalingRevertZone_A13269")]
        [HostNode("Editable", "CnvPerSignalingRevertChannel_A13267")]
        [HostNode("Applicable", "CnvPerSignalingRevertChannel_A13267")]
        [ReferSet("ConventionalSystem")]
        public static bool ConVoiceTxModIsAstroAndRxSigEnableOrSigTypeIsMDCAndRxVoiceSigTypeIsNotAstro(INode self)
        {
            // The transmit voice type decides which system reference governs the revert fields.
            IListField txSigtypeSetting = self.GetSibling("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;
            IListField signalingTypeSetting = self.GetSibling("CnvPerSignalingSignalingType_A9129") as IListField;

            IRefField convSysNumRef = null;

            //type:All, find CnvPerSignalingSystemNumber
            if ((txSigtypeSetting.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key &&
                signalingTypeSetting.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key))
            {
                convSysNumRef = self.GetSibling("CnvPerSignalingSystemNumber_A9243") as IRefField;
            }
            else if (txSigtypeSetting.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key) //type:ASTRO, find CnvPerSignalingASTROSystem
            {
                convSysNumRef = self.GetSibling("CnvPerSignalingASTROSystem_A7498") as IRefField;
            }

            // A Tx voice type of non-ASTRO combined with non-MDC signaling picks no system
            // reference. In that case the revert fields are never applicable.
            if (convSysNumRef != null)
            {
                // If nothing is selected and the field is not prepended, the revert fields stay
                // usable. If it is prepended but empty, the method falls through to false.
                if (convSysNumRef.SelRecord == null && !convSysNumRef.IsValuePrepend)
                {
                    return true;
                }
                else if (convSysNumRef.SelRecord != null
                    && (convSysNumRef.SelRecord.GetField("CnvSysGeneralEmergencyProfileSelection_A19421") as IRefField).Value != CnvSysGeneralEmergencyProfileSelection_A19421_Lov.ID_EMERGENCYTXDISABLED.Key)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
