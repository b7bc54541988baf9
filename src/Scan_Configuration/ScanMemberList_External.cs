/*
 * Validation and applicability rules for scan list members. Each public method is bound by its
 * attributes to either the zone field or the channel field of a member record. It returns true to
 * accept, or false to reject, usually after posting an error code through SendInvalidError. Most
 * channel rules read the scan type from the enclosing scan list record, check only the types they
 * own, return true for the other listed types, and return false for any unlisted one. Parallel
 * variants differ by their ProductCPVersion ranges and by small additions, such as skipping
 * members for which IsDynamicAndBlank is true or handling the intelligent priority type. The
 * private helpers walk from a member to its channel, personality, frequency option, trunking
 * system and FNE records. The cross-member checks iterate self.RecSet while skipping self.Parent,
 * the member being validated.
 */
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.Common.CustomException;
using System.Collections.Generic;
using System.Linq;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Constraints.Utility;
using ASTRO.RadioFeatures.Utility;
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Constraints.Scan_Configuration
{
    /// <summary>
    /// ScanMemberList
    /// </summary>
    [ConstraintSettingClass("ScanMemberList")]
    public static class ScanMemberList_External
    {
        #region "ScanMemberList"

        /// <summary>
        /// Zone-record rule for a scan member. Here self is the zone field itself, so it is cast to
        /// IRefField and handed, with the candidate zone record, to IsZoneValid. A null candidate
        /// passes. A dynamic zone fails, as does a zone whose ZoneChannelAssignmentRSIMode_A41831
        /// value is not the disabled key. On vote scan lists, a zone that differs from another
        /// member's zone also fails. All of these errors land on the zone field.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListZone_A9718")]
        [ReferSet("Zones")]
        [ProductCPVersion(Version = "-14.00.00")]
        [ConsException(Source = ConsExceptionType.torlalio_condition)]
        public static bool ConIsScanZoneMbrRecRefValid(INode self, IRecord record)
        {
            return IsZoneValid(self as IRefField, record);
        }

        /// <summary>
        /// Variant of the zone-record rule that goes through IsZoneValid_7155. There a dynamic zone
        /// is rejected only when the radio option record lacks the dynamic zone scan capability
        /// flag. VirtualRadioOptions is listed in ReferSet because that helper reads the option
        /// record.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListZone_A9718")]
        [ReferSet("Zones")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "14.00.00")]
        [ConsException(Source = ConsExceptionType.torlalio_condition)]
        public static bool ConIsScanZoneMbrRecRefValid_7155(INode self, IRecord record)
        {
            return IsZoneValid_7155(self as IRefField, record);
        }

        /// <summary>
        /// Applicability rule for the channel field. It returns false, making the channel field not
        /// applicable, when the sibling zone of the same member is selected and has its dynamic
        /// zone enable flag set. With no zone, or a non-dynamic zone, it returns true.
        /// </summary>
        [HostNode("Applicable", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ProductCPVersion(Version = "-14.00.00")]
        public static bool ConScanMrbZnIsNotUnassigned(INode self)
        {
            // GetSibling reaches the zone field that sits beside self in the same member record;
            // an applicability rule gets no candidate record to read it from.
            IRefField scanMember = self.GetSibling("ScanLstScanListZone_A9718") as IRefField;

            // SelRecord is tested first so an unassigned zone never reaches the field lookup; the
            // dynamic flag's Value is cast to bool before it is tested.
            if ((scanMember.SelRecord != null) && ((bool)(scanMember.SelRecord.GetField("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField).Value))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Applicability variant in which a dynamic zone makes the channel field inapplicable only
        /// when the radio option record's dynamic zone scan capability flag is false. Example: a
        /// dynamic zone with capability true returns true, a dynamic zone with capability false
        /// returns false, and no zone returns true.
        /// </summary>
        [HostNode("Applicable", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "14.00.00")]
        public static bool ConScanMrbZnIsNotUnassigned_7155(INode self)
        {
            IRefField scanMember = self.GetSibling("ScanLstScanListZone_A9718") as IRefField;
            // The capability flag is fetched before the zone test, so the option record lookup
            // runs even when no zone is selected.
            IBoolField dynamicScanCapability = ((self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions") as INodePath)
                .GetField("RadWideLabtoolDynamicZoneScanCapability_42749") as IBoolField);

            if ((scanMember.SelRecord != null) && ((bool)(scanMember.SelRecord.GetField("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField).Value))
            {
                if (!(bool)dynamicScanCapability.Value)
                {
                    return false;
                }
            }
            // Reached for no zone, a non-dynamic zone, or a dynamic zone on a radio that has the
            // capability.
            return true;
        }

        /// <summary>
        /// Channel-record rule that repeats the zone check from the channel side. It validates the
        /// sibling zone's current selection, not the candidate channel in record. On failure it
        /// posts a second error on the channel field, on top of whatever IsZoneValid posted on the
        /// zone field.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ProductCPVersion(Version = "-14.00.00")]
        [ConsException(Source = ConsExceptionType.torlalio_condition)]
        public static bool ConIsScanChanMbrRecRefValid_Zone(INode self, IRecord record)
        {
            IRefField scanMemberZone = self.GetSibling("ScanLstScanListZone_A9718") as IRefField;
            // Passing the zone field rather than self makes IsZoneValid post its errors on the
            // zone, look up the scan list from it and scan the other members' zone fields through
            // its RecSet.
            if (!IsZoneValid(scanMemberZone, scanMemberZone.SelRecord))
            {
                self.SendInvalidError(CPSErrorCodes.TORLALIOScanConfigFgmtInvalidAssignedZoneMember);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same as ConIsScanChanMbrRecRefValid_Zone, but the check goes through IsZoneValid_7155,
        /// so a dynamic zone is allowed when the radio has the dynamic zone scan capability.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "14.00.00")]
        [ConsException(Source = ConsExceptionType.torlalio_condition)]
        public static bool ConIsScanChanMbrRecRefValid_Zone_7155(INode self, IRecord record)
        {
            IRefField scanMemberZone = self.GetSibling("ScanLstScanListZone_A9718") as IRefField;
            if (!IsZoneValid_7155(scanMemberZone, scanMemberZone.SelRecord))
            {
                self.SendInvalidError(CPSErrorCodes.TORLALIOScanConfigFgmtInvalidAssignedZoneMember);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Channel-record rule limited to one product model. When the radio model record matches
        /// ProductModelId.CRSAddressableRepeater, the candidate record's RecNum plus one must not
        /// exceed 48. Every other model passes.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("VirtualRadioModel")]
        public static bool ConIsScanChanMbrRecRefValid_M(INode self, IRecord record)
        {
            IRecord model = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            if (UtilityMack.IsProductModelIdEqual(ProductModelId.CRSAddressableRepeater, model))
            {
                // Example: RecNum 47 gives 48 and passes; RecNum 48 gives 49 and is rejected with
                // the member-count error.
                if ((record.RecNum + 1) > 48)
                {
                    self.SendInvalidError(CPSErrorCodes.MOTOC4000ExceedScanMemberListChannelMember);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Channel-record rule for dynamic zones. A member whose zone is dynamic may not sit in a
        /// list whose scan type is the vote scan key. With no zone selected it returns false
        /// without posting an error. A non-dynamic zone returns true. A dynamic zone returns false
        /// with an error on vote scan lists and true on any other type.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("ScanList")]
        [ProductCPVersion(Version = "14.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_DynamicZoneScan7155(INode self, IRecord record)
        {
            IRefField scanMemberZone = self.GetSibling("ScanLstScanListZone_A9718") as IRefField;
            if (scanMemberZone.SelRecord != null)
            {
                if (((bool)(scanMemberZone.SelRecord.GetField("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField).Value))
                {
                    // The scan type comes from the scan list record that contains this member,
                    // found with GetIntraTopSetRecord.
                    if ((((self.GetIntraTopSetRecord("ScanList") as INodePath)
                        .GetField("ScanLstGeneralScanType_A9058") as IListField).Value) ==
                        ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN
                        .Key)
                    {
                        self.SendInvalidError(CPSErrorCodes.MOTORDSConfigFgmtFailScanListTypeToDynamic);
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            else
            {
                return false;
            }

            // Reached only when a zone is selected and it is not dynamic.
            return true;
        }

        /// <summary>
        /// Channel-record rule for conventional scan lists. On such a list the candidate channel
        /// must be of the conventional channel type. A channel with no personality, or whose
        /// personality reference points into a set other than ReferSetType.ASTROConvPersonality,
        /// then passes. Otherwise IsASTROTalkgroupIDPrepend checks the talkgroup ID in its
        /// frequency option. Vote scan, priority monitor and multi-system talkgroup lists return
        /// true here and are checked by their own rules. Any other type value returns false.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ScanList")]
        [ReferSet("ASTROConvPersonality")]
        [ReferSet("ConventionalFreqOptions")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "-14.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_Conventional(INode self, IRecord record)
        {
            // Every channel rule starts by reading ScanLstGeneralScanType_A9058 from the scan list
            // record containing this member; the branches compare its Value with the LOV keys.
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                // A trunking or other non-conventional channel on a conventional scan list is
                // rejected with the mixed-modes error.
                if (((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField).Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMixedModes);
                    return false;
                }

                IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                IRecord convPer = channelRef.SelRecord;
                // CurReferSetType is a string, so it is compared with the enum member's name; this
                // is what tells a conventional personality apart from trunking personalities held
                // in the same field.
                if ((convPer == null) || (channelRef.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
                {
                    return true;
                }

                // IsASTROTalkgroupIDPrepend reads the DVRS PSU activation flag from this option
                // record, so the record is fetched here and passed on.
                IRecord virtualOption = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");

                if (!IsASTROTalkgroupIDPrepend(self, convPer, record, virtualOption))
                {
                    return false;
                }
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                return true;
            }

            // Unlisted types, the intelligent priority key among them, fall through to false with
            // no error posted; the _718 variants add that key to the accepted list.
            return false;
        }

        /// <summary>
        /// Conventional rule variant that matches ConIsScanChanMbrRecRefValid_Conventional step for
        /// step and also returns true for the intelligent priority scan type.
        /// </summary>
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ScanList")]
        [ReferSet("ASTROConvPersonality")]
        [ReferSet("ConventionalFreqOptions")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "17.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_Conventional_718(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                if (((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField).Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMixedModes);
                    return false;
                }

                IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                IRecord convPer = channelRef.SelRecord;
                if ((convPer == null) || (channelRef.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
                {
                    return true;
                }

                IRecord virtualOption = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
                if (!IsASTROTalkgroupIDPrepend(self, convPer, record, virtualOption))
                {
                    return false;
                }
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Conventional rule variant that first lets a member pass when IsDynamicAndBlank reports a
        /// dynamic zone paired with a channel whose ChannelsActiveChannel flag is false. After that
        /// early exit it matches ConIsScanChanMbrRecRefValid_Conventional.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ScanList")]
        [ReferSet("ASTROConvPersonality")]
        [ReferSet("ConventionalFreqOptions")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "14.00.00-17.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_Conventional_7155(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                // The early exit comes before the channel type test, so such a member passes even
                // when its channel is not conventional.
                if (IsDynamicAndBlank(self, record))
                {
                    return true;
                }

                if (((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField).Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMixedModes);
                    return false;
                }

                IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                IRecord convPer = channelRef.SelRecord;
                if ((convPer == null) || (channelRef.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
                {
                    return true;
                }

                IRecord virtualOption = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");

                if (!IsASTROTalkgroupIDPrepend(self, convPer, record, virtualOption))
                {
                    return false;
                }
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Combines the dynamic-blank early exit of the _7155 variant with acceptance of the
        /// intelligent priority scan type.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ScanList")]
        [ReferSet("ASTROConvPersonality")]
        [ReferSet("ConventionalFreqOptions")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "17.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_Conventional_718_2(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                if (IsDynamicAndBlank(self, record))
                {
                    return true;
                }

                if (((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField).Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMixedModes);
                    return false;
                }

                IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                IRecord convPer = channelRef.SelRecord;
                if ((convPer == null) || (channelRef.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
                {
                    return true;
                }

                IRecord virtualOption = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");

                if (!IsASTROTalkgroupIDPrepend(self, convPer, record, virtualOption))
                {
                    return false;
                }
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Conventional rule variant whose last step is IsDataProfileValid instead of the talkgroup
        /// check. That helper can reject the channel only when the radio option's
        /// RadInfoLabtoolLTEOperation_A41923 flag is set and the scan list has a fixed designated
        /// data member. It also needs the personality's signaling system data profile to pass
        /// ConstraintUtility.IsDataProfileCnvBrdOrBrdLTE while interference frequencies are
        /// allowed.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ScanList")]
        [ReferSet("ASTROConvPersonality")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("DataProfiles")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "-15.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_Conventional_DataProfiles(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                if (((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField).Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMixedModes);
                    return false;
                }

                IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                IRecord convPer = channelRef.SelRecord;
                if ((convPer == null) || (channelRef.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
                {
                    return true;
                }

                IRecord virtualOption = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");

                // The candidate record is handed on along with the personality and the option
                // record; the scan list record is looked up inside the helper through self.
                if (!IsDataProfileValid(self, virtualOption, convPer, record))
                {
                    return false;
                }
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same as ConIsScanChanMbrRecRefValid_Conventional_DataProfiles but calls
        /// IsDataProfileValid_717. That helper reads the signaling system type only when a system
        /// record is selected, and uses the _717 profile test.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ScanList")]
        [ReferSet("ASTROConvPersonality")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("DataProfiles")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "15.00.00-17.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_Conventional_DataProfiles_717(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                if (((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField).Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMixedModes);
                    return false;
                }

                IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                IRecord convPer = channelRef.SelRecord;
                if ((convPer == null) || (channelRef.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
                {
                    return true;
                }

                IRecord virtualOption = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");

                if (!IsDataProfileValid_717(self, virtualOption, convPer, record))
                {
                    return false;
                }
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Data profile variant combining IsDataProfileValid_717 with acceptance of the intelligent
        /// priority scan type.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ScanList")]
        [ReferSet("ASTROConvPersonality")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("DataProfiles")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "17.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_Conventional_DataProfiles_718(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                if (((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField).Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMixedModes);
                    return false;
                }

                IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                IRecord convPer = channelRef.SelRecord;
                if ((convPer == null) || (channelRef.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
                {
                    return true;
                }

                IRecord virtualOption = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");

                if (!IsDataProfileValid_717(self, virtualOption, convPer, record))
                {
                    return false;
                }
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Conventional rule variant that ends in ValidateSystemAndFreqOptionCount. That helper
        /// sums the frequency options behind the other members' conventional personalities and caps
        /// how many members may use personalities with the mixed vote scan flag. The personality
        /// and frequency option sets are marked Optional in ReferSet.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ScanList")]
        [ReferSet("ConventionalFreqOptions", Optional = true)]
        [ReferSet("ASTROConvPersonality", Optional = true)]
        [ConsException(Source = ConsExceptionType.torlalio_condition)]
        [ProductCPVersion(Version = "-14.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_Conventional_FreqOption(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                if (((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField).Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMixedModes);
                    return false;
                }

                IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                IRecord convPer = channelRef.SelRecord;
                if ((convPer == null) || (channelRef.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
                {
                    return true;
                }

                // Only the personality is passed; the helper finds the other members itself
                // through self.RecSet and skips self.Parent.
                return ValidateSystemAndFreqOptionCount(self, convPer);
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Frequency option count rule that also returns true for the intelligent priority scan
        /// type.
        /// </summary>
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ScanList")]
        [ReferSet("ConventionalFreqOptions", Optional = true)]
        [ReferSet("ASTROConvPersonality", Optional = true)]
        [ConsException(Source = ConsExceptionType.torlalio_condition)]
        [ProductCPVersion(Version = "17.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_Conventional_FreqOption_718(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                if (((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField).Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMixedModes);
                    return false;
                }

                IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                IRecord convPer = channelRef.SelRecord;
                if ((convPer == null) || (channelRef.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
                {
                    return true;
                }

                return ValidateSystemAndFreqOptionCount(self, convPer);
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Frequency option count variant that passes the candidate record on to
        /// ValidateSystemAndFreqOptionCount_7155. That helper can then drop the limits tied to the
        /// current personality when IsDynamicAndBlank holds for this member, and it counts each
        /// such other member as a single option.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ScanList")]
        [ReferSet("ConventionalFreqOptions", Optional = true)]
        [ReferSet("ASTROConvPersonality", Optional = true)]
        [ConsException(Source = ConsExceptionType.torlalio_condition)]
        [ProductCPVersion(Version = "14.00.00-17.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_Conventional_FreqOption_7155(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                if (((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField).Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMixedModes);
                    return false;
                }

                IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                IRecord convPer = channelRef.SelRecord;
                if ((convPer == null) || (channelRef.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
                {
                    return true;
                }

                // The candidate record is needed by the helper only for its IsDynamicAndBlank test
                // on the current member.
                return ValidateSystemAndFreqOptionCount_7155(self, convPer, record);
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same as the _7155 frequency option rule, with the intelligent priority scan type also
        /// accepted.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ScanList")]
        [ReferSet("ConventionalFreqOptions", Optional = true)]
        [ReferSet("ASTROConvPersonality", Optional = true)]
        [ConsException(Source = ConsExceptionType.torlalio_condition)]
        [ProductCPVersion(Version = "17.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_Conventional_FreqOption_718_2(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                if (((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField).Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMixedModes);
                    return false;
                }

                IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                IRecord convPer = channelRef.SelRecord;
                if ((convPer == null) || (channelRef.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
                {
                    return true;
                }

                return ValidateSystemAndFreqOptionCount_7155(self, convPer, record);
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Channel-record rule for vote scan lists. The channel must be conventional, and a
        /// conventional personality must not have CnvPerFeaturesMixedVoteScanEnable_A38723 set,
        /// which PersonalityTypeValid checks. Channels without a conventional personality pass.
        /// Conventional, priority monitor and multi-system talkgroup lists return true, and other
        /// types return false.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ScanList")]
        [ReferSet("ASTROConvPersonality", Optional = true)]
        [ProductCPVersion(Version = "-17.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_VotingScan(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                if (((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField).Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMixedModes);
                    return false;
                }

                IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                IRecord convPer = channelRef.SelRecord;
                if ((convPer == null) || (channelRef.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
                {
                    return true;
                }

                // PersonalityTypeValid also returns true when the flag field is missing, so only
                // an explicit true value is rejected.
                if (!PersonalityTypeValid(convPer))
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMixedPersonalityType);
                    return false;
                }
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Vote scan personality rule that also returns true for the intelligent priority scan
        /// type.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ScanList")]
        [ReferSet("ASTROConvPersonality", Optional = true)]
        [ProductCPVersion(Version = "17.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_VotingScan_718(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                if (((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField).Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMixedModes);
                    return false;
                }

                IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                IRecord convPer = channelRef.SelRecord;
                if ((convPer == null) || (channelRef.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
                {
                    return true;
                }

                if (!PersonalityTypeValid(convPer))
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMixedPersonalityType);
                    return false;
                }
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Vote scan rule for frequency bands. When the first DVRSWide record has its DVRS hardware
        /// enable flag set, ValidateChannelBand checks that the candidate channel's receive and
        /// transmit frequencies fall in one band. It also checks that the channel's receive band
        /// matches the one found on an earlier member. With the flag clear any channel passes here.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ScanList")]
        [ReferSet("ASTROConvPersonality")]
        [ReferSet("ConventionalFreqOptions")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("DVRSWide")]
        [ReferSet("RadioWide")]
        [ReferSet("RxFrequencySplit")]
        [ReferSet("TxFrequencySplit")]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("Radios")]
        [ProductCPVersion(Version = "-17.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_VotingScan_DVRS(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                IRecord virtualOption = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");

                // Index 0 is read directly, so this line needs the DVRSWide set to hold at least
                // one record.
                if ((bool)((((self.GetRecSetOfTopLevel("DVRSWide")[0] as INodePath).GetField("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField)).Value))
                {
                    // ValidateChannelBand does its own channel type and personality tests, so none
                    // are made before this call.
                    return ValidateChannelBand(self, virtualOption, record);
                }
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Band rule that also returns true for the intelligent priority scan type; it lists the
        /// same reference sets except Radios.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ScanList")]
        [ReferSet("ASTROConvPersonality")]
        [ReferSet("ConventionalFreqOptions")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("DVRSWide")]
        [ReferSet("RadioWide")]
        [ReferSet("RxFrequencySplit")]
        [ReferSet("TxFrequencySplit")]
        [ReferSet("VirtualRadioModel")]
        [ProductCPVersion(Version = "17.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_VotingScan_DVRS_718(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                IRecord virtualOption = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");

                if ((bool)((((self.GetRecSetOfTopLevel("DVRSWide")[0] as INodePath).GetField("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField)).Value))
                {
                    return ValidateChannelBand(self, virtualOption, record);
                }
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Vote scan talkgroup rule. For a conventional channel with a conventional personality it
        /// runs IsASTROTalkgroupIDPrepend. The member passes instead when the scan list's
        /// ScanLstAdvancedTxSteering_A9572 flag is set or the personality's receive-only flag is
        /// set.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ScanList")]
        [ReferSet("ASTROConvPersonality")]
        [ReferSet("ConventionalFreqOptions")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "-17.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_VotingScan_ASTROTalkgroup(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);
            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                IListField searchChannelType =
                    ((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField);

                // The mixed-modes rejection comes before any personality lookup, so a trunking
                // channel on a vote scan list fails here.
                if (searchChannelType.Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMixedModes);
                    return false;
                }

                IRefField searchConvPerRef = ((IRefField)(((INodePath)record).GetField("ZnChanCfgChannelsPersonality_A8698")));
                IRecord convPersonality = searchConvPerRef.SelRecord;

                if ((convPersonality == null) || (searchConvPerRef.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
                {
                    return true;
                }

                IRecord virtualOption = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
                IBoolField receiveOnlyPersonality = ((IBoolField)(((INodePath)convPersonality).GetField("CnvPerRxOptionsReceiveOnlyPersonality_A8916")));
                // Either flag being true ends the check with success; the scan list record is
                // fetched again to read the steering flag.
                if (((bool)((((INodePath)self.GetIntraTopSetRecord("ScanList")).GetField("ScanLstAdvancedTxSteering_A9572")) as IBoolField).Value) || receiveOnlyPersonality.Value)
                {
                    return true;
                }

                if (!IsASTROTalkgroupIDPrepend(self, convPersonality, record, virtualOption))
                {
                    return false;
                }
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Vote scan talkgroup rule that also returns true for the intelligent priority scan type.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ScanList")]
        [ReferSet("ASTROConvPersonality")]
        [ReferSet("ConventionalFreqOptions")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "17.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_VotingScan_ASTROTalkgroup_718(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                IListField searchChannelType =
                    ((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField);

                if (searchChannelType.Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMixedModes);
                    return false;
                }

                IRefField searchConvPerRef = ((IRefField)(((INodePath)record).GetField("ZnChanCfgChannelsPersonality_A8698")));
                IRecord convPersonality = searchConvPerRef.SelRecord;

                if ((convPersonality == null) || (searchConvPerRef.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
                {
                    return true;
                }

                IRecord virtualOption = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
                IBoolField receiveOnlyPersonality = ((IBoolField)(((INodePath)convPersonality).GetField("CnvPerRxOptionsReceiveOnlyPersonality_A8916")));
                if (((bool)((((INodePath)self.GetIntraTopSetRecord("ScanList")).GetField("ScanLstAdvancedTxSteering_A9572")) as IBoolField).Value) || receiveOnlyPersonality.Value)
                {
                    return true;
                }

                if (!IsASTROTalkgroupIDPrepend(self, convPersonality, record, virtualOption))
                {
                    return false;
                }
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Vote scan transmit rule for a conventional channel that has both a conventional
        /// personality and a frequency option. When the scan list's steering flag or the
        /// personality's receive-only flag is set, the frequency option's user-selectable PL/MPL
        /// flag and the personality's automatic scan flag must both be false. Otherwise
        /// ValidateTxFieldsInFreqOption requires the transmit settings to agree with every other
        /// conventional member.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ScanList")]
        [ReferSet("ASTROConvPersonality")]
        [ReferSet("ConventionalFreqOptions")]
        [ConsException(Source = ConsExceptionType.torlalio_condition)]
        [ProductCPVersion(Version = "-17.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_VotingScan_GlobalFreq(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                IListField searchChannelType = ((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField);

                if (searchChannelType.Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMixedModes);
                    return false;
                }

                IRefField searchConvPerRef = ((IRefField)(((INodePath)record).GetField("ZnChanCfgChannelsPersonality_A8698")));
                IRecord convPersonality = searchConvPerRef.SelRecord;

                if ((convPersonality == null) || (searchConvPerRef.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
                {
                    return true;
                }

                // A channel with no conventional channel reference has no frequency option to
                // compare, so it passes.
                IRecord freqOption = GetChannelFreqOption(record);
                if (freqOption == null)
                {
                    return true;
                }

                IBoolField receiveOnlyPersonality = ((IBoolField)(((INodePath)convPersonality).GetField("CnvPerRxOptionsReceiveOnlyPersonality_A8916")));
                if (((bool)((((INodePath)self.GetIntraTopSetRecord("ScanList")).GetField("ScanLstAdvancedTxSteering_A9572")) as IBoolField).Value) || receiveOnlyPersonality.Value)
                {
                    // IsPLMPLandAutoScanDisabled returns false when the personality lacks the
                    // automatic scan field, so such a personality is rejected on this path.
                    if (IsPLMPLandAutoScanDisabled(convPersonality, freqOption))
                    {
                        return true;
                    }
                    else
                    {
                        self.SendInvalidError(CPSErrorCodes.TORLALIOScanConPlPlAndAutoScanAndTxNotSupport);
                        return false;
                    }

                }
                // Since the branch above returns for receive-only personalities, the helper is
                // reached here only with receiveOnlyPersonality false.
                return ValidateTxFieldsInFreqOption(self, freqOption, convPersonality, receiveOnlyPersonality);
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Vote scan transmit rule that also returns true for the intelligent priority scan type.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ScanList")]
        [ReferSet("ASTROConvPersonality")]
        [ReferSet("ConventionalFreqOptions")]
        [ConsException(Source = ConsExceptionType.torlalio_condition)]
        [ProductCPVersion(Version = "17.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_VotingScan_GlobalFreq_718(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                IListField searchChannelType = ((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField);

                if (searchChannelType.Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMixedModes);
                    return false;
                }

                IRefField searchConvPerRef = ((IRefField)(((INodePath)record).GetField("ZnChanCfgChannelsPersonality_A8698")));
                IRecord convPersonality = searchConvPerRef.SelRecord;

                if ((convPersonality == null) || (searchConvPerRef.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
                {
                    return true;
                }

                IRecord freqOption = GetChannelFreqOption(record);
                if (freqOption == null)
                {
                    return true;
                }

                IBoolField receiveOnlyPersonality = ((IBoolField)(((INodePath)convPersonality).GetField("CnvPerRxOptionsReceiveOnlyPersonality_A8916")));
                if (((bool)((((INodePath)self.GetIntraTopSetRecord("ScanList")).GetField("ScanLstAdvancedTxSteering_A9572")) as IBoolField).Value) || receiveOnlyPersonality.Value)
                {
                    if (IsPLMPLandAutoScanDisabled(convPersonality, freqOption))
                    {
                        return true;
                    }
                    else
                    {
                        self.SendInvalidError(CPSErrorCodes.TORLALIOScanConPlPlAndAutoScanAndTxNotSupport);
                        return false;
                    }
                }
                return ValidateTxFieldsInFreqOption(self, freqOption, convPersonality, receiveOnlyPersonality);
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Channel-record rule for priority monitor lists. The channel must be a trunking channel.
        /// A trunking personality's system must be the record selected in the scan list's
        /// ScanLstGeneralRecord_A8921, and the channel's talkgroup must pass CheckWithCoverageType
        /// against that system. Several missing links end the check with success: no trunking
        /// personality, no selected scan list record, or no FNE talkgroup behind the channel
        /// talkgroup.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("ScanList")]
        [ReferSet("Channel")]
        [ReferSet("CommonTypeIITrunkingPersonality", Optional = true)]
        [ReferSet("ASTRO25TrunkingPersonality", Optional = true)]
        [ReferSet("ASTROConvPersonality", Optional = true)]
        [ReferSet("CommonTypeIITrunkingTalkgroup", Optional = true)]
        [ReferSet("ASTRO25TrunkingTalkgroup", Optional = true)]
        [ReferSet("ASTRO25FNETalkgroup", Optional = true)]
        [ReferSet("CommonTypeIIFNETalkgroup", Optional = true)]
        [ReferSet("ASTRO25TrunkingSystem", Optional = true)]
        [ReferSet("CommonTypeIITrunkingSystem", Optional = true)]
        [ReferSet("ASTRO25FixedNetworkEquipment", Optional = true)]
        [ReferSet("CommonTypeIIFixedNetworkEquipment", Optional = true)]
        [ProductCPVersion(Version = "-14.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_PriorityMon(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                // Priority monitor lists take trunking channels only; any other channel type is
                // rejected.
                if (((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField).Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidPriority);
                    return false;
                }

                IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                IRecord convPer = channelRef.SelRecord;
                // The personality test is the reverse of the conventional rules: no personality,
                // or a conventional one, passes because only trunking personalities are checked
                // below.
                if ((convPer == null) || (channelRef.CurReferSetType == ReferSetType.ASTROConvPersonality.ToString()))
                {
                    return true;
                }

                // With no record selected on the scan list there is nothing to match the system
                // against, so the member passes.
                IRecord priorityMonTrkSysRecord = (((self.GetIntraTopSetRecord("ScanList") as INodePath)
                    .GetField("ScanLstGeneralRecord_A8921")) as IRefField).SelRecord;

                if (priorityMonTrkSysRecord == null)
                {
                    return true;
                }

                IRefField pctTalkgroup = (record as INodePath).GetField("ZnChanCfgChannelsTalkgroup_A9276") as IRefField;
                // Talkgroup values equal to the ID_ATG or ID_DYN key of the channel talkgroup LOV
                // are rejected before any talkgroup record is followed.
                if ((pctTalkgroup.Value ==
                        ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_ATG.Key
                            ) ||
                    (pctTalkgroup.Value ==
                        ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_DYN.Key
                            ))
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidActalkgroup);
                    return false;
                }

                // Follows the channel's talkgroup to its TrkPerTalkgroup_42163 record; a talkgroup
                // from another set, or an unset one, gives null and the member passes.
                IRecord curTalkgroup = GetFneTalkgroupSelRecordByTrkChannelTalkgroup(pctTalkgroup);
                if (curTalkgroup == null)
                {
                    return true;
                }

                IRecord trkSysRecord = GetTrkSysSelRecordByTrkPer(convPer);
                // The comparison is by reference. The personality's system must be the very record
                // the scan list selected, and a null system fails here because the scan list's
                // record is non-null at this point.
                if (!(priorityMonTrkSysRecord == trkSysRecord))
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidpriorityTrklink);
                    return false;
                }

                // CheckWithCoverageType compares the talkgroup's IDs with the system's only when
                // the system's coverage type is the ID_INTERWACNROAMING key; any other coverage
                // passes.
                if (CheckWithCoverageType(priorityMonTrkSysRecord, curTalkgroup))
                {
                    return true;
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidCoverageforpriority);
                    return false;
                }
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Priority monitor rule with the dynamic-blank early exit placed before the trunking
        /// channel type test; the remaining steps match ConIsScanChanMbrRecRefValid_PriorityMon.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("ScanList")]
        [ReferSet("Channel")]
        [ReferSet("CommonTypeIITrunkingPersonality", Optional = true)]
        [ReferSet("ASTRO25TrunkingPersonality", Optional = true)]
        [ReferSet("ASTROConvPersonality", Optional = true)]
        [ReferSet("CommonTypeIITrunkingTalkgroup", Optional = true)]
        [ReferSet("ASTRO25TrunkingTalkgroup", Optional = true)]
        [ReferSet("ASTRO25FNETalkgroup", Optional = true)]
        [ReferSet("CommonTypeIIFNETalkgroup", Optional = true)]
        [ReferSet("ASTRO25TrunkingSystem", Optional = true)]
        [ReferSet("CommonTypeIITrunkingSystem", Optional = true)]
        [ReferSet("ASTRO25FixedNetworkEquipment", Optional = true)]
        [ReferSet("CommonTypeIIFixedNetworkEquipment", Optional = true)]
        [ProductCPVersion(Version = "14.00.00-17.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_PriorityMon_7155(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                if (IsDynamicAndBlank(self, record))
                {
                    return true;
                }

                if (((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField).Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidPriority);
                    return false;
                }

                IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                IRecord convPer = channelRef.SelRecord;
                if ((convPer == null) || (channelRef.CurReferSetType == ReferSetType.ASTROConvPersonality.ToString()))
                {
                    return true;
                }

                IRecord priorityMonTrkSysRecord = (((self.GetIntraTopSetRecord("ScanList") as INodePath)
                    .GetField("ScanLstGeneralRecord_A8921")) as IRefField).SelRecord;

                if (priorityMonTrkSysRecord == null)
                {
                    return true;
                }

                IRefField pctTalkgroup = (record as INodePath).GetField("ZnChanCfgChannelsTalkgroup_A9276") as IRefField;
                if ((pctTalkgroup.Value ==
                        ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_ATG.Key
                            ) ||
                    (pctTalkgroup.Value ==
                        ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_DYN.Key
                            ))
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidActalkgroup);
                    return false;
                }

                IRecord curTalkgroup = GetFneTalkgroupSelRecordByTrkChannelTalkgroup(pctTalkgroup);
                if (curTalkgroup == null)
                {
                    return true;
                }

                IRecord trkSysRecord = GetTrkSysSelRecordByTrkPer(convPer);
                if (!(priorityMonTrkSysRecord == trkSysRecord))
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidpriorityTrklink);
                    return false;
                }

                if (CheckWithCoverageType(priorityMonTrkSysRecord, curTalkgroup))
                {
                    return true;
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidCoverageforpriority);
                    return false;
                }
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Priority monitor rule with the dynamic-blank exit that also returns true for the
        /// intelligent priority scan type.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("ScanList")]
        [ReferSet("Channel")]
        [ReferSet("CommonTypeIITrunkingPersonality", Optional = true)]
        [ReferSet("ASTRO25TrunkingPersonality", Optional = true)]
        [ReferSet("ASTROConvPersonality", Optional = true)]
        [ReferSet("CommonTypeIITrunkingTalkgroup", Optional = true)]
        [ReferSet("ASTRO25TrunkingTalkgroup", Optional = true)]
        [ReferSet("ASTRO25FNETalkgroup", Optional = true)]
        [ReferSet("CommonTypeIIFNETalkgroup", Optional = true)]
        [ReferSet("ASTRO25TrunkingSystem", Optional = true)]
        [ReferSet("CommonTypeIITrunkingSystem", Optional = true)]
        [ReferSet("ASTRO25FixedNetworkEquipment", Optional = true)]
        [ReferSet("CommonTypeIIFixedNetworkEquipment", Optional = true)]
        [ProductCPVersion(Version = "17.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_PriorityMon_718(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                if (IsDynamicAndBlank(self, record))
                {
                    return true;
                }

                if (((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField).Value != ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidPriority);
                    return false;
                }

                IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                IRecord convPer = channelRef.SelRecord;
                if ((convPer == null) || (channelRef.CurReferSetType == ReferSetType.ASTROConvPersonality.ToString()))
                {
                    return true;
                }

                IRecord priorityMonTrkSysRecord = (((self.GetIntraTopSetRecord("ScanList") as INodePath)
                    .GetField("ScanLstGeneralRecord_A8921")) as IRefField).SelRecord;

                if (priorityMonTrkSysRecord == null)
                {
                    return true;
                }

                IRefField pctTalkgroup = (record as INodePath).GetField("ZnChanCfgChannelsTalkgroup_A9276") as IRefField;
                if ((pctTalkgroup.Value ==
                        ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_ATG.Key
                            ) ||
                    (pctTalkgroup.Value ==
                        ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_DYN.Key
                            ))
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidActalkgroup);
                    return false;
                }

                IRecord curTalkgroup = GetFneTalkgroupSelRecordByTrkChannelTalkgroup(pctTalkgroup);
                if (curTalkgroup == null)
                {
                    return true;
                }

                IRecord trkSysRecord = GetTrkSysSelRecordByTrkPer(convPer);
                if (!(priorityMonTrkSysRecord == trkSysRecord))
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidpriorityTrklink);
                    return false;
                }

                if (CheckWithCoverageType(priorityMonTrkSysRecord, curTalkgroup))
                {
                    return true;
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidCoverageforpriority);
                    return false;
                }
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Channel-record rule for multi-system talkgroup lists. Trunking members pass here and are
        /// checked by the trunking rule. Conventional members need PersonalityTypeValid to hold,
        /// and the list may hold at most ten members with conventional personalities. Any other
        /// channel type is rejected.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("ScanList")]
        [ReferSet("Channel")]
        [ReferSet("ASTROConvPersonality", Optional = true)]
        [ProductCPVersion(Version = "-14.00.00")]
        [ConsException(Source = ConsExceptionType.torlalio_condition)]
        public static bool ConIsScanChanMbrRecRefValid_MultiSystem_ConventionalChannel(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                IListField pctChannelType = ((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField);
                if (pctChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                    IRecord convPersonality = channelRef.SelRecord;
                    if ((convPersonality == null) || (channelRef.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
                    {
                        return true;
                    }

                    // A conventional personality with the mixed vote scan flag set is rejected
                    // with the multi-system variant of the personality error.
                    if (!PersonalityTypeValid(convPersonality))
                    {
                        self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMultisystemMixedPersonalityType);
                        return false;
                    }

                    // Counts the other members whose channels have conventional personalities. The
                    // candidate is not part of the loop, so ten others trigger the error. Example:
                    // nine others give 9 and pass; a tenth gives 10 and fails.
                    int convNum = 0;
                    foreach (IRecord scanMem in self.RecSet)
                    {
                        // self.RecSet is walked as the member records and self.Parent is the
                        // member being validated, so its current channel is left out of the count.
                        if ((self.Parent != scanMem) && (GetConvPer(scanMem) != null))
                        {
                            convNum++;
                            if (convNum >= 10)
                            {
                                self.SendInvalidError(CPSErrorCodes.TORLALIOScanConConvernalMoreThanMaxNumber);
                                return false;
                            }
                        }
                    }
                    return true;
                }
                else if (pctChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key)
                {
                    // Trunking members are accepted here; the multi-system trunking rule checks
                    // them.
                    return true;
                }
                else
                {
                    // A channel type that is neither conventional nor trunking is rejected on
                    // multi-system lists.
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidMultisystemchannelmembertype);
                    return false;
                }
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Multi-system conventional rule that returns true at once for a member for which
        /// IsDynamicAndBlank holds. It also leaves such members out of the ten-member count.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("ScanList")]
        [ReferSet("Channel")]
        [ReferSet("ASTROConvPersonality", Optional = true)]
        [ProductCPVersion(Version = "14.00.00-17.00.00")]
        [ConsException(Source = ConsExceptionType.torlalio_condition)]
        public static bool ConIsScanChanMbrRecRefValid_MultiSystem_ConventionalChannel_7155(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                if (IsDynamicAndBlank(self, record))
                {
                    return true;
                }

                IListField pctChannelType = ((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField);
                if (pctChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                    IRecord convPersonality = channelRef.SelRecord;
                    if ((convPersonality == null) || (channelRef.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
                    {
                        return true;
                    }

                    if (!PersonalityTypeValid(convPersonality))
                    {
                        self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMultisystemMixedPersonalityType);
                        return false;
                    }

                    int convNum = 0;
                    foreach (IRecord scanMem in self.RecSet)
                    {
                        if ((self.Parent != scanMem) && (GetConvPer(scanMem) != null))
                        {
                            // The dynamic-blank test comes before the increment, so those members
                            // never count toward the limit.
                            if (IsDynamicAndBlank(scanMem))
                            {
                                continue;
                            }
                            convNum++;
                            if (convNum >= 10)
                            {
                                self.SendInvalidError(CPSErrorCodes.TORLALIOScanConConvernalMoreThanMaxNumber);
                                return false;
                            }
                        }
                    }
                    return true;
                }
                else if (pctChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key)
                {
                    return true;
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidMultisystemchannelmembertype);
                    return false;
                }
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Multi-system conventional rule that applies its checks to both multi-system talkgroup
        /// and intelligent priority lists; otherwise it matches the _7155 variant.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("ScanList")]
        [ReferSet("Channel")]
        [ReferSet("ASTROConvPersonality", Optional = true)]
        [ProductCPVersion(Version = "17.00.00")]
        [ConsException(Source = ConsExceptionType.torlalio_condition)]
        public static bool ConIsScanChanMbrRecRefValid_MultiSystem_ConventionalChannel_718(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            // The intelligent priority key enters the checking branch here rather than being
            // accepted unchecked, so its members get the same count limit and type tests.
            if ((scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key) || (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key))
            {
                if (IsDynamicAndBlank(self, record))
                {
                    return true;
                }

                IListField pctChannelType = ((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField);
                if (pctChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                    IRecord convPersonality = channelRef.SelRecord;
                    if ((convPersonality == null) || (channelRef.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
                    {
                        return true;
                    }

                    if (!PersonalityTypeValid(convPersonality))
                    {
                        self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMultisystemMixedPersonalityType);
                        return false;
                    }

                    int convNum = 0;
                    foreach (IRecord scanMem in self.RecSet)
                    {
                        if ((self.Parent != scanMem) && (GetConvPer(scanMem) != null))
                        {
                            if (IsDynamicAndBlank(scanMem))
                            {
                                continue;
                            }
                            convNum++;
                            if (convNum >= 10)
                            {
                                self.SendInvalidError(CPSErrorCodes.TORLALIOScanConConvernalMoreThanMaxNumber);
                                return false;
                            }
                        }
                    }
                    return true;
                }
                else if (pctChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key)
                {
                    return true;
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidMultisystemchannelmembertype);
                    return false;
                }
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Multi-system talkgroup rule for conventional members. It runs IsASTROTalkgroupIDPrepend
        /// on a conventional personality and its frequency option. Trunking members pass, and other
        /// channel types are rejected.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("ScanList")]
        [ReferSet("Channel")]
        [ReferSet("ASTROConvPersonality")]
        [ReferSet("ConventionalFreqOptions")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "-17.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_MultiSystem_ConventionalChannel_ASTROTalkgroup(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                IListField pctChannelType = ((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField);
                if (pctChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                    IRecord convPersonality = channelRef.SelRecord;
                    if ((convPersonality == null) || (channelRef.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
                    {
                        return true;
                    }

                    IRecord virtualOption = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");

                    if (!IsASTROTalkgroupIDPrepend(self, convPersonality, record, virtualOption))
                    {
                        return false;
                    }
                    return true;
                }
                else if (pctChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key)
                {
                    return true;
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidMultisystemchannelmembertype);
                    return false;
                }
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same talkgroup check as the rule above, applied to both multi-system talkgroup and
        /// intelligent priority lists.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("ScanList")]
        [ReferSet("Channel")]
        [ReferSet("ASTROConvPersonality")]
        [ReferSet("ConventionalFreqOptions")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "17.00.00")]
        public static bool ConIsScanChanMbrRecRefValid_MultiSystem_ConventionalChannel_ASTROTalkgroup_718(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if ((scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key) || (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key))
            {
                IListField pctChannelType = ((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField);
                if (pctChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                    IRecord convPersonality = channelRef.SelRecord;
                    if ((convPersonality == null) || (channelRef.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
                    {
                        return true;
                    }

                    IRecord virtualOption = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");

                    if (!IsASTROTalkgroupIDPrepend(self, convPersonality, record, virtualOption))
                    {
                        return false;
                    }
                    return true;
                }
                else if (pctChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key)
                {
                    return true;
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidMultisystemchannelmembertype);
                    return false;
                }
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Channel-record rule for trunking members of multi-system talkgroup lists. ID_ATG and
        /// ID_DYN talkgroup values are rejected. The FNE talkgroup must pass CheckWithCoverageType
        /// against the personality's system, when one is found. ValidatedTrunkingSystem then caps
        /// the number of distinct systems and the number of members per system. Conventional
        /// members pass here.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("ScanList")]
        [ReferSet("Channel")]
        [ReferSet("CommonTypeIITrunkingPersonality", Optional = true)]
        [ReferSet("ASTRO25TrunkingPersonality", Optional = true)]
        [ReferSet("CommonTypeIITrunkingTalkgroup", Optional = true)]
        [ReferSet("ASTRO25TrunkingTalkgroup", Optional = true)]
        [ReferSet("ASTRO25FNETalkgroup", Optional = true)]
        [ReferSet("CommonTypeIIFNETalkgroup", Optional = true)]
        [ReferSet("ASTRO25TrunkingSystem", Optional = true)]
        [ReferSet("CommonTypeIITrunkingSystem", Optional = true)]
        [ReferSet("ASTRO25FixedNetworkEquipment", Optional = true)]
        [ReferSet("CommonTypeIIFixedNetworkEquipment", Optional = true)]
        [ProductCPVersion(Version = "-14.00.00")]
        [ConsException(Source = ConsExceptionType.torlalio_condition)]
        public static bool ConIsScanChanMbrRecRefValid_MultiSystem_TrunkingChannel(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                IListField pctChannelType = ((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField);
                // Conventional members are checked by the multi-system conventional rules, so they
                // pass here.
                if (pctChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    return true;
                }
                else if (pctChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key)
                {
                    IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                    IRecord trkPersonality = channelRef.SelRecord;
                    // No personality, or a conventional one, passes; only trunking personalities
                    // are checked below.
                    if ((trkPersonality == null) || (channelRef.CurReferSetType == ReferSetType.ASTROConvPersonality.ToString()))
                    {
                        return true;
                    }

                    IRefField pctTalkgroup = (record as INodePath).GetField("ZnChanCfgChannelsTalkgroup_A9276") as IRefField;
                    if ((pctTalkgroup.Value ==
                            ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_ATG.Key
                                ) ||
                        (pctTalkgroup.Value ==
                            ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_DYN.Key
                                ))
                    {
                        self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidActalkgroup);
                        return false;
                    }

                    // A talkgroup that does not lead to an FNE talkgroup record leaves nothing to
                    // compare, and the member passes before any system count is made.
                    IRecord curTalkgroup = GetFneTalkgroupSelRecordByTrkChannelTalkgroup(pctTalkgroup);
                    if (curTalkgroup == null)
                    {
                        return true;
                    }

                    IRecord trkSysRecord = GetTrkSysSelRecordByTrkPer(trkPersonality);
                    // With no trunking system found, the coverage test is skipped; a failed test
                    // posts the same coverage error the priority monitor rule uses.
                    if ((trkSysRecord != null) && (!CheckWithCoverageType(trkSysRecord, curTalkgroup)))
                    {
                        self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidCoverageforpriority);
                        return false;
                    }

                    // ValidatedTrunkingSystem receives the system even when it is null; it then
                    // counts members whose systems are also null as being on the same system.
                    return ValidatedTrunkingSystem(self, trkSysRecord);
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidMultisystemchannelmembertype);
                    return false;
                }
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Multi-system trunking rule that counts systems through ValidatedTrunkingSystem_7155,
        /// which leaves out members for which IsDynamicAndBlank holds; there is no early exit for
        /// the current member.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("ScanList")]
        [ReferSet("Channel")]
        [ReferSet("CommonTypeIITrunkingPersonality", Optional = true)]
        [ReferSet("ASTRO25TrunkingPersonality", Optional = true)]
        [ReferSet("CommonTypeIITrunkingTalkgroup", Optional = true)]
        [ReferSet("ASTRO25TrunkingTalkgroup", Optional = true)]
        [ReferSet("ASTRO25FNETalkgroup", Optional = true)]
        [ReferSet("CommonTypeIIFNETalkgroup", Optional = true)]
        [ReferSet("ASTRO25TrunkingSystem", Optional = true)]
        [ReferSet("CommonTypeIITrunkingSystem", Optional = true)]
        [ReferSet("ASTRO25FixedNetworkEquipment", Optional = true)]
        [ReferSet("CommonTypeIIFixedNetworkEquipment", Optional = true)]
        [ProductCPVersion(Version = "14.00.00-17.00.00")]
        [ConsException(Source = ConsExceptionType.torlalio_condition)]
        public static bool ConIsScanChanMbrRecRefValid_MultiSystem_TrunkingChannel_7155(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                IListField pctChannelType = ((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField);
                if (pctChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    return true;
                }
                else if (pctChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key)
                {
                    IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                    IRecord trkPersonality = channelRef.SelRecord;
                    if ((trkPersonality == null) || (channelRef.CurReferSetType == ReferSetType.ASTROConvPersonality.ToString()))
                    {
                        return true;
                    }

                    IRefField pctTalkgroup = (record as INodePath).GetField("ZnChanCfgChannelsTalkgroup_A9276") as IRefField;
                    if ((pctTalkgroup.Value ==
                            ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_ATG.Key
                                ) ||
                        (pctTalkgroup.Value ==
                            ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_DYN.Key
                                ))
                    {
                        self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidActalkgroup);
                        return false;
                    }

                    IRecord curTalkgroup = GetFneTalkgroupSelRecordByTrkChannelTalkgroup(pctTalkgroup);
                    if (curTalkgroup == null)
                    {
                        return true;
                    }

                    IRecord trkSysRecord = GetTrkSysSelRecordByTrkPer(trkPersonality);
                    if ((trkSysRecord != null) && (!CheckWithCoverageType(trkSysRecord, curTalkgroup)))
                    {
                        self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidCoverageforpriority);
                        return false;
                    }

                    return ValidatedTrunkingSystem_7155(self, trkSysRecord);
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidMultisystemchannelmembertype);
                    return false;
                }
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Multi-system trunking rule applied to both multi-system talkgroup and intelligent
        /// priority lists, using the _7155 system counts.
        /// </summary>
        [HostNode("Valid_Record", "ScanLstScanListChannel_A7620")]
        [ReferSet("Zones")]
        [ReferSet("ScanList")]
        [ReferSet("Channel")]
        [ReferSet("CommonTypeIITrunkingPersonality", Optional = true)]
        [ReferSet("ASTRO25TrunkingPersonality", Optional = true)]
        [ReferSet("CommonTypeIITrunkingTalkgroup", Optional = true)]
        [ReferSet("ASTRO25TrunkingTalkgroup", Optional = true)]
        [ReferSet("ASTRO25FNETalkgroup", Optional = true)]
        [ReferSet("CommonTypeIIFNETalkgroup", Optional = true)]
        [ReferSet("ASTRO25TrunkingSystem", Optional = true)]
        [ReferSet("CommonTypeIITrunkingSystem", Optional = true)]
        [ReferSet("ASTRO25FixedNetworkEquipment", Optional = true)]
        [ReferSet("CommonTypeIIFixedNetworkEquipment", Optional = true)]
        [ProductCPVersion(Version = "17.00.00")]
        [ConsException(Source = ConsExceptionType.torlalio_condition)]
        public static bool ConIsScanChanMbrRecRefValid_MultiSystem_TrunkingChannel_718(INode self, IRecord record)
        {
            IListField scanListType = ((self.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if ((scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key) || (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key))
            {
                IListField pctChannelType = ((record as INodePath).GetField("ZnChanCfgChannelsChannelType_A22241") as IListField);
                if (pctChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                {
                    return true;
                }
                else if (pctChannelType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key)
                {
                    IRefField channelRef = (record as INodePath).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                    IRecord trkPersonality = channelRef.SelRecord;
                    if ((trkPersonality == null) || (channelRef.CurReferSetType == ReferSetType.ASTROConvPersonality.ToString()))
                    {
                        return true;
                    }

                    IRefField pctTalkgroup = (record as INodePath).GetField("ZnChanCfgChannelsTalkgroup_A9276") as IRefField;
                    if ((pctTalkgroup.Value ==
                            ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_ATG.Key
                                ) ||
                        (pctTalkgroup.Value ==
                            ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_DYN.Key
                                ))
                    {
                        self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidActalkgroup);
                        return false;
                    }

                    IRecord curTalkgroup = GetFneTalkgroupSelRecordByTrkChannelTalkgroup(pctTalkgroup);
                    if (curTalkgroup == null)
                    {
                        return true;
                    }

                    IRecord trkSysRecord = GetTrkSysSelRecordByTrkPer(trkPersonality);
                    if ((trkSysRecord != null) && (!CheckWithCoverageType(trkSysRecord, curTalkgroup)))
                    {
                        self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidCoverageforpriority);
                        return false;
                    }

                    return ValidatedTrunkingSystem_7155(self, trkSysRecord);
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidMultisystemchannelmembertype);
                    return false;
                }
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }
            else if (scanListType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Compares a talkgroup's TGWACNID and TGSystemID fields with the system's FNE fields, but
        /// only when the FNE coverage type is the ID_INTERWACNROAMING key. Each pair is compared
        /// only when both fields are present. A talkgroup value must equal the system's value or be
        /// zero. Returns false as soon as a compared pair disagrees.
        /// </summary>
        private static bool CheckWithCoverageType(IRecord trkSysRecord, IRecord trkTalkGroup)
        {
            IListField coverageType = GetCoverageType(trkSysRecord);
            // A missing FNE record or coverage field, or any other coverage value, skips the
            // comparison and returns true.
            if ((coverageType != null) && (coverageType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key))
            {
                IIntegerField wan = null;
                IIntegerField systemid = null;
                // Both fields stay null unless the talkgroup record belongs to the
                // ASTRO25FNETalkgroup set.
                GetTrkTalkGroupFields(trkTalkGroup, ref wan, ref systemid);

                IIntegerField trkSysWan = null;
                IIntegerField trkSysSystemid = null;
                // TrkSysGeneralHomeWACNID_A8205 is filled only for the
                // ASTRO25FixedNetworkEquipment set, so for the other FNE set only the system IDs
                // are compared.
                GetTrkSysFields(trkSysRecord, ref trkSysWan, ref trkSysSystemid);

                if (wan != null && trkSysWan != null)
                {
                    // A zero talkgroup value matches any system value. Example: 0 against 7
                    // passes, 7 against 7 passes, and 5 against 7 returns false.
                    if (!(wan.Value == trkSysWan.Value || wan.Value == 0))
                    {
                        return false;
                    }
                }

                // The system ID pair follows the same rule, and either pair failing makes the
                // result false.
                if (systemid != null && trkSysSystemid != null)
                {
                    if (!(systemid.Value == trkSysSystemid.Value || systemid.Value == 0))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Walks a member record to its channel and then to the channel's personality. It returns
        /// the personality only when that belongs to ReferSetType.ASTROConvPersonality. A missing
        /// channel field, an unset channel, an unset personality or a trunking personality all give
        /// null. The multi-system counts and the transmit and option comparisons use it to pick out
        /// conventional members.
        /// </summary>
        private static IRecord GetConvPer(IRecord scanMemberListRecord)
        {
            IRefField channelRef = scanMemberListRecord.GetField("ScanLstScanListChannel_A7620")
                as IRefField;
            if (channelRef == null || channelRef.SelRecord == null)
            {
                return null;
            }

            IRefField pctConvRef = channelRef.SelRecord.GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
            if (pctConvRef != null && pctConvRef.SelRecord != null && pctConvRef.CurReferSetType == ReferSetType.ASTROConvPersonality.ToString())
            {
                return pctConvRef.SelRecord;
            }

            return null;
        }

        /// <summary>
        /// True unless the record is non-null and its CnvPerFeaturesMixedVoteScanEnable_A38723
        /// field exists and is true, so a null record or a missing field passes.
        /// </summary>
        private static bool PersonalityTypeValid(IRecord channelConvPerSelRecord)
        {
            if (channelConvPerSelRecord != null)
            {
                IBoolField voteScanMixedMode = channelConvPerSelRecord.GetField("CnvPerFeaturesMixedVoteScanEnable_A38723") as IBoolField;
                if ((voteScanMixedMode != null) && (voteScanMixedMode.Value))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false, after posting an error on self, only when four things hold together. The
        /// option record's DVRS PSU activation flag must be set. The personality's receive voice
        /// signal type must exist and differ from the ID_NONASTRO key, and its talkgroup enable
        /// must exist and be true. Finally, the channel must have a frequency option whose
        /// talkgroup ID fails CheckTalkgroupID. Every other combination returns true.
        /// </summary>
        private static bool IsASTROTalkgroupIDPrepend(INode self, IRecord channelPersonalitySelRecord, IRecord channelRecord, IRecord virtualOption)
        {
            IListField voiceSignalType = channelPersonalitySelRecord.GetField("CnvPerRxOptionsRxVoiceSignalType_A9044")
                as IListField;
            // A missing voice type field counts as not supported, which makes the whole check
            // pass.
            bool isSupportASTRO = voiceSignalType != null && voiceSignalType.Value !=
                CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key;

            IBoolField pctASTROTalkgroupEnable = channelPersonalitySelRecord.GetField(
                "CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272") as IBoolField;
            bool isASTROTalkgroupEnable = pctASTROTalkgroupEnable != null && pctASTROTalkgroupEnable.Value;

            IRecord channelFreqOption = GetChannelFreqOption(channelRecord);
            bool existFreqOption = channelFreqOption != null;

            // Unlike the personality fields, this option field is read without a null test, so the
            // option record must carry it.
            bool dvrsPsuActivation = ((bool)
                ((virtualOption.GetField("RadioInfoLabToolQA00631DvrsPsuActivation_A40166") as IBoolField).Value));
            if ((dvrsPsuActivation) && (isSupportASTRO) && (isASTROTalkgroupEnable) && existFreqOption)
            {
                if (!CheckTalkgroupID(channelFreqOption))
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConActalkgroupIDInWrongPosition);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Checks a member's zone in order. Null passes, a dynamic zone fails, and a zone whose RSI
        /// mode field exists and is not the disabled key fails. Then, on vote scan lists only, the
        /// zone must be the same record as every other member's selected zone. Errors are posted on
        /// the zone field passed in.
        /// </summary>
        private static bool IsZoneValid(IRefField zone, IRecord zoneSelRecord)
        {
            if (zoneSelRecord == null)
            {
                return true;
            }

            // In this form any dynamic zone fails, whatever the radio's capability flags say.
            if (((bool)((zoneSelRecord.GetField("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField).Value)))
            {
                zone.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidDynamicZone);
                return false;
            }

            // A missing RSI mode field passes; any value other than the ID_DISABLED key fails.
            IListField rsiMode = zoneSelRecord.GetField("ZoneChannelAssignmentRSIMode_A41831") as IListField;
            if ((rsiMode != null) && (rsiMode.Value != ZoneChannelAssignmentRSIMode_A41831_Lov.ID_DISABLED.Key))
            {
                zone.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidRSIZone);
                return false;
            }

            // The scan type is looked up from the zone field, which is why callers pass the
            // member's zone field and not some other node.
            IListField scanType = ((zone.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            // For every scan type except vote scan the zone checks end here.
            if (scanType.Value != ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }

            // Loops over all member records, skipping the one that owns this zone field; members
            // with no zone are ignored. Example: with members A, B and C holding zones Z, none and
            // Z, C choosing Z passes, while C choosing Y fails on A.
            foreach (IRecord rec in (zone as INode).RecSet)
            {
                IRefField tmpZone = rec.GetField("ScanLstScanListZone_A9718") as IRefField;
                // Selected records are compared by reference, so two members agree only when they
                // point at the same zone record.
                if ((!((zone as INode).Parent).Equals(rec))
                    && (tmpZone.SelRecord != null)
                    && (tmpZone.SelRecord != zoneSelRecord))
                {
                    zone.SendInvalidError(CPSErrorCodes.TORLALIOScanConMultipleZonesMember);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same order of checks as IsZoneValid, but a dynamic zone fails only when the
        /// VirtualRadioOptions record's RadWideLabtoolDynamicZoneScanCapability_42749 flag is
        /// false; the option record is reached from the zone record itself.
        /// </summary>
        private static bool IsZoneValid_7155(IRefField zone, IRecord zoneSelRecord)
        {
            if (zoneSelRecord == null)
            {
                return true;
            }

            IBoolField dynamicZone = zoneSelRecord.GetField("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField;
            IBoolField dynamicScanCapability = ((zoneSelRecord.GetRadioIdentityModelOptionRecord("VirtualRadioOptions")
                as INodePath)
                .GetField("RadWideLabtoolDynamicZoneScanCapability_42749") as IBoolField);
            // Example: dynamic true with capability false fails; dynamic true with capability true
            // moves on to the RSI mode check.
            if (((bool)(dynamicZone.Value)) && (!dynamicScanCapability.Value))
            {
                zone.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidDynamicZone);
                return false;
            }

            IListField rsiMode = zoneSelRecord.GetField("ZoneChannelAssignmentRSIMode_A41831") as IListField;
            if ((rsiMode != null) && (rsiMode.Value != ZoneChannelAssignmentRSIMode_A41831_Lov.ID_DISABLED.Key))
            {
                zone.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidRSIZone);
                return false;
            }

            IListField scanType = ((zone.GetIntraTopSetRecord("ScanList") as INodePath)
                .GetField("ScanLstGeneralScanType_A9058") as IListField);

            if (scanType.Value != ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
            {
                return true;
            }

            foreach (IRecord rec in (zone as INode).RecSet)
            {
                IRefField tmpZone = rec.GetField("ScanLstScanListZone_A9718") as IRefField;
                if ((!((zone as INode).Parent).Equals(rec))
                    && (tmpZone.SelRecord != null)
                    && (tmpZone.SelRecord != zoneSelRecord))
                {
                    zone.SendInvalidError(CPSErrorCodes.TORLALIOScanConMultipleZonesMember);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Trunking counterpart of GetConvPer. It returns the member's channel personality only
        /// when its reference set is ASTRO25TrunkingPersonality or CommonTypeIITrunkingPersonality,
        /// and null in every other case.
        /// </summary>
        private static IRecord GetTrkPer(IRecord scanMemberListRecord)
        {
            IRefField channelRef = scanMemberListRecord.GetField("ScanLstScanListChannel_A7620") as IRefField;
            if (channelRef == null || channelRef.SelRecord == null)
            {
                return null;
            }

            IRefField pctConvRef = channelRef.SelRecord.GetField("ZnChanCfgChannelsPersonality_A8698")
                as IRefField;
            if (pctConvRef != null && pctConvRef.SelRecord != null)
            {
                if (pctConvRef.CurReferSetType == ReferSetType.ASTRO25TrunkingPersonality.ToString() ||
                    pctConvRef.CurReferSetType == ReferSetType.CommonTypeIITrunkingPersonality.ToString())
                {
                    return pctConvRef.SelRecord;
                }
            }
            return null;
        }

        /// <summary>
        /// Reads TrkPerGeneralSystem_A9237 from a personality whose owning set has one of the two
        /// trunking personality names and returns the selected system. A personality from any other
        /// set, or an unset system, gives null. The set name comes from the record's own RecSet, so
        /// only the record is needed.
        /// </summary>
        private static IRecord GetTrkSysSelRecordByTrkPer(IRecord trkPerSelRecord)
        {
            IRefField trkSysfield = null;
            if (((trkPerSelRecord as INode).RecSet).Name == ReferSetType.CommonTypeIITrunkingPersonality.ToString())
            {
                trkSysfield = trkPerSelRecord.GetField("TrkPerGeneralSystem_A9237") as IRefField;
            }
            else if (((trkPerSelRecord as INode).RecSet).Name == ReferSetType.ASTRO25TrunkingPersonality.ToString())
            {
                trkSysfield = trkPerSelRecord.GetField("TrkPerGeneralSystem_A9237") as IRefField;
            }

            if (trkSysfield != null && trkSysfield.SelRecord != null)
            {
                return trkSysfield.SelRecord;
            }
            return null;
        }

        /// <summary>
        /// Returns the record selected in the channel's
        /// ZnChanCfgChannelsConventionalChannelReference_A20560 field, or null when that field is
        /// missing or unset; the band, talkgroup and transmit checks read their frequencies and
        /// codes from this record.
        /// </summary>
        private static IRecord GetChannelFreqOption(IRecord channelRecord)
        {
            IRefField channelFreqOption = channelRecord.GetField(
                "ZnChanCfgChannelsConventionalChannelReference_A20560") as IRefField;
            if (channelFreqOption != null && channelFreqOption.SelRecord != null)
            {
                return channelFreqOption.SelRecord;
            }

            return null;
        }

        /// <summary>
        /// Turns a channel's talkgroup field into the selected record of its TrkPerTalkgroup_42163
        /// reference, which is the talkgroup CheckWithCoverageType examines. Only the two trunking
        /// talkgroup sets are followed; any other set, or an unset talkgroup, returns null.
        /// </summary>
        private static IRecord GetFneTalkgroupSelRecordByTrkChannelTalkgroup(IRefField trkChannelTalkgroup)
        {
            IRefField fneTalkgroupRef = null;
            if (trkChannelTalkgroup.SelRecord != null)
            {
                if (trkChannelTalkgroup.CurReferSetType ==
                    ReferSetType.CommonTypeIITrunkingTalkgroup.ToString())
                {
                    fneTalkgroupRef = trkChannelTalkgroup.SelRecord.
                        GetField("TrkPerTalkgroup_42163") as IRefField;
                }
                else if (trkChannelTalkgroup.CurReferSetType ==
                    ReferSetType.ASTRO25TrunkingTalkgroup.ToString())
                {
                    fneTalkgroupRef = trkChannelTalkgroup.SelRecord.
                        GetField("TrkPerTalkgroup_42163") as IRefField;
                }
            }

            if (fneTalkgroupRef != null && fneTalkgroupRef.SelRecord != null)
            {
                return fneTalkgroupRef.SelRecord;
            }

            return null;
        }

        /// <summary>
        /// Fills the two ref arguments from the talkgroup record only when its set is
        /// ASTRO25FNETalkgroup. For any other set they keep the values the caller passed, which are
        /// null in CheckWithCoverageType, so both comparisons there are skipped.
        /// </summary>
        private static void GetTrkTalkGroupFields(IRecord trkTalkGroupSelRecord, ref IIntegerField tgwanid, ref IIntegerField tgSystemID)
        {
            if ((((trkTalkGroupSelRecord as INode).RecSet).Name) == ReferSetType.ASTRO25FNETalkgroup.ToString())
            {
                tgwanid = trkTalkGroupSelRecord
                    .GetField("TrkPerTalkgroupTGWACNID_A19716") as IIntegerField;
                tgSystemID = trkTalkGroupSelRecord.GetField("TrkPerTalkgroupTGSystemID_A19715")
                    as IIntegerField;
            }
        }

        /// <summary>
        /// Returns the personality's ConventionalFreqOptions child set, or null when it has no such
        /// child; the count helpers call Count() on the current personality's result without a null
        /// test.
        /// </summary>
        private static IRecSet GetConvPerFreqOptions(IRecord channelPersonalitySelRecord)
        {
            IRecSet channelFreqOptionRecSet = null;
            if (channelPersonalitySelRecord.IsExistingChild(
                "ConventionalFreqOptions"))
            {
                channelFreqOptionRecSet = channelPersonalitySelRecord.GetRecSetFromSelf(
                    "ConventionalFreqOptions");
            }
            return channelFreqOptionRecSet;
        }

        /// <summary>
        /// False only when the frequency option's talkgroup ID field exists, has IsValuePrepend
        /// set, and holds the ID_ATG or ID_DYN key; a missing field, a value that is not prepended,
        /// or any other key returns true.
        /// </summary>
        private static bool CheckTalkgroupID(IRecord channelFreqOptionSelRecord)
        {
            IRefField pctTalkGroupID = channelFreqOptionSelRecord.GetField("CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281") as IRefField;
            if ((pctTalkGroupID != null) && (pctTalkGroupID.IsValuePrepend))
            {
                if ((pctTalkGroupID.Value ==
                    CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281_Lov.ID_ATG.Key) || (pctTalkGroupID.Value ==
                        CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281_Lov.ID_DYN.Key))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Follows a member's channel reference and then GetChannelFreqOption, returning null if
        /// the channel is unset or has no frequency option.
        /// </summary>
        private static IRecord GetCnvFreOptionByScanMember(INode node)
        {
            IRefField channelRef = node.GetField("ScanLstScanListChannel_A7620")
                 as IRefField;
            if (channelRef == null || channelRef.SelRecord == null)
            {
                return null;
            }
            return GetChannelFreqOption(channelRef.SelRecord);
        }

        /// <summary>
        /// Reads TrkSysGeneralCoverageType_A7782 from the system's FNE record when that record
        /// belongs to one of the two FNE sets; both branches read the same field name. Returns null
        /// when there is no FNE record or its set name is neither.
        /// </summary>
        private static IListField GetCoverageType(IRecord trkSystemSelRecord)
        {
            IListField type = null;
            IRecord record = GetTrkFNESelRecord(trkSystemSelRecord);

            if (record != null)
            {
                if (((record as INode).RecSet).Name == ReferSetType.ASTRO25FixedNetworkEquipment.ToString())
                {
                    type = record.GetField("TrkSysGeneralCoverageType_A7782") as IListField;
                }
                else if (((record as INode).RecSet).Name == ReferSetType.CommonTypeIIFixedNetworkEquipment.ToString())
                {
                    type = record.GetField("TrkSysGeneralCoverageType_A7782") as IListField;
                }
            }

            return type;
        }

        /// <summary>
        /// Fills homeWacnid and systemID from the system's FNE record. The
        /// ASTRO25FixedNetworkEquipment set fills both, the CommonTypeIIFixedNetworkEquipment set
        /// fills only systemID, and neither is filled when no FNE record is found.
        /// </summary>
        private static void GetTrkSysFields(IRecord trkSystemSelRecord, ref IIntegerField homeWacnid, ref IIntegerField systemID)
        {
            IRecord trkSysfField = GetTrkFNESelRecord(trkSystemSelRecord);
            if (trkSysfField == null)
            {
                return;
            }

            if (((trkSysfField as INode).RecSet).Name == ReferSetType.ASTRO25FixedNetworkEquipment.ToString())
            {
                homeWacnid = trkSysfField.GetField("TrkSysGeneralHomeWACNID_A8205") as IIntegerField;
                systemID = trkSysfField.GetField("TrkSysGeneralSystemID_A9239") as IIntegerField;
            }
            else if (((trkSysfField as INode).RecSet).Name == ReferSetType.CommonTypeIIFixedNetworkEquipment.ToString())
            {
                systemID = trkSysfField.GetField("TrkSysGeneralSystemID_A9239") as IIntegerField;
            }
        }

        /// <summary>
        /// Follows TrkSysFixedNetworkEquipment_42165 from a record in either trunking system set to
        /// its selected FNE record; any other set, a missing field or an unset reference returns
        /// null.
        /// </summary>
        private static IRecord GetTrkFNESelRecord(IRecord trkSystemSelRecord)
        {
            IRefField field = null;
            if (((trkSystemSelRecord as INode).RecSet).Name == ReferSetType.ASTRO25TrunkingSystem.ToString())
            {
                field = trkSystemSelRecord.GetField("TrkSysFixedNetworkEquipment_42165") as IRefField;
            }
            else if (((trkSystemSelRecord as INode).RecSet).Name == ReferSetType.CommonTypeIITrunkingSystem.ToString())
            {
                field = trkSystemSelRecord.GetField("TrkSysFixedNetworkEquipment_42165") as IRefField;
            }

            if (field != null && field.SelRecord != null)
            {
                return field.SelRecord;
            }

            return null;
        }

        /// <summary>
        /// True only when the personality's CnvPerLabtoolAutomaticScan_A7527 field exists and is
        /// false and the frequency option's user-selectable PL/MPL flag is false. A missing
        /// automatic scan field returns false, which the callers report as an error; the PL/MPL
        /// field is read without a null test.
        /// </summary>
        private static bool IsPLMPLandAutoScanDisabled(IRecord channelConvPerSelRecord, IRecord cnvFreqOption)
        {
            IBoolField scan = (channelConvPerSelRecord.GetField("CnvPerLabtoolAutomaticScan_A7527") as IBoolField);
            if (scan == null)
            {
                return false;
            }
            return !((bool)(cnvFreqOption.GetField("CnvPerConventionalChannelOptionsUserSelectablePLMPL_A9606") as IBoolField).Value)
                && !((bool)(scan.Value));
        }

        /// <summary>
        /// Can reject a conventional channel only when the radio option's LTE operation flag is set
        /// and the scan list's ScanLstGeneralDesignatedDataTxRxType_A21525 is the fixed key with a
        /// designated data member selected. Rejection also needs the personality's receive voice
        /// type to differ from the ID_NONASTRO key and its signaling system to have the ID_ASTRO
        /// system type. Last, that system's data profile must pass
        /// ConstraintUtility.IsDataProfileCnvBrdOrBrdLTE while interference frequencies are
        /// allowed. Otherwise it returns true.
        /// </summary>
        private static bool IsDataProfileValid(INode self, IRecord virtualOption, IRecord channelConvPerSelRecord,
            IRecord channelSelRecord)
        {
            IBoolField virtualOptionf = (virtualOption.GetField("RadInfoLabtoolLTEOperation_A41923") as IBoolField);
            IRecord dataProRefSetRec = self.GetIntraTopSetRecord("ScanList");
            IListField dataMemberType =
                dataProRefSetRec.GetField("ScanLstGeneralDesignatedDataTxRxType_A21525") as IListField;
            IRefField databrdlte = dataProRefSetRec.GetField("ScanLstGeneralDesignatedDataMember_A7829") as IRefField;

            if ((virtualOptionf.Value) &&
                 (dataMemberType.Value == ScanLstGeneralDesignatedDataTxRxType_A21525_Lov.ID_FIXED.Key) &&
                 databrdlte.SelRecord != null)
            {
                IListField voiceSignalType = channelConvPerSelRecord.GetField("CnvPerRxOptionsRxVoiceSignalType_A9044")
                    as IListField;

                bool isSupportASTRO = channelConvPerSelRecord != null && voiceSignalType.Value !=
                    CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key;
                if (isSupportASTRO)
                {
                    IRecord signalingSystemRecord = (channelConvPerSelRecord.GetField("CnvPerSignalingASTROSystem_A7498") as IRefField).SelRecord;
                    // The system type field is read in the same condition as the null test, and
                    // the && short-circuit keeps a null system from being dereferenced.
                    if ((signalingSystemRecord != null) && ((signalingSystemRecord.GetField("CnvSysGeneralSystemType_A13262") as IListField).Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key))
                    {
                        IRecord dataprofile = (signalingSystemRecord.GetField("CnvSysGeneralDataProfileSelection_A13266") as IRefField).SelRecord;
                        IBoolField interferenceFreqAllow =
                            channelConvPerSelRecord.GetField("CnvPerConventionalChannelOptionsInterferenceFreqAllowed_A42257") as IBoolField;
                        // All three parts must hold for the error: a selected profile, the
                        // utility's profile test, and the personality's interference-allowed flag.
                        if ((dataprofile != null) && ConstraintUtility.IsDataProfileCnvBrdOrBrdLTE(dataprofile) && interferenceFreqAllow.Value)
                        {
                            self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidDataBrdlteWhenInterferenceSet);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// _717 form of the data profile check. The system type field is fetched in a separate step
        /// that yields null when no signaling system is selected, and the profile test is
        /// ConstraintUtility.IsDataProfileCnvBrdOrBrdLTE_717. The conditions and the error are
        /// otherwise those of IsDataProfileValid.
        /// </summary>
        private static bool IsDataProfileValid_717(INode self, IRecord virtualOption, IRecord channelConvPerSelRecord,
            IRecord channelSelRecord)
        {
            IBoolField virtualOptionf = (virtualOption.GetField("RadInfoLabtoolLTEOperation_A41923") as IBoolField);
            IRecord dataProRefSetRec = self.GetIntraTopSetRecord("ScanList");
            IListField dataMemberType =
                dataProRefSetRec.GetField("ScanLstGeneralDesignatedDataTxRxType_A21525") as IListField;
            IRefField databrdlte = dataProRefSetRec.GetField("ScanLstGeneralDesignatedDataMember_A7829") as IRefField;

            if ((virtualOptionf.Value) &&
                 (dataMemberType.Value == ScanLstGeneralDesignatedDataTxRxType_A21525_Lov.ID_FIXED.Key) &&
                 databrdlte.SelRecord != null)
            {
                IListField voiceSignalType = channelConvPerSelRecord.GetField("CnvPerRxOptionsRxVoiceSignalType_A9044")
                    as IListField;

                bool isSupportASTRO = channelConvPerSelRecord != null && voiceSignalType.Value !=
                    CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key;
                if (isSupportASTRO)
                {
                    IRecord signalingSystemRecord = (channelConvPerSelRecord.GetField("CnvPerSignalingASTROSystem_A7498") as IRefField).SelRecord;
                    IListField systemTypeField = (signalingSystemRecord != null) ? signalingSystemRecord.GetField("CnvSysGeneralSystemType_A13262") as IListField : null;
                    if ((signalingSystemRecord != null) && (systemTypeField.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key))
                    {
                        IRecord dataprofile = (signalingSystemRecord.GetField("CnvSysGeneralDataProfileSelection_A13266") as IRefField).SelRecord;
                        IBoolField interferenceFreqAllow =
                            channelConvPerSelRecord.GetField("CnvPerConventionalChannelOptionsInterferenceFreqAllowed_A42257") as IBoolField;
                        if ((dataprofile != null) && ConstraintUtility.IsDataProfileCnvBrdOrBrdLTE_717(dataprofile) && interferenceFreqAllow.Value)
                        {
                            self.SendInvalidError(CPSErrorCodes.TORLALIOScanConInvalidDataBrdlteWhenInterferenceSet);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Band check for vote scan members. The channel must be conventional. A conventional
        /// personality that is not receive-only must have receive and transmit bands that agree.
        /// The channel's receive band must also equal the reference receive band taken from the
        /// first qualifying member placed before it. Bands come from ConstraintUtility.GetRxBand
        /// and GetTxBand, using the frequency option's frequencies and the option record.
        /// </summary>
        private static bool ValidateChannelBand(INode self, IRecord virtualOption,
            IRecord currentSelChannel)
        {
            if (((bool)((currentSelChannel.GetField("ZnChanCfgChannelsChannelType_A22241") as IListField).Value !=
                    ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)))
            {
                self.SendInvalidError(CPSErrorCodes.TORLALIOScanConMixedModes);
                return false;
            }

            IRefField pctConventional = currentSelChannel.GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
            IRecord convPersonality = pctConventional.SelRecord;
            if ((convPersonality == null) || (pctConventional.CurReferSetType != ReferSetType.ASTROConvPersonality.ToString()))
            {
                return true;
            }

            IBoolField receiveOnlyPersonality = ((IBoolField)(((INodePath)convPersonality).GetField("CnvPerRxOptionsReceiveOnlyPersonality_A8916")));

            ConstraintUtility.FrequencyBand otherRxBand = ConstraintUtility.FrequencyBand.Unknown;
            ConstraintUtility.FrequencyBand otherTxBand = ConstraintUtility.FrequencyBand.Unknown;
            ConstraintUtility.FrequencyBand curRxBand = ConstraintUtility.FrequencyBand.Unknown;
            ConstraintUtility.FrequencyBand curTxBand = ConstraintUtility.FrequencyBand.Unknown;

            IRecord otherFreqOption = null;
            IBoolField theOtherReceiveOnlyPersonality = null;
            // The owning member's RecNum bounds the loop, so only earlier members can supply the
            // reference; the first member has none and gets only its own band test.
            int scanMemberNumber = (self.Parent as IRecord).RecNum;
            bool b = false;

            // The first earlier member with a frequency option whose Rx and Tx bands agree, or
            // whose personality is receive-only or absent, becomes the reference and ends the
            // loop; a member with differing bands is skipped. Example: member 0 has Rx band A and
            // Tx band B, and member 1 has A and A, so the reference is A.
            for (int i = 0; i < scanMemberNumber; ++i)
            {
                otherFreqOption = GetCnvFreOptionByScanMember(self.RecSet[i]);
                if (otherFreqOption != null)
                {
                    otherRxBand = ConstraintUtility.GetRxBand((((IDecimalField)((otherFreqOption as INodePath)
                        .GetField("CnvPerConventionalChannelOptionsRxFrequency_A8911"))).Value), self, virtualOption);

                    IRecord theOtherConvPer = GetConvPer(self.RecSet[i]);

                    // The null-conditional read gives a null field for a member without a
                    // conventional personality, which sends it to the else branch as a reference
                    // based on its Rx band alone.
                    theOtherReceiveOnlyPersonality = ((IBoolField)(((INodePath)theOtherConvPer)
                        ?.GetField("CnvPerRxOptionsReceiveOnlyPersonality_A8916")));
                    if ((theOtherConvPer != null) && (theOtherReceiveOnlyPersonality != null) &&
                        (!theOtherReceiveOnlyPersonality.Value))
                    {
                        otherTxBand = ConstraintUtility.GetTxBand((((IDecimalField)((otherFreqOption as INodePath)
                            .GetField("CnvPerConventionalChannelOptionsTxFrequency_A9414"))).Value), self, virtualOption);

                        // otherRxBand keeps this skipped member's value, but b stays false unless
                        // a later member qualifies, so the final comparison does not use it.
                        if (otherRxBand != otherTxBand)
                        {
                            continue;
                        }
                        b = true;
                    }
                    else
                    {
                        b = true;
                    }

                    break;
                }
            }

            IRecord curFreqOption = GetChannelFreqOption(currentSelChannel);
            // A candidate without a frequency option has no bands to compare, so it passes.
            if (curFreqOption == null)
            {
                return true;
            }

            curRxBand = ConstraintUtility.GetRxBand((((IDecimalField)((curFreqOption as INodePath)
                .GetField("CnvPerConventionalChannelOptionsRxFrequency_A8911"))).Value), self, virtualOption);
            // A receive-only current personality is exempt from the Rx/Tx agreement test.
            if (!receiveOnlyPersonality.Value)
            {
                curTxBand = ConstraintUtility.GetTxBand((((IDecimalField)((curFreqOption as INodePath)
                    .GetField("CnvPerConventionalChannelOptionsTxFrequency_A9414"))).Value), self, virtualOption);

                if (curRxBand != curTxBand)
                {
                    self.SendInvalidError(
                        CPSErrorCodes.TORLALIOScanConNotAllTxRxFromOneBand);
                    return false;
                }
            }

            // Example: a reference Rx band A and a current Rx band B fail with the receive-band
            // error; if no earlier member qualified, b is false and any band passes.
            if ((scanMemberNumber > 0) && (b) && (curRxBand != otherRxBand))
            {
                self.SendInvalidError(
                    CPSErrorCodes.TORLALIOScanConNotAllRxFromOneBand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Compares the current channel's transmit settings with those of every other member that
        /// has a conventional personality and a frequency option. The settings are transmit
        /// frequency and channel spacing, transmit voice type, network ID, squelch type, PL code,
        /// and DPL code with invert. It then reports the first failing rule in a fixed order.
        /// </summary>
        private static bool ValidateTxFieldsInFreqOption(INode self, IRecord cnvFreqOption, IRecord channelConvPerSelRecord, IBoolField receiveOnly)
        {
            bool consistentTxFreq = true;
            bool consistentTxVoiceType = true;
            bool consistentNet = true;
            bool consistentSquelchType = true;
            bool consistentPlCode = true;
            bool consistentDplCode = true;

            IRecord otherConvPer = null;
            IRecord otherCnvFreqOption = null;
            IDecimalField otherTxFreq = null;
            IListField otherTxVoiceType = null;
            IIntegerField otherNet = null;
            IListField otherSquelchType = null;
            IListField otherPlCode = null;
            IListField otherDplCode = null;
            IBoolField otherDplInvert = null;

            IListField dvrsChanBandwidth = (cnvFreqOption.GetField("CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192")
                as IListField);
            IListField curTxVoiceType = (channelConvPerSelRecord.GetField("CnvPerTxOptionsTxVoiceSignalType_A9574")
                as IListField);
            IDecimalField curTxFreq = cnvFreqOption.GetField("CnvPerConventionalChannelOptionsTxFrequency_A9414")
                as IDecimalField;
            IIntegerField curNet = (cnvFreqOption.GetField("CnvPerConventionalChannelOptionsTxNetworkID_A9550") as IIntegerField);
            IListField curSquelchType = cnvFreqOption.GetField("CnvPerConventionalChannelOptionsTxSquelchType_A9426") as IListField;
            IListField curPlCode = cnvFreqOption.GetField("CnvPerConventionalChannelOptionsTxPLCode_A9418") as IListField;
            IListField curDplCode = cnvFreqOption.GetField("CnvPerConventionalChannelOptionsTxDPLCode_A9409") as IListField;
            IBoolField curDplInvert = cnvFreqOption.GetField("CnvPerConventionalChannelOptionsTxDPLInvert_A9410") as IBoolField;

            // Members lacking a conventional personality or a frequency option are skipped. Each
            // flag only ever turns from true to false, so one mismatch with any member decides it.
            for (int i = 0; i < self.RecSet.Count(); ++i)
            {
                if (self.Parent != self.RecSet[i])
                {
                    otherConvPer = GetConvPer(self.RecSet[i]);
                    if (otherConvPer != null)
                    {
                        otherCnvFreqOption = GetCnvFreOptionByScanMember(self.RecSet[i]);
                        if (otherCnvFreqOption != null)
                        {
                            otherTxFreq = otherCnvFreqOption
                                .GetField("CnvPerConventionalChannelOptionsTxFrequency_A9414") as IDecimalField;
                            otherTxVoiceType = otherConvPer.GetField("CnvPerTxOptionsTxVoiceSignalType_A9574") as
                                IListField;
                            IListField otherDvrsChanBandwidth = (otherCnvFreqOption.GetField("CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192")
                                as IListField);
                            // Transmit frequency counts as inconsistent when the current
                            // personality is receive-only, when the transmit frequencies differ,
                            // or when the TxDevChanSpacing LOV values differ.
                            if (((bool)(receiveOnly.Value)) || ((decimal)(curTxFreq.Value) !=
                                    (decimal)otherTxFreq.Value) || ((dvrsChanBandwidth.Value) != otherDvrsChanBandwidth.Value))
                            {
                                consistentTxFreq = false;
                            }

                            if ((curTxVoiceType.Value) !=
                                otherTxVoiceType.Value)
                            {
                                consistentTxVoiceType = false;
                            }

                            otherNet = otherCnvFreqOption
                                .GetField("CnvPerConventionalChannelOptionsTxNetworkID_A9550") as IIntegerField;
                            // Network IDs are compared after a cast to int; the other list fields
                            // are compared on Value directly.
                            if ((int)(curNet.Value) !=
                                (int)otherNet.Value)
                            {
                                consistentNet = false;
                            }

                            otherSquelchType = otherCnvFreqOption
                                .GetField("CnvPerConventionalChannelOptionsTxSquelchType_A9426") as IListField;
                            if ((curSquelchType.Value) !=
                                otherSquelchType.Value)
                            {
                                consistentSquelchType = false;
                            }

                            otherPlCode = otherCnvFreqOption
                                .GetField("CnvPerConventionalChannelOptionsTxPLCode_A9418") as IListField;
                            if ((curPlCode.Value) !=
                                otherPlCode.Value)
                            {
                                consistentPlCode = false;
                            }

                            otherDplCode = otherCnvFreqOption
                                .GetField("CnvPerConventionalChannelOptionsTxDPLCode_A9409") as IListField;
                            otherDplInvert = otherCnvFreqOption
                                .GetField("CnvPerConventionalChannelOptionsTxDPLInvert_A9410") as IBoolField;
                            // DPL code and DPL invert share one consistency flag, so a mismatch in
                            // either fails it.
                            if (((curDplCode.Value) !=
                                otherDplCode.Value) || ((bool)(curDplInvert.Value) != (bool)otherDplInvert.Value))
                            {
                                consistentDplCode = false;
                            }
                        }
                    }
                }
            }

            // Errors are reported in a fixed order: voice type, then the PL/MPL and automatic scan
            // condition, then transmit frequency; only the first failure is posted.
            if (!consistentTxVoiceType)
            {
                self.SendInvalidError(CPSErrorCodes.TORLALIOScanConNotAllTxvocieFrOneType);
                return false;
            }

            // This test does not depend on the other members; the current channel's PL/MPL
            // selection and automatic scan must both be off even when it is the only member.
            if (!IsPLMPLandAutoScanDisabled(channelConvPerSelRecord, cnvFreqOption))
            {
                self.SendInvalidError(CPSErrorCodes.TORLALIOScanConPlPlAndAutoScanAndTxNotSupport);
                return false;
            }

            if (!consistentTxFreq)
            {
                self.SendInvalidError(CPSErrorCodes.TORLALIOScanConTxfreqfromOneValue);
                return false;
            }


            // From here the current transmit voice type picks which field must agree. For the
            // ID_ASTRO key only the network ID matters; otherwise the squelch type must agree,
            // followed by the code that matches it.
            if (((curTxVoiceType.Value) ==
                    CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key))
            {
                if (consistentNet)
                {
                    return true;
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConNotAllTxNetworkIDFromOneValue);
                    return false;
                }
            }
            else if (!consistentSquelchType)
            {
                self.SendInvalidError(CPSErrorCodes.TORLALIOScanConNotAllSquelchTypeFromOneType);
                return false;
            }
            else if (((curSquelchType.Value) ==
                    CnvPerConventionalChannelOptionsTxSquelchType_A9426_Lov.ID_PL.Key))
            {
                if (consistentPlCode)
                {
                    return true;
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConNotAllPLCodeFromOneValue);
                    return false;
                }
            }
            else if (((curSquelchType.Value) ==
                    CnvPerConventionalChannelOptionsTxSquelchType_A9426_Lov.ID_DPL.Key))
            {
                if (consistentDplCode)
                {
                    return true;
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConNotAllDPLCodeFromOneValue);
                    return false;
                }
            }
            else if (((curSquelchType.Value) ==
                    CnvPerConventionalChannelOptionsTxSquelchType_A9426_Lov.ID_DISABLED.Key))
            {
                return true;
            }
            // A squelch type other than PL, DPL or disabled ends with false and no error posted.
            return false;
        }

        /// <summary>
        /// Walks the other members with conventional personalities. A personality with the mixed
        /// vote scan flag set adds all its frequency options and one to the flagged count, and its
        /// UUID goes into a list. An unflagged one adds a single option. The current personality is
        /// then checked against the flagged count, a cap of 30 options, and the UUID list.
        /// </summary>
        private static bool ValidateSystemAndFreqOptionCount(INode self, IRecord channelConvPerSelRecord)
        {
            IRecord otherConvPer = null;
            IRecSet otherFreqOptionRecSet = null;
            IBoolField announceCntConvPer = null;
            int systemForAnnounceNumTmp = 0;
            int freqOptionPerSystemNumTmp = 0;

            // Holds the UUIDs of other members' flagged personalities, each stored once.
            List<string> systemForAnnnoucneCollection = new List<string>();
            foreach (IRecord member in self.RecSet)
            {
                if (self.Parent != member)
                {
                    otherConvPer = GetConvPer(member);
                    if (otherConvPer != null)
                    {

                        announceCntConvPer = otherConvPer.GetField("CnvPerFeaturesMixedVoteScanEnable_A38723") as IBoolField;
                        // A personality without the flag field adds nothing to either count.
                        if (announceCntConvPer != null)
                        {
                            if (announceCntConvPer.Value)
                            {
                                if (!systemForAnnnoucneCollection.Contains(otherConvPer.UUID))
                                {
                                    systemForAnnnoucneCollection.Add(otherConvPer.UUID);
                                }

                                // The flagged count grows once per member, so two members sharing
                                // one flagged personality count twice, while the UUID list holds
                                // that personality once.
                                systemForAnnounceNumTmp += 1;
                                otherFreqOptionRecSet = GetConvPerFreqOptions(otherConvPer);
                                if (otherFreqOptionRecSet != null)
                                {
                                    // Flagged members add every frequency option of their
                                    // personality, while unflagged ones add a flat 1 below.
                                    freqOptionPerSystemNumTmp += otherFreqOptionRecSet.Count();
                                }
                            }
                            else
                            {
                                freqOptionPerSystemNumTmp += 1;
                            }
                        }
                    }
                }
            }
            IBoolField systemForAnnounceCurConvPer = channelConvPerSelRecord
                .GetField("CnvPerFeaturesMixedVoteScanEnable_A38723") as IBoolField;
            // With the current flag set, three cases fail: more than two other flagged members, a
            // total over 30 once the current personality's own options are added, or another
            // member already using this same flagged personality. Example: two flagged members
            // with 12 options each give 24; adding a current flagged personality with 8 options
            // makes 32 and fails.
            if (systemForAnnounceCurConvPer.Value)
            {
                if ((systemForAnnounceNumTmp + 1) > 3)
                {
                    self.SendInvalidError(CPSErrorCodes.TORLALIOScanConAnncounceOverThreeSys);
                    return false;
                }

                if ((freqOptionPerSystemNumTmp +
                    GetConvPerFreqOptions(channelConvPerSelRecord)
                    .Count()) > 30)
                {
                    self.SendInvalidError(
                        CPSErrorCodes.TORLALIOScanConFreqOptionOverThrityInAllAnnouceSys);
                    return false;
                }

                if (systemForAnnnoucneCollection.Contains(channelConvPerSelRecord.UUID))
                {
                    self.SendInvalidError(
                        CPSErrorCodes.TORLALIOScanConTheSameSystemInAnnounceAndNonAnnoucneChn);
                    return false;
                }
            }
            // This limit applies in every case and counts the current member as one option: 29
            // existing options pass, and 30 fail.
            if ((freqOptionPerSystemNumTmp + 1) > 30)
            {
                self.SendInvalidError(
                    CPSErrorCodes.TORLALIOScanConFreqOptionOverThrityInAllAnnouceSys);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Form of ValidateSystemAndFreqOptionCount that treats members for which IsDynamicAndBlank
        /// holds specially. It also arranges the final limits differently, depending on whether the
        /// current member is one of them.
        /// </summary>
        private static bool ValidateSystemAndFreqOptionCount_7155(INode self, IRecord channelConvPerSelRecord, IRecord record)
        {
            IRecord otherConvPer = null;
            IRecSet otherFreqOptionRecSet = null;
            IBoolField announceCntConvPer = null;
            int systemForAnnounceNumTmp = 0;
            int freqOptionPerSystemNumTmp = 0;

            List<string> systemForAnnnoucneCollection = new List<string>();
            foreach (IRecord member in self.RecSet)
            {
                if (self.Parent != member)
                {
                    otherConvPer = GetConvPer(member);
                    if (otherConvPer != null)
                    {
                        // Such a member adds one option and is not examined for the flag.
                        if (IsDynamicAndBlank(member))
                        {
                            freqOptionPerSystemNumTmp += 1;
                            continue;
                        }

                        announceCntConvPer = otherConvPer.GetField("CnvPerFeaturesMixedVoteScanEnable_A38723") as IBoolField;
                        if (announceCntConvPer != null)
                        {
                            if (announceCntConvPer.Value)
                            {
                                if (!systemForAnnnoucneCollection.Contains(otherConvPer.UUID))
                                {
                                    systemForAnnnoucneCollection.Add(otherConvPer.UUID);
                                }

                                systemForAnnounceNumTmp += 1;
                                otherFreqOptionRecSet = GetConvPerFreqOptions(otherConvPer);
                                if (otherFreqOptionRecSet != null)
                                {
                                    freqOptionPerSystemNumTmp += otherFreqOptionRecSet.Count();
                                }
                            }
                            else
                            {
                                freqOptionPerSystemNumTmp += 1;
                            }
                        }
                    }
                }
            }

            IBoolField systemForAnnounceCurConvPer = channelConvPerSelRecord.
                GetField("CnvPerFeaturesMixedVoteScanEnable_A38723") as IBoolField;

            // When the current member is dynamic-blank, only the flat one-option limit applies.
            // Otherwise a flagged personality gets the same three checks as
            // ValidateSystemAndFreqOptionCount but returns true without the flat limit, and an
            // unflagged one gets only the flat limit.
            if (!IsDynamicAndBlank(self, record))
            {
                if (systemForAnnounceCurConvPer.Value)
                {
                    if ((systemForAnnounceNumTmp + 1) > 3)
                    {
                        self.SendInvalidError(CPSErrorCodes.TORLALIOScanConAnncounceOverThreeSys);
                        return false;
                    }

                    if ((freqOptionPerSystemNumTmp +
                        GetConvPerFreqOptions(channelConvPerSelRecord)
                        .Count()) > 30)
                    {
                        self.SendInvalidError(
                            CPSErrorCodes.TORLALIOScanConFreqOptionOverThrityInAllAnnouceSys);
                        return false;
                    }

                    if (systemForAnnnoucneCollection.Contains(channelConvPerSelRecord.UUID))
                    {
                        self.SendInvalidError(
                            CPSErrorCodes.TORLALIOScanConTheSameSystemInAnnounceAndNonAnnoucneChn);
                        return false;
                    }
                }
                else if ((freqOptionPerSystemNumTmp + 1) > 30)
                {
                    self.SendInvalidError(
                        CPSErrorCodes.TORLALIOScanConFreqOptionOverThrityInAllAnnouceSys);
                    return false;
                }

            }
            else if ((freqOptionPerSystemNumTmp + 1) > 30)
            {
                self.SendInvalidError(
                    CPSErrorCodes.TORLALIOScanConFreqOptionOverThrityInAllAnnouceSys);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Counts, over the other members with trunking personalities, the distinct systems other
        /// than the current member's, and the members on the same system as the current one. It
        /// rejects a fifth distinct other system or more than 50 members on the current system.
        /// </summary>
        private static bool ValidatedTrunkingSystem(INode self, IRecord trkSysSelRecord)
        {
            // Starts at 1 to count the current member, which the loop skips.
            int trunkConvNum = 1;
            IRecord otherTrkConvPer = null;
            IRecord otherTrkSys = null;

            List<string> systemCollection = new List<string>();
            foreach (IRecord member in self.RecSet)
            {
                if (self.Parent != member)
                {
                    otherTrkConvPer = GetTrkPer(member);
                    if (otherTrkConvPer != null)
                    {
                        otherTrkSys = GetTrkSysSelRecordByTrkPer(otherTrkConvPer);
                        // Systems other than the current one are collected once each by UUID. The
                        // fifth distinct one fails, so four other systems plus the current one is
                        // the largest set allowed. Example: others on T, U, V and W pass; adding X
                        // fails.
                        if ((otherTrkSys != null) && (trkSysSelRecord != otherTrkSys) &&
                            (!systemCollection.Contains(otherTrkSys.UUID)))
                        {
                            systemCollection.Add(otherTrkSys.UUID);
                            if (systemCollection.Count >= 5)
                            {
                                self.SendInvalidError(
                                    CPSErrorCodes.TORLALIOScanConMultiSystemMaxFiveSystem);
                                return false;
                            }
                        }

                        // Reference equality counts members on the current system, including the
                        // case where both systems are null. Forty-nine such others reach 50 and
                        // pass; the fiftieth makes 51 and fails.
                        if (trkSysSelRecord == otherTrkSys)
                        {
                            trunkConvNum++;
                            if (trunkConvNum > 50)
                            {
                                self.SendInvalidError(
                                    CPSErrorCodes.TORLALIOScanConTrunkingMoreThanMaxNumber);
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Same counting as ValidatedTrunkingSystem, except that members for which
        /// IsDynamicAndBlank holds are left out of both the system list and the same-system count.
        /// </summary>
        private static bool ValidatedTrunkingSystem_7155(INode self, IRecord trkSysSelRecord)
        {
            int trunkConvNum = 1;
            IRecord otherTrkConvPer = null;
            IRecord otherTrkSys = null;

            List<string> systemCollection = new List<string>();
            foreach (IRecord member in self.RecSet)
            {
                if (self.Parent != member)
                {
                    otherTrkConvPer = GetTrkPer(member);
                    if ((otherTrkConvPer != null) && (!IsDynamicAndBlank(member)))
                    {
                        otherTrkSys = GetTrkSysSelRecordByTrkPer(otherTrkConvPer);
                        if ((otherTrkSys != null) && (trkSysSelRecord != otherTrkSys) &&
                            (!systemCollection.Contains(otherTrkSys.UUID)))
                        {
                            systemCollection.Add(otherTrkSys.UUID);
                            if (systemCollection.Count >= 5)
                            {
                                self.SendInvalidError(
                                    CPSErrorCodes.TORLALIOScanConMultiSystemMaxFiveSystem);
                                return false;
                            }
                        }

                        if (trkSysSelRecord == otherTrkSys)
                        {
                            trunkConvNum++;
                            if (trunkConvNum > 50)
                            {
                                self.SendInvalidError(
                                    CPSErrorCodes.TORLALIOScanConTrunkingMoreThanMaxNumber);
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Member-record form used in the loops. It is true only when the member's zone and channel
        /// fields both exist and hold values other than their ID_UNASSIGNED keys, the zone's
        /// dynamic enable flag is true, and the channel's ChannelsActiveChannel flag is false.
        /// </summary>
        private static bool IsDynamicAndBlank(IRecord scanMember)
        {
            IRefField zoneRef = scanMember.GetField("ScanLstScanListZone_A9718") as IRefField;
            if (zoneRef == null)
            {
                return false;
            }

            // The unassigned-key tests come before SelRecord is read, so the reads below assume
            // that any assigned value has a selected record.
            if (zoneRef.Value == ScanLstScanListZone_A9718_Lov.ID_UNASSIGNED.Key)
            {
                return false;
            }

            IRefField channelRef = scanMember.GetField("ScanLstScanListChannel_A7620") as IRefField;
            if (channelRef == null)
            {
                return false;
            }

            if (channelRef.Value == ScanLstScanListChannel_A7620_Lov.ID_UNASSIGNED.Key)
            {
                return false;
            }

            IBoolField zoneDynamic = zoneRef.SelRecord.GetField("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField;
            IBoolField channelBlank = channelRef.SelRecord.GetField("ChannelsActiveChannel") as IBoolField;
            return zoneDynamic.Value && !channelBlank.Value;
        }

        /// <summary>
        /// Field form used for the member being validated. It reads the zone through self's sibling
        /// and the channel flag from the candidate record. It returns false whenever the zone
        /// field, its selection or the record is null; otherwise it makes the same dynamic-zone,
        /// inactive-channel test as the other overload.
        /// </summary>
        private static bool IsDynamicAndBlank(INode self, IRecord record)
        {
            IRefField zoneRef = self.GetSibling("ScanLstScanListZone_A9718") as IRefField;

            bool isZoneDynamicBlankChannel = false;

            if ((zoneRef != null) && (zoneRef.SelRecord != null) && (record != null))
            {
                isZoneDynamicBlankChannel =
                    (zoneRef.SelRecord.GetField("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField).Value &&
                    !(record.GetField("ChannelsActiveChannel") as IBoolField).Value;
            }

            return isZoneDynamicBlankChannel;
        }
        #endregion
    }
}
