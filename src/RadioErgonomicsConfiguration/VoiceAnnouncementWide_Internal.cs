/*
 * Keeps radio-wide voice announcement settings in step with stored text-to-speech phrases. A fixup
 * hook seeds an empty VoiceAnnouncementList with two default voice files read from the resource
 * repository. For each voice-command text field, a pre-check runs before the value is set and a
 * record value setter runs when a text or announcement selection field changes. Both build a
 * TtsVaAppEventArgs, pass it to TtsVaAppEventNotifier, and read TtsPackageCreated back to decide
 * whether to add or remove the VoiceCommandTTSDataList row whose filename equals the trimmed
 * phrase. A validity rule flags a blank phrase when text-to-speech is selected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BL.Constructor.Attribute;
using BL.Core.Interface;
using BL.RFHooksInterfaces;
using DependencyInjectionMainContainer;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.CommonCPS.Server.ResourceRepository;
using Pritatro.Common.CustomException;
using ASTRO.Utility;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Constraints.Utility;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("VoiceAnnouncementWide", ConstraintLevel.Internal)]
    public static class VoiceAnnouncementWide_Internal
    {
        /// <summary>
        /// Only when the VoiceAnnouncementList child exists and has no rows does this append one
        /// row per default voice name. Each row is marked AMR-encoded, stores the name, and gets
        /// the voice file's bytes. A list that already has any row is left as it is, so running the
        /// hook again adds no duplicates.
        /// </summary>
        [HostNode("NewFixupTopRecordExtension", "RecSet")]
        public static void UpdateVoiceAnnouncementList(IRecSet recSet, IRecord blRecord)
        {
            // Each default name becomes one row and also forms the base of that row's resource
            // file name.
            List<string> aVoiceList = new List<string> { "zoneone", "channelone" };
            IRFHandlerFactory aRFHandlerFactory = MainDependencyInjectionContainer.GetInstance<IRFHandlerFactory>();
            IRecSet aVoiceAnnouncementList = blRecord.GetChild("VoiceAnnouncementList") as IRecSet;
            if (aVoiceAnnouncementList != null && aVoiceAnnouncementList.TotalNum == 0)
            {
                foreach (string aVoice in aVoiceList)
                {
                    IRecord aRecord = aVoiceAnnouncementList.AppendRecordWoChildSet();
                    (aRecord.GetField("VoiceAnnouncementEncodeType") as IListField).Value = VoiceAnnouncementEncodeType_Lov.ID_AMR.Key;
                    (aRecord.GetField("VoiceFileName_A21220") as IStrField).Value = aVoice;
                    // A Utility is built on each pass, but only its DataModelSettingsResPrefix is
                    // used, to form the resource path.
                    var uti = new BL.Constructor.Attribute.Utility(PACType.Literal, aRFHandlerFactory);

                    // For "zoneone" the path is the prefix followed by "zoneone.mva".
                    string fileName = uti.DataModelSettingsResPrefix + aVoice + ".mva";
                    using (StreamReader file = aRFHandlerFactory.GetRepositoryManager(PACType.Literal).GetResourceStream(fileName))
                    {
                        // The bytes come from the reader's underlying stream rather than being
                        // decoded as text. The stream is rewound to the start first so the copy
                        // into the binary field begins at byte zero.
                        Stream stream = file.BaseStream;
                        byte[] data = new byte[stream.Length];
                        stream.Seek(0, SeekOrigin.Begin);
                        stream.Read(data, 0, (int)stream.Length);
                        (aRecord.GetField("VoiceFileDataInfo_A21213") as IBinaryField).BinValue = data; 
                    }
                }
            }
        }

        /// <summary>
        /// Runs before a voice-command text field takes a new value; returning false refuses the
        /// value. Outside edit mode it returns true without doing anything. Otherwise it looks for
        /// the TTS data row matching the current trimmed text and decides whether the change adds,
        /// deletes or replaces a phrase. It then notifies and reads the package result.
        /// </summary>
        [HostNode("PreCheck4SetValue", "RadErgoScanOnAnnouncementVoiceCommand")]
        [HostNode("PreCheck4SetValue", "RadErgoScanOffAnnouncementVoiceCommand")]
        [HostNode("PreCheck4SetValue", "RadErgoMonitorOnVoiceCommand")]
        [HostNode("PreCheck4SetValue", "RadErgoMonitorOffVoiceCommand")]
        [HostNode("PreCheck4SetValue", "RadErgoDirectModeOnVoiceCommand")]
        [HostNode("PreCheck4SetValue", "RadErgoDirectModeOffVoiceCommand")]
        [HostNode("PreCheck4SetValue", "RadErgoTxInhibitOnVoiceCommand")]
        [HostNode("PreCheck4SetValue", "RadErgoTxInhibitOffVoiceCommand")]
        [HostNode("PreCheck4SetValue", "RadErgoInCallUserAlertOnVoiceCommand")]
        [HostNode("PreCheck4SetValue", "RadErgoInCallUserAlertOffVoiceCommand")]
        [HostNode("PreCheck4SetValue", "RadErgoEmergencyOnVoiceCommand")]
        [HostNode("PreCheck4SetValue", "RadErgoSecureTxSelectOnVoiceCommand")]
        [HostNode("PreCheck4SetValue", "RadErgoSecureTxSelectOffVoiceCommand")]
        [HostNode("PreCheck4SetValue", "RadErgoWrongBatteryVoiceCommand")]
        [HostNode("PreCheck4SetValue", "RadErgoMultiFuntionalButtonPrimaryModeCommand")]
        [HostNode("PreCheck4SetValue", "RadErgoMultiFuntionalButtonSecondaryModeCommand")]
        [HostNode("PreCheck4SetValue", "RadErgoKeyPadControlsLockOnVoiceCommand")]
        [HostNode("PreCheck4SetValue", "RadErgoKeyPadControlsLockOffVoiceCommand")]
        [ProductCPVersion(Product = ProductFamily.Astro25_MDC, Version = "20.00.00")]
        public static bool VoiceCommandTextToSpeech_PreCheck(INode self, string value) 
        {
            bool valid = true;
            bool isFirstTime = false;
            if (self.Document.IsEditMode)
            {
                // Case-insensitive compare under the current culture, so changing only letter case
                // is accepted with no package work.
                if (string.Equals(value, ((IStrField)self).Value, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
                IStrField aTTSField = self as IStrField;
                bool hasObsoleted = false;

                // The TTS data list is a child of the first record of the record set two levels
                // above this field.
                IRecSet aTTSDataList = ((self.Parent.Parent as IRecSet)[0]).GetChild("VoiceCommandTTSDataList") as IRecSet;
                IRecord deleteRecord = null;
                // The search uses the current (old) value, trimmed; the first match is the row
                // this change would make obsolete.
                foreach (IRecord aTTSData in aTTSDataList)
                {
                    if (((aTTSData.GetField("TTSVoiceAnnouncementFilename") as IStrField).Value == aTTSField.Value.Trim()))
                    {
                        deleteRecord = aTTSData;
                        break;
                    }
                }
                if (deleteRecord != null)
                {
                    hasObsoleted = true;
                }

                // isFirstTime is set only when the paired announcement selection holds the
                // text-to-speech key. Without it, none of the three branches below sets a flag,
                // and the notification carries only the path and the old value.
                string aCorrespondingVAField = ConstraintUtility.GetVARecsetForTTSField(self.Name);
                IRefField aVARef = self.GetSibling(aCorrespondingVAField) as IRefField;
                if ((aVARef!=null) && (aVARef.Value == ScanOnAnnouncementID_A22250_Lov.ID_TTS.Key))
                {
                    isFirstTime = true;
                }

                TtsVaAppEventArgs eventArgs = new TtsVaAppEventArgs();
                eventArgs.FieldInternalValue = aTTSField.Value.Trim();
                eventArgs.FieldFullPath = self.FullRelPath;

                // Old text blank and new text non-blank is a pure add of the new phrase.
                if (isFirstTime && string.IsNullOrWhiteSpace(aTTSField.Value.Trim()) && !string.IsNullOrWhiteSpace(value.Trim()))
                {
                    eventArgs.IsAddingPhrase = true;
                    eventArgs.TtsPhrase = value.Trim();
                }
                else if (isFirstTime && !string.IsNullOrWhiteSpace(aTTSField.Value.Trim()) && string.IsNullOrWhiteSpace(value.Trim()))
                {
                    if (hasObsoleted)
                    {
                        eventArgs.IsDeletingPhrase = true; 
                    }
                    eventArgs.TtsPhrase = value.Trim();
                }
                else if (isFirstTime && !string.IsNullOrWhiteSpace(aTTSField.Value.Trim()) && !string.IsNullOrWhiteSpace(value.Trim()))
                {
                    eventArgs.IsDeletingPhrase = true;
                    eventArgs.IsAddingPhrase = true;
                    eventArgs.TtsPhrase = value.Trim();
                }
                // TtsPackageCreated is read immediately after the call. False refuses the value
                // and keeps every row. True removes the old phrase's row whenever one was found,
                // including in the add-only case.
                TtsVaAppEventNotifier.Instance.OnVAPackageCreated(eventArgs);
                if (!eventArgs.TtsPackageCreated)
                {
                    valid = false;
                }
                else if (deleteRecord != null)
                {
                    aTTSDataList.DelRecord(deleteRecord);
                }
            }
            return valid;
        }

        /// <summary>
        /// Runs on the record after one of this set's voice-command text fields or announcement
        /// selection fields changes, and only in edit mode. It finds the text field involved and
        /// whether text-to-speech is selected for it. It checks whether a TTS data row already
        /// holds its trimmed text, notifies, and then adds or removes that row.
        /// </summary>
        [HostNode("ActiveValueSetter", "Record")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoScanOnAnnouncementVoiceCommand")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoScanOffAnnouncementVoiceCommand")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoMonitorOnVoiceCommand")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoMonitorOffVoiceCommand")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoDirectModeOnVoiceCommand")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoDirectModeOffVoiceCommand")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoTxInhibitOnVoiceCommand")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoTxInhibitOffVoiceCommand")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoInCallUserAlertOnVoiceCommand")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoInCallUserAlertOffVoiceCommand")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoEmergencyOnVoiceCommand")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoSecureTxSelectOnVoiceCommand")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoSecureTxSelectOffVoiceCommand")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoWrongBatteryVoiceCommand")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoMultiFuntionalButtonPrimaryModeCommand")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoMultiFuntionalButtonSecondaryModeCommand")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoKeyPadControlsLockOnVoiceCommand")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoKeyPadControlsLockOffVoiceCommand")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "ScanOnAnnouncementID_A22250")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "ScanOffAnnouncementID_A22252")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "MonitorOnAnnouncementID_A22254")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "MonitorOffAnnouncementID_A22256")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "DirectModeOnAnnouncementID_A22258")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "DirectModeOffAnnouncementID_A22121")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "TxInhibitOnAnnouncementID_A22260")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "TxInhibitOffAnnouncementID_A22262")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoCfgVAWide_A41497")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoCfgVAWide_A41499")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoCfgVAWide_A41500")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoCfgVAWide_A41501")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoCfgVAWide_A41502")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoCfgVAWide_A41503")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoCfgVAWide_A41504")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoCfgVAWide_A41505")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "RadErgoCfgVAWide_A41506")]
        [Trigger(SetName = "VoiceAnnouncementWide", FieldName = "WrongBatteryOnAnnouncementID_43251")]
        [ProductCPVersion(Product = ProductFamily.Astro25_MDC, Version = "20.00.00")]
        public static void ConSetVoiceAnnWideTtsValueSetter(INode self, INode trigger)
        {
            if (self.Document.IsEditMode)
            {
                bool valid = true;                
                bool isSelectedTextToSpeech = false;
                bool hasCorrespondingEntry = false;
                bool fromVaPhrase = false;
                string triggerName = trigger?.Name;
                IStrField aTTSField = null;
                // Announcement selection fields are handled here. Their paired text field is found
                // by name mapping and read as a sibling of the trigger.
                if ((triggerName == "ScanOnAnnouncementID_A22250")
                    || (triggerName == "ScanOffAnnouncementID_A22252")
                    || (triggerName == "MonitorOnAnnouncementID_A22254")
                    || (triggerName == "MonitorOffAnnouncementID_A22256")
                    || (triggerName == "DirectModeOnAnnouncementID_A22258")
                    || (triggerName == "DirectModeOffAnnouncementID_A22121")
                    || (triggerName == "TxInhibitOnAnnouncementID_A22260")
                    || (triggerName == "TxInhibitOffAnnouncementID_A22262")
                    || (triggerName == "RadErgoCfgVAWide_A41497")
                    || (triggerName == "RadErgoCfgVAWide_A41499")
                    || (triggerName == "RadErgoCfgVAWide_A41501")
                    || (triggerName == "RadErgoCfgVAWide_A41502")
                    || (triggerName == "RadErgoCfgVAWide_A41503")
                    || (triggerName == "RadErgoCfgVAWide_A41504")
                    || (triggerName == "RadErgoCfgVAWide_A41505")
                    || (triggerName == "RadErgoCfgVAWide_A41506")
                    || (triggerName == "RadErgoCfgVAWide_A41500")
                    || (triggerName == "WrongBatteryOnAnnouncementID_43251"))
                {
                    fromVaPhrase = true;
                    string aCorrespondingTTSField = ConstraintUtility.GetTTSFieldForVARecset(trigger.Name);
                    aTTSField = trigger.GetSibling(aCorrespondingTTSField) as IStrField;
                    IRefField aVARef = trigger as IRefField;
                    // A selection counts as text-to-speech when its value equals the TTS key of
                    // the ScanOn list of values; that one key is used for every selection field.
                    if ((aVARef!=null)&&(aVARef.Value == ScanOnAnnouncementID_A22250_Lov.ID_TTS.Key))
                    {
                        isSelectedTextToSpeech = true;
                    }
                    else if (aVARef.CurReferSetType == "VoiceCommandTTSDataList")
                    {
                        return;
                    }
                }
                else if ((triggerName == "RadErgoScanOnAnnouncementVoiceCommand")
                    || (triggerName == "RadErgoScanOffAnnouncementVoiceCommand")
                    || (triggerName == "RadErgoMonitorOnVoiceCommand")
                    || (triggerName == "RadErgoMonitorOffVoiceCommand")
                    || (triggerName == "RadErgoDirectModeOnVoiceCommand")
                    || (triggerName == "RadErgoDirectModeOffVoiceCommand")
                    || (triggerName == "RadErgoTxInhibitOnVoiceCommand")
                    || (triggerName == "RadErgoTxInhibitOffVoiceCommand")
                    || (triggerName == "RadErgoInCallUserAlertOnVoiceCommand")
                    || (triggerName == "RadErgoInCallUserAlertOffVoiceCommand")
                    || (triggerName == "RadErgoSecureTxSelectOnVoiceCommand")
                    || (triggerName == "RadErgoSecureTxSelectOffVoiceCommand")
                    || (triggerName == "RadErgoMultiFuntionalButtonPrimaryModeCommand")
                    || (triggerName == "RadErgoMultiFuntionalButtonSecondaryModeCommand")
                    || (triggerName == "RadErgoKeyPadControlsLockOnVoiceCommand")
                    || (triggerName == "RadErgoKeyPadControlsLockOffVoiceCommand")
                    || (triggerName == "RadErgoEmergencyOnVoiceCommand")
                    || (triggerName == "RadErgoWrongBatteryVoiceCommand"))
                {
                    // For a text-field trigger, the field itself is used. Text-to-speech counts as
                    // selected only if the text is non-blank and its paired selection holds the
                    // TTS key.
                    aTTSField = trigger as IStrField;
                    if (!string.IsNullOrWhiteSpace((trigger as IStrField).Value))
                    {
                        string aCorrespondingVAField = ConstraintUtility.GetVARecsetForTTSField(trigger.Name);
                        IRefField aVARef = trigger.GetSibling(aCorrespondingVAField) as IRefField;
                        if ((aVARef!=null)&&(aVARef.Value == ScanOnAnnouncementID_A22250_Lov.ID_TTS.Key))
                        {
                            isSelectedTextToSpeech = true;
                        }
                    }
                }
                // Here self is the record, so the list is found under the first record of self's
                // parent set, one level up rather than two as in the pre-check.
                IRecSet aTTSDataList = (((IRecSet)self.Parent)[0]).GetChild("VoiceCommandTTSDataList") as IRecSet;
                IRecord deleteRecord = null;
                // hasCorrespondingEntry and deleteRecord both come from the first row whose
                // filename equals the trimmed text.
                foreach (IRecord aTTSData in aTTSDataList)
                {
                    if (((aTTSData.GetField("TTSVoiceAnnouncementFilename") as IStrField).Value == aTTSField.Value.Trim()))
                    {
                        hasCorrespondingEntry = true;
                        deleteRecord = aTTSData;
                        break;
                    }
                }

                TtsVaAppEventArgs eventArgs = new TtsVaAppEventArgs();
                eventArgs.TtsPhrase = aTTSField.Value.Trim();
                eventArgs.FieldInternalValue = aTTSField.Value.Trim();
                eventArgs.FieldFullPath = aTTSField.FullRelPath;
                eventArgs.TtsPackageCreated = false;
                // Only selection triggers request package work. Selecting TTS with non-blank text
                // and no stored row asks for an add; deselecting TTS with non-blank text and a
                // stored row asks for a delete. Any other combination, and every text-field
                // trigger, sends both flags false.
                if (fromVaPhrase)
                {
                    if (isSelectedTextToSpeech && !string.IsNullOrWhiteSpace(aTTSField.Value.Trim()) && !hasCorrespondingEntry)
                    {
                        eventArgs.IsAddingPhrase = true; 
                    }
                    else if (!isSelectedTextToSpeech && !string.IsNullOrWhiteSpace(aTTSField.Value.Trim()) && hasCorrespondingEntry)
                    {
                        eventArgs.IsDeletingPhrase = true;
                    }
                }else
                {
                    eventArgs.IsDeletingPhrase = false;
                    eventArgs.IsAddingPhrase = false;
                }
                TtsVaAppEventNotifier.Instance.OnVAPackageCreated(eventArgs);
                // A false result blocks adding a row below but does not stop the delete branch.
                if (!eventArgs.TtsPackageCreated)
                {
                    valid = false;
                }
                               
                // With TTS selected, a row is appended only if none matched, the package call
                // succeeded and the text is non-blank. For example, selecting TTS with text " Scan
                // On " stores "Scan On". Without TTS selected, any matching row is removed
                // whatever the notification result.
                if (isSelectedTextToSpeech)
                {
                    if (!hasCorrespondingEntry && valid)
                    {
                        if (!string.IsNullOrWhiteSpace(aTTSField.Value))
                        {
                            IStrField aTTSFieldVAText = (aTTSDataList.AppendRecordWiChildSet().GetField("TTSVoiceAnnouncementFilename") as IStrField);
                            if (!string.IsNullOrWhiteSpace(aTTSField.Value.Trim()))
                            {
                                aTTSFieldVAText.Value = aTTSField.Value.Trim();
                            }                            
                        }                       
                    }
                }
                else
                {
                    if (deleteRecord != null)
                    {
                        aTTSDataList.DelRecord(deleteRecord);
                    }
                }
            }
        }


        /// <summary>
        /// A text field is invalid when its text is blank and its paired selection is missing or
        /// set to the text-to-speech key; the error is raised on the text field itself. With any
        /// other selection, blank text stays valid.
        /// </summary>
        [HostNode("Valid", "RadErgoScanOnAnnouncementVoiceCommand")]
        [HostNode("Valid", "RadErgoScanOffAnnouncementVoiceCommand")]
        [HostNode("Valid", "RadErgoMonitorOnVoiceCommand")]
        [HostNode("Valid", "RadErgoMonitorOffVoiceCommand")]
        [HostNode("Valid", "RadErgoDirectModeOnVoiceCommand")]
        [HostNode("Valid", "RadErgoDirectModeOffVoiceCommand")]
        [HostNode("Valid", "RadErgoTxInhibitOnVoiceCommand")]
        [HostNode("Valid", "RadErgoTxInhibitOffVoiceCommand")]
        [HostNode("Valid", "RadErgoInCallUserAlertOnVoiceCommand")]
        [HostNode("Valid", "RadErgoInCallUserAlertOffVoiceCommand")]
        [HostNode("Valid", "RadErgoEmergencyOnVoiceCommand")]
        [HostNode("Valid", "RadErgoSecureTxSelectOnVoiceCommand")]
        [HostNode("Valid", "RadErgoSecureTxSelectOffVoiceCommand")]
        [HostNode("Valid", "RadErgoWrongBatteryVoiceCommand")]
        [HostNode("Valid", "RadErgoMultiFuntionalButtonPrimaryModeCommand")]
        [HostNode("Valid", "RadErgoMultiFuntionalButtonSecondaryModeCommand")]
        [HostNode("Valid", "RadErgoKeyPadControlsLockOnVoiceCommand")]
        [HostNode("Valid", "RadErgoKeyPadControlsLockOffVoiceCommand")]
        [ProductCPVersion(Product = ProductFamily.Astro25_MDC, Version = "20.00.00")]
        public static bool ConTTSInvalidIfTTSVoiceAnnouncementCommandIsEmpty(INode self) 
        {
            bool valid = true;
            IStrField aTTSField = self as IStrField;
            string aCorrespondingVAField = ConstraintUtility.GetVARecsetForTTSField(aTTSField.Name);
            IRefField aVAField = self.GetSibling(aCorrespondingVAField) as IRefField;
            if (aTTSField!= null && string.IsNullOrWhiteSpace(aTTSField.Value))
            {   
                if (aVAField == null || aVAField.Value == ScanOnAnnouncementID_A22250_Lov.ID_TTS.Key)
                {
                    aTTSField.SendInvalidError(CommonError.SpeechToTextFileNameEmpty);
                    valid = false;
                }
            }            
            return valid;
        }
   }
}
