/*
 * Holds the constraint rules for a table of programmable top buttons. Each static predicate is
 * bound by its HostNode attributes to a rule kind (Editable, Applicable, Valid_Record,
 * Valid_ItemValue) and to one or more field names. Most rules read the sibling feature field of
 * the current row, plus the first record of top-level sets such as RadioWide, and answer from
 * those values. The validation rules also report failures through SendInvalidError with a specific
 * error code before returning false. Version attributes pair older and 12.00.00-and-later variants
 * of the same rule. The methods keep no state between calls and need no call order.
 */
using System;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    /// <summary>
    /// The class-level attribute registers every rule below under one setting name and constraint
    /// level, so a rule moved to another class leaves this group.
    /// </summary>
    [BL.Core.Interface.ConstraintSettingClass("O9TopFunctionProgrammableButton", ConstraintLevel.PreAssemblyAndRawConstraint_Level3)]
    public static class O9TopFunctionProgrammableButton_External
    {
        /// <summary>
        /// One delegated check controls editability for all seven listed fields, so a change in
        /// RadioErgoBase.ConStandaloneRadioSystemEnable changes every one of them together.
        /// </summary>
        [HostNode("Editable", "CHO9CnvTopFunctionButtonLabelLine1_A36626")]
        [HostNode("Editable", "CHO9CnvTopFunctionButtonLabelLine2_A36627")]
        [HostNode("Editable", "O9CHCnvTopFunctionButtonIndex_A36634")]
        [HostNode("Editable", "TopFunctionBtnCnvZone_A36942")]
        [HostNode("Editable", "TopFunctionBtnCnvChannel_A36943")]
        [HostNode("Editable", "O9CHCnvTopFunctionButtonFeature_A36629")]
        [HostNode("Editable", "O9CHCnvTopFunctionButtonStsMsgIndex_A36781")]
        [ReferSet("RadioWide")]
        [ProductCPVersionAttribute(Version = "12.00.00")]
        public static bool ConStandaloneRadioSystemEnableEditable(INode self)
        {
            return RadioErgoBase.ConStandaloneRadioSystemEnable(self);
        }

        /// <summary>
        /// Applicability uses the separate App variant of the base check, not the editable one, so
        /// these three fields can be editable and applicable under different conditions.
        /// </summary>
        [HostNode("Applicable", "O9CHCnvTopFunctionButtonFeature_A36629")]
        [HostNode("Applicable", "CHO9CnvTopFunctionButtonLabelLine2_A36627")]
        [HostNode("Applicable", "CHO9CnvTopFunctionButtonLabelLine1_A36626")]
        [ReferSet("RadioWide")]
        [ProductCPVersionAttribute(Version = "12.00.00")]
        public static bool ConStandaloneRadioSystemEnableApp(INode self)
        {
            return RadioErgoBase.ConStandaloneRadioSystemEnableApp(self);
        }

        [HostNode("Applicable", "TopFunctionBtnCnvZone_A36942")]
        [ReferSet("RadioWide")]
        [ProductCPVersionAttribute(Version = "12.00.00")]
        public static bool ConTopFunctionButtonCnvZoneApplicable_V1200(INode self)
        {
            // Reads only record 0 of RadioWide, so the rule assumes that set holds at least one
            // record.
            IRecSet radiowide = self.GetRecSetOfTopLevel("RadioWide");
            IListField radWideDualRadioSelection = radiowide[0].GetField("RadWideDualRadioSelection_A42236") as IListField;
            // The zone field applies only when the dual-radio selection is standalone; any other
            // selection makes it not applicable.
            if (radWideDualRadioSelection.Value == RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key)
            {
                return true;
            }
            return false;
        }

        [HostNode("Applicable", "O9CHCnvTopFunctionButtonIndex_A36634")]
        [HostNode("Applicable", "O9CHTrkTopFunctionButtonIndex_A36639")]
        [ReferSet("RadioWide")]
        [ProductCPVersionAttribute(Version = "12.00.00")]
        public static bool ConTopFunctionButtonIndexApplicable_R120000(INode self)
        {
            // Record 0 of RadioWide is the radio-wide settings row used by every 12.00.00 rule
            // here.
            IRecSet rSet = self.GetRecSetOfTopLevel("RadioWide");
            IListField radWideDualRadioSelection = rSet[0].GetField("RadWideDualRadioSelection_A42236") as IListField;
            // The trunking index field is bound here too, but both fields are decided by the
            // conventional feature sibling.
            IListField function = self.GetSibling("O9CHCnvTopFunctionButtonFeature_A36629") as IListField;
            // Both conditions must hold: for example, standalone with feature MODE gives false,
            // and standalone with RELAYPATTERN gives true.
            if (radWideDualRadioSelection.Value == RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key
                && (function.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_RELAYPATTERN.Key
                    || function.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_ACTIONCONSOLIDATION.Key))
            {
                return true;
            }
            return false;
        }

        [HostNode("Valid_Record", "TopFunctionBtnCnvZone_A36942")]
        [ReferSet("Zones")]
        public static bool ConIsDynamicZoneValidInO9TopButtonCnvZone(INode self, IRecord record)
        {
            // A null candidate means no zone is selected and passes. A zone with dynamic zone
            // enabled is rejected with error 116100801, so only non-dynamic zones can be
            // referenced.
            if (record != null
                && (record.GetChild("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField).Value)
            {
                self.SendInvalidError(CPSErrorCodes.CS_DV_BOTTOM_PROG_BUTTON116100801_ERROR);
                return false;
            }
            return true;
        }

        [HostNode("Applicable", "TopFunctionBtnCnvChannel_A36943")]
        [ReferSet("RadioWide")]
        [ReferSet("Zones")]
        public static bool ConTopFunctionBtnCnvChannelApplicable_Pre_120000(INode self)
        {
            // Has no version attribute and no standalone test, so only the zone and the feature
            // decide. SelRecord is null when no zone is chosen, and that case skips the dynamic
            // test.
            IRecord selRecord = (self.GetSibling("TopFunctionBtnCnvZone_A36942") as IRefField).SelRecord;
            if (selRecord != null
                && (selRecord.GetChild("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField).Value)
            {
                return false;
            }
            // Once the zone is not dynamic, the channel applies only when the button feature is
            // MODE.
            if ((self.GetSibling("O9CHCnvTopFunctionButtonFeature_A36629") as IListField).Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_MODE.Key)
            {
                return true;
            }
            return false;
        }

        [HostNode("Applicable", "TopFunctionBtnCnvChannel_A36943")]
        [ReferSet("RadioWide")]
        [ReferSet("Zones")]
        [ProductCPVersionAttribute(Version = "12.00.00")]
        public static bool ConTopFunctionBtnCnvChannelApplicable(INode self)
        {
            // The dynamic-zone test runs first, so a dynamic zone hides the channel even for a
            // standalone radio with feature MODE.
            IRecord selRecord = (self.GetSibling("TopFunctionBtnCnvZone_A36942") as IRefField).SelRecord;
            if (selRecord != null
                && (selRecord.GetChild("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField).Value)
            {
                return false;
            }
            // Same standalone test as the other 12.00.00 rules, combined with the MODE requirement
            // below.
            IRecSet rSet = self.GetRecSetOfTopLevel("RadioWide");
            IListField radWideDualRadioSelection = rSet[0].GetField("RadWideDualRadioSelection_A42236") as IListField;
            IListField function = self.GetSibling("O9CHCnvTopFunctionButtonFeature_A36629") as IListField;
            if (radWideDualRadioSelection.Value == RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key
                && function.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_MODE.Key)
            {
                return true;
            }
            return false;
        }

        [HostNode("Valid_ItemValue", "O9CHCnvTopFunctionButtonFeature_A36629")]
        [ReferSet("RadioErgonomicsWide")]
        [ReferSet("RadioWide")]
        public static bool ConCHO9ButtonFeaturesSelect(INode self, string value)
        {
            // Starts as true, so any value that matches no branch below is accepted without error.
            bool pass = true;
            IRecord radioErgonomics = self.GetRecSetOfTopLevel("RadioErgonomicsWide")[0];
            IListField sirenPaSirenNoise = radioErgonomics.GetField("RadErgoWidePASirenSirenOperation_A9139") as IListField;
            IBoolField hiLowTones = radioErgonomics.GetField("RadErgoWidePASirenHiLoAirhornTones_A8200") as IBoolField;
            // Every context field and set is fetched before the value is examined. MobileControl,
            // with its RadioVIP and DEKVIP child sets, must therefore exist even for values that
            // never use them.
            IRecord mobileControl = self.GetRecSetOfTopLevel("MobileControl")[0];
            IRecSet radioVipSet = mobileControl.GetRecSetFromSelf("RadioVIP");
            IRecSet dekVipSet = mobileControl.GetRecSetFromSelf("DEKVIP");
            IBoolField urcEquipped = self.GetRecSetOfTopLevel("RadioWide")[0].GetField("RadWideUniversalRelayControllerEquipped_A37191") as IBoolField;
            if (value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_AIRHORN_1.Key
                || value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_HILO_1.Key
                || value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_DIRECTHILO_1.Key)
            {
                // Airhorn and hi-lo values need both conditions. For example, siren operation
                // SIRENPA_1 with the hi-lo/airhorn tones flag off gives false and error 116100501.
                pass = sirenPaSirenNoise.Value == RadErgoWidePASirenSirenOperation_A9139_Lov.ID_SIRENPA_1.Key
                       && hiLowTones.Value;
                if (!pass)
                {
                    self.SendInvalidError(CPSErrorCodes.CS_DV_BOTTOM_PROG_BUTTON116100501_ERROR);
                }
            }
            else if (value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_MANUAL.Key
                     || value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_DIRECTMANUAL.Key
                     || value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_YELP.Key
                     || value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_DIRECTYELP.Key
                     || value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_SIREN.Key
                     || value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_WAIL.Key
                     || value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_DIRECTWAIL.Key)
            {
                // The plain siren tones and their direct forms need only the SIRENPA_1 siren
                // operation; the tones flag is not consulted.
                pass = sirenPaSirenNoise.Value == RadErgoWidePASirenSirenOperation_A9139_Lov.ID_SIRENPA_1.Key;
                if (!pass)
                {
                    self.SendInvalidError(CPSErrorCodes.CS_DV_BOTTOM_PROG_BUTTON116100502_ERROR);
                }
            }
            else if (value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_PA.Key
                     || value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_EXTRADIO.Key
                     || value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_DIRECTEXTRADIO.Key)
            {
                // PA and external-radio values accept every siren operation except DISABLED.
                pass = sirenPaSirenNoise.Value != RadErgoWidePASirenSirenOperation_A9139_Lov.ID_DISABLED.Key;
                if (!pass)
                {
                    self.SendInvalidError(CPSErrorCodes.CS_DV_BOTTOM_PROG_BUTTON116100503_ERROR);
                }
            }
            else if (value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_GUNLOCK1_1.Key)
            {
                // Gunlock 1 is valid if any RadioVIP output or DEKVIP output is mapped to gunlock
                // 1. The first match returns true at once and sends no error.
                foreach (IRecord vipRecord in radioVipSet)
                {
                    if ((vipRecord.GetField("RadVipOutputFeature_A20947") as IListField).Value
                        == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK1_1.Key)
                    {
                        return true;
                    }
                }
                foreach (IRecord vipRecord in dekVipSet)
                {
                    if ((vipRecord.GetField("DEKVIPOutputFeature_A21346") as IListField).Value
                        == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK1_1.Key)
                    {
                        return true;
                    }
                }
                // Reached only when neither set maps gunlock 1, which includes the case where both
                // sets are empty.
                self.SendInvalidError(CPSErrorCodes.CS_DV_BOTTOM_PROG_BUTTON116100504_ERROR);
                return false;
            }
            else if (value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_GUNLOCK2_1.Key)
            {
                // Same search as gunlock 1, but looking for gunlock 2 outputs, with its own error
                // code 116100505.
                foreach (IRecord vipRecord in radioVipSet)
                {
                    if ((vipRecord.GetField("RadVipOutputFeature_A20947") as IListField).Value
                        == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK2_1.Key)
                    {
                        return true;
                    }
                }
                foreach (IRecord vipRecord in dekVipSet)
                {
                    if ((vipRecord.GetField("DEKVIPOutputFeature_A21346") as IListField).Value
                        == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK2_1.Key)
                    {
                        return true;
                    }
                }
                self.SendInvalidError(CPSErrorCodes.CS_DV_BOTTOM_PROG_BUTTON116100505_ERROR);
                return false;
            }
            else if (value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_GUNLOCK3_1.Key)
            {
                // Same search again for gunlock 3 outputs; a failure reports 116100506.
                foreach (IRecord vipRecord in radioVipSet)
                {
                    if ((vipRecord.GetField("RadVipOutputFeature_A20947") as IListField).Value
                        == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK3_1.Key)
                    {
                        return true;
                    }
                }
                foreach (IRecord vipRecord in dekVipSet)
                {
                    if ((vipRecord.GetField("DEKVIPOutputFeature_A21346") as IListField).Value
                        == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK3_1.Key)
                    {
                        return true;
                    }
                }
                self.SendInvalidError(CPSErrorCodes.CS_DV_BOTTOM_PROG_BUTTON116100506_ERROR);
                return false;
            }
            else if (value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_GUNLOCKALL_1.Key)
            {
                // The all-gunlocks value needs at least one output mapped to any of gunlock 1, 2
                // or 3. One such output in either set is enough.
                foreach (IRecord vipRecord in radioVipSet)
                {
                    IListField vipFeature = vipRecord.GetField("RadVipOutputFeature_A20947") as IListField;
                    if (vipFeature.Value == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK1_1.Key
                        || vipFeature.Value == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK2_1.Key
                        || vipFeature.Value == RadVipOutputFeature_A20947_Lov.ID_GUNLOCK3_1.Key)
                    {
                        return true;
                    }
                }
                foreach (IRecord vipRecord in dekVipSet)
                {
                    IListField vipFeature = vipRecord.GetField("DEKVIPOutputFeature_A21346") as IListField;
                    if (vipFeature.Value == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK1_1.Key
                        || vipFeature.Value == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK2_1.Key
                        || vipFeature.Value == DEKVIPOutputFeature_A21346_Lov.ID_GUNLOCK3_1.Key)
                    {
                        return true;
                    }
                }
                self.SendInvalidError(CPSErrorCodes.CS_DV_BOTTOM_PROG_BUTTON116100507_ERROR);
                return false;
            }
            else if (value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_RELAYPATTERN.Key)
            {
                // A relay pattern button needs the universal relay controller to be marked as
                // equipped in RadioWide.
                pass = urcEquipped.Value;
                if (!pass)
                {
                    self.SendInvalidError(CPSErrorCodes.CS_DV_BOTTOM_PROG_BUTTON116100508_ERROR);
                }
            }
            return pass;
        }

        [HostNode("Applicable", "O9CHCnvTopFunctionButtonStsMsgIndex_A36781")]
        [HostNode("Applicable", "O9CHTrkTopFunctionButtonStsMsgIndex_A36782")]
        [ReferSet("RadioWide")]
        [ProductCPVersionAttribute(Version = "-12.00.00")]
        public static bool ConTopFunctionButtonStsMsgIndexApplicable_Pre_120000(INode self)
        {
            // Has no standalone condition, unlike the 12.00.00 variant below. Only the direct
            // message and direct status features make the status/message index applicable.
            IListField function = self.GetSibling("O9CHCnvTopFunctionButtonFeature_A36629") as IListField;
            if (function.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_DIRECTMESSAGE.Key
                || function.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_DIRECTSTATUS.Key)
            {
                return true;
            }
            return false;
        }

        [HostNode("Applicable", "O9CHCnvTopFunctionButtonStsMsgIndex_A36781")]
        [HostNode("Applicable", "O9CHTrkTopFunctionButtonStsMsgIndex_A36782")]
        [ReferSet("RadioWide")]
        [ProductCPVersionAttribute(Version = "12.00.00")]
        public static bool ConTopFunctionButtonStsMsgIndexApplicable(INode self)
        {
            // The index applies only when the radio is standalone and the feature is direct
            // message or direct status. For example, standalone with feature MODE gives false.
            IListField radWideDualRadioSelection = self.GetRecSetOfTopLevel("RadioWide")[0].
                GetField("RadWideDualRadioSelection_A42236") as IListField;
            IListField function = self.GetSibling("O9CHCnvTopFunctionButtonFeature_A36629") as IListField;
            if (radWideDualRadioSelection.Value == RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key
                && (function.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_DIRECTMESSAGE.Key
                    || function.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_DIRECTSTATUS.Key))
            {
                return true;
            }
            return false;
        }

        [HostNode("Valid_Record", "TopFunctionBtnTrkZone_A36944")]
        [ReferSet("Zones")]
        public static bool ConIsDynamicZoneValidInO9TopButtonTrkZone(INode self, IRecord record)
        {
            // A null candidate maps to -1, and any negative record number is treated as no
            // selection and passes.
            int recNum = record != null ? record.RecNum : -1;
            if (recNum < 0)
            {
                return true;
            }
            // Dynamic zones are rejected with error 116100701. This mirrors the conventional zone
            // rule but reads the flag with GetField instead of GetChild.
            if (record != null
                && (record.GetField("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField).Value)
            {
                self.SendInvalidError(CPSErrorCodes.CS_DV_BOTTOM_PROG_BUTTON116100701_ERROR);
                return false;
            }
            return true;
        }

        [HostNode("Valid_Record", "O9CHCnvTopFunctionButtonIndex_A36634")]
        [ReferSet("ActionConsolidation")]
        [ReferSet("RelayPattern")]
        [ReferSet("RadioWide")]
        public static bool ConACorRelayPatternUniqueinTopandBottomandDirLightTBL(INode self, IRecord record)
        {
            bool pass = true;
            string functionType = string.Empty;
            // The current row's own set is the top-button table. The bottom-button table and the
            // directional light bar table are reached as sibling sets of it.
            IRecSet TotalSet = self.RecSet;
            IRecSet bottomSet = TotalSet.GetSibling("O9BottomFunctionProgrammableButton") as IRecSet;
            IRecSet dirBtnSet = TotalSet.GetSibling("O9DirectionalButtons") as IRecSet;
            IBoolField urcEquipped = self.GetRecSetOfTopLevel("RadioWide")[0].
                GetField("RadWideUniversalRelayControllerEquipped_A37191") as IBoolField;
            IListField feature = self.GetSibling("O9CHCnvTopFunctionButtonFeature_A36629") as IListField;
            // Only relay pattern and action consolidation are checked for uniqueness. Any other
            // feature leaves functionType empty and passes, whatever record is chosen.
            if (feature.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_RELAYPATTERN.Key
                || feature.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_ACTIONCONSOLIDATION.Key)
            {
                functionType = feature.Value;
            }

            if (functionType == string.Empty)
            {
                return pass;
            }
            // These two features must reference a record, so an empty selection fails with error
            // 116100103.
            if (record == null)
            {
                self.SendInvalidError(CPSErrorCodes.CS_DV_TOPPROGBUTTON116100103_ERROR);
                return false;
            }
            foreach (IRecord topRecord in TotalSet)
            {
                // Skips the row being validated, so the row does not conflict with its own
                // selection.
                if (self.Parent == topRecord) continue;
                IListField topFeature = topRecord.GetField("O9CHCnvTopFunctionButtonFeature_A36629") as IListField;
                IRefField topIndex = topRecord.GetField("O9CHCnvTopFunctionButtonIndex_A36634") as IRefField;
                // A clash needs both the same feature and the same referenced record. Another row
                // that references the same record under a different feature is not a clash.
                if (topFeature.Value == functionType && topIndex.SelRecord == record)
                {
                    self.SendInvalidError(CPSErrorCodes.CS_DV_TOPPROGBUTTON116100104_ERROR);
                    return false;
                }
            }
            foreach (IRecord bottomRecord in bottomSet)
            {
                IListField bottomFeature = bottomRecord.GetField("CHO9BottomFunctionButtonFeature_A36664") as IListField;
                IRefField bottomIndex = bottomRecord.GetField("CHO9BottomFunctionButtonIndex_A36665") as IRefField;
                // Compares the bottom table's feature value with the top table's key string, so
                // the rule relies on the two lists using equal key strings. For example, a bottom
                // row with relay pattern pointing at the same pattern record fails with error
                // 116100106.
                if (bottomFeature.Value == functionType && bottomIndex.SelRecord == record)
                {
                    self.SendInvalidError(CPSErrorCodes.CS_DV_TOPPROGBUTTON116100106_ERROR);
                    return false;
                }
            }
            // The directional light bar table is searched only when the universal relay controller
            // is equipped. Without it, a clash there goes unreported.
            if (urcEquipped.Value)
            {
                foreach (IRecord dirBtnRecord in dirBtnSet)
                {
                    IListField dirBtnFeature = dirBtnRecord.GetField("RadErgCtrlHeadO9DirLightBarFeature_A36597") as IListField;
                    IRefField dirBtnIndex = dirBtnRecord.GetField("RadErgCtrlHeadO9DirLightBarIndex_A36601") as IRefField;
                    if (dirBtnFeature.Value == functionType && dirBtnIndex.SelRecord == record)
                    {
                        self.SendInvalidError(CPSErrorCodes.CS_DV_TOPPROGBUTTON116100107_ERROR);
                        return false;
                    }
                }
            }
            return pass;
        }

        [HostNode("Valid_Record", "O9CHCnvTopFunctionButtonIndex_A36634")]
        [ReferSet("ActionConsolidation")]
        [ProductCPVersionAttribute(Version = "15.00.00")]
        public static bool ConACorRelayPatternUniqueinTopandBottomandDirLightTBL_717(INode self, IRecord record)
        {
            // This 15.00.00 rule checks only action consolidation buttons. Relay pattern and every
            // other feature pass here; the uniqueness rule above still applies to them.
            bool pass = true;
            string functionType = string.Empty;
            IListField feature = self.GetSibling("O9CHCnvTopFunctionButtonFeature_A36629") as IListField;
            if (feature.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_RELAYPATTERN.Key
                || feature.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_ACTIONCONSOLIDATION.Key)
            {
                functionType = feature.Value;
            }
            if (functionType == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_ACTIONCONSOLIDATION.Key)
            {
                // An action consolidation button with no referenced record fails with the same
                // code, 116100103, as the uniqueness rule.
                if (record == null)
                {
                    self.SendInvalidError(CPSErrorCodes.CS_DV_TOPPROGBUTTON116100103_ERROR);
                    return false;
                }
                // The referenced action consolidation record must have action type CONTROL. Any
                // other action type fails with error 116100108.
                IListField actionType = record.GetField("RadioErgoConfigACActionType_A42871") as IListField;
                if (actionType.Value != RadioErgoConfigACActionType_A42871_Lov.ID_CONTROL.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.CS_DV_TOPPROGBUTTON116100108_ERROR);
                    return false;
                }
            }
            return pass;
        }
    }
}
