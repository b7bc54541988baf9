/*
 * Constraint handlers for zone channel fields, each bound through a HostNode attribute to a hook
 * kind and a node name. They decide visibility, whether records can be added, applicability, value
 * conversion, pre-set checks, passive values and validity. Most of them read the sibling channel
 * type list field and branch on its conventional or trunking key. They share no state and re-read
 * the node and its siblings on every call. The pre-check and validity handlers form pairs that
 * enforce the same rule, one posting a volatile message and the other sending an invalid error.
 */
using ASTRO.RadioFeatures.Constraints.Utility;
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using System.Collections.Generic;

namespace ASTRO.RadioFeatures.Constraints.Zones
{
    [ConstraintSettingClassAttribute("Channel", ConstraintLevel.Internal)]
    public static class Channels_Internal
    {
        /// <summary>
        /// The record set is shown only when IsDZPDisabled holds, the same test that CanAdd uses
        /// for adding records.
        /// </summary>
        [HostNode("Visible", "RecSet")]
        public static bool ConIsDynamicZoneEnableUnChecked(INode self)
        {
            return self.IsDZPDisabled();
        }

        [HostNode("AddPrecheck", "RecSet")]
        public static bool CanAdd(INode self)
        {
            return self.IsDZPDisabled();
        }
        /// <summary>
        /// Empty or whitespace-only input is rejected by returning the field's current value, so "
        /// " leaves the name unchanged. Any other input is returned as typed, without trimming.
        /// </summary>
        [HostNode("ValueConverterToSetValue", "ZnChanCfgChannelsChannelName_A7659")]
        public static string ConValidateChanTextLength(INode self, string value)
        {
            IStrField node = self as IStrField;
            if (string.IsNullOrEmpty(value.Trim()))
            {
                return node.Value;
            }
            return value;
        }
        /// <summary>
        /// The talkgroup applies only to trunking channels. Conventional or any other channel type
        /// makes it not applicable.
        /// </summary>
        [HostNode("Applicable", "ZnChanCfgChannelsTalkgroup_A9276")]
        public static bool ConIsZnChanAssignChanPersTypeTrk(INode self)
        {
            IListField channelType = self.GetSibling("ZnChanCfgChannelsChannelType_A22241") as IListField;
            return ((channelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key));
        }

        /// <summary>
        /// Chooses which reference set types the personality may point to. Conventional gives one
        /// type and trunking gives two. Any other channel type gives an empty list.
        /// </summary>
        [HostNode("RefeSetTypeList", "ZnChanCfgChannelsPersonality_A8698")]
        public static IList<string> ReferSetTypeList_Personality(INode self)
        {
            IListField channel = self.GetSibling("ZnChanCfgChannelsChannelType_A22241") as IListField;
            List<string> refSetTypeList = new List<string>();

            if (channel.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
            {
                refSetTypeList.Add("ASTROConvPersonality");
            }
            else if (channel.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key)
            {
                refSetTypeList.Add("ASTRO25TrunkingPersonality");
                refSetTypeList.Add("CommonTypeIITrunkingPersonality");
            }
            return refSetTypeList;
        }

        /// <summary>
        /// Blocks choosing Disabled as the conventional channel reference while the channel is
        /// conventional, and posts a volatile error. ConFreqOptionDisableInvalidIfChannelTypeCnv
        /// checks the same rule on existing values, so the two must change together.
        /// </summary>
        [HostNode("PreCheck4SetValue", "ZnChanCfgChannelsConventionalChannelReference_A20560")]
        public static bool ConFreqOptionCannotSelectDisableIfChannelTypeCnv(INode self, string item)
        {
            IListField channelType = self.GetSibling("ZnChanCfgChannelsChannelType_A22241") as IListField;
            if (channelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key && item == ZnChanCfgChannelsConventionalChannelReference_A20560_Lov.ID_DISABLED.Key)
            {
                self.PostVolatileMessage(MessageLevel.Error, CPSErrorCodes.ConstraintZnChanCfgChannelsConventionalChannelReference_A20560InvalidOptionDisabled);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same rule as the pre-check above, reported through SendInvalidError, so a stored
        /// Disabled value on a conventional channel is flagged as invalid.
        /// </summary>
        [HostNode("Valid_PrependValue", "ZnChanCfgChannelsConventionalChannelReference_A20560")]
        public static bool ConFreqOptionDisableInvalidIfChannelTypeCnv(INode self, string item)
        {
            IListField channelType = self.GetSibling("ZnChanCfgChannelsChannelType_A22241") as IListField;
            if (channelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key && item == ZnChanCfgChannelsConventionalChannelReference_A20560_Lov.ID_DISABLED.Key)
            {
                self.SendInvalidError(CPSErrorCodes.ConstraintZnChanCfgChannelsConventionalChannelReference_A20560InvalidOptionDisabled);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Blocks choosing Disabled as the talkgroup on a trunking channel.
        /// ConDisableInvalidIfChannelTypeTrk is its paired validity check.
        /// </summary>
        [HostNode("PreCheck4SetValue", "ZnChanCfgChannelsTalkgroup_A9276")]
        public static bool ConTalkgroupCannotSelectDisableIfChannelTypeTrk(INode self, string item)
        {
            IListField channelType = self.GetSibling("ZnChanCfgChannelsChannelType_A22241") as IListField;
            if (channelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key && item == ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_DISABLED.Key)
            {
                self.PostVolatileMessage(MessageLevel.Error, CPSErrorCodes.ConstraintZnChanCfgChannelsTalkgroup_A9276InvalidOptionDisabled);
                return false;
            }
            return true;
        }

        [HostNode("Valid_PrependValue", "ZnChanCfgChannelsTalkgroup_A9276")]
        public static bool ConDisableInvalidIfChannelTypeTrk(INode self, string item)
        {
            IListField channelType = self.GetSibling("ZnChanCfgChannelsChannelType_A22241") as IListField;
            if (channelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key && item == ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_DISABLED.Key)
            {
                self.SendInvalidError(CPSErrorCodes.ConstraintZnChanCfgChannelsTalkgroup_A9276InvalidOptionDisabled);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applicable only for conventional channels. Together with the talkgroup rule, exactly one
        /// of the two fields applies for conventional and trunking types.
        /// </summary>
        [HostNode("Applicable", "ZnChanCfgChannelsConventionalChannelReference_A20560")]
        public static bool ConIsZnChanAssignChTypeCnv(INode self)
        {
            IListField channelType = self.GetSibling("ZnChanCfgChannelsChannelType_A22241") as IListField;
            return (channelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key);
        }

        /// <summary>
        /// Any type other than conventional forces the fireground sector ID to 0. For conventional
        /// channels the value is left as it is.
        /// </summary>
        [HostNode("PassiveValueSetter", "ZnChanCfgChannelsFiregroundSectorID_A33630")]
        public static void ConFiregroundSectorIDValue(INode self)
        {
            IListField channelType = self.GetSibling("ZnChanCfgChannelsChannelType_A22241") as IListField;
            IIntegerField channelFireground = self as IIntegerField;
            if (channelType.Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
            {
                channelFireground.Value = 0;
            }
        }

        #region Invalid RF IS132-104
        /// <summary>
        /// Only the empty or whitespace-only case is checked. A node that is not a string field is
        /// always valid.
        /// </summary>
        [HostNode("Valid", "ChannelAnnouncementVoiceCommand")]
        [ProductCPVersion(Product = ProductFamily.RF, Version = "20.00.00")]
        public static bool ConTTSInvalidIfTTSVoiceAnnouncementCommandIsEmpty(INode self)
        {
            bool valid = true;
            IRefField channelAnnouncementRef = self.GetSibling("ChannelAnnouncementID_A20175") as IRefField;
            IStrField TTSCommand = self as IStrField;
            if (TTSCommand != null && string.IsNullOrWhiteSpace(TTSCommand.Value))
            {
                // A missing announcement sibling is treated like a TTS announcement, so an empty
                // command is invalid in that case too.
                if (channelAnnouncementRef == null || channelAnnouncementRef.Value == ChannelAnnouncementID_A20175_Lov.ID_TTS.Key)
                {
                    TTSCommand.SendInvalidError(CPSErrorCodes.ConstraintChannelAnnouncementVoiceCommandInvalid);
                    valid = false;
                }
            }

            return valid;
        }
        #endregion
    }
}
