/*
 * Holds the constraint rules for the O9 bottom programmable-button rows: whether their feature and
 * index columns can be edited, whether they apply, and whether the chosen values are valid.
 * Editability and feature applicability hand off to the standalone-radio-system checks in
 * RadioErgoBase. Feature validity compares the chosen feature with RadioErgonomicsWide and
 * RadioWide settings and with the RadioVIP and DEKVIP output features under MobileControl. The
 * index rules require an index for action-consolidation and relay-pattern rows, and keep the pair
 * (feature, index) unique across top buttons, other bottom rows and directional buttons. The rule
 * tagged 15.00.00 requires that an action-consolidation index points at a control-type action.
 * Every failing validity rule calls SendInvalidError on the node before it returns false.
 */
#region General Namespaces

#region Local Assemblies
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Consts;
using System;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS;

#  endregion
#endregion

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    /// <summary>
    /// All members are static and take the INode the rule is evaluated against; the attributes on
    /// each method bind it to a node property (Editable, Applicable, Valid_ItemValue or
    /// Valid_Record) of a named column.
    /// </summary>
    [ConstraintSettingClass("O9BottomFunctionProgrammableButton", ConstraintLevel.External)]
    public static class O9BottomFunctionProgrammableButton_External
    {
        /// <summary>
        /// Constraint name: ConO9BottomProBtnFeatureEditability
        /// </summary>
        /// <param name="self">A node instance</param>
        /// <returns>True/false value</returns>

        [HostNode(NodeInteractionProperty.Editable, "CHO9BottomFunctionButtonIndex_A36665")]
        [HostNode(NodeInteractionProperty.Editable, "CHO9BottomFunctionButtonFeature_A36664")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConStandaloneRadioSystemEnableEditable(INode self)
        {
            // Both the index and the feature column become editable exactly when
            // RadioErgoBase.ConStandaloneRadioSystemEnable passes; the index applicability rule
            // below reuses the same call as its first condition.
            return RadioErgoBase.ConStandaloneRadioSystemEnable(self);
        }

        /// <summary>
        /// Constraint name: ConO9BottomProBtnFeatureApp
        /// </summary>
        /// <param name="self">A node instance</param>
        /// <returns>True/false value</returns>

        [HostNode(NodeInteractionProperty.Applicable, "CHO9BottomFunctionButtonFeature_A36664")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConStandaloneRadioSystemEnableApp(INode self)
        {
            // Applicability of the feature column uses the separate
            // ConStandaloneRadioSystemEnableApp check, not the one used for editability.
            return RadioErgoBase.ConStandaloneRadioSystemEnableApp(self);
        }

        /// <summary>
        /// Constraint name: ConO9BottomProBtnFeatureValidity
        /// </summary>
        /// <param name="self">A node instance</param>
        /// <param name="value">Value to be validated</param>
        /// <returns>True/false value</returns>

        [HostNode(NodeInteractionProperty.Valid_ItemValue, "CHO9BottomFunctionButtonFeature_A36664")]
        [ReferSet("RadioErgonomicsWide")]
        [ReferSet("RadioWide")]
        public static bool ConO9BottomProBtnFeatureValidity(INode self, string value)
        {
            // Each top-level set is read at element [0], so this rule expects RadioErgonomicsWide,
            // MobileControl and RadioWide each to hold at least one record when it runs.
            IRecord radioErgonomicsWide = self.GetRecSetOfTopLevel("RadioErgonomicsWide")[0];
            IListField radiowideControlHead = radioErgonomicsWide.GetField("RadErgoWideControlHeadMultipleControlHeadStyle_A8561") as IListField;
            IBoolField multiControlHead = radioErgonomicsWide.GetField("RadErgoWideControlHeadMultiControlHead_A8550") as IBoolField;

            IRecord mobileControlRecord = self.GetRecSetOfTopLevel("MobileControl")[0];
            // The RadioVIP and DEKVIP child sets are read only by the gun-lock branches, which
            // scan every record in both.
            IRecSet radioVipRecSet = mobileControlRecord.GetChild("RadioVIP") as IRecSet;
            IRecSet dekVipRecSet = mobileControlRecord.GetChild("DEKVIP") as IRecSet;

            IRecord radioWide = self.GetRecSetOfTopLevel("RadioWide")[0];
            IBoolField relayControllerEquippedBool = radioWide.GetField("RadWideUniversalRelayControllerEquipped_A37191") as IBoolField;

            // validPurse starts true, so a feature value that matches none of the branches below,
            // such as ID_ACTIONCONSOLIDATION, is accepted with no error sent.
            bool validPurse = true;
            if (value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_FR.Key)
            {
                // FR needs a multiple-control-head setup in ONEACTIVE style; with multi control
                // head on but ALLACTIVE style, or with it off, the value fails with 111300201.
                validPurse = multiControlHead.Value == true && radiowideControlHead.Value == RadErgoWideControlHeadMultipleControlHeadStyle_A8561_Lov.ID_ONEACTIVE.Key;
                if (!validPurse)
                {
                    self.SendInvalidError((CPSErrorCodes)111300201);
                }
            }
            else if (value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_INTERCOM.Key)
            {
                // Intercom passes for a single control head whatever the style, or for a multiple
                // control head in ALLACTIVE style; only multi control head with a style other than
                // ALLACTIVE fails, with 111300202.
                validPurse = (radiowideControlHead.Value == RadErgoWideControlHeadMultipleControlHeadStyle_A8561_Lov.ID_ALLACTIVE.Key && multiControlHead.Value == true) || multiControlHead.Value == false;
                if (!validPurse)
                {
                    self.SendInvalidError((CPSErrorCodes)111300202);
                }
            }
            else if (value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_GUNLOCK1_1.Key)
            {
                // GUNLOCK1_1 is valid as soon as any RadioVIP record, or failing that any DEKVIP
                // record, has its output feature set to GUNLOCK1_1; the early return skips the
                // error, and empty sets fall through to the failure.
                foreach (IRecord radioVip in radioVipRecSet)
                {
                    IListField outputFeatureList = radioVip.GetField("RadVipOutputFeature_A20947") as IListField;
                    if (outputFeatureList.Value == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK1_1.Key)
                    {
                        return true;
                    }
                }

                foreach (IRecord dekVip in dekVipRecSet)
                {
                    IListField outputFeatureList = dekVip.GetField("DEKVIPOutputFeature_A21346") as IListField;
                    if (outputFeatureList.Value == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK1_1.Key)
                    {
                        return true;
                    }
                }
                // Reached only when neither VIP set yielded a matching output, so the value is
                // reported invalid with 111300203.
                validPurse = false;
                self.SendInvalidError((CPSErrorCodes)111300203);
            }
            else if (value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_GUNLOCK2_1.Key)
            {
                // Same two-set search as the GUNLOCK1_1 branch, looking for GUNLOCK2_1 outputs; no
                // match fails with 111300204.
                foreach (IRecord radioVip in radioVipRecSet)
                {
                    IListField outputFeatureList = radioVip.GetField("RadVipOutputFeature_A20947") as IListField;
                    if (outputFeatureList.Value == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK2_1.Key)
                    {
                        return true;
                    }
                }

                foreach (IRecord dekVip in dekVipRecSet)
                {
                    IListField outputFeatureList = dekVip.GetField("DEKVIPOutputFeature_A21346") as IListField;
                    if (outputFeatureList.Value == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK2_1.Key)
                    {
                        return true;
                    }
                }
                validPurse = false;
                self.SendInvalidError((CPSErrorCodes)111300204);
            }
            else if (value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_GUNLOCK3_1.Key)
            {
                // Same two-set search for GUNLOCK3_1 outputs; no match fails with 111300205.
                foreach (IRecord radioVip in radioVipRecSet)
                {
                    IListField outputFeatureList = radioVip.GetField("RadVipOutputFeature_A20947") as IListField;
                    if (outputFeatureList.Value == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK3_1.Key)
                    {
                        return true;
                    }
                }

                foreach (IRecord dekVip in dekVipRecSet)
                {
                    IListField outputFeatureList = dekVip.GetField("DEKVIPOutputFeature_A21346") as IListField;
                    if (outputFeatureList.Value == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK3_1.Key)
                    {
                        return true;
                    }
                }
                validPurse = false;
                self.SendInvalidError((CPSErrorCodes)111300205);
            }
            else if (value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_GUNLOCKALL_1.Key)
            {
                // GUNLOCKALL accepts any one of the three gun-lock outputs in either set; for
                // example a single DEKVIP record set to GUNLOCK2_1 is enough, while no gun-lock
                // output anywhere fails with 111300206.
                foreach (IRecord radioVip in radioVipRecSet)
                {
                    IListField outputFeatureList = radioVip.GetField("RadVipOutputFeature_A20947") as IListField;
                    if (outputFeatureList.Value == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK1_1.Key ||
                        outputFeatureList.Value == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK2_1.Key || outputFeatureList.Value == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK3_1.Key)
                    {
                        return true;
                    }
                }

                foreach (IRecord dekVip in dekVipRecSet)
                {
                    IListField outputFeatureList = dekVip.GetField("DEKVIPOutputFeature_A21346") as IListField;
                    if (outputFeatureList.Value == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK1_1.Key ||
                        outputFeatureList.Value == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK2_1.Key || outputFeatureList.Value == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK3_1.Key)
                    {
                        return true;
                    }
                }
                validPurse = false;
                self.SendInvalidError((CPSErrorCodes)111300206);
            }
            else if (value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_RELAYPATTERN.Key)
            {
                // Relay pattern is valid only when the radio-wide universal relay controller
                // equipped flag is true; otherwise 111300207 is sent.
                validPurse = relayControllerEquippedBool.Value;
                if (!validPurse)
                {
                    self.SendInvalidError((CPSErrorCodes)111300207);
                }
            }
            return validPurse;
        }


        /// <summary>
        /// Constraint name: ConO9BottomProBtnIndexApplicability
        /// </summary>
        /// <param name="self">A node instance</param>
        /// <returns>True/false value</returns>
        [HostNode(NodeInteractionProperty.Applicable, "CHO9BottomFunctionButtonIndex_A36665")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConO9BottomProBtnIndexApplicability_R1200(INode self)
        {
            // The index column applies only when the standalone check passes and the sibling
            // feature is ACTIONCONSOLIDATION or RELAYPATTERN; for any other feature the index is
            // not applicable.
            IListField feature = self.GetSibling("CHO9BottomFunctionButtonFeature_A36664") as IListField;
            return RadioErgoBase.ConStandaloneRadioSystemEnable(self) && (feature.Value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_ACTIONCONSOLIDATION.Key || feature.Value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_RELAYPATTERN.Key);
        }


        /// <summary>
        /// Constraint name: ConO9BottomProBtnIndex
        /// </summary>
        /// <param name="self">A node instance</param>
        /// <param name="refRecord">reference Record </param>
        ///<returns>True/false value</returns>        
        [HostNode(NodeInteractionProperty.Valid_Record, "CHO9BottomFunctionButtonIndex_A36665")]
        [ReferSet("ActionConsolidation")]
        [ReferSet("RelayPattern")]
        [ReferSet("RadioWide")]
        public static bool ConACorRelayPatternUniqueinTopandBottomandDirLightTBL(INode self, IRecord refRecord)
        {

            bool valid = true;
            string feature = string.Empty;
            IRecSet currRecSet = self.RecSet;
            // The top-button and directional-button sets are found as siblings of the record set
            // that holds the row being validated.
            IRecSet o9TopFunctionPBSet = currRecSet.GetSibling("O9TopFunctionProgrammableButton") as IRecSet;
            IRecSet o9DirectionButtonSet = currRecSet.GetSibling("O9DirectionalButtons") as IRecSet;

            IRecord radioWide = self.GetRecSetOfTopLevel("RadioWide")[0];
            IBoolField relayControllerEquippedBool = radioWide.GetField("RadWideUniversalRelayControllerEquipped_A37191") as IBoolField;
            IListField bottomButtonFeatureList = self.GetSibling("CHO9BottomFunctionButtonFeature_A36664") as IListField;

            // feature stays empty unless the row's feature is one of the two that use an index,
            // and an empty feature returns true at once, so the uniqueness scans run only for
            // those two features.
            if (bottomButtonFeatureList.Value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_ACTIONCONSOLIDATION.Key || bottomButtonFeatureList.Value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_RELAYPATTERN.Key)
            {
                feature = bottomButtonFeatureList.Value;
            }

            if (feature == string.Empty)
            {
                return true;
            }

            // A row whose feature needs an index but has no referenced record fails with
            // 111300101.
            if (refRecord == null)
            {
                self.SendInvalidError((CPSErrorCodes)111300101);
                return false;
            }

            #region O9_top

            // A top-button row conflicts when its feature value equals this row's feature and its
            // index selects the same referenced record; for example two rows both set to
            // RELAYPATTERN pointing at the same pattern record give 111300104.
            foreach (IRecord record in o9TopFunctionPBSet)
            {
                if (self.Parent != record)
                {
                    IListField f = record.GetField("O9CHCnvTopFunctionButtonFeature_A36629") as IListField;
                    IRefField r = record.GetField("O9CHCnvTopFunctionButtonIndex_A36634") as IRefField;
                    if (f.Value == feature && r.SelRecord == refRecord)
                    {
                        self.SendInvalidError((CPSErrorCodes)111300104);
                        return false;
                    }
                }
            }

            #endregion

            #region CHO9BottomFunctionButton

            // Other bottom rows are checked the same way with 111300102; the self.Parent
            // comparison keeps the row being validated from matching itself.
            foreach (IRecord record in currRecSet)
            {
                if (self.Parent != record)
                {
                    IListField f = record.GetField("CHO9BottomFunctionButtonFeature_A36664") as IListField;
                    IRefField r = record.GetField("CHO9BottomFunctionButtonIndex_A36665") as IRefField;
                    if (f.Value == feature && r.SelRecord == refRecord)
                    {
                        self.SendInvalidError((CPSErrorCodes)111300102);
                        return false;
                    }
                }
            }
            #endregion

            #region DirectionButtons

            // Directional light-bar buttons are included in the uniqueness check only when the
            // relay controller equipped flag is true; otherwise their entries are ignored.
            if (relayControllerEquippedBool.Value == true)
            {
                foreach (IRecord record in o9DirectionButtonSet)
                {
                    if (self.Parent != record)
                    {
                        IListField f = record.GetField("RadErgCtrlHeadO9DirLightBarFeature_A36597") as IListField;
                        IRefField r = record.GetField("RadErgCtrlHeadO9DirLightBarIndex_A36601") as IRefField;
                        if (f.Value == feature && r.SelRecord == refRecord)
                        {
                            self.SendInvalidError((CPSErrorCodes)111300105);
                            return false;
                        }
                    }
                }
            }

            #endregion
            // Reached only after no conflict was found in any scanned set, so the result is true.
            return valid;
        }
        /// <summary>
        /// Constraint name: ConO9BottomProBtnIndexValidity
        /// </summary>
        /// <param name="self">A node instance</param>
        /// <param name="refRecord">reference Record </param>
        ///<returns>True/false value</returns>        
        [ProductCPVersion(Version = "15.00.00")]
        [HostNode(NodeInteractionProperty.Valid_Record, "CHO9BottomFunctionButtonIndex_A36665")]
        [ReferSet("ActionConsolidation")]
        public static bool ConACorRelayPatternUniqueinTopandBottomandDirLightTBL_717(INode self, IRecord refRecord)
        {

            bool valid = true;
            string feature = string.Empty;
            IListField bottomButtonFeatureList = self.GetSibling("CHO9BottomFunctionButtonFeature_A36664") as IListField;

            // Only the two index-using features are copied into feature; any other value leaves it
            // empty, and the check below is then skipped.
            if (bottomButtonFeatureList.Value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_ACTIONCONSOLIDATION.Key || bottomButtonFeatureList.Value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_RELAYPATTERN.Key)
            {
                feature = bottomButtonFeatureList.Value;
            }
            // Only action-consolidation rows are checked here; relay-pattern rows and every other
            // feature return true.
            if (feature == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_ACTIONCONSOLIDATION.Key)
            {
                // An empty index is reported with the same error code as the earlier uniqueness
                // rule.
                if (refRecord == null)
                {
                    self.SendInvalidError((CPSErrorCodes)111300101);
                    return false;
                }
                // The referenced action-consolidation record must have action type CONTROL; any
                // other action type fails with 111300106.
                IListField f = refRecord.GetField("RadioErgoConfigACActionType_A42871") as IListField;
                if (f.Value != RadioErgoConfigACActionType_A42871_Lov.ID_CONTROL.Key)
                {
                    self.SendInvalidError((CPSErrorCodes)111300106);
                    return false;
                }
            }
            return valid;
        }
    }
}
