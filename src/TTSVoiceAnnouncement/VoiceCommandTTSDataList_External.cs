/*
 * Declares a root-level constraint setting for the voice command TTS data list, and its visibility
 * method returns false for every node passed in.
 */
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.TTSVoiceAnnouncement
{
    [ConstraintSettingClass("VoiceCommandTTSDataList", ConstraintLevel.Root)]
    public static class VoiceCommandTTSDataList_External
    {
        [HostNode("Visible", "Record")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("VoiceAnnouncementWide")]
        [ProductCPVersion(Version = "20.00.00")]
        public static bool HideVoiceCommandTTSDataList(INode self)
        {
            // The node and its referenced sets are not read, so the result never changes.
            return false;
        }
    }
}
