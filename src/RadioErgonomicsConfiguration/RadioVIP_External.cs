/*
 * Validates the values chosen for Radio VIP output and input feature fields on a device; the
 * value-checking methods return whether a value is acceptable and send an error code on the node
 * when it is not. Output-feature variants, tagged with different version ranges, add their own
 * checks first. These cover TX inhibit status against dual radio, consolette or DVRS hardware,
 * MOSCAD values against a radio-wide enable flag, and record 4's output against its input. They
 * then hand off to one shared base check. That base check enforces that each AUX control output
 * appears only once across Radio VIP and DEK VIP records, then applies a per-record list of
 * allowed outputs. Results depend on the parent record's number and on fields read from the first
 * record of top-level record sets, so those sets must hold at least one record.
 */
using System;
using Pritatro.CommonCPS.Server.EntityModel;
using BL.Core.Interface;
using ASTRO.Utility;
using ASTRO.RadioFeatures.Consts;
using Pritatro.Common.CustomException;


namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("RadioVIP", ConstraintLevel.Device)]
    public static class RadioVIP_External
    {
        #region <20947.547.591.600.622.623.634.644.666.667.668.l01.z01.z02> <13.01.00>

        [ProductCPVersionAttribute(Version = "-13.01.00")]
        [HostNode("Applicable", RadVipOutputFeature_A20947_Lov.ProductName)]    
        [ReferSet(RefSetName.RADIO_WIDE)]   
        public static bool ConNumOfDekBoxesIs0ForR4(INode self)
        {
            // True only when both conditions hold: the DEK box count is zero, and the dual radio
            // system is not in the secondary role.
            return RadioVIP_Internal.IsNumberOfDekBoxesZero(self) && RadioErgoBase.ConDualRadioSystemIsNOTSecondaryApp(self);
        }

        [ProductCPVersionAttribute(Version = "13.01.00")]
        [HostNode("Applicable", RadVipOutputFeature_A20947_Lov.ProductName)]
        [ReferSet(RefSetName.RADIO_WIDE)]
        public static bool ConNumOfDekBoxesIs0ForR4For715Q1_External(INode self)
        {
            // Since && binds tighter than ||, this reads (no DEK boxes && not secondary) ||
            // (secondary && current value is TX inhibit status). For example, on a secondary radio
            // with DEK boxes present, the result is true only while the field already holds TX
            // inhibit status.
            return RadioVIP_Internal.IsNumberOfDekBoxesZero(self) && RadioErgoBase.ConDualRadioSystemIsNOTSecondaryApp(self) || !RadioErgoBase.ConDualRadioSystemIsNOTSecondaryApp(self) && (self as IListField).Value == RadVipOutputFeature_A20947_Lov.ID_TXINHIBITSTATUS.Key;
        }

        #endregion <20947.547.591.600.622.623.634.644.666.667.668.l01.z01.z02> <13.01.00>

        #region <20942.x01.l08.z01.z02> <12.01.00-13.01.00>

        [ProductCPVersionAttribute(Version = "-12.01.00")]
        [HostNode("Valid_ItemValue", RadVipOutputFeature_A20947_Lov.ProductName)]
        [ReferSet("DEKVIP")]
        [ReferSet(RefSetName.EMERGENCY_WIDE)]    
        public static bool ConRadioVIPOutputFeaturesSelect(INode self, string value)
        {
            // Passing false adds no extra value to the base check's accepted list.
            return ConRadioVIPOutputFeaturesSelectBase(self, value, false);
        }

        [ProductCPVersionAttribute(Version = "12.01.00-13.01.00")]
        [HostNode("Valid_ItemValue", RadVipOutputFeature_A20947_Lov.ProductName)]
        [ReferSet("DEKVIP")]
        [ReferSet(RefSetName.EMERGENCY_WIDE)]

        public static bool ConRadioVIPOutputFeaturesSelect_V1201(INode self, string value)
        {
            // The flag is true only for VRM enabled, so this variant accepts that one value on top
            // of the base list. Every other value is judged exactly as in the older variant.
            bool add_constraint = value == RadVipOutputFeature_A20947_Lov.ID_VRMENABLED.Key;

            return ConRadioVIPOutputFeaturesSelectBase(self, value, add_constraint);
        }

        [ProductCPVersionAttribute(Version = "13.01.00-14.00.00")]
        [HostNode("Valid_ItemValue", RadVipOutputFeature_A20947_Lov.ProductName)]
        [ReferSet("DEKVIP")]
        [ReferSet(RefSetName.EMERGENCY_WIDE)]
        [ReferSet(RefSetName.RADIO_WIDE)]
        [ReferSet(RefSetName.DVRS_WIDE)]
        [ReferSet(RefSetName.RADIO_ERGONOMICS_WIDE)]

        public static bool ConRadioVIPOutputFeaturesSelect_For715Q1_External(INode self, string value)
        {
            // Both VRM enabled and TX inhibit status join the base list through the flag, so these
            // values can pass the base check in any record from 0 to 4.
            bool add_constraint = value == RadVipOutputFeature_A20947_Lov.ID_VRMENABLED.Key;
            add_constraint |= value == RadVipOutputFeature_A20947_Lov.ID_TXINHIBITSTATUS.Key;

            //12.01.00+
            if (value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_TXINHIBITSTATUS.Key &&
                RadioErgoBase.IsDualRadioOrConsoletteEnableOrDVRSHardwareEnable(self))
            {
                // TX inhibit status is rejected here, before the base check runs, whenever dual
                // radio, consolette or DVRS hardware is enabled; the flag set above never gets
                // used for that value in that case.
                self.SendInvalidError(CPSErrorCodes.RADIO_VIP_OUTPUT_SELECT);
                return false;
            }
            return ConRadioVIPOutputFeaturesSelectBase(self, value, add_constraint);
        }

        [ProductCPVersionAttribute(Version = "14.00.00-15.00.00")]
        [HostNode("Valid_ItemValue", RadVipOutputFeature_A20947_Lov.ProductName)]
        [ReferSet("DEKVIP")]
        [ReferSet(RefSetName.EMERGENCY_WIDE)]
        [ReferSet(RefSetName.RADIO_WIDE)]
        [ReferSet(RefSetName.DVRS_WIDE)]
        [ReferSet(RefSetName.RADIO_ERGONOMICS_WIDE)]

        public static bool ConRadioVIPOutputFeaturesSelect_For7155_External(INode self, string value)
        {
            bool add_constraint = value == RadVipOutputFeature_A20947_Lov.ID_VRMENABLED.Key;
            add_constraint |= value == RadVipOutputFeature_A20947_Lov.ID_TXINHIBITSTATUS.Key;

            //if at system level then set RadioErgonomicsWide%RadErgoWideMOSCADDataEnable is not Enabled
            // then return invalid error on Radio VIP Output Features (0201+) %RadVipOUtputFeature_A20947 if 'MOSCAD CG', 'MOSCAD TX ECM' are selected.
            INode MOSCADDataEnable = ((self as INodePath).GetRecSetOfTopLevel("RadioErgonomicsWide")[0] as INodePath).GetField(ASTRO.RadioFeatures.Consts.RadioErgonomicsWIDEFields.RadErgoWideMOSCADDataEnable_A8545);
            // The expression reduces to "value is MOSCAD CG or MOSCAD TX ECM, or the MOSCAD flag
            // is on". For example, with the flag off and value HORN the switch is skipped; with
            // the flag on, every value enters it.
            if ((value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_MOSCADCG.Key || value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_MOSCADTXECM.Key) || ((value != ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_MOSCADTXECM.Key && value != ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_MOSCADCG.Key) && (MOSCADDataEnable as IBoolField).Value))
            {
                // The parent record's number is the output slot being edited, and it picks which
                // MOSCAD rule applies.
                int recNum = (self.Parent as IRecord).RecNum;

                switch (recNum)
                {
                    case 0:
                        // Record 0 is valid only when the flag is on and the value is MOSCAD CG.
                        // So with the flag on, any other value fails; with it off, MOSCAD CG fails
                        // too. A pass returns at once, skipping the TX inhibit and base checks.
                        bool valid_input1 = ((MOSCADDataEnable as IBoolField).Value ? value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_MOSCADCG.Key : false);
                        if (!valid_input1)
                        {
                            self.SendInvalidError(CPSErrorCodes.RADIO_VIP_OUTPUT_FEATURE_CONFLICT);
                        }

                        return valid_input1;
                    case 1:
                        // Record 1 follows the same pattern as record 0, but it is reserved for
                        // MOSCAD TX ECM.
                        bool valid_input2 = ((MOSCADDataEnable as IBoolField).Value ? value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_MOSCADTXECM.Key : false);
                        if (!valid_input2)
                        {
                            self.SendInvalidError(CPSErrorCodes.RADIO_VIP_OUTPUT_FEATURE_CONFLICT_2);
                        }

                        return valid_input2;
                    case 2:
                        // Record 2 may not carry either MOSCAD value; anything else breaks out and
                        // continues to the common checks below.
                        if (value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_MOSCADCG.Key || value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_MOSCADTXECM.Key)
                        {
                            self.SendInvalidError(CPSErrorCodes.RADIO_VIP_OUTPUT_FEATURE_CONFLICT_3);
                            return false;
                        }

                        // Records 3 and 4 have no case here. A MOSCAD value there reaches the base
                        // check, which does not list MOSCAD values and rejects them with that
                        // record's output error.
                        break;
                }
            }
            //12.01.00+
            if (value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_TXINHIBITSTATUS.Key &&
                RadioErgoBase.IsDualRadioOrConsoletteEnableOrDVRSHardwareEnable(self))
            {
                self.SendInvalidError(CPSErrorCodes.RADIO_VIP_OUTPUT_SELECT);
                return false;
            }
            return ConRadioVIPOutputFeaturesSelectBase(self, value, add_constraint);
        }

        [ProductCPVersionAttribute(Version = "15.00.00")]
        [HostNode("Valid_ItemValue", RadVipOutputFeature_A20947_Lov.ProductName)]
        [ReferSet(RefSetName.EMERGENCY_WIDE)]
        [ReferSet(RefSetName.RADIO_WIDE)]
        [ReferSet(RefSetName.DVRS_WIDE)]
        [ReferSet(RefSetName.RADIO_ERGONOMICS_WIDE)]

        public static bool ConRadioVIPOutputFeaturesSelect_For717_External(INode self, string value)
        {
            bool add_constraint = value == RadVipOutputFeature_A20947_Lov.ID_VRMENABLED.Key;
            add_constraint |= value == RadVipOutputFeature_A20947_Lov.ID_TXINHIBITSTATUS.Key;

            // Same MOSCAD flag lookup as the earlier variant; it is read before the record-4 check
            // so both parts share it.
            INode MOSCADDataEnable = ((self as INodePath).GetRecSetOfTopLevel("RadioErgonomicsWide")[0] as INodePath).GetField(ASTRO.RadioFeatures.Consts.RadioErgonomicsWIDEFields.RadErgoWideMOSCADDataEnable_A8545);
            int recNum = (self.Parent as IRecord).RecNum;

            // Record 4's output and input are exclusive. The input-side method enforces the mirror
            // rule, requiring a blank input when this output is not NULL.
            if (recNum == 4)
            {
                //if not NULL for input type then the output must be NULL
                IListField inputFeatureField = self.Parent.GetChild(RadVipInputFeature_A21329_Lov.ProductName) as IListField;

                // If the input child field is missing, the null check skips this rule. Otherwise a
                // non-blank input allows only NULL as output.
                if (inputFeatureField != null && inputFeatureField.Value != RadVipInputFeature_A21329_Lov.ID_BLANK.Key && value != RadVipOutputFeature_A20947_Lov.ID_NULL.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.RADERGO_VIP_OUTPUT_NULL_TO_BE_SELECTED);
                    return false;
                }
            }

            // Written directly as "MOSCAD value or flag on", the same gate the earlier variant
            // expresses in a longer form.
            if ((value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_MOSCADCG.Key || value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_MOSCADTXECM.Key) || (MOSCADDataEnable as IBoolField).Value)
            {
                switch (recNum)
                {
                    case 0:
                        bool valid_input1 = ((MOSCADDataEnable as IBoolField).Value ? value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_MOSCADCG.Key : false);
                        if (!valid_input1)
                        {
                            // This variant reports the DEV_ error codes; the matching cases in the
                            // earlier variant use the RADIO_ codes.
                            self.SendInvalidError(CPSErrorCodes.DEV_RAD_VIP_OUTPUT_FEATURE_CONFLICT);
                        }

                        return valid_input1;
                    case 1:
                        bool valid_input2 = ((MOSCADDataEnable as IBoolField).Value ? value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_MOSCADTXECM.Key : false);
                        if (!valid_input2)
                        {
                            self.SendInvalidError(CPSErrorCodes.DEV_RAD_VIP_OUTPUT_FEATURE_CONFLICT_2);
                        }

                        return valid_input2;
                    case 2:
                        if (value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_MOSCADCG.Key || value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_MOSCADTXECM.Key)
                        {
                            self.SendInvalidError(CPSErrorCodes.DEV_RAD_VIP_OUTPUT_FEATURE_CONFLICT_3);
                            return false;
                        }
                        break;
                    // Unlike the earlier variant, records 3 and 4 get their own MOSCAD rejection
                    // with dedicated messages, instead of falling through to the base check's
                    // generic output errors.
                    case 3:
                        if (value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_MOSCADCG.Key || value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_MOSCADTXECM.Key)
                        {
                            self.SendInvalidError(CPSErrorCodes.DEV_RAD_VIP_TX_MOSCAD_INVALID_WHEN_OUT4_MONITOR);
                            return false;
                        }
                        break;
                    case 4:
                        if (value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_MOSCADCG.Key || value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_MOSCADTXECM.Key)
                        {
                            self.SendInvalidError(CPSErrorCodes.DEV_RAD_VIP_MOSCAD_INVALID_WHEN_OUT5Z_MONITOR);
                            return false;
                        }
                        break;
                }
            }

            //12.01.00+
            if (value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_TXINHIBITSTATUS.Key &&
                RadioErgoBase.IsDualRadioOrConsoletteEnableOrDVRSHardwareEnable(self))
            {
                // This variant's TX inhibit status error uses the RADERGO_ code rather than the
                // RADIO_ code used earlier.
                self.SendInvalidError(CPSErrorCodes.RADERGO_VIP_OUTPUT_SELECT);
                return false;
            }
            return ConRadioVIPOutputFeaturesSelectBase(self, value, add_constraint);
        }

        /// <summary>
        /// Shared final check. AUX control values are decided solely by the uniqueness scan and
        /// return early. Any other value must be in the accepted list and also pass the restriction
        /// for its record number, 0 to 4. The change flag lets the caller extend the accepted list.
        /// </summary>
        private static bool ConRadioVIPOutputFeaturesSelectBase(INode self, string value, bool change)
        {
            IRecSet recSet = self.RecSet;

            // For an AUX control value, only uniqueness is checked; the per-record restrictions
            // further down never apply to it.
            if (value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_AUXCONTROL1.Key)
            {
                //either one of them
                bool valid_input = CheckAuxControlExistOnce(self,
                    ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_AUXCONTROL1.Key,
                    ASTRO.RadioFeatures.Consts.DEKVIPOutputFeature_A21346_Lov.ID_AUXCONTROL1.Key);
                if (!valid_input)
                {
                    self.SendInvalidError(CPSErrorCodes.DEV_RAD_VIP_OUTPUT_FEATURE_AUXCONTROL_1_CONFLICT);
                }

                return valid_input;
            }
            else if (value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_AUXCONTROL2.Key)
            {
                //either one of them
                bool valid_input = CheckAuxControlExistOnce(self,
                    ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_AUXCONTROL2.Key,
                    ASTRO.RadioFeatures.Consts.DEKVIPOutputFeature_A21346_Lov.ID_AUXCONTROL2.Key);
                if (!valid_input)
                {
                    self.SendInvalidError(CPSErrorCodes.DEV_RAD_VIP_OUTPUT_FEATURE_AUXCONTROL_2_CONFLICT);
                }

                return valid_input;
            }
            else if (value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_AUXCONTROL3.Key)
            {
                //either one of them
                bool valid_input = CheckAuxControlExistOnce(self,
                    ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_AUXCONTROL3.Key,
                    ASTRO.RadioFeatures.Consts.DEKVIPOutputFeature_A21346_Lov.ID_AUXCONTROL3.Key);
                if (!valid_input)
                {
                    self.SendInvalidError(CPSErrorCodes.DEV_RAD_VIP_OUTPUT_FEATURE_AUXCONTROL_3_CONFLICT);
                }

                return valid_input;
            }

            // The record number selects the per-record rule in the switch below.
            int recNum = (self.Parent as IRecord).RecNum;

            // Read from the first EmergencyWide record and used to decide whether emergency alarm
            // RX counts as an accepted value.
            INode emergAlarmRxIndicatorType =
                ((self as INodePath).GetRecSetOfTopLevel(ASTRO.RadioFeatures.Consts.RefSetName.EMERGENCY_WIDE)[0] as INodePath)
                    .GetField("EmerWideGeneralEmergencyAlarmRxIndicatorType_A7933");

            //Initial (none are selected) is NULL, 
            //Value is selected to HORNRINGTRNS, HORN, LIGHTS, EXTTXATTENUATOR, GUNLOCK1, GUNLOCK2, GUNLOCK3, FAILSOFT, OUTOFRANGE, SITE TRUNKING, 
            //                RSI AUTODIAL, CHANNEL ACTIVITY, EMERGENCY ALARM RX

            bool listed_input =
                (value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_NULL.Key ||
                    value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_HORNRINGTRNS.Key ||
                    value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_HORN.Key ||
                    value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_LIGHTS.Key ||
                    value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_EXTTXATTENUATOR.Key ||
                    value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_GUNLOCK1_1.Key ||
                    value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_GUNLOCK2_1.Key ||
                    value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_GUNLOCK3_1.Key ||
                    value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_FAILSOFT.Key ||
                    value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_OUTOFRANGE.Key ||
                    value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_SITETRUNKING.Key ||
                    value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_RSIAUTODIAL.Key ||
                    value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_CHANNELACTIVITY.Key ||
                    change ||
                    (value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_EMERGENCYALARMRX.Key &&
                    (emergAlarmRxIndicatorType as IListField).Value !=
                    EmerWideGeneralEmergencyAlarmRxIndicatorType_A7933_Lov.ID_NOINDICATION.Key)
                    );

            // Starting false means only record numbers 0 to 4, which assign the flag, can pass.
            bool flag = false;

            switch (recNum)
            {
                case 0:
                    // Record 0 accepts everything listed except channel activity.
                    flag = (listed_input && value != ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_CHANNELACTIVITY.Key);
                    if (!flag)
                    {
                        self.SendInvalidError(CPSErrorCodes.DEV_RAD_VIP_OUTPUT_FEATURE_TXOUTPUT1);
                    }
                    break;
                case 1:
                    // Record 1 excludes RSI autodial and channel activity. It is also the only
                    // record that accepts front speaker control, which is outside the listed set
                    // and is admitted by the trailing ||.
                    flag = ((listed_input && value != ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_RSIAUTODIAL.Key &&
                        value != ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_CHANNELACTIVITY.Key) ||
                        value == ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_FRSPKRCONTROL.Key);
                    if (!flag)
                    {
                        self.SendInvalidError(CPSErrorCodes.DEV_RAD_VIP_OUTPUT_FEATURE_TXOUTPUT2);
                    }
                    break;
                case 2:
                    // Record 2 excludes RSI autodial and channel activity.
                    flag = (listed_input && value != ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_RSIAUTODIAL.Key &&
                        value != ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_CHANNELACTIVITY.Key);
                    if (!flag)
                    {
                        self.SendInvalidError(CPSErrorCodes.DEV_RAD_VIP_OUTPUT_FEATURE_TXOUTPUT5Y);
                    }
                    break;
                case 3:
                    // Record 3 excludes only RSI autodial, so channel activity is allowed here.
                    flag = (listed_input && value != ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_RSIAUTODIAL.Key);
                    if (!flag)
                    {
                        self.SendInvalidError(CPSErrorCodes.DEV_RAD_VIP_OUTPUT_FEATURE_TXOUTPUT4);
                    }
                    break;
                case 4:
                    // Record 4 applies the same exclusions as record 2.
                    flag = (listed_input && value != ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_RSIAUTODIAL.Key &&
                        value != ASTRO.RadioFeatures.Consts.RadVipOutputFeature_A20947_Lov.ID_CHANNELACTIVITY.Key);
                    if (!flag)
                    {
                        self.SendInvalidError(CPSErrorCodes.DEV_RAD_VIP_OUTPUT_FEATURE_TXOUTPUT5Z);
                    }
                    break;
            }

            return flag;
        }

        /// <summary>
        /// Returns false as soon as it finds a conflict, and true when neither set has one; empty
        /// sets therefore return true. For example, if record 2 already holds AUX control 1 and
        /// record 0 is being set to it, the first loop returns false.
        /// </summary>
        private static bool CheckAuxControlExistOnce(INode self, string radioVIPAuxControl, string dekAuxControl)
        {
            IRecSet radioVIPRecords = self.RecSet;

            // DEK VIP records sit under the first record of the top-level mobile control set,
            // which must exist for the [0] index.
            IRecSet dekVIPRecords =
                ((self as INodePath).GetRecSetOfTopLevel(ASTRO.RadioFeatures.Consts.RefSetName.MOBILE_CONTROL)[0] as INodePath)
                    .GetRecSetFromSelf(ASTRO.RadioFeatures.Consts.RefSetName.DEKVIP);

            foreach (IRecord record in radioVIPRecords)
            {
                // The node's own parent record is skipped so that re-checking a record's current
                // value does not count it as a duplicate of itself.
                if (self.Parent != record && ((record as INodePath)
                    .GetField(ASTRO.RadioFeatures.Consts.RadioVIPConfigurationFields.RadVipOutputFeature_A20947) as IListField).Value == radioVIPAuxControl)
                {
                    return false;
                }
            }

            foreach (IRecord record in dekVIPRecords)
            {
                // No record is skipped here, because the node being edited is never one of the DEK
                // VIP records; any match is a conflict.
                if (((record as INodePath).GetField(ASTRO.RadioFeatures.Consts.DEKVIPConfigurationFields.DEKVIPOutputFeature_A21346) as IListField).Value == dekAuxControl)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The only rule for input values in this range is TX inhibit, rejected when dual radio,
        /// consolette or DVRS hardware is enabled. All other values pass.
        /// </summary>
        [ProductCPVersionAttribute(Version = "13.01.00-15.00.00")]
        [HostNode("Valid_ItemValue", RadVipInputFeature_A21329_Lov.ProductName)]
        [ReferSet(RefSetName.RADIO_WIDE)]
        [ReferSet(RefSetName.DVRS_WIDE)]
        [ReferSet(RefSetName.RADIO_ERGONOMICS_WIDE)]
        public static bool conRadioVIPInputSelectionIsValid_External(INode self, string value)
        {
            if (value == RadVipInputFeature_A21329_Lov.ID_TXINHIBIT.Key &&
                RadioErgoBase.IsDualRadioOrConsoletteEnableOrDVRSHardwareEnable(self))
            {
                self.SendInvalidError(CPSErrorCodes.DEV_RAD_VIP_INPUT_FEATURE_TXINHIBIT);
                return false;
            }

            return true;
        }

        [ProductCPVersionAttribute(Version = "15.00.00")]
        [HostNode("Valid_ItemValue", RadVipInputFeature_A21329_Lov.ProductName)]
        [ReferSet(RefSetName.RADIO_WIDE)]
        [ReferSet(RefSetName.DVRS_WIDE)]
        [ReferSet(RefSetName.RADIO_ERGONOMICS_WIDE)]
        public static bool conRadioVIPInputSelectionIsValid_For717_External(INode self, string value)
        {
            var recSet = self.RecSet;
            var curDEKVIPAudioRouteSet = ((self as INodePath)
                .GetRecSetOfTopLevel(RefSetName.MOBILE_CONTROL)[0] as INodePath)
                .GetRecSetFromSelf(RefSetName.DEKVIP);

            // The record number drives both the record-4 blank rule and the monitor rule below.
            int recNum = (self.Parent as IRecord).RecNum;
            // For the fifth record, a non-NULL output forces the input to blank. This pairs with
            // the output-side rule that ties the fifth record's input to its output.
            if (recNum == 4)
            {
                //if not NULL for output type then the input type must be BLANK/NULL.
                IListField outputFeatureField = self.Parent
                    .GetChild(RadVipOutputFeature_A20947_Lov.ProductName) as IListField;

                // A missing output child skips the rule; NULL output leaves the input
                // unrestricted.
                if (outputFeatureField != null
                    && outputFeatureField.Value != RadVipOutputFeature_A20947_Lov.ID_NULL.Key
                    && value != RadVipInputFeature_A21329_Lov.ID_BLANK.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.RADERGO_VIP_INPUT_BLANK_TO_BE_SELECTED);
                    return false;
                }
            }

            // This check runs after the blank check, so a non-blank TX inhibit on record 4 with an
            // output set reports the blank error instead.
            if (value == RadVipInputFeature_A21329_Lov.ID_TXINHIBIT.Key &&
               RadioErgoBase.IsDualRadioOrConsoletteEnableOrDVRSHardwareEnable(self))
            {
                self.SendInvalidError(CPSErrorCodes.DEV_RAD_VIP_INPUT_FEATURE_TXINHIBIT);
                return false;
            }

            //if current audio route and recNum is not out5z
            if (value == RadVipInputFeature_A21329_Lov.ID_MONITOR.Key && recNum != 4)
            {
                self.SendInvalidError(CPSErrorCodes.RADERGO_VIP_MONITOR_INVALID);
                return false;
            }

            return true;
        }
        #endregion <20942.x01.l08.z01.z02> <12.01.00-13.01.00>
    }
}
