/*
 * Keeps the radio-wide zone cloning switch, the per-zone cloning flags and the records they depend
 * on consistent whenever one of them changes. The value setter first checks that both flags exist,
 * then branches on the trigger. A change to the radio-wide flag adds or removes a reserved
 * conventional system and talkgroup list at index 0. A change to a zone's flag builds or tears
 * down that zone's 16 cloned channels and personalities, and a change to Zones clears flags that
 * break the enabled run. The two helpers find a replacement personality that no clone-enabled zone
 * refers to when a zone's cloning is turned off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;
using RFResourceRepository;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints
{
    [ConstraintSettingClass("Configs", ConstraintLevel.Product)]
    static public class ASTROConfiguration
    {
        /// <summary>
        /// Runs with self as the record holding the referenced sets and trigger as the changed
        /// node, or null; with a null trigger only the existence checks and the notifier
        /// registration run.
        /// </summary>
        [ProductCPVersion(Product = ProductFamily.ASTRO)]
        [HostNode("ActiveValueSetter", "Record")]
        [ReferSet("RadioWide")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("ASTROTalkgroupList")]
        [ReferSet("Zones")]
        [ReferSet("ASTROConvPersonality")]
        public static void ConZoneCloneEnableValueSetter(INode self, INode trigger)
        {
            // self is used as an IRecord whose children include the Zones, RadioWide,
            // ConventionalSystem, ASTROTalkgroupList and ASTROConvPersonality sets named in the
            // ReferSet attributes.
            IRecord currentRecord = self as IRecord;
            IRecSet zones = currentRecord.GetChild("Zones") as IRecSet;
            // Only the first RadioWide record is read; it holds the radio-wide cloning flag.
            IRecord radiowideRecord = (currentRecord.GetChild("RadioWide") as IRecSet)[0];
            IField zoneClone = ((INodePath)radiowideRecord).GetField("RadWideFeaturesZoneCloneEnable_43130");
            // Returns without change when the radio-wide flag is absent; the next check reads only
            // the first zone, so a zone set whose first record lacks the per-zone flag is also
            // left alone.
            if (zoneClone == null)
            {
                return;
            }
            if (((INodePath)zones.First()).GetField("ZnChanCfgZoneZoneCloningEnable_43119") == null)
            {
                return; //not ASTRO-OAA zone
            }
            // Registration happens before any trigger handling, so it also runs on calls with a
            // null trigger.
            zoneClone.RegisterChangeNotifier();
            // bCloneEnable ends true when at least one zone has cloning enabled; the radio-wide
            // branch below only edits records while it is false.
            bool bCloneEnable = false;
            foreach (IRecord zone in zones)
            {
                IBoolField zoneCloneEnable = ((INodePath)zone).GetField("ZnChanCfgZoneZoneCloningEnable_43119") as IBoolField;
                if (zoneCloneEnable.Value && !bCloneEnable)
                {
                    bCloneEnable = zoneCloneEnable.Value;
                }
            }
            if (trigger != null)
            {
                if (trigger.Name == "RadWideFeaturesZoneCloneEnable_43130")
                {
                    IRecSet conventionalSystem = currentRecord.GetChild("ConventionalSystem") as IRecSet;
                    IRecSet astroTalkgroupList = currentRecord.GetChild("ASTROTalkgroupList") as IRecSet;
                    // While any zone has cloning on, toggling the radio-wide flag leaves the
                    // reserved records untouched.
                    if (!bCloneEnable)
                    {
                        if ((trigger as IBoolField).Value)
                        {
                            // Capacity is checked before anything is appended, so a full set
                            // leaves the data unchanged; the flag is turned back off and an error
                            // is attached to it.
                            if (!conventionalSystem.CanAppendRecords(1))
                            {
                                zoneClone.SetFieldValue(false);
                                zoneClone.RegisterConcreteMessage(MessageLevel.andmsgErr, CPSErrorCodes.CONZONECLONEENABLE_NUMCNVSYS_BEYOND_RANGE);
                                return;
                            }
                            if (!astroTalkgroupList.CanAppendRecords(1))
                            {
                                zoneClone.SetFieldValue(false);
                                zoneClone.RegisterConcreteMessage(MessageLevel.andmsgErr, CPSErrorCodes.CONZONECLONEENABLE_NUMATGLSYS_BEYOND_RANGE);
                                return;
                            }
                            // The talkgroup list is appended first because its TalkgroupTable
                            // capacity can only be checked on an actual record; if the 239-record
                            // check fails, that record is deleted again.
                            IRecord cnvSysRec = astroTalkgroupList.AppendRecordWiChildSet();
                            ((INodePath)cnvSysRec).GetField("AstTlkgrpLstGeneralKeyofASTROTalkgroupList_A12665").SetFieldValue(ASTROResourceHelper.Instance().GetRFResourceByID("Zone_Reserved"));
                            // TalkgroupTable is found by key among the new record's child sets.
                            IRecSet atl = ((INodeSet)cnvSysRec).SetsCollection.Where(kk => kk.Key.Equals("TalkgroupTable")).First().Value as IRecSet;
                            if (!atl.CanAppendRecords(239))
                            {
                                zoneClone.SetFieldValue(false);
                                astroTalkgroupList.DelRecord(cnvSysRec);
                                zoneClone.RegisterConcreteMessage(MessageLevel.andmsgErr, CPSErrorCodes.CONZONECLONEENABLE_NUMATGLSYS_BEYOND_RANGE);
                                return;
                            }
                            ((INodePath)conventionalSystem.AppendRecordWiChildSet()).GetField("CnvSysGeneralKeyofConventionalSystem_A20482").SetFieldValue(ASTROResourceHelper.Instance().GetRFResourceByID("Zone_Reserved"));
                            // MoveRecord(n1, -n1) shifts the new last record by -n1 to index 0,
                            // for example from index 3 to 0 in a four-record set; the zone branch
                            // reads index 0 of both sets.
                            int n1 = conventionalSystem.Count() - 1;
                            conventionalSystem.MoveRecord(n1, -n1);
                            // The 239 talkgroups form the table that cloned channels index as zone
                            // RecNum * 16 + channel.
                            atl.AppendRecordsWiChildSet(239);
                            n1 = astroTalkgroupList.Count() - 1;
                            astroTalkgroupList.MoveRecord(n1, -n1);
                        }
                        else
                        {
                            // When the set holds a single record a blank one is appended first, so
                            // deleting the record at index 0, where the enable path put the
                            // reserved entry, never empties the set.
                            if (conventionalSystem.TotalNum < 2)
                            {
                                conventionalSystem.AppendRecordWiChildSet();
                            }
                            conventionalSystem.DelRecord(conventionalSystem.First());
                            if (astroTalkgroupList.TotalNum < 2)
                            {
                                astroTalkgroupList.AppendRecordWiChildSet();
                            }
                            astroTalkgroupList.DelRecord(astroTalkgroupList.First());
                        }
                    }
                }
                if (trigger.Name == "ZnChanCfgZoneZoneCloningEnable_43119")
                {
                    // The changed flag's parent is the zone record whose channels are rebuilt; its
                    // RecNum fixes where its 16 cloned personalities sit.
                    IRecord record = trigger.Parent as IRecord;
                    IEnumerable<KeyValuePair<string, ISet>> channelSetCollection = ((INodeSet)record).SetsCollection.Where(kk => kk.Key.Equals("Channel"));

                    // Gathers the 16 personality types stored on the zone, in channel order 00 to
                    // 15; channel i later takes entry i.
                    List<string> personalities = new List<string>();
                    if (record != null)
                    {
                        IListField x3 = record.GetField("ZnChanCfgZoneZoneCloningEnableChannelPersonalityType_00") as IListField;
                        personalities.Add(x3.Value);
                        x3 = record.GetField("ZnChanCfgZoneZoneCloningEnableChannelPersonalityType_01") as IListField;
                        personalities.Add(x3.Value);
                        x3 = record.GetField("ZnChanCfgZoneZoneCloningEnableChannelPersonalityType_02") as IListField;
                        personalities.Add(x3.Value);
                        x3 = record.GetField("ZnChanCfgZoneZoneCloningEnableChannelPersonalityType_03") as IListField;
                        personalities.Add(x3.Value);
                        x3 = record.GetField("ZnChanCfgZoneZoneCloningEnableChannelPersonalityType_04") as IListField;
                        personalities.Add(x3.Value);
                        x3 = record.GetField("ZnChanCfgZoneZoneCloningEnableChannelPersonalityType_05") as IListField;
                        personalities.Add(x3.Value);
                        x3 = record.GetField("ZnChanCfgZoneZoneCloningEnableChannelPersonalityType_06") as IListField;
                        personalities.Add(x3.Value);
                        x3 = record.GetField("ZnChanCfgZoneZoneCloningEnableChannelPersonalityType_07") as IListField;
                        personalities.Add(x3.Value);
                        x3 = record.GetField("ZnChanCfgZoneZoneCloningEnableChannelPersonalityType_08") as IListField;
                        personalities.Add(x3.Value);
                        x3 = record.GetField("ZnChanCfgZoneZoneCloningEnableChannelPersonalityType_09") as IListField;
                        personalities.Add(x3.Value);
                        x3 = record.GetField("ZnChanCfgZoneZoneCloningEnableChannelPersonalityType_10") as IListField;
                        personalities.Add(x3.Value);
                        x3 = record.GetField("ZnChanCfgZoneZoneCloningEnableChannelPersonalityType_11") as IListField;
                        personalities.Add(x3.Value);
                        x3 = record.GetField("ZnChanCfgZoneZoneCloningEnableChannelPersonalityType_12") as IListField;
                        personalities.Add(x3.Value);
                        x3 = record.GetField("ZnChanCfgZoneZoneCloningEnableChannelPersonalityType_13") as IListField;
                        personalities.Add(x3.Value);
                        x3 = record.GetField("ZnChanCfgZoneZoneCloningEnableChannelPersonalityType_14") as IListField;
                        personalities.Add(x3.Value);
                        x3 = record.GetField("ZnChanCfgZoneZoneCloningEnableChannelPersonalityType_15") as IListField;
                        personalities.Add(x3.Value);
                    }
                    
                    string[] arrPersonalities = personalities.ToArray();

                    IRecSet channelsRS = channelSetCollection.First().Value as IRecSet;
                    if (channelsRS != null)
                    {
                        IRecSet cnvperRS = currentRecord.GetChild("ASTROConvPersonality") as IRecSet;
                        if ((trigger as IBoolField).Value)
                        {
                            // Enabling replaces the zone's channels with exactly 16 new ones, one
                            // per cloned personality.
                            channelsRS.DelAllRecords();
                            channelsRS.AppendRecordsWiChildSet(16);
                            // New personalities are appended at perIndx and then moved by RecNum *
                            // 16 - perIndx so they occupy RecNum * 16 to RecNum * 16 + 15; for
                            // zone 2 with 40 existing personalities, records 40 to 55 move by -8
                            // to 32 to 47.
                            int perIndx = cnvperRS.TotalNum;
                            int newIndex = record.RecNum * 16;

                            cnvperRS.AppendRecordsWiChildSet(16);
                            cnvperRS.MoveRecord(perIndx, 16, (record.RecNum * 16) - perIndx);
                            // Index 0 is where the radio-wide branch places the reserved
                            // conventional system.
                            IRecord conventionSystem = (currentRecord.GetChild("ConventionalSystem") as IRecSet)[0];
                            for (int i = 0; i < 16; i++)
                            {
                                IRecord channel = channelsRS[i];

                                IRecord cnvPer = cnvperRS[newIndex + i];
                                IListField perType = ((INode)cnvPer).GetChild("ConventionalPersonalityType") as IListField;
                                perType.Value = ConventionalPersonalityType_Lov.ID_ASTRO.Key;
                                // The ASTRO default set above is kept only if fewer than 16 stored
                                // types were collected.
                                if (arrPersonalities.Count() == 16)
                                {
                                    perType.Value = arrPersonalities[i];
                                }

                                (((INode)cnvPer).GetChild("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField).Value = false;
                                (((INode)cnvPer).GetChild("CnvPerSignalingASTROSystem_A7498") as IRefField).Value = conventionSystem.UUID;
                                (((INode)cnvPer).GetChild("CnvPerSignalingSignalingType_A9129") as IListField).Value = CnvPerSignalingSignalingType_A9129_Lov.ID_NONE.Key;
                                (((INode)cnvPer).GetChild("CnvPerASTROCallSelectiveCallRxTx_A9114") as IListField).Value = CnvPerASTROCallSelectiveCallRxTx_A9114_Lov.ID_DISABLED.Key;

                                // Index 0 is where the radio-wide branch places the reserved
                                // talkgroup list.
                                IRecord atl = (currentRecord.GetChild("ASTROTalkgroupList") as IRecSet)[0];
                                (((INode)cnvPer).GetChild("CnvPerASTROTalkgroupOptionsTalkgroupList_A9283") as IRefField).Value = atl.UUID;
                                (((INode)cnvPer).GetChild("CnvPerASTROTalkgroupOptionsSelectionType_A9112") as IListField).Value = CnvPerASTROTalkgroupOptionsSelectionType_A9112_Lov.ID_STRAPPED.Key;
                                (((INode)cnvPer).GetChild("CnvPerFeaturesMixedVoteScanEnable_A38723") as IBoolField).Value = false;
                                (((INode)cnvPer).GetChild("CnvPerSecureSecureClearStrapping1_A9090") as IListField).Value = CnvPerSecureSecureClearStrapping1_A9090_Lov.ID_CLEAR.Key;
                                (((INode)cnvPer).GetChild("CnvPerSecureSecureClearStrapping2_A9091") as IListField).Value = CnvPerSecureSecureClearStrapping2_A9091_Lov.ID_CLEAR.Key;
                                (((INode)cnvPer).GetChild("CnvPerSecureASTROOTAR_A7493") as IBoolField).Value = false;

                                (((INode)cnvPer).GetChild("CnvPerFeatureRFModem_42485") as IListField).Value = CnvPerFeatureRFModem_42485_Lov.ID_DISABLED.Key;

                                (((INode)cnvPer).GetChild("ConPerFeatureIncidentSignalingType_A41507") as IListField).Value = ConPerFeatureIncidentSignalingType_A41507_Lov.ID_DISABLED.Key;
                                IRecSet cnvChPs = ((INodePath)cnvPer).GetRecSetFromSelf("ConventionalFreqOptions");
                                if (cnvChPs != null)
                                {
                                    IRecord cnvChP = cnvChPs[0];
                                    IRecSet atl2 = ((INodeSet)atl).SetsCollection.Where(kk => kk.Key.Equals("TalkgroupTable")).First().Value as IRecSet;
                                    // Channel i of zone n takes talkgroup n * 16 + i, for example
                                    // zone 2 channel 5 takes talkgroup 37; past the end of the
                                    // table the reference is left as it was.
                                    int atlindex = (record.RecNum * 16) + i;
                                    IRefField atlRef = (((INodePath)cnvChP).GetField("CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281") as IRefField);
                                        if (atl2.Count() > atlindex)
                                        {
                                            atlRef.Value = atl2[atlindex].UUID;
                                        }
                                    (((INode)cnvChP).GetChild("CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029") as IListField).Value = CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_DISABLED.Key;
                                }

                                (((INode)channel).GetChild("ZnChanCfgChannelsPersonality_A8698") as IRefField).Value = cnvPer.UUID;

                                // The channel's conventional reference points at the first
                                // frequency options record of its own personality.
                                IRefField cnR = (((INode)channel).GetChild("ZnChanCfgChannelsConventionalChannelReference_A20560") as IRefField);
                                IRecSet cnvfS = ((INodeSet)cnvPer).SetsCollection.Where(kk => kk.Key.Equals("ConventionalFreqOptions")).First().Value as IRecSet;
                                cnR.Value = cnvfS.First().UUID;
                            }
                        }
                        else
                        {

                            // Disabling deletes channels from the end down to one, deleting the
                            // personality each of them referenced along with it.
                            while (channelsRS.TotalNum > 1)
                            {
                                IRecord chEach = channelsRS.Last();
                                IRefField refField = ((INode)chEach).GetChild("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                                channelsRS.DelRecord(chEach);
                                cnvperRS.DelRecord(refField.SelRecord);
                            }
                            // A fresh channel is appended before the last cloned one is removed,
                            // so the zone never has zero channels; TotalNum is then 2 and the
                            // block below runs.
                            channelsRS.AppendRecordsWiChildSet(1);

                            if (channelsRS.TotalNum >= 2)
                            {
                                IRecord chEach = channelsRS.First();
                                IRefField refField = ((INode)chEach).GetChild("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                                channelsRS.DelRecord(chEach);
                                // Reuses the first personality not referenced by a clone-enabled
                                // zone and different from the one being dropped; a new personality
                                // is appended when none qualifies.
                                IRecord noneCloneCnvPers = existNoCloneEnabledCnvPer(self, refField);
                                if (noneCloneCnvPers == null)
                                {
                                    noneCloneCnvPers = cnvperRS.AppendRecordWiChildSet();
                                }
                                (((INode)channelsRS.First()).GetChild("ZnChanCfgChannelsPersonality_A8698") as IRefField).Value = noneCloneCnvPers.UUID;

                                IRefField cnR = (((INode)channelsRS.First()).GetChild("ZnChanCfgChannelsConventionalChannelReference_A20560") as IRefField);
                                IRecSet cnvfS = ((INodeSet)noneCloneCnvPers).SetsCollection.Where(kk => kk.Key.Equals("ConventionalFreqOptions")).First().Value as IRecSet;
                                cnR.Value = cnvfS.First().UUID;
                                // The old cloned personality is deleted only after the new channel
                                // points elsewhere.
                                cnvperRS.DelRecord(refField.SelRecord);
                            }
                        }
                    }

                }
                // When the zone list changes, zones from index 1 lose cloning if the radio-wide
                // flag is off, or if it is on but the previous zone has cloning off; zone 0 is
                // never cleared here.
                if (trigger.Name !=null && trigger.Name == "Zones" && zones.Count() > 1)
                {
                    IBoolField zoneCloneEnable = ((INodePath)radiowideRecord).GetField("RadWideFeaturesZoneCloneEnable_43130") as IBoolField;
                    // Because zones[i - 1] is read after the previous pass may have cleared it,
                    // clearing cascades: flags on, off, on, on become on, off, off, off.
                    for (int i = 1; i < zones.Count(); i++)
                    {
                        IBoolField cSElectChannelEnforce = ((INodePath)zones[i]).GetField("ZnChanCfgZoneZoneCloningEnable_43119") as IBoolField;
                        IBoolField cSElectChannelEnforcePre = ((INodePath)zones[i - 1]).GetField("ZnChanCfgZoneZoneCloningEnable_43119") as IBoolField;

                        if ((!zoneCloneEnable.Value && cSElectChannelEnforce.Value) || (zoneCloneEnable.Value && cSElectChannelEnforce.Value && !cSElectChannelEnforcePre.Value))
                            cSElectChannelEnforce.SetFieldInternalValue(false);
                    }

                }
            }
        }

        /// <summary>
        /// Scans ASTROConvPersonality in order and returns the first record that no clone-enabled
        /// zone's channel refers to and whose UUID differs from the personality field's current
        /// value; returns null when none matches.
        /// </summary>
        public static IRecord existNoCloneEnabledCnvPer(INode self, IRefField personality)
        {
            IRecSet cnvPers = (self as IRecord).GetChild("ASTROConvPersonality") as IRecSet;
            foreach (IRecord cnvper in cnvPers)
            {
                if(!isCnvPerRefbyZoneCloneChannel(cnvper) && personality.Value != cnvper.UUID)
                return cnvper;
            }
            return null;
        }

        /// <summary>
        /// Reports true when the first Channel reference field pointing at cnvPer sits under a
        /// record, three parents up, whose zone cloning flag is on; further references are not
        /// checked, and no references gives false.
        /// </summary>
        public static bool isCnvPerRefbyZoneCloneChannel(IRecord cnvPer)
        {
            IList<IRefField> refers = cnvPer.ListAllReferFieldsInSet("Channel");
            if(refers.Count > 0 && (((INodePath)refers[0].Parent.Parent.Parent).GetField("ZnChanCfgZoneZoneCloningEnable_43119") as IBoolField).Value)
              return true;
            return false;

        }

    }
}
