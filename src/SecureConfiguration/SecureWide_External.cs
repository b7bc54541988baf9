/*
 * Static constraint rules for SecureWide settings. Each method is tagged with attributes naming
 * the node it governs, the property it decides (a valid item value, a valid record, whether the
 * node is editable, or whether it applies) and the reference sets it reads. The methods share no
 * state: each reads the fields it needs from other records through the node passed in, and returns
 * a bool. The item-value and record checks call SendInvalidError on the node before returning
 * false. The editable and applicable rules return their answer without an error.
 */
using System;
using Pritatro.Common.CustomException;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Lib.CAttrib;
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using SharedUtility;
using ASTRO.RadioFeatures.Utility;

namespace ASTRO.RadioFeatures.Constraints.SecureConfiguration
{
    /// <summary>
    /// Contains SecureWide constraints
    /// </summary>
    [ConstraintSettingClassAttribute("SecureWide",ConstraintLevel.Product)]
    public static class SecureWide_External
    {
        #region SecureWide Constraints

        /// <summary>
        /// SIR:96490
        /// </summary>
        
        [ProductCPVersion(Version = "-16.00.00")]
        [ReferSet(ReferenceSet.RadioWide)]
        [HostNode(NodeProperty.Valid_ItemValue, NodeAttribConstants.SecWideGeneralSecureOperation_A9067)]
        public static bool ConSecureOperationBasedOnTacticalInhibit(INode self, string value)
        {
            // Reads the tactical inhibit flag from the first RadioWide record. The rule only bites
            // when that flag is on.
            var tacticalInhibit = self.GetRecSetOfTopLevel(ReferenceSet.RadioWide)[0].GetField(NodeAttribConstants.RadWideUserInformationAndPasswordsTacticalInhibitEnable_A34405) as IBoolField;

            // With tactical inhibit on, Disabled and Hardware are the only accepted values, so a
            // value of Software fails here. With tactical inhibit off, every value passes.
            if (tacticalInhibit.Value &&
                value != SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key &&
                value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key)
            {
                self.SendInvalidError(SecWideErrors.ErrorSecureOperationMustBeSetToEitherDisabledOrHardwareWhenTacticalInhibitIsEnabled);
                return false;
            }

            return true;
        }

        [ProductCPVersion(Version = "16.01.00")]
        [ReferSet(ReferenceSet.RadioWide)]
        [HostNode(NodeProperty.Valid_ItemValue, NodeAttribConstants.SecWideGeneralSecureOperation_A9067)]
        public static bool ConSecureOperationBasedOnTacticalInhibit_7175(INode self, string value)
        {
            // Has the same rule as the previous method, but carries a different ProductCPVersion
            // tag and adds an exception for software operation when the sibling AES enable is set.
            var tacticalInhibit = self.GetRecSetOfTopLevel(ReferenceSet.RadioWide)[0].GetField(NodeAttribConstants.RadWideUserInformationAndPasswordsTacticalInhibitEnable_A34405) as IBoolField;
            var saesEnabled = self.GetSibling(NodeAttribConstants.SecureWideAESAlgorithmEnable_43201) as IBoolField;

            // With tactical inhibit on and value Software, the check passes only if saesEnabled is
            // true. Disabled and Hardware still always pass, and any other value fails.
            if (tacticalInhibit.Value &&
                value != SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key &&
                value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key &&
                !(value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && saesEnabled.Value))
            {
                self.SendInvalidError(SecWideErrors.ErrorSecureOperationMustBeSetToEitherDisabledHardwareOrSaesWhenTacticalInhibitIsEnabled);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Refer to SIR 97753 for the constraint description on this.
        /// </summary>
        [ReferSet(ReferenceSet.VirtualRadioModel)]
        [HostNode(NodeProperty.Valid_ItemValue, NodeAttribConstants.SecWideGeneralSecureOperation_A9067)]
        public static bool ConSecureOperationBasedOnTacticalInhibit_ModelNumber(INode self, string value)
        {
            // The model number string and the product model integer both come from the radio
            // identity record of the virtual radio model set.
            var radioModel = self.GetRadioIdentityModelOptionRecord(ReferenceSet.VirtualRadioModel);
            var productModel = radioModel.GetField(NodeAttribConstants.RadInfoLabtoolProductModelIdentifier_A37178) as IIntegerField;
            var model = radioModel.GetField(NodeAttribConstants.RadInfoGeneralModelNumber_A8539) as IStrField;

            var h52 = new[] { "H52UCD9PW5AN", "H52QDD9PW5AN", "H52SDD9PW5AN", "H52KDD9PW5AN", "H51UCD9PW5AN", "H51QDD9PW5AN", "H51SDD9PW5AN", "H51KDD9PW5AN" };
            var h56Or5100 = new[] { "H51UCF9PW6AN", "H51QDF9PW6AN", "H51SDF9PW6AN", "H51KDF9PW6AN", "H51WCF9PW6AN" };
            var h84 = new[] { "H84KDD9PW5AN", "H84KDH9PW7AN", "H84QDD9PW5AN", "H84QDH9PW7AN", "H84SDD9PW5AN", "H84SDH9PW7AN", "H84UCD9PW5AN", "H84UCH9PW7AN", "H84WCD9PW5AN", "H84UCF9PW6AN", "H84QDF9PW6AN", "H84SDF9PW6AN", "H84KDF9PW6AN", "H84WCF9PW6AN" };

            // In this first test Hardware is rejected when the model is in the h52 list whatever
            // the product model is, or when the product model is 17 whatever the model string is.
            if (
                (Array.IndexOf(h52, model.Value) > -1 ||
                productModel.Value == 17) &&
                value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key)
            {
                self.SendInvalidError(SecWideErrors.ErrorSecureOperationMustBeSetToDisabledWhenHardwareIsSelected);
                return false;
            }

            // Here the model string and the product model must both match, because && binds
            // tighter than ||. For example, "H84KDD9PW5AN" is rejected only with product model 19,
            // and passes with 16.
            if ((Array.IndexOf(h56Or5100, model.Value) > -1 && productModel.Value == 16 ||
                Array.IndexOf(h84, model.Value) > -1 && productModel.Value == 19) &&
                value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key)
            {
                // Uses the same error as the first test. Values other than Hardware never reach
                // either error.
                self.SendInvalidError(SecWideErrors.ErrorSecureOperationMustBeSetToDisabledWhenHardwareIsSelected);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Refer to the constraint description on SIR 98888.
        /// </summary>

        [ProductCPVersion(Version = "16.01.00")]
        [ReferSet(ReferenceSet.VirtualRadioOptions)]
        [HostNode(NodeProperty.Editable, NodeAttribConstants.SecWideGeneralSecureOperation_A9067)]
        public static bool ConIsSecureOperationEditable(INode self)
        {
            // Editable unless the lab tool disable-encryption flag is set. If the record is null
            // or the field is not a bool field, the method falls through to editable.
            var virtualRadioOptions = self.GetRecSetOfTopLevel(ReferenceSet.VirtualRadioOptions)[0];

            if (virtualRadioOptions != null)
            {
                // The field is looked up twice: once to test that the cast succeeds, and again to
                // read its value.
                if (virtualRadioOptions.GetField(NodeAttribConstants.RadWideLabtoolDisableEncryption_43371) as IBoolField != null)
                {
                    var labToolDisableEncryption = (virtualRadioOptions.GetField(NodeAttribConstants.RadWideLabtoolDisableEncryption_43371) as IBoolField).Value;
                    return !labToolDisableEncryption;
                }
            }

            return true;
        }

        /// <summary>
        /// Refer to the constraint description on SIR 95791.
        /// </summary>
        [ReferSet(ReferenceSet.ASTRO25TrunkingSystem)]
        [HostNode(NodeProperty.Editable, NodeAttribConstants.SecWideASTROOTARRadioInhibitviaASTROOTAR_A8834)]
        public static bool conSecRadInhIsEditable(INode self)
        {
            // Only a node that is currently set can be locked. When its value is false, the method
            // returns true without looking at any trunking system.
            var node = self as IBoolField;
            var asModels = self.GetRecSetOfTopLevel(ReferenceSet.ASTRO25TrunkingSystem);

            if (node.Value)
            {
                // One trunking system record with radio inhibit off is enough to make the node
                // read-only while it is set. An empty set leaves the node editable.
                foreach (IRecord model in asModels)
                {
                    if (!(model.GetChild(NodeAttribConstants.TrkSysFeaturesRadioInhibit_A8833) as IBoolField).Value)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// SIR:96490
        /// </summary>
        [ReferSet(ReferenceSet.RadioWide)]
        [HostNode(NodeProperty.Valid_ItemValue, NodeAttribConstants.SecWideFeaturesClearAlertTones_A9524)]
        public static bool ConClearRxAlertToneBasedOnTacticalInhibit(INode self, string value)
        {
            // With tactical inhibit on, clear alert tones must be Rx Only or Tx/Rx. With it off,
            // any value is accepted.
            var tacticalInhibit = self.GetRecSetOfTopLevel(ReferenceSet.RadioWide)[0].GetField(NodeAttribConstants.RadWideUserInformationAndPasswordsTacticalInhibitEnable_A34405) as IBoolField;

            if (tacticalInhibit.Value &&
                value != SecWideFeaturesClearAlertTones_A9524_Lov.ID_RXONLY.Key &&
                value != SecWideFeaturesClearAlertTones_A9524_Lov.ID_TXRX.Key)
            {
                self.SendInvalidError(SecWideErrors.ErrorClearRxAlertTonesMustBeRxOnlyorTxRxTacticalinhibitIsEnabled);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Refer to the constraint description for SIR96454
        /// </summary>

        [ReferSet(ReferenceSet.VirtualRadioModel)]
        [ReferSet(ReferenceSet.PortableControl)]
        [ReferSet(ReferenceSet.PortableConventionalSwitchTable, Optional = true)]
        [ReferSet(ReferenceSet.PortableTrunkingSwitchTable, Optional = true)]
        [HostNode(NodeProperty.Applicable, NodeAttribConstants.SecWideFeaturesIgnoreSecureClearSwitchWhenStrapped_A8238)]
        public static bool conIgnoreTmssWhenStrapd(INode self)
        {
            // Radios that are not portable-only skip the switch table check, and the feature is
            // applicable to them.
            var virtualRadioModel = self.GetRadioIdentityModelOptionRecord(ReferenceSet.VirtualRadioModel);
            var isPortableOnly = UtilityMack.IsPortableOnly(virtualRadioModel);
          
            if (isPortableOnly)
            {
                var portableControlRecords = self.GetRecSetOfTopLevel(ReferenceSet.PortableControl);
                // Both switch tables come from the first PortableControl record. If a table is
                // missing, the cast is null and that table is skipped, since the reference sets
                // are optional.
                var portableConventionalSwitchTables = portableControlRecords[0].GetChild(NodeAttribConstants.PortableConventionalSwitchTable) as IRecSet;
                var portableTrunkingSwitchTables = portableControlRecords[0].GetChild(NodeAttribConstants.PortableTrunkingSwitchTable) as IRecSet;
                // Conventional records at positions 0 and 3 fill position1 and position3. Trunking
                // records at positions 0 and 3 fill position2 and position4. A position whose
                // record is not found keeps its initial value.
                var position1Value = string.Empty;
                var position2Value = string.Empty;
                var position3Value = string.Empty;
                var position4Value = string.Empty;
                if (portableConventionalSwitchTables != null)
                foreach (var record in portableConventionalSwitchTables)
                {
                    // Both record numbers read the same Position1Feature field of their own
                    // record. Only RecNum distinguishes the two slots.
                    if (record.RecNum == 0)
                    {
                        position1Value = (record.GetField(NodeAttribConstants.SwitchConventionalSwitchTablePosition1Feature_A19655) as IListField).Value;
                    }
                    if (record.RecNum == 3)
                    {
                        position3Value = (record.GetField(NodeAttribConstants.SwitchConventionalSwitchTablePosition1Feature_A19655) as IListField).Value;
                    }
                }
                if (portableTrunkingSwitchTables != null)
                foreach (var record in portableTrunkingSwitchTables)
                {
                    if (record.RecNum == 0)
                    {
                        position2Value = (record.GetField(NodeAttribConstants.SwitchTrunkingSwitchTablePosition1Feature_A21004) as IListField).Value;
                    }
                    if (record.RecNum == 3)
                    {
                        position4Value = (record.GetField(NodeAttribConstants.SwitchTrunkingSwitchTablePosition1Feature_A21004) as IListField).Value;
                    }
                }
                // Applicable only when at least one of the four slots holds Secure TX Select and
                // the sibling secure operation is not Disabled. For example, Secure TX Select at
                // conventional record 3 with secure operation Disabled returns false.
                return (position1Value == SwitchConventionalSwitchTablePosition1Feature_A19655_Lov.ID_SECURETXSELECT.Key ||
                        position3Value == SwitchConventionalSwitchTablePosition1Feature_A19655_Lov.ID_SECURETXSELECT.Key ||
                        position2Value == SwitchTrunkingSwitchTablePosition1Feature_A21004_Lov.ID_SECURETXSELECT.Key ||
                        position4Value == SwitchTrunkingSwitchTablePosition1Feature_A21004_Lov.ID_SECURETXSELECT.Key) &&
                        (self.GetSibling(NodeAttribConstants.SecWideGeneralSecureOperation_A9067) as IListField).Value != SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key;
            }
            return true;
        }

        /// <summary>
        /// SIR 96256
        /// </summary>
        /// <param name="self">node</param>
        /// <param name="record">record</param>
        /// <returns>returns true if success else false</returns>
        [ReferSet(ReferenceSet.ConventionalSystem)]
        [HostNode(NodeProperty.Valid_Record, NodeAttribConstants.SecWideMDCOTARMDCOTARSystem_A8490)]
        public static bool ConIsMDCOTARSystemSelectionValid(INode self, IRecord record)
        {
            // A system record is valid only when its type is MDC and its additional MDC PID flag
            // is off. A non-MDC system, or an MDC system with that flag on, falls through to the
            // error.
            if ((record.GetField(NodeAttribConstants.CnvSysGeneralSystemType_A13262) as IListField).Value == CnvSysGeneralSystemType_A13262_Lov.ID_MDC.Key)
            {
                if (!(record.GetField(NodeAttribConstants.CnvSysGeneralAdditionalMDCPID_A41761) as IBoolField).Value)
                {
                    return true;
                }
            }

            // Reached for every record that did not return true above, so the error is raised
            // before the rejection.
            self.SendInvalidError(SecWideErrors.ErrorDisableMdcOtarWhenDataRevertIsEnabledForDataRevert);
            return false;
        }

        /// <summary>
        /// Refer to the Constraint description on SIR 98888.
        /// </summary>
        [ReferSet(ReferenceSet.RadioWide)]
        [HostNode(NodeProperty.Applicable, NodeAttribConstants.SecWideFeaturesDisableHardKeyZeroize_A43046)]
        public static bool ConTacticalInhibitEnableIsDisabled(INode self)
        {
            // The disable hard key zeroize setting applies only while tactical inhibit is off in
            // the first RadioWide record.
            var tacticalInhibit = self.GetRecSetOfTopLevel(ReferenceSet.RadioWide)[0].GetField(NodeAttribConstants.RadWideUserInformationAndPasswordsTacticalInhibitEnable_A34405) as IBoolField;
            return !tacticalInhibit.Value;
        }


        #endregion

    }

}
