/*
 * Validation rules for a scan list's designated data member and designated voice transmit member,
 * plus one setter that derives an LTE interfering-frequency flag from the scan member list. Each
 * validation method reads sibling fields on the scan list general node and follows the member
 * record's channel and zone references into the channel's conventional personality. Data-member
 * checks also read the shared system, the first SecureWide record and the first ConventionalWide
 * record. A passing check returns true; a failing one calls SendInvalidError with a specific code
 * and returns false. The variants repeat one flow and differ by their ProductCPVersion string and
 * the extra checks each adds.
 */
using System;

using ASTRO.RadioFeatures.Constraints.Utility;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Utility;

using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.ScanConfiguration
{
    /// <summary>
    /// Static holder for the constraint methods. The class attribute ties them to the ScanList name
    /// at database level. Each method's HostNode attribute names a role string and the field it
    /// serves, and its ReferSet attributes list the record sets it reads.
    /// </summary>
    [ConstraintSettingClass("ScanList", ConstraintLevel.Database)]
    public static class ScanList_External
    {
        /// <summary>
        /// Designated data member check for version string "-14.00.00". Steps in order: accept at
        /// once for a conventional scan whose designated type is None or Selected Channel; require
        /// both channel and zone references; require a conventional channel type; require an ASTRO
        /// conventional personality that has a shared system reference. It then computes capability
        /// flags and decides by radio form factor. Example: conventional scan, Fixed, Rx voice
        /// Mixed Mode, data profile terminal data on, portable radio gives true.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstGeneralDesignatedDataMember_A7829")]
        [ReferSet("ScanMemberList")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("DataProfiles")]
        [ReferSet("SecureWide")]
        [ReferSet("ConventionalWide")]
        [ReferSet("ASTROConvPersonality")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("VirtualRadioModel")]
        [ProductCPVersion(Version = "-14.00.00")]
        public static bool ConIsScanDesignatedDataMbrRecRefValid(INode self, IRecord record)
        {
            #region [General Import]
            // Scan type and designated data Tx/Rx type are both siblings of self, so the host node
            // must sit under the same scan list general record.
            IListField scanType = self.GetSibling(ScanLstGeneral.ScanLstGeneralScanType_A9058) as IListField;
            IListField designatedType = self.GetSibling(ScanLstGeneral.ScanLstGeneralDesignatedDataTxRxType_A21525) as IListField;
            #endregion
            /*
             * Receive is not need to check
             */

            bool isConvScanType = scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key;
            // isNoneDesignatedType and isSelectedChannel feed only the early exit below; later
            // code tests for Fixed instead.
            bool isNoneDesignatedType = designatedType.Value == ScanLstGeneralDesignatedDataTxRxType_A21525_Lov.ID_NONE.Key;
            bool isSelectedChannel = designatedType.Value == ScanLstGeneralDesignatedDataTxRxType_A21525_Lov.ID_SELECTEDCHANNEL.Key;

            // With a conventional scan and type None or Selected Channel, no member record is
            // inspected, so an empty channel reference is accepted. A non-conventional scan never
            // takes this exit and later fails both final tests, because each requires
            // isConvScanType.
            if (isConvScanType && (isNoneDesignatedType || isSelectedChannel))
            {
                return true;
            }

            // The member record holds separate channel and zone references, and both must resolve
            // to records before any channel field is read.
            IRefField recRef = record.GetField(ScanMemberList.ScanLstScanListChannel_A7620) as IRefField;
            IRefField zoneRef = record.GetField(ScanMemberList.ScanLstScanListZone_A9718) as IRefField;
            IRecord recRecord = recRef.SelRecord;
            IRecord zoneRecord = zoneRef.SelRecord;

            if (null == recRecord
                || null == zoneRecord)
            {
                // A missing channel or zone selection ends the check with the record-reference
                // error.
                self.SendInvalidError(CPSErrorCodes.ERR_SCAN_DATAMBRRECREF_INVALID);
                return false;
            }

            #region [Check 'Channel.Rec > ChannelType == AnalogTx']
            IListField channelTypeField = recRecord.GetField(ZnChanCfgChannels.ZnChanCfgChannelsChannelType_A22241) as IListField;
            // Only the conventional channel type continues; any other value ends the check with
            // ERR_SCAN_NO_CNV_CHANNEL.
            if (channelTypeField.Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_SCAN_NO_CNV_CHANNEL);/*<- Channel type error>*/
                return false;
            }
            #endregion
            /*
             * 
             * Receive is not need to check
             */
            #region [Check 'CnvChan.Rec > reference to `CnvPer.Rec``[CnvScanConv.Rec > 2/3 == FindRec(Rec > 2/3)]]
            // reference to `cnv.per.rec`
            IRefField referToCnvPerRecField = recRecord.GetField(ZnChanCfgChannels.ZnChanCfgChannelsPersonality_A8698) as IRefField;
            IRecord cnvPerRecord = referToCnvPerRecField.SelRecord;
            // The personality must be selected and must come from the ASTROConvPersonality refer
            // set. A personality from any other set fails here with ERR_SCAN_INVALID_CNVPERREF.
            if (null == referToCnvPerRecField || null == cnvPerRecord || referToCnvPerRecField.CurReferSetType != ReferSets.ASTROConvPersonality)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_SCAN_INVALID_CNVPERREF);
                return false;
            }

            // Four personality fields are read together: the shared ASTRO system reference, the
            // secure ASTRO OTAR flag, the tactical rekey flag and the labtool OTACR/OTACS
            // messaging flag. These feed the three alternative capability flags below.
            IRefField signalSharedField = cnvPerRecord.GetField(CnvPerSignaling.CnvPerSignalingASTROSystem_A7498) as IRefField;
            IBoolField secureASTROOTARField = cnvPerRecord.GetField(CnvPerSecure.CnvPerSecureASTROOTAR_A7493) as IBoolField;
            IBoolField tacticalEnableField = cnvPerRecord.GetField(CnvPerFeatures.CnvPerFeaturesTacticalRekeyEnable_A19309) as IBoolField;
            IBoolField OTACROTACSMessagingField = cnvPerRecord.GetField(CnvPerLabtool.CnvPerLabtoolOTACROTACSMessaging_A8663) as IBoolField;
            // The shared system must be selected because the data profile is read through it.
            if (signalSharedField.SelRecord == null)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_SCAN_INVALID_CNVSHAREDREF);
                return false;
            }
            // Check designated type -> fixed
            bool designatedTypeBool = designatedType.Value == ScanLstGeneralDesignatedDataTxRxType_A21525_Lov.ID_FIXED.Key;
            // designatedTypeBool holds only for Fixed. For a conventional scan, None and Selected
            // Channel have already returned true, so reaching here with another type fails the
            // final tests.
            IRefField dataProfileRefField = signalSharedField.SelRecord.GetField(CnvSystemGeneral.CnvSysGeneralDataProfileSelection_A13266) as IRefField;
            // dataProfileBool is false when the system has no data profile reference or no
            // selected profile; otherwise it is the profile's terminal data flag.
            bool dataProfileBool = (dataProfileRefField != null && dataProfileRefField.SelRecord != null)
                ? (dataProfileRefField.SelRecord.GetField(ASTRO.RadioFeatures.Consts.DataProfiles.DataProfFeaturesTerminalData_A9288) as IBoolField).Value
                : false;
            // Only the first record of the top-level SecureWide set is read, so the set must hold
            // at least one record.
            IRecSet secureWideSet = self.GetRecSetOfTopLevel(ReferSets.SecureWide);
            IListField secWideGeneralSecureOperationField = (secureWideSet[0].GetField(SecWideGeneral.SecWideGeneralSecureOperation_A9067) as IListField);
            IBoolField secWideASTROOTARASTROOTAREnableField =
                (secureWideSet[0].GetField(SecWideASTROOTAR.SecWideASTROOTARASTROOTAREnable_A7496) as IBoolField);
            IBoolField secWideGeneralOTAREnableField =
                (secureWideSet[0].GetField(SecWideGeneral.SecWideGeneralOTAREnable_A7966) as IBoolField);
            // secureWideBool needs personality secure ASTRO OTAR on, secure operation Hardware,
            // both secure-wide ASTRO OTAR and OTAR enables on, and tactical rekey off. Example:
            // every flag on but tactical rekey on gives false.
            bool secureWideBool = secureASTROOTARField.Value
                && secWideGeneralSecureOperationField.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                && secWideASTROOTARASTROOTAREnableField.Value && secWideGeneralOTAREnableField.Value && !tacticalEnableField.Value;
            IListField vcRxListField = cnvPerRecord.GetField(CnvPerRxOptions.CnvPerRxOptionsRxVoiceSignalType_A9044) as IListField;
            // vcRxList holds for Rx voice signal type Mixed Mode or ASTRO. Any other type fails
            // both final tests regardless of capability flags.
            bool vcRxList = vcRxListField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key
                || vcRxListField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key;


            // The model option record picks the rule, and portable is tested first. A radio that
            // is neither portable nor mobile falls through to the final return false, and no error
            // is sent.
            IRecord modelOptionRecord = self.GetRadioIdentityModelOptionRecord(ReferSets.VirtualRadioModel);
            if (UtilityMack.IsPortable(modelOptionRecord))
            {
                // The conventional-wide set is read only for portables, from its first record.
                IRecSet conventionalWideSet = self.GetRecSetOfTopLevel(ReferSets.ConventionalWide);
                IBoolField CnvWideASTROOTACOTACRFeatureField =
                    (conventionalWideSet[0].GetField(CnvWideFeatures.CnvWideASTROOTACOTACRFeature_A8662) as IBoolField);
                IBoolField CnvWideASTROOTACOTACSFeatureField =
                    (conventionalWideSet[0].GetField(CnvWideFeatures.CnvWideASTROOTACOTACSFeature_A8667) as IBoolField);
                // OTAC features count as enabled when either the OTACR or the OTACS
                // conventional-wide feature is on.
                bool OTACFeatureEnable = (CnvWideASTROOTACOTACRFeatureField.Value || CnvWideASTROOTACOTACSFeatureField.Value);
                // checkLabtoolEnable also needs the personality's labtool messaging flag. It is a
                // third capability alternative that only portables get.
                bool checkLabtoolEnable = OTACROTACSMessagingField.Value && OTACFeatureEnable;
                // A portable passes when the scan is conventional, the type is Fixed, Rx voice is
                // ASTRO or Mixed Mode, and at least one capability holds. Example: data profile
                // false, secure-wide false, labtool true gives true.
                if (isConvScanType && designatedTypeBool && vcRxList && (dataProfileBool || secureWideBool || checkLabtoolEnable))
                    return true;
                else
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_SCAN_INVALID_PORTABLE_RADIO_COMPATIBILITY);
                    return false;
                }
            }
            else if (UtilityMack.IsMobile(modelOptionRecord))
            {
                // The mobile rule matches the portable one without the labtool alternative, so the
                // labtool-only example above fails here with the mobile compatibility error.
                if (isConvScanType && designatedTypeBool && vcRxList && (dataProfileBool || secureWideBool))
                    return true;
                else
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_SCAN_INVALID_MOBILE_RADIO_COMPATIBILITY);
                    return false;
                }
            }

            // If -> false : 1.ScanType != Conventional, 2.designatedType fixed
            //    -> true  : 1.Cnv Data Profile == `Terminal Mode` == true
            //             : 2.Cnv Secure     == `Hardware/AES`
            //             : 3.Cnv Secure OTAR == true

            #endregion
            return false;
        }

        /// <summary>
        /// Designated data member check for version string "14.00.00-16.00.00". It follows the
        /// first variant step by step, adds the rule that the member's zone must not be dynamic,
        /// and reports final failures with the _7155 error codes.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstGeneralDesignatedDataMember_A7829")]
        [ReferSet("ScanMemberList")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("DataProfiles")]
        [ReferSet("SecureWide")]
        [ReferSet("ConventionalWide")]
        [ReferSet("ASTROConvPersonality")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("VirtualRadioModel")]
        [ProductCPVersion(Version = "14.00.00-16.00.00")]
        public static bool ConIsScanDesignatedDataMbrRecRefValid_7155(INode self, IRecord record)
        {
            #region [General Import]
            // Same sibling reads as the first variant; both fields must be under the same scan
            // list general record.
            IListField scanType = self.GetSibling(ScanLstGeneral.ScanLstGeneralScanType_A9058) as IListField;
            IListField designatedType = self.GetSibling(ScanLstGeneral.ScanLstGeneralDesignatedDataTxRxType_A21525) as IListField;
            #endregion
            /*
             * Receive is not need to check
             */

            bool isConvScanType = scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key;
            bool isNoneDesignatedType = designatedType.Value == ScanLstGeneralDesignatedDataTxRxType_A21525_Lov.ID_NONE.Key;
            bool isSelectedChannel = designatedType.Value == ScanLstGeneralDesignatedDataTxRxType_A21525_Lov.ID_SELECTEDCHANNEL.Key;

            // Early exit for a conventional scan with None or Selected Channel, taken before the
            // zone is examined, so a dynamic zone does not matter on this path.
            if (isConvScanType && (isNoneDesignatedType || isSelectedChannel))
            {
                return true;
            }

            IRefField recRef = record.GetField(ScanMemberList.ScanLstScanListChannel_A7620) as IRefField;
            IRefField zoneRef = record.GetField(ScanMemberList.ScanLstScanListZone_A9718) as IRefField;
            IRecord recRecord = recRef.SelRecord;
            IRecord zoneRecord = zoneRef.SelRecord;

            // The zone must resolve here because its dynamic-zone flag is read next.
            if (null == recRecord
                || null == zoneRecord)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_SCAN_DATAMBRRECREF_INVALID);
                return false;
            }

            #region [CR10884]
            // The dynamic-zone flag is read from the zone record, which is non-null past the check
            // above. It is used only in the two final tests, where a member in a dynamic zone
            // fails even when every capability flag passes.
            IBoolField isDynamicZoneField = zoneRecord.GetField(ZnChanCfgZone.ZnChanCfgZoneDynamicZoneEnable_A41257) as IBoolField;
            #endregion

            #region [Check 'Channel.Rec > ChannelType == AnalogTx']
            IListField channelTypeField = recRecord.GetField(ZnChanCfgChannels.ZnChanCfgChannelsChannelType_A22241) as IListField;
            // Non-conventional channel types stop here with ERR_SCAN_NO_CNV_CHANNEL.
            if (channelTypeField.Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_SCAN_NO_CNV_CHANNEL);/*<- Channel type error>*/
                return false;
            }
            #endregion
            /*
             * 
             * Receive is not need to check
             */
            #region [Check 'CnvChan.Rec > reference to `CnvPer.Rec``[CnvScanConv.Rec > 2/3 == FindRec(Rec > 2/3)]]
            // reference to `cnv.per.rec`
            IRefField referToCnvPerRecField = recRecord.GetField(ZnChanCfgChannels.ZnChanCfgChannelsPersonality_A8698) as IRefField;
            IRecord cnvPerRecord = referToCnvPerRecField.SelRecord;
            // Personality must be selected and belong to the ASTROConvPersonality set.
            if (null == referToCnvPerRecField || null == cnvPerRecord || referToCnvPerRecField.CurReferSetType != ReferSets.ASTROConvPersonality)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_SCAN_INVALID_CNVPERREF);
                return false;
            }

            IRefField signalSharedField = cnvPerRecord.GetField(CnvPerSignaling.CnvPerSignalingASTROSystem_A7498) as IRefField;
            IBoolField secureASTROOTARField = cnvPerRecord.GetField(CnvPerSecure.CnvPerSecureASTROOTAR_A7493) as IBoolField;
            IBoolField tacticalEnableField = cnvPerRecord.GetField(CnvPerFeatures.CnvPerFeaturesTacticalRekeyEnable_A19309) as IBoolField;
            IBoolField OTACROTACSMessagingField = cnvPerRecord.GetField(CnvPerLabtool.CnvPerLabtoolOTACROTACSMessaging_A8663) as IBoolField;
            // Shared system selection is required before reading the data profile through it.
            if (signalSharedField.SelRecord == null)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_SCAN_INVALID_CNVSHAREDREF);
                return false;
            }
            // Check designated type -> fixed
            bool designatedTypeBool = designatedType.Value == ScanLstGeneralDesignatedDataTxRxType_A21525_Lov.ID_FIXED.Key;
            IRefField dataProfileRefField = signalSharedField.SelRecord.GetField(CnvSystemGeneral.CnvSysGeneralDataProfileSelection_A13266) as IRefField;
            bool dataProfileBool = (dataProfileRefField != null && dataProfileRefField.SelRecord != null)
                ? (dataProfileRefField.SelRecord.GetField(ASTRO.RadioFeatures.Consts.DataProfiles.DataProfFeaturesTerminalData_A9288) as IBoolField).Value
                : false;
            // First SecureWide record only; the set must be non-empty.
            IRecSet secureWideSet = self.GetRecSetOfTopLevel(ReferSets.SecureWide);
            IListField secWideGeneralSecureOperationField = (secureWideSet[0].GetField(SecWideGeneral.SecWideGeneralSecureOperation_A9067) as IListField);
            IBoolField secWideASTROOTARASTROOTAREnableField =
                (secureWideSet[0].GetField(SecWideASTROOTAR.SecWideASTROOTARASTROOTAREnable_A7496) as IBoolField);
            IBoolField secWideGeneralOTAREnableField =
                (secureWideSet[0].GetField(SecWideGeneral.SecWideGeneralOTAREnable_A7966) as IBoolField);
            // In this variant only Hardware secure operation satisfies secureWideBool.
            bool secureWideBool = secureASTROOTARField.Value
                && secWideGeneralSecureOperationField.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                && secWideASTROOTARASTROOTAREnableField.Value && secWideGeneralOTAREnableField.Value && !tacticalEnableField.Value;
            IListField vcRxListField = cnvPerRecord.GetField(CnvPerRxOptions.CnvPerRxOptionsRxVoiceSignalType_A9044) as IListField;
            bool vcRxList = vcRxListField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key
                || vcRxListField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key;

            // Radio form factor picks the rule; a radio that is neither portable nor mobile
            // returns false with no error.
            IRecord modelOptionRecord = self.GetRadioIdentityModelOptionRecord(ReferSets.VirtualRadioModel);
            if (UtilityMack.IsPortable(modelOptionRecord))
            {
                IRecSet conventionalWideSet = self.GetRecSetOfTopLevel(ReferSets.ConventionalWide);
                IBoolField CnvWideASTROOTACOTACRFeatureField =
                    (conventionalWideSet[0].GetField(CnvWideFeatures.CnvWideASTROOTACOTACRFeature_A8662) as IBoolField);
                IBoolField CnvWideASTROOTACOTACSFeatureField =
                    (conventionalWideSet[0].GetField(CnvWideFeatures.CnvWideASTROOTACOTACSFeature_A8667) as IBoolField);
                bool OTACFeatureEnable = (CnvWideASTROOTACOTACRFeatureField.Value || CnvWideASTROOTACOTACSFeatureField.Value);
                bool checkLabtoolEnable = OTACROTACSMessagingField.Value && OTACFeatureEnable;
                // Example: portable, conventional scan, Fixed, ASTRO Rx, secure-wide true, but
                // zone dynamic gives ERR_SCAN_INVALID_PORTABLE_RADIO_COMPATIBILITY_7155.
                if (isConvScanType && !isDynamicZoneField.Value && designatedTypeBool && vcRxList && (dataProfileBool || secureWideBool || checkLabtoolEnable))
                    return true;
                else
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_SCAN_INVALID_PORTABLE_RADIO_COMPATIBILITY_7155);
                    return false;
                }
            }
            else if (UtilityMack.IsMobile(modelOptionRecord))
            {
                // Mobile rule: same as the portable test without the labtool alternative.
                if (isConvScanType && !isDynamicZoneField.Value && designatedTypeBool && vcRxList && (dataProfileBool || secureWideBool))
                    return true;
                else
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_SCAN_INVALID_MOBILE_RADIO_COMPATIBILITY_7155);
                    return false;
                }
            }

            // If -> false : 1.ScanType != Conventional, 2.designatedType fixed
            //    -> true  : 1.Cnv Data Profile == `Terminal Mode` == true
            //             : 2.Cnv Secure     == `Hardware/AES`
            //             : 3.Cnv Secure OTAR == true

            #endregion
            return false;
        }

        /// <summary>
        /// Designated data member check for version string "16.00.00". It matches the previous
        /// variant, including the dynamic-zone rule and the _7155 error codes. The one change is
        /// that secureWideBool also accepts Software secure operation when AES algorithm enable is
        /// on.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstGeneralDesignatedDataMember_A7829")]
        [ReferSet("ScanMemberList")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("DataProfiles")]
        [ReferSet("SecureWide")]
        [ReferSet("ConventionalWide")]
        [ReferSet("ASTROConvPersonality")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("VirtualRadioModel")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConIsScanDesignatedDataMbrRecRefValid_7175(INode self, IRecord record)
        {
            #region [General Import]
            IListField scanType = self.GetSibling(ScanLstGeneral.ScanLstGeneralScanType_A9058) as IListField;
            IListField designatedType = self.GetSibling(ScanLstGeneral.ScanLstGeneralDesignatedDataTxRxType_A21525) as IListField;
            #endregion
            /*
             * Receive is not need to check
             */

            bool isConvScanType = scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key;
            bool isNoneDesignatedType = designatedType.Value == ScanLstGeneralDesignatedDataTxRxType_A21525_Lov.ID_NONE.Key;
            bool isSelectedChannel = designatedType.Value == ScanLstGeneralDesignatedDataTxRxType_A21525_Lov.ID_SELECTEDCHANNEL.Key;

            // Early exit as in the other data-member variants, before any member reference is
            // read.
            if (isConvScanType && (isNoneDesignatedType || isSelectedChannel))
            {
                return true;
            }

            IRefField recRef = record.GetField(ScanMemberList.ScanLstScanListChannel_A7620) as IRefField;
            IRefField zoneRef = record.GetField(ScanMemberList.ScanLstScanListZone_A9718) as IRefField;
            IRecord recRecord = recRef.SelRecord;
            IRecord zoneRecord = zoneRef.SelRecord;

            if (null == recRecord
                || null == zoneRecord)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_SCAN_DATAMBRRECREF_INVALID);
                return false;
            }

            #region [CR10884]
            // Dynamic-zone flag, read after the zone null check and used only in the final tests.
            IBoolField isDynamicZoneField = zoneRecord.GetField(ZnChanCfgZone.ZnChanCfgZoneDynamicZoneEnable_A41257) as IBoolField;
            #endregion

            #region [Check 'Channel.Rec > ChannelType == AnalogTx']
            IListField channelTypeField = recRecord.GetField(ZnChanCfgChannels.ZnChanCfgChannelsChannelType_A22241) as IListField;
            if (channelTypeField.Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_SCAN_NO_CNV_CHANNEL);/*<- Channel type error>*/
                return false;
            }
            #endregion
            /*
             * 
             * Receive is not need to check
             */
            #region [Check 'CnvChan.Rec > reference to `CnvPer.Rec``[CnvScanConv.Rec > 2/3 == FindRec(Rec > 2/3)]]
            // reference to `cnv.per.rec`
            IRefField referToCnvPerRecField = recRecord.GetField(ZnChanCfgChannels.ZnChanCfgChannelsPersonality_A8698) as IRefField;
            IRecord cnvPerRecord = referToCnvPerRecField.SelRecord;
            // Personality must be selected and come from ASTROConvPersonality.
            if (null == referToCnvPerRecField || null == cnvPerRecord || referToCnvPerRecField.CurReferSetType != ReferSets.ASTROConvPersonality)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_SCAN_INVALID_CNVPERREF);
                return false;
            }

            IRefField signalSharedField = cnvPerRecord.GetField(CnvPerSignaling.CnvPerSignalingASTROSystem_A7498) as IRefField;
            IBoolField secureASTROOTARField = cnvPerRecord.GetField(CnvPerSecure.CnvPerSecureASTROOTAR_A7493) as IBoolField;
            IBoolField tacticalEnableField = cnvPerRecord.GetField(CnvPerFeatures.CnvPerFeaturesTacticalRekeyEnable_A19309) as IBoolField;
            IBoolField OTACROTACSMessagingField = cnvPerRecord.GetField(CnvPerLabtool.CnvPerLabtoolOTACROTACSMessaging_A8663) as IBoolField;
            // Shared system selection is required because the data profile is read through it.
            if (signalSharedField.SelRecord == null)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_SCAN_INVALID_CNVSHAREDREF);
                return false;
            }
            // Check designated type -> fixed
            bool designatedTypeBool = designatedType.Value == ScanLstGeneralDesignatedDataTxRxType_A21525_Lov.ID_FIXED.Key;
            IRefField dataProfileRefField = signalSharedField.SelRecord.GetField(CnvSystemGeneral.CnvSysGeneralDataProfileSelection_A13266) as IRefField;
            bool dataProfileBool = (dataProfileRefField != null && dataProfileRefField.SelRecord != null)
                ? (dataProfileRefField.SelRecord.GetField(ASTRO.RadioFeatures.Consts.DataProfiles.DataProfFeaturesTerminalData_A9288) as IBoolField).Value
                : false;
            IRecSet secureWideSet = self.GetRecSetOfTopLevel(ReferSets.SecureWide);
            IListField secWideGeneralSecureOperationField = (secureWideSet[0].GetField(SecWideGeneral.SecWideGeneralSecureOperation_A9067) as IListField);
            IBoolField secWideASTROOTARASTROOTAREnableField =
                (secureWideSet[0].GetField(SecWideASTROOTAR.SecWideASTROOTARASTROOTAREnable_A7496) as IBoolField);
            IBoolField secWideGeneralOTAREnableField =
                (secureWideSet[0].GetField(SecWideGeneral.SecWideGeneralOTAREnable_A7966) as IBoolField);
            // The AES enable field is looked up by a literal field name in the first SecureWide
            // record.
            IBoolField secWideAESAlgorithmEnableField =
                (secureWideSet[0].GetField("SecureWideAESAlgorithmEnable_43201") as IBoolField);
            // Because && binds tighter than ||, the middle term means Hardware, or Software
            // together with AES enable. Example: Software with AES off gives false, while Hardware
            // with AES off still gives true if the other flags hold.
            bool secureWideBool = secureASTROOTARField.Value
                && (secWideGeneralSecureOperationField.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                        || secWideGeneralSecureOperationField.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key
                        && secWideAESAlgorithmEnableField.Value)
                && secWideASTROOTARASTROOTAREnableField.Value && secWideGeneralOTAREnableField.Value && !tacticalEnableField.Value;
            IListField vcRxListField = cnvPerRecord.GetField(CnvPerRxOptions.CnvPerRxOptionsRxVoiceSignalType_A9044) as IListField;
            bool vcRxList = vcRxListField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key
                || vcRxListField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key;

            IRecord modelOptionRecord = self.GetRadioIdentityModelOptionRecord(ReferSets.VirtualRadioModel);
            // Portable check first; neither form factor ends in a silent false.
            if (UtilityMack.IsPortable(modelOptionRecord))
            {
                IRecSet conventionalWideSet = self.GetRecSetOfTopLevel(ReferSets.ConventionalWide);
                IBoolField CnvWideASTROOTACOTACRFeatureField =
                    (conventionalWideSet[0].GetField(CnvWideFeatures.CnvWideASTROOTACOTACRFeature_A8662) as IBoolField);
                IBoolField CnvWideASTROOTACOTACSFeatureField =
                    (conventionalWideSet[0].GetField(CnvWideFeatures.CnvWideASTROOTACOTACSFeature_A8667) as IBoolField);
                bool OTACFeatureEnable = (CnvWideASTROOTACOTACRFeatureField.Value || CnvWideASTROOTACOTACSFeatureField.Value);
                bool checkLabtoolEnable = OTACROTACSMessagingField.Value && OTACFeatureEnable;
                // Same rule and error code as the 14.00.00-16.00.00 portable test; only
                // secureWideBool differs.
                if (isConvScanType && !isDynamicZoneField.Value && designatedTypeBool && vcRxList && (dataProfileBool || secureWideBool || checkLabtoolEnable))
                    return true;
                else
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_SCAN_INVALID_PORTABLE_RADIO_COMPATIBILITY_7155);
                    return false;
                }
            }
            else if (UtilityMack.IsMobile(modelOptionRecord))
            {
                // Mobile rule without the labtool alternative.
                if (isConvScanType && !isDynamicZoneField.Value && designatedTypeBool && vcRxList && (dataProfileBool || secureWideBool))
                    return true;
                else
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_SCAN_INVALID_MOBILE_RADIO_COMPATIBILITY_7155);
                    return false;
                }
            }

            // If -> false : 1.ScanType != Conventional, 2.designatedType fixed
            //    -> true  : 1.Cnv Data Profile == `Terminal Mode` == true
            //             : 2.Cnv Secure     == `Hardware/AES`
            //             : 3.Cnv Secure OTAR == true

            #endregion
            return false;
        }

        /// <summary>
        /// Designated voice transmit member check for version string "-14.00.00". The channel must
        /// resolve and its personality must come from ASTROConvPersonality. Transmit counts as
        /// enabled unless that personality is receive-only, and the final test combines member
        /// type, scan type and transmit ability.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstGeneralDesignatedVoiceTxMember_A7830")]
        [ReferSet("ScanMemberList")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ASTROConvPersonality")]
        [ProductCPVersion(Version = "-14.00.00")]
        public static bool ConIsScanDesignatedTxMbrRecRefValid(INode self, IRecord record)
        {
            #region [General Import]
            // Voice Tx member type and scan type are both siblings of self under the scan list
            // general record.
            IListField dataMemberType = self.GetSibling(ScanLstGeneral.ScanLstGeneralDesignatedVoiceTxMemberType_A21524) as IListField;
            IListField scanType = self.GetSibling(ScanLstGeneral.ScanLstGeneralScanType_A9058) as IListField;

            #endregion

            // Only the channel reference is used here; this variant never reads the zone.
            IRecord channelRecord = (record.GetField(ScanMemberList.ScanLstScanListChannel_A7620) as IRefField).SelRecord;

            if (null == channelRecord)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_SCAN_ON842if);
                return false;
            }

            // A personality from any other refer set is rejected with its own error before the
            // receive-only test.
            if ((channelRecord.GetField(ZnChanCfgChannels.ZnChanCfgChannelsPersonality_A8698) as IRefField).CurReferSetType
                != ReferSets.ASTROConvPersonality)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_SCAN_ON842x103if);
                return false;
            }

            // isTransmitEnable stays false when the personality has no selected record.
            bool isTransmitEnable = false;
            IRefField personalityRef = (channelRecord.GetField(ZnChanCfgChannels.ZnChanCfgChannelsPersonality_A8698) as IRefField);
            if (null == personalityRef || null == personalityRef.SelRecord)
            {
                isTransmitEnable = false;
            }
            else
            {
                // A receive-only personality makes the channel unable to transmit.
                IBoolField receiveOnlyPersonality = (personalityRef.SelRecord.GetField(CnvPerRxOptions.CnvPerRxOptionsReceiveOnlyPersonality_A8916) as IBoolField);
                isTransmitEnable = !(receiveOnlyPersonality.Value);
            }

            // Voting scan is accepted alongside conventional here, unlike the data-member checks.
            bool isConvVoteScanType = scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key
                || scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key;

            // Because && binds tighter than ||, Selected Channel or Talkback pass on their own.
            // Fixed also needs a conventional or voting scan and a transmit-capable personality.
            // Example: Fixed, voting scan, receive-only personality gives ERR_SCAN_ON842x10eif.
            // Any other member type always fails.
            if ((ScanLstGeneralDesignatedVoiceTxMemberType_A21524_Lov.ID_SELECTEDCHANNEL.Key == dataMemberType.Value
                || ScanLstGeneralDesignatedVoiceTxMemberType_A21524_Lov.ID_TALKBACK.Key == dataMemberType.Value)
                || ScanLstGeneralDesignatedVoiceTxMemberType_A21524_Lov.ID_FIXED.Key == dataMemberType.Value
                && isConvVoteScanType && isTransmitEnable)
            {
                return true;
            }
            else
            {
                self.SendInvalidError(CPSErrorCodes.ERR_SCAN_ON842x10eif);
                return false;
            }
        }

        /// <summary>
        /// Designated voice transmit member check for version string "14.00.00". It matches the
        /// earlier variant but reads the receive-only flag only when the member's zone is present
        /// and not dynamic.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstGeneralDesignatedVoiceTxMember_A7830")]
        [ReferSet("ScanMemberList")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ASTROConvPersonality")]
        [ProductCPVersion(Version = "14.00.00")]
        public static bool ConIsScanDesignatedTxMbrRecRefValid_7155(INode self, IRecord record)
        {
            #region [General Import]
            IListField dataMemberType = self.GetSibling(ScanLstGeneral.ScanLstGeneralDesignatedVoiceTxMemberType_A21524) as IListField;
            IListField scanType = self.GetSibling(ScanLstGeneral.ScanLstGeneralScanType_A9058) as IListField;

            #endregion

            IRecord channelRecord = (record.GetField(ScanMemberList.ScanLstScanListChannel_A7620) as IRefField).SelRecord;
            // The zone reference is kept as a field and null-checked inside the transmit test
            // below, not up front.
            IRefField zoneRef = record.GetField(ScanMemberList.ScanLstScanListZone_A9718) as IRefField;

            if (null == channelRecord)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_SCAN_ON842if);
                return false;
            }

            // The personality reference is fetched once and reused for the set check and the
            // receive-only lookup.
            IRefField onOffChanPersRef = (channelRecord.GetField(ZnChanCfgChannels.ZnChanCfgChannelsPersonality_A8698) as IRefField);
            if (onOffChanPersRef.CurReferSetType
                != ReferSets.ASTROConvPersonality)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_SCAN_ON842x103if);
                return false;
            }

            bool isTransmitEnable = false;
            if (null == onOffChanPersRef || null == onOffChanPersRef.SelRecord)
            {
                isTransmitEnable = false;
            }
            else
            {
                #region [CR10884]
                // The receive-only flag is consulted only for a present, non-dynamic zone.
                // Otherwise ERR_SCAN_CCS_SELECTEDCHANNEL is sent and isTransmitEnable becomes
                // false, but the method continues. Selected Channel or Talkback still return true,
                // while Fixed fails and sends ERR_SCAN_ON842x10eif.
                if (null != zoneRef && null != zoneRef.SelRecord
                    && !(zoneRef.SelRecord.GetField(ZnChanCfgZone.ZnChanCfgZoneDynamicZoneEnable_A41257) as IBoolField).Value)
                {
                    IBoolField receiveOnlyPersonality = (onOffChanPersRef.SelRecord.GetField(CnvPerRxOptions.CnvPerRxOptionsReceiveOnlyPersonality_A8916) as IBoolField);
                    isTransmitEnable = !(receiveOnlyPersonality.Value);
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_SCAN_CCS_SELECTEDCHANNEL);
                    isTransmitEnable = false;
                }
                #endregion
            }

            // Conventional and voting scan both qualify, as in the earlier variant.
            bool isConvVoteScanType = scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key
                || scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key;

            // Same precedence as the earlier variant: Selected Channel or Talkback alone, or Fixed
            // with a conventional or voting scan and transmit enabled.
            if ((ScanLstGeneralDesignatedVoiceTxMemberType_A21524_Lov.ID_SELECTEDCHANNEL.Key == dataMemberType.Value
                || ScanLstGeneralDesignatedVoiceTxMemberType_A21524_Lov.ID_TALKBACK.Key == dataMemberType.Value)
                || ScanLstGeneralDesignatedVoiceTxMemberType_A21524_Lov.ID_FIXED.Key == dataMemberType.Value
                && isConvVoteScanType && isTransmitEnable)
            {
                return true;
            }
            else
            {
                self.SendInvalidError(CPSErrorCodes.ERR_SCAN_ON842x10eif);
                return false;
            }
        }

        /// <summary>
        /// Sets the scan list's LTE interfering-frequency-present flag to true when any member
        /// record reports one, and to false otherwise. Most of the listed refer sets are marked
        /// Optional.
        /// </summary>
        [HostNode("PassiveValueSetter", "ScanLstLabtoolLTEInterferingFreqPresent_A42197")]
        [ReferSet("ScanMemberList")]
        [ReferSet("ASTROConvPersonality", Optional = true)]
        [ReferSet("ASTRO25TrunkingPersonality", Optional = true)]
        [ReferSet("ASTRO25TrunkingSystem", Optional = true)]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("VirtualRadioOptions", Optional = true)]
        [ReferSet("ASTRO25FixedNetworkEquipment", Optional = true)]
        [ReferSet("ASTRO25FNEChannelID", Optional = true)]
        [ReferSet("RadioWide", Optional = true)]
        [ConsException(Source = ConsExceptionType.Entity)]
        public static void ConSetCnvLTEInterferenceFreqAllow_CopyTo42197(INode self)
        {
            // Climbs from the flag field to its parent scan list record and takes that record's
            // ScanMemberList child set.
            IRecSet scanMemberList = ((self.GetSibling(ScanList.ScanLstLabtoolLTEInterferingFreqPresent_A42197) as IBoolField).Parent as IRecord).GetChild(ScanList.ScanMemberList) as IRecSet;
            // The default false stays when the member list is empty or no member reports
            // interference.
            bool ret = false;

            foreach (IRecord item in scanMemberList)
            {
                // Each member is judged by the ConstraintUtility helper, given the member and
                // self. The loop stops at the first true, so later members are not evaluated.
                if (ConstraintUtility.GetScanLstScanListLTEInterferingFreqPresent_A42196Value(item, self))
                {
                    ret = true;
                    break;
                };
            }

            (self as IBoolField).Value = ret;
        }
    }
}
