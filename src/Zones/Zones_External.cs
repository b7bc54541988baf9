/*
 * Constraint callbacks for zone records, which the host framework finds through their
 * HostNodeAttribute kinds (ValidAll, Applicable, MaxLength, Valid, PreCheck4SetValue, Editable,
 * MoveUp, ActiveValueSetter). Each reads the zone's own fields and top-level sets such as Display,
 * DVRSWide, RadioWide and VoiceAnnouncementWide, then returns a verdict or reports errors on the
 * node. One group limits dynamic zones by DVRS hardware, channel counts and FPP settings. Another
 * keeps cloned zones as a leading run of at most 15 records. A third checks voice command phrases
 * for confusability and keeps the TTS data list in step with a package-created notification.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Pritatro.Common.CustomException;

using BL.Core.Interface;


using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;

using ASTRO.RadioFeatures.Consts;
using ASTRO.Utility;
using ConfusabilityBridge;
using ASTRO.RadioFeatures.Constraints.Utility;
using Pritatro.CommonCPS.ResourceRepository;

namespace ASTRO.RadioFeatures.Constraints.Zones
{
    /// <summary>
    /// Holds no fields, so every check works only from the nodes it is passed and from the notifier
    /// singleton.
    /// </summary>
    [ConstraintSettingClass("Zones", ConstraintLevel.EXTERNAL)]
    public static class Zones_External
    {
        /// <summary>
        /// Whole-set check for the dynamic zone flag. Result maps each flag node to its validity,
        /// and this method only sets entries to false and posts errors. The order is: DVRS
        /// hardware, exactly 16 channels per dynamic zone, total channel pool, at least one
        /// non-dynamic zone, then FPP and protected zone.
        /// </summary>
        [HostNodeAttribute("ValidAll", "ZnChanCfgZoneDynamicZoneEnable_A41257")]
        [ReferSet("Zones")]
        [ReferSet("DVRSWide", Optional = true)]
        [ReferSet("Radios", Optional = true)]
        [ReferSet("ExtendedFields", Optional = true)]
        public static void ConNonDynamicZoneExistFPPDisableProtectedZoneDisable(IRecSet set, IDictionary<INode, bool> result)
        {
            // Only flags that are currently true are checked; entries that start false are left as
            // they are.
            IList<INode> dynamicZoneNodes = new List<INode>();
            foreach (INode node in result.Keys)
            {
                if ((node as IBoolField).Value == true)
                {
                    dynamicZoneNodes.Add(node);
                }
            }

            // When no zone is dynamic there is nothing to enforce, and result is left unchanged.
            if (dynamicZoneNodes.Count == 0)
            {
                return;
            }

            // DVRSWide is an optional reference, so a missing set or record skips the hardware
            // check.
            IRecSet dvrsSet = set.GetRecSetOfTopLevel("DVRSWide");
            if (dvrsSet != null)
            {
                IRecord dvrsRec = dvrsSet[0];
                if (dvrsRec != null)
                {
                    // With DVRS hardware on, every dynamic zone fails with the mutex error and the
                    // method returns early, so later checks add no further errors.
                    if ((dvrsRec.GetField("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField).Value)
                    {

                        foreach (var node in dynamicZoneNodes)
                        {
                            node.SendInvalidError(CPSErrorCodes.CONSTRAINT_MUTEX_DYNAMIC_ZONE_DVRS_CD_FAILED);
                            result[node] = false;
                        }
                        return;
                    }
                }
            }

            // A dynamic zone must hold exactly 16 channels, so one with 12 fails. Checking goes on
            // afterwards, so the same node can collect more errors.
            foreach (var node in dynamicZoneNodes)
            {
                if ((node.Parent.GetChild("Channel") as IRecSet).TotalNum != 16)
                {
                    node.SendInvalidError(CPSErrorCodes.CONSTRAINT_NONDYNAMIC_ZONE_EXIST_FAILED);
                    result[node] = false;
                }
            }

            // numOfChinZone is the total channel demand of all zones. maximumChannel is the model
            // limit and stays 0 when there is no Radios record.
            int numOfChinZone = 0;
            int maximumChannel = 0;
            var radios = set.GetRadioIdentityModelOptionRecord("Radios");
            if (radios != null)
            {
                maximumChannel = (((radios.GetChild("ExtendedFields") as IRecSet)[0].GetChild("RadInfoGeneralMaximumChannels_A11479")) as IIntegerField).Value;
            }

            IRecSet zones = set;
            bool isAllZoneDynamic = true;
            // The zone list is the set passed in. For example, one dynamic zone plus zones with 10
            // and 20 channels give 16 + 10 + 20 = 46.
            foreach (IRecord zone in zones)
            {
                IBoolField dynamicZoneEnableNode = (zone.GetField("ZnChanCfgZoneDynamicZoneEnable_A41257")) as IBoolField;
                // Stays true only if every zone record has its dynamic flag set.
                isAllZoneDynamic = isAllZoneDynamic && dynamicZoneEnableNode.Value;
                if (dynamicZoneEnableNode.Value)
                {
                    numOfChinZone += 16;
                }
                else
                {
                    numOfChinZone += (zone.GetChild("Channel") as IRecSet).TotalNum;
                }
            }

            int maxNumOfChin = maximumChannel;

            // When the model gives no limit, the channel set's MaxPoolNum under the first dynamic
            // zone is used instead.
            if (maxNumOfChin == 0 && dynamicZoneNodes.Any())
            {
                maxNumOfChin = (dynamicZoneNodes[0].GetSibling("Channel") as IRecSet).MaxPoolNum;
            }

            // A limit that is still 0 turns the pool check off. With a limit of 40 and a demand of
            // 46, every dynamic zone fails and the method returns.
            if (maxNumOfChin != 0 && numOfChinZone > maxNumOfChin)
            {
                foreach (var node in dynamicZoneNodes)
                {
                    node.SendInvalidError(CPSErrorCodes.CONSTRAINT_CHANNEL_POOL_DYNAMICZONE_FAILED);
                    result[node] = false;
                }
                return;
            }

            // At least one zone must stay non-dynamic. There is no return here, so the FPP check
            // below still runs.
            if (isAllZoneDynamic == true)
            {
                foreach (var node in dynamicZoneNodes)
                {
                    node.SendInvalidError(CPSErrorCodes.CONSTRAINT_ALL_ZONE_ARE_DYNAMIC_ZONE_FAILED);
                    result[node] = false;
                }
            }

            // A dynamic zone with FPP or protected zone turned on fails. The check is skipped when
            // either sibling field is absent.
            foreach (var node in dynamicZoneNodes)
            {
                IBoolField fppEnableNode = node.GetSibling("ZnChanCfgFPPProtectionFPPEnable_A19562") as IBoolField;
                IBoolField protectedZoneNode = node.GetSibling("ZnChanCfgFPPProtectionProtectedZone_A8765") as IBoolField;
                if (fppEnableNode != null && protectedZoneNode != null)
                {
                    if (fppEnableNode.Value || protectedZoneNode.Value)
                    {
                        node.SendInvalidError(CPSErrorCodes.CONSTRAINT_ALL_ZONE_ARE_DYNAMIC_ZONE_FAILED);
                        result[node] = false;
                    }
                }
            }

        }

        /// <summary>
        /// The zone name applies only while the zone text size in Display is nonzero.
        /// </summary>
        [HostNodeAttribute("Applicable", "ZnChanCfgZoneZoneName_A9724")]
        [ReferSet("Display")]
        public static bool ConZnTextSizeNotNone(INode self)
        {
            return (((self.GetRecSetOfTopLevel("Display")[0]).GetChild("DispMenuGeneralZoneTextSize_A8167") as IIntegerField).Value != 0);
        }

        /// <summary>
        /// A positive zone text size is used as the length. At 0 the field's own Max is used,
        /// though the Applicable check above hides the name in that case.
        /// </summary>
        [HostNodeAttribute("MaxLength", "ZnChanCfgZoneZoneName_A9724")]
        [ReferSet("Display")]
        public static int ConZoneTextSizeLimited(INode self)
        {
            IIntegerField disp = (self.GetRecSetOfTopLevel("Display")[0]).GetChild("DispMenuGeneralZoneTextSize_A8167") as IIntegerField;
            if (disp.Value > 0) {
                return disp.Value;
            } else {
                return disp.Max;
            }
           
        }


        /// <summary>
        /// The top display zone length follows the top zone text size directly, even when that size
        /// is 0.
        /// </summary>
        [HostNodeAttribute("MaxLength", "ZnChanCfgZoneTopDisplayZone_A19772")]
        [ReferSet("Display")]
        public static int ConTopDisplayZoneTextSize(INode self)
        {
            return (((self.GetRecSetOfTopLevel("Display")[0]).GetChild("DispMenuGeneralTopZoneTextSize_A19769") as IIntegerField).Value);
        }

        /// <summary>
        /// A flag that is already on stays applicable so it can still be turned off. Otherwise it
        /// is hidden while DVRS hardware is enabled, and stays applicable when there is no DVRS
        /// record.
        /// </summary>
        [HostNodeAttribute("Applicable", "ZnChanCfgZoneDynamicZoneEnable_A41257")]
        [ReferSet("DVRSWide")]
        public static bool ConDynamicZoneEnableApplicable(INode self)
        {
            if ((self as IBoolField).Value == true)
            {
                return true;
            }

            IRecSet dvrsSet = self.GetRecSetOfTopLevel("DVRSWide");
            if (dvrsSet != null)
            {
                IRecord dvrsRec = dvrsSet[0];
                if (dvrsRec != null)
                {
                    if ((((IRecord)dvrsRec).GetChild("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField).Value)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Only the first record of the zone set loses applicability, and only when radio-wide zone
        /// cloning is enabled. Every other zone is always applicable.
        /// </summary>
        [HostNodeAttribute("Applicable", "ZnChanCfgZoneDynamicZoneEnable_A41257")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConDynamicZoneEnableApplicable_7175(INode self)
        {
            IRecord zoneRecord = self.Parent as IRecord;
            IRecSet zonesSet = null;
            IRecord zoneSetRecord = null;
            if (zoneRecord != null)
            {
                zonesSet = zoneRecord.Parent as IRecSet;
                if (zonesSet != null)
                {
                    zoneSetRecord = zonesSet[0];
                }
            }
            // This is a reference comparison. If the parent chain is missing, both values are null
            // and compare equal, so the RadioWide check still runs.
            if (zoneRecord == zoneSetRecord)
            {
                IRecSet dvrsSet = self.GetRecSetOfTopLevel("RadioWide");
                if (dvrsSet != null)
                {
                    IRecord radioRec = dvrsSet[0];
                    if (radioRec != null)
                    {
                        if ((radioRec.GetField("RadWideFeaturesZoneCloneEnable_43130") as IBoolField).Value)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Shared by both FPP fields. Turning either on fails when any channel in the zone is
        /// trunked (ID_TRK). A false value is always valid.
        /// </summary>
        [HostNodeAttribute("Valid", "ZnChanCfgFPPProtectionProtectedZone_A8765")]
        [HostNodeAttribute("Valid", "ZnChanCfgFPPProtectionFPPEnable_A19562")]
        [ReferSet("Channel")]
        [ConsException(Source = ConsExceptionType.MSG)]
        public static bool ConChannelTypeIsCnvORProtectedZoneIsDisabled(INode self)
        {
            if ((self as IBoolField).Value == true)
            {
                foreach (IRecord channelType in self.Parent.GetChild("Channel") as IRecSet)
                {
                    if ((channelType.GetField("ZnChanCfgChannelsChannelType_A22241") as IListField).Value
                        == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key)
                    {
                        // The field name picks the message only; the result is false in either
                        // case.
                        if (self.Name == "ZnChanCfgFPPProtectionFPPEnable_A19562")
                        {
                            self.SendInvalidError(CPSErrorCodes.CONSTRAINT_CHANNELTYPE_IS_CNV_FAILED);
                        }
                        else if (self.Name == "ZnChanCfgFPPProtectionProtectedZone_A8765")
                        {
                            self.SendInvalidError(CPSErrorCodes.CONSTRAINT_PROTECTEDZONE_IS_DISABLED_FAILED);
                        }

                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Counts the zones with cloning enabled by walking record indexes 0 to TotalNum - 1.
        /// </summary>
        private static int GetZonesWithZoneCloneEnabled(IRecSet zonesSet)
        {
            int zonesCount = 0;
            for (int zoneRecNum = 0; zoneRecNum < zonesSet.TotalNum; zoneRecNum++)
            {
                if ((zonesSet[zoneRecNum].GetField("ZnChanCfgZoneZoneCloningEnable_43119") as IBoolField).Value)
                {
                    zonesCount++;
                }
            }
            return zonesCount;
        }

        /// <summary>
        /// Hidden when radio-wide cloning is off. Otherwise it is applicable if already on, or if
        /// at most 15 zones have cloning. For example, 15 enabled elsewhere keeps an unchecked zone
        /// applicable, while 16 hide it.
        /// </summary>
        [HostNodeAttribute("Applicable", "ZnChanCfgZoneZoneCloningEnable_43119")]
        [ReferSet("Zones")]
        [ReferSet("RadioWide")]
        public static bool ConZoneChannAssignCloneEnableApplicable(INode self)
        {
            INode docRoot = self.Document.CurConfiguration;
            IRecSet radiowide = docRoot.GetChild("RadioWide") as IRecSet;
            if (!((radiowide[0].GetField("RadWideFeaturesZoneCloneEnable_43130")) as IBoolField).Value)
            {
                return false;
            }
            IBoolField zoneCloneEnableField = self as IBoolField;
            IRecSet zonesSet = (self.Parent as IRecord).Parent as IRecSet;
            int zonesCount = GetZonesWithZoneCloneEnabled(zonesSet);
            return zoneCloneEnableField.Value || zonesCount <= 15;
        }

        /// <summary>
        /// Runs before the cloning flag is set. Only enabling is checked and disabling is always
        /// accepted. The conventional personality set must take 16 more records, and the channel
        /// total must still fit the pool.
        /// </summary>
        [HostNodeAttribute("PreCheck4SetValue", "ZnChanCfgZoneZoneCloningEnable_43119")]
        [ReferSet("Zones")]
        [ReferSet("ASTROConvPersonality")]
        [ReferSet("Channel")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool conCloneEnableCanBeCheck_precheck(INode self, bool value)
        {
            INode curvalue = (self as IBoolField).Document.CurConfiguration;

            if (value)
            {
                IRecSet ASTROConvPersonalitysSet = ((INode)curvalue).GetChild("ASTROConvPersonality") as IRecSet;
                IRecSet zonesSet = ((INode)curvalue).GetChild("Zones") as IRecSet;
                // A failure registers a warning and rejects the value. A pass clears any earlier
                // message so a stale warning does not remain.
                if (!(ASTROConvPersonalitysSet).CanAppendRecords(16))
                {
                    self.RegisterConcreteMessage(BL.Core.Interface.MessageLevel.WARNING,
                    CPSErrorCodes.CONSTRAINT_UPDATE_CONVENTIONAL_CHANNEL_EXCEEDS_MAX_RECORD);
                    return false;
                }
                else
                {
                    self.UnRegisterConcreteMessage();
                }
                int chanCountInZones = 0, maxNumOfChin = 0;
                foreach (IRecord zone in zonesSet)
                {
                    // Finds the child set keyed "Channel". First throws if a zone has no such set.
                    IRecSet channelSet = zone.SetsCollection.Where(ch => ch.Key.Equals("Channel")).First().Value as IRecSet;
                    chanCountInZones += channelSet.TotalNum;
                    // After the loop this holds the MaxPoolNum of the last zone visited.
                    maxNumOfChin = channelSet.MaxPoolNum;
                }
                IRecSet currentChannelSet = self.Parent.GetChild("Channel") as IRecSet;

                // The zone is counted as 16 channels instead of its current ones. With 50 channels
                // in all zones, 6 in this zone and a pool of 60, the total is 60, which is not
                // above 60, so it is accepted; a pool of 59 rejects it.
                int totalChannelsInConv = chanCountInZones + 16 - currentChannelSet.TotalNum;
                if (totalChannelsInConv > maxNumOfChin)
                {
                    self.RegisterConcreteMessage(BL.Core.Interface.MessageLevel.WARNING,
                    CPSErrorCodes.CONSTRAINT_ZONE_CLONE_EXCEEDS_CHANNEL_POOL);
                    return false;
                }
                else
                {
                    self.UnRegisterConcreteMessage();
                }
            }

            return true;
        }

        /// <summary>
        /// Keeps cloned zones as a leading run that starts at record 0. Only the record just after
        /// the run (to extend it) or the last record in it (to shrink it) is editable.
        /// </summary>
        [HostNodeAttribute("Editable", "ZnChanCfgZoneZoneCloningEnable_43119")]
        [ReferSet("Zones")]
        [ReferSet("RadioWide")]
        public static bool ConZoneChannAssignCloneEnableEditable(INode self)
        {
            INode docRoot = self.Document.CurConfiguration;
            IRecSet radiowide = docRoot.GetChild("RadioWide") as IRecSet;
            IBoolField isZoneCloneEnable = radiowide[0].GetField("RadWideFeaturesZoneCloneEnable_43130") as IBoolField;
            // A missing radio-wide flag is treated as enabled and checking goes on.
            if (isZoneCloneEnable != null && !isZoneCloneEnable.Value)
            {
                return false;
            }

            IRecSet zonesSet = docRoot.GetChild("Zones") as IRecSet;

            IRecord zone = self.Parent as IRecord;
            IBoolField isDynamicZone = zone.GetField("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField;
            if (isDynamicZone != null && isDynamicZone.Value)
            {
                return false;
            }

            // Records 15 and above are never editable.
            int thisZoneRecordNum = zone.RecNum;
            if (thisZoneRecordNum >= 15)
            {
                return false;
            }

            int zonesCountBeforeThis = 0;
            // Counts the leading run of cloned zones, stopping at the first unchecked one. A
            // visited record without the field makes the zone non-editable.
            foreach (IRecord zoneRec in zonesSet)
            {
                IBoolField isZoneCloneEnable1 = zoneRec.GetField("ZnChanCfgZoneZoneCloningEnable_43119") as IBoolField;
                if (isZoneCloneEnable1 == null)
                {
                    return false;
                }
                else if (!isZoneCloneEnable1.Value)
                {
                    break;
                }
                else
                {
                    zonesCountBeforeThis++;
                }
            }

            // Examples: with a run of 0, only record 0 is editable. With 15, only record 14, so
            // the run can shrink but not grow. With 3, record 3 (extend) or record 2 (shrink).
            if (zonesCountBeforeThis == 0)
            {
                return thisZoneRecordNum == zonesCountBeforeThis;
            }
            else if (zonesCountBeforeThis == 15)
            {
                return thisZoneRecordNum == zonesCountBeforeThis - 1;
            }
            else if (thisZoneRecordNum != zonesCountBeforeThis)
            {
                return thisZoneRecordNum == zonesCountBeforeThis - 1;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Fails when more than 15 zones in the whole set have cloning enabled. A node that is not
        /// a bool field is treated as valid.
        /// </summary>
        [HostNodeAttribute("Valid", "ZnChanCfgZoneZoneCloningEnable_43119")]
        [ReferSet("Zones")]
        public static bool ConZoneChannAssignCloneEnableValid(INode self)
        {
            IBoolField zoneCloneEnableField = self as IBoolField;
            if (zoneCloneEnableField == null)
            {
                return true;
            }

            INode docRoot = zoneCloneEnableField.Document.CurConfiguration;
            IRecSet zonesSet = docRoot.GetChild("Zones") as IRecSet;

            int zonesCount = GetZonesWithZoneCloneEnabled(zonesSet);
            if (zonesCount <= 15)
            {
                return true;
            }

            self.SendInvalidError(CPSErrorCodes.CONSTRAINT_ZONECLONING_INVALID_STANDARD_ZONE);
            return false;
        }

        /// <summary>
        /// A cloned zone may not move up, and no zone may move above a cloned one, so the cloned
        /// run stays at the top. Record 0, or a zone without the cloning field, may move.
        /// </summary>
        [HostNodeAttribute("MoveUp", "RecSet")]
        [ReferSet("Zones")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConZoneCloneEnable_MoveUp(INode self, IRecord curZone)
        {
            IRecSet zones = self as IRecSet;

            IBoolField zoneCloning = curZone.GetChild("ZnChanCfgZoneZoneCloningEnable_43119") as IBoolField;
            if (zoneCloning != null)
            {
                if (zoneCloning.Value)
                {
                    return false;
                }

                int prevIndex = curZone.RecNum - 1;
                if (prevIndex < 0)
                {
                    return true;
                }

                IBoolField zoneCloningPrev = ((zones[prevIndex]).GetChild("ZnChanCfgZoneZoneCloningEnable_43119")) as IBoolField;

                if ((zoneCloningPrev != null) && zoneCloningPrev.Value)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks a new voice command phrase before it is stored. Outside edit mode, or while
        /// constraints are suspended, it returns true with no checks.
        /// </summary>
        [HostNodeAttribute("PreCheck4SetValue", "ZoneAnnouncementVoiceCommand")]
        [ReferSet("Zones")]
        [ReferSet("VoiceAnnouncementWide")]
        [ProductCPVersion(Product = ProductFamily.ASTRO_CONV, Version = "20.00.00")]
        public static bool conZoneAnnouncementVoiceCommandConfusability_PreCheck(INode self, string value)
        {

            bool ret = true;
            bool isTTSselected = false;

            if (self.Document.IsEditMode && !self.Document.IsConstraintSuspended)
            {
                // A phrase that equals the home resource, ignoring case, is rejected with a
                // volatile error.
                if (String.Equals((value), Resources.ID_HOME, StringComparison.CurrentCultureIgnoreCase))
                {
                    self.PostVolatileMessageWithParams(BL.Core.Interface.MessageLevel.ERROR, CPSErrorCodes.CONSTRAINT_TTSVA_HOMECHANNEL_CONFLICT, new String[] { });
                    return false;
                }
                // An unchanged phrase is accepted with no confusability check and no package
                // notification.
                if (String.Equals((value), (self as IStrField).Value, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }

                List<string> Voicephrases = new List<string>();

                IStrField trigField;

                IRecSet zonesSet = ((INode)self).GetRecSetOfTopLevel("Zones");

                // A blank value skips the confusability check but still reaches the TTS step
                // below.
                if (!String.IsNullOrWhiteSpace(value))
                {
                    // Collects the trimmed, non-empty phrases of all zones, including this zone's
                    // old one.
                    foreach (IRecord zoneRec in zonesSet)
                    {
                        trigField = zoneRec.GetField("ZoneAnnouncementVoiceCommand") as IStrField;

                        if (!String.IsNullOrEmpty(trigField.Value))
                        {
                            Voicephrases.Add(trigField.Value.Trim());
                        }
                    }
                    // Remove drops only the first match. With "alpha" and "bravo", changing
                    // "bravo" to "charlie" leaves alpha and charlie.
                    Voicephrases.Remove((self as IStrField).Value.Trim());//remove previous phrase
                    Voicephrases.Add(value.Trim());//add new phrase

                    // A single phrase cannot be confused with anything, so the comparer is only
                    // called for two or more.
                    if (Voicephrases.Count > 1)
                    {
                        List<string> confusedVoiceCommandList = new List<string>();
                        try
                        {
                            // Confused phrases become the message parameters. Any exception from
                            // the library is reported as a failed check and rejects the value.
                            confusedVoiceCommandList = CalculateConfusability(value, Voicephrases);
                            if (confusedVoiceCommandList.Count > 0)
                            {
                                string[] params1 = confusedVoiceCommandList.ToArray();
                                self.PostVolatileMessageWithParams(BL.Core.Interface.MessageLevel.ERROR, CPSErrorCodes.TTSVA_CONFUSION_ERROR, params1);
                                ret = false;
                            }
                        }
                        catch
                        {
                            //confusability library loading error,show error message
                            self.PostVolatileMessageWithParams(BL.Core.Interface.MessageLevel.ERROR, CPSErrorCodes.CONSTRAINT_TTSVA_CONFUSABILITY_CHECK_FAILED, new String[] { });
                            ret = false;
                        }
                    }
                }

                // The TTS package step runs only after the phrase checks pass.
                if (ret)
                {
                    trigField = self as IStrField;
                    bool deletePhrase = false;
                    // Looks for a data-list record that exactly matches the current (old) phrase
                    // after trimming.
                    IRecSet ttsDataListSet = ((self.Parent as IRecord).GetRecSetOfTopLevel("VoiceAnnouncementWide")[0]).GetChild("VoiceCommandTTSDataList") as IRecSet;

                    IRecord ttsRec = null;
                    foreach (IRecord rec in ttsDataListSet)
                    {
                        if ((rec.GetField("TTSVoiceAnnouncementFilename") as IStrField).Value == trigField.Value.Trim())
                        {
                            ttsRec = rec;
                            break;
                        }
                    }
                    if (ttsRec != null)
                    {
                        deletePhrase = true;
                    }

                    // TTS counts as selected only when the paired announcement field holds the TTS
                    // key.
                    string trigSibling = ConstraintUtility.GetVARecsetForTTSField(self.Name);
                    IRefField zoneTTSVA = self.GetSibling(trigSibling) as IRefField;
                    if (zoneTTSVA != null && zoneTTSVA.Value == ZoneVoiceAnnouncementID_A21514_Lov.ID_TTS.Key)
                    {
                        isTTSselected = true;
                    }

                    TtsVaAppEventArgs e = new TtsVaAppEventArgs();

                    e.FieldInternalValue = trigField.Value.Trim();
                    e.FieldFullPath = self.FullRelPath;

                    // Empty to non-empty adds a phrase. Non-empty to empty deletes one, but only
                    // if a record exists. Non-empty to non-empty does both. When TTS is not
                    // selected, the event is sent with no flags set.
                    if (isTTSselected && string.IsNullOrWhiteSpace(trigField.Value.Trim()) && !string.IsNullOrWhiteSpace(value.Trim()))
                    {
                        e.IsAddingPhrase = true;
                        e.TtsPhrase = value.Trim();

                    }
                    else if (isTTSselected && !string.IsNullOrWhiteSpace(trigField.Value.Trim()) && string.IsNullOrWhiteSpace(value.Trim()))
                    {
                        if (deletePhrase)
                        {
                            e.IsDeletingPhrase = true;
                        }
                        e.TtsPhrase = value.Trim();
                    }
                    else if (isTTSselected && !string.IsNullOrWhiteSpace(trigField.Value.Trim()) && !string.IsNullOrWhiteSpace(value.Trim()))
                    {
                        e.IsAddingPhrase = true;
                        e.IsDeletingPhrase = true;
                        e.TtsPhrase = value.Trim();
                    }

                    TtsVaAppEventNotifier.Instance.OnVAPackageCreated(e);
                    // The value is refused when no package was created, and the old speech entry
                    // is then kept.
                    if (!e.TtsPackageCreated)
                    {
                        ret = false;
                    }
                    else if (ttsRec != null)
                    {
                        // Only the old record is removed here; this method adds no data-list
                        // record.
                        ttsDataListSet.DelRecord(ttsRec);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Compares the given value against all phrases with a Clarity comparer and a threshold of
        /// 99. The comparer is disposed in finally, and exceptions reach the caller.
        /// </summary>
        public static List<string> CalculateConfusability(string value, List<string> TTSValues)
        {
            ConfusabilityBridge.Clarity comparer = new ConfusabilityBridge.Clarity();
            UInt64 confusability = Convert.ToUInt64(99);
            List<string> confusedStringList = new List<string>();
            try
            {
                confusedStringList = comparer.compare(TTSValues.ToArray()).getConfusedWith(value, confusability);
            }
            catch
            {
                throw;
            }
            finally
            {
                comparer.Dispose();
            }
            return confusedStringList;
        }

        /// <summary>
        /// Runs when a zone's phrase or announcement selection changes, in edit mode only. It works
        /// out whether TTS is selected, finds a matching data-list record, notifies, then appends
        /// or deletes that record.
        /// </summary>
        [HostNodeAttribute("ActiveValueSetter", "Record")]
        [Trigger(SetName = "Zones", FieldName = "ZoneAnnouncementVoiceCommand")]
        [Trigger(SetName = "Zones", FieldName = "ZoneVoiceAnnouncementID_A21514")]
        [ReferSet("VoiceAnnouncementWide")]
        [ProductCPVersion(Product = ProductFamily.ASTRO_CONV, Version = "20.00.00")]
        public static void ConSetTTSVAValueSetter(INode self, INode trigger)
        {
            if (self.Document.IsEditMode)
            {
                bool ret = true;
                bool isTTSselected = false;
                bool deletePhrase = false;
                IStrField trigField = null;

                // For a selection change, the phrase field is found through the sibling mapping. A
                // non-TTS selection whose refer set type is VoiceCommandTTSDataList returns with
                // nothing done.
                if ((trigger?.Name) == "ZoneVoiceAnnouncementID_A21514")
                {
                    string trigSibling = ConstraintUtility.GetTTSFieldForVARecset(trigger.Name);
                    trigField = trigger.GetSibling(trigSibling) as IStrField;
                    IRefField zoneTTSVA = trigger as IRefField;
                    if (zoneTTSVA != null && zoneTTSVA.Value == ZoneVoiceAnnouncementID_A21514_Lov.ID_TTS.Key)
                    {
                        isTTSselected = true;
                    }
                    else if (zoneTTSVA.CurReferSetType == "VoiceCommandTTSDataList")
                    {
                        return;
                    }
                }

                else if ((trigger?.Name) == "ZoneAnnouncementVoiceCommand")
                {
                    trigField = trigger as IStrField;
                    if (!string.IsNullOrWhiteSpace((trigger as IStrField).Value))
                    {
                        string trigSibling = ConstraintUtility.GetVARecsetForTTSField(trigger.Name);
                        IRefField zoneTTSVA = trigger.GetSibling(trigSibling) as IRefField;
                        if (zoneTTSVA != null && zoneTTSVA.Value == ZoneVoiceAnnouncementID_A21514_Lov.ID_TTS.Key)
                        {
                            isTTSselected = true;
                        }
                    }
                }

                IRecSet ttsDataListSet = ((((self as IRecord).GetRecSetOfTopLevel("VoiceAnnouncementWide")[0] as IRecord).GetChild("VoiceCommandTTSDataList") as IRecSet));

                IRecord ttsRec = null;
                // The match here ignores case, while the pre-check above compares exactly.
                foreach (IRecord rec in ttsDataListSet)
                {
                    if (((rec.GetField("TTSVoiceAnnouncementFilename") as IStrField)
                        .Value).Equals(trigField.Value.Trim(), StringComparison.CurrentCultureIgnoreCase))
                    {
                        deletePhrase = true;
                        ttsRec = (rec as IRecord);
                        break;
                    }
                }

                TtsVaAppEventArgs e = new TtsVaAppEventArgs();
                {
                    e.TtsPhrase = trigField.Value.Trim();
                    e.FieldInternalValue = trigField.Value.Trim();
                    e.FieldFullPath = (trigField as INode).FullRelPath;
                    e.TtsPackageCreated = false;
                };

                // Flags are set only for selection changes: switching to TTS with an unlisted
                // phrase adds, and switching away with an existing record deletes. Phrase changes
                // send both flags false.
                if ((trigger?.Name) == "ZoneVoiceAnnouncementID_A21514")
                {
                    if (isTTSselected && !string.IsNullOrWhiteSpace(trigField.Value.Trim()) && !deletePhrase)
                    {
                        e.IsAddingPhrase = true;
                    }
                    else if (!isTTSselected && !string.IsNullOrWhiteSpace(trigField.Value.Trim()) && deletePhrase)
                    {
                        e.IsDeletingPhrase = true;
                    }

                }
                else
                {
                    e.IsDeletingPhrase = false;
                    e.IsAddingPhrase = false;
                }
                TtsVaAppEventNotifier.Instance.OnVAPackageCreated(e);
                // A failed package only blocks the append below; deleting in the non-TTS branch
                // happens either way.
                if (!e.TtsPackageCreated)
                {
                    ret = false;
                }

                // A record holding the trimmed phrase is added only when TTS is selected, the
                // phrase is not yet listed, the package was created and the phrase is non-blank.
                if (isTTSselected)
                {
                    if (!deletePhrase && ret && !String.IsNullOrWhiteSpace(trigField.Value))
                    {
                        IStrField voiceCommandValue = ((ttsDataListSet.AppendRecordWiChildSet()).GetField("TTSVoiceAnnouncementFilename") as IStrField);
                        if (!String.IsNullOrWhiteSpace(trigField.Value.Trim()))
                        {
                            voiceCommandValue.Value = trigField.Value.Trim();
                        }
                    }
                }
                else
                {
                    // When TTS is not selected, any matching data-list record is removed.
                    if (ttsRec != null)
                    {
                        ttsDataListSet.DelRecord(ttsRec);
                    }
                }
            }
        }

        /// <summary>
        /// Applicable when voice control priority is not disabled, or otherwise when the zone's
        /// announcement is TTS. If the priority field is missing, it is not applicable.
        /// </summary>
        [HostNodeAttribute("Applicable", "ZoneAnnouncementVoiceCommand")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Product = ProductFamily.ASTRO_CONV, Version = "20.00.00")]
        public static bool ConIsZoneAnnouncementVoiceCommandApplicable(INode self)
        {
            bool isApplicable = false;

            IRecSet radioWide = ((INode)self).GetRecSetOfTopLevel("RadioWide");
            IListField voiceControlPriorityEnabled = (radioWide[0].GetField("RadWideFeaturesVoiceControlPriority") as IListField);
            if (voiceControlPriorityEnabled != null)
            {
                //Zone Announcement Voice Command is applicable if voice control priority is enabled
                isApplicable = voiceControlPriorityEnabled.Value != RadWideFeaturesVoiceControlPriority_Lov.ID_DISABLED.Key;
                if (!isApplicable)
                {
                    IRefField ttsRadioTone = ((IRecord)self.Parent).GetField("ZoneVoiceAnnouncementID_A21514") as IRefField;
                    if (ttsRadioTone != null)
                    {
                        isApplicable = ttsRadioTone.Value == ZoneVoiceAnnouncementID_A21514_Lov.ID_TTS.Key;
                    }
                }
            }

            return isApplicable;
        }
    }
}
