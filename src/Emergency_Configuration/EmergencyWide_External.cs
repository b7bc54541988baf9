using System;
using System.Linq;
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.Common.CustomException;
using System.Reflection;
using BL.Constructor.Attribute;
using ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration;
namespace ASTRO.RadioFeatures.Constraints.Emergency_Configuration
{
    #region External constraints
    /// <summary>
    /// To hold all <b>External</b> constraints for <b>EmergencyWide</b>, basically things' will be in here:
    /// <list type="bullet">
    /// <item><description>1. things MUST NOT refer this record's fields.</description></item>
    /// <item><description>2. things share common code which also used by other modules.</description></item>
    /// </list> 
    /// </summary>
    [ConstraintSettingClass(NodeNamePool.EmergencyWide, ConstraintLevel.External)]
    public static class EmergencyWide_External
    {
		/// <summary>
		/// Warning Emergency Power up and Ignition is set as default in MCH
		/// 
		/// Mapped from Disallowed Value = Mic Hotswitch - Both Bus and Talk Inhibit, Ignition Switch - Push To Talk and TX Inhibit
		/// CPC Def:ID1069002001 = Emergency power up cannot be enabled if selected switch assignments (internal and external) overlap.
		/// </summary>
        [HostNode("Valid", NodeNamePool.EmerWideGeneralEmergencyPowerUp)]
        [ReferSet(NodeNamePool.RadioWide)]
		public static bool ConMCHAndIgnitionNotInhibit(BL.Core.Interface.INode self)
		{
            // The sibling lookup returns the power-up field itself, since this constraint is
            // hosted on that field.
            IBoolField PowerUpField = self.GetSibling(NodeNamePool.EmerWideGeneralEmergencyPowerUp) as IBoolField;
            // With power-up off there is no conflict to report, so the switch assignment is not
            // read at all.
            if (!PowerUpField.Value)//Bool value,if true,do it,else return true
            {
                return true;
            }
			var rec = self.GetRecSetOfTopLevel("RadioWide")[0];
            var MCHAssignment = (rec as INodePath).GetField(FieldNamePool.SwitchConventionalSwitchesPosition1_A12643) as IListField;

            // Only the two TX-inhibit assignments of switch position 1 conflict with emergency
            // power-up; every other assignment is accepted.
            if (MCHAssignment.Value == SwitchConventionalSwitchesPosition1_A12643_Lov.ID_TXINHIBIT.Key ||
                MCHAssignment.Value == SwitchConventionalSwitchesPosition1_A12643_Lov.ID_PTTTXINHIBIT.Key)
            {
                self.SendInvalidError(CPSErrorCodes.CNV_CONFIG_EMERGENCY_POWERUP);
                return false;
            }

			return true;
		}

        /// <summary>
        /// Warning "Disable Emergency Call Indications" is enabled, but "Silent Alarm is not enabled Received TPS Emergency Indications" or "Silent Alarm is not enabled Received TPS Emergency Indications" or "Received Fireground Emergency Call Details displayed" is enabled.Please refer to online document for more information.
        /// 
        /// RO condition:
        /// MID_ID: 68512
        /// 1) EmerWideGeneralSilentAlarm = Disabled
        /// or
        /// 2) ASTRO.RadWideTPSAudibleEmergencyBeaconsec = "0"
        /// or
        /// 3)ASTRO.RadWideTPSFiregroundEmergencyCallDekeySidetone = Enabled
        /// Handling:
        /// Show warning message if it is set to Enable
        /// Mapped from Network 3.0
        /// CPC Def: ID1069001001 = Received TPS Emergency Indications is not enabled. Received Fireground Emergency Call Details displayed cannot be enabled.
        /// </summary>
        [HostNode("Valid", NodeNamePool.EmerWideGeneralSuppressEmergencyCall)]
        [ReferSet(NodeNamePool.RadioWide)]
        public static bool ConDisableEmergencyCallIndicationsValid(INode self)
        {
            IBoolField disableEmergencyField = self as IBoolField;
            IBoolField silentALarmField = self.GetSibling(NodeNamePool.EmerWideGeneralSilentAlarm) as IBoolField;
            var rec = self.GetRecSetOfTopLevel(RecordSetNamePool.RadioWide)[0];
            // These two fields are looked up by literal name strings, so renaming a field makes
            // the lookup return null and the checks below throw.
            IIntegerField beaconSecField = (rec as INodePath).GetField("RadWideTPSAudibleEmergencyBeaconsec_A7502") as IIntegerField;
            IBoolField firegroundEmergency = (rec as INodePath).GetField("RadWideTPSFiregroundEmergencyCallDekeySidetone_A7936") as IBoolField;
            // The checks only apply while emergency call indications are disabled. Then silent
            // alarm must be on, the beacon interval must be non-zero, and the fireground sidetone must be
            // off. Any one of these failing raises the error.
            if (disableEmergencyField.Value)
            {
                if (!silentALarmField.Value || beaconSecField.Value == 0 || firegroundEmergency.Value)
                {
                    self.SendInvalidError(CPSErrorCodes.DISABLE_EMERGENCY_CALL_INDICATIONS_VALID);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// For ASTRO dual radio capability, in case of secondary radio application, CA property Emergency power-up should be hidden 
        /// </summary>
        /// <param name="self"></param>
        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Applicable", NodeNamePool.EmerWideGeneralEmergencyPowerUp)]
        [ReferSet(NodeNamePool.RadioWide)]
        public static bool ConDualRadioSystemIsNOTSecondaryApp(INode self)
        {
            // Applicability is delegated to the shared ergonomics rule, so the power-up setting is
            // hidden for a secondary application in a dual-radio setup.
            return RadioErgoBase.ConDualRadioSystemIsNOTSecondaryApp(self);
        }

		/// <summary>
		/// Implmentation of Constraint conImpDetectApplicable.
		/// This Constraint need to be place into external constraint.
		/// This constraint is applicable depend on granularity Value hosted by EmerWideImpactDetectionConfigLevel_A43384.
		/// Value is "Per Emergency Profile".
		/// </summary>
		/// <param name="self"></param>
		/// <returns></returns>
		[HostNode("Applicable", NodeNamePool.EmerWideImpDectToneTrigger)]
		[ReferSet(NodeNamePool.EmergencyWide)]
		public static bool conImpDetectApplicable(INode self)
		{
			INodePath path = self as INodePath;
			var emergencyWideRec = path.GetRecSetOfTopLevel(RecordSetNamePool.EmergencyWide)[0];

			IListField impactGranularityField = emergencyWideRec.GetField(FieldNamePool.EmerWideImpactDetectionConfigLevel_A43384) as IListField;

			return impactGranularityField.Value == ImpactDetectionConfigurabilityGranularityLevel_43384_Lov.ID_PEREMERGENCYPROFILE.Key;
		}

		/// <summary>
		/// Implmentation of Constraint ConEmerConfEmerWideDistingEmerTypeAllow.
		/// This Constraint need to be place into external constraint.
		/// This constraint is applicable depend on Indication choice. Value "None" is illegal.
		/// </summary>
		/// <param name="self"></param>
		/// <returns></returns>
		[ProductCPVersion(Version = _754Version._18_00_00)]
		[HostNode("Applicable", NodeNamePool.EmerWideGeneralDistinguishEmergencyType)]
		[ReferSet(NodeNamePool.EmergencyWide)]
		public static bool ConEmerConfEmerWideDistingEmerTypeAllow(INode self)
		{
			INodePath path = self as INodePath;
			var emergencyWideRec = path.GetRecSetOfTopLevel(RecordSetNamePool.EmergencyWide)[0];

			IListField indicationChoiceField = emergencyWideRec.GetField(FieldNamePool.EmerWideGeneralEmergencyAlarmRxIndicatorType_A7933) as IListField;

			// Only the display-only and alert-with-display indicator types qualify; every other
			// type, including none, hides the distinguish-type setting.
			return indicationChoiceField.Value == EmerWideGeneralEmergencyAlarmRxIndicatorType_A7933_Lov.ID_DISPLAYONLY.Key ||
				indicationChoiceField.Value == EmerWideGeneralEmergencyAlarmRxIndicatorType_A7933_Lov.ID_ALERTDISPLAY.Key;
		}


		/// <summary>
		/// Implmentation of Constraint ConEmerWideKeepAliveValid.
		/// This is implmentation according to Contraint Warning spec.
		/// </summary>
		/// <param name="self"></param>
		/// <returns></returns>
		[HostNode("Valid", NodeNamePool.EmerWideGeneralKeepAlive)]
        [ReferSet(NodeNamePool.RadioErgonomicsWide)]
        public static bool ConEmerWideKeepAliveValid(INode self)
        {
            IBoolField keepAliveField = self.GetSibling(NodeNamePool.EmerWideGeneralKeepAlive) as IBoolField;
            var rec = self.GetRecSetOfTopLevel(RecordSetNamePool.RadioErgonomicsWide)[0];
            IIntegerField longKeypressDurationMSField = (rec as INodePath).GetField(FieldNamePool.RadErgoWideAdvancedLongKeypressDurationforEmergencyms_A8451) as IIntegerField;

            // A long keypress duration of 0 conflicts with keep-alive being on. If the duration
            // field is absent in this version, the check is skipped and the setting is valid.
            if (longKeypressDurationMSField != null && longKeypressDurationMSField.Value == 0 && keepAliveField.Value)
            {
                self.SendInvalidError(CPSErrorCodes.EMER_WIDE_KEEPALIVE_CONFIG);
                return false;
            }
            return true;
        }


   }
    #endregion
}
