/*
 * Internal-level ActionConsolidation handlers that decide the validity, visibility and
 * applicability of fields from the values of sibling fields in the same record. The GPS report
 * check scans the sibling ConsolidatedActions rows. The Visible handlers switch groups of fields
 * on according to the selected action type. The Applicable handlers enable each error-strategy
 * field only while the field it governs holds a value that is in use.
 */
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.IAR.CPS_Server.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("ActionConsolidation", ConstraintLevel.Internal)]
    class ActionConsolidation_Internal
    {
        #region Valid
        /// <summary>
        /// Fails when the GPS report flag is true and any ConsolidatedActions row uses the mode
        /// action. The loop breaks after the first match, so only one error is sent however many
        /// mode rows exist.
        /// </summary>
        [HostNode("Valid", RadioErgoConfigACGpsReport_A36587.FACTORY_NAME)]
        public static bool ConGPSAndModeCannotBothBeConfigured(INode self)
        {
            bool result = true;
            foreach (IRecord record in (self.GetSibling(ConsolidatedActions.TAG_CONSOLIDATEDACTIONS) as IRecSet))
            {
                IListField actionEnum = record.GetField(RadioErgoConfigACActionID_A36590.FACTORY_NAME) as IListField;
                if (actionEnum.Value == RadioErgoConfigACActionID_A36590_Lov.ID_MODE.Key && (self as IBoolField).Value)
                {
                    result = false;
                    self.SendInvalidError(ACrecordErrorCode.ACBooleanTRUEAndRadioModeKey_MutuallyExclusive);
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// One handler drives the visibility of all nine control-related fields. They show only
        /// when the sibling action type is control, and are hidden for every other action type.
        /// </summary>
        [ProductCPVersion(Version = "15.00.00")]
        [HostNode("Visible", RadioErgoConfigACGeneralActionAllowed_A36579.FACTORY_NAME)]
        [HostNode("Visible", RadioErgoConfigACRelayPattern_A36582.FACTORY_NAME)]
        [HostNode("Visible", RadioErgoConfigACRelayPatternErrStrategy_A36583.FACTORY_NAME)]
        [HostNode("Visible", RadioErgoConfigACSirenType_A36584.FACTORY_NAME)]
        [HostNode("Visible", RadioErgoConfigACSirenTypeErrStrategy_A36585.FACTORY_NAME)]
        [HostNode("Visible", RadioErgoConfigAC3rdPartyNotification_A41510.FACTORY_NAME)]
        [HostNode("Visible", RadioErgoConfigAC3rdPartyNotificationErrorStategy_A41516.FACTORY_NAME)]
        [HostNode("Visible", RadioErgoConfigACGpsReport_A36587.FACTORY_NAME)]
        [HostNode("Visible", RadioErgoConfigACGpsReportErrStrategy_A36588.FACTORY_NAME)]
        public static bool ConActionTypeIsControl(INode self)
        {
            return (self.GetSibling(RadioErgoConfigACActionType_A42871.FACTORY_NAME) as IListField).Value == RadioErgoConfigACActionType_A42871_Lov.ID_CONTROL.Key;
        }

        /// <summary>
        /// The alert visual response field shows for the general, personnel accountability and
        /// virtual partner action types, and is hidden for any other type, including control.
        /// </summary>
        [HostNode("Visible", RadioErgoConfigACAlertVisualResponse_A42878.FACTORY_NAME)]
        public static bool ConActionTypeIsGeneralOrPAOrVP(INode self)
        {
            IListField enumType = self.GetSibling(RadioErgoConfigACActionType_A42871.FACTORY_NAME) as IListField;
            return enumType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_GENERAL.Key ||
                   enumType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_PERSONNELACCOUNTABILITY.Key ||
                   enumType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_AC_VIRTUAL_PARTNER.Key;
        }
        #endregion


        #region Applicable

        /// <summary>
        /// The GPS report error strategy applies only while the sibling GPS report flag is set.
        /// </summary>
        [HostNode("Applicable", RadioErgoConfigACGpsReportErrStrategy_A36588.FACTORY_NAME)]
        public static bool ConGPSReportErrStrategyApplicable(INode self)
        {
            INode gpsReportNode = self.GetSibling(RadioErgoConfigACGpsReport_A36587.FACTORY_NAME);
            return (gpsReportNode as IBoolField).Value;
        }

        /// <summary>
        /// The third-party notification error strategy applies for any notification value except
        /// none.
        /// </summary>
        [HostNode("Applicable", RadioErgoConfigAC3rdPartyNotificationErrorStategy_A41516.FACTORY_NAME)]
        public static bool ConThirdPartyNotiErrStategyApp(INode self)
        {
            INode thirdPartyNotiNode = self.GetSibling(RadioErgoConfigAC3rdPartyNotification_A41510.FACTORY_NAME);
            return (thirdPartyNotiNode as IListField).Value != RadioErgoConfigAC3rdPartyNotification_A41510_Lov.ID_NONE.Key;
        }

        /// <summary>
        /// The siren type error strategy is not applicable when the siren type is no change, and is
        /// applicable for every other siren type value.
        /// </summary>
        [HostNode("Applicable", RadioErgoConfigACSirenTypeErrStrategy_A36585.FACTORY_NAME)]
        public static bool ConWhenSirenTypeIsNoChange(INode self)
        {
            INode NoChangeNode = self.GetSibling(RadioErgoConfigACSirenType_A36584.FACTORY_NAME);
            if ((NoChangeNode as IListField).Value == RadioErgoConfigACSirenType_A36584_Lov.ID_NOCHANGE.Key)
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}
