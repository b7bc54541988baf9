/*
 * Rule callbacks for the action-consolidation and control-head alias settings, each bound by
 * HostNode to one kind of check (Applicable, Visible, Editable, Valid, Valid_ItemValue or
 * PassiveValueSetter) on a named field. The classes hold no state, and every method reads the node
 * tree it is handed. Most decide from two selectors. One is the row's action ID, fetched as a
 * sibling of the field. The other is the action type, read from the record three Parent steps up,
 * which owns the recset of action rows. Some methods share a host node and differ only in their
 * ProductCPVersion tag.
 */
using System;

using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Constraints.Utility;
using ASTRO.Utility;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    #region ConsolidatedActions
    [BL.Core.Interface.ConstraintSettingClass("ConsolidatedActions", BL.Core.Interface.ConstraintLevel.INTERNAL)]
    public class ConsolidatedActions_Internal
    {
        [HostNode("Valid_ItemValue", "RadioErgoConfigACActionID_A36590")]
        [ProductCPVersion(Version = "-15.00.00")]
        public static bool ConModeAndGPSCannotBothBeConfigured(INode self, string value)
        {
            // The candidate item is checked before it is stored, so the test uses value rather
            // than the field's current selection.
            bool valid = true;
            // The GPS report flag is a sibling of the recset node, not of this field, so the
            // lookup starts from self.RecSet.
            IBoolField gps = (self.RecSet as INode).GetSibling("RadioErgoConfigACGpsReport_A36587") as IBoolField;
            // Only the Mode action clashes with GPS reporting. Any other candidate, or Mode with
            // the flag off, passes without an error.
            if (value == RadioErgoConfigACActionID_A36590_Lov.ID_MODE.Key && gps.Value)
            {
                valid = false;
                self.SendInvalidError(CPSErrorCodes.RadioErgoConfigACActionIDModeCannotCoexistWithGPSReportInvalidError);
            }
            return valid;
        }

        [HostNode("Applicable", "RadioErgoConfigACGeneralIndex_A36591")]
        [ProductCPVersion(Version = "-15.00.00")]
        public static bool ConStsXIndexApplicable(INode self)
        {
            // Under this version tag the index applies only to the Direct Status action, whatever
            // the action type.
            IListField actionID = self.GetSibling("RadioErgoConfigACActionID_A36590") as IListField;
            if (actionID.Value == RadioErgoConfigACActionID_A36590_Lov.ID_DIRECTSTATUS.Key)
            {
                return true;
            }
            return false;
        }


        [HostNode("Applicable", "RadioErgoConfigACGeneralIndex_A36591")]
        [ProductCPVersion(Version = "15.00.00")]
        public static bool ConStsXIndexApplicable_717(INode self)
        {
            IListField actionID = self.GetSibling("RadioErgoConfigACActionID_A36590") as IListField;
            // Self.Parent is the action row, its parent is the recset, and the third step is the
            // owning record that holds the action type.
            IListField actionType = (self.Parent.Parent.Parent as IRecord).GetField("RadioErgoConfigACActionType_A42871") as IListField;
            // General and Exit Geofence allow the index for Direct Status and Direct Message,
            // Control allows it only for Direct Status, and every other action type makes it
            // inapplicable. Example: Control with Direct Message returns false.
            if (actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_GENERAL.Key || actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_EXITGEOFENCE.Key)
            {
                if (actionID.Value == RadioErgoConfigACActionID_A36590_Lov.ID_DIRECTSTATUS.Key|| actionID.Value == RadioErgoConfigACActionID_A36590_Lov.ID_DIRECTMESSAGE.Key)
                {
                    return true;
                }
            }
            else if (actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_CONTROL.Key )
            {
                if(actionID.Value == RadioErgoConfigACActionID_A36590_Lov.ID_DIRECTSTATUS.Key)
                    return true;
            }
            return false;
        }

        [HostNode("Applicable", "RadioErgoConfigACGeneralZone_A36592")]
        public static bool ConZoneApplicable(INode self)
        {
            // Zone applies only to the Mode action.
            IListField actionID = self.GetSibling("RadioErgoConfigACActionID_A36590") as IListField;
            if (actionID.Value == RadioErgoConfigACActionID_A36590_Lov.ID_MODE.Key)
            {
                return true;
            }
            return false;
        }

        [HostNode("Applicable", "RadioErgoConfigACGeneralChannel_A36593")]
        public static bool ConChannelApplicable(INode self)
        {
            IRefField zone = self.GetSibling("RadioErgoConfigACGeneralZone_A36592") as IRefField;
            IListField actionID = self.GetSibling("RadioErgoConfigACActionID_A36590") as IListField;
            // Channel needs both a Mode action and a zone whose IsValuePrepend is false; if either
            // condition fails, it is inapplicable.
            if (zone.IsValuePrepend || actionID.Value != RadioErgoConfigACActionID_A36590_Lov.ID_MODE.Key)
            {
                return false;
            }
            return true;
        }

        [HostNode("Applicable", "RadioErgoConfigACAlertAudioFile_A42875")]
        [HostNode("Applicable", "RadioErgoConfigACAlertInterval_A42877")]
        public static bool ConAlertAliasAudioFileIntervalApplicable(INode self)
        {
            // One rule serves both the audio file and the interval field, and it is true only for
            // a voice announcement action.
            IListField actionID = self.GetSibling("RadioErgoConfigACActionID_A36590") as IListField;
            return actionID.Value == RadioErgoConfigACActionID_A36590_Lov.ID_VOICEANNOUCEMENT.Key;
        }

        [HostNode("Applicable", "RadioErgoConfigACGeneralTEXTMESSAGE_42913")]
        public static bool ConTextMsgApplicable(INode self)
        {
            IListField actionID = self.GetSibling("RadioErgoConfigACActionID_A36590") as IListField;
            // Each single-action check here gates one field on exactly one action ID, and the
            // matching Visible rules further narrow it by action type.
            return actionID.Value == RadioErgoConfigACActionID_A36590_Lov.ID_TEXTMESSAGE.Key;
        }

        [HostNode("Applicable", "RadioErgoConfigACGeneralTxPowerChange__42916")]
        public static bool ConTxPowerChangeApplicable(INode self)
        {
            IListField actionID = self.GetSibling("RadioErgoConfigACActionID_A36590") as IListField;
            return actionID.Value == RadioErgoConfigACActionID_A36590_Lov.ID_TXPOWER.Key;
        }

        [HostNode("Applicable", "RadioErgoConfigACGeneralMuteSSA__42917")]
        public static bool ConMuteSSAApplicable(INode self)
        {
            IListField actionID = self.GetSibling("RadioErgoConfigACActionID_A36590") as IListField;
            return actionID.Value == RadioErgoConfigACActionID_A36590_Lov.ID_MUTESSA.Key;
        }

        [HostNode("Valid", "RadioErgoConfigACAlertInterval_A42877")]
        public static bool ConCAAlertIntervalIsValid(INode self)
        {
            // The whole conflict check is skipped for the Control action type, which always
            // passes.
            IListField actionType = (self.Parent.Parent.Parent as IRecord).GetField("RadioErgoConfigACActionType_A42871") as IListField;

            if (actionType.Value != RadioErgoConfigACActionType_A42871_Lov.ID_CONTROL.Key)
            {
                // Walking the recset compares this row against every action row of the same owning
                // record.
                IRecSet recSet = self.Parent.Parent as IRecSet;
                IRecord record = self.Parent as IRecord;
                IIntegerField curriInter = self as IIntegerField;
                IListField curriID = record.GetField("RadioErgoConfigACActionID_A36590") as IListField;
                foreach (IRecord r in recSet)
                {
                    IListField id = r.GetField("RadioErgoConfigACActionID_A36590") as IListField;
                    IIntegerField inter = r.GetField("RadioErgoConfigACAlertInterval_A42877") as IIntegerField;
                    // A conflict is when the current row and some other row are both voice
                    // announcements with intervals below 255. Example: rows holding 10 and 30
                    // fail, while a pair where either holds 255 passes. The reference comparison
                    // stops a row from clashing with itself.
                    if (!(record == r)
                        && id.Value == RadioErgoConfigACActionID_A36590_Lov.ID_VOICEANNOUCEMENT.Key
                        && inter.Value<255 && curriInter.Value < 255
                        && curriID.Value == RadioErgoConfigACActionID_A36590_Lov.ID_VOICEANNOUCEMENT.Key)
                    {
                        self.SendInvalidError(CPSErrorCodes.RadioErgoConfigACConflicAlertInterValValueError);
                        return false;
                    }
                    // Under Exit Geofence every voice announcement row, the current one included,
                    // must hold exactly 255. The first row that breaks either rule ends the loop
                    // with false.
                    if (actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_EXITGEOFENCE.Key
                        && id.Value == RadioErgoConfigACActionID_A36590_Lov.ID_VOICEANNOUCEMENT.Key
                        && inter.Value != 255)
                    {
                        self.SendInvalidError(CPSErrorCodes.RadioErgoConfigACNotConflicAlertInterValValueError);
                        return false;
                    }
                }
            }
            
            return true;
        }

        [ReferSet("ActionConsolidation")]
        [HostNode("PassiveValueSetter", "RadioErgoConfigACAlertInterval_A42877")]
        public static void ConSetAlertIntervalValue_AlertInterval(INode self)
        {
            IListField actionType = (self.Parent.Parent.Parent as IRecord).GetField("RadioErgoConfigACActionType_A42871") as IListField;
            IListField actionID = self.GetSibling("RadioErgoConfigACActionID_A36590") as IListField;
            // This forces 255 for voice announcements under Exit Geofence, which is the value the
            // Valid rule demands there. ConActionTypeIsNotExit makes the field non-editable in
            // that case, so the value stays fixed.
            if (actionID.Value == RadioErgoConfigACActionID_A36590_Lov.ID_VOICEANNOUCEMENT.Key
                && actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_EXITGEOFENCE.Key)
            {
                (self as IIntegerField).Value = 0xff;
            }
        }

        [ReferSet("ActionConsolidation")]
        [HostNode("Visible", "RadioErgoConfigACActionID_A36590")]
        [ProductCPVersion(Version = "20.00.00")]
        public static bool ConActionTypeIsVirtualPartner(INode self)
        {
            // Under this tag the action ID is shown only for the Virtual Partner action type.
            IListField actionType = (self.Parent.Parent.Parent as IRecord).GetField("RadioErgoConfigACActionType_A42871") as IListField;
            return actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_AC_VIRTUAL_PARTNER.Key;
        }

        [ReferSet("ActionConsolidation")]
        [HostNode("Visible", "RadioErgoConfigACGeneralZone_A36592")]
        [HostNode("Visible", "RadioErgoConfigACGeneralChannel_A36593")]
        [ProductCPVersion(Version = "15.00.00")]
        public static bool ConActionTypeIsGeneralOrControl(INode self)
        {
            // Zone and channel are shown for the General and Control types, and hidden for Exit
            // Geofence and all others.
            IListField actionType = (self.Parent.Parent.Parent as IRecord).GetField("RadioErgoConfigACActionType_A42871") as IListField;
            return actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_GENERAL.Key
                || actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_CONTROL.Key;
        }

        [ReferSet("ActionConsolidation")]
        [HostNode("Visible", "RadioErgoConfigACGeneralIndex_A36591")]
        [ProductCPVersion(Version = "-20.00.00")]
        public static bool ConActionTypeIsGeneralOrExitOrControl(INode self)
        {
            IListField actionType = (self.Parent.Parent.Parent as IRecord).GetField("RadioErgoConfigACActionType_A42871") as IListField;
            // Unlike the zone and channel rule, this one also shows the index for Exit Geofence.
            return actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_GENERAL.Key
                || actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_EXITGEOFENCE.Key
                || actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_CONTROL.Key;

        }

        [ReferSet("ActionConsolidation")]
        [HostNode("Visible", "RadioErgoConfigACGeneralIndex_A36591")]
        [ProductCPVersion(Version = "20.00.00")]
        public static bool ConActionTypeIsGeneralOrExitOrControlOrVP(INode self)
        {
            // This variant leaves out Control, which the "-20.00.00" variant includes. Virtual
            // Partner returns false before the General or Exit Geofence test.
            IListField actionType = (self.Parent.Parent.Parent as IRecord).GetField("RadioErgoConfigACActionType_A42871") as IListField;
            if (actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_AC_VIRTUAL_PARTNER.Key)
            {
                return false;
            }
            return actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_GENERAL.Key
                || actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_EXITGEOFENCE.Key;

        }
        [ReferSet("ActionConsolidation")]
        [HostNode("Visible", "RadioErgoConfigACAlertAudioFile_A42875")]
        [HostNode("Visible", "RadioErgoConfigACAlertInterval_A42877")]
        [ProductCPVersion(Version = "-20.00.00")]
        public static bool ConActionTypeIsGeneralOrExitOrPA(INode self)
        {
            // Audio file and interval are visible for General, Exit Geofence and Personnel
            // Accountability.
            IListField actionType = (self.Parent.Parent.Parent as IRecord).GetField("RadioErgoConfigACActionType_A42871") as IListField;
            return actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_GENERAL.Key
                || actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_EXITGEOFENCE.Key
                || actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_PERSONNELACCOUNTABILITY.Key;
        }

        [ReferSet("ActionConsolidation")]
        [HostNode("Visible", "RadioErgoConfigACAlertAudioFile_A42875")]
        [HostNode("Visible", "RadioErgoConfigACAlertInterval_A42877")]
        [ProductCPVersion(Version = "20.00.00")]
        public static bool ConActionTypeIsGeneralOrExitOrPAorVP(INode self)
        {
            IListField actionType = (self.Parent.Parent.Parent as IRecord).GetField("RadioErgoConfigACActionType_A42871") as IListField;
            // This adds Virtual Partner to the three types allowed under the "-20.00.00" tag.
            return  actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_GENERAL.Key
                || actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_EXITGEOFENCE.Key
                || actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_PERSONNELACCOUNTABILITY.Key
                || actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_AC_VIRTUAL_PARTNER.Key;
        }

        [ReferSet("ActionConsolidation")]
        [HostNode("Visible", "RadioErgoConfigACGeneralTEXTMESSAGE_42913")]
        public static bool ConActionTypeIsGeneralOrExit(INode self)
        {
            // Text message is shown only for General and Exit Geofence.
            IListField actionType = (self.Parent.Parent.Parent as IRecord).GetField("RadioErgoConfigACActionType_A42871") as IListField;
            return actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_GENERAL.Key
                || actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_EXITGEOFENCE.Key;
        }

        [ReferSet("ActionConsolidation")]
        [HostNode("Visible", "RadioErgoConfigACGeneralTxPowerChange__42916")]
        [HostNode("Visible", "RadioErgoConfigACGeneralMuteSSA__42917")]
        public static bool ConActionTypeIsGeneral(INode self)
        {
            // Tx power change and mute SSA are shown only for the General type.
            IListField actionType = (self.Parent.Parent.Parent as IRecord).GetField("RadioErgoConfigACActionType_A42871") as IListField;
            return actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_GENERAL.Key;
        }

        [ReferSet("ActionConsolidation")]
        [HostNode("Editable", "RadioErgoConfigACAlertInterval_A42877")]
        public static bool ConActionTypeIsNotExit(INode self)
        {
            // The interval is editable for every action type except Exit Geofence, where the
            // passive setter fixes it at 255.
            IListField actionType = (self.Parent.Parent.Parent as IRecord).GetField("RadioErgoConfigACActionType_A42871") as IListField;
            return actionType.Value != RadioErgoConfigACActionType_A42871_Lov.ID_EXITGEOFENCE.Key;
        }

        [HostNode("Valid_ItemValue", "RadioErgoConfigACGeneralErrStrategy_A36594")]
        [ProductCPVersion(Product = ProductFamily.ASTRO25, Version = "20.00.00")]
        public static bool ConMakeExitUponErrorInvalidForErrorStrategy(INode self, string value)
        {
            // Exit Upon Error is refused as an error strategy item: offering it sends an error and
            // fails, while every other item passes.
            bool valid = value != RadioErgoConfigACGeneralErrStrategy_A36594_Lov.ID_EXITUPONERROR.Key;
            if (!valid)
                self.SendInvalidError(CPSErrorCodes.RadioErgoConfigACErrorStrategyExitError);
            return valid;
        } 
    }
    #endregion
    #region ControlHeadAliasList
    [BL.Core.Interface.ConstraintSettingClass("ControlHeadAliasList", BL.Core.Interface.ConstraintLevel.INTERNAL)]
    public static class ControlHeadAliasLists_Internal
    {
        [ReferSet("RadioErgonomicsWide")]
        [HostNode("Applicable", "RadErgoWideControlHeadControlHead1Alias_A7718")]
        public static bool conMultiControlHeadIsEnabled_IntraTopSet(INode self)
        {
            // This reads the multi control head flag from the RadioErgonomicsWide record of the
            // same top set. When no such record is found, the alias counts as applicable.
            IRecord record = (self as INodePath).GetIntraTopSetRecord("RadioErgonomicsWide");
            return record == null || (record.GetChild("RadErgoWideControlHeadMultiControlHead_A8550") as IBoolField).Value;
        }
    }
    #endregion
}
