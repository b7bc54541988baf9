/*
 * Holds static condition methods for conventional personality records, each evaluated against one
 * node of the configuration tree. The public methods carry attributes naming the target field and
 * aspect (Applicable, Valid, Default or MinNum), the record sets they read and, for some, a
 * product version. They read sibling fields of the node, the first record of top-level sets such
 * as radio-wide, zones, secure-wide or DVRS, and the record chosen by the personality's system
 * reference. The private helpers answer narrower yes/no questions about scan type, selective call,
 * kill/stun data profiles, OTAR and signal or hardware capability. Cloning ties each zone to a
 * block of 16 personality records, which drives both the minimum record count and the default
 * system reference.
 */
using System;
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Utility;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.Common.CustomException;
using System.Linq;

namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
    public static partial class ConventionalPersonality_External
    {
        /// <summary>
        /// Returns true as soon as one scan member points, through its channel reference, to a
        /// conventional channel whose personality reference selects the record that owns self. It
        /// only looks when the member list exists and the scan type is voting scan; in every other
        /// case it returns false.
        /// </summary>
        private static bool ConIsCnvPerScanRecRefSelectionValid_ValidScanMember(INode self, IRecord record, IListField scanType)
        {

            IRecSet scanMemberList = record.GetRecSetFromSelf("ScanMemberList");

            if (scanMemberList != null && scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                // valid when "scan_type" is "Voting Scan" and Scan Member contains CNV personality.
                IRefField scanListZone = null;
                IRefField scanListChannel = null;
                // Members whose zone reference holds a prepended value, or whose channel reference
                // has no selected record, are skipped instead of ending the loop.
                foreach (IRecord referRecord in scanMemberList)
                {
                    scanListZone = referRecord.GetChild("ScanLstScanListZone_A9718") as IRefField;
                    scanListChannel = referRecord.GetChild("ScanLstScanListChannel_A7620") as IRefField;

                    if (!scanListZone.IsValuePrepend && scanListChannel.SelRecord != null)
                    {
                        IListField channelType = scanListChannel.SelRecord.GetField("ZnChanCfgChannelsChannelType_A22241") as IListField;
                        IRefField channelPeronality = scanListChannel.SelRecord.GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;

                        // The personality match compares record identity with self.Parent, so only
                        // a channel tied to this exact personality record counts.
                        if (channelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key &&
                            channelPeronality.SelRecord == self.Parent as IRecord)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;

        }

        /// <summary>
        /// Accepts exactly three scan types: conventional, multi-system talkgroup and intelligent
        /// priority; any other value, voting scan included, gives false.
        /// </summary>
        private static bool ConIsCnvPerScanRecRefSelectionValid_ValidScanType(IListField scanType)
        {

            if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key ||
                scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key ||
                scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key)
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// Selective call or call alert is Encode or Decode/Encode, and Rx voice signal is not "Non ASTRO"
        /// </summary>
        private static bool SelectiveEncodeDecodeEncodeCallAlertEncodeDecodeEncodeRxVoiceNotNonASTRO(INode self)
        {
            // The result is true when selective call or call alert is set to Encode or
            // Decode/Encode, and in addition the Rx voice signal type is anything but Non ASTRO.
            IListField callAlert = self.GetSibling(CnvPerASTROCallCallAlertRxTx_A7586_Lov.ID) as IListField;
            IListField rxVoiceSignalType = self.GetSibling(CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID) as IListField;
            return ((IsSelectiveEncodeDecodeEncode(self) ||
                    callAlert.Value == CnvPerASTROCallCallAlertRxTx_A7586_Lov.ID_ENCODE.Key ||
                    callAlert.Value == CnvPerASTROCallCallAlertRxTx_A7586_Lov.ID_DECODEENCODE.Key) &&
                    rxVoiceSignalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key);
        }

        /// <summary>
        /// True only for the Encode and Decode/Encode selective call values; any other selective
        /// call value gives false.
        /// </summary>
        private static bool IsSelectiveEncodeDecodeEncode(INode self)
        {
            IListField callRxTx = self.GetSibling(CnvPerASTROCallSelectiveCallRxTx_A9114_Lov.ID) as IListField;
            return (callRxTx.Value == CnvPerASTROCallSelectiveCallRxTx_A9114_Lov.ID_ENCODE.Key ||
                        callRxTx.Value == CnvPerASTROCallSelectiveCallRxTx_A9114_Lov.ID_DECODEENCODE.Key);
        }

        /// <summary>
        /// With no system selected the check passes. With a system selected, its data profile must
        /// be selected, must auto-generate both the IP address and the target IP address, and must
        /// use Direct packet data mode; failing any of these gives false.
        /// </summary>
        private static bool IsKillStunOperationValid(INode self)
        {
            IRefField secureSystem = self.GetSibling(CnvPerSignalingASTROSystem_A7498_Lov.ID) as IRefField;
            if (secureSystem.SelRecord != null)
            {
                IRefField dataProfileRef = secureSystem.SelRecord.GetField(CnvSysGeneralDataProfileSelection_A13266_Lov.ID) as IRefField;
                if (dataProfileRef.SelRecord == null)
                {
                    return false;
                }
                // All three fields come from the data profile record, not from the personality, so
                // changing the profile changes the result for every personality that selects this
                // system.
                IBoolField autoGenIPAddr = dataProfileRef.SelRecord.GetField(DataProfGeneralAutoGenerateIPAddress_A19320_Lov.ID) as IBoolField;
                IBoolField autoGenTargetIPAddr = dataProfileRef.SelRecord.GetField(DataProfGeneralAutoGenerateTargetIPAddress_A41697_Lov.ID) as IBoolField;
                IListField packetDataMode = dataProfileRef.SelRecord.GetField(DataProfGeneralPacketDataMode_A8689_Lov.ID) as IListField;

                if (!autoGenIPAddr.Value || !autoGenTargetIPAddr.Value || packetDataMode.Value != DataProfGeneralPacketDataMode_A8689_Lov.ID_DIRECT.Key)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Check if the secure soft/hard flag and OTAR enable flag for this secure config record.
        /// Soft(also called Enhanced) or HW and OTAR enable means SW or HW flag for this conv personality could be enabled.
        /// </summary>
        private static bool IsASTROOTARApplicable(IRecord secureWide)
        {
            // secure HW
            IListField secureHWFlag = secureWide.GetField(SecWideGeneralSecureOperation_A9067_Lov.ID) as IListField;
            // ASTRO OTAR enable
            IBoolField astroOtarEnable = secureWide.GetField(SecWideASTROOTARASTROOTAREnable_A7496_Lov.ID) as IBoolField;
            // OTAR enable
            IBoolField secureOtarEnable = secureWide.GetField(SecWideGeneralOTAREnable_A7966_Lov.ID) as IBoolField;

            // AES enable
            IBoolField secureAESEnable = secureWide.GetField(SecureWideAESAlgorithmEnable_43201_Lov.ID) as IBoolField;

            // Both OTAR flags must be on before the operation mode is looked at; with either one
            // off the result is false whatever the mode.
            if (astroOtarEnable.Value && secureOtarEnable.Value)
            {
                // Hardware mode is enough on its own; software mode also needs the AES field to be
                // present and set, so a record without that field never qualifies in software
                // mode.
                if (secureHWFlag.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key)
                {
                    return true;
                }
                else if (secureAESEnable != null && secureHWFlag.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && secureAESEnable.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when the Rx voice signal is not non-ASTRO, the radio is standalone,
        /// the advanced RF modem is disabled, RSI is disabled in the CNV system
        /// and DVRS hardware is disabled.
        /// </summary>
        /// <param name="self">The self.</param>
        private static bool IsASTROSingalTypeANDRSIDualRadioDVRSRFNotCapable(INode self)
        {
            // Starts as a conjunction of three checks and is then narrowed by two optional checks,
            // so a single failing condition makes the result false.
            bool isApplicable = true;
            // Only the first radio-wide record is read; the set is expected to hold at least one
            // record.
            IRecSet radWideRecSet = self.GetRecSetOfTopLevel(RadioWide_Lov.ID);

            IListField dualRadio = radWideRecSet[0].GetField(RadWideDualRadioSelection_A42236_Lov.ID) as IListField;
            IListField advanceRFEnable = radWideRecSet[0].GetField(RadWideAdvancedRFModem_A8972_Lov.ID) as IListField;

            IListField rxVoiceSignalType = self.GetSibling(CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID) as IListField;
            IBoolField convConfigConvSystemFeatRSISys = null;
            IBoolField dvrsHardwareEnable = null;

            // not non-ASTRO
            isApplicable = rxVoiceSignalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key
                && dualRadio.Value == RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key
                && advanceRFEnable.Value == RadWideAdvancedRFModem_A8972_Lov.ID_DISABLED.Key;

            // The RSI condition is applied only when a system is selected; with no system it
            // neither passes nor fails the check.
            IRefField conSystemRef = self.GetSibling(CnvPerSignalingASTROSystem_A7498_Lov.ID) as IRefField;
            if (conSystemRef.SelRecord != null)
            {
                convConfigConvSystemFeatRSISys = conSystemRef.SelRecord.GetField(ConvConfigConvSystemFeatRSISys_A41838_Lov.ID) as IBoolField;
                isApplicable = isApplicable && !convConfigConvSystemFeatRSISys.Value;
            }

            // The DVRS hardware condition is applied only when the DVRS set exists and has at
            // least one record, so radios without it skip this check.
            IRecSet dvrsRecSet = self.GetRecSetOfTopLevel(DVRSWide_Lov.ID);
            if (dvrsRecSet != null && dvrsRecSet.TotalNum > 0)
            {
                dvrsHardwareEnable = dvrsRecSet[0].GetField(RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911_Lov.ID) as IBoolField;
                isApplicable = isApplicable && !dvrsHardwareEnable.Value;
            }

            return isApplicable;
        }

        /// <summary>
        /// Returns true when the radio-wide zone clone flag is set, or when the first zone record
        /// has its cloning switch on.
        /// </summary>
        public static bool IsCloneEnabled(INode self)
        {
            IRecSet radioWideRecSet = self.GetRecSetOfTopLevel(RadioWide_Lov.ID);
            IBoolField zonesEnableIsCloned = radioWideRecSet[0].GetField(RadWideFeaturesZoneCloneEnable_43130_Lov.ID) as IBoolField;
            // When the radio-wide record has no zone clone field the method returns false, even if
            // the first zone's own switch is on.
            if (zonesEnableIsCloned != null)
            {
                IRecSet zonesRecSet = self.GetRecSetOfTopLevel(Zones_Lov.ID);
                bool zoneEnableIsBeingCloned = false;

                // Only the first zone record is checked.
                IBoolField zoneIsClonedGPSwitch = zonesRecSet[0].GetField(ZnChanCfgZoneZoneCloningEnable_43119_Lov.ID) as IBoolField;

                if (zoneIsClonedGPSwitch != null && zoneIsClonedGPSwitch.Value)
                {
                    zoneEnableIsBeingCloned = true;
                }

                if (zonesEnableIsCloned.Value || zoneEnableIsBeingCloned)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Maps the personality to its zone by integer division by 16 and returns that zone's
        /// cloning switch. Example: RecNum 37 gives zone index 2, the third zone record.
        /// </summary>
        public static bool IsClonablePersonality(INode self)
        {
            int recordNumOfCurrentPersonality = (self.Parent as IRecord).RecNum;
            // Records numbered 240 and up fall through to false, as do zone indexes beyond the
            // zones that exist.
            if (recordNumOfCurrentPersonality < 240)//if(recordNum>=240) it is DVRS1/2. both clonable and can't clone others.
            {
                int zoneRecordNum = recordNumOfCurrentPersonality/16;
                IRecSet zonesRecSet = self.GetRecSetOfTopLevel(Zones_Lov.ID);
                if (zoneRecordNum < zonesRecSet.TotalNum)
                {
                    IBoolField zoneIsClonedGPSwitch = zonesRecSet[zoneRecordNum].GetChild(ZnChanCfgZoneZoneCloningEnable_43119_Lov.ID) as IBoolField;
                    if (zoneIsClonedGPSwitch != null && zoneIsClonedGPSwitch.Value)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Applies to the DTMF mic and hot keypad fields for versions 14.00.00 to 14.01.00 and
        /// reads the lab tool options and model records.
        /// </summary>
        [ProductCPVersionAttribute(Version = "14.00.00-14.01.00")]
        [ReferSetAttribute(VirtualRadioOptions_Lov.ID)]
        [ReferSetAttribute(VirtualRadioModel_Lov.ID)]
        [HostNodeAttribute("Applicable", CnvPerFeatureDTMFMicEn_A42481_Lov.ID)]
        [HostNodeAttribute("Applicable", CnvPerLabtoolHotKeypad_A8208_Lov.ID)]
        public static bool ConCnvPerAstroVoiceTxModIsNotAstroAndCnvPerCnvRxOnlyIsDisable7155(INode self)
        {
            IListField txVoiceSignalType = self.GetSibling(CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID) as IListField;
            IListField rxVoiceSignalType = self.GetSibling(CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID) as IListField;
            IBoolField receiveOnlyPersonality = self.GetSibling(CnvPerRxOptionsReceiveOnlyPersonality_A8916_Lov.ID) as IBoolField;

            IRecord labToolOptionsRec = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            IBoolField hotKeypadAlertOper = labToolOptionsRec.GetField(RadInfoLabtoolAstroAlertingOperHOption_Lov.ID) as IBoolField;
            bool hotKeypadAlertOperEnabled = hotKeypadAlertOper.Value;
            
            IRefField conSystemRef = self.GetSibling(CnvPerSignalingASTROSystem_A7498_Lov.ID) as IRefField;
            IRecord convSystem = conSystemRef.SelRecord;
            //If any of the below condition is TRUE then the following condition should not be applicable.
            //1.1 if astro voice tx mode is not astro then CnvPerCnvRxOnlyEn should not be applicable
            //1.2 if Cnv Rx only is Selected for conventional tx and Rx only personality is disable then it is allowed to set any astro mode for tX
            if (UtilityMack.IsFreon(self.GetRadioIdentityModelOptionRecord("VirtualRadioModel")))
            {
                if (!receiveOnlyPersonality.Value &&
                    (txVoiceSignalType.Value != CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key) &&
                    (IsSystemNoneOrNotDVRS(self) || rxVoiceSignalType.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key))
                {
                    return true;
                }
            }
            else
            {
                // On other models a non-ASTRO Tx type or an enabled hot keypad alert option is
                // enough, as long as the personality is not receive-only.
                if (!receiveOnlyPersonality.Value && ((txVoiceSignalType.Value != CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key) || hotKeypadAlertOperEnabled))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same target fields as the method above, but for version 14.01.00 and with no model
        /// branch: it always applies the rule used for non-Freon models.
        /// </summary>
        [ProductCPVersionAttribute(Version = "14.01.00")]
        [ReferSetAttribute(VirtualRadioOptions_Lov.ID)]
        [ReferSetAttribute(VirtualRadioModel_Lov.ID)]
        [HostNodeAttribute("Applicable", CnvPerFeatureDTMFMicEn_A42481_Lov.ID)]
        [HostNodeAttribute("Applicable", CnvPerLabtoolHotKeypad_A8208_Lov.ID)]
        public static bool ConCnvPerAstroVoiceTxModIsNotAstroAndCnvPerCnvRxOnlyIsDisable7155Q1(INode self)
        {
            IListField txVoiceSignalType = self.GetSibling(CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID) as IListField;
            IListField rxVoiceSignalType = self.GetSibling(CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID) as IListField;
            IBoolField receiveOnlyPersonality = self.GetSibling(CnvPerRxOptionsReceiveOnlyPersonality_A8916_Lov.ID) as IBoolField;

            IRecord labToolOptionsRec = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            IBoolField hotKeypadAlertOper = labToolOptionsRec.GetField(RadInfoLabtoolAstroAlertingOperHOption_Lov.ID) as IBoolField;
            bool hotKeypadAlertOperEnabled = hotKeypadAlertOper.Value;
            
            IRefField conSystemRef = self.GetSibling(CnvPerSignalingASTROSystem_A7498_Lov.ID) as IRefField;
            IRecord convSystem = conSystemRef.SelRecord;
            //If any of the below condition is TRUE then the following condition should not be applicable.
            //1.1 if astro voice tx mode is not astro then CnvPerCnvRxOnlyEn should not be applicable
            //1.2 if Cnv Rx only is Selected for conventional tx and Rx only personality is disable then it is allowed to set any astro mode for tX
                if (!receiveOnlyPersonality.Value && ((txVoiceSignalType.Value != CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key) || hotKeypadAlertOperEnabled))
                {
                    return true;
                }
            return false;
        }

        /// <summary>
        /// Check if CnvPerTimeOutTimer_A9378 value is valid
        /// </summary>
        [ProductCPVersionAttribute(Version = "14.00.00")]
        [ReferSetAttribute(VirtualRadioModel_Lov.ID)]
        [HostNodeAttribute("Valid", CnvPerTxOptionsTimeOutTimersec_A9378_Lov.ID)]
        public static bool ConCnvTimeOutTimerValid(INode self)
        {
            // Only the APX4000XH model has a range here; every other model passes whatever the
            // value is.
            IIntegerField timeOutTimer = self as IIntegerField;
            IRecord modelOptRecord = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            if (UtilityMack.IsAPX4000XH(modelOptRecord))
            {
                // The accepted range is 1 to 60 inclusive. Example: 60 passes, while 0 or 61
                // raises the invalid timeout error and returns false.
                if (timeOutTimer.Value == 0 || timeOutTimer.Value > 60)
                {
                    // time out timer value should not be 0 and should not be greater than 60.
                    timeOutTimer.SendInvalidError(CPSErrorCodes.CNVPER_TIMEOUTTIMER_INVALID_ERROR);
                    return false;
                }
            }
            return true;
        }

        [ReferSetAttribute(RadioWide_Lov.ID)]
        [ReferSetAttribute(ConventionalSystem_Lov.ID)]
        [HostNodeAttribute("Applicable", CnvPerFeaturesOTARadioAliasUpdateEnable_A43059_Lov.ID)]
        public static bool ConCnvPerOTARadioAliasUpdateEnableIsApp_External(INode self)
        {
            // The field applies only when a system is selected, that system's type is DVRS and the
            // radio-wide radio alias option is enabled; with no system it is not applicable.
            IRecord convSystem = (self.GetSibling(CnvPerSignalingASTROSystem_A7498_Lov.ID) as IRefField).SelRecord;
            if (convSystem != null)
            {
                IRecSet radioWideRecSetSet = self.GetRecSetOfTopLevel(RadioWide_Lov.ID);
                IBoolField isUIPEnable = radioWideRecSetSet[0].GetField(RadWideUserInformationandPasswordsRadioAliasEnable_A8830_Lov.ID) as IBoolField;
                IListField conSystemTypeLst = convSystem.GetField(CnvSysGeneralSystemType_A13262_Lov.ID) as IListField;
                return (conSystemTypeLst.Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key) && isUIPEnable.Value;
            }
            return false;
        }


        [ReferSetAttribute(Zones_Lov.ID)]
        [HostNodeAttribute("MinNum", RecSet_Lov.ID)]
        [ProductCPVersionAttribute(Version = "16.00.00")]
        public static int ConventionalPersonalityRecord_MINNUM(INode self)
        {
            // Computes the minimum record count as the original minimum plus 16 for each cloned
            // zone at the start of the zone list.
            IRecSet recordSet = self as IRecSet;
            IRecSet zonesRecordSet = recordSet.GetRecSetOfTopLevel(Zones_Lov.ID);

            int increaseNum = 0;
            // Counting stops at the first zone that lacks the cloning field or has it off, so
            // later cloned zones add nothing. Example: zones cloned yes, no, yes give increaseNum
            // 1, so an original minimum of 240 becomes 256.
            foreach (IRecord zoneRecord in zonesRecordSet)
            {
                IBoolField zoneIsCloned = zoneRecord.GetField(ZnChanCfgZoneZoneCloningEnable_43119_Lov.ID) as IBoolField;
                //Here, before cloned, zones_minnum = 10,conpn_minnum = 240, after cloned, zones_minnum = 10+x, conpn_minnum = 240+x*16,
                //because before regenerated, the zones_minnum still is 10, that means, it can't minus 10;
                //Suppose, zone1_isCloned = yes, zone2_isNotCloned = no, zone3_isCloned = yes,
                //zone1_conpn_minnum = 240+1*16, zone2_conpn_minnum = 240+1*16, zone3_conpn_minnum = 240+2*16,
                //so, if zone is not cloned, the zone and later will have same minnum. so if we use (zone number-10), zone 2 will
                //have minnum 32 and zone3 will have minnum 48, both wrong
                if (zoneIsCloned == null)
                {
                    break;
                }
                if (!zoneIsCloned.Value)
                {
                    break;
                }
                increaseNum++;
            }
            return recordSet.MinNumOriginal + increaseNum * 16;
        }

        [HostNodeAttribute("Default", CnvPerSignalingSystemNumber_A9243_Lov.ID)]
        [HostNodeAttribute("Default", CnvPerSignalingASTROSystem_A7498_Lov.ID)]
        [HostNodeAttribute("Default", CnvPerASTROTalkgroupOptionsTalkgroupList_A9283_Lov.ID)]
        [ReferSetAttribute(ConventionalSystem_Lov.ID)]
        [ReferSetAttribute(Zones_Lov.ID)]
        [ReferSetAttribute(RadioWide_Lov.ID)]
        public static string ResetDefaultValueForSystemAndTalkgroupList(INode self)
        {
            //create zone scenario
            bool cloneZoneEnable = false;
            // Cloning counts as enabled if the radio-wide zone clone flag is set; when it is not,
            // the first zone record's cloning switch is checked too.
            IRecSet radioWideRecSetSet = self.GetRecSetOfTopLevel(RadioWide_Lov.ID);
            IBoolField NewZoneIsCloned = radioWideRecSetSet[0].GetField(RadWideFeaturesZoneCloneEnable_43130_Lov.ID) as IBoolField;

            if (NewZoneIsCloned != null)
            {
                cloneZoneEnable = NewZoneIsCloned.Value;
            }

            //move zone under Advanced-Radio-wide scenario
            if (!cloneZoneEnable)
            {
                IRecSet radWideRecSet = self.GetRecSetOfTopLevel(Zones_Lov.ID);
                if (radWideRecSet != null)
                {
                    IBoolField zoneIsClonedGPSwitch = radWideRecSet[0].GetField(ZnChanCfgZoneZoneCloningEnable_43119_Lov.ID) as IBoolField;
                    if ((zoneIsClonedGPSwitch != null) && zoneIsClonedGPSwitch.Value)
                    {
                        cloneZoneEnable = true;
                    }
                }   
            }

            // The computed default is used only when cloning is enabled and the reference set is
            // available with at least one selectable record; otherwise the field keeps its
            // original default.
            if (cloneZoneEnable && (self as IRefField).RefSetAvailable && (self as IRefField).AllAvailableRecords.Count > 0)
            {
                IRefField cnvPerSignalingSystemNumber = self as IRefField;
                // The default key is the first available record's number shifted by the number of
                // prepended list entries. Example: RecNum 3 with one prepended entry gives "4".
                // Invariant culture keeps the string free of locale formatting.
                return (cnvPerSignalingSystemNumber.AllAvailableRecords[0].RecNum + cnvPerSignalingSystemNumber.PrependKeyValueList.Count).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            return (self as IRefField).DefaultOriginal;
        }

        /// <summary>
        /// Bug#1301745 - Track-1148_169355_Missing_Constraints_01.Secure_Operation: Tx Personality TX Voice Signaling Type not Secure Constraint.
        /// Soft or HW and RX voice signaling type is not Non ASTRO
        /// </summary>
        [ReferSetAttribute(SecureWide_Lov.ID)]
        [HostNodeAttribute("Applicable", CnvPerSecureSecureVoiceSignalType_A9086_Lov.ID)]
        public static bool ConSecureOperIsHWOrAdvancedDigitalPrivacyAndCnvRxSigTypeIsNotNonASTRO(INode self)
        {
            // Rx Voice Signaling Type
            IListField rxVoiceSigTypeLov = self.GetSibling(CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID) as IListField;

            // Secure Operation In Profile
            IListField secureOperationInProfileLov = self.GetRecSetOfTopLevel(SecureWide_Lov.ID)[0].GetField(SecWideGeneralSecureOperation_A9067_Lov.ID) as IListField;

            // Hardware secure operation is enough on its own; software operation also needs an Rx
            // voice type other than Non ASTRO; any other secure operation value gives false. Only
            // the first secure-wide record is read.
            if (secureOperationInProfileLov.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key || 
                (secureOperationInProfileLov.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && 
                rxVoiceSigTypeLov.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key))
            {
                return true;
            }
            return false;
        }
    }
}
