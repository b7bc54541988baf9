/*
 * Holds the constraint predicates for an ASTRO 25 trunking personality's fields. Each method is
 * bound by its HostNode attributes to one or more target field keys and a constraint type:
 * Applicable, Editable, Valid, Valid_PrependValue or Valid_ItemValue. Most methods fetch sibling
 * fields with GetSibling, cast them with `as` to a typed field interface, and compare Value
 * against Lov key constants or zero. The class holds no state and the methods do not call each
 * other. Some validators report a reason through SendInvalidError before returning false.
 */
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;

using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.TrunkingConfiguration
{
    /// <summary>
    /// Static class that defines all the constraints that are applicable to an ASTRO25TrunkingPersonality_Internal type field node.
    /// </summary>
    [ConstraintSettingClass("ASTRO25TrunkingPersonality", ConstraintLevel.FieldLevel)]
    public static class ASTRO25TrunkingPersonality_Internal
    {
        #region Constraints_Group_Dependency_Emergency_Key

        /// <summary>
        /// Checks that TrkEmerProfGeneralKeySelect Lov is applicable.
        /// </summary>
        [HostNode(ConstraintType.Applicable, "TrkEmerProfGeneralKeySelect_A8970")]
        public static bool conTgKeyApplicable(INode self)
        {
            // The key select applies only when the secure/clear strapping is something other than
            // Clear. If the sibling is missing or is not an IListField, the cast yields null and
            // reading Value throws.
            return (self.GetSibling("TrkEmerProfGeneralSecureClearStrapping_A9092") as IListField).Value != TrkEmerProfGeneralSecureClearStrapping_A9092_Lov.ID_CLEAR.Key;
        }

        #endregion

        #region Constraints_Group_Revert_Channel_Settings

        /// <summary>
        /// This constraint applies to:
        /// a) TrkPerGeneralEmergencyRevertType_A41914
        /// b) TrkPerGeneralRevertZone_A41916
        /// c) TrkPerGeneralRevertChannel_A41917
        /// </summary>
        /// <param name="self">Current node</param>
        /// <returns>Returns true, if revert channel properties are to be applicable.</returns>
        [HostNode(ConstraintType.Applicable, "TrkPerGeneralEmergencyRevertType_A41914")]
        [HostNode(ConstraintType.Applicable, "TrkPerGeneralRevertZone_A41916")]
        [HostNode(ConstraintType.Applicable, "TrkPerGeneralRevertChannel_A41917")]
        [HostNode(ConstraintType.Editable, "TrkPerGeneralEmergencyRevertType_A41914")]
        [HostNode(ConstraintType.Editable, "TrkPerGeneralRevertZone_A41916")]
        [HostNode(ConstraintType.Editable, "TrkPerGeneralRevertChannel_A41917")]
        public static bool ConTrkEmergencyRevertChannelApplicable(INode self)
        {
            // Revert settings are switched off only when the referenced emergency profile is the
            // "emergency TX disabled" entry. The same result drives both Applicable and Editable
            // for all three revert fields, so they always change state together.
            if ((self.GetSibling("TrkPerLabtoolTrunkingEmergencyProfileCompositeItemID_A19980") as IRefField).Value == TrkPerLabtoolTrunkingEmergencyProfileCompositeItemID_A19980_Lov.ID_EMERGENCYTXDISABLED_1.Key)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks that given value in not None, otherwise displays appropriate error message and returns false.
        /// </summary>
        /// <param name="self">Current node</param>
        /// <param name="value">Current field Lov key</param>
        /// <returns>Returns true if given value is not None, false otherwise</returns>
        [HostNode(ConstraintType.Valid_PrependValue, "TrkPerGeneralRevertChannel_A41917")]
        public static bool ConTrkEmergencyRevertChannelValid_PrependValue(INode self, string value)
        {
            // Only the None key is rejected here; every other key passes.
            if (value == TrkPerGeneralRevertChannel_A41917_Lov.ID_NONE_1.Key)
            {
                // The error is raised before returning false so that the rejection carries the
                // null-value-not-allowed reason instead of failing silently.
                self.SendInvalidError(CPSErrorCodes.DB_NULLVALUE_NOTALLOWED_ERROR);
                return false;
            }

            return true;
        }

        #endregion

        #region Constraints_Group_Call_Page_Dependency

        /// <summary>
        /// Check whether PvtCallTypeField is not None
        /// </summary>
        [HostNode(ConstraintType.Applicable, "TrkPerCallPagePrivateCallOperation_A8759")]
        public static bool ConPrivateCallTypeIsNotNone(INode self)
        {
            // The private call operation is offered unless the private call type is Disabled.
            return (self.GetSibling("TrkPerCallPagePrivateCallType_A8760") as IListField).Value != TrkPerCallPagePrivateCallType_A8760_Lov.ID_DISABLED.Key;
        }

        /// <summary>
        /// Check that PrivateCallOperation value is not "Responses only" when CallType value is "Private Call with Call Alert".
        /// </summary>
        [HostNode(ConstraintType.Valid_ItemValue, "TrkPerCallPagePrivateCallOperation_A8759")]
        public static bool conPvtCallOperNotRespOnlyOrPvtCallTypeNotPcWithCa(INode self, string value)
        {
            //Always returns true for ListOnly and Unlimited
            if ((value == TrkPerCallPagePrivateCallOperation_A8759_Lov.ID_LISTONLY.Key) || (value == TrkPerCallPagePrivateCallOperation_A8759_Lov.ID_UNLIMITED.Key))
            {
                // ListOnly and Unlimited are accepted whatever the private call type is.
                return true;
            }
            else if (value == TrkPerCallPagePrivateCallOperation_A8759_Lov.ID_RESPONLY.Key && ((self.GetSibling("TrkPerCallPagePrivateCallType_A8760") as IListField).Value == TrkPerCallPagePrivateCallType_A8760_Lov.ID_PCWITHCA.Key))
            {
                // This fires for the single forbidden pairing. For example, RESPONLY with type
                // PCWITHCA gives this error and false, while RESPONLY with any other type falls
                // through and returns true.
                self.SendInvalidError(CPSErrorCodes.TRUNKING_PVTCALLOPER_PCWITHCA_NOTALLOWED);
                return false;
            }

            // Any value not matched above passes, including keys not named in this method.
            return true;
        }

        /// <summary>
        /// The in-call user alert field applies unless the call alert page operation is Disabled.
        /// </summary>
        [HostNode(ConstraintType.Applicable, "TrkPerCallPageInCallUserAlertEnable_A9434")]
        [ProductCPVersion(Version = "-13.00.00")]
        public static bool ConTrkCallAlertIsNotDisabled(INode self)
        {
            return (self.GetSibling("TrkPerCallPageCallAlertPageOperation_A7597") as IListField).Value != TrkPerCallPageCallAlertPageOperation_A7597_Lov.ID_DISABLED.Key;
        }

        /// <summary>
        /// Constraint on TrkPerCallPageAutomaticCallAlert_A9754, make this field only applicable if TrkPerCallPagePrivateCallType_A8760 is PrivateCallWithCallAlert.
        /// </summary>
        [HostNode(ConstraintType.Applicable, "TrkPerCallPageAutomaticCallAlert_A9754")]
        public static bool ConEnhancedPrivateCallWithCallAlertEnabled(INode self)
        {
            // This needs the exact PCWITHCA key; Disabled and every other private call type make
            // the field not applicable.
            return (self.GetSibling("TrkPerCallPagePrivateCallType_A8760") as IListField).Value == TrkPerCallPagePrivateCallType_A8760_Lov.ID_PCWITHCA.Key;
        }

        [HostNode(ConstraintType.Applicable, "TrkPerCallPageHotListItemID_A19982")]
        public static bool conOperationOrTypeIsNotDisabled(INode self)
        {
            // Despite its name, this variable holds the private call type sibling, not the private
            // call operation.
            IListField pvtCallOper = (self.GetSibling("TrkPerCallPagePrivateCallType_A8760") as IListField);
            IListField cllAlertOper = (self.GetSibling("TrkPerCallPageCallAlertPageOperation_A7597") as IListField);
            // The hot list item is hidden only when both features are Disabled. If the call type
            // is Disabled but call alert is enabled, the AND is false and its negation makes the
            // field applicable.
            return !((pvtCallOper.Value == TrkPerCallPagePrivateCallType_A8760_Lov.ID_DISABLED.Key) && (cllAlertOper.Value == TrkPerCallPageCallAlertPageOperation_A7597_Lov.ID_DISABLED.Key));
        }

        #endregion

        #region Constraints_Group_Tone_Signaling

        /// <summary>
        /// This validator sends no error message; a rejected value simply returns false.
        /// </summary>
        [HostNode(ConstraintType.Valid_PrependValue, "TrkPerFeaturesAstroAlertingToneTable")]
        [ProductCPVersion(Version = "15.00.00")]
        public static bool ConToneSignalingValid_Prepend(INode self, string value)
        {
            // Only the disabled key is accepted. It is taken from the
            // CnvPerFeaturesAstroAlertingToneTable Lov, not from a trunking-named Lov.
            return value == CnvPerFeaturesAstroAlertingToneTable_Lov.ID_Tone_Signaling_Disabled.Key;
        }

        #endregion

        #region Constraints_Group_Scan_Mbr_Vct_Index

        /// <summary>
        /// Constraint on TrkPerFeaturesAutomaticScan_A7528, make this field only applicable if TrkPerFeaturesScanListSelection_A9053 is not "None".
        /// </summary>
        [HostNode(ConstraintType.Applicable, "TrkPerFeaturesAutomaticScan_A7528")]
        public static bool ConTrkPerPerScanMbrVctIndexIsNotNoChoice(INode self)
        {
            // Automatic scan is applicable only when a scan list reference other than None is
            // selected.
            return (self.GetSibling("TrkPerFeaturesScanListSelection_A9053") as IRefField).Value != TrkPerFeaturesScanListSelection_A9053_Lov.ID_NONE_1.Key;
        }

        #endregion

        #region Constraints_Group_DVRS_And_Accept_Calls

        /// <summary>
        /// Constraint on TrkPerFeaturesPriorityDispatchTimeOutTimersec_43598, make this field only editable if DVRS Profile is disabled
        /// </summary>
        [HostNode(ConstraintType.Editable, "TrkPerFeaturesPriorityDispatchTimeOutTimersec_43598")]
        public static bool ConTrkPerIsASTRO25DVRSProfileDisabled(INode self)
        {
            // Unlike the applicability checks, this controls editability: the timer can be edited
            // only while the DVRS profile reference equals the disabled key.
            return (self.GetSibling("TrkPerFeaturesDVRSProf_A41796") as IRefField).Value == TrkPerFeaturesDVRSProf_A41796_Lov.ID_DVRSDISABLED.Key;
        }

        #endregion

        #region Constraints_Group_Single_AG_Key

        [HostNode(ConstraintType.Applicable, "TrkPerAnnouncementGroupAGKeySelect_A7414")]
        public static bool ConGenPageAGKeySelectApplicable(INode self)
        {
            // Both siblings are needed because the key select depends on the strapping and on
            // whether a group is set.
            IListField secureClearField = self.GetSibling("TrkPerAnnouncementGroupAGSecureClearStrapping_A9089") as IListField; //retrieving sibling field
            IIntegerField announcementGroup = self.GetSibling("TrkPerAnnouncementGroupAnnouncementGroup_A7444") as IIntegerField; //retrieving sibling field

            // An announcement group of 0 counts as none. For example, a non-Clear strapping with
            // group 5 gives true; the same strapping with group 0 gives false.
            return ((secureClearField.Value != TrkPerAnnouncementGroupAGSecureClearStrapping_A9089_Lov.ID_CLEAR.Key) && (announcementGroup.Value != 0));
        }


        #endregion

        #region AG Configuration Constraint

        /// <summary>
        /// Validate the Announcement Group
        /// </summary>
        [HostNode(ConstraintType.Valid, "TrkPerAnnouncementGroupAnnouncementGroup_A7444")]
        public static bool ConAnnouncementGroupValid(INode self)
        {
            // Unlike the other methods, this one validates the node itself, so self must be an
            // IIntegerField.
            IIntegerField announcementGroup = (self as IIntegerField);

            // The accepted range is 0 through 0xFFFE (65534) inclusive. 0xFFFF (65535) and
            // negative values are rejected, and no error message is sent.
            return (announcementGroup.Value >= 0 && announcementGroup.Value <= 0xFFFE);
        }

        #endregion

        #region Espota

        /// <summary>
        /// Check whether FailSoftType value is "Talkgroup" and AnnouncementGroup is not None
        /// </summary>
        /// <returns>True - Check passed; False - Check failed</returns>
        [HostNode(ConstraintType.Applicable, "TrkPerAnnouncementGroupAnnouncementGroupFailsoft_A8597")]
        public static bool ConFSTypeIsTalkgroupAndAnnGrpIsNotNone(INode self)
        {
            // The announcement group value is used only for its zero/non-zero test.
            IIntegerField announcementGroup = self.GetSibling("TrkPerAnnouncementGroupAnnouncementGroup_A7444") as IIntegerField; //retrieving sibling field

            // Failsoft for the announcement group needs the Talkgroup failsoft type and a non-zero
            // group; any other type hides it even when a group is set.
            return (self.GetSibling("TrkPerGeneralFailsoftType_A8599") as IListField).Value == TrkPerGeneralFailsoftType_A8599_Lov.ID_TALKGROUP.Key && (announcementGroup.Value != 0);
        }

        [HostNode(ConstraintType.Applicable, "TrkPerAnnouncementGroupAGFailsoftRxFrequencyMHz_A9582")]
        [HostNode(ConstraintType.Applicable, "TrkPerAnnouncementGroupAGSecondaryFailsoft_A19990")]
        public static bool ConAnnGrpFsIsEnabledAndAnnounGrpIsNotNoneAndFsTypeIsTlkgrp(INode self)
        {
            // Each failsoft field in this region adds one condition to the previous method's test,
            // forming a nested dependency chain.
            IIntegerField annGrp = self.GetSibling("TrkPerAnnouncementGroupAnnouncementGroup_A7444") as IIntegerField;
            IBoolField annGrpFs = self.GetSibling("TrkPerAnnouncementGroupAnnouncementGroupFailsoft_A8597") as IBoolField;
            IListField fsType = self.GetSibling("TrkPerGeneralFailsoftType_A8599") as IListField;
            // Both the failsoft RX frequency and the secondary failsoft toggle require the
            // announcement group failsoft flag on top of the Talkgroup-and-non-zero-group test.
            // For example, type Talkgroup with group 12 but failsoft off gives false.
            return ((annGrpFs.Value) && (fsType.Value == TrkPerGeneralFailsoftType_A8599_Lov.ID_TALKGROUP.Key) && (annGrp.Value != 0));
        }

        /// <summary>
        /// This is the deepest level of the chain: the secondary frequency requires every condition
        /// above plus the secondary failsoft flag.
        /// </summary>
        [HostNode(ConstraintType.Applicable, "TrkPerAnnouncementGroupAGSecondaryFSRxFrequencyMHz_A8895")]
        public static bool ConFsTypeTkGrpAndAnnGrpFsEnAndAGSecondFsEnAndAnnGrpNotNone(INode self)
        {
            IIntegerField announcementGroup = self.GetSibling("TrkPerAnnouncementGroupAnnouncementGroup_A7444") as IIntegerField;
            IListField fsType = self.GetSibling("TrkPerGeneralFailsoftType_A8599") as IListField;
            IBoolField annGrpFs = self.GetSibling("TrkPerAnnouncementGroupAnnouncementGroupFailsoft_A8597") as IBoolField;
            IBoolField agSecondFs = self.GetSibling("TrkPerAnnouncementGroupAGSecondaryFailsoft_A19990") as IBoolField;
            // All four conditions must hold. Turning off any earlier toggle, or setting the group
            // to 0, hides the secondary frequency even if secondary failsoft stays true.
            return ((fsType.Value == TrkPerGeneralFailsoftType_A8599_Lov.ID_TALKGROUP.Key) && (annGrpFs.Value) && (agSecondFs.Value) && (announcementGroup.Value != 0));
        }

        #endregion
    }
}
