/*
 * External-level rules for the rows of the ConsolidatedActions table, covering the channel, zone
 * and action ID fields of each row. Channel validity and applicability depend on the sibling
 * action ID and zone reference. The zone check inspects the referenced Zones record itself. The
 * two action ID handlers climb three parents to the owning record, read its action type and GPS
 * report fields, and accept or reject the candidate value according to the action type. A failing
 * handler sends an ACrecordErrorCode and returns false.
 */
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.IAR.CPS_Server.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    /// <summary>
    /// Define ExternalLevel constraints for ConsolidatedActions table
    /// </summary>
    [ConstraintSettingClass("ConsolidatedActions", ConstraintLevel.External)]
    class ConsolidatedActions_External
    {
        #region Valid_PrependValue
        /// <summary>
        /// Validity of the channel which each action takes if the zone is not selected as last
        /// If action type is Mode zone shall be Last to go a channel as Last otherwise error pops up
        /// </summary>
        [HostNode("Valid_PrependValue", RadioErgoConfigACGeneralChannel_A36593.FACTORY_NAME)]
        [ReferSet(Consts.Zones.TAG_ZONES)]
        public static bool ConChannelValidity(INode self, string value)
        {
            // The value is the candidate channel key. Last channel is refused only when the action
            // is mode and a zone is selected, so with no zone selected any channel passes.
            bool result = true;

            IListField RadioErgoConfigACGeneralRadioActionKey_1_ = self.GetSibling(RadioErgoConfigACActionID_A36590.FACTORY_NAME) as IListField;
            IRefField RadioErgoConfigACGeneralZone_1_ = self.GetSibling(RadioErgoConfigACGeneralZone_A36592.FACTORY_NAME) as IRefField;

            if (RadioErgoConfigACGeneralRadioActionKey_1_.Value == RadioErgoConfigACActionID_A36590_Lov.ID_MODE.Key && RadioErgoConfigACGeneralZone_1_.SelRecord != null )   // A36590
            {
                if (value == RadioErgoConfigACGeneralChannel_A36593_Lov.ID_LASTCHANNEL.Key)       // A36593
                {
                    result = false;
                    self.SendInvalidError(ACrecordErrorCode.ACzoneNotLast);
                }
            }

            return result;
        }
        #endregion Valid_PrependValue

        #region Applicable
        /// <summary>
        /// Applicable function of Channel control is based on the selection of a zone
        /// Action type is mode and Zone is selected as last channel CONTROL becomes grayed out
        /// </summary>
        [HostNode("Applicable", RadioErgoConfigACGeneralChannel_A36593.FACTORY_NAME)]
        [ReferSet(Consts.Zones.TAG_ZONES)]
        public static bool ConChannelApplicable(INode self)
        {
            // The dynamic-zone test comes first, so a dynamic zone makes the channel inapplicable
            // even when the action is mode.
            IRefField RadioErgoConfigACGeneralZone_1_ = self.GetSibling(RadioErgoConfigACGeneralZone_A36592.FACTORY_NAME) as IRefField;
            if (RadioErgoConfigACGeneralZone_1_.SelRecord != null 
                && (RadioErgoConfigACGeneralZone_1_.SelRecord.GetChild(ZnChanCfgZoneDynamicZoneEnable_A41257.FACTORY_NAME) as IBoolField).Value)
            {
                return false;
            }

            IListField RadioErgoConfigACGeneralRadioActionKey_1_ = self.GetSibling(RadioErgoConfigACActionID_A36590.FACTORY_NAME) as IListField;
            // Otherwise the channel applies only for the mode action with a zone selected. Any
            // other action, or no zone selected, grays it out.
            if (RadioErgoConfigACGeneralRadioActionKey_1_.Value == RadioErgoConfigACActionID_A36590_Lov.ID_MODE.Key && RadioErgoConfigACGeneralZone_1_.SelRecord != null) // A36590
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion Applicable

        #region Valid_Record

        /// <summary>
        /// To validate the Zones reference as 1-index Dynamic Zone
        /// </summary>
        [HostNode("Valid_Record", RadioErgoConfigACGeneralZone_A36592.FACTORY_NAME)]
        [ReferSet(Consts.Zones.TAG_ZONES)]
        public static bool ConZoneReferencedIsNormalOrDynamicOneBased(INode self, IRecord refRecord)
        {
            // A null reference maps to record number 0, and recSet stays null in that case. The
            // null test comes first in the condition below, so TotalNum is never read when recSet
            // is null. Example: with TotalNum 5, a reference to record 7 is accepted without
            // further checks.
            int recNum = refRecord != null ? refRecord.RecNum : 0;
            IRecSet recSet = null;
            if (refRecord != null)
            {
                recSet = refRecord.Parent as IRecSet;
            }

            //Silently accepts non-existing records because a dummy zone might be configured in GUI
			//which don't have corresponding zone in zoneChannelTable.
            if (refRecord == null || recNum > recSet.TotalNum) 
            {
                return true;
            }

            if (refRecord != null)
            {
                // A referenced zone is refused when it is a dynamic zone, or when its RSI mode is
                // anything other than disabled. An ordinary zone with RSI disabled passes.
                bool isDynamicZone = (refRecord.GetChild(ZnChanCfgZoneDynamicZoneEnable_A41257.FACTORY_NAME) as IBoolField).Value;
                bool isRSIActiveZone = ((refRecord.GetChild(ZoneChannelAssignmentRSIMode_A41831.FACTORY_NAME) as IListField).Value != ZoneChannelAssignmentRSIMode_A41831_Lov.ID_DISABLED.Key);
                if (isDynamicZone || isRSIActiveZone)
                {
                    self.SendInvalidError(ACrecordErrorCode.ACzoneNotDynamicOne);
                    return false;
                }
            }
            return true;
        }
        #endregion Valid_Record

        #region Valid_ItemValue

        [ProductCPVersion(Version = "15.00.00")]
        [ReferSet("ActionConsolidation")]
        [HostNode("Valid_ItemValue", RadioErgoConfigACActionID_A36590.FACTORY_NAME)]
        public static bool ConModeAndGPSCannotBothBeConfigured_717(INode self, string value)
        {
            // Three parents up is the record that owns this row, which holds the action type and
            // GPS report fields read below.
            IRecord rec = self.Parent.Parent.Parent as IRecord;
            IListField actionTypeField = rec.GetField(RadioErgoConfigACActionType_A42871.FACTORY_NAME) as IListField;
            // Mode is rejected when the owning record has GPS report set, or when its action type
            // is personnel accountability or exit geofence. All three cases send the same GPS
            // error code.
            if (value == RadioErgoConfigACActionID_A36590_Lov.ID_MODE.Key)
            {
                if ((rec.GetField(RadioErgoConfigACGpsReport_A36587.FACTORY_NAME) as IBoolField).Value ||
                    actionTypeField.Value == RadioErgoConfigACActionType_A42871_Lov.ID_PERSONNELACCOUNTABILITY.Key ||
                    actionTypeField.Value == RadioErgoConfigACActionType_A42871_Lov.ID_EXITGEOFENCE.Key)
                {
                    self.SendInvalidError(ACrecordErrorCode.ACGPSReportIsSet);
                    return false;
                }
            }
            else if (value == RadioErgoConfigACActionID_A36590_Lov.ID_DIRECTSTATUS.Key)
            {
                // Direct status is refused only for the personnel accountability action type.
                if (actionTypeField.Value == RadioErgoConfigACActionType_A42871_Lov.ID_PERSONNELACCOUNTABILITY.Key)
                {
                    self.SendInvalidError(ACrecordErrorCode.ApplyToAlertResponseOnly);
                    return false;
                }
            }
            else if (value == RadioErgoConfigACActionID_A36590_Lov.ID_VOICEANNOUCEMENT.Key)
            {
                // Voice announcement is refused only for the control action type.
                if (actionTypeField.Value == RadioErgoConfigACActionType_A42871_Lov.ID_CONTROL.Key)
                {
                    self.SendInvalidError(ACrecordErrorCode.ApplyToGeneralAndAlertResponseOnly);
                    return false;
                }
            }
            else if (value == RadioErgoConfigACActionID_A36590_Lov.ID_TXPOWER.Key || value == RadioErgoConfigACActionID_A36590_Lov.ID_MUTESSA.Key)
            {
                // TXPOWER and MUTESSA are refused for the exit geofence, personnel accountability
                // and control action types, and accepted for all other types.
                if (actionTypeField.Value == RadioErgoConfigACActionType_A42871_Lov.ID_EXITGEOFENCE.Key ||
                    actionTypeField.Value == RadioErgoConfigACActionType_A42871_Lov.ID_PERSONNELACCOUNTABILITY.Key ||
                    actionTypeField.Value == RadioErgoConfigACActionType_A42871_Lov.ID_CONTROL.Key)
                {
                    self.SendInvalidError(ACrecordErrorCode.ApplyToGeneralOrAlertResponseOnly);
                    return false;
                }
            }
            else if (value == RadioErgoConfigACActionID_A36590_Lov.ID_TEXTMESSAGE.Key || value == RadioErgoConfigACActionID_A36590_Lov.ID_DIRECTMESSAGE.Key)
            {
                // Text and direct messages are refused for the personnel accountability and
                // control action types.
                if (actionTypeField.Value == RadioErgoConfigACActionType_A42871_Lov.ID_PERSONNELACCOUNTABILITY.Key || actionTypeField.Value == RadioErgoConfigACActionType_A42871_Lov.ID_CONTROL.Key)
                {
                    self.SendInvalidError(ACrecordErrorCode.ApplyToNotPAandControl);
                    return false;
                }
            }
            // Any action ID not named above passes, and so does a named one under a type it
            // allows.
            return true;
        }

        [HostNode("Valid_ItemValue", RadioErgoConfigACActionID_A36590.FACTORY_NAME)]
        [ReferSet("ActionConsolidation")]
        [ProductCPVersion(Version = "20.00.00")]
        public static bool conVirtualPartnerActionTypeValid(INode self, string value)
        {
            bool result = true;
            // Under the virtual partner action type only voice announcement is accepted; direct
            // status, for example, fails. For every other action type this handler accepts any
            // value.
            IListField actionTypeField = (self.Parent.Parent.Parent as IRecord).GetField(RadioErgoConfigACActionType_A42871.FACTORY_NAME) as IListField;
            if (actionTypeField.Value == RadioErgoConfigACActionType_A42871_Lov.ID_AC_VIRTUAL_PARTNER.Key)
            {
                if (value != RadioErgoConfigACActionID_A36590_Lov.ID_VOICEANNOUCEMENT.Key)
                {
                    self.SendInvalidError(ACrecordErrorCode.ApplyToVirtualPartnerInQuickKey);
                    result = false;
                }
            }
            return result;
        }
        #endregion
    }
}
