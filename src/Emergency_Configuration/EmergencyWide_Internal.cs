using System;
using System.Linq;
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.Emergency_Configuration
{
    #region Internal constraints
    /// <summary>
    /// To hold all <b>Internal</b> constraints for <b>EmergencyWide</b>, basically things' will be in here:
    /// <list type="bullet">
    /// <item><description>1. things MAY refer this record's fields.</description></item>
    /// <item><description>2. things MUST NOT refer fields from other records.</description></item>
    /// <item><description>3. things MUST NOT share code with other modules.</description></item>
    /// </list> 
    /// </summary>
    [ConstraintSettingClass(NodeNamePool.EmergencyWide, ConstraintLevel.Internal)]
    public static class EmergencyWide_Internal
    {
        #region Emergency Call Configuration Group
        /// <summary>
        /// Implmentation of Constraint ConEmerSilentAlarmIsDisabled.
        /// This constraint is only applicable is EmerWideGeneralSilentAlarm_A9130 field is Disable,true.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", NodeNamePool.EmerWideGeneralEmergencyCallReceive)]
        public static bool ConEmerSilentAlarmIsDisabled(INode self)
        {
            IBoolField silentAlarmField = self.GetSibling(NodeNamePool.EmerWideGeneralSilentAlarm) as IBoolField;
            return !silentAlarmField.Value;
        }

        /// <summary>
        /// Implmentation of Constraint ConSilientAlarmEnabled.
        /// This constraint is only applicable if EmerWideGeneralSilentAlarm_A9130 field is Enable,true.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", NodeNamePool.EmerWideGeneralUnmuteOption)]
        public static bool ConSilientAlarmEnabled(INode self)
        {
            IBoolField silentAlarmField = self.GetSibling(NodeNamePool.EmerWideGeneralSilentAlarm) as IBoolField;
            return silentAlarmField.Value;
        }
        /// <summary>
        /// Warning "Unmute Option" cannot be disable when "Disable Emergency Call Indications" is Enable.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Valid", NodeNamePool.EmerWideGeneralUnmuteOption)]
        public static bool ConUnmuteOptionValid(INode self)
        {
            IBoolField unmuteOptionField = self as IBoolField;
            IBoolField disableEmergencyField = self.GetSibling(NodeNamePool.EmerWideGeneralSuppressEmergencyCall) as IBoolField;
            // Unmute may only be off while indications are not suppressed; suppression together
            // with unmute off is an invalid configuration.
            if (!unmuteOptionField.Value && disableEmergencyField.Value)
            {
                self.SendInvalidError(CPSErrorCodes.UNMUTE_OPTION_VALID);
                return false;
            }
            return true;
        }

        /// <summary>
        /// This constraint is only applicable if EmerWideGeneralSilentAlarm_A9130 field is Enable or EmerWideGeneralSuppressEmergencyCall_A42142 is true.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", NodeNamePool.EmerWideGeneralSuppressEmergencyCall)]
        public static bool DisableEmergencyCallIndicationsApplicable(INode self)
        {
            IBoolField silentAlarmField = self.GetSibling(NodeNamePool.EmerWideGeneralSilentAlarm) as IBoolField;
            IBoolField disableEmergencyField = self as IBoolField;
            // The field also stays applicable while it is itself enabled, so a set value stays
            // visible and editable after silent alarm is turned off.
            return silentAlarmField.Value || disableEmergencyField.Value;

        }


        /// <summary>
        /// This constraint is only applicable is EmerWideGeneralEmergencyCallReceive_A7937 field is false.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", NodeNamePool.EmerWideGeneralSilentAlarm)]
		public static bool conRXIndIsDisabled(INode self)
		{
			IBoolField rxIndField = self.GetSibling(NodeNamePool.EmerWideGeneralEmergencyCallReceive) as IBoolField;
			// Silent alarm and receive indications hide each other: this field is shown only while
			// receive is off, and receive is shown only while silent alarm is off.
			return !rxIndField.Value;
		}
        #endregion

        #region AWM 18.3 Enhanced MDT constraints

        /// <summary>
        /// Implmentation of Constraint ConManDownTriggerIsNotDisabled.
        /// This Constraint is only applicable if EmerWideManDownTrigger_A40001 hosted by Man Down On/OffValue.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", NodeNamePool.EmerWideManDownPostAlertTimer)]
        [HostNode("Applicable", NodeNamePool.EmerWideManDownPreAlertTimer)]
        [HostNode("Applicable", NodeNamePool.EmerWidePostAlertTone)]
        [HostNode("Applicable", NodeNamePool.ManDownConfigurabilityGranularityLevel)]
        public static bool ConManDownTriggerIsNotDisabled(INode self)
        {
            IListField manDownOnField = self.GetSibling(NodeNamePool.EmerWideManDownTrigger) as IListField;
            return manDownOnField.Value != EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key;
        }

		/// <summary>
		/// Implmentation of Constraint ConConfigLevelIsNotDisabled.
		/// This Constraint is only applicable if EmerWideImpactDetectionConfigLevel_A43384 hosted by Impact Dectection Configuratblity Granularity Level.
		/// Value is enabled.
		/// </summary>
		/// <param name="self"></param>
		/// <returns></returns>
		[ProductCPVersion(Version = _754Version._17_00_00)]
		[HostNode("Applicable", NodeNamePool.EmerWideImpactDetectionPreAlertTimer)]
		[HostNode("Applicable", NodeNamePool.EmerWideImpactDetectionPostAlertTimer)]
		[HostNode("Applicable", NodeNamePool.EmerWideImpactDetectionPreAlertTone)]
		[HostNode("Applicable", NodeNamePool.EmerWideImpactDetectionEventDuration)]
		[HostNode("Applicable", NodeNamePool.EmerWideImpactDetectionEventForce)]
		public static bool ConConfigLevelIsNotDisabled(INode self)
		{
			IListField impactConfigLevelField = self.GetSibling(NodeNamePool.EmerWideImpactDetectionConfigLevel) as IListField;
			// A null check is needed because versions without the granularity field must hide
			// these impact settings rather than throw.
			return impactConfigLevelField != null && impactConfigLevelField.Value != ImpactDetectionConfigurabilityGranularityLevel_43384_Lov.ID_DISABLED.Key;
		}

		/// <summary>
		/// Implmentation of Constraint conSetTriggedByManDownValue.
		/// This Constraint is to calculate Value hosted by this node.
		/// The Value calculated by the logic as per "introduce Man-down function for CNV emer" of spec document.
		/// </summary>
		/// <param name="self"></param>
		[HostNode("PassiveValueSetter", NodeNamePool.TriggedByManDown)]
        public static void conSetTriggedByManDownValue(INode self)
        {
            IBoolField triggedByManDownField = self as IBoolField;
            IListField manDownGranuField = self.GetSibling(NodeNamePool.ManDownConfigurabilityGranularityLevel) as IListField;
            // The flag simply mirrors the granularity: true exactly when man down is configured
            // per emergency profile, and false for every other level.
            if (manDownGranuField.Value == ManDownConfigurabilityGranularityLevel_42057_Lov.ID_PEREMERGENCYPROFILE.Key)
            {
                triggedByManDownField.Value = true;
            }
            else
            {
                triggedByManDownField.Value = false;
            }
        }

		[HostNode("PassiveValueSetter", NodeNamePool.EmerWideImpDectToneTrigger)]
		public static void conSetTriggedByImpDetectionValue(INode self)
		{
			IBoolField triggedByDetectionField = self as IBoolField;

			IListField dectionlConfigLevel = self.GetSibling(NodeNamePool.EmerWideImpactDetectionConfigLevel) as IListField;
			// This mirrors the man-down setter: the impact-detection trigger is true only for per
			// emergency profile granularity.
			if (dectionlConfigLevel.Value == ImpactDetectionConfigurabilityGranularityLevel_43384_Lov.ID_PEREMERGENCYPROFILE.Key)
			{
				triggedByDetectionField.Value = true;
			}
			else
			{
				triggedByDetectionField.Value = false;
			}
		}

		/// <summary>
		/// TriggedByManDown is applicable if the man down trigger is not disabled
		/// and the man down granularity level is "Per Emergency Profile".
		/// </summary>
		/// <param name="self"></param>
		/// <returns></returns>
		[HostNode("Applicable", NodeNamePool.TriggedByManDown)]
        public static bool ConPerEmerProfIsSelected(INode self)
        {
            IListField manDownOnField = self.GetSibling(NodeNamePool.EmerWideManDownTrigger) as IListField;
            IListField manDownGranuField = self.GetSibling(NodeNamePool.ManDownConfigurabilityGranularityLevel) as IListField;
            // This is the same condition as the first two terms of the tone-list constraints,
            // which additionally require this flag to be true.
            return manDownOnField.Value != EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key &&
                manDownGranuField.Value == ManDownConfigurabilityGranularityLevel_42057_Lov.ID_PEREMERGENCYPROFILE.Key;

        }
        #endregion
    }
    #endregion
}
