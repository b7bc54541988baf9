/*
 * Holds constraint rules for voice announcement settings, each a stateless static method that
 * attributes bind to a field or record set. The first rule decides whether a voice command field
 * applies. It applies whenever radio-wide voice control priority is not disabled. Otherwise it
 * applies only when the matching announcement field on the same parent record is set to TTS.
 * Another rule sets the site selectable alert list configuration type from the encodable flags in
 * the alert table. Two record-set validators walk the voice announcement list under the first
 * VoiceAnnouncementWide record, reject a total duration over 1000000 or a repeated file name, and
 * report the failure through SendInvalidError before returning false.
 */
using BL.Core.Interface;
using BL.Core.Interface.xml;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using System;
using System.Collections.Generic;
using System.Linq;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.VoiceAnnouncements
{
    /// <summary>
    /// Registered under the VoiceAnnouncementWide constraint set at mixed level; the class keeps no
    /// fields, so each call reads the node tree afresh.
    /// </summary>
    [BL.Core.Interface.ConstraintSettingClass("VoiceAnnouncementWide", BL.Core.Interface.ConstraintLevel.MixLevel)]
    public static class VoiceAnnouncementWide_External
    {
        /// <summary>
        /// [200062480][Bug][CPS15.10_BL195_Sparrow8.40_DS-RF6_Tier1][64]Voice Announcement - The voice command is still available while the corresponding Voice Announcement parameter is TTS
        /// If the Voice Announcement parameter is not TTS by the according voice command, the corresponding voice command should be hidden or disabled on the WebUI.
        /// </summary>
        /// <param name="self">The node of the corresponding voice command field. The cooresponding voice announcement parameter should be got by this prarameter.</param>
        /// <returns>Return value should be true if the voice control priority is not disabled or the corresponding voice announcement parameter is TTS. Otherwise return false.</returns>
        [HostNode("Applicable", RadErgoScanOnAnnouncementVoiceCommand_Arbitration.ID)]
        [HostNode("Applicable", RadErgoScanOffAnnouncementVoiceCommand_Arbitration.ID)]
        [HostNode("Applicable", RadErgoMonitorOnVoiceCommand_Arbitration.ID)]
        [HostNode("Applicable", RadErgoMonitorOffVoiceCommand_Arbitration.ID)]
        [HostNode("Applicable", RadErgoDirectModeOnVoiceCommand_Arbitration.ID)]
        [HostNode("Applicable", RadErgoDirectModeOffVoiceCommand_Arbitration.ID)]
        [HostNode("Applicable", RadErgoTxInhibitOnVoiceCommand_Arbitration.ID)]
        [HostNode("Applicable", RadErgoTxInhibitOffVoiceCommand_Arbitration.ID)]
        [HostNode("Applicable", RadErgoInCallUserAlertOnVoiceCommand_Arbitration.ID)]
        [HostNode("Applicable", RadErgoInCallUserAlertOffVoiceCommand_Arbitration.ID)]
        [HostNode("Applicable", RadErgoEmergencyOnVoiceCommand_Arbitration.ID)]
        [HostNode("Applicable", RadErgoSecureTxSelectOnVoiceCommand_Arbitration.ID)]
        [HostNode("Applicable", RadErgoSecureTxSelectOffVoiceCommand_Arbitration.ID)]
        [HostNode("Applicable", RadErgoKeyPadControlsLockOnVoiceCommand_Arbitration.ID)]
        [HostNode("Applicable", RadErgoKeyPadControlsLockOffVoiceCommand_Arbitration.ID)]
        [HostNode("Applicable", RadErgoMultiFuntionalButtonPrimaryModeCommand_Arbitration.ID)]
        [HostNode("Applicable", RadErgoMultiFuntionalButtonSecondaryModeCommand_Arbitration.ID)]
        [HostNode("Applicable", RadErgoWrongBatteryVoiceCommand_Arbitration.ID)]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Product = ProductFamily.CENTRACOM, Version = "20.00.00")]
        public static bool ConSetVoiceCommandFieldInapplicableIfVoiceAnnouncementIsNotTTS(INode self)
        {
            bool isApplicable = false;
            // The cast result is used only to read the node name in the switch, which picks the
            // announcement field to check.
            IStrField field = self as IStrField;

            // Assumes the RadioWide record set holds at least one record and reads its first one;
            // any priority value other than the disabled key makes the command applicable without
            // looking at its announcement.
            isApplicable = (((INodePath)((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0])
                    .GetField("RadWideFeaturesVoiceControlPriority") as IListField)
                    .Value != RadWideFeaturesVoiceControlPriority_Lov.ID_DISABLED.Key;

            // Only with voice control priority disabled does the per-command announcement setting
            // decide the result.
            if (!isApplicable)
            {
                // Each case maps one voice command to its announcement field on the same parent
                // record and compares that field with its own TTS key. For example, with priority
                // disabled a scan-on command applies only if the scan-on announcement is TTS.
                switch (((INode)field).Name)
                {
                    case RadErgoScanOnAnnouncementVoiceCommand_Arbitration.ID:
                        isApplicable = (((INodePath)self.Parent).GetField(ScanOnAnnouncementID_A22250_Arbitration.ID) as IRefField).Value == ScanOnAnnouncementID_A22250_Lov.ID_TTS.Key;
                        break;
                    case RadErgoScanOffAnnouncementVoiceCommand_Arbitration.ID:
                        isApplicable = (((INodePath)self.Parent).GetField(ScanOffAnnouncementID_A22252_Arbitration.ID) as IRefField).Value == ScanOffAnnouncementID_A22252_Lov.ID_TTS.Key;
                        break;
                    case RadErgoMonitorOnVoiceCommand_Arbitration.ID:
                        isApplicable = (((INodePath)self.Parent).GetField(MonitorOnAnnouncementID_A22254_Arbitration.ID) as IRefField).Value == MonitorOnAnnouncementID_A22254_Lov.ID_TTS.Key;
                        break;
                    case RadErgoMonitorOffVoiceCommand_Arbitration.ID:
                        isApplicable = (((INodePath)self.Parent).GetField(MonitorOffAnnouncementID_A22256_Arbitration.ID) as IRefField).Value == MonitorOffAnnouncementID_A22256_Lov.ID_TTS.Key;
                        break;
                    case RadErgoDirectModeOnVoiceCommand_Arbitration.ID:
                        isApplicable = (((INodePath)self.Parent).GetField(DirectModeOnAnnouncementID_A22258_Arbitration.ID) as IRefField).Value == DirectModeOnAnnouncementID_A22258_Lov.ID_TTS.Key;
                        break;
                    case RadErgoDirectModeOffVoiceCommand_Arbitration.ID:
                        isApplicable = (((INodePath)self.Parent).GetField(DirectModeOffAnnouncementID_A22121_Arbitration.ID) as IRefField).Value == DirectModeOffAnnouncementID_A22121_Lov.ID_TTS.Key;
                        break;
                    case RadErgoTxInhibitOnVoiceCommand_Arbitration.ID:
                        isApplicable = (((INodePath)self.Parent).GetField(TxInhibitOnAnnouncementID_A22260_Arbitration.ID) as IRefField).Value == TxInhibitOnAnnouncementID_A22260_Lov.ID_TTS.Key;
                        break;
                    case RadErgoTxInhibitOffVoiceCommand_Arbitration.ID:
                        isApplicable = (((INodePath)self.Parent).GetField(TxInhibitOffAnnouncementID_A22262_Arbitration.ID) as IRefField).Value == TxInhibitOffAnnouncementID_A22262_Lov.ID_TTS.Key;
                        break;
                    case RadErgoInCallUserAlertOnVoiceCommand_Arbitration.ID:
                        // From here the announcement fields use the generic RadErgoCfgVAWide
                        // names, each compared with the Lov of the same number; keep field and Lov
                        // numbers matched when adding or editing a case.
                        isApplicable = (((INodePath)self.Parent).GetField(RadErgoCfgVAWide_A41497_Arbitration.ID) as IRefField).Value == RadErgoCfgVAWide_A41497_Lov.ID_TTS.Key;
                        break;
                    case RadErgoInCallUserAlertOffVoiceCommand_Arbitration.ID:
                        isApplicable = (((INodePath)self.Parent).GetField(RadErgoCfgVAWide_A41499_Arbitration.ID) as IRefField).Value == RadErgoCfgVAWide_A41499_Lov.ID_TTS.Key;
                        break;
                    case RadErgoEmergencyOnVoiceCommand_Arbitration.ID:
                        isApplicable = (((INodePath)self.Parent).GetField(RadErgoCfgVAWide_A41500_Arbitration.ID) as IRefField).Value == RadErgoCfgVAWide_A41500_Lov.ID_TTS.Key;
                        break;
                    case RadErgoSecureTxSelectOnVoiceCommand_Arbitration.ID:
                        isApplicable = (((INodePath)self.Parent).GetField(RadErgoCfgVAWide_A41501_Arbitration.ID) as IRefField).Value == RadErgoCfgVAWide_A41501_Lov.ID_TTS.Key;
                        break;
                    case RadErgoSecureTxSelectOffVoiceCommand_Arbitration.ID:
                        isApplicable = (((INodePath)self.Parent).GetField(RadErgoCfgVAWide_A41502_Arbitration.ID) as IRefField).Value == RadErgoCfgVAWide_A41502_Lov.ID_TTS.Key;
                        break;
                    case RadErgoKeyPadControlsLockOnVoiceCommand_Arbitration.ID:
                        isApplicable = (((INodePath)self.Parent).GetField(RadErgoCfgVAWide_A41503_Arbitration.ID) as IRefField).Value == RadErgoCfgVAWide_A41503_Lov.ID_TTS.Key;
                        break;
                    case RadErgoKeyPadControlsLockOffVoiceCommand_Arbitration.ID:
                        isApplicable = (((INodePath)self.Parent).GetField(RadErgoCfgVAWide_A41504_Arbitration.ID) as IRefField).Value == RadErgoCfgVAWide_A41504_Lov.ID_TTS.Key;
                        break;
                    case RadErgoMultiFuntionalButtonPrimaryModeCommand_Arbitration.ID:
                        isApplicable = (((INodePath)self.Parent).GetField(RadErgoCfgVAWide_A41505_Arbitration.ID) as IRefField).Value == RadErgoCfgVAWide_A41505_Lov.ID_TTS.Key;
                        break;
                    case RadErgoMultiFuntionalButtonSecondaryModeCommand_Arbitration.ID:
                        isApplicable = (((INodePath)self.Parent).GetField(RadErgoCfgVAWide_A41506_Arbitration.ID) as IRefField).Value == RadErgoCfgVAWide_A41506_Lov.ID_TTS.Key;
                        break;
                    case RadErgoWrongBatteryVoiceCommand_Arbitration.ID:
                        isApplicable = (((INodePath)self.Parent).GetField(WrongBatteryOnAnnouncementID_43251_Arbitration.ID) as IRefField).Value == WrongBatteryOnAnnouncementID_43251_Lov.ID_TTS.Key;
                        break;
                    // A command name with no case here is treated as inapplicable whenever
                    // priority is disabled, so a newly attached command needs its own case.
                    default:
                        isApplicable = false;
                        break;
                }
            }

            return isApplicable;
        }
    }

    /// <summary>
    /// Registered at radio level; its single rule derives the configuration type instead of letting
    /// it be set directly.
    /// </summary>
    [BL.Core.Interface.ConstraintSettingClass("SiteSelectableAlertList", BL.Core.Interface.ConstraintLevel.RadioLevel)]
    public static class SiteSelectableAlertList
    { 
        /// <summary>
        /// CQCSPR19660-[CPS14_0][6923][CPP_ASTRO-06.01][247330][Customer F1][Keep display config]do not update the list when enter into interal configure
        /// </summary>
        [HostNode("PassiveValueSetter", SiteSelectableAlertListConfigurationType_A42058_Arbitration.ID)]
        public static void ConUpdateSSAConfigType(INode self)
        {
            // Here self is the configuration type list field, and its value is overwritten from
            // the alert table on every call.
            IListField listField = self as IListField;
            // Scans the SiteSelectableAlertTable reached from this node; one record with the
            // subscriber-encodable flag set is enough to choose decode-and-encode and stop.
            foreach (IRecord record in ((INodePath)self).GetRecSetFromSelf("SiteSelectableAlertTable"))
            {
                IBoolField encodableField = ((INodePath)record).GetField(VASSASubscriberEncodable_A41992_Arbitration.ID) as IBoolField;
                if (encodableField.Value)
                {
                    listField.Value = SiteSelectableAlertListConfigurationType_A42058_Lov.ID_DECODEENACODE.Key;
                    return;
                }
            }
            // Reached only when no record is encodable, including an empty table, so the type
            // falls back to decode only.
            listField.Value = SiteSelectableAlertListConfigurationType_A42058_Lov.ID_DECODEONLY.Key;
        }
    }

    /// <summary>
    /// Groups validators on the voice announcement list record set; both read the list through the
    /// first VoiceAnnouncementWide record rather than through self, which serves to report the
    /// error.
    /// </summary>
    [BL.Core.Interface.ConstraintSettingClass("VoiceAnnouncementList", BL.Core.Interface.ConstraintLevel.MixLevel)]
    public static class VoiceAnnouncementList_External
    {
        [HostNode("Valid", "RecSet")]
        [ReferSet("VoiceAnnouncementWide")]
        [ReferSet("VoiceAnnouncementList")]
        public static bool VoiceAnnListFixup(INode self)
        {
            //check total duration of the voice announcement files added in the voice file record set.
            int nCurrDuration = 0;
            // Assumes at least one VoiceAnnouncementWide record exists and takes the
            // VoiceAnnouncementList child of the first one.
            IRecSet othermsgAnnouncementRecSet = ((INode)((INodePath)self).GetRecSetOfTopLevel("VoiceAnnouncementWide")[0]).GetChild("VoiceAnnouncementList") as IRecSet;
            foreach (IRecord voiceAnnouncement in othermsgAnnouncementRecSet)
            {
                // Durations are summed as stored, and the limit is checked after each addition, so
                // the error fires on the first record that pushes the total past the limit. For
                // example, records of 600000 and 500000 fail at the second record, with a total of
                // 1100000.
                int durationCode = (((INodePath)voiceAnnouncement).GetField("VoiceFileDuration") as IIntegerField).Value;
                nCurrDuration += durationCode;
                // The check is strictly greater, so a total of exactly 1000000 still passes.
                if (nCurrDuration > 1000000)
                {
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.VoiceAnnouncementMaxDurationError);
                    // Returns at the first breach, so later records are not summed and only one
                    // error is sent.
                    return false;
                }
            }
            // Every running total stayed within the limit; an empty list also passes with a total
            // of 0.
            return true;
        }

        [HostNode("Valid", "RecSet")]
        [ReferSet("VoiceAnnouncementWide")]
        [ReferSet("VoiceAnnouncementList")]
        public static bool conVoiceAnnouncementFileValidity(INode self)
        {
            // Same lookup as the duration check: the list under the first VoiceAnnouncementWide
            // record, not the record set passed as self.
            IRecSet VoiceFileRecordSet = ((INode)((INodePath)self).GetRecSetOfTopLevel("VoiceAnnouncementWide")[0]).GetChild("VoiceAnnouncementList") as IRecSet;
            // Holds names already seen; the default string comparer is ordinal and case-sensitive,
            // so "a.wav" and "A.wav" count as different files.
            HashSet<string> fileList = new HashSet<string>();
            foreach (IRecord voiceAnnouncement in VoiceFileRecordSet)
            {
                string fileName = (((INodePath)voiceAnnouncement).GetField("VoiceFileName_A21220") as IStrField).Value;
                // The second record carrying a name already seen fails the whole list, and the
                // error is sent once before returning.
                if (fileList.Contains(fileName))
                {
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.VoiceAnnouncementFileNameError);
                    return false;
                }
                else
                {
                    fileList.Add(fileName);
                }
            }
            // No name repeated across the list; an empty list also passes.
            return true;
        }

       

    }
}
