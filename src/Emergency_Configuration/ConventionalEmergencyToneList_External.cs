using System;
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.Emergency_Configuration
{
    #region External constraints
    /// <summary>
    /// To hold all <b>External</b> constraints for <b>ConventionalEmergencyToneList</b>, basically things' will be in here:
    /// <list type="bullet">
    /// <item><description>1. things MUST NOT refer this record's fields.</description></item>
    /// <item><description>2. things share common code which also used by other modules.</description></item>
    /// </list> 
    /// </summary>
    [ConstraintSettingClass("ConventionalEmergencyToneList", ConstraintLevel.External)]
    public static class ConventionalEmergencyToneList_External
    {
        #region AWM 18.3 Enhanced MDT constraints
        /// <summary>
        /// Implmentation of Constraint ConTriggedByManDownEnabled.
        /// This Constraint calculate Value hosted by TriggedByManDown_42135.
        /// The Value calculated by the logic as per "introduce Man-down function for CNV emer" of spec document.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", NodeNamePool.EmergencyToneTrigger)]
        [HostNode("Applicable", NodeNamePool.EmerTone)]
        [ReferSet(NodeNamePool.EmergencyWide)]
        [ProductCPVersion(Version = "-" + _754Version._17_00_00)]
        public static bool ConTriggedByManDownEnabled(INode self)
        {
            // Only the first EmergencyWide record is read, so this assumes the top-level set
            // always holds at least one record; an empty set throws here.
            INodePath path = self as INodePath;
            var emergencyWideRec = path.GetRecSetOfTopLevel(RecordSetNamePool.EmergencyWide)[0];

            // Fields are fetched with "as", so a missing field or one of another type gives null
            // and the return expression below throws rather than returning false.
            IListField manDownOnField = emergencyWideRec.GetField(FieldNamePool.EmerWideManDownTrigger_A40001) as IListField;
            IListField manDownGranuField = emergencyWideRec.GetField(FieldNamePool.ManDownConfigurabilityGranularityLevel_42057) as IListField;
            IBoolField triggedByManDownField = emergencyWideRec.GetField(FieldNamePool.TriggedByManDown_42135) as IBoolField;

            // All three conditions must hold: man down on, granularity set per emergency profile,
            // and the trigger flag set. With granularity at any other level the trigger is hidden
            // even when man down is on.
            return manDownOnField.Value != EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key &&
                manDownGranuField.Value == ManDownConfigurabilityGranularityLevel_42057_Lov.ID_PEREMERGENCYPROFILE.Key &&
                triggedByManDownField.Value;
        }


        /// <summary>
        /// This constraint has same logic with <see cref="ConTriggedByManDownEnabled"/>.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", NodeNamePool.EmergencyToneTrigger)]
        [HostNode("Applicable", NodeNamePool.EmerTone)]
        [ReferSet(NodeNamePool.EmergencyWide)]
        [ProductCPVersion(Version = _754Version._17_00_00)]
        public static bool ConTriggedByManDownEnabled718(INode self)
        {
            INodePath path = self as INodePath;
            var emergencyWideRec = path.GetRecSetOfTopLevel(RecordSetNamePool.EmergencyWide)[0];

            IListField manDownOnField = emergencyWideRec.GetField(FieldNamePool.EmerWideManDownTrigger_A40001) as IListField;
            IListField manDownGranuField = emergencyWideRec.GetField(FieldNamePool.ManDownConfigurabilityGranularityLevel_42057) as IListField;
            IBoolField triggedByManDownField = emergencyWideRec.GetField(FieldNamePool.TriggedByManDown_42135) as IBoolField;

            // Impact detection is read from the profile that owns this tone entry.
            IBoolField impactDetectOnField = (path.GetIntraTopSetRecord("ConventionalEmergencyProfiles") as INodePath).
                GetField(FieldNamePool.CnvEmerProfImpactDetectionEn_A43391) as IBoolField;
            IListField impactDectGranuField = emergencyWideRec.GetField(FieldNamePool.EmerWideImpactDetectionConfigLevel_A43384) as IListField;

            // If either the impact detection field or the trigger flag is absent in this version,
            // the trigger is treated as not applicable instead of throwing.
            if (impactDetectOnField != null && triggedByManDownField != null)
            {
                // Either path makes the trigger applicable: the man-down path, or impact detection
                // enabled with its granularity set per emergency profile. The null-conditional
                // reads make a missing list field fail its own comparison rather than throw.
                return (manDownOnField?.Value != EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key &&
                    manDownGranuField?.Value == ManDownConfigurabilityGranularityLevel_42057_Lov.ID_PEREMERGENCYPROFILE.Key &&
                    triggedByManDownField.Value) ||
                    (impactDetectOnField.Value &&
                    impactDectGranuField?.Value == ImpactDetectionConfigurabilityGranularityLevel_43384_Lov.ID_PEREMERGENCYPROFILE.Key);
            }
            return false;
        }


        /// <summary>
        /// Implmentation of Constraint ConCnvLegacyToneNotSelected.
        /// This constraint can be other module depend on.Inorder to reduce conuting of ACT, place this constraint into External constraint class.
        /// This Constraint calculate Value hosted by EmerToneMinimumVolumn_42047 and EmerTonePeriodSec_42048.
        /// The Value calculated by the logic as per "introduce Man-down function for CNV emer" of spec document.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", NodeNamePool.EmerToneMinimumVolumn)]
        [HostNode("Applicable", NodeNamePool.EmerTonePeriodSec)]
        [ReferSet(NodeNamePool.EmergencyWide)]
        [ProductCPVersion(Version = "-" + _754Version._17_00_00)]
        public static bool ConCnvLegacyToneNotSelected(INode self)
        {
            // The tone choice comes from a sibling in the same tone record, while the man-down
            // settings come from the top-level EmergencyWide record.
            IListField emerToneField = self.GetSibling(NodeNamePool.EmerTone) as IListField;
            INodePath path = self as INodePath;
            var emergencyWideRec = path.GetRecSetOfTopLevel(RecordSetNamePool.EmergencyWide)[0];
            IListField manDownOnField = emergencyWideRec.GetField(FieldNamePool.EmerWideManDownTrigger_A40001) as IListField;
            IListField manDownGranuField = emergencyWideRec.GetField(FieldNamePool.ManDownConfigurabilityGranularityLevel_42057) as IListField;
            IBoolField triggedByManDownField = emergencyWideRec.GetField(FieldNamePool.TriggedByManDown_42135) as IBoolField;
            // Volume and period apply only on the man-down path and only when a non-legacy tone is
            // chosen; selecting the legacy tone hides both fields.
            return manDownOnField.Value != EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key &&
                manDownGranuField.Value == ManDownConfigurabilityGranularityLevel_42057_Lov.ID_PEREMERGENCYPROFILE.Key &&
                triggedByManDownField.Value &&
                emerToneField.Value != EmerTone_42046_Lov.ID_LEGACYEMERGENCYTONE.Key;
        }


        /// <summary>
        /// The constraint has same logic with <see cref="ConCnvLegacyToneNotSelected"/>.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", NodeNamePool.EmerToneMinimumVolumn)]
        [HostNode("Applicable", NodeNamePool.EmerTonePeriodSec)]
        [ReferSet(NodeNamePool.EmergencyWide)]
        [ProductCPVersion(Version = _754Version._17_00_00)]
        public static bool ConCnvLegacyToneNotSelected_718(INode self)
        {
            IListField emerToneField = self.GetSibling(NodeNamePool.EmerTone) as IListField;
            INodePath path = self as INodePath;
            var emergencyWideRec = path.GetRecSetOfTopLevel(RecordSetNamePool.EmergencyWide)[0];
            IListField manDownOnField = emergencyWideRec.GetField(FieldNamePool.EmerWideManDownTrigger_A40001) as IListField;
            IListField manDownGranuField = emergencyWideRec.GetField(FieldNamePool.ManDownConfigurabilityGranularityLevel_42057) as IListField;
            IBoolField triggedByManDownField = emergencyWideRec.GetField(FieldNamePool.TriggedByManDown_42135) as IBoolField;

            IBoolField impactDetectOnField = (path.GetIntraTopSetRecord("ConventionalEmergencyProfiles") as INodePath).
                GetField(FieldNamePool.CnvEmerProfImpactDetectionEn_A43391) as IBoolField;
            IListField impactDectGranuField = emergencyWideRec.GetField(FieldNamePool.EmerWideImpactDetectionConfigLevel_A43384) as IListField;
            // Unlike the version above, there are no null checks here, so each field must exist in
            // these versions. The legacy-tone test is repeated in both branches, so the legacy
            // tone hides these fields on either trigger path.
            return (manDownOnField.Value != EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key &&
                manDownGranuField.Value == ManDownConfigurabilityGranularityLevel_42057_Lov.ID_PEREMERGENCYPROFILE.Key &&
                triggedByManDownField.Value &&
                emerToneField.Value != EmerTone_42046_Lov.ID_LEGACYEMERGENCYTONE.Key)
                ||
                (impactDetectOnField.Value &&
                emerToneField.Value != EmerTone_42046_Lov.ID_LEGACYEMERGENCYTONE.Key &&
                impactDectGranuField.Value == ImpactDetectionConfigurabilityGranularityLevel_43384_Lov.ID_PEREMERGENCYPROFILE.Key);
        }


        /// <summary>
        /// Implmentation of Constraint conCnvAudioRoutingIsApplicable.
        /// This constraint can be other module depend on.Inorder to reduce conuting of ACT, place this constraint into External constraint class.
        /// This Constraint calculate Value hosted by EmerAudioRouting_42049.
        /// The Value calculated by the logic as per "introduce Man-down function for CNV emer" of spec document.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", NodeNamePool.EmerAudioRouting)]
        [ReferSet(NodeNamePool.EmergencyWide)]
        [ProductCPVersion(Version = "-" + _754Version._17_00_00)]
        public static bool conCnvAudioRoutingIsApplicable(INode self)
        {
            IListField emerToneField = self.GetSibling(NodeNamePool.EmerTone) as IListField;
            IIntegerField emerTonePeriodField = self.GetSibling(NodeNamePool.EmerTonePeriodSec) as IIntegerField;
            INodePath path = self as INodePath;
            var emergencyWideRec = path.GetRecSetOfTopLevel(RecordSetNamePool.EmergencyWide)[0];
            IListField manDownOnField = emergencyWideRec.GetField(FieldNamePool.EmerWideManDownTrigger_A40001) as IListField;
            IListField manDownGranuField = emergencyWideRec.GetField(FieldNamePool.ManDownConfigurabilityGranularityLevel_42057) as IListField;
            IBoolField triggedByManDownField = emergencyWideRec.GetField(FieldNamePool.TriggedByManDown_42135) as IBoolField;
            // Routing also needs a tone period of at least 5 seconds. Periods of 1 to 4 are
            // rejected as invalid elsewhere, so in practice this requires a period that is neither
            // 0 nor in that rejected range.
            return manDownOnField.Value != EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key &&
                manDownGranuField.Value == ManDownConfigurabilityGranularityLevel_42057_Lov.ID_PEREMERGENCYPROFILE.Key &&
                triggedByManDownField.Value &&
                emerToneField.Value != EmerTone_42046_Lov.ID_LEGACYEMERGENCYTONE.Key &&
                emerTonePeriodField.Value >= 5;
        }


        /// <summary>
        /// This constraint has same logic with <see cref="conCnvAudioRoutingIsApplicable"/>.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", NodeNamePool.EmerAudioRouting)]
        [ReferSet(NodeNamePool.EmergencyWide)]
        [ProductCPVersion(Version = _754Version._17_00_00)]
        public static bool conCnvAudioRoutingIsApplicable_718(INode self)
        {
            INodePath path = self as INodePath;
            // Impact detection is read from the profile that owns this tone entry, as in the other
            // 17.00.00 constraints.
            var profileRec = path.GetIntraTopSetRecord("ConventionalEmergencyProfiles");
            IListField emerToneField = self.GetSibling(NodeNamePool.EmerTone) as IListField;
            IIntegerField emerTonePeriodField = self.GetSibling(NodeNamePool.EmerTonePeriodSec) as IIntegerField;
            var emergencyWideRec = path.GetRecSetOfTopLevel(RecordSetNamePool.EmergencyWide)[0];
            IListField manDownOnField = emergencyWideRec.GetField(FieldNamePool.EmerWideManDownTrigger_A40001) as IListField;
            IListField manDownGranuField = emergencyWideRec.GetField(FieldNamePool.ManDownConfigurabilityGranularityLevel_42057) as IListField;
            IBoolField triggedByManDownField = emergencyWideRec.GetField(FieldNamePool.TriggedByManDown_42135) as IBoolField;

            IField dectToneTriggerField = emergencyWideRec.GetField(FieldNamePool.EmerWideImpDectToneTrigger_A43386);
            IBoolField impactDetectOnField = profileRec.GetField(FieldNamePool.CnvEmerProfImpactDetectionEn_A43391) as IBoolField;
            IListField impactDectGranuField = emergencyWideRec.GetField(FieldNamePool.EmerWideImpactDetectionConfigLevel_A43384) as IListField;

            // Both trigger paths need a non-legacy tone and a period of at least 5. For example,
            // impact detection on with a period of 3 gives false even when granularity is per
            // profile.
            return (manDownOnField.Value != EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key &&
                manDownGranuField.Value == ManDownConfigurabilityGranularityLevel_42057_Lov.ID_PEREMERGENCYPROFILE.Key &&
                triggedByManDownField.Value &&
                emerToneField.Value != EmerTone_42046_Lov.ID_LEGACYEMERGENCYTONE.Key &&
                emerTonePeriodField.Value >= 5) ||
                (impactDetectOnField.Value &&
                emerToneField.Value != EmerTone_42046_Lov.ID_LEGACYEMERGENCYTONE.Key &&
                emerTonePeriodField.Value >= 5 &&
                impactDectGranuField.Value == ImpactDetectionConfigurabilityGranularityLevel_43384_Lov.ID_PEREMERGENCYPROFILE.Key);
        }
        #endregion
    }
    #endregion
}
