/*
 * Validates and synchronises the paired conventional and trunking button-feature fields that sit
 * as siblings in the same KM button record. Both validators read the dual-radio selection from the
 * first RadioWide record, and the multi-control-head flag and style from the first
 * RadioErgonomicsWide record. Each validator rejects a proposed value by sending a
 * condition-specific error code and returning false. The two passive value setters copy the
 * sibling field's value into the host field when the sibling holds a feature that the validators
 * expect both fields to share, so that editing one side keeps the other side consistent.
 */
namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    #region Namespaces

    using System;
    using BL.Core.Interface;
    using BL.Utility;
    using Pritatro.Common.CustomException;
    using Pritatro.CommonCPS.Server.EntityModel;
    using ASTRO.RadioFeatures.Consts;
    #endregion Namespaces

    /// <summary>
    /// External Dependent Constraints for KM Conventional / Trunking Selected buttons
    /// </summary>
    [ConstraintSettingClass("KMButton", ConstraintLevel.External)]
    public static class KMButton_External
    {
        /// <summary>
        /// Constraint function for KM conventional valid content
        /// </summary>
        /// <param name="self">Current Node</param>
        /// <param name="value">Current Value</param>
        /// <returns>True if current node is valid </returns>
        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Valid_ItemValue", "RadErgoCfgKMConventionalKMButtonFeature_A19646")]
        [ReferSet("RadioWide")]
        [ReferSet("RadioErgonomicsWide")]
        public static bool ConConvFeatureIsSameAsTrk(INode self, string value)
        {
            // The record number decides whether the first-record restriction below applies; the
            // parent is assumed to be an IRecord.
            int recNum = (self.Parent as IRecord).RecNum;
            IListField trk = self.GetSibling("RadErgoCfgKMTrunkingKMButtonFeature_A19746") as IListField;
            // Only the first record of the RadioWide set is consulted for the dual-radio mode.
            IListField dualRadioSelectionTrk = self.GetRecSetOfTopLevel("RadioWide")[0].GetField("RadWideDualRadioSelection_A42236") as IListField;
            // Both ergonomics fields come from the first RadioErgonomicsWide record and are used
            // only by the Toggle and Intercom branches below.
            IRecord radioErgonomics = self.GetRecSetOfTopLevel("RadioErgonomicsWide")[0];
            IBoolField multiControlHeads = radioErgonomics.GetField("RadErgoWideControlHeadMultiControlHead_A8550") as IBoolField;
            IListField multiControlHeadsStyle = radioErgonomics.GetField("RadErgoWideControlHeadMultipleControlHeadStyle_A8561") as IListField;

            // These five features cannot go on record 0 unless the radio is standalone. For
            // example, with a non-standalone selection and recNum 0, EMERGENCY fails here with
            // error 108100104.
            if (value == RadErgoCfgKMConventionalKMButtonFeature_A19646_Lov.ID_EMERGENCY.Key ||
                value == RadErgoCfgKMConventionalKMButtonFeature_A19646_Lov.ID_AUXCONTROL1.Key ||
                value == RadErgoCfgKMConventionalKMButtonFeature_A19646_Lov.ID_AUXCONTROL2.Key ||
                value == RadErgoCfgKMConventionalKMButtonFeature_A19646_Lov.ID_AUXCONTROL3.Key ||
                value == RadErgoCfgKMConventionalKMButtonFeature_A19646_Lov.ID_DIM.Key)
            {
                // Both conditions must hold to reject, so in standalone mode any record may take
                // these features.
                if (dualRadioSelectionTrk.Value != RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key && recNum == 0)
                {
                    self.SendInvalidError(CPSErrorCodes.MenuCPSConstraintValueConditionError108100104);
                    // Returns early, so the equality check and the feature-specific checks below
                    // are not reached.
                    return false;
                }
            }

            // In non-standalone mode, these features must match the trunking sibling unless that
            // sibling is tiered out. For example, recNum 1 with AUXCONTROL1 against a trunking
            // AUXCONTROL2 passes the first check but fails here with error 108100105.
            if (value == RadErgoCfgKMConventionalKMButtonFeature_A19646_Lov.ID_AUXCONTROL1.Key ||
                value == RadErgoCfgKMConventionalKMButtonFeature_A19646_Lov.ID_AUXCONTROL2.Key ||
                value == RadErgoCfgKMConventionalKMButtonFeature_A19646_Lov.ID_AUXCONTROL3.Key ||
                value == RadErgoCfgKMConventionalKMButtonFeature_A19646_Lov.ID_DIM.Key ||
                value == RadErgoCfgKMConventionalKMButtonFeature_A19646_Lov.ID_THIRDPARTY.Key)
            {
                if (!trk.TieredOut && dualRadioSelectionTrk.Value != RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key && value != trk.Value)
                {
                    self.SendInvalidError(CPSErrorCodes.MenuCPSConstraintValueConditionError108100105);
                    return false;
                }
            }

            // Stays true for any value that none of the three branches below examines, so such
            // features are accepted.
            var conCheckValid = true;

            // Swap Radios is accepted only when a second radio exists, meaning the selection is
            // not standalone.
            if (value == CntrlHeadO3ConventionalO3HHCHButtonFeature_A19650_Lov.ID_RADIOSWAP.Key) // Swap Radios
            {
                conCheckValid = dualRadioSelectionTrk.Value != RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key;

                if (!conCheckValid)
                {
                    self.SendInvalidError(CPSErrorCodes.MenuCPSConstraintValueConditionError108100106);
                }
            }
            else if (value == CntrlHeadO3ConventionalO3HHCHButtonFeature_A19650_Lov.ID_FR.Key) // Toggle Remote Control Head
            {
                // Toggle needs multiple control heads enabled with the one-active style; if either
                // is missing, error 108100107 is sent.
                conCheckValid = multiControlHeads.Value &&
                 multiControlHeadsStyle.Value == RadErgoWideControlHeadMultipleControlHeadStyle_A8561_Lov.ID_ONEACTIVE.Key;

                if (!conCheckValid)
                {
                    self.SendInvalidError(CPSErrorCodes.MenuCPSConstraintValueConditionError108100107);
                }
            }
            else if (value == CntrlHeadO3ConventionalO3HHCHButtonFeature_A19650_Lov.ID_INTERCOM.Key) // Activate Remote Control Head for Intercom
            {
                // Intercom passes when multiple control heads are off, or when they are on with
                // the all-active style. For example, multi on with one-active gives (false &&
                // true) || false, which is false.
                conCheckValid = (multiControlHeadsStyle.Value == RadErgoWideControlHeadMultipleControlHeadStyle_A8561_Lov.ID_ALLACTIVE.Key && multiControlHeads.Value) ||
                    !multiControlHeads.Value;

                if (!conCheckValid)
                {
                    self.SendInvalidError(CPSErrorCodes.MenuCPSConstraintValueConditionError108100108);
                }
            }

            // Carries the branch result; the error has already been sent when this is false.
            return conCheckValid;    // legal
        }

        /// <summary>
        /// Constraint function for sync Trk KM Button Feature with Conventional KM Button Feature
        /// For case as conventional OPTSW is invalid when update KM button features in Wide
        /// </summary>
        /// <param name="self">Current Node</param>
        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("PassiveValueSetter", "RadErgoCfgKMTrunkingKMButtonFeature_A19746", Enforced = false)]
        [ReferSet("RadioWide")]
        public static void ConSyncTrkKMBtnFeature_ConventionalFeature(INode self)
        {
            // In standalone mode only the RADIOSWAP copy at the end can change the trunking field.
            IListField dualRadioSelectionTrk = self.GetRecSetOfTopLevel("RadioWide")[0].GetField("RadWideDualRadioSelection_A42236") as IListField;
            IListField selfChild = self as IListField;
            int recNum = (self.Parent as IRecord).RecNum;
            string recValue = null;
            // The conventional sibling is the source of truth. Its value is read once and compared
            // below, but the assignment reads it again.
            IListField conKMFeature = self.GetSibling("RadErgoCfgKMConventionalKMButtonFeature_A19646") as IListField;
            recValue = conKMFeature.Value;
            if (dualRadioSelectionTrk.Value != RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key)
            {
                // Copies the conventional value when it is one of the features the validators
                // restrict in dual-radio mode, keeping the trunking field in step so
                // ConKMTrunkingButtonIsValid's equality check holds.
                if (recValue == RadErgoCfgKMConventionalKMButtonFeature_A19646_Lov.ID_EMERGENCY.Key ||
                recValue == RadErgoCfgKMConventionalKMButtonFeature_A19646_Lov.ID_AUXCONTROL1.Key ||
                recValue == RadErgoCfgKMConventionalKMButtonFeature_A19646_Lov.ID_AUXCONTROL2.Key ||
                recValue == RadErgoCfgKMConventionalKMButtonFeature_A19646_Lov.ID_AUXCONTROL3.Key ||
                recValue == RadErgoCfgKMConventionalKMButtonFeature_A19646_Lov.ID_DIM.Key ||
                recValue == RadErgoCfgKMConventionalKMButtonFeature_A19646_Lov.ID_THIRDPARTY.Key)
                {
                    selfChild.Value = conKMFeature.Value;
                }
            }

            // RADIOSWAP is copied regardless of the dual-radio mode, because the trunking
            // validator accepts Swap Radios only when the conventional field also holds it.
            if (recValue == CntrlHeadO3ConventionalO3HHCHButtonFeature_A19650_Lov.ID_RADIOSWAP.Key)
            {
                selfChild.Value = conKMFeature.Value;
            }
        }

        /// <summary>
        /// Constraint function for sync Con KM Button Feature with Trunking KM Button Feature
        /// For case as trunking OPTSW is invalid when update KM button features in Wide
        /// </summary>
        /// <param name="self">Current Node</param>
        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("PassiveValueSetter", "RadErgoCfgKMConventionalKMButtonFeature_A19646", Enforced = false)]
        [ReferSet("RadioWide")]
        public static void ConSyncCnvKMBtnFeature_TrunkingFeature(INode self)
        {
            // Mirror of ConSyncTrkKMBtnFeature_ConventionalFeature, with the trunking field as the
            // source and the conventional field as the target.
            IListField dualRadioSelectionTrk = self.GetRecSetOfTopLevel("RadioWide")[0].GetField("RadWideDualRadioSelection_A42236") as IListField;
            IListField selfChild = self as IListField;
            int recNum = (self.Parent as IRecord).RecNum;
            string recValue = null;
            IListField trunkingKMFeature = self.GetSibling("RadErgoCfgKMTrunkingKMButtonFeature_A19746") as IListField;
            recValue = trunkingKMFeature.Value;
            if (dualRadioSelectionTrk.Value != RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key)
            {
                // Copies the trunking value into the conventional field in dual-radio mode when it
                // is one of these features, so ConConvFeatureIsSameAsTrk's equality requirement is
                // met.
                if (recValue == RadErgoCfgKMTrunkingKMButtonFeature_A19746_Lov.ID_EMERGENCY.Key ||
                recValue == RadErgoCfgKMTrunkingKMButtonFeature_A19746_Lov.ID_AUXCONTROL1.Key ||
                recValue == RadErgoCfgKMTrunkingKMButtonFeature_A19746_Lov.ID_AUXCONTROL2.Key ||
                recValue == RadErgoCfgKMTrunkingKMButtonFeature_A19746_Lov.ID_AUXCONTROL3.Key ||
                recValue == RadErgoCfgKMTrunkingKMButtonFeature_A19746_Lov.ID_DIM.Key ||
                recValue == RadErgoCfgKMConventionalKMButtonFeature_A19646_Lov.ID_THIRDPARTY.Key)
                {
                    selfChild.Value = trunkingKMFeature.Value;
                }
            }

            // As in the trunking setter, Swap Radios is mirrored in every dual-radio mode.
            if (recValue == CntrlHeadO3ConventionalO3HHCHButtonFeature_A19650_Lov.ID_RADIOSWAP.Key)
            {
                selfChild.Value = trunkingKMFeature.Value;
            }
        }

        /// <summary>
        /// Constraint function for Trunking Button Content validation
        /// </summary>
        /// <param name="self">Current Node</param>
        /// <param name="value">Current Value</param>
        /// <returns>True if current node is valid </returns>
        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Valid_ItemValue", "RadErgoCfgKMTrunkingKMButtonFeature_A19746")]
        [ReferSet("RadioWide")]
        [ReferSet("RadioErgonomicsWide")]
        [ReferSet("TrunkingEmergencyProfiles")]
        public static bool ConKMTrunkingButtonIsValid(INode self, string value)
        {
            // Declared without a value; each path below assigns it before use.
            bool conCheckValid;

            IRecord recordOfField = self.Parent as IRecord;
            int recNum = recordOfField.RecNum;
            IListField conKMButton = self.GetSibling("RadErgoCfgKMConventionalKMButtonFeature_A19646") as IListField;
            // The BCO field of the same record is used only by the emergency-supervisor-clear
            // branch.
            IListField trunkingBCO = recordOfField.GetField("RadErgoCfgKMTrunkingKMButtonBCO_A19745") as IListField;
            IListField dualRadioSelectionTrk = self.GetRecSetOfTopLevel("RadioWide")[0].GetField("RadWideDualRadioSelection_A42236") as IListField;
            IRecord radioErgonomics = self.GetRecSetOfTopLevel("RadioErgonomicsWide")[0];
            IBoolField multiControlHeads = radioErgonomics.GetField("RadErgoWideControlHeadMultiControlHead_A8550") as IBoolField;
            IListField multiControlHeadsStyle = radioErgonomics.GetField("RadErgoWideControlHeadMultipleControlHeadStyle_A8561") as IListField;

            // Same first-record rule as the conventional validator, but with trunking error code
            // 108100201.
            if (value == RadErgoCfgKMTrunkingKMButtonFeature_A19746_Lov.ID_EMERGENCY.Key ||
                value == RadErgoCfgKMTrunkingKMButtonFeature_A19746_Lov.ID_AUXCONTROL1.Key ||
                value == RadErgoCfgKMTrunkingKMButtonFeature_A19746_Lov.ID_AUXCONTROL2.Key ||
                value == RadErgoCfgKMTrunkingKMButtonFeature_A19746_Lov.ID_AUXCONTROL3.Key ||
                value == RadErgoCfgKMTrunkingKMButtonFeature_A19746_Lov.ID_DIM.Key)
            {
                if (dualRadioSelectionTrk.Value != RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key && recNum == 0)
                {
                    self.SendInvalidError(CPSErrorCodes.MenuCPSConstraintValueConditionError108100201);
                    return false;
                }
            }

            // Unlike the conventional side, the tiered-out state is not checked here. Any of these
            // features must equal the conventional value whenever the selection is not standalone.
            if (value == RadErgoCfgKMTrunkingKMButtonFeature_A19746_Lov.ID_AUXCONTROL1.Key ||
                value == RadErgoCfgKMTrunkingKMButtonFeature_A19746_Lov.ID_AUXCONTROL2.Key ||
                value == RadErgoCfgKMTrunkingKMButtonFeature_A19746_Lov.ID_AUXCONTROL3.Key ||
                value == RadErgoCfgKMTrunkingKMButtonFeature_A19746_Lov.ID_DIM.Key ||
                value == RadErgoCfgKMTrunkingKMButtonFeature_A19746_Lov.ID_THIRDPARTY.Key)
            {
                if (dualRadioSelectionTrk.Value != RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key && value != conKMButton.Value)
                {
                    self.SendInvalidError(CPSErrorCodes.MenuCPSConstraintValueConditionError108100202);
                    return false;
                }
            }

            // Reset to true before the feature-specific branches; exactly one of them, or the
            // final else, overwrites it.
            conCheckValid = true;

            if (value == CntrlHeadO3ConventionalO3HHCHButtonFeature_A19650_Lov.ID_RADIOSWAP.Key) // Swap Radios
            {
                // Swap Radios on trunking is valid only if the conventional field already holds
                // Swap Radios. Selection mode is not re-checked, since the conventional validator
                // enforces it.
                conCheckValid = conKMButton.Value == RadErgoCfgKMConventionalKMButtonFeature_A19646_Lov.ID_RADIOSWAP.Key;

                if (!conCheckValid)
                {
                    self.SendInvalidError(CPSErrorCodes.MenuCPSConstraintValueConditionError108100203);
                }
            }
            else if (value == CntrlHeadO3ConventionalO3HHCHButtonFeature_A19650_Lov.ID_FR.Key) // Toggle Remote Control Head
            {
                conCheckValid = multiControlHeads.Value &&
                 multiControlHeadsStyle.Value == RadErgoWideControlHeadMultipleControlHeadStyle_A8561_Lov.ID_ONEACTIVE.Key;

                conCheckValid = conCheckValid &&
                  conKMButton.Value != RadErgoCfgKMConventionalKMButtonFeature_A19646_Lov.ID_RADIOSWAP.Key;

                if (!conCheckValid)
                {
                    self.SendInvalidError(CPSErrorCodes.MenuCPSConstraintValueConditionError108100204);
                }
            }
            else if (value == CntrlHeadO3ConventionalO3HHCHButtonFeature_A19650_Lov.ID_INTERCOM.Key) // Activate Remote Control Head for Intercom
            {
                conCheckValid = (multiControlHeadsStyle.Value == RadErgoWideControlHeadMultipleControlHeadStyle_A8561_Lov.ID_ALLACTIVE.Key && multiControlHeads.Value) ||
                    !multiControlHeads.Value;

                conCheckValid = conCheckValid && conKMButton.Value != RadErgoCfgKMConventionalKMButtonFeature_A19646_Lov.ID_RADIOSWAP.Key;

                if (!conCheckValid)
                {
                    self.SendInvalidError(CPSErrorCodes.MenuCPSConstraintValueConditionError108100205);
                }
            }
            else if (value == RadErgoCfgKMTrunkingKMButtonFeature_A19746_Lov.ID_EMERGENCYSUPERVISORCLEAR.Key)
            {
                // Emergency supervisor clear needs at least one trunking emergency profile whose
                // exit control is Supervisor.
                IRecSet recOfSel = self.GetRecSetOfTopLevel("TrunkingEmergencyProfiles");
                // Starts false, so an empty profile set fails this check.
                conCheckValid = false;
                // The loop does not break, so it scans every record; one match is enough to set
                // true.
                foreach (IRecord record in recOfSel)
                {
                    if ((record.GetChild("EmergencyExitControl_43341") as IListField).Value == EmergencyExitControl_43341_Lov.ID_SUPERVISOR.Key)
                    {
                        conCheckValid = true;
                    }
                }

                // Even with a supervisor profile, the button's BCO must be the trunking KM side
                // middle button. For example, a matching profile with any other BCO still fails
                // with error 108100207.
                conCheckValid = conCheckValid && trunkingBCO.Value == RadErgoCfgKMTrunkingKMButtonBCO_A19745_Lov.ID_TRUNKINGKMSIDEMIDDLEBUTTON.Key;

                if (!conCheckValid)
                {
                    self.SendInvalidError(CPSErrorCodes.MenuCPSConstraintValueConditionError108100207);
                }
            }
            else
            {
                // Every other trunking feature is rejected while the conventional field holds Swap
                // Radios. Together with the branches above, a conventional Swap Radios leaves only
                // Swap Radios or emergency supervisor clear valid on trunking.
                conCheckValid = conKMButton.Value != RadErgoCfgKMConventionalKMButtonFeature_A19646_Lov.ID_RADIOSWAP.Key;
                if (!conCheckValid)
                {
                    self.SendInvalidError(CPSErrorCodes.MenuCPSConstraintValueConditionError108100206);
                }
            }

            // Returns true for accepted values; every false result here has already sent its error
            // code.
            return conCheckValid;
        }
    }
}
