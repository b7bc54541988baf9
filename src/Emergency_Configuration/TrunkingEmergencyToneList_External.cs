/*
 * Decides when the fields of a trunking emergency tone list entry are applicable: tone trigger,
 * tone, minimum volume, period and audio routing. The rules use emergency-wide settings from the
 * first EmergencyWide record. The variants tagged 17.00.00 also use the impact detection flag of
 * the enclosing TrunkingEmergencyProfiles record. The -17.00.00 variants accept only the man-down
 * route, while the 17.00.00 variants also accept an impact-detection route. The rules stack:
 * trigger and tone need a route, volume and period also need a non-legacy tone, and audio routing
 * also needs a period of at least 5.
 */
using System;
using Pritatro.CommonCPS.Server.EntityModel;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.Emergency_Configuration
{
    [ConstraintSettingClass("TrunkingEmergencyToneList", ConstraintLevel.External)]
    public static class TrunkingEmergencyToneList_External
    {
        [ProductCPVersion(Version = "-17.00.00")]
        [HostNode("Applicable", "EmergencyToneTrigger_42107")]
        [HostNode("Applicable", "TrkEmerTone_42108")]
        [ReferSet("EmergencyWide")]
        public static bool ConTriggedByManDownEnabled(INode self)
        {
            // Only the first EmergencyWide record is read, so that set must contain at least one
            // record.
            IRecord emergencyWideRecord = self.GetRecSetOfTopLevel("EmergencyWide")[0];
            IListField manDownField = emergencyWideRecord.GetField("EmerWideManDownTrigger_A40001") as IListField;
            IListField manDownConfigurabilityGranularityLevelField = emergencyWideRecord.GetField("ManDownConfigurabilityGranularityLevel_42057") as IListField;
            IBoolField triggedByManDownField = emergencyWideRecord.GetField("TriggedByManDown_42135") as IBoolField;
            // The man-down route requires three conditions together: the man-down trigger not
            // disabled, granularity set per emergency profile, and triggered-by-man-down on.
            return manDownField.Value != EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key && manDownConfigurabilityGranularityLevelField.Value == ManDownConfigurabilityGranularityLevel_42057_Lov.ID_PEREMERGENCYPROFILE.Key && triggedByManDownField.Value;
        }

        [ProductCPVersion(Version = "17.00.00")]
        [HostNode("Applicable", "EmergencyToneTrigger_42107")]
        [HostNode("Applicable", "TrkEmerTone_42108")]
        [ReferSet("EmergencyWide")]
        public static bool ConTriggedByManDownEnabled718(INode self)
        {
            IRecord emergencyWideRecord = self.GetRecSetOfTopLevel("EmergencyWide")[0];
            IListField manDownField = emergencyWideRecord.GetField("EmerWideManDownTrigger_A40001") as IListField;
            IListField manDownConfigurabilityGranularityLevelField = emergencyWideRecord.GetField("ManDownConfigurabilityGranularityLevel_42057") as IListField;
            IBoolField triggedByManDownField = emergencyWideRecord.GetField("TriggedByManDown_42135") as IBoolField;
            // The impact-detection flag comes from the profile that owns this tone entry.
            IRecord TrunkingEmergencyProfilesRecord = self.GetIntraTopSetRecord("TrunkingEmergencyProfiles");
            IBoolField TrkEmerProfImpactDetectionEnField = TrunkingEmergencyProfilesRecord.GetField("TrkEmerProfImpactDetectionEn_A43392") as IBoolField;
            IListField impactDetectionConfigLevelField = emergencyWideRecord.GetField("EmerWideImpactDetectionConfigLevel_A43384") as IListField;
            // If the profile's impact detection field or the triggered-by-man-down field is
            // absent, the rule returns false without checking either route.
            if (TrkEmerProfImpactDetectionEnField != null && triggedByManDownField != null)
            {
                // The man-down route is tried first. When it holds, the fields apply whatever the
                // impact detection settings are.
                if (manDownField?.Value != EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key &&
                    (manDownConfigurabilityGranularityLevelField?.Value == ManDownConfigurabilityGranularityLevel_42057_Lov.ID_PEREMERGENCYPROFILE.Key &&
                   triggedByManDownField.Value))
                {
                    return true;
                }
                // The impact-detection route needs the profile flag on and the emergency-wide
                // impact detection level set per emergency profile. For example, with man-down
                // disabled, the flag on and the level per profile, the result is true; with any
                // other level, it is false.
                if ((TrkEmerProfImpactDetectionEnField.Value))
                {
                    return impactDetectionConfigLevelField?.Value == ImpactDetectionConfigurabilityGranularityLevel_43384_Lov.ID_PEREMERGENCYPROFILE.Key;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        [ProductCPVersion(Version = "-17.00.00")]
        [HostNode("Applicable", "TrkEmerToneMinimumVolume_42109")]
        [HostNode("Applicable", "TrkEmerTonePeriodSec_42110")]
        [ReferSet("EmergencyWide")]
        public static bool ConTrkLegacyToneNotSelected(INode self)
        {
            // The tone type comes from the same list entry, and a legacy emergency tone hides
            // minimum volume and period.
            IListField trkEmerToneType = self.GetSibling("TrkEmerTone_42108") as IListField;

            IRecord emergencyWideRecord = self.GetRecSetOfTopLevel("EmergencyWide")[0];
            IListField manDownField = emergencyWideRecord.GetField("EmerWideManDownTrigger_A40001") as IListField;
            IListField manDownConfigurabilityGranularityLevelField = emergencyWideRecord.GetField("ManDownConfigurabilityGranularityLevel_42057") as IListField;
            IBoolField triggedByManDownField = emergencyWideRecord.GetField("TriggedByManDown_42135") as IBoolField;
            // This uses the man-down condition of the trigger rule plus a non-legacy tone, and all
            // four conditions must hold.
            return manDownField.Value != EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key && 
                    manDownConfigurabilityGranularityLevelField.Value == ManDownConfigurabilityGranularityLevel_42057_Lov.ID_PEREMERGENCYPROFILE.Key && 
                    triggedByManDownField.Value && 
                    trkEmerToneType.Value != EmerTone_42046_Lov.ID_LEGACYEMERGENCYTONE.Key;
        }
        /// <summary>
        /// Both routes, man down and impact detection, also require a non-legacy tone.
        /// </summary>
        [ProductCPVersion(Version = "17.00.00")]
        [HostNode("Applicable", "TrkEmerToneMinimumVolume_42109")]
        [HostNode("Applicable", "TrkEmerTonePeriodSec_42110")]
        [ReferSet("EmergencyWide")]
        public static bool ConTrkLegacyToneNotSelected718(INode self)
        {
            IListField trkEmerToneType = self.GetSibling("TrkEmerTone_42108") as IListField;

            IRecord emergencyWideRecord = self.GetRecSetOfTopLevel("EmergencyWide")[0];
            IListField manDownField = emergencyWideRecord.GetField("EmerWideManDownTrigger_A40001") as IListField;
            IListField manDownConfigurabilityGranularityLevelField = emergencyWideRecord.GetField("ManDownConfigurabilityGranularityLevel_42057") as IListField;
            IBoolField triggedByManDownField = emergencyWideRecord.GetField("TriggedByManDown_42135") as IBoolField;
            IRecord TrunkingEmergencyProfilesRecord = self.GetIntraTopSetRecord("TrunkingEmergencyProfiles");
            IBoolField TrkEmerProfImpactDetectionEnField = TrunkingEmergencyProfilesRecord.GetField("TrkEmerProfImpactDetectionEn_A43392") as IBoolField;
            IListField impactDetectionConfigLevelField = emergencyWideRecord.GetField("EmerWideImpactDetectionConfigLevel_A43384") as IListField;
            if (TrkEmerProfImpactDetectionEnField != null && triggedByManDownField != null)
            {
                // The man-down route carries the non-legacy tone test inside it, so a legacy tone
                // sends evaluation on to the impact detection check.
                if ( manDownField?.Value != EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key &&
                    (manDownConfigurabilityGranularityLevelField?.Value == ManDownConfigurabilityGranularityLevel_42057_Lov.ID_PEREMERGENCYPROFILE.Key &&
                    triggedByManDownField.Value &&
                    trkEmerToneType?.Value != EmerTone_42046_Lov.ID_LEGACYEMERGENCYTONE.Key))
                {
                    return true;
                }
                if ((TrkEmerProfImpactDetectionEnField.Value))
                {
                    // For example, with the profile flag on, the level per profile and a legacy
                    // tone selected, the result is false even though impact detection is
                    // configured.
                    return trkEmerToneType?.Value != EmerTone_42046_Lov.ID_LEGACYEMERGENCYTONE.Key &&
                        impactDetectionConfigLevelField?.Value == ImpactDetectionConfigurabilityGranularityLevel_43384_Lov.ID_PEREMERGENCYPROFILE.Key;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        [ProductCPVersion(Version = "-17.00.00")]
        [HostNode("Applicable", "TrkEmerAudioRouting_42111")]
        [ReferSet("EmergencyWide")]
        public static bool ConTrkAudioRoutingIsApplicable(INode self)
        {
            IListField trkEmerToneType = self.GetSibling("TrkEmerTone_42108") as IListField;
            // The period is read as an integer sibling. Audio routing needs at least 5, so periods
            // of 0 to 4 hide it.
            IIntegerField tonePeriodSec = self.GetSibling("TrkEmerTonePeriodSec_42110") as IIntegerField;

            IRecord emergencyWideRecord = self.GetRecSetOfTopLevel("EmergencyWide")[0];
            IListField manDownField = emergencyWideRecord.GetField("EmerWideManDownTrigger_A40001") as IListField;
            IListField manDownConfigurabilityGranularityLevelField = emergencyWideRecord.GetField("ManDownConfigurabilityGranularityLevel_42057") as IListField;
            IBoolField triggedByManDownField = emergencyWideRecord.GetField("TriggedByManDown_42135") as IBoolField;
            // This needs every condition of the volume and period rule plus a period of at least
            // 5. For example, a period of 4 gives false and a period of 5 gives true.
            return manDownField.Value != EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key
               && manDownConfigurabilityGranularityLevelField.Value == ManDownConfigurabilityGranularityLevel_42057_Lov.ID_PEREMERGENCYPROFILE.Key
               && triggedByManDownField.Value
               && trkEmerToneType.Value != EmerTone_42046_Lov.ID_LEGACYEMERGENCYTONE.Key
               && tonePeriodSec.Value >= 5;
        }

        [ProductCPVersion(Version = "17.00.00")]
        [HostNode("Applicable", "TrkEmerAudioRouting_42111")]
        [ReferSet("EmergencyWide")]
        public static bool ConTrkAudioRoutingIsApplicable718(INode self)
        {
            IListField trkEmerToneType = self.GetSibling("TrkEmerTone_42108") as IListField;
            IIntegerField tonePeriodSec = self.GetSibling("TrkEmerTonePeriodSec_42110") as IIntegerField;
            IRecord emergencyWideRecord = self.GetRecSetOfTopLevel("EmergencyWide")[0];
            IListField manDownField = emergencyWideRecord.GetField("EmerWideManDownTrigger_A40001") as IListField;
            IListField manDownConfigurabilityGranularityLevelField = emergencyWideRecord.GetField("ManDownConfigurabilityGranularityLevel_42057") as IListField;
            IBoolField triggedByManDownField = emergencyWideRecord.GetField("TriggedByManDown_42135") as IBoolField;
            IRecord TrunkingEmergencyProfilesRecord = self.GetIntraTopSetRecord("TrunkingEmergencyProfiles");
            IBoolField TrkEmerProfImpactDetectionEnField = TrunkingEmergencyProfilesRecord.GetField("TrkEmerProfImpactDetectionEn_A43392") as IBoolField;
            IListField impactDetectionConfigLevelField = emergencyWideRecord.GetField("EmerWideImpactDetectionConfigLevel_A43384") as IListField;
            if (TrkEmerProfImpactDetectionEnField != null && triggedByManDownField != null)
            {
                // This applies the same man-down conditions as the -17.00.00 variant, and a
                // missing period field makes this route fail.
                if (   triggedByManDownField.Value 
                    && trkEmerToneType?.Value != EmerTone_42046_Lov.ID_LEGACYEMERGENCYTONE.Key 
                    && tonePeriodSec != null
                    && tonePeriodSec.Value >= 5
                    && manDownField?.Value != EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key
                    && manDownConfigurabilityGranularityLevelField?.Value == ManDownConfigurabilityGranularityLevel_42057_Lov.ID_PEREMERGENCYPROFILE.Key
                 )
                {
                    return true;
                }
                if ((TrkEmerProfImpactDetectionEnField.Value))
                {
                    // The impact-detection route needs a non-legacy tone and a period of at least
                    // 5 before the level is checked. If either fails, evaluation drops to the
                    // false below.
                    if (trkEmerToneType?.Value != EmerTone_42046_Lov.ID_LEGACYEMERGENCYTONE.Key
                        && tonePeriodSec != null
                        && tonePeriodSec.Value >= 5
                        )
                    {
                        return impactDetectionConfigLevelField?.Value == ImpactDetectionConfigurabilityGranularityLevel_43384_Lov.ID_PEREMERGENCYPROFILE.Key;
                    }
                }
                // This is reached when neither route holds, including when the profile's impact
                // detection flag is off.
                return false;
            }
            return false;
        }
    }
}
