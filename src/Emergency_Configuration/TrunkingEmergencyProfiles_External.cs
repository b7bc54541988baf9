#region Namespaces

using System;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using ASTRO.RadioFeatures.Constraints.Utility;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Consts;
using System.Runtime.InteropServices;

#endregion

namespace ASTRO.RadioFeatures.Constraints.Emergency_Configuration
{
    /*!
     * 
     * The General constrainting class for  Subscriber_TrunkingEmergencyProfiles levels (settings that can be viewed from the component tree, Subscriber_TrunkingEmergencyProfiles)
     * The class is:
     *  - public
     *  - define the class attribute
     *  - name of the class must be in the format of "<Table name in Storage Definition>";
     *   
     */

    [ConstraintSettingClass("TrunkingEmergencyProfiles", ConstraintLevel.CL_EXTERNAL)]
    public static class TrunkingEmergencyProfiles_External
    {

        /*!
        *   This constraint checks whether the new element value will be accepted as a valid value of the element "TrkEmerProfGeneralEmergencyOperation_A7926" in data model "TrunkingEmergencyProfiles_External"
        *   The constraint is checked in Vaildation procedure and applied to ListField.
        *
        *   This constraint use the field of "Valid_ItemValue", so just need to follow the steps bellow for Constraint_xxxx file:
        *    - set the function access as "public"
        *    - define the formatted function name
        *      - The CheckingFunctionName_HostType(None)_HostName ; 
        *    - add the function in proper namespace
        *    - (Optional)return value is boolean type. 
        *    - defne the attribute [ReferSet_Attribute] when the data model is constrained by some configure the top level record outside
        *                                         
        *   
        *   @param[in] self which is "TrkEmerProfGeneralEmergencyOperation_A7926"
        *   @param[in] value which is the input value need to checked
        *   @return true means this value is accepted by the element(s) listed.
        *   @return false means this value cannot be accepted by the element(s) listed.
        */
        [HostNode("Valid_ItemValue", "TrkEmerProfGeneralEmergencyOperation_A7926")]
        [ReferSet("EmergencyWide")]
        public static bool conEmergencyOpCallOnly(INode self, string value)
        {
            // Only the first EmergencyWide record is read. Indexing at zero assumes the top-level
            // set holds at least one record.
            IRecord emerWideRecord = self.GetRecSetOfTopLevel("EmergencyWide")[0];
            if (null != emerWideRecord)
            {
                //Get "EmerWideGeneralSilentAlarm_A9130"
                IBoolField silentAlarmField =
                    emerWideRecord.GetField("EmerWideGeneralSilentAlarm_A9130") as IBoolField;

                // Call Only is rejected only while the radio-wide silent alarm is on. Every other
                // operation value, and Call Only with silent alarm off, passes.
                if (
                    value == TrkEmerProfGeneralEmergencyOperation_A7926_Lov.ID_CALLONLY.Key
                    && silentAlarmField.Value == true)
                {
                    //Send invalid error
                    self.SendInvalidError(
                        CPSErrorCodes.RF_NODE_INVALID_ITEM_SELECTED_CONFLICT_WITH_SILENT_ALARM);
                    // The invalid error is sent before returning false, so the caller gets both
                    // the error code and the rejection.
                    return false;
                }

            }

            // When the EmergencyWide record is null, no check can be made and the value is
            // accepted.
            return true;
        }

        /*!
         *   This constraint checks the applicable of element "TrkPerManDownEnable_42039" in data model "TrunkingEmergencyProfiles_External"
         *   
         *       
         *   @param[in] self which is "TrkPerManDownEnable_42039"
         *   @return true means this element is applicable.
         *   @return false means this element is not applicable.
         */
        [HostNode("Applicable", "TrkPerManDownEnable_42039")]
        [ReferSet("EmergencyWide")]
        public static bool ConPerEmerProfIsSelected(INode self)
        {
            // Only the first EmergencyWide record is read; the two list fields on it are assumed
            // to exist.
            IRecord manDownRec = self.GetRecSetOfTopLevel("EmergencyWide")[0];
            //Get "EmerWideManDownTrigger_A40001", "ManDownConfigurabilityGranularityLevel_42057"  element value 
            IListField emerWideField =
                            manDownRec.GetField("EmerWideManDownTrigger_A40001") as IListField;
            IListField configurableOptionField =
                            manDownRec.GetField("ManDownConfigurabilityGranularityLevel_42057") as IListField;

            // Per-profile man down applies only when the radio-wide trigger is not Disabled and
            // granularity is set per emergency profile. Either condition failing hides the field.
            return !(emerWideField.Value == EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key)
                && 
                    (configurableOptionField.Value == ManDownConfigurabilityGranularityLevel_42057_Lov.ID_PEREMERGENCYPROFILE.Key); 
        }


        /*!
         *   This constraint checks the applicable of element "TrkEmerProfImpactDetectionEn_A43392" in data model
         *   "TrunkingEmergencyProfiles_External"
         *   
         *       
         *   @param[in] self which is "TrkEmerProfImpactDetectionEn_A43392"
         *   @return true means this element is applicable.
         *   @return false means this element is not applicable.
         */
        [HostNode("Applicable", "TrkEmerProfImpactDetectionEn_A43392")]
        [ReferSet("EmergencyWide")]
        public static bool conImpDetectApplicable(INode self)
        {
            // Only the first EmergencyWide record decides this for every profile.
            IRecord recordOfEmergencyWide = (self.GetRecSetOfTopLevel("EmergencyWide"))[0];
            //Get "EmerWideImpactDetectionConfigLevel_A43384" element value 
            IListField emerWideImpactDetectionConfigLevelField =
                (recordOfEmergencyWide.GetField("EmerWideImpactDetectionConfigLevel_A43384") as IListField);

            // Impact detection is shown per profile only when the radio-wide level is per
            // emergency profile. Any other level keeps it radio-wide.
            return (emerWideImpactDetectionConfigLevelField.Value ==
                    ImpactDetectionConfigurabilityGranularityLevel_43384_Lov.ID_PEREMERGENCYPROFILE.Key);
        }

        /*!
        *   This constraint checks whether the new element value will be accepted as a valid value of the element "TrkEmerProEmergencyAutoTransmitMode_A22567" in data model "TrunkingEmergencyProfiles_External"
        *   The constraint is checked in Vaildation procedure and applied to ListField.
          
        *
        *   This constraint use the field of "Valid_ItemValue", so just need to follow the steps bellow for Constraint_xxxx file:
        *    - set the function access as "public"
        *    - define the formatted function name
        *      - The CheckingFunctionName_HostType(None)_HostName ; 
        *    - add the function in proper namespace
        *    - (Optional)return value is boolean type. 
        *    - defne the attribute [ReferSet_Attribute] when the data model is constrained by some configure the top level record outside
        *                                         
        *   
        *   @param[in] self which is "TrkEmerProEmergencyAutoTransmitMode_A22567"
        *   @param[in] value which is the input value need to checked
        *   @return true means this value is accepted by the element(s) listed.
        *   @return false means this value cannot be accepted by the element(s) listed.
        */
        [HostNode("Valid_ItemValue", "TrkEmerProEmergencyAutoTransmitMode_A22567")]
        [ProductCPVersion(Version = "16.00.00")]
        [ReferSet("VirtualRadioOptions", Optional = true)]
        public static bool conAutoTransmitModeIsValid_7175(INode self, string value)
        {
            // These three sibling fields are read before the value check, even though the Disabled
            // branch never uses them.
            IListField emerProfGeneralEmergencyOperation =
                self.GetSibling("TrkEmerProfGeneralEmergencyOperation_A7926") as IListField;

            IBoolField revertPTTIDEnable =
                self.GetSibling("TrkEmerProfGeneralRevertPTTID_A12642") as IBoolField;

            IBoolField canAckMobileEmergency =
                self.GetSibling("TrkEmerProfGeneralConsoleAckRequired_A7712") as IBoolField;

            // Get the value of LabtoolEmergencyCallOnlyWithHotMicCapable_A43162 field
            bool isEmergencyCallOnlyWithHotMicCapable = false;
            // The option record is declared optional, so it may be null. In that case the hot-mic
            // capability stays false, and Call Only never allows hot mic here.
            IRecord radioWideEmergencyRelatedParms = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            if (null != radioWideEmergencyRelatedParms)
            {
                IBoolField emergencyCallOnlyWithHotMicCapableField = radioWideEmergencyRelatedParms.GetField("RadWideLabtoolEmergencyCallOnlywithHotMicCapable_A43162") as IBoolField;
                // A missing capability field is also treated as false.
                if (null != emergencyCallOnlyWithHotMicCapableField)
                {
                    isEmergencyCallOnlyWithHotMicCapable = emergencyCallOnlyWithHotMicCapableField.Value;
                }
            }

            // Disabled is always accepted, whatever the other emergency settings are.
            if (value == TrkEmerProEmergencyAutoTransmitMode_A22567_Lov.ID_DISABLED.Key)
            {
                return true;
            }
            else if (value == TrkEmerProEmergencyAutoTransmitMode_A22567_Lov.ID_HOTMICEMERGENCY.Key ||
                value == TrkEmerProEmergencyAutoTransmitMode_A22567_Lov.ID_EMERGENCYVIASILENTAUDIO.Key)
            {
                // Hot mic and silent audio need Alarm and Call, or Call Only when the radio option
                // allows hot mic with Call Only. Revert PTT ID must also be on and console
                // acknowledge off. For example, Call Only with the option on, revert on and ack
                // off is accepted; the same with ack on is rejected.
                if (emerProfGeneralEmergencyOperation.Value == TrkEmerProfGeneralEmergencyOperation_A7926_Lov.ID_ALARMANDCALL.Key
                    || (emerProfGeneralEmergencyOperation.Value == TrkEmerProfGeneralEmergencyOperation_A7926_Lov.ID_CALLONLY.Key
                    && isEmergencyCallOnlyWithHotMicCapable == true))
                {
                    if (revertPTTIDEnable.Value == true && canAckMobileEmergency.Value == false)
                    {
                        return true;
                    }
                }

                // Every failing combination of the gating fields sends the same error code.
                self.SendInvalidError(CPSErrorCodes.RF_NODE_INVALID_ITEM_SELECTED_CONFLICT_BETWEEN_EMERGENCY_PARAMTERS);
                return false;
            }

            // Values other than the three listed are accepted without checks.
            return true;
        }

        [HostNode("Valid_ItemValue", "EmergencyExitControl_43341")]
        [ProductCPVersion(Version = "17.00.00")]
        [ReferSet("ASTRO25TrunkingPersonality")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("RadioWide")]
        public static bool ConstraintEmergencyExitControlIsValid(INode self, string value)
        {
            // Console Only and Both Subscriber and Console need only the trunking compatibility
            // check.
            if (value == EmergencyExitControl_43341_Lov.ID_CONSOLE_ONLY.Key || 
                value == EmergencyExitControl_43341_Lov.ID_BOTH_SUBSCRIBER_AND_CONSOLE.Key)
            {
                return CheckTrkEmergencyCompatibilityOptions(self);
            }
            else if (value == EmergencyExitControl_43341_Lov.ID_SUPERVISOR.Key)
            {
                // Supervisor also needs the DVRS and dual-radio check. The compatibility check
                // runs first, so the second is skipped when the first fails.
                if (CheckTrkEmergencyCompatibilityOptions(self) &&
                    CheckDVRSAndRadioSelection(self))
                {
                    return true;
                }
                return false;
            }
            // Any other exit-control value is accepted.
            return true;
        }

        [HostNode("Applicable", "EmergencyHotMicReInit_43342")]
        [ProductCPVersion(Version = "17.00.00")]
        [ReferSet("ASTRO25TrunkingPersonality")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ReferSet("ASTRO25TrunkingSystem")]
        public static bool ConstraintEmergencyHotMicRestartIsApplicable(INode self)
        {
            // The auto transmit mode sibling is assumed to exist as a list field.
            IListField emerProfAutoMode =
                self.GetSibling("TrkEmerProEmergencyAutoTransmitMode_A22567") as IListField;
            // The re-init setting applies only to hot-mic emergency in a profile that passes the
            // trunking compatibility check.
            if(emerProfAutoMode.Value == TrkEmerProEmergencyAutoTransmitMode_A22567_Lov.ID_HOTMICEMERGENCY.Key &&
                CheckTrkEmergencyCompatibilityOptions(self))
            {
                return true;
            }
            return false;
        }

        private static bool CheckTrkEmergencyCompatibilityOptions(INode self)
        {
            // found stays false when no personality uses this profile, so an unused profile fails
            // the check.
            bool found = false;
            IRecSet personalityModelRecordSet = (self.GetRecSetOfTopLevel("ASTRO25TrunkingPersonality"));
            // Every trunking personality is scanned. Only those whose emergency profile reference
            // points at this profile record, and that have a general system, are checked.
            foreach (IRecord personalityRecord in personalityModelRecordSet)
            {
                IRefField generalSystemRecordField = personalityRecord.GetField("TrkPerGeneralSystem_A9237") as IRefField;
                IRecord generalSystemRecord = generalSystemRecordField.SelRecord;
                IRefField personalityCompositeItemIDField =
                    personalityRecord.GetField("TrkPerLabtoolTrunkingEmergencyProfileCompositeItemID_A19980") as IRefField;
                // The match is by UUID of the record that owns this node.
                if (null != generalSystemRecord &&
                    null != personalityCompositeItemIDField.SelRecord &&
                    personalityCompositeItemIDField.SelRecord.UUID == ((self.Parent as IRecord).UUID) &&
                    personalityCompositeItemIDField.SelRecord != null &&
                    personalityCompositeItemIDField.SelRecord.UUID == ((self.Parent as IRecord).UUID))
                {
                    IListField emerProfGeneralEmergencyOperation =
                        self.GetSibling("TrkEmerProfGeneralEmergencyOperation_A7926") as IListField;

                    IRefField emerProfOwnerFixedSysIDField =
                        generalSystemRecord.GetField("TrkSysFixedNetworkEquipment_42165") as IRefField;

                    // When no fixed network equipment record is selected, the flag stays null,
                    // so the matching personality fails the check below.
                    IBoolField motoPropFeaturesTrkSysASTRO25PritatroProprietaryFeaturesField =
                    emerProfOwnerFixedSysIDField.SelRecord?.GetField("TrkSysASTRO25PritatroProprietaryFeatures_A8547") as IBoolField;

                    // Operation must be other than Alarm Only, and the proprietary features flag
                    // must exist and be false. The first matching personality that fails returns
                    // false at once, so every user of this profile must pass.
                    if ((emerProfGeneralEmergencyOperation.Value !=
                         TrkEmerProfGeneralEmergencyOperation_A7926_Lov.ID_ALARMONLY.Key) &&
                        (motoPropFeaturesTrkSysASTRO25PritatroProprietaryFeaturesField != null) &&
                        (!motoPropFeaturesTrkSysASTRO25PritatroProprietaryFeaturesField.Value ))
                    {
                        found = true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return found;
        }

        private static bool CheckDVRSAndRadioSelection(INode self)
        {
            // DVRS and dual-radio rules for the Supervisor exit option.
            IRecSet personalityModelRecordSet =
                (self.GetRecSetOfTopLevel("ASTRO25TrunkingPersonality"));
            //There is a top level record 
            IRecord recordOfRadioWide = (self.GetRecSetOfTopLevel("RadioWide"))[0];

            //Get radio wide's record data
            IListField dualRadioSelectionField =
                               (recordOfRadioWide.GetField("RadWideDualRadioSelection_A42236") as IListField);

            // Any personality using this profile that also references a DVRS profile makes the
            // check fail at once.
            foreach (IRecord trunkingPersonalityRecord in personalityModelRecordSet)
            {
                // Get Trunking Personality's Trunking General system field.
                IRefField generalSystemRecordField =
                    trunkingPersonalityRecord.GetField("TrkPerGeneralSystem_A9237") as IRefField;
                IRecord generalSystemRecord = generalSystemRecordField.SelRecord;


                // Get ASTRO Trunking Personality's Trunking Emergency parent record  ID field.
                IRefField personalityCompositeItemIDField =
                    trunkingPersonalityRecord.GetField("TrkPerLabtoolTrunkingEmergencyProfileCompositeItemID_A19980") as IRefField;


                // Same profile match as in the compatibility check: a general system is needed and
                // the emergency profile reference must point at this profile.
                if (null != generalSystemRecord &&
                    null != personalityCompositeItemIDField.SelRecord &&
                    personalityCompositeItemIDField.SelRecord.UUID == ((self.Parent as IRecord).UUID) &&
                    personalityCompositeItemIDField.SelRecord != null &&
                    personalityCompositeItemIDField.SelRecord.UUID == ((self.Parent as IRecord).UUID))
                {
                    IRefField dvrsParentProfileIDField =
                        trunkingPersonalityRecord.GetField("TrkPerFeaturesDVRSProf_A41796") as IRefField;

                    // Reference to another Astro Trunking Personality
                    if (dvrsParentProfileIDField.SelRecord != null)
                    {
                        return false;
                    }
                }
            }
            // The dual-radio rule is checked only after all personalities pass. A radio set as the
            // secondary radio fails even when no personality uses this profile.
            if (dualRadioSelectionField.Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key)
            {
                return false;
            }
            return true;
        }
    }
}
