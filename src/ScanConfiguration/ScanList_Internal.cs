/*
 * Declares the constraint predicates for the scan list model. Each public method is bound by
 * HostNodeAttribute to one or more scan list nodes under one relation: applicable, visible, valid
 * item value, valid prepend, valid record or passive value. Nearly every predicate reads sibling
 * fields of the node it receives and answers from their current values. Those fields are usually
 * the scan list type, often the dynamic priority flag and the priority 1 and priority 2 types.
 * Validators report a rejection by calling SendInvalidError on the node just before returning
 * false. Many rules come in pairs tagged "-17.00.00" and "17.00.00", and the partners differ
 * mainly in whether intelligent priority lists count alongside priority monitor and conventional
 * ones.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using System;

namespace ASTRO.RadioFeatures.Constraints.ScanConfiguration
{
    /// <summary>
    /// None of the public methods call one another; the only shared logic is the private
    /// IsPriority2TypeApplicable. Apart from the passive value rule, which writes its own node, the
    /// class keeps no state.
    /// </summary>
    [ConstraintSettingClass(ModelInfoConsts.SCAN_LIST_MODEL_NAME, ConstraintLevel.LEVEL1)]
    public static class ScanList_Internal
    {
        #region common constraints
    #region Scan List Advanced Tab

    #region Voting Scan List

    /// <summary>
    /// Applicable for the three voting scan advanced settings when the scan list type is voting
    /// scan or conventional; any other type, such as priority monitor, makes them inapplicable. The
    /// scan type sibling must be an IListField, otherwise the as-cast gives null and reading Value
    /// throws; every method here has the same precondition for the siblings it reads.
    /// </summary>
    [HostNodeAttribute(Relation.APPLICABLE, ScanListNodeKey.ADVANCED_VOTINGSCANCHSTEER)]
    [HostNodeAttribute(Relation.APPLICABLE, ScanListNodeKey.ADVANCED_VOTINGSCANDLYTM)]
    [HostNodeAttribute(Relation.APPLICABLE, ScanListNodeKey.ADVANCED_DISPLAYSTRONGESTVOTEDCHANNEL)]
    public static bool ConScanLstTypeIsVotingScanORConvScan(INode self)
    {
        IListField scanLstTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;

        return scanLstTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key
            || scanLstTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key;
    }

    /// <summary>
    /// Narrower than the applicable rule above: transmit steering is visible only for voting scan,
    /// so on a conventional list the node can be applicable yet hidden.
    /// </summary>
    [HostNodeAttribute(Relation.VISIBLE, ScanListNodeKey.ADVANCED_VOTINGSCANCHSTEER)]
    public static bool ConIsTxSteeringVisible(INode self)
    {
        IListField scanLstTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;

        return scanLstTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key;
    }

    #endregion

    #region Conventional Scan List

    #region Mixed Mode

    /// <summary>
    /// Mixed mode inactivity time applies only to conventional lists. Voting scan alone, which is
    /// enough for the voting settings above, does not make it applicable.
    /// </summary>
    [HostNodeAttribute(Relation.APPLICABLE, ScanListNodeKey.ADVANCED_MIXEDCONVVOTESCANINACTIVITYTM)]
    public static bool ConScanListTypeIsConventional(INode self)
    {
        IListField scanLstTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;

        return scanLstTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key;
    }

    #endregion


    /// <summary>
    /// Both conditions must hold: a conventional list whose designated data transmit/receive type
    /// is anything but none. Example: conventional with type none gives false, and voting scan
    /// gives false whatever the data type is.
    /// </summary>
    [HostNodeAttribute(Relation.APPLICABLE, ScanListNodeKey.ADVANCED_DATATXLIMITEDPATIENCETM)]
    public static bool ConScanLstTypeIsCnvAndDataTxRxTypeIsNotNone(INode self)
    {
        IListField scanTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;
        IListField dataTxRxTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANDESIGNATEDDATATXRXTYPE) as IListField;

        return scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key
            && dataTxRxTypeLstFld.Value != ScanLstGeneralDesignatedDataTxRxType_A21525_Lov.ID_NONE.Key;
    }
    #endregion

    #endregion

    #region Scan List General Tab

    /// <summary>
    /// Designated data member applies only when the list is conventional and its designated data
    /// transmit/receive type is exactly fixed. The data limited patience rule above accepts any
    /// type other than none, so this rule is the stricter of the two.
    /// </summary>
    [HostNodeAttribute(Relation.APPLICABLE, ScanListNodeKey.GENERAL_SCANDESIGNATEDDATAMEMBER)]
    public static bool ConScanTypeIsCnvAndDesignatedDataTxRxTypeIsFixed(INode self)
    {
        IListField scanTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;
        IListField designatedDataTxRxTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANDESIGNATEDDATATXRXTYPE) as IListField;

        return scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key
            && designatedDataTxRxTypeLstFld.Value == ScanLstGeneralDesignatedDataTxRxType_A21525_Lov.ID_FIXED.Key;
    }

    #region Scan List General Tab

    /// <summary>
    /// Rejects a prepend value on both the designated data and designated voice member nodes
    /// without condition. The value argument is never inspected: E09 is sent and false returned, so
    /// a prepend entry is never accepted for these nodes.
    /// </summary>
    [HostNodeAttribute(Relation.VALID_PREPEND, ScanListNodeKey.GENERAL_SCANDESIGNATEDDATAMEMBER)]
    [HostNodeAttribute(Relation.VALID_PREPEND, ScanListNodeKey.GENERAL_SCANDESIGNATEDVOICEMEMBER)]
    public static bool ConIsScanDesignatedDataMbrRecRefValid_Prepend(INode self, String value)
    {
        self.SendInvalidError(ConstraintsErrorCodes.ConstraintsBaseErrorCodes.E09_BAD_DESIGNATED_TRANSMIT_MBR_PREPEND);

        return false;
    }

    /// <summary>
    /// The voice member applies when its member type is fixed and the list is not a voting scan
    /// with steering on. Example: voting scan with steering on gives false whatever the member
    /// type. Voting scan with steering off and member type fixed gives true. Steering is read as an
    /// IBoolField, unlike the list fields beside it.
    /// </summary>
    [HostNodeAttribute(Relation.APPLICABLE, ScanListNodeKey.GENERAL_SCANDESIGNATEDVOICEMEMBER)]
    public static bool ConScanTypeIsNotVotingScanOrTxSteeringIsDisAndDsgnTxMbrType(INode self)
    {
        IListField scanTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;
        IBoolField txSteeringLstFld = self.GetSibling(ScanListNodeKey.ADVANCED_VOTINGSCANCHSTEER) as IBoolField;
        IListField dsgnTxMbrTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANDESIGNATEDVOICEMEMBERTYPE) as IListField;

        // The parentheses matter. Without them && would bind only the steering test to the member
        // type check, letting any non-voting list through whatever its member type.
        return (scanTypeLstFld.Value != ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key || !txSteeringLstFld.Value)
            && dsgnTxMbrTypeLstFld.Value == ScanLstGeneralDesignatedVoiceTxMemberType_A21524_Lov.ID_FIXED.Key;

    }

    /// <summary>
    /// Dynamic priority and the designated data transmit/receive type apply only to conventional
    /// lists. These two settings in turn feed IsPriority2TypeApplicable and the data member rules
    /// above.
    /// </summary>
    [HostNodeAttribute(Relation.APPLICABLE, ScanListNodeKey.GENERAL_SCANDYNAMICPRTY)]
    [HostNodeAttribute(Relation.APPLICABLE, ScanListNodeKey.GENERAL_SCANDESIGNATEDDATATXRXTYPE)]
    public static bool ConScanLstTypeIsCnv(INode self)
    {
        IListField scanTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;

        return scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key;
    }

    /// <summary>
    /// Non-priority members apply to every scan list type except voting scan.
    /// </summary>
    [HostNodeAttribute(Relation.APPLICABLE, ScanListNodeKey.GENERAL_NONPRTYMEMBERS)]
    public static bool ConScanLstTypeIsNotVotingScan(INode self)
    {
        IListField scanTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;

        return scanTypeLstFld.Value != ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key;
    }

    #endregion

    #region Priority Settings

    #region Priority 1

    /// <summary>
    /// Priority 1 type is applicable for conventional and priority monitor lists. Unlike the
    /// priority 2 rules it ignores the dynamic priority flag. The "17.00.00" partner below also
    /// accepts intelligent priority.
    /// </summary>
    [HostNodeAttribute(Relation.APPLICABLE, ScanListNodeKey.GENERAL_SCANPRTY1TYPE)]
    [ProductCPVersionAttribute(Version = "-17.00.00")]
    public static bool ConScanLstTypeIsConventionalOrPriorityMonitor(INode self)
    {
        IListField scanTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;

        return scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key
            || scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key;
    }

    /// <summary>
    /// Same rule as the method above, with intelligent priority as a third accepted scan type.
    /// </summary>
    [HostNodeAttribute(Relation.APPLICABLE, ScanListNodeKey.GENERAL_SCANPRTY1TYPE)]
    [ProductCPVersionAttribute(Version = "17.00.00")]
    public static bool ConScanLstTypeIsConventionalOrPriorityMonitor_718(INode self)
    {
        IListField scanTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;

        return scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key
            || scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key
            || scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key;
    }

    /// <summary>
    /// Rejects a candidate priority 1 type of selected channel when priority 2 is already selected
    /// channel, but only while IsPriority2TypeApplicable holds. Example: a conventional list with
    /// dynamic priority on makes the helper false, so both set to selected channel is accepted.
    /// With dynamic priority off the same pair sends E10 and returns false.
    /// </summary>
    [HostNodeAttribute(Relation.VALID_ITEM_VALUE, ScanListNodeKey.GENERAL_SCANPRTY1TYPE)]
    [ProductCPVersionAttribute(Version = "-17.00.00")]
    public static bool ConIsPriorityOneAndTwoValidforPriorityOne(INode self, String value)
    {
        // The proposed priority 1 type arrives as value, while priority 2 is read from its sibling
        // as currently stored; the check compares the one against the other.
        IListField prtyTwoTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANPRTY2TYPE) as IListField;

        if (IsPriority2TypeApplicable(self) &&
            value == ScanLstGeneralPriority1Type_A8745_Lov.ID_SELECTEDCHAN.Key &&
            prtyTwoTypeLstFld.Value == ScanLstGeneralPriority2Type_A8748_Lov.ID_SELECTEDCHAN.Key)
        {
            self.SendInvalidError(ConstraintsErrorCodes.ConstraintsBaseErrorCodes.E10_SCANPRTY1TYPE_INVALID);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Inlines the priority 2 applicability test instead of calling IsPriority2TypeApplicable.
    /// Intelligent priority lists therefore also forbid both priority types being selected channel
    /// at once.
    /// </summary>
    [HostNodeAttribute(Relation.VALID_ITEM_VALUE, ScanListNodeKey.GENERAL_SCANPRTY1TYPE)]
    [ProductCPVersionAttribute(Version = "17.00.00")]
    public static bool ConIsPriorityOneAndTwoValidforPriorityOne_718(INode self, String value)
    {
        IListField prtyTwoTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANPRTY2TYPE) as IListField;
        IListField scanTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;
        IBoolField dynamicPrityFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANDYNAMICPRTY) as IBoolField;

        // The outer parentheses group all three scan type cases so the selected channel tests
        // apply to each of them. Only the conventional case also needs dynamic priority off.
        if ((scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key ||
            scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key ||
            (scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key && !dynamicPrityFld.Value)) &&
            value == ScanLstGeneralPriority1Type_A8745_Lov.ID_SELECTEDCHAN.Key &&
            prtyTwoTypeLstFld.Value == ScanLstGeneralPriority2Type_A8748_Lov.ID_SELECTEDCHAN.Key)
        {
            self.SendInvalidError(ConstraintsErrorCodes.ConstraintsBaseErrorCodes.E10_SCANPRTY1TYPE_INVALID);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Priority 1 member applies when the priority 1 type is operator select or fixed and the list
    /// is conventional or priority monitor. A priority 1 type of selected channel therefore makes
    /// the member node inapplicable on every list.
    /// </summary>
    [HostNodeAttribute(Relation.APPLICABLE, ScanListNodeKey.GENERAL_SCANPRTYMBR1)]
    [ProductCPVersionAttribute(Version = "-17.00.00")]
    public static bool ConPrtyOneTypeIsOperatorSelectOrFixedAndScanLstTypeIsCnvOrPriMon(INode self)
    {
        IListField scanP1TypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANPRTY1TYPE) as IListField;
        IListField scanTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;

        bool scanP1TypeCondition = scanP1TypeLstFld.Value == ScanLstGeneralPriority1Type_A8745_Lov.ID_OPERATORSELECT.Key ||
                                   scanP1TypeLstFld.Value == ScanLstGeneralPriority1Type_A8745_Lov.ID_FIXED.Key;
        bool scanLstTypeCondition = scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key ||
                                    scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key;

        return scanP1TypeCondition &&
                scanLstTypeCondition;
    }

    /// <summary>
    /// Adds intelligent priority to the accepted scan types; the priority 1 type condition is
    /// unchanged.
    /// </summary>
    [HostNodeAttribute(Relation.APPLICABLE, ScanListNodeKey.GENERAL_SCANPRTYMBR1)]
    [ProductCPVersionAttribute(Version = "17.00.00")]
    public static bool ConPrtyOneTypeIsOperatorSelectOrFixedAndScanLstTypeIsCnvOrPriMon_718(INode self)
    {
        IListField scanP1TypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANPRTY1TYPE) as IListField;
        IListField scanTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;

        bool scanP1TypeCondition = scanP1TypeLstFld.Value == ScanLstGeneralPriority1Type_A8745_Lov.ID_OPERATORSELECT.Key ||
                                   scanP1TypeLstFld.Value == ScanLstGeneralPriority1Type_A8745_Lov.ID_FIXED.Key;
        bool scanLstTypeCondition = scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key ||
                                    scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key ||
                                    scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key;

        return scanP1TypeCondition &&
                scanLstTypeCondition;
    }


    /// <summary>
    /// Carries no version tag. It rejects a prepend value only for priority monitor or conventional
    /// lists whose priority 1 type is fixed. Operator select accepts the prepend, and intelligent
    /// priority lists return true without the type being read. The value argument is not inspected.
    /// </summary>
    [HostNodeAttribute(Relation.VALID_PREPEND, ScanListNodeKey.GENERAL_SCANPRTYMBR1)]
    public static bool ConIsScanPriority1MbrRecRefValid_Prepend(INode self, String value)
    {
        IListField scanLstTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;

        if (scanLstTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key ||
            scanLstTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
        {
            // Priority 1 type is read only inside this branch, once the scan type already
            // qualifies.
            IListField scanP1TypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANPRTY1TYPE) as IListField;

            if (scanP1TypeLstFld.Value == ScanLstGeneralPriority1Type_A8745_Lov.ID_FIXED.Key)
            {
                self.SendInvalidError(ConstraintsErrorCodes.ConstraintsBaseErrorCodes.E11_BAD_PRIORITY_MBR_PREPEND);
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Validates a record chosen from the member list reference set for the priority 1 member. Only
    /// priority monitor and conventional lists are checked; any other list type accepts every
    /// record.
    /// </summary>
    [HostNodeAttribute(Relation.VALID_RECORD, ScanListNodeKey.GENERAL_SCANPRTYMBR1)]
    [ReferSetAttribute(ScanListNodeKey.REFERSET_MEMLIST)]
    [ProductCPVersionAttribute(Version = "-17.00.00")]
    public static bool ConIsScanPriority1MbrRecRefValid(INode self, IRecord record)
    {
        IListField scanTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;
        IListField scanP1TypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANPRTY1TYPE) as IListField;
        IListField scanP2TypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANPRTY2TYPE) as IListField;

        if (scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key ||
            scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
        {
            // The check stops priority 1 from referring to the same record already chosen for
            // priority 2.
            IRefField priTwoMbrLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANPRTYMBR2) as IRefField;
            // Both cursors are reference fields read from the candidate record itself, not from
            // the node. Either one holding a prepend value triggers E36 below.
            IRefField scanListcursor = record.GetField(ScanListNodeKey.ZONE_SCANLIST_CHANNEL)as IRefField;
            IRefField scanZoneCursor = record.GetField(ScanListNodeKey.ZONE_SCANLIST_ZONE) as IRefField;
            // True when the priority 1 type is fixed or operator select; the second branch below
            // also depends on it.
            bool isPriOneMbrPriOneOperatSel = scanP1TypeLstFld.Value == ScanLstGeneralPriority1Type_A8745_Lov.ID_FIXED.Key ||
                                           scanP1TypeLstFld.Value == ScanLstGeneralPriority1Type_A8745_Lov.ID_OPERATORSELECT.Key;
            bool isPriTwoOperatSelOrFixed = scanP2TypeLstFld.Value == ScanLstGeneralPriority2Type_A8748_Lov.ID_FIXED.Key ||
                                             scanP2TypeLstFld.Value == ScanLstGeneralPriority2Type_A8748_Lov.ID_OPERATORSELECT.Key;

            // The duplicate test runs first, and the else-if means at most one error is sent per
            // call. A duplicate needs three things: priority 2 holds a real selection rather than
            // a prepend, both priority types are fixed or operator select, and the candidate is
            // priority 2's selected record. The record match is a reference comparison. Example:
            // both types fixed and the user picks the record already set as priority 2 gives E12.
            // The same pick with priority 2 holding a prepend skips to the cursor test.
            if (!priTwoMbrLstFld.IsValuePrepend &&
                isPriOneMbrPriOneOperatSel &&
                isPriTwoOperatSelOrFixed &&
                record == priTwoMbrLstFld.SelRecord)
            {
                self.SendInvalidError(ConstraintsErrorCodes.ConstraintsBaseErrorCodes.E12_BAD_PRIORITY_MBR);
                return false;
            }
            else if (isPriOneMbrPriOneOperatSel && (scanZoneCursor.IsValuePrepend || scanListcursor.IsValuePrepend))
            {
                // Reached only when the duplicate test did not match. A record whose zone or
                // channel cursor holds a prepend value is rejected whenever priority 1 type is
                // fixed or operator select, whatever priority 2 holds.
                self.SendInvalidError(ConstraintsErrorCodes.ConstraintsBaseErrorCodes.E36_BAD_SCAN_CHANNEL);
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Same two record checks as the method above, with intelligent priority lists included among
    /// the checked types.
    /// </summary>
    [HostNodeAttribute(Relation.VALID_RECORD, ScanListNodeKey.GENERAL_SCANPRTYMBR1)]
    [ReferSetAttribute(ScanListNodeKey.REFERSET_MEMLIST)]
    [ProductCPVersionAttribute(Version = "17.00.00")]
    public static bool ConIsScanPriority1MbrRecRefValid_718(INode self, IRecord record)
    {
        IListField scanTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;
        IListField scanP1TypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANPRTY1TYPE) as IListField;
        IListField scanP2TypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANPRTY2TYPE) as IListField;

        if (scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key ||
            scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key ||
            scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key)
        {
            IRefField priTwoMbrLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANPRTYMBR2) as IRefField;
            IRefField scanListcursor = record.GetField(ScanListNodeKey.ZONE_SCANLIST_CHANNEL) as IRefField;
            IRefField scanZoneCursor = record.GetField(ScanListNodeKey.ZONE_SCANLIST_ZONE) as IRefField;
            bool isPriOneMbrPriOneOperatSel = scanP1TypeLstFld.Value == ScanLstGeneralPriority1Type_A8745_Lov.ID_FIXED.Key ||
                                           scanP1TypeLstFld.Value == ScanLstGeneralPriority1Type_A8745_Lov.ID_OPERATORSELECT.Key;
            bool isPriTwoOperatSelOrFixed = scanP2TypeLstFld.Value == ScanLstGeneralPriority2Type_A8748_Lov.ID_FIXED.Key ||
                                             scanP2TypeLstFld.Value == ScanLstGeneralPriority2Type_A8748_Lov.ID_OPERATORSELECT.Key;

            if (!priTwoMbrLstFld.IsValuePrepend &&
                isPriOneMbrPriOneOperatSel &&
                isPriTwoOperatSelOrFixed &&
                record == priTwoMbrLstFld.SelRecord)
            {
                self.SendInvalidError(ConstraintsErrorCodes.ConstraintsBaseErrorCodes.E12_BAD_PRIORITY_MBR);
                return false;
            }
            else if (isPriOneMbrPriOneOperatSel && (scanZoneCursor.IsValuePrepend || scanListcursor.IsValuePrepend))
            {
                self.SendInvalidError(ConstraintsErrorCodes.ConstraintsBaseErrorCodes.E36_BAD_SCAN_CHANNEL);
                return false;
            }
        }

        return true;
    }

    #endregion

    #region Priority 2

    /// <summary>
    /// Delegates wholly to IsPriority2TypeApplicable. The priority 2 type therefore applies to
    /// priority monitor lists and to conventional lists with dynamic priority off.
    /// </summary>
    [HostNodeAttribute(Relation.APPLICABLE, ScanListNodeKey.GENERAL_SCANPRTY2TYPE)]
    [ProductCPVersionAttribute(Version = "-17.00.00")]
    public static bool ConScanLstTypeIsCnvAndDynPrtyEnIsDisOrScanLstTypeIsPriorityMonitor(INode self)
    {
        return IsPriority2TypeApplicable(self);
    }

    /// <summary>
    /// Inline form of the helper's test, extended with intelligent priority. Example: conventional
    /// with dynamic priority on returns false, while intelligent priority returns true whatever the
    /// flag.
    /// </summary>
    [HostNodeAttribute(Relation.APPLICABLE, ScanListNodeKey.GENERAL_SCANPRTY2TYPE)]
    [ProductCPVersionAttribute(Version = "17.00.00")]
    public static bool ConScanLstTypeIsCnvAndDynPrtyEnIsDisOrScanLstTypeIsPriorityMonitor_718(INode self)
    {
        IListField scanTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;
        IBoolField dynamicPrityFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANDYNAMICPRTY) as IBoolField;

        return (scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key ||
               scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key ||
               (scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key && !dynamicPrityFld.Value));
    }

    /// <summary>
    /// Mirror of the priority 1 item check: here value is the candidate priority 2 type and
    /// priority 1 is read from its sibling. A rejection sends the same E10 code that the priority 1
    /// check uses.
    /// </summary>
    [HostNodeAttribute(Relation.VALID_ITEM_VALUE, ScanListNodeKey.GENERAL_SCANPRTY2TYPE)]
    [ProductCPVersionAttribute(Version = "-17.00.00")]
    public static bool ConIsPriorityOneAndTwoValidforPriorityTwo(INode self, String value)
    {
        IListField prtyOneTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANPRTY1TYPE) as IListField;

        if (IsPriority2TypeApplicable(self) &&
           prtyOneTypeLstFld.Value == ScanLstGeneralPriority1Type_A8745_Lov.ID_SELECTEDCHAN.Key &&
            value == ScanLstGeneralPriority2Type_A8748_Lov.ID_SELECTEDCHAN.Key)
        {
            self.SendInvalidError(ConstraintsErrorCodes.ConstraintsBaseErrorCodes.E10_SCANPRTY1TYPE_INVALID);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Inline applicability that includes intelligent priority, followed by the same selected
    /// channel pairing rule and the same E10 code.
    /// </summary>
    [HostNodeAttribute(Relation.VALID_ITEM_VALUE, ScanListNodeKey.GENERAL_SCANPRTY2TYPE)]
    [ProductCPVersionAttribute(Version = "17.00.00")]
    public static bool ConIsPriorityOneAndTwoValidforPriorityTwo_718(INode self, String value)
    {
        IListField prtyOneTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANPRTY1TYPE) as IListField;
        IListField scanTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;
        IBoolField dynamicPrityFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANDYNAMICPRTY) as IBoolField;

        if ((scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key ||
            scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key ||
             (scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key && !dynamicPrityFld.Value)) &&
              prtyOneTypeLstFld.Value == ScanLstGeneralPriority1Type_A8745_Lov.ID_SELECTEDCHAN.Key &&
              value == ScanLstGeneralPriority2Type_A8748_Lov.ID_SELECTEDCHAN.Key)
        {
            self.SendInvalidError(ConstraintsErrorCodes.ConstraintsBaseErrorCodes.E10_SCANPRTY1TYPE_INVALID);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Priority 2 member applies when its type is operator select or fixed and
    /// IsPriority2TypeApplicable holds. The &amp;&amp; short-circuits, so the helper reads its
    /// siblings only when the type already qualifies.
    /// </summary>
    [HostNodeAttribute(Relation.APPLICABLE, ScanListNodeKey.GENERAL_SCANPRTYMBR2)]
    [ProductCPVersionAttribute(Version = "-17.00.00")]
    public static bool ConPrtyTwoTypeIsOpertSelOrFixedAndScanTypeIsCnvAndDynPrtyEnIsDisOrScanTypeIsPriorMon(INode self)
    {
        IListField scanP2TypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANPRTY2TYPE) as IListField;

        return (scanP2TypeLstFld.Value == ScanLstGeneralPriority2Type_A8748_Lov.ID_OPERATORSELECT.Key ||
                scanP2TypeLstFld.Value == ScanLstGeneralPriority2Type_A8748_Lov.ID_FIXED.Key) &&
                IsPriority2TypeApplicable(self);
    }

    /// <summary>
    /// Same rule with intelligent priority added to the scan type test.
    /// </summary>
    [HostNodeAttribute(Relation.APPLICABLE, ScanListNodeKey.GENERAL_SCANPRTYMBR2)]
    [ProductCPVersionAttribute(Version = "17.00.00")]
    public static bool ConPrtyTwoTypeIsOpertSelOrFixedAndScanTypeIsCnvAndDynPrtyEnIsDisOrScanTypeIsPriorMon_718(INode self)
    {
        IListField scanP2TypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANPRTY2TYPE) as IListField;
        IListField scanTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;
        IBoolField dynamicPrityFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANDYNAMICPRTY) as IBoolField;

        bool scanP2TypeCondition = scanP2TypeLstFld.Value == ScanLstGeneralPriority2Type_A8748_Lov.ID_OPERATORSELECT.Key ||
                                    scanP2TypeLstFld.Value == ScanLstGeneralPriority2Type_A8748_Lov.ID_FIXED.Key;
        // && binds tighter than ||, so this expression reads as priority monitor, or intelligent
        // priority, or conventional with dynamic priority off. That is the same grouping the other
        // methods spell out with parentheses.
        bool scanTypeCondition = scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key ||
                                  scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key ||
                                  scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key && !dynamicPrityFld.Value;

        return scanP2TypeCondition && scanTypeCondition;
    }

    /// <summary>
    /// Has no version tag and uses IsPriority2TypeApplicable, so intelligent priority lists return
    /// true here. Otherwise a prepend value is rejected with E13 only when the priority 2 type is
    /// fixed; operator select and selected channel accept it. The value argument is not inspected.
    /// </summary>
    [HostNodeAttribute(Relation.VALID_PREPEND, ScanListNodeKey.GENERAL_SCANPRTYMBR2)]
    public static bool ConIsScanPriority2MbrRecRefValid_PrependValue(INode self, String value)
    {
        // When priority 2 does not apply, the method returns before the priority 2 type is even
        // read.
        if (!IsPriority2TypeApplicable(self))
        {
            return true;
        }

        IListField scanPrty2TypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANPRTY2TYPE) as IListField;

        if (scanPrty2TypeLstFld.Value != ScanLstGeneralPriority2Type_A8748_Lov.ID_FIXED.Key)
        {
            return true;
        }

        self.SendInvalidError(ConstraintsErrorCodes.ConstraintsBaseErrorCodes.E13_BAD_PRIORITY_MBR_PREPEND);

        return false;
    }

    /// <summary>
    /// Record check for the priority 2 member, the counterpart of the priority 1 record check but
    /// sending E26 and E37. Applicability gates everything: when IsPriority2TypeApplicable is
    /// false, every record is accepted.
    /// </summary>
    [HostNodeAttribute(Relation.VALID_RECORD, ScanListNodeKey.GENERAL_SCANPRTYMBR2)]
    [ProductCPVersionAttribute(Version = "-17.00.00")]
    public static bool ConIsScanPriority2MbrRecRefValid(INode self, IRecord record)
    {
        IListField scanPrty1TypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANPRTY1TYPE) as IListField;
        IListField scanPrty2TypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANPRTY2TYPE) as IListField;

        if (!IsPriority2TypeApplicable(self))
        {
            return true;
        }
        IRefField prty1MbrRef = self.GetSibling(ScanListNodeKey.GENERAL_SCANPRTYMBR1) as IRefField;
        bool isPriOneOperSelOrFixed = scanPrty1TypeLstFld.Value == ScanLstGeneralPriority1Type_A8745_Lov.ID_FIXED.Key ||
                                       scanPrty1TypeLstFld.Value == ScanLstGeneralPriority1Type_A8745_Lov.ID_OPERATORSELECT.Key;
        bool isPriTwoOperSelOrFixed = scanPrty2TypeLstFld.Value == ScanLstGeneralPriority2Type_A8748_Lov.ID_FIXED.Key ||
                                       scanPrty2TypeLstFld.Value == ScanLstGeneralPriority2Type_A8748_Lov.ID_OPERATORSELECT.Key;
        IRefField scanListcursor = record.GetField(ScanListNodeKey.ZONE_SCANLIST_CHANNEL) as IRefField;
        IRefField scanZoneCursor = record.GetField(ScanListNodeKey.ZONE_SCANLIST_ZONE) as IRefField;
        // Reference comparison with priority 1's selected record. It counts toward E26 only when
        // priority 1 holds a real selection rather than a prepend value.
        bool isValueIsSameToSelRecord = record == prty1MbrRef.SelRecord;

        // Example: a priority monitor list, both types operator select, and the candidate is the
        // record already chosen as priority 1, giving E26 and false. If the candidate differs but
        // its zone cursor holds a prepend value and the priority 2 type is fixed, E37 is sent
        // instead. The prepend branch depends only on priority 2's own type.
        if (!prty1MbrRef.IsValuePrepend &&
            isPriOneOperSelOrFixed &&
            isPriTwoOperSelOrFixed &&
            isValueIsSameToSelRecord)
        {
            self.SendInvalidError(ConstraintsErrorCodes.ConstraintsBaseErrorCodes.E26_BAD_PRIORITY_MBR);
            return false;
        }
        else if (isPriTwoOperSelOrFixed && (scanZoneCursor.IsValuePrepend || scanListcursor.IsValuePrepend))
        {
            self.SendInvalidError(ConstraintsErrorCodes.ConstraintsBaseErrorCodes.E37_BAD_SCAN_CHANNEL);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Same checks as above, gated by the inline applicability test that also admits intelligent
    /// priority.
    /// </summary>
    [HostNodeAttribute(Relation.VALID_RECORD, ScanListNodeKey.GENERAL_SCANPRTYMBR2)]
    [ProductCPVersionAttribute(Version = "17.00.00")]
    public static bool ConIsScanPriority2MbrRecRefValid_718(INode self, IRecord record)
    {
        IListField scanPrty1TypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANPRTY1TYPE) as IListField;
        IListField scanPrty2TypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANPRTY2TYPE) as IListField;
        IListField scanTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;
        IBoolField dynamicPrityFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANDYNAMICPRTY) as IBoolField;

        // Negated form of the applicability test. Any list outside it, such as voting scan,
        // accepts the record at once.
        if (!(scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key ||
              scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key ||
             (scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key && !dynamicPrityFld.Value)))
        {
            return true;
        }

        IRefField prty1MbrRef = self.GetSibling(ScanListNodeKey.GENERAL_SCANPRTYMBR1) as IRefField;
        bool isPriOneOperSelOrFixed = scanPrty1TypeLstFld.Value == ScanLstGeneralPriority1Type_A8745_Lov.ID_FIXED.Key ||
            scanPrty1TypeLstFld.Value == ScanLstGeneralPriority1Type_A8745_Lov.ID_OPERATORSELECT.Key;
        bool isPriTwoOperSelOrFixed = scanPrty2TypeLstFld.Value == ScanLstGeneralPriority2Type_A8748_Lov.ID_FIXED.Key ||
            scanPrty2TypeLstFld.Value == ScanLstGeneralPriority2Type_A8748_Lov.ID_OPERATORSELECT.Key;
        IRefField scanListcursor = record.GetField(ScanListNodeKey.ZONE_SCANLIST_CHANNEL) as IRefField;
        IRefField scanZoneCursor = record.GetField(ScanListNodeKey.ZONE_SCANLIST_ZONE) as IRefField;
        bool isValueIsSameToSelRecord = record == prty1MbrRef.SelRecord;

        if (!prty1MbrRef.IsValuePrepend &&
            isPriOneOperSelOrFixed &&
            isPriTwoOperSelOrFixed &&
            isValueIsSameToSelRecord)
        {
            self.SendInvalidError(ConstraintsErrorCodes.ConstraintsBaseErrorCodes.E26_BAD_PRIORITY_MBR);
            return false;
        }
        else if (isPriTwoOperSelOrFixed && (scanZoneCursor.IsValuePrepend || scanListcursor.IsValuePrepend))
        {
            self.SendInvalidError(ConstraintsErrorCodes.ConstraintsBaseErrorCodes.E37_BAD_SCAN_CHANNEL);
            return false;
        }

        return true;
    }

    #endregion

    #region Scan Lst Type

    /// <summary>
    /// One predicate serves three bindings: scan type and the trunking record are applicable, and
    /// scan type is visible, only on priority monitor lists.
    /// </summary>
    [HostNodeAttribute(Relation.APPLICABLE, ScanListNodeKey.GENERAL_SCANTYPE)]
    [HostNodeAttribute(Relation.APPLICABLE, ScanListNodeKey.GENERAL_RECORD)]
    [HostNodeAttribute(Relation.VISIBLE, ScanListNodeKey.GENERAL_SCANTYPE)]
    public static bool ConIsScanTypePriorityMonitor(INode self)
    {
        IListField scanTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;

        return scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key;
    }

    /// <summary>
    /// Passive value rule whose node, self, is the scan type field itself and is written in place.
    /// It is the only public method here that returns nothing and changes a value.
    /// </summary>
    [HostNodeAttribute(Relation.PASSIVE_VALUE, ScanListNodeKey.GENERAL_SCANTYPE)]
    public static void ConLookupTrkSysTypeForScanLst(INode self)
    {
        IRefField trkSysRefField = self.GetSibling(ScanListNodeKey.GENERAL_RECORD) as IRefField;
        IListField ScanLstTypeFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;
        IListField ScanLstSubTypeFld = self as IListField;


        // First step: reset to the node's default when the list is not priority monitor or when
        // the trunking record reference holds a prepend value.
        if (!(ScanLstTypeFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            || trkSysRefField.IsValuePrepend)
        {
            ScanLstSubTypeFld.Value = ScanLstSubTypeFld.Default;
        }
        // This is a separate if, not an else, so it runs after the reset and overrides it. A
        // COMMON_TYPEII reference set gives ID_II, and an ASTRO25_TRUNKING_SYSTEM_MODEL_NAME set
        // gives ID_ASTRO25, even on a list that is not priority monitor. Any other reference set
        // type leaves whatever the first step produced, reset or unchanged.
        if (trkSysRefField.CurReferSetType == ModelInfoConsts.COMMON_TYPEII_TRUNKING_SYSTEM_MODEL_NAME)
        {
            ScanLstSubTypeFld.Value = ScanLstGeneralType_A9578_Lov.ID_II.Key;
        }
        else if (trkSysRefField.CurReferSetType == ModelInfoConsts.ASTRO25_TRUNKING_SYSTEM_MODEL_NAME)
        {
            ScanLstSubTypeFld.Value = ScanLstGeneralType_A9578_Lov.ID_ASTRO25.Key;
        }


    }

    /// <summary>
    /// Voice member type applies unless the list is a voting scan with transmit steering on. It is
    /// the first half of the voice member rule above, without the fixed type condition.
    /// </summary>
    [HostNodeAttribute(Relation.APPLICABLE, ScanListNodeKey.GENERAL_SCANDESIGNATEDVOICEMEMBERTYPE)]
    public static bool ConScanTypeIsNotVotingScanOrTxSteeringIsDis(INode self)
    {
        IListField scanTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;
        IBoolField txSteeringLstFld = self.GetSibling(ScanListNodeKey.ADVANCED_VOTINGSCANCHSTEER) as IBoolField;

        return scanTypeLstFld.Value != ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key
            || !txSteeringLstFld.Value;
    }

    /// <summary>
    /// On priority monitor and multi-system talkgroup lists, the voice member type is limited to
    /// talkback or selected channel; any other candidate sends E38 and returns false. Lists of
    /// other types accept every value. Example: a priority monitor list with value fixed gives E38.
    /// </summary>
    [HostNodeAttribute(Relation.VALID_ITEM_VALUE, ScanListNodeKey.GENERAL_SCANDESIGNATEDVOICEMEMBERTYPE)]
    [ProductCPVersionAttribute(Version = "-17.00.00")]
    public static bool ConIsPriorityMonitorScanValid(INode self, String value)
    {
        IListField scanLstTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;

        if (!(scanLstTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key ||
            scanLstTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key))
        {
            return true;
        }
        
        if (value == ScanLstGeneralDesignatedVoiceTxMemberType_A21524_Lov.ID_TALKBACK.Key ||
           value == ScanLstGeneralDesignatedVoiceTxMemberType_A21524_Lov.ID_SELECTEDCHANNEL.Key)
        {
            return true;
        }
        
        self.SendInvalidError(ConstraintsErrorCodes.ConstraintsBaseErrorCodes.E38_BAD_TX_MBR_TYPE);
        return false;
    }

    /// <summary>
    /// Same restriction, with intelligent priority added to the lists it covers.
    /// </summary>
    [HostNodeAttribute(Relation.VALID_ITEM_VALUE, ScanListNodeKey.GENERAL_SCANDESIGNATEDVOICEMEMBERTYPE)]
    [ProductCPVersionAttribute(Version = "17.00.00")]
    public static bool ConIsPriorityMonitorScanValid_718(INode self, String value)
    {
        IListField scanLstTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;

        if (!(scanLstTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key ||
            scanLstTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key ||
            scanLstTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key))
        {
            return true;
        }

        if (value == ScanLstGeneralDesignatedVoiceTxMemberType_A21524_Lov.ID_TALKBACK.Key ||
           value == ScanLstGeneralDesignatedVoiceTxMemberType_A21524_Lov.ID_SELECTEDCHANNEL.Key)
        {
            return true;
        }

        self.SendInvalidError(ConstraintsErrorCodes.ConstraintsBaseErrorCodes.E38_BAD_TX_MBR_TYPE);
        return false;
    }

    #endregion

    #endregion
    #endregion

    /// <summary>
    /// Shared priority 2 condition: true for priority monitor lists, or for conventional lists with
    /// dynamic priority off. It serves the methods tagged "-17.00.00" and the untagged priority 2
    /// prepend check. The "17.00.00" methods repeat the test inline with intelligent priority
    /// added, so a change here does not reach them.
    /// </summary>
    private static bool IsPriority2TypeApplicable(INode self)
    {
        IListField scanTypeLstFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANLSTTYPE) as IListField;
        IBoolField dynamicPrityFld = self.GetSibling(ScanListNodeKey.GENERAL_SCANDYNAMICPRTY) as IBoolField;

        return scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key ||
               (scanTypeLstFld.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key && !dynamicPrityFld.Value);
    }
    #endregion
    }
}
