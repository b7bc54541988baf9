namespace ASTRO.RadioFeatures.Constraints.Zones
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using BL.Core.Interface;
    using ConfusabilityBridge;
    using Pritatro.Common.CustomException;
    using Pritatro.CommonCPS.ResourceRepository;
    using Pritatro.CommonCPS.Server.CommonDBConstants;
    using Pritatro.CommonCPS.Server.EntityModel;
    using ASTRO.RadioFeatures.Consts;
    using ASTRO.RadioFeatures.Constraints.Utility;
    using ASTRO.Utility;
    #endregion 
       
    /// <summary>
    /// This class contains Channels_External level constraints
    /// </summary>
    [ConstraintSettingClass(BLElementsConst.LevelChannel, ConstraintLevel.External)]
    public static class Channels_External
    {
        #region ConTalkgroupSelectionIsValid_DYN
        /// <summary>
        /// Verify whether ASTRO talkgroup or conventional talkgroup is selected 
        /// if user selected personalities on the channel. 
        /// In SFE1.1, rule #17,18 in requested talkgroup pulldown 
        /// If there is a conventional zone channel: 
        /// 1. Require personality and Annoucement selection in RSS 
        ///     a. Error if attempting to save a conventional channel without a personality selected in a conventional zone 
        ///     b. Error if attempting to save a conventional channel without an annoucement selected in a conventional zone 
        /// 2. If the site is operating a conventional system, users can only select conventional zones that have a conventional personality  
        ///  
        /// In SFE1.2, exception of dynamic regrouping channel 
        /// 4.	Can only select "<Disabled>" or an ASTRO Talkgroup in the personality 
        /// 5.	If a ASTRO Talkgroup is selected then an ASTRO Talkgroup must be selected in the channel     
        /// 6.	If "<Disabled>" is selected in the personality talkgroup, then "<Disabled>" must be selected 
        ///     in the channel talkgroup with one exception: "<Disabled>" is selectable if the Dynamic 
        ///     Regrouping channel has been set for this channel.
        /// </summary>
        /// <param name="self">Current Field Node</param>
        /// <param name="item">filter item's value</param>
        ///        
        [HostNode("Valid_PrependValue", NodeNames.ZnChanCfgChannelsTalkgroup_A9276)]
        [ReferSet(ReferSetName.ASTROConvPersonality, Optional = true)]
        [ReferSet(ReferSetName.ASTRO25TrunkingPersonality, Optional = true)]
        [ReferSet(ReferSetName.CommonTypeIITrunkingPersonality, Optional = true)]
        [ReferSet(ReferSetName.ASTRO25TrunkingSystem, Optional = true)]
        [ReferSet(ReferSetName.CommonTypeIITrunkingSystem, Optional = true)]
        [ReferSet(ReferSetName.ASTRO25TrunkingTalkgroup, Optional = true)]
        [ReferSet(ReferSetName.CommonTypeIITrunkingTalkgroup, Optional = true)]
        public static bool ConTalkgroupSelectionIsValid_DYN(INode self, string item)
        {
            // Only trunking channels are checked below. A conventional channel takes its talkgroup
            // from the conventional personality, so every prepended talkgroup choice is accepted
            // for it.
            IListField listChannelType = self.GetSibling(NodeNames.ZnChanCfgChannelsChannelType_A22241) as IListField;
            if (listChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
            {
                return true;
            }

            // With no personality selected, or with a conventional personality on a
            // non-conventional channel, there is nothing trunking-specific to check yet, so the
            // choice passes.
            IRefField refPersonality = self.GetSibling(NodeNames.ZnChanCfgChannelsPersonality_A8698) as IRefField;
            IRecord personalitySelRecord = refPersonality.SelRecord;
            if (personalitySelRecord == null || refPersonality.CurReferSetType == ReferSetName.ASTROConvPersonality)
            {
                return true;
            }

            // The ASTRO talkgroup choice is always allowed here. Unlike
            // ConTalkgroupSelectionIsValid, this variant does not require an announcement group.
            if (item == ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_ATG.Key)
            {
                return true;
            }

            // The dynamic choice is valid only on the channel that the personality's trunking
            // system names as its dynamic regrouping channel.
            if (item == ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_DYN.Key)
            {
                IRecord channelRecord = null;
                // The host field may sit on the channel record itself or in a set nested below it.
                // In the nested case, the owning channel is the parent of the first field in this
                // record that refers into the channel set. That lookup assumes at least one such
                // reference exists, because index 0 is read without a count check.
                if (self.RecSet.Name == NodeNames.LevelChannel)
                {
                    channelRecord = self.Parent as IRecord;
                }
                else
                {
                    channelRecord = (self.Parent as IRecord).ListAllReferFieldsInSet(NodeNames.LevelChannel)[0].Parent as IRecord;
                }
                if (!DynamicRegroupingChannelMustMatch(channelRecord, personalitySelRecord))
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_CONSTRAINT_CHAN_TALKGROUP);
                    return false;
                }
                return true;
            }

            // Any other prepended key, such as a disabled entry, is rejected for a trunking
            // channel that has a trunking personality.
            self.SendInvalidError(CPSErrorCodes.ERR_CONSTRAINT_CHAN_INTERNAL_PROPERTY); 
            return false;
        }

        #endregion

        #region ConCnvTypeIsValid
        /// <summary>
        /// CNV can be selected independent of FPP settings.
        /// TRK can be selected only if FPP Enabled and FPP protected zone is false. 
        /// In SFE1.1, rule#8a in channel type pulldown
        /// </summary>
        /// <param name="self">Current Field Node</param>
        [HostNode("Valid", "Record")]
        [ReferSet(ReferSetName.Zones)]
        public static bool ConCnvTypeIsValid(INode self)
        {
            // The zone's FPP settings are read from the enclosing zone record, not from the
            // channel.
            IListField listChannelType = self.GetField(NodeNames.ZnChanCfgChannelsChannelType_A22241) as IListField;
            IBoolField boolFppEnabled = self.GetIntraTopSetRecord(ReferSetName.Zones).GetField(NodeNames.ZnChanCfgFPPProtectionFPPEnable_A19562) as IBoolField;
            IBoolField boolFppProtectedZone = self.GetIntraTopSetRecord(ReferSetName.Zones).GetField(NodeNames.ZnChanCfgFPPProtectionProtectedZone_A8765) as IBoolField;

            // Conventional channels are allowed whatever the FPP settings are.
            if (listChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
            {
                return true;
            }
            // A trunking channel is rejected if either FPP Enable or FPP Protected Zone is set.
            // Both flags must be off for it to pass.
            if (boolFppEnabled.Value || boolFppProtectedZone.Value)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_CONSTRAINT_CHAN_FPP);
                return false;
            }
            return true;
        }
        #endregion
        #region ConIsCnvFreqOptValid

        /// <summary>
        /// DVRS system don't have dynamic regrouping
        /// </summary>
        /// <param name="self">Current Record Node</param>
        [HostNode("Valid_Record", NodeNames.ZnChanCfgChannelsConventionalChannelReference_A20560)]
        [ReferSet(ReferSetName.ASTROConvPersonality)]
        [ReferSet(ReferSetName.ConventionalSystem)]
        [ReferSet(ReferSetName.ConventionalFreqOptions)]
        public static bool ConIsCnvFreqOptValid(INode self, IRecord item)
        {
            const string FIELD_ACTIVE_CHANNEL = NodeNames.ChannelsActiveChannel;
            const string FIELD_CHEANNEL_TYPE = NodeNames.ZnChanCfgChannelsChannelType_A22241;
            const string FIELD_PERSONALITY = NodeNames.ZnChanCfgChannelsPersonality_A8698;
            const string FIELD_RX_VOICE_SIGNAL_TYPE = NodeNames.CnvPerRxOptionsRxVoiceSignalType_A9044;
            const string FIELD_ASTRO_TALKGROUP_ENABLED = NodeNames.CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272;
            const string FIELD_ASTRO_TALKGROUP_ID = NodeNames.CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281;
            const string FIELD_SYSTEM = NodeNames.CnvPerSignalingASTROSystem_A7498;
            const string FIELD_SYSTEM_TYPE = NodeNames.CnvSysGeneralSystemType_A13262;
            const string FIELD_DYN_REGROUP_ENABLED = NodeNames.CnvSysFeatureDynRegroupEn_A40146;
            const string FIELD_DYN_REGROUP_CHANNEL = NodeNames.CnvSysFeatureDynRegroupChannel_A40144;


            // Inactive channels are skipped, so placeholder rows in dynamic zones never raise the
            // DVRS error.
            if (!(self.GetSibling(FIELD_ACTIVE_CHANNEL) as IBoolField).Value)
            {
                return true;
            }

            if ((self.GetSibling(FIELD_CHEANNEL_TYPE) as IListField).Value
                == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
            {
                IRefField refPersonality = self.GetSibling(FIELD_PERSONALITY) as IRefField;
                IRecord personalitySelRecord = refPersonality.SelRecord;
                // The DVRS check applies only to conventional channels whose personality comes
                // from the ASTRO conventional personality set.
                if (personalitySelRecord == null
                    || refPersonality.CurReferSetType != ReferSetName.ASTROConvPersonality)
                {
                    return true;
                }

                IListField rxVoiceSignalType = personalitySelRecord.GetField(FIELD_RX_VOICE_SIGNAL_TYPE) as IListField;
                IBoolField astroTalkgroupEnabled = personalitySelRecord.GetField(FIELD_ASTRO_TALKGROUP_ENABLED) as IBoolField;
                IRefField astroTalkgroupId = item.GetField(FIELD_ASTRO_TALKGROUP_ID) as IRefField;
                // The rule is reached only when the personality receives ASTRO or mixed voice, has
                // talkgroups enabled, and the chosen frequency option requests the dynamic
                // talkgroup.
                if (rxVoiceSignalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key
                    && astroTalkgroupEnabled.Value
                    && astroTalkgroupId.Value == CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281_Lov.ID_DYN.Key)
                {
                    IRefField refSystem = personalitySelRecord.GetField(FIELD_SYSTEM) as IRefField;
                    // A personality with no signaling ASTRO system cannot be tied to a DVRS
                    // system, so it passes.
                    if (refSystem.SelRecord == null)
                    {
                        return true;
                    }

                    IListField systemType = refSystem.SelRecord.GetField(FIELD_SYSTEM_TYPE) as IListField;
                    IBoolField enableDynRegroup = refSystem.SelRecord.GetField(FIELD_DYN_REGROUP_ENABLED) as IBoolField;
                    IRefField dynRegroupChannel = refSystem.SelRecord.GetField(FIELD_DYN_REGROUP_CHANNEL) as IRefField;
                    // The selection is rejected when the personality's system is a DVRS system
                    // with dynamic regrouping enabled and this channel is not that system's
                    // dynamic regrouping channel. The channel is matched by record reference, not
                    // by number.
                    if (systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key
                        && enableDynRegroup.Value
                        && dynRegroupChannel.SelRecord != self.Parent
                        && astroTalkgroupEnabled.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.ERR_CONSTRAINT_CHAN_DYNAMIC_REGROUPING_DVRS);
                        return false;
                    }
                }
            }
            return true;
        }

        #endregion
        #region ConFiregroundSectorIDIsValid
        /// <summary>
        /// Verify  if the selected FGSector ID is unique 
        /// </summary>
        /// <param name="self">Current Record Node</param>
        [HostNode("Valid", NodeNames.ZnChanCfgChannelsFiregroundSectorID_A33630)]
        [ReferSet(ReferSetName.Zones)]
        [ConsException(Source = ConsExceptionType.External)]
        public static bool ConFiregroundSectorIDIsValid(INode self)
        {
            #region Get parameters
            // The sector ID is read as a sibling of the host field. The host field and the sibling
            // are the same field, so this is the value being validated.
            IIntegerField fiSector = self.GetSibling(NodeNames.ZnChanCfgChannelsFiregroundSectorID_A33630) as IIntegerField;
            #endregion
           
            // Zero means no sector is assigned. Any number of channels may share zero, so it is
            // exempt from the uniqueness check.
            if (fiSector.Value == 0)
            {
                return true;
            }

            // Uniqueness is checked across every channel of every zone, not only within this zone.
            // The cost therefore grows with total channels times zones.
            foreach (IRecord zoneItem in self.GetRecSetOfTopLevel(ReferSetName.Zones))
            {
                foreach (IRecord channelItem in zoneItem.GetRecSetFromSelf(ReferSetName.LevelChannel))
                {
                    // The channel being validated is skipped by reference so that it is never
                    // compared with itself.
                    if (channelItem == self.Parent)
                    {
                        continue;
                    }
                    if ((channelItem.GetField(NodeNames.ZnChanCfgChannelsFiregroundSectorID_A33630) as IIntegerField).Value == fiSector.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.ERR_CONSTRAINT_CHAN_FIRE_GROUND_SECTOR_VALUE_REPEAT);
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region ConRSIAndNonRSIMutual

        /// <summary>
        /// Verify  if RSI Mode is Satisfied with RSI job aid True
        /// </summary>
        /// <param name="self">Current Field Node</param>
        /// <param name="item">Selected item</param>
        [HostNode("Valid_Record", NodeNames.ZnChanCfgChannelsPersonality_A8698)]
        [ReferSet(ReferSetName.Zones)]
        [ReferSet(ReferSetName.ASTROConvPersonality)]
        [ReferSet(ReferSetName.ConventionalSystem)]
        public static bool ConRSIAndNonRSIMutual(INode self, IRecord item)
        {
            const string FIELD_SYSTEM = NodeNames.CnvPerSignalingASTROSystem_A7498;
            #region Get parameters
            IListField readChannelType = self.GetSibling(NodeNames.ZnChanCfgChannelsChannelType_A22241) as IListField;
            IRecord intraTopSetRec = self.GetIntraTopSetRecord(ReferSetName.Zones);
            IListField ReadRSIMode = intraTopSetRec.GetField(NodeNames.ZoneChannelAssignmentRSIMode_A41831) as IListField;
            #endregion
            // If the personality sibling is not a reference field in this layout, the RSI rules
            // cannot be evaluated, so the check passes.
            if (!(self.GetSibling(NodeNames.ZnChanCfgChannelsPersonality_A8698) is IRefField))
            {
                return true;
            }

            if (readChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key) /* CNV Type*/
            {
                // Only ASTRO conventional personalities carry the RSI system feature. Other
                // personality sets pass on conventional channels.
                if (item.RecSet.Name != ReferSetName.ASTROConvPersonality)
                {
                    return true;
                }
                else
                {
                    IRefField refPerSystem = item.GetField(FIELD_SYSTEM) as IRefField;
                    // With RSI mode disabled, a personality whose signaling system has RSI set is
                    // refused, unless the zone is a dynamic zone.
                    if (ReadRSIMode.Value == ZoneChannelAssignmentRSIMode_A41831_Lov.ID_DISABLED.Key)
                    {
                        if (refPerSystem.SelRecord == null)
                            return true;
                        IBoolField isDynamicZone = intraTopSetRec.GetField(NodeNames.ZnChanCfgZoneDynamicZoneEnable_A41257) as IBoolField;
                        if ((refPerSystem.SelRecord.GetField(NodeNames.ConvConfigConvSystemFeatRSISys_A41838) as IBoolField).Value && !isDynamicZone.Value)
                        {
                            ///Error if RSI Mode is Disabled and Personality Feature RSI Job Aid is True and Dynamic Zone is FAlse.
                            self.SendInvalidError(CPSErrorCodes.ERR_CONSTRAINT_RSI_DISABLED);
                            return false;
                        }
                    }
                    else
                    {
                        // With any RSI mode other than disabled, the personality must have a
                        // signaling ASTRO system that has RSI set, and its receive voice signal
                        // type must be plain ASTRO. A missing system is its own error.
                        if (refPerSystem.SelRecord == null)
                        {
                            self.SendInvalidError(CPSErrorCodes.ERR_CONSTRAINT_RSI_NO_SIGNALING_ASTRO_SYSTEM);
                            return false;
                        }
                        IBoolField ispersonalityFeatRSISys = refPerSystem.SelRecord.GetField(NodeNames.ConvConfigConvSystemFeatRSISys_A41838) as IBoolField;
                        IListField RSignalType = item.GetField(NodeNames.CnvPerRxOptionsRxVoiceSignalType_A9044) as IListField;
                        if (!ispersonalityFeatRSISys.Value || RSignalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key)
                        {
                            self.SendInvalidError(CPSErrorCodes.ERR_CONSTRAINT_RSI_ENABLED);
                            return false;
                        }
                    }
                }
            }
            else
            {
                //TRK Type
                if (readChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key)
                {
                    // Trunking channels cannot be placed in a zone whose RSI mode is anything but
                    // disabled.
                    if (ReadRSIMode.Value != ZoneChannelAssignmentRSIMode_A41831_Lov.ID_DISABLED.Key)
                    {
                        self.SendInvalidError(CPSErrorCodes.ERR_CONSTRAINT_RSI_TRUNKING);
                        return false;
                    }
                }
            }
            return true;
        }

        #endregion       

        #region ConRSIAndNonRSIMutual_ZoneClone

        /// <summary>
        /// User can not set Signaling Relay Talkgroup when Zone Cloning Enable is True
        /// </summary>
        /// <param name="self">Current Field Node</param>
        /// <param name="item">Selected item</param>
        [HostNode("Valid_Record", NodeNames.ZnChanCfgChannelsPersonality_A8698)]
        [ReferSet(ReferSetName.Zones)]
        [ReferSet(ReferSetName.ConventionalSystem)]
        [ReferSet(ReferSetName.ASTROConvPersonality)]
        [ReferSet(ReferSetName.RadioWide)]
        [ProductCPVersion(Version = VersionConst.V16_00_00)]
        public static bool ConRSIAndNonRSIMutual_ZoneClone(INode self, IRecord cnvPersonality)
        {
            #region Get parameters
            IListField readChannelType = self.GetSibling(NodeNames.ZnChanCfgChannelsChannelType_A22241) as IListField;
            IRecord intraTopSetRec = self.GetIntraTopSetRecord(ReferSetName.Zones);
            #endregion
            if (readChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key) /* CNV Type*/
            {
                // If the zone has no cloning field, zone cloning is not supported by this radio
                // and the rule does not apply.
                IBoolField isCloneEnable = intraTopSetRec.GetField(NodeNames.ZnChanCfgZoneZoneCloningEnable_43119) as IBoolField;
                if (isCloneEnable == null)
                    return true;
                else
                {
                    // The relay check applies only to a non-cloning zone and to personality record
                    // numbers below 240.
                    if (!isCloneEnable.Value && cnvPersonality.RecNum < 240)
                    {
                        IRefField signalRelayTalkgroup = cnvPersonality.GetChild(NodeNames.CnvPerSignalingASTROSystem_A7498) as IRefField;
                        // The error is raised only when the personality's signaling ASTRO system
                        // is the first system record, record number 0, and radio-wide zone cloning
                        // is enabled.
                        if (signalRelayTalkgroup != null && signalRelayTalkgroup.SelRecord != null && signalRelayTalkgroup.SelRecord.RecNum == 0)
                        {
                            // Index 0 assumes the radio-wide set always holds one record. The null
                            // test after it does not guard against an empty set.
                            IRecord radioWideRecord = self.GetRecSetOfTopLevel(ReferSetName.RadioWide)[0];
                            if (radioWideRecord != null)
                            {
                                IBoolField isRadioWideClone = radioWideRecord.GetField(NodeNames.RadWideFeaturesZoneCloneEnable_43130) as IBoolField;
                                if (isRadioWideClone != null && isRadioWideClone.Value)
                                {
                                    self.SendInvalidError(CPSErrorCodes.ERR_CLONE_ENABLE_RELAY_ID);
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        #endregion

        #region ConZoneChannelsPersonalityEditable
        /// <summary>
        /// Check if  channel  personality  is editable if  a specified zone is cloned
        /// </summary>
        /// <param name="self">Current Field Node</param>    
        /// <returns> true if radio wide clone disable</returns>
        [HostNode("Editable", NodeNames.ZnChanCfgChannelsPersonality_A8698)]
        [ReferSet(ReferSetName.Zones)]
        [ProductCPVersion(Version = VersionConst.V16_00_00)]
        public static bool ConZoneChannelsPersonalityEditable(INode self)
        {
            // Three parents up from the personality field is the zone record that owns this
            // channel list. This path depends on the tree shape field to record to channel set to
            // zone.
            IBoolField isCloneEnable = self.Parent.Parent.Parent.GetField(NodeNames.ZnChanCfgZoneZoneCloningEnable_43119) as IBoolField;
            if (isCloneEnable == null)
                return true;
            else
            {
                // When the owning zone is cloning-enabled, its channel personalities are locked.
                if (isCloneEnable.Value)
                    return false;
                else
                    return true;
            }
        }
        #endregion

        #region ConZoneCloneEnableChannel_MAXNUM
        /// <summary>
        /// Set maxnum of the recordset for Channel
        /// </summary>
        /// <param name="self">Current Midified Recordset Node</param>
        /// <returns>MAXNUM</returns>
        [HostNode("MaxNum", NodeNames.RecSet)]
        [ReferSet(ReferSetName.LevelChannel)]
        [ReferSet(ReferSetName.Zones)]
        [ProductCPVersion(Version = VersionConst.V16_00_00)]
        public static int ConZoneCloneEnableChannel_MAXNUM(INode self)
        {
            IRecSet channelRecordSet = self as IRecSet;

            // The parent of the channel record set is the zone record. A cloning-enabled zone gets
            // a fixed channel count because both the maximum and the minimum return the same
            // capacity.
            IBoolField boolCloneEnable = (channelRecordSet.Parent as IRecord).GetField(NodeNames.ZnChanCfgZoneZoneCloningEnable_43119) as IBoolField;
            if ((boolCloneEnable != null) && (boolCloneEnable.Value))
            {
                return CloneEnableConst.ZONE_CLONE_ENABLED_CAPACITY;
            }
            else
            {
                // Without cloning, or with no cloning field, the set keeps the limits it was
                // defined with.
                return channelRecordSet.MaxNumOriginal;
            }
        }
        #endregion

        #region ConZoneCloneEnableChannel_MINNUM
        /// <summary>
        /// Set minnum of the recordset for Channel
        /// </summary>
        /// <param name="self">Current Midified Recordset Node</param>
        /// <returns>MINNUM</returns>
        [HostNode("MinNum", NodeNames.RecSet)]
        [ReferSet(ReferSetName.LevelChannel)]
        [ReferSet(ReferSetName.Zones)]
        [ProductCPVersion(Version = VersionConst.V16_00_00)]
        public static int ConZoneCloneEnableChannel_MINNUM(INode self)
        {
            IRecSet channelRecordSet = self as IRecSet;

            IBoolField boolCloneEnable = (channelRecordSet.Parent as IRecord).GetField(NodeNames.ZnChanCfgZoneZoneCloningEnable_43119) as IBoolField;
            if ((boolCloneEnable != null) && (boolCloneEnable.Value))
            {
                // Returning the same capacity as ConZoneCloneEnableChannel_MAXNUM pins a cloning
                // zone to exactly that many channels.
                return CloneEnableConst.ZONE_CLONE_ENABLED_CAPACITY;
            }
            else
            {
                return channelRecordSet.MinNumOriginal;
            }
        }
        #endregion

        #region ConZoneCloneEnableChannel_MOVEABLE
        /// <summary>
        /// Set Record set's MoveAble Property
        /// </summary>
        /// <param name="self">Current RecordSet Node</param>
        /// <returns></returns>
        [HostNode("MoveUp", NodeNames.RecSet)]
        [HostNode("MoveDown", NodeNames.RecSet)]
        [ReferSet(ReferSetName.LevelChannel)]
        [ReferSet(ReferSetName.Zones)]
        [ProductCPVersion(Version = VersionConst.V16_00_00)]
        public static bool ConZoneCloneEnableChannel_MOVEABLE(INode self, IRecord record)
        {
            // Channels in a cloning-enabled zone cannot be reordered, so their positions stay
            // fixed.
            IBoolField boolCloneEnable = ((self as IRecSet).Parent as IRecord).GetField(NodeNames.ZnChanCfgZoneZoneCloningEnable_43119) as IBoolField;
            if ((boolCloneEnable != null) && (boolCloneEnable.Value))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region ConValidateChanTextLength
        /// <summary>
        /// Determine the maximum length of the channel text
        /// </summary>
        /// <param name="self">Current node</param>
        /// <returns>Channel Text size</returns>
        [HostNode("MaxLength", NodeNames.ZnChanCfgChannelsChannelName_A7659)]
        [ReferSet(ReferSetName.Display)]
        public static int ConValidateChanTextLength(INode self)
        {
            // The channel name limit follows the radio-wide display setting. The Display set is
            // assumed to hold at least one record.
            return (self.GetRecSetOfTopLevel(ReferSetName.Display)[0].GetChild(NodeNames.DispMenuGeneralChannelTextSize_A7663) as IIntegerField).Value;
        }
        #endregion

        #region ConDynamicZoneEnableValue
        /// <summary>
        /// Will set the number of records that the dynamic zone can scroll in total. 1,16
        /// </summary>
        /// <param name="self">Current Field Node</param>
        /// <param name="trigger">The field gets triggered</param>
        [HostNode("ActiveValueSetter", NodeNames.RecSet)]
        [Trigger(SetName = ReferSetName.Zones, FieldName = NodeNames.ZnChanCfgZoneDynamicZoneEnable_A41257)]
        [ReferSet(ReferSetName.Zones)]
        public static void ConDynamicZoneEnableValue(INode self, INode trigger)
        {
            // A dynamic zone always holds exactly 16 channels. Turning the feature off collapses
            // the zone back to a single channel.
            const int QNTY = 16;
            IRecSet recSet = self as IRecSet;
            if ((recSet.Parent.GetChild(NodeNames.ZnChanCfgZoneDynamicZoneEnable_A41257) as IBoolField).Value)
            {
                // All records except the first are dropped before new records are appended, so the
                // set never holds more than QNTY plus one at once.
                int totalNum = recSet.TotalNum;
                if (totalNum > 1)
                {
                   // The first record is kept during the append, presumably so the set is never
                   // empty. The check after the append then removes it.
                   recSet.DelRecords(1, totalNum - 1);
                }
                recSet.AppendRecordsWiChildSet(QNTY);
                // Once 16 fresh records exist alongside the kept one, the old first record is
                // deleted. This leaves exactly 16 new records, for example 1 plus 16 minus 1
                // equals 16.
                if (recSet.TotalNum >= QNTY + 1)
                {
                    recSet.DelRecords(0, 1);                   
                }
                // Every dynamic slot starts blank, with a single-space name, and inactive. The
                // inactive flag lets ConIsCnvFreqOptValid skip them.
                foreach (IRecord record in recSet)
                {
                    (record.GetChild(NodeNames.ZnChanCfgChannelsChannelName_A7659) as IStrField).Value = " ";
                    (record.GetChild(NodeNames.ChannelsActiveChannel) as IBoolField).Value = false;
                }             
            }
            else
            {
                // The same keep-one, append, then delete pattern is used here, so the single
                // remaining channel is a freshly created record.
                int totalNum = recSet.TotalNum;
                if (totalNum > 1)
                {
                    recSet.DelRecords(1, totalNum - 1);
                }
                recSet.AppendRecordsWiChildSet(1);
                if (recSet.TotalNum >= 2)
                {
                    recSet.DelRecords(0, 1);
                }
            }
        }
        #endregion

        #region ConTalkgroupSelectionIsValid

        /// <summary>
        /// Verify whether ASTRO talkgroup or conventional talkgroup is selected 
        /// if user selected personalities on the channel. 
        /// In SFE1.1, rule #17,18 in requested talkgroup pulldown 
        /// If there is a conventional zone channel: 
        /// 1. Require personality and Annoucement selection in RSS 
        ///     a. Error if attempting to save a conventional channel without a personality selected in a conventional zone 
        ///     b. Error if attempting to save a conventional channel without an annoucement selected in a conventional zone 
        /// 2. If the site is operating a conventional system, users can only select conventional zones that have a conventional personality 
        /// </summary>
        /// <param name="self">Current Field Node</param>
        /// <param name="item">filter item's value</param>
        ///        
        [HostNode("Valid_PrependValue", NodeNames.ZnChanCfgChannelsTalkgroup_A9276)]
        [ReferSet(ReferSetName.ASTROConvPersonality, Optional = true)]
        [ReferSet(ReferSetName.ASTRO25TrunkingPersonality, Optional = true)]
        [ReferSet(ReferSetName.CommonTypeIITrunkingPersonality, Optional = true)]
        public static bool ConTalkgroupSelectionIsValid(INode self, string item)
        {
            // This is the non-dynamic-regrouping variant. The ATG choice additionally requires an
            // announcement group, and the dynamic choice requires that transmit mode is not
            // TGAG-disabled.
            IListField listChannelType = self.GetSibling(NodeNames.ZnChanCfgChannelsChannelType_A22241) as IListField;
            if (listChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
            {
                return true;
            }

            IRefField refPersonality = self.GetSibling(NodeNames.ZnChanCfgChannelsPersonality_A8698) as IRefField;
            IRecord personalitySelRecord = refPersonality.SelRecord;
            if (personalitySelRecord == null || refPersonality.CurReferSetType == ReferSetName.ASTROConvPersonality)
            {
                return true;
            }

            if (item == ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_ATG.Key)
            {
                // An ASTRO talkgroup is accepted only if the trunking personality has a real
                // announcement group. That helper raises its own error.
                return AnnoucementGroupCannotBeNone(self, personalitySelRecord);
            }

            if (item == ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_DYN.Key)
            {
                if (!TransimitModeCannotBeDisabled(personalitySelRecord))
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_CONSTRAINT_TRANSMIT_DISABLED);
                    return false;
                }
                return true;
            }

            // This uses a different error code from the _DYN variant for the same fall-through
            // case.
            self.SendInvalidError(CPSErrorCodes.ERR_CONSTRAINT_INTERNAL_PROPERTY);
            return false;
        }

        #endregion

        #region Max length for channel Top Display Text
        /// <summary>
        /// Determine the maximum length of the channel Top Display Text
        /// </summary>
        /// <param name="self">Current node</param>
        /// <returns>size</returns>
        [HostNode("MaxLength", NodeNames.ZnChanCfgChannelsTopDisplayChannel_A19774)]
        [ReferSet(ReferSetName.Display)]
        public static int ConTopChannelTextSize(INode self)
        {
            // The top display text limit comes from the first Display record, just as the channel
            // name limit does.
            return (self.GetRecSetOfTopLevel(ReferSetName.Display)[0].GetChild(NodeNames.DispMenuTopChannelTextSize_A19504) as IIntegerField).Value;
        }
        #endregion

        #region SetConConventionalFreqOptionDefaultValue
        /// <summary>
        /// Set default value for Conventional Freq Option
        /// </summary>
        /// <param name="self">Current Field Node</param>
        /// <returns>Returned Current field's default value</returns>
        [HostNode("Default", NodeNames.ZnChanCfgChannelsConventionalChannelReference_A20560)]
            [ReferSet(ReferSetName.ConventionalFreqOptions, Optional = true)]
        public static string ConConventionalFreqOptionDefaultValue(INode self)
        {
            IListField listChannelType = self.GetSibling(NodeNames.ZnChanCfgChannelsChannelType_A22241) as IListField;

            if (listChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
            {
                // Reference keys are offset by the number of prepended entries. With 2 prepended
                // entries and a first available record number of 0, the default key is "2".
                if (( self as IRefField).RefSetAvailable && (self as IRefField).AllAvailableRecords.Count > 0)
                {
                    //return the first predefined record
                    return ((self as IRefField).AllAvailableRecords[0].RecNum + (self as IRefField).PrependKeyValueList.Count).ToString(CultureInfo.InvariantCulture);
                }
            }
            else if (listChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key)
            {
                //set the default key.
                return ZnChanCfgChannelsConventionalChannelReference_A20560_Lov.ID_DISABLED.Key;
            }
            // When neither branch yields a key, for example a conventional channel with no
            // frequency options available, this sentinel marks that no valid selection exists.
            return BLElementsConst.NoValidSelection.Key; 
        }
        #endregion

        #region SetConConTalkgroupDefaultValue
        /// <summary>
        /// Set default value for Trunking talk group
        /// </summary>
        /// <param name="self">Current Field Node</param>
        /// <returns>Returned Current field's default value</returns>
        [HostNode("Default", NodeNames.ZnChanCfgChannelsTalkgroup_A9276)]
            [ReferSet(ReferSetName.ASTRO25TrunkingTalkgroup, Optional = true)]
            [ReferSet(ReferSetName.CommonTypeIITrunkingTalkgroup, Optional = true)]
        public static string SetTrunkingTalkgroupDefaultValue(INode self)
        {
            //set the default value according to the value of the channel type.
            IListField listChannelType = self.GetSibling(NodeNames.ZnChanCfgChannelsChannelType_A22241) as IListField;
            // Conventional channels have no trunking talkgroup, so the default is the disabled
            // entry.
            if (listChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
            {
                //set the default value is 'TG Disabled'
                return ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_DISABLED.Key;
            }
            else if (listChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key
                     && (self as IRefField).RefSetAvailable && (self as IRefField).AllAvailableRecords.Count > 0)
            {
                // The same rule applies here: record number plus prepended count gives the key of
                // the first available talkgroup.
                return ((self as IRefField).AllAvailableRecords[0].RecNum + (self as IRefField).PrependKeyValueList.Count).ToString(CultureInfo.InvariantCulture);
            }
            return BLElementsConst.NoValidSelection.Key;
        }
        #endregion

        #region ConFiregroundSectorIDIsEditability
        /// <summary>
        /// Make the Fire Ground Reference Sector editable if the system isn't PAR.
        /// </summary>
        /// <param name="self"> Current Node </param>
        /// <returns> true if editable false if not editable </returns>
        [HostNode("Editable", NodeNames.ZnChanCfgChannelsFiregroundSectorID_A33630)]
        [ReferSet(ReferSetName.ASTROConvPersonality, Optional = true)]
        public static bool ConFiregroundSectorIDIsEditability(INode self)
        {
            // A sector ID is editable on conventional channels whose ASTRO conventional
            // personality uses personnel accountability incident signaling.
            if ((self.GetSibling(NodeNames.ZnChanCfgChannelsChannelType_A22241) as IListField).Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
            {
                IRefField personality = self.GetSibling(NodeNames.ZnChanCfgChannelsPersonality_A8698) as IRefField;
                if (personality.SelRecord != null && personality.CurReferSetType == ReferSetName.ASTROConvPersonality
                && (personality.SelRecord.GetField(NodeNames.ConPerFeatureIncidentSignalingType_A41507) as IListField).Value
                == ConPerFeatureIncidentSignalingType_A41507_Lov.ID_PERSONNELACCOUNTABILITY.Key)
                {
                    return true;
                }
            }
            // In every other case the field stays editable only while it holds a non-zero value,
            // so that a stray value can still be cleared. The helper also posts an error on that
            // path.
            return !DoesValueMatchValueSetter_FiregroundSectorID(self);
        }
        #endregion

        #region ConFiregroundSectorIDValue
        /// <summary>
        /// Test if the Fire Ground Reference Sector Value matches the Value Setter's test.
        /// </summary>
        /// <param name="self"> Current Node </param>
        /// <returns> true if matches false if it doesn't match </returns>
        [HostNode("Valid", NodeNames.ZnChanCfgChannelsFiregroundSectorID_A33630)]
        [ReferSet(ReferSetName.ASTROConvPersonality)]
        public static bool ConFiregroundSectorIDValue(INode self)
        {
            return DoesValueMatchValueSetter_FiregroundSectorID(self);
        }
        #endregion

        #region ConRSIModeIsDisabled
        [HostNode("Applicable", NodeNames.ChannelAnnouncementID_A20175)]
        [ReferSet(ReferSetName.Zones)]
        public static bool ConRSIModeIsDisabled(INode self)
        {
            // Get Parameter
            IListField IsDisable = self.GetIntraTopSetRecord(ReferSetName.Zones).GetField(NodeNames.ZoneChannelAssignmentRSIMode_A41831) as IListField;

            // The announcement column is applicable only when the zone's RSI mode is disabled.
            return (IsDisable.Value == ZoneChannelAssignmentRSIMode_A41831_Lov.ID_DISABLED.Key);
        }

        #endregion

        /// <summary>
        /// Checks whether or not the Fire Ground Reference Sector Value matches the Value Setter's test.
        /// </summary>
        /// <param name="self"> Current Node </param>
        /// <returns> true if matches false if it doesn't match </returns>
        private static bool DoesValueMatchValueSetter_FiregroundSectorID(INode self)
        {
            IListField channelType = self.GetSibling(NodeNames.ZnChanCfgChannelsChannelType_A22241) as IListField;
            IIntegerField FGReferenceSector = self as IIntegerField;
            if (channelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
            {
                IRefField personality = self.GetSibling(NodeNames.ZnChanCfgChannelsPersonality_A8698) as IRefField;
                if (personality.SelRecord != null && personality.CurReferSetType == ReferSetName.ASTROConvPersonality
                    && (personality.SelRecord.GetField(NodeNames.ConPerFeatureIncidentSignalingType_A41507) as IListField).Value
                    == ConPerFeatureIncidentSignalingType_A41507_Lov.ID_PERSONNELACCOUNTABILITY.Key)
                {
                    return true;
                }
            }
            // Outside personnel-accountability channels, the only valid sector ID is 0.
            if (FGReferenceSector.Value != 0)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_CONSTRAINT_CHAN_FIRE_GROUND_SECTOR_VALUE);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Check if the TGAG option is enabled, if so disable the transmit mode.
        /// </summary>
        /// <param name="personalitySelRecord">The personalitySelRecord Record</param>
        /// <returns> true if only if tga are enabled </returns>
        private static bool TransimitModeCannotBeDisabled(IRecord personalitySelRecord)
        {
            // The same field name is passed for both personality kinds, so the lookup depends only
            // on which personality set the record belongs to.
            IListField field = ConstraintUtility.GetTrunkingPersonalityField(personalitySelRecord, NodeNames.TrkPerGeneralDisableTransmitMode_A41742, NodeNames.TrkPerGeneralDisableTransmitMode_A41742) as IListField;
            // A personality without this field does not restrict the dynamic talkgroup.
            if (field == null) { return true; }
            // Only the TGAG-disabled transmit mode blocks the dynamic talkgroup. Every other value
            // allows it.
            if (field.Value == TrkPerGeneralDisableTransmitMode_A41742_Lov.ID_TGAGDISABLED.Key)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Check if the TGAG options is None, warn the user if it is.
        /// </summary>
        /// <param name="self">The Channel Node</param>
        /// <param name="personalitySelRecord">The personalitySelRecord Record</param>
        /// <returns> true if tga are enabled</returns>
        private static bool AnnoucementGroupCannotBeNone(INode self, IRecord personalitySelRecord)
        {
            IIntegerField field = ConstraintUtility.GetTrunkingPersonalityField(personalitySelRecord, NodeNames.TrkPerAnnouncementGroupAnnouncementGroup_A7444, NodeNames.TrkPerAnnouncementGroupAnnouncementGroup_A7444) as IIntegerField;
            if (field == null) { return true; }
            // The "none" announcement group value differs by personality set: 4095 for Type II and
            // 0 for the others.
            if (personalitySelRecord.RecSet.Name == ReferSetName.CommonTypeIITrunkingPersonality)
            {
                if (field.Value != 4095)
                {
                    return true;
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_CONSTRAINT_ANNOUNCEMENT_GROUP_PERSONALITY);
                    return false;
                }
            }
            else 
            {
                if (field.Value != 0)
                {
                    return true;
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_CONSTRAINT_ANNOUNCEMENT_GROUP_PERSONALITY);
                    return false;
                }
            }
        }

        /// <summary>
        /// Check if the channel is a dynamic regrouping channel
        /// </summary>
        /// <param name="channelRecord">The channelRecord Record</param>
        /// <param name="personalitySelRecord">The personalitySelRecord Record</param>
        /// <returns> true if it is</returns>
        private static bool DynamicRegroupingChannelMustMatch(IRecord channelRecord, IRecord personalitySelRecord)
        {
            IRefField refField = ConstraintUtility.GetTrunkingPersonalityField(personalitySelRecord, NodeNames.TrkPerGeneralSystem_A9237, NodeNames.TrkPerGeneralSystem_A9237) as IRefField;
            // Each missing link is treated as no constraint: no system field, no selected system,
            // no feature field, or no channel field.
            if (refField == null) { return true; }
            IRecord trkSystem = refField.SelRecord;
            if (trkSystem == null) { return true; }
            IBoolField boolField = GetTrkSystemField(trkSystem, NodeNames.TrkSysFeaturesDynamicRegroupingEnable_A7969, NodeNames.TrkSysFeaturesDynamicRegroupingEnable_A7969) as IBoolField;
            if (boolField == null) { return true; }
            IRefField trkSysChannel = GetTrkSystemField(trkSystem, NodeNames.TrkSysFeaturesChannel_A7647, NodeNames.TrkSysFeaturesChannel_A7647) as IRefField;
            if (trkSysChannel == null) { return true; }
            // This passes only when the system has dynamic regrouping enabled and names exactly
            // this channel record. With regrouping disabled, the dynamic choice is rejected.
            if (boolField.Value && trkSysChannel.SelRecord != null && trkSysChannel.SelRecord == channelRecord) { return true; }
            return false;
        }


        /// <summary>
        /// Return the field that is in the current recordset.
        /// </summary>
        /// <param name="trkSys">The Trunking Sytem Record</param>
        /// <param name="astro25FieldName">The astro25 field Name</param>
        /// <param name="typeIIFieldName">The typeII field Name</param>
        /// <returns>The field</returns>
        private static IField GetTrkSystemField(IRecord trkSys, string astro25FieldName, string typeIIFieldName)
        {
            if (trkSys.RecSet.Name == ReferSetName.ASTRO25TrunkingSystem)
            {
                return trkSys.GetField(astro25FieldName);
            }
            else if (trkSys.RecSet.Name == ReferSetName.CommonTypeIITrunkingSystem)
            {
                return trkSys.GetField(typeIIFieldName);
            }
            // A system from any other set returns null, and callers treat null as no constraint.
            return null;
        }

        #region ResetDefaultValueForChannelPersonality
        /// <summary>
        /// Sets up a default record to the channel personality.
        /// </summary>
        /// <param name="self">Current Node</param>
        /// <returns>Record to be set for default value to Channel Personality.</returns>
        [HostNode("Default", NodeNames.ZnChanCfgChannelsPersonality_A8698)]
        [ReferSet(ReferSetName.ASTROConvPersonality)]
        [ReferSet(ReferSetName.Zones)]
        [ConsException(Source = ConsExceptionType.External)]
        public static string ResetDefaultValueForChannelPersonality(INode self)
        {
            //Get Cloning Enable value and if the radio is an FLEX ASTRO 16 subscriber
            IBoolField isCloneEnable = self.Parent.Parent.Parent.GetChild(NodeNames.ZnChanCfgZoneZoneCloningEnable_43119) as IBoolField;

            //For ASTRO 10 radios
            if (isCloneEnable == null)
            {
                // Radios with no zone cloning field keep the original default.
                return (self as IRefField).DefaultOriginal;
            }

            // Four parents up from the personality field is the zone record set.
            IRecSet zoneRecSet = self.Parent.Parent.Parent.Parent as IRecSet;
            int numClonedZones = 0;
            // Find out the number of cloned-enabled zones
            foreach (IRecord zoneRecord in zoneRecSet)
            {
                // This counts only the leading run of cloning-enabled zones. It stops at the first
                // zone without cloning, so cloned zones are assumed to come first in the set.
                if (!((zoneRecord.GetField(NodeNames.ZnChanCfgZoneZoneCloningEnable_43119)) as IBoolField).Value)
                {
                    break;
                }
                numClonedZones++;
            }
            // If there is no clone enabled zone support, set the default max index. 
            if (numClonedZones == 0)
            {
                // With no cloned zones at the front, there is no reserved block to skip.
                return (self as IRefField).DefaultOriginal;
            }
            // Clone Enable is false. Set the default to the 1st channel for not cross-assigning to the channels beyond the zone
            if (!isCloneEnable.Value && (self as IRefField).RefSetAvailable && (self as IRefField).AllAvailableRecords.Count > numClonedZones * Constraints.Utility.CloneEnableConst.ZONE_CLONE_ENABLED_CAPACITY)
            {
                //return the first channel record
                return ((self as IRefField).AllAvailableRecords[numClonedZones * Constraints.Utility.CloneEnableConst.ZONE_CLONE_ENABLED_CAPACITY].RecNum + (self as IRefField).PrependKeyValueList.Count).ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                return (self as IRefField).DefaultOriginal;
            }
        }
        #endregion

        #region ConTopLightColorApplicable
        /// <summary>
        /// Allow changing the Top Light Color if the specified record mets criteria
        /// </summary>
        /// <param name="self">Current node</param>
        /// <returns>Visibility of Top Light Color Field</returns>
        [HostNode("Applicable", NodeNames.ZnChanCfgTopLightColor_A43173)]
        [ReferSet(ReferSetName.RadioProfiles)]
        [ReferSet(ReferSetName.Display)]
        [ReferSet(ReferSetName.LevelChannel)]
        [ProductCPVersion(Version = VersionConst.V16_00_00)]
        public static bool ConTopLightColorApplicable(INode self)
        {
            // Top light color is per channel only when the display setting turns it on. Otherwise
            // the column is never applicable.
            IBoolField PerChannel = self.GetRecSetOfTopLevel(ReferSetName.Display)[0].GetChild(NodeNames.DisplMenuAdvancedTopLightColorPerChannel_A43171) as IBoolField;
            #region For per channel only
            if (PerChannel.Value)
            {
                IRefField radioProfile = self.GetSibling(NodeNames.ZnChanCfgChannelsRadioProfileCompositeItemNameID_A20192) as IRefField;
                // The last-selected profile is not known at programming time, so the color stays
                // editable.
                if (radioProfile.Value == ZnChanCfgChannelsRadioProfileCompositeItemNameID_A20192_Lov.ID_LASTSELECTED.Key)
                {
                    return true;
                }
                if (radioProfile.SelRecord != null)
                {
                    IBoolField BoolNVG = radioProfile.SelRecord.GetField(NodeNames.RadProfNVGEnable_A41615) as IBoolField;
                    IBoolField BoolLedallOff = radioProfile.SelRecord.GetField(NodeNames.RadProfGeneralDisableLights_A7866) as IBoolField;
                    // The color has no effect if the profile enables NVG or turns all lights off.
                    if (BoolNVG.Value || BoolLedallOff.Value)
                    {
                        return false;
                    }
                    return true;
                }
            }
            #endregion
            // A per-channel setup with no profile selected also ends up here as not applicable.
            return false;
        }

        /// <summary>
        /// Return true if Dynamic Zone Enable is unchecked. 
        /// </summary>
        /// <param name="self">Current node</param>
        ///<returns> if Dynamic Zone Enable is unchecked </returns>
        [HostNode("Visible", NodeNames.ZnChanCfgTopLightColor_A43173)]
        [ReferSet(ReferSetName.Zones)]
        [ProductCPVersion(Version = VersionConst.V16_00_00)]
        public static bool ConIsDynamicZoneEnableUnChecked(INode self)
        {
            // The top light color column is hidden on channels of a dynamic zone. Three parents up
            // is the zone record.
            if ((self.Parent.Parent.Parent.GetChild(NodeNames.ZnChanCfgZoneDynamicZoneEnable_A41257) as IBoolField).Value)
            { return false; }
            else
            { return true; }
        }
        #endregion

        #region conChannelAnnouncementVoiceCommandConfusability_PreCheck
        /// <summary>
        /// This constraint returns true / false based on whether or not the specified VoiceCommandValue is Confused with 
        /// other values or not. If the Value is confused then the UI throws an error also. 
        /// </summary>
        /// <param name="self">current node: ChannelAnnouncementVoiceCommand</param>
        /// <param name="value">The new value which we should be checking Confusability against</param>
        /// <returns>True if the the Value does not get confused with other </returns>
        [HostNode("PreCheck4SetValue", NodeNames.ChannelAnnouncementVoiceCommand)]
        [ProductCPVersion(Product = ProductFamily.Flex, Version = VersionConst.V20_00_00)]
        [ReferSet(ReferSetName.VoiceAnnouncementWide)]
        public static bool conChannelAnnouncementVoiceCommandConfusability_PreCheck(INode self, string value)
        {
            // The check runs only while editing with constraints active. Outside that, the value
            // is accepted and no TTS event is raised.
            bool output = true;
            bool ttsAvailable = false;

            if (self.Document.IsEditMode && !self.Document.IsConstraintSuspended)
            {
                // The home phrase is reserved and can never be used as a channel voice command, in
                // any letter case.
                if (String.Equals(value, Resources.ID_HOME, StringComparison.CurrentCultureIgnoreCase))
                {
                    self.PostVolatileMessageWithParams(MessageLevel.MsgError, CPSErrorCodes.ERR_CONTEXT_HOME_VA_VALUE);
                    return false;
                }

                // Setting the same text again, ignoring case, changes nothing, so it skips both
                // the confusability check and the TTS update.
                if (String.Equals(value, ((self as IStrField)).Value, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }

                List<string> allTTSStrings = new List<string>();
                IRecSet voiceCommandRecordSet = self.RecSet;
                // Blank values skip the confusability check but still go through the TTS sync
                // below. This is how a phrase is removed.
                if (!String.IsNullOrWhiteSpace(value))
                {
                    //collect all the voiceCommandStrings
                    foreach (IRecord voiceCommandItem in voiceCommandRecordSet)
                    {
                        //get the channelAnnouncementField
                        IStrField nodeVoiceCommandValue = voiceCommandItem.GetField(NodeNames.ChannelAnnouncementVoiceCommand) as IStrField;
                        // The list holds one entry per non-empty command. Duplicates are kept, so
                        // Remove below takes out only one copy of the old value.
                        if (!String.IsNullOrEmpty(nodeVoiceCommandValue.Value))
                        {
                            allTTSStrings.Add(nodeVoiceCommandValue.Value.Trim());
                        }
                    }
                    //remove the old value and add the new value. This is because though we are setting the pre-value,
                    // but we are still calling the confusability check. If we don't do this then, the results will not be accurate
                    // since we would be comparing to self value also.
                    allTTSStrings.Remove(((self as IStrField)).Value.Trim());
                    // After replacing the old value with the new one, the list is the set of
                    // phrases that would exist if the edit were accepted.
                    allTTSStrings.Add(value.Trim());

                    // A single phrase has nothing to be confused with.
                    if (allTTSStrings.Count > 1)
                    {
                        List<string> ttstagsConfused = new List<string>();
                        try
                        {
                            //getConfusedWithFunctionality 
                            ttstagsConfused = CalculateConfusability(value, allTTSStrings);
                            // Any phrase too close to the new one blocks the edit. The confused
                            // phrases become the message parameters.
                            if (ttstagsConfused.Count > 0)
                            {
                                string[] parameters = ttstagsConfused.ToArray();
                                self.PostVolatileMessageWithParams(MessageLevel.MsgError, CPSErrorCodes.ERR_VOICE_COMMAND_CONFUSABILITY, parameters);
                                output = false;
                            }
                        }
                        catch
                        {
                            // A failure inside the confusability engine also blocks the edit, with
                            // a generic validation error.
                            self.PostVolatileMessageWithParams(MessageLevel.MsgError, CPSErrorCodes.ERR_VOICECOMMAND_VALIDATION);
                            output = false;
                        }
                    }
                }

                if (output)
                {
                    IStrField TTSValueField = self as IStrField;
                    bool TTSItemAlreadyExist = false;
                    // The TTS data list lives in the first record of the radio-wide voice
                    // announcement set.
                    IRecSet vaTTSRecordSet = (self.Parent as IRecord).GetRecSetOfTopLevel(ReferSetName.VoiceAnnouncementWide)[0].GetChild(NodeNames.VoiceCommandTTSDataList) as IRecSet;
                    IRecord ttsTagExists = null;
                    
                    foreach (IRecord ttsTagItem in vaTTSRecordSet)
                    {
                        IStrField ttsNameField = ttsTagItem.GetField(NodeNames.TTSVoiceAnnouncementFilename) as IStrField;
                        // The match is case-sensitive and uses the trimmed current value. The tag
                        // for the outgoing phrase is removed before the event fires, so this path
                        // owns its deletion.
                        if (ttsNameField.Value == TTSValueField.Value.Trim())
                        {
                            ttsTagExists = ttsTagItem;
                            break;
                        }
                    }
                    if (ttsTagExists != null)
                    {
                        vaTTSRecordSet.DelRecord(ttsTagExists);
                        TTSItemAlreadyExist = true;
                    }
                    // The announcement field that pairs with this voice command is found by name,
                    // through the utility mapping.
                    string taglist = ASTRO.RadioFeatures.Constraints.Utility.ConstraintUtility.GetVARecsetForTTSField(self.Name);

                    IRefField channelAnnouncementValue = self.GetSibling(taglist) as IRefField;
                    if (channelAnnouncementValue != null && channelAnnouncementValue.Value == ChannelAnnouncementID_A20175_Lov.ID_TTS.Key)
                    {
                        ttsAvailable = true;
                    }
                    TtsVaAppEventArgs voiceCommandEvent = new TtsVaAppEventArgs();
                    voiceCommandEvent.FieldInternalValue = TTSValueField.Value.Trim();
                    voiceCommandEvent.FieldFullPath = self.FullRelPath;

                    // This branch adds a phrase, going from an empty current value to a non-empty
                    // new one.
                    if (ttsAvailable && String.IsNullOrWhiteSpace(TTSValueField.Value.Trim()) && !String.IsNullOrWhiteSpace(value.Trim()))
                    {
                        voiceCommandEvent.IsAddingPhrase = true;
                        voiceCommandEvent.TtsPhrase = value.Trim();
                    }
                    else if (ttsAvailable && !String.IsNullOrWhiteSpace(TTSValueField.Value.Trim()) && String.IsNullOrWhiteSpace(value.Trim()))
                    {
                        // When clearing a phrase, a delete is requested only if a stored tag was
                        // actually found and removed above.
                        if (TTSItemAlreadyExist)
                        {
                            voiceCommandEvent.IsDeletingPhrase = true;
                        }
                        voiceCommandEvent.TtsPhrase = value.Trim();
                    }
                    else if (ttsAvailable && !String.IsNullOrWhiteSpace(TTSValueField.Value.Trim()) && !String.IsNullOrWhiteSpace(value.Trim()))
                    {
                        // Changing one phrase to another is sent as both a delete and an add.
                        voiceCommandEvent.IsDeletingPhrase = true;
                        voiceCommandEvent.IsAddingPhrase = true;
                        voiceCommandEvent.TtsPhrase = value.Trim();
                    }

                    // The edit is refused unless the event handler reports that the TTS package
                    // was created. This applies even when no flag was set, for example when the
                    // announcement is not TTS.
                    TtsVaAppEventNotifier.Instance.OnVAPackageCreated(voiceCommandEvent);

                    if (!voiceCommandEvent.TtsPackageCreated)
                    {
                        output = false;
                    }
                }
            }
            return output;
        }

        public static List<string> CalculateConfusability(string value, List<string> TTSValues)
        {
            Clarity clarity = new Clarity();
            // The confusability threshold is 99. A phrase is reported according to how the engine
            // compares its score with this value.
            ulong threshHold = 99;
            List<string> confusedWith = new List<string>();
            try
            {
                /*Clarity getConfusedWithFunctionality*/
                confusedWith = clarity.compare(TTSValues.ToArray()).getConfusedWith(value, threshHold);
            }
            catch
            {
                // The exception is rethrown unchanged so that callers show a validation error. The
                // finally block still releases the engine.
                throw;
            }
            finally
            {
                clarity.Dispose();
            }

            return confusedWith;
        }

        #endregion

        #region ConSetTTSVAValueSetter
        [HostNode("ActiveValueSetter", NodeNames.Record)]
        [Trigger(SetName = ReferSetName.LevelChannel, FieldName = NodeNames.ChannelAnnouncementVoiceCommand)]
        [Trigger(SetName = ReferSetName.LevelChannel, FieldName = NodeNames.ChannelAnnouncementID_A20175)]
        [ReferSet(ReferSetName.VoiceAnnouncementWide)]
        [ProductCPVersion(Product = ProductFamily.Flex, Version = VersionConst.V20_00_00)]
        public static void ConSetTTSVAValueSetter(INode self, INode trigger)
        {
            if (self.Document.IsEditMode)
            {
                bool output = true;
                bool ttsAvailable = false;
                bool TTSItemAlreadyExist = false;
                IStrField TTSValueField = null;

                // When the announcement type changes, the matching voice command field is resolved
                // through the reverse mapping from the announcement field.
                if (trigger?.Name == NodeNames.ChannelAnnouncementID_A20175)
                {
                    string taglist = ConstraintUtility.GetTTSFieldForVARecset(trigger.Name);
                    TTSValueField = trigger.GetSibling(taglist) as IStrField;

                    IRefField channelAnnouncementValue = trigger as IRefField;
                    if (channelAnnouncementValue != null)
                    {
                        if (channelAnnouncementValue.Value == ChannelAnnouncementID_A20175_Lov.ID_TTS.Key)
                        {
                            ttsAvailable = true;
                        }
                        else if (channelAnnouncementValue.CurReferSetType == NodeNames.VoiceCommandTTSDataList)
                        {
                            return;
                        }
                    }
                }
                else if (trigger?.Name == NodeNames.ChannelAnnouncementVoiceCommand)
                {
                    TTSValueField = trigger as IStrField;
                    // A blank voice command never counts as TTS available, so on this path any
                    // existing tag is deleted further down.
                    if (!String.IsNullOrWhiteSpace((trigger as IStrField).Value))
                    {
                        string taglist = ConstraintUtility.GetVARecsetForTTSField(trigger.Name);

                        IRefField channelAnnouncementValue = trigger.GetSibling(taglist) as IRefField;
                        if (channelAnnouncementValue != null && channelAnnouncementValue.Value == ChannelAnnouncementID_A20175_Lov.ID_TTS.Key)
                        {
                            ttsAvailable = true;
                        }
                    }
                }

                IRecSet vaTTSRecordSet = (self as IRecord).GetRecSetOfTopLevel(ReferSetName.VoiceAnnouncementWide)[0].GetChild(NodeNames.VoiceCommandTTSDataList) as IRecSet;
                IRecord ttsTagExists = null;
                foreach (IRecord ttsTagItem in vaTTSRecordSet)
                {
                    IStrField ttsNameField = ttsTagItem.GetField(NodeNames.TTSVoiceAnnouncementFilename) as IStrField;
                    // This dereferences the value field, so the trigger must be one of the two
                    // fields handled above. Any other trigger leaves the field null.
                    if (ttsNameField.Value == TTSValueField.Value.Trim())
                    {
                        TTSItemAlreadyExist = true;
                        ttsTagExists = ttsTagItem;
                        break;
                    }
                }
                TtsVaAppEventArgs voiceCommandEvent = new TtsVaAppEventArgs();
                voiceCommandEvent.TtsPhrase = TTSValueField.Value.Trim();
                voiceCommandEvent.FieldInternalValue = TTSValueField.Value.Trim();
                voiceCommandEvent.FieldFullPath = TTSValueField.FullRelPath;
                voiceCommandEvent.TtsPackageCreated = false;

                // Only an announcement type change asks for an add or a delete here. Voice command
                // edits were already synced in
                // conChannelAnnouncementVoiceCommandConfusability_PreCheck.
                if (trigger?.Name == NodeNames.ChannelAnnouncementID_A20175)
                {
                    if (ttsAvailable && !String.IsNullOrWhiteSpace(TTSValueField.Value.Trim()) && !TTSItemAlreadyExist)
                    {/*No TTS tag found*/
                        voiceCommandEvent.IsAddingPhrase = true;
                    }
                    else if (!ttsAvailable && !String.IsNullOrWhiteSpace(TTSValueField.Value.Trim()) && TTSItemAlreadyExist)
                    {/*Delete TTS tag*/
                        voiceCommandEvent.IsDeletingPhrase = true;
                    }
                }
                else
                {
                    voiceCommandEvent.IsDeletingPhrase = false;
                    voiceCommandEvent.IsAddingPhrase = false;
                }


                TtsVaAppEventNotifier.Instance.OnVAPackageCreated(voiceCommandEvent);

                if (!voiceCommandEvent.TtsPackageCreated)
                {
                    output = false;
                }

                // When TTS is selected, a tag is appended only if none exists yet and the package
                // was created, so each phrase is stored once.
                if (ttsAvailable)
                {
                    if (!TTSItemAlreadyExist && output && !String.IsNullOrWhiteSpace(TTSValueField.Value))
                    {
                        IStrField newTTSItem = vaTTSRecordSet.AppendRecordWiChildSet().GetField(NodeNames.TTSVoiceAnnouncementFilename) as IStrField;

                        if (!String.IsNullOrWhiteSpace(TTSValueField.Value.Trim()))
                        {
                            newTTSItem.Value = TTSValueField.Value.Trim();
                        }
                    }
                    return;
                }
                else if (ttsTagExists != null)
                {
                    vaTTSRecordSet.DelRecord(ttsTagExists);
                }
            }
        }

        #endregion ConSetTTSVAValueSetter

        #region ConIsChannelAnnouncementVoiceCommandApplicable
        /// <summary>
        /// Allow the ChannelAnnouncementVoiceCommand column to be viewable if the Voice Control Priority option is
        /// not disabled, or otherwise if the Channel Announcement column is set to TTS.
        /// </summary>
        /// <param name="self">current node: ChannelAnnouncementVoiceCommand</param>
        /// <returns> True or false depending on whether the ChannelAnnouncementVoiceCommand is applicable or not. </returns>
        [HostNode("Applicable", NodeNames.ChannelAnnouncementVoiceCommand)]
        [ProductCPVersion(Product = ProductFamily.Flex, Version = VersionConst.V20_00_00)]
        [ReferSet(ReferSetName.RadioWide)]
        public static bool ConIsChannelAnnouncementVoiceCommandApplicable(INode self)
        {
            bool isApplicable = false;
            // A missing Voice Control Priority field means voice commands are never applicable.
            IListField NodeAddRemoveRadioPresetChAppearandconst = (self.GetRecSetOfTopLevel(ReferSetName.RadioWide)[0].GetField(NodeNames.RadWideFeaturesVoiceControlPriority) as IListField);
            if (NodeAddRemoveRadioPresetChAppearandconst != null)
            {
                // An enabled voice control priority shows the column. Otherwise it shows only when
                // this channel's announcement is TTS.
                isApplicable = (NodeAddRemoveRadioPresetChAppearandconst.Value != RadWideFeaturesVoiceControlPriority_Lov.ID_DISABLED.Key);
                if (!isApplicable)
                {
                    IRefField ChAnnouncementValue = self.Parent.GetField(NodeNames.ChannelAnnouncementID_A20175) as IRefField;
                    if (ChAnnouncementValue != null)
                    {
                        isApplicable = (ChAnnouncementValue.Value == ChannelAnnouncementID_A20175_Lov.ID_TTS.Key);
                    }
                }
            }
            return isApplicable;
        }
        #endregion
    }
}
