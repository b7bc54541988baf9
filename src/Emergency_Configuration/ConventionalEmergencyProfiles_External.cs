using BL.Core.Interface;
using Pritatro.Common.CustomException;
using System;
using CodePlugConstants = ASTRO.RadioFeatures.Consts;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.Emergency_Configuration
{
    /// <summary>
    /// Static holder of external-level rules for conventional emergency profiles that depend on
    /// emergency-wide settings or on the conventional personalities and systems that reference a
    /// profile.
    /// </summary>
    [ConstraintSettingClass("ConventionalEmergencyProfiles", ConstraintLevel.External)]
    public static class ConventionalEmergencyProfiles_External
    {
        #region ExternalLevel Constraint
        /// <summary>
        /// HostNode CnvPerManDownEnable_42038 (ListField) of Conventional Emergency Profiles's Node Path
        /// Single Node
        /// Applicable when,When 'Emergency Wide Man Down Trigger Enable' is 'Enabled' and 
        /// 'Man Down Configurability Granularity Level' is 'Per Emergency Profile'
        /// </summary>
        /// <param name="self"></param>
        [HostNode("Applicable", "CnvPerManDownEnable_42038")]
        [ReferSet("EmergencyWide")]
        public static Boolean ConPerEmerProfIsSelected(INode self)
        {
                
            // Reads only the first EmergencyWide record and assumes that set is never empty.
            IRecord EmergencyWideRecord = (self as INodePath).GetRecSetOfTopLevel("EmergencyWide")[0];
            IListField Manualtrigger  = (EmergencyWideRecord as INodePath).GetField("EmerWideManDownTrigger_A40001") as IListField;
            IListField manGra = (EmergencyWideRecord as INodePath).GetField("ManDownConfigurabilityGranularityLevel_42057") as IListField;

            // Any trigger value other than disabled counts as enabled, so a new trigger option
            // would also make the field applicable.
            return Manualtrigger.Value != CodePlugConstants.EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key &&
                manGra.Value == CodePlugConstants.ManDownConfigurabilityGranularityLevel_42057_Lov.ID_PEREMERGENCYPROFILE.Key;
        }
        #endregion
        
        #region ExternalLevel Constraint

        /// <summary>
        /// HostNode CnvEmerProfImpactDetectionEn_A43391(BoolField) of Conventional Emergency Profiles's Node Path
        /// Single Node
        /// Applicable when 'Impact Detection Configurability Granularity Level' is 'Per Emergency Profile'
        /// </summary>
        /// <param name="self"></param>
        [HostNode("Applicable", "CnvEmerProfImpactDetectionEn_A43391")]
        [ReferSet("EmergencyWide")]
        public static Boolean conImpDetectApplicable(INode self)
        {

            IRecord EmergencyWideRecord = (self as INodePath).GetRecSetOfTopLevel("EmergencyWide")[0];
            IListField perEmerImpactDetectionEnable = (EmergencyWideRecord as INodePath).GetField("EmerWideImpactDetectionConfigLevel_A43384") as IListField;

            // The stored setting is compared against a key from a differently named list-of-values
            // class, so both must keep the same key for this match to hold.
            return perEmerImpactDetectionEnable.Value == CodePlugConstants.ImpactDetectionConfigurabilityGranularityLevel_43384_Lov.ID_PEREMERGENCYPROFILE.Key;
        }
        #endregion

        #region ExternalLevel Constraint 

        /// <summary>
        /// HostNode EmergencyExitControl_43344(ListField) of Node Path
        /// Version >= 17.00.00
        /// The values 'Console Only' and 'Both Subscriber and Console' are valid only when an ASTRO conventional personality
        /// references a DVRS conventional system whose emergency profile is this record and the emergency type is Alarm and Call.
        /// </summary>
        /// <param name="self"></param>
        /// <param name="value"></param>
        [HostNode("Valid_ItemValue", "EmergencyExitControl_43344")]
        [ProductCPVersion(Version = "17.00.00")]
        [ReferSet("ASTROConvPersonality")]
        [ReferSet("ConventionalSystem")]
        public static Boolean ConEmergencyExitControlIsValid(INode self, string value)
        {

            // Other exit-control values are always valid; only these two depend on the referencing
            // systems.
            if ((value == CodePlugConstants.EmergencyExitControl_43344_Lov.ID_CONSOLE_ONLY.Key) ||
                (value == CodePlugConstants.EmergencyExitControl_43344_Lov.ID_BOTH_SUBSCRIBER_AND_CONSOLE.Key)
                )
            {
                if (!CheckConvEmergencyCompatibilityOptions(self))
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// HostNode EmergencyHotMicReInit_43343(BoolField) of Node Path
        /// Version >= 17.00.00
        /// Applicable when the Auto Transmit Mode is Hot Mic Emergency and an ASTRO conventional personality
        /// references a DVRS conventional system whose emergency profile is this record and the emergency type is Alarm and Call.
        /// </summary>
        /// <param name="self"></param>
        [HostNode("Applicable", "EmergencyHotMicReInit_43343")]
        [ProductCPVersion(Version = "17.00.00")]
        [ReferSet("ASTROConvPersonality")]
        [ReferSet("ConventionalSystem")]
        public static Boolean ConEmergencyHotMicRestartIsApplicable(INode self)
        {
            IListField CnvEmerAutoMode = self.GetSibling("ConEmerProEmergencyAutoTransmitMode_A22532") as IListField;

            // The hot-mic check comes first, so the personality scan only runs when the auto mode
            // is hot mic.
            return (CnvEmerAutoMode.Value == CodePlugConstants.ConEmerProEmergencyAutoTransmitMode_A22532_Lov.ID_HOTMICEMERGENCY.Key) &&
                CheckConvEmergencyCompatibilityOptions(self);
        }

        /// <summary>
        /// Checks the ASTRO conventional personalities whose conventional system refers to this emergency profile.
        /// Returns true only if at least one such system exists and every one of them is a DVRS system
        /// while the emergency type is Alarm and Call.
        /// </summary>
        /// <param name="self"></param>
        private static Boolean CheckConvEmergencyCompatibilityOptions(INode self)
        {
            // Starts false so that a profile no personality refers to is reported as unsupported.
            bool isEmergencySupportd = false;
            IRecSet recset = (self as INodePath).GetRecSetOfTopLevel("ASTROConvPersonality");
            foreach (IRecord record in recset)
            {
                IListField compResult = (record as INodePath).GetField("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;
                IRecord rec = ((record as INodePath).GetField("CnvPerSignalingASTROSystem_A7498") as IRefField).SelRecord;
                // Only personalities with ASTRO voice signaling and a selected signaling system
                // are considered; all others are ignored.
                if ((compResult.Value == ASTRO.RadioFeatures.Consts.CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key)
                   && (rec != null))
                {

                    #region  !CnvSysGeneralEmergencyProfileSelection_A19421 == " null"
                    // check if this signalling system has reference to us
                    IRefField CnvSys_CnvSysGeneralEmergencyProfileSelection_A19421 = (rec as INodePath).GetField("CnvSysGeneralEmergencyProfileSelection_A19421") as IRefField;
                    if (CnvSys_CnvSysGeneralEmergencyProfileSelection_A19421.SelRecord != null)
                    {
                        // The system refers to this profile when its selected emergency profile
                        // has the UUID of the record that owns the host field.
                        if (CnvSys_CnvSysGeneralEmergencyProfileSelection_A19421.SelRecord.UUID == (self.Parent as IRecord).UUID)
                        {
                            #region Universal checks
                            // Check  ConEmergencyTypeMDC.value == 'Alarm and Call' and the system type is DVRS
                            IListField CnvEmerType_ConEmergencyTypeMDC = self.GetSibling("CnvEmerProfGeneralEmergencyType_A7960") as IListField;
                            IListField CnvSys_CnvSysGeneralSystemType_A13262 = (rec as INodePath).GetField("CnvSysGeneralSystemType_A13262") as IListField;
                            // The emergency type is read from this profile, so it is the same in
                            // every pass; the system type differs per referencing system.
                            if ((CnvEmerType_ConEmergencyTypeMDC.Value == ASTRO.RadioFeatures.Consts.CnvEmerProfGeneralEmergencyType_A7960_Lov.ID_ALARMANDCALL.Key)
                                && (CnvSys_CnvSysGeneralSystemType_A13262.Value == ASTRO.RadioFeatures.Consts.CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key))
                            {
                                isEmergencySupportd = true;
                            }
                            else
                            {
                                // One referencing system that is not DVRS, or a type other than
                                // Alarm and Call, fails the whole check at once, whatever the
                                // other systems are.
                                return false;
                            }
                            #endregion
                        }
                    }
                    #endregion
                }
            }
            // True only when at least one referencing system was found and all of them passed.
            return isEmergencySupportd;
        }
        #endregion
    }
}
