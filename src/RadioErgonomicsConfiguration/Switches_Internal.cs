using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.Common.CustomException;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    /// <summary>
    /// Field-level constraint class for the switch table. Its members are bound to fields through
    /// HostNode attributes, so the method names matter less than the attribute arguments: each one
    /// names the hook kind (active setter, passive setter, editability, item validity) and the
    /// field it runs for.
    /// </summary>
    [ConstraintSettingClass("Switches", ConstraintLevel.Field)]
    public static class Switches_Internal
    {
        /// <summary>
        /// cfgSwitchTblCnvPosB - "Sync Position B In Cnv Switch Table"->"Concentric Switch Position B"->"ConSyncPosAToSwitchTblAndDriveCnvPosBAndTrkPosAPosB" constraint class.
        /// A global constraint to set the Values of Sync Position B In Cnv Switch Table,Sync Position B In Trk Switch Table,Drive CC to Service,
        /// Trunking Concentric Switch Position B and Cnv Concentric Switch Position B to certain values.
        /// When Cnv Concentric Switch Position A is 1. "Secure TX Select" , the values will be 2."Clear TX Select" , 1."Secure TX Select" , 2."Clear TX Select" , 1."Local Select" respectively.
        /// When Cnv Concentric Switch Position A is 2. "Zone Select" , the values will be 2."Zone Select" , 1."Zone Select" , 2."Zone Select" , 1."Local Select" respectively.
        /// When Cnv Concentric Switch Position A is 3. "Channel Select" , the values will be 2."Channel Select", 1."Channel Select", 2."Channel Select", 1."Local Select" respectively.
        /// When Cnv Concentric Switch Position A is 4. "CNV TX Interference Inhibit" , the values will be 2."TX Interference Buttons Disabled", 1."CNV TX Interference Inhibit", 2."TX Interference Buttons Disabled", 1."Local Select" respectively.
        /// Otherwise, the values will be 1."Local Select", 1."Local Select", 1."Local Select", 1."Local Select" respectively.
        /// this constraint is for ASTRO25/Trunking.
        /// </summary>     
        /// <param name="self"></param>
        /// <param name="trigger"></param>
        [HostNode("ActiveValueSetter", "Record")]
        public static void ConSyncPosAToSwitchTblAndDriveCnvPosBAndTrkPosAPosB_SyncPositionBInCnvSwitchTable_ConcentricSwitchPositionB(INode self, INode trigger)
        {
            // Conventional Position 1 is read once here and compared against each synced value
            // below. Position 1 drives Conventional Position 2 and Trunking Positions 1 and 2.
            IListField switchConventionalSwitchesPosition1_A7734Field = self.GetField("SwitchConventionalSwitchesPosition1_A7734") as IListField; 
            string cnvSwitchPosA = switchConventionalSwitchesPosition1_A7734Field.Value;

            IListField switchConventionalSwitchesPosition2_A7735Field = self.GetField("SwitchConventionalSwitchesPosition2_A7735") as IListField;           
            IListField switchTrunkingSwitchesPosition1_A9466Field = self.GetField("SwitchTrunkingSwitchesPosition1_A9466") as IListField;         
            IListField switchTrunkingSwitchesPosition2_A9467Field = self.GetField("SwitchTrunkingSwitchesPosition2_A9467") as IListField;             
            // A null trigger skips every assignment below, as does a trigger with any other name.
            if (trigger != null && trigger.Name == "SwitchConventionalSwitchesPosition1_A7734")
            {
                // Secure TX Select on Position 1 pairs with Clear TX Select on both "B" positions,
                // and Trunking Position 1 mirrors Position 1. SetEditabilityConcentricSwitches
                // locks these three fields while this pairing holds.
                if (cnvSwitchPosA == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SECURETXSELECT.Key)
                {
                    // ConSwitchesCnvPos2 accepts Clear TX Select only when Conventional Position 1
                    // and Trunking Position 1 are Secure TX Select and Trunking Position 2 is
                    // Clear TX Select. These three writes produce exactly that combination.
                    switchConventionalSwitchesPosition2_A7735Field.Value = SwitchConventionalSwitchesPosition2_A7735_Lov.ID_CLEARTXSELECT.Key;
                    switchTrunkingSwitchesPosition1_A9466Field.Value = SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_SECURETXSELECT.Key;
                    switchTrunkingSwitchesPosition2_A9467Field.Value = SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_CLEARTXSELECT.Key;
                }
                else if (cnvSwitchPosA == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_ZONESELECT.Key)
                {
                    // Zone Select is mirrored unchanged into all three dependent fields. The
                    // validators for Positions 2 and Trunking 1 and 2 accept Zone Select only when
                    // every member of this group agrees.
                    switchConventionalSwitchesPosition2_A7735Field.Value = SwitchConventionalSwitchesPosition2_A7735_Lov.ID_ZONESELECT.Key;
                    switchTrunkingSwitchesPosition1_A9466Field.Value = SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_ZONESELECT.Key;
                    switchTrunkingSwitchesPosition2_A9467Field.Value = SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_ZONESELECT.Key;
                }
                else if (cnvSwitchPosA == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_CHANNELSELECT.Key)
                {
                    // Channel Select follows the same rule as Zone Select: all four concentric
                    // fields must carry it together.
                    switchConventionalSwitchesPosition2_A7735Field.Value = SwitchConventionalSwitchesPosition2_A7735_Lov.ID_CHANNELSELECT.Key;
                    switchTrunkingSwitchesPosition1_A9466Field.Value = SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_CHANNELSELECT.Key;
                    switchTrunkingSwitchesPosition2_A9467Field.Value = SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_CHANNELSELECT.Key;
                }
                else if (cnvSwitchPosA == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TXINHIBIT.Key)
                {
                    // TX Inhibit on Position 1 pairs with TX Inhibit on Trunking Position 1 and
                    // with "TX Interference Buttons Disabled" on both "B" positions. This is the
                    // combination that ConSwitchesCnvPos2 and ConSwitchesTrkPos1/2 require.
                    switchConventionalSwitchesPosition2_A7735Field.Value = SwitchConventionalSwitchesPosition2_A7735_Lov.ID_TXINHIBITDISABLED.Key;
                    switchTrunkingSwitchesPosition1_A9466Field.Value = SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_TXINHIBIT.Key;
                    switchTrunkingSwitchesPosition2_A9467Field.Value = SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_TXINHIBITDISABLED.Key;
                }
                else if ((cnvSwitchPosA != SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SECURETXSELECT.Key
                  && switchTrunkingSwitchesPosition1_A9466Field.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_SECURETXSELECT.Key)
                  || (cnvSwitchPosA != SwitchConventionalSwitchesPosition1_A7734_Lov.ID_ZONESELECT.Key
                  && switchTrunkingSwitchesPosition1_A9466Field.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_ZONESELECT.Key)
                  || (cnvSwitchPosA != SwitchConventionalSwitchesPosition1_A7734_Lov.ID_CHANNELSELECT.Key
                  && switchTrunkingSwitchesPosition1_A9466Field.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_CHANNELSELECT.Key)
                  || (cnvSwitchPosA != SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TXINHIBIT.Key
                  && switchTrunkingSwitchesPosition1_A9466Field.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_TXINHIBIT.Key))
                {
                    // The stale synced group is reset to Blank in all three fields. A value that
                    // the user picked while the fields were editable is left untouched.
                    switchConventionalSwitchesPosition2_A7735Field.Value = SwitchConventionalSwitchesPosition2_A7735_Lov.ID_BLANK.Key;
                    switchTrunkingSwitchesPosition1_A9466Field.Value = SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_BLANK.Key;
                    switchTrunkingSwitchesPosition2_A9467Field.Value = SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_BLANK.Key;
                }
            }
        }

        /// <summary>
        /// cfgSwitchTblCnvPosBC - "Sync Position B In Cnv Switch Table"->"Toggle Switch Position B"->"SyncCnvPosBCAndTrkPosABC" constraint class.
        /// A passive constraint to set the Cnv Toggle Switch Position B to acceptable values.
        /// When Cnv Toggle Switch Position A is "Zone Select" , the values could be 0."Blank" , 2."Zone Select" , 3."Channel Select" , 4."TX Interference Inhibit".
        /// When Cnv Toggle Switch Position A is "Channel Select" , the values could be 0."Blank" , 5."Channel Select" , 6."Scanlist Select".
        /// When set as above , if cnv Toggle Switch Position A changed to other values , the value of cnv Toggle Switch Position A shouldn't changed. The value of cnv Toggle Switch Position B would be set to 0."Blank".
        /// this constraint is for both portable/Trk.
        /// </summary>                   
        [HostNode("PassiveValueSetter", "SwitchConventionalSwitchesPosition4_A21530")]
        public static void ConSyncPosAToSwitchTblAndCnvPosBCAndTrkPosABC_SyncPositionBInCnvSwitchTable_ToggleSwitchPositionB(INode self)
        {
            IListField switchConventionalSwitchesPosition4_A21530Field = self as IListField;
            // Position 3 is looked up as a sibling in the same record as the field being set.
            IListField switchConventionalSwitchesPosition3_A7737Field = self.GetSibling("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            string switchConventionalSwitchesPosition3_A7737 = switchConventionalSwitchesPosition3_A7737Field.Value;

            // When Position 3 is Zone Select or Channel Select, its stored key is copied as-is
            // into Position 4. SetEditabilityToggleSwitches makes Position 4 read-only in exactly
            // these two cases.
            if (switchConventionalSwitchesPosition3_A7737 == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key)
            {
                // The key is copied from the Position 3 field rather than taken from Position 4's
                // own list. The copied key must therefore exist in Position 4's list of values for
                // the value to be meaningful.
                switchConventionalSwitchesPosition4_A21530Field.Value = switchConventionalSwitchesPosition3_A7737Field.Value;
            }
            else if (switchConventionalSwitchesPosition3_A7737 == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_CHANNELSELECT.Key)
            {
                switchConventionalSwitchesPosition4_A21530Field.Value = switchConventionalSwitchesPosition3_A7737Field.Value;
            }
            else if((switchConventionalSwitchesPosition3_A7737 != SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key
                  && switchConventionalSwitchesPosition4_A21530Field.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_ZONESELECT.Key)
                  ||(switchConventionalSwitchesPosition3_A7737 != SwitchConventionalSwitchesPosition3_A7737_Lov.ID_CHANNELSELECT.Key
                  && switchConventionalSwitchesPosition4_A21530Field.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_CHANNELSELECT.Key))
            {
                // Blank is the fallback whenever the toggle leaves Zone Select or Channel Select.
                switchConventionalSwitchesPosition4_A21530Field.Value = SwitchConventionalSwitchesPosition4_A21530_Lov.ID_BLANK.Key;
            }
        }

        /// <summary>
        /// cfgSwitchTblCnvPosBC - "Sync Position B In Cnv Switch Table"->"Toggle Switch Position C"->"SyncCnvPosBCAndTrkPosABC" constraint class.
        /// A passive constraint to set the Cnv Toggle Switch Position C to acceptable values.
        /// When Cnv Toggle Switch Position A is "Zone Select" , the values could be 0."Blank" , 2."Zone Select" , 3."Channel Select" , 4."TX Interference Inhibit".
        /// When Cnv Toggle Switch Position A is "Channel Select" , the values could be 0."Blank" , 5."Channel Select" , 6."Scanlist Select".
        /// When set as above , if cnv Toggle Switch Position A changed to other values , the value of cnv Toggle Switch Position A shouldn't changed. The value of cnv Toggle Switch Position C would be set to 0."Blank".
        /// this constraint is for both portable/Trk.
        /// </summary>         
        [HostNode("PassiveValueSetter", "SwitchConventionalSwitchesPosition5_A21531")]
        public static void ConSyncPosAToSwitchTblAndCnvPosBCAndTrkPosABC_SyncPositionCInCnvSwitchTable_ToggleSwitchPositionC(INode self)
        {
            IListField switchConventionalSwitchesPosition5_A21531Field = self as IListField;
            IListField switchConventionalSwitchesPosition3_A7737Field = self.GetSibling("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            string switchConventionalSwitchesPosition3_A7737 = switchConventionalSwitchesPosition3_A7737Field.Value;

            // Zone Select or Channel Select on Position 3 is propagated as the same key string.
            if (switchConventionalSwitchesPosition3_A7737 == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key)
            {
                switchConventionalSwitchesPosition5_A21531Field.Value = switchConventionalSwitchesPosition3_A7737Field.Value;
            }
            else if (switchConventionalSwitchesPosition3_A7737 == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_CHANNELSELECT.Key)
            {
                switchConventionalSwitchesPosition5_A21531Field.Value = switchConventionalSwitchesPosition3_A7737Field.Value;
            }
            else if ((switchConventionalSwitchesPosition3_A7737 != SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key
                  && switchConventionalSwitchesPosition5_A21531Field.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_ZONESELECT.Key)
                  || (switchConventionalSwitchesPosition3_A7737 != SwitchConventionalSwitchesPosition3_A7737_Lov.ID_CHANNELSELECT.Key
                  && switchConventionalSwitchesPosition5_A21531Field.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_CHANNELSELECT.Key))
            {
                switchConventionalSwitchesPosition5_A21531Field.Value = SwitchConventionalSwitchesPosition5_A21531_Lov.ID_BLANK.Key;
            }
        }

        /// <summary>
        /// DeanLi - "Sync Position A In Trunking Switch Table"->"Trunking Switch Position 1"->"ConSyncPosASwitchTrunkingSwitchesPosition1_A9466ForDeanli" constraint class.
        /// A passive constraint to set the Trunking Switch Position 1 to acceptable values.
        /// When Switch Position A is 1."Secure TX Select" , the values could be 1."Secure TX Select", 0."Blank".
        /// When Switch Position A is 2."TX Low Power" , the values could be 2."TX Low Power", 0."Blank".
        /// When Switch Position A is 6."Scan On/Off" , the values could be 6."Scan On/Off", 0."Blank".
        /// this constraint is only for DeanLi.
        /// </summary> 
        [ProductCPVersion(Product = ProductFamily.DeanLi)]
        [HostNode("PassiveValueSetter", "SwitchTrunkingSwitchesPosition1_A9466", Enforced = false)]
        public static void ConSyncPosASwitchTrunkingSwitchesPosition1_A9466ForDeanli(INode self)
        {
            // Trunking Position 1 mirrors Conventional Position 1 for the three values that DeanLi
            // shares between both modes.
            IListField switchTrunkingSwitchesPosition1_A9466Field = self as IListField;
            IListField switchConventionalSwitchesPosition1_A7734Field = self.GetSibling("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            string switchConventionalSwitchesPosition1_A7734 = switchConventionalSwitchesPosition1_A7734Field.Value;

            // Secure TX Select, TX Low Power and Scan are copied over unchanged. These are the
            // mirrored subset of the DeanLi list that ConSwitchesCnvPos11 accepts.
            if (switchConventionalSwitchesPosition1_A7734 == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SECURETXSELECT.Key
               || switchConventionalSwitchesPosition1_A7734 == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TXLOWPOWER.Key
               || switchConventionalSwitchesPosition1_A7734 == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SCAN_1.Key)
            {
                switchTrunkingSwitchesPosition1_A9466Field.Value = switchConventionalSwitchesPosition1_A7734Field.Value;
            }
            else if((switchConventionalSwitchesPosition1_A7734 != SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SECURETXSELECT.Key
                  &&switchTrunkingSwitchesPosition1_A9466Field.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_SECURETXSELECT.Key)
                  ||(switchConventionalSwitchesPosition1_A7734 != SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TXLOWPOWER.Key
                  && switchTrunkingSwitchesPosition1_A9466Field.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_TXLOWPOWER.Key)
                  ||(switchConventionalSwitchesPosition1_A7734 != SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SCAN_1.Key
                  && switchTrunkingSwitchesPosition1_A9466Field.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_SCAN_1.Key)
                  || switchConventionalSwitchesPosition1_A7734 == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TALKAROUNDDIRECT.Key)
            {
                // Blank is the reset value for every case that is not mirrored.
                switchTrunkingSwitchesPosition1_A9466Field.Value = SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_BLANK.Key;
            }
        }

        /// <summary>
        /// DeanLi - "Sync Position A In Trunking Switch Table"->"Trunking Switch Position 2"->"ConSyncPosASyncPositionBInTrkSwitchTable" constraint class.
        /// A passive constraint to set the Trunking Switch Position 2 to acceptable values.
        /// When Switch Position A is 1."Secure TX Select" , the values could be 1."Clear TX Select", 0."Blank".
        /// When Switch Position A is 2."TX Low Power" , the values could be 2."TX Low Power", 0."Blank".
        /// When Switch Position A is 6."Scan On/Off" , the values could be 6."Scan On/Off", 0."Blank".
        /// this constraint is only for DeanLi.
        /// </summary>      
        [ProductCPVersion(Product = ProductFamily.DeanLi)]
        [HostNode("PassiveValueSetter", "SwitchTrunkingSwitchesPosition2_A9467", Enforced = false)]
        public static void ConSyncPosAToSyncPositionBInTrkSwitchTable(INode self)
        {
            IListField switchTrunkingSwitchesPosition2_A9467Field = self as IListField;
            IListField switchConventionalSwitchesPosition1_A7734Field = self.GetSibling("SwitchConventionalSwitchesPosition1_A7734") as IListField;

            // Secure TX Select on Conventional Position 1 makes Trunking Position 2 take Clear TX
            // Select. This is the same pairing that the concentric sync uses.
            if (switchConventionalSwitchesPosition1_A7734Field.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SECURETXSELECT.Key)
            {
                switchTrunkingSwitchesPosition2_A9467Field.Value = SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_CLEARTXSELECT.Key;
            }
            else if (switchConventionalSwitchesPosition1_A7734Field.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TXLOWPOWER.Key)
            {
                switchTrunkingSwitchesPosition2_A9467Field.Value = SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_TXLOWPOWER.Key;
            }
            else if (switchConventionalSwitchesPosition1_A7734Field.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SCAN_1.Key)
            {
                switchTrunkingSwitchesPosition2_A9467Field.Value = SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_SCAN_1.Key;
            }
            else if (switchConventionalSwitchesPosition1_A7734Field.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TALKAROUNDDIRECT.Key)
            {
                switchTrunkingSwitchesPosition2_A9467Field.Value = SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_BLANK.Key;
            }
            else if ((switchConventionalSwitchesPosition1_A7734Field.Value != SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SECURETXSELECT.Key
                  && switchTrunkingSwitchesPosition2_A9467Field.Value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_CLEARTXSELECT.Key)
                  || (switchConventionalSwitchesPosition1_A7734Field.Value != SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TXLOWPOWER.Key
                  && switchTrunkingSwitchesPosition2_A9467Field.Value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_TXLOWPOWER.Key)
                  || (switchConventionalSwitchesPosition1_A7734Field.Value != SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SCAN_1.Key
                  && switchTrunkingSwitchesPosition2_A9467Field.Value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_SCAN_1.Key)
                  || (switchConventionalSwitchesPosition1_A7734Field.Value != SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TALKAROUNDDIRECT.Key
                  && switchTrunkingSwitchesPosition2_A9467Field.Value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_BLANK.Key))
            {
                // Every remaining path ends in Blank.
                switchTrunkingSwitchesPosition2_A9467Field.Value = SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_BLANK.Key;
            }
        }

        /// <summary>
        /// cfgSwitchTblCnvPosBC - "Sync Position A In Trunking Switch Table"->"Trunking Toggle Switch Position A"->"SyncCnvPosAToSwitchTblAndCnvPosABCAndTrkPosABC" constraint class.
        /// A passive constraint to set the Trunking Toggle Switch Position A to acceptable values.
        /// When Cnv Toggle Switch Position A is "Zone Select" , the values could be, 0."Blank" , 2."Zone Select" , 3."Channel Select".
        /// When Cnv Toggle Switch Position A is "Channel Select" , the values could be, 0."Blank" , 3."Zone Select" , 4."Channel Select".
        /// When set as above , if cnv Toggle Switch Position A changed to other values , the value of cnv Toggle Switch Position A shouldn't changed. The value of Trk Toggle Switch Position A would be set to 0."Blank".
        /// </summary>         
        [HostNode("PassiveValueSetter", "SwitchTrunkingSwitchesPosition3_A9468")]
        public static void ConSyncPosAToSwitchTblAndCnvPosBCAndTrkPosABC_SyncPositionAInTrkSwitchTable_TrunkingToggleSwitchPosA(INode self)
        {
            IListField switchTrunkingSwitchesPosition3_A9468Field = self as IListField;
            IListField switchConventionalSwitchesPosition3_A7737Field = self.GetSibling("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            string switchConventionalSwitchesPosition3_A7737 = switchConventionalSwitchesPosition3_A7737Field.Value;

            // The Zone Select and Channel Select keys from the conventional list are written into
            // the trunking field as-is.
            if (switchConventionalSwitchesPosition3_A7737 == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key)
            {
                switchTrunkingSwitchesPosition3_A9468Field.Value = switchConventionalSwitchesPosition3_A7737Field.Value;
            }
            else if (switchConventionalSwitchesPosition3_A7737 == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_CHANNELSELECT.Key)
            {
                switchTrunkingSwitchesPosition3_A9468Field.Value = switchConventionalSwitchesPosition3_A7737Field.Value;
            }
            else if ((switchConventionalSwitchesPosition3_A7737 != SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key
                  && switchTrunkingSwitchesPosition3_A9468Field.Value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_ZONESELECT.Key)
                  || (switchConventionalSwitchesPosition3_A7737 != SwitchConventionalSwitchesPosition3_A7737_Lov.ID_CHANNELSELECT.Key
                  && switchTrunkingSwitchesPosition3_A9468Field.Value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_CHANNELSELECT.Key))
            {
                switchTrunkingSwitchesPosition3_A9468Field.Value = SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_BLANK.Key;
            }
        }

        /// <summary>
        /// cfgSwitchTblCnvPosBC - "Sync Position B In Trunking Switch Table"->"Trunking Toggle Switch Position B"->"SyncCnvPosBCAndTrkPosABC" constraint class.
        /// A passive constraint to set the Trunking Toggle Switch Position B to acceptable values.
        /// When Cnv Toggle Switch Position A is "Zone Select" , the values could be 0."Blank" , 2."Zone Select" , 3."Channel Select".
        /// When Cnv Toggle Switch Position A is "Channel Select" , the values could be 0."Blank" , 3."Zone Select" , 4."Channel Select".
        /// When set as above , if cnv Toggle Switch Position A changed to other values , the value of cnv Toggle Switch Position A shouldn't changed. The value of Trk Toggle Switch Position B would be set to 0."Blank".
        /// </summary>         
        [HostNode("PassiveValueSetter", "SwitchTrunkingSwitchesPosition4_A21534")]
        public static void ConSyncPosAToSwitchTblAndCnvPosBCAndTrkPosABC_SyncPositionBInTrkSwitchTable_TrunkingToggleSwitchPosB(INode self)
        {
            IListField switchTrunkingSwitchesPosition4_A21534Field = self as IListField;
            IListField switchConventionalSwitchesPosition3_A7737Field = self.GetSibling("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            string switchConventionalSwitchesPosition3_A7737 = switchConventionalSwitchesPosition3_A7737Field.Value;

            // While Conventional Position 3 is Zone Select or Channel Select, this field carries
            // the same key and is read-only, as set by SetEditabilityToggleSwitches.
            if (switchConventionalSwitchesPosition3_A7737 == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key)
            {
                switchTrunkingSwitchesPosition4_A21534Field.Value = switchConventionalSwitchesPosition3_A7737Field.Value;
            }
            else if (switchConventionalSwitchesPosition3_A7737 == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_CHANNELSELECT.Key)
            {
                switchTrunkingSwitchesPosition4_A21534Field.Value = switchConventionalSwitchesPosition3_A7737Field.Value;
            }
            else if((switchConventionalSwitchesPosition3_A7737 != SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key
                  && switchTrunkingSwitchesPosition4_A21534Field.Value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_ZONESELECT.Key)
                  ||(switchConventionalSwitchesPosition3_A7737 != SwitchConventionalSwitchesPosition3_A7737_Lov.ID_CHANNELSELECT.Key
                  && switchTrunkingSwitchesPosition4_A21534Field.Value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_CHANNELSELECT.Key))
            {
                switchTrunkingSwitchesPosition4_A21534Field.Value = SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_BLANK.Key;
            }
        }

        /// <summary>
        /// cfgSwitchTblCnvPosBC - "Sync Position B In Trunking Switch Table"->"Toggle Switch Position C"->"SyncCnvPosBCAndTrkPosABC" constraint class.
        /// A passive constraint to set the Trunking Toggle Switch Position C to acceptable values.
        /// When Cnv Toggle Switch Position A is "Zone Select" , the values could be 0."Blank" , 2."Zone Select" , 3."Channel Select".
        /// When Cnv Toggle Switch Position A is "Channel Select" , the values could be 0."Blank" , 3."Zone Select" , 4."Channel Select".
        /// When set as above , if cnv Toggle Switch Position A changed to other values , the value of Trk Toggle Switch Position A shouldn't changed. The value of Trk Toggle Switch Position C would be set to 0."Blank".
        /// </summary>    
        [HostNode("PassiveValueSetter", "SwitchTrunkingSwitchesPosition5_A21535")]
        public static void ConSyncPosAToSwitchTblAndCnvPosBCAndTrkPosABC_SyncPositionCInTrkSwitchTable_TrunkingToggleSwitchPosC(INode self)
        {
            IListField switchTrunkingSwitchesPosition5_A21535Field = self as IListField;
            IListField switchConventionalSwitchesPosition3_A7737Field = self.GetSibling("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            string switchConventionalSwitchesPosition3_A7737 = switchConventionalSwitchesPosition3_A7737Field.Value;

            // Zone Select and Channel Select propagate into Trunking Position 5 as the same key.
            if (switchConventionalSwitchesPosition3_A7737 == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key)
            {
                switchTrunkingSwitchesPosition5_A21535Field.Value = switchConventionalSwitchesPosition3_A7737Field.Value;
            }
            else if (switchConventionalSwitchesPosition3_A7737 == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_CHANNELSELECT.Key)
            {
                switchTrunkingSwitchesPosition5_A21535Field.Value = switchConventionalSwitchesPosition3_A7737Field.Value;
            }
            else if((switchConventionalSwitchesPosition3_A7737 != SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key
                  && switchTrunkingSwitchesPosition5_A21535Field.Value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_ZONESELECT.Key)
                  ||(switchConventionalSwitchesPosition3_A7737 != SwitchConventionalSwitchesPosition3_A7737_Lov.ID_CHANNELSELECT.Key
                  && switchTrunkingSwitchesPosition5_A21535Field.Value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_CHANNELSELECT.Key))
            {
                switchTrunkingSwitchesPosition5_A21535Field.Value = SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_BLANK.Key;
            }
        }

        /// <summary>
        /// cfgSwitchTblCnvPosBC - "Sync Position B In Cnv Switch Table"->"Concentric Switch Position B"->"SetEditabilityConcentricSwitches" constraint class.
        /// this constraint is to determine editability of below independent fields:
        /// "Switch Conventional Switches Position 2"
        /// "Switch Trunking Switches Position 1"
        /// "Switch Trunking Switches Position 2".
        /// 
        /// they should be noneditable when  "Switch Conventional Switches Position 1" is "Zone Select", "Channel Select", "Secure TX Select" or "TX Interference Inhibit" .
        ///  otherwise,they should be editable.
        /// this constraint is for ASTRO25/Trunking.
        /// </summary>  
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Editable", "SwitchConventionalSwitchesPosition2_A7735")]
        [HostNode("Editable", "SwitchTrunkingSwitchesPosition1_A9466")]
        [HostNode("Editable", "SwitchTrunkingSwitchesPosition2_A9467")]
        public static bool SetEditabilityConcentricSwitches(INode self)
        {
            IListField switchConventionalSwitchesPosition1_A7734 = self.GetSibling("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            // These four values are exactly the ones for which
            // ConSyncPosAToSwitchTblAndDriveCnvPosBAndTrkPosAPosB writes the dependent fields. The
            // fields are locked while their values are generated.
            if (switchConventionalSwitchesPosition1_A7734.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_ZONESELECT.Key
               || switchConventionalSwitchesPosition1_A7734.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_CHANNELSELECT.Key
               || switchConventionalSwitchesPosition1_A7734.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SECURETXSELECT.Key
               || switchConventionalSwitchesPosition1_A7734.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TXINHIBIT.Key)
            {
                // false means not editable. Any other Position 1 value, Blank included, returns
                // true.
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// cfgSwitchTblCnvPosBC - "Sync Position B In Cnv Switch Table"->"Toggle Switch Position C"->"SetEditabilityToggleSwitches" constraint class.
        /// this constraint is to determine editability of below independent fields:
        /// "Switch Trunking Switches Position 3"
        /// "Switch Trunking Switches Position 4"
        /// "Switch Trunking Switches Position 5"
        /// "Switch Conventional Switches Position 4"
        ///  "Switch Conventional Switches Position 5"
        ///  
        /// they should be noneditable when  "Switch Conventional Switches Position 3" is 0."Zone Select" or 1."Channel Select".
        /// otherwise,they should be editable.
        /// this constraint is for both portable/Trk.
        /// </summary>         
        [HostNode("Editable", "SwitchTrunkingSwitchesPosition3_A9468")]
        [HostNode("Editable", "SwitchTrunkingSwitchesPosition4_A21534")]
        [HostNode("Editable", "SwitchTrunkingSwitchesPosition5_A21535")]
        [HostNode("Editable", "SwitchConventionalSwitchesPosition4_A21530")]
        [HostNode("Editable", "SwitchConventionalSwitchesPosition5_A21531")]
        public static bool SetEditabilityToggleSwitches(INode self)
        {
            IListField switchConventionalSwitchesPosition3_A7737 = self.GetSibling("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            // The condition matches the copy cases of the toggle passive setters. The dependent
            // fields are locked only while they mirror Position 3.
            if (switchConventionalSwitchesPosition3_A7737.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key
               || switchConventionalSwitchesPosition3_A7737.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_CHANNELSELECT.Key)
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// cfgSwitchTblCnvTogglePosA - "Sync Position A In Cnv Switch Table"->"Toggle Switch Position A"->"SetEditabilityCnvTogglePosA" constraint class.                    
        /// this constraint is to determine the editability of below independent fields:
        ///  "Switch Conventional Switches Position 3").
        ///   
        /// they should be noneditable when any "Portable Button" - "Portable Button Conventional Feature - Tag 19544 is 
        /// 5 -"Zone Bank Up", 6 - "Zone Bank Down"; otherwise, editable.
        /// this constraint is for both portable/Trk.
        /// </summary> 
        [HostNode("Editable", "SwitchConventionalSwitchesPosition3_A7737")]
        public static bool SetEditabilityCnvTogglePosA(INode self)
        {
            // The button set is reached through the PortableControl record, not through the switch
            // record.
            IRecSet portableButtons = self.GetIntraTopSetRecord("PortableControl").GetChild("PortableButton") as IRecSet;

            // The scan stops at the first matching button. An empty button set leaves Position 3
            // editable.
            foreach (IRecord recButton in portableButtons)
            {
                IListField buttonNum = recButton.GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                if (buttonNum.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKUP.Key
                    || buttonNum.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKDOWN.Key)
                {
                    // One Zone Bank button is enough to lock the field.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// cfgSwitchTblCnvTogglePosA - "Sync Position A In Cnv Switch Table"->"Toggle Switch Position A"->"SetCnvTogglePosAToZoneSelect" constraint class.   
        /// this constraint is to set the value of below independent fields:
        /// ("Switch Conventional Switches Position 3", 0).
        /// 
        /// they should be set to 0 - "Zone Select" when any "Portable Button" - Portable Button Conventional Feature 
        /// - Tag 19544 is 5 -"Zone Bank Up", 6 - "Zone Bank Down";
        /// this constraint is for both portable/Trk.
        /// </summary>
        [HostNode("PassiveValueSetter", "SwitchConventionalSwitchesPosition3_A7737")]
        public static void SetCnvTogglePosAToZoneSelect(INode self)
        {
            IRecSet portableButtons = self.GetIntraTopSetRecord("PortableControl").GetChild("PortableButton") as IRecSet;

            // The loop does not break after a match. Each further matching button writes the same
            // value again, and the result is the same as writing it once.
            foreach (IRecord recButton in portableButtons)
            {
                IListField buttonNum = recButton.GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                // Zone Bank Up and Zone Bank Down are treated the same way. With no such button,
                // the current value of Position 3 is kept.
                if (buttonNum.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKUP.Key
                    || buttonNum.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKDOWN.Key)
                {
                    ((self as IListField)).Value = SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key;
                }
            }
        }

        /// <summary>
        /// RadioErgonomics_InternalRot - "Switch General Rotary Control"->"Valid_ItemValue"->"ValidityRotaryControl" constraint class.
        /// this constraint is to determine the validity of the Switch General Rotary Control.
        /// "Zone/System Select" is invalid when "Switch Conventional Switches Position 1" or "Switch Conventional Switches Position 3" is set to 0"Zone Select".
        /// "Channel/SubSelect" is invalid when "Switch Conventional Switches Position 1" or "Switch Conventional Switches Position 3" is set to 1"Channel Select".
        /// otherwise, it's valid.
        /// this constraint is for both portable/Trk.
        /// </summary>
        /// <param name="self">the node to determine the validity</param>
        /// <param name="value">saved value of node</param>
        /// <returns></returns>
        [HostNode("Valid_ItemValue", "SwitchGeneralRotaryControl_A8984")]
        public static bool ValidityRotaryControl(INode self, string value)
        {
            IListField switchConventionalSwitchesPosition1_A7734Field = self.GetSibling("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            IListField switchConventionalSwitchesPosition3_A7737Field = self.GetSibling("SwitchConventionalSwitchesPosition3_A7737") as IListField;

            // Zone/System Select on the rotary control conflicts with Zone Select on either switch
            // position.
            if (value == SwitchGeneralRotaryControl_A8984_Lov.ID_ZONESYSSELECT.Key)
            {
                // Conventional Position 1 and Position 3 are both checked, so the rotary control
                // is rejected if either one holds Zone Select.
                if (switchConventionalSwitchesPosition1_A7734Field.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_ZONESELECT.Key
                    || switchConventionalSwitchesPosition3_A7737Field.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblGenRotaryCntrl115800601);
                    return false;
                }
            }
            else if (value == SwitchGeneralRotaryControl_A8984_Lov.ID_CHANNELSUBSELECT.Key)
            {
                if (switchConventionalSwitchesPosition1_A7734Field.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_CHANNELSELECT.Key
                    || switchConventionalSwitchesPosition3_A7737Field.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_CHANNELSELECT.Key)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblGenRotaryCntrl115800602);
                    return false;
                }
            }
            // Every other rotary value is accepted here without further checks.
            return true;
        }

        /// <summary>
        /// cfgSwitchTblCnvPos1 - "Switch Conventional Switches Position 1"->"Valid_ItemValue"->"ConSwitchesCnvPos1" constraint class.
        /// this constraint is to determine the validity of the Switch Conventional Switches Position 1.
        /// "Talk around Direct" is invalid when "Switch Conventional Switches Position 2","Switch Conventional Switches Position 3", "Switch Conventional Switches Position 4" or "Switch Conventional Switches Position 5" is 
        /// 7 - "Talk Around Direct" ID_TALKAROUNDDIRECT = "val7"
        /// or any "Portable Buttons - Portable Button Conventional Feature" is set to 17 - "Talk Around Direct" ID_TALKAROUNDDIRECT = "val17"
        /// or any "Smart Key Fob Buttons" "Fob Button Operation Feature Conventional Field" is set to 1 -"Talk Around Direct" ID_TALKAROUNDDIRECT = "val1"
        /// or any "Control Head Side Buttons" "Control Head Side Button Function Feature Conventional" is set to 11 - "Talk Around Direct" ID_TALKAROUNDDIRECT = "val11"
        /// or any "Portable Conventional Selected Menu Items - Display Menu Conventional Selected Menu Items" is set to 8 - "Dir Val = "val8"/""Direct Val = "val8"" val8/Direct(dir)"
        /// this constraint is for both portable/Trk.
        /// </summary>                 
        [HostNode("Valid_ItemValue", "SwitchConventionalSwitchesPosition1_A7734")]
        public static bool ConSwitchesCnvPos1(INode self, string value)
        {
            // Every collection is taken from the PortableControl record. The switch fields are
            // read from the record at index 0 of its Switches set, so that set must hold at least
            // one record.
            IRecord switchesRecord = self.GetIntraTopSetRecord("PortableControl");
            IRecord switchesRecordInstance = switchesRecord.GetRecSetFromSelf("Switches")[0] as IRecord;

            IListField sds_CnvPos2 = switchesRecordInstance.GetField("SwitchConventionalSwitchesPosition2_A7735") as IListField;
            IListField sds_CnvPos3 = switchesRecordInstance.GetField("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            IListField sds_CnvPos4 = switchesRecordInstance.GetField("SwitchConventionalSwitchesPosition4_A21530") as IListField;
            IListField sds_CnvPos5 = switchesRecordInstance.GetField("SwitchConventionalSwitchesPosition5_A21531") as IListField;
            IListField sds_RotaryControl = switchesRecordInstance.GetField("SwitchGeneralRotaryControl_A8984") as IListField;

            // Any of these sets may be null. The checks below skip a null set, so a missing set
            // counts as having no conflict.
            IRecSet portableButtons = switchesRecord.GetRecSetFromSelf("PortableButton");
            IRecSet smartKeyFobButtons = switchesRecord.GetRecSetFromSelf("SmartKeyFobButtons");
            IRecSet accessoryButtons = switchesRecord.GetRecSetFromSelf("AccessoryButtons");
            IRecSet portableConvSelectedMenuItems = switchesRecord.GetRecSetFromSelf("PortableConvSelectedMenuItems");
            IRecSet portableTrunkingSelectedMenuItems = switchesRecord.GetRecSetFromSelf("PortableTrunkingSelectedMenuItems");

            // valid starts out true. A value that none of the branches matches, Blank included, is
            // accepted.
            bool valid = true;

            // Talk Around Direct may be assigned to only one feature source.
            if (value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TALKAROUNDDIRECT.Key)
            {
                // The first check is against the other conventional switch positions. Trunking
                // positions are not checked for this value.
                valid = !(sds_CnvPos2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_TALKAROUNDDIRECT.Key
                    || sds_CnvPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_TALKAROUNDDIRECT.Key
                    || sds_CnvPos4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_TALKAROUNDDIRECT.Key
                    || sds_CnvPos5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_TALKAROUNDDIRECT.Key);

                // Each later check runs only while valid is still true. At most one error code is
                // sent, and it names the first conflict found.
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos1115800101);
                }

                // Next come portable buttons, using their conventional feature field only.
                if (valid && portableButtons != null)
                {
                    foreach (IRecord portableButtonRecord in portableButtons)
                    {
                        IListField featureInd = portableButtonRecord.GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                        if (featureInd.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_TALKAROUNDDIRECT.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos1115800102);
                            break;
                        }
                    }
                }

                // Accessory buttons are checked through their conventional feature field.
                if (valid && accessoryButtons != null)
                {
                    foreach (IRecord accessoryButtonRecord in accessoryButtons)
                    {
                        IListField featureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField;
                        if (featureInd.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_TALKAROUNDDIRECT.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos1115800103);
                            break;
                        }
                    }
                }

                // Smart key fob buttons are checked through their conventional feature field.
                if (valid && smartKeyFobButtons != null)
                {
                    foreach (IRecord smartKeyFobButtonRecord in smartKeyFobButtons)
                    {
                        IListField featureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobConventionalFeature_A41574") as IListField;
                        if (featureInd.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_TALKAROUNDDIRECT.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos1115800104);
                            break;
                        }
                    }
                }

                // The TotalNum guard skips an empty conventional menu set. For Talk Around Direct,
                // the menu item that conflicts is Dir.
                if (valid && portableConvSelectedMenuItems != null && portableConvSelectedMenuItems.TotalNum != 0)
                {
                    foreach (IRecord record in portableConvSelectedMenuItems)
                    {
                        IListField cnvSelectedMenuFlag = record.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                        if (cnvSelectedMenuFlag.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_DIR.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos1115800105);
                            break;
                        }
                    }
                }
            }

            else if (value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SCAN_1.Key)
            {
                // The other conventional switch positions are checked first.
                valid = !(sds_CnvPos2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_SCAN_1.Key
                    || sds_CnvPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_SCAN_1.Key
                    || sds_CnvPos4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_SCAN_1.Key
                    || sds_CnvPos5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_SCAN_1.Key);

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos1115800106);
                }

                // Both the conventional and the trunking menu sets are checked for the Scan item.
                // Both raise the same error code.
                if (valid)
                {
                    if (portableConvSelectedMenuItems != null && portableConvSelectedMenuItems.TotalNum != 0)
                    {
                        foreach (IRecord record in portableConvSelectedMenuItems)
                        {
                            IListField cnvSelectedMenuFlag = record.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                            if (cnvSelectedMenuFlag.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_SCAN.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos1115800107);
                                break;
                            }
                        }
                    }

                    // The trunking menu set is read only if the conventional menu set had no Scan
                    // item.
                    if (valid && portableTrunkingSelectedMenuItems != null && portableTrunkingSelectedMenuItems.TotalNum != 0)
                    {
                        foreach (IRecord record in portableTrunkingSelectedMenuItems)
                        {
                            IListField trkSelectedMenuFlag = record.GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                            if (trkSelectedMenuFlag.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_SCAN.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos1115800107);
                                break;
                            }
                        }
                    }
                }

                // Portable buttons are checked in two passes: first the conventional feature, then
                // the trunking feature. Both passes report the same error code.
                if (valid && portableButtons != null)
                {
                    foreach (IRecord portableButtonRecord in portableButtons)
                    {
                        IListField featureInd = portableButtonRecord.GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                        if (featureInd.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_SCAN_1.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos1115800108);
                            break;
                        }
                    }

                    // The second pass runs only if the first pass found nothing, which keeps the
                    // rule of one error per validation.
                    if (valid)
                    {
                        foreach (IRecord portableButtonRecord in portableButtons)
                        {
                            IListField featureInd = portableButtonRecord.GetField("BtnTrunkingPortableButtonFeature_A19546") as IListField;
                            if (featureInd.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_SCAN_1.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos1115800108);
                                break;
                            }
                        }
                    }
                }

                // Key fobs are checked in the same two-pass way, each pass with its own feature
                // field.
                if (valid && smartKeyFobButtons != null)
                {
                    foreach (IRecord smartKeyFobButtonRecord in smartKeyFobButtons)
                    {
                        IListField featureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobConventionalFeature_A41574") as IListField;
                        if (featureInd.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_SCAN_1.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos1115800109);
                            break;
                        }
                    }

                    if (valid)
                    {
                        foreach (IRecord smartKeyFobButtonRecord in smartKeyFobButtons)
                        {
                            IListField featureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobTrunkingFeature_A41575") as IListField;
                            if (featureInd.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_SCAN_1.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos1115800109);
                                break;
                            }
                        }
                    }
                }

                // Accessory buttons are checked in the same two-pass way.
                if (valid && accessoryButtons != null)
                {
                    foreach (IRecord accessoryButtonRecord in accessoryButtons)
                    {
                        IListField featureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField;
                        if (featureInd.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_SCAN_1.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos1115800110);
                            break;
                        }
                    }

                    if (valid)
                    {
                        foreach (IRecord accessoryButtonRecord in accessoryButtons)
                        {
                            IListField featureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlTrunkingFeature_A19742") as IListField;
                            if (featureInd.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_SCAN_1.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos1115800110);
                                break;
                            }
                        }
                    }
                }
            }

            else if (value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TXINHIBIT.Key)
            {
                if (portableConvSelectedMenuItems != null && portableConvSelectedMenuItems.TotalNum != 0)
                {
                    foreach (IRecord record in portableConvSelectedMenuItems)
                    {
                        IListField cnvSelectedMenuFlag = record.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                        if (cnvSelectedMenuFlag.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_TXIN.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos1115800111);
                            break;
                        }
                    }
                }

                // The trunking menu set is read only after the conventional menu set passes.
                if (valid && portableTrunkingSelectedMenuItems != null && portableTrunkingSelectedMenuItems.TotalNum != 0)
                {
                    foreach (IRecord record in portableTrunkingSelectedMenuItems)
                    {
                        IListField trkSelectedMenuFlag = record.GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                        if (trkSelectedMenuFlag.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_TXIN.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos1115800111);
                            break;
                        }
                    }
                }
            }

            else if (value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TXINHIBITDISABLED.Key)
            {
                // No lookup is needed for this value, and the error is sent unconditionally.
                valid = false;
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos1115800112);
            }

            else if (value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_CLEARTXSELECT.Key)
            {
                valid = false;
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos1115800113);
            }

            else if (value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_ZONESELECT.Key)
            {
                valid = !(sds_RotaryControl.Value == SwitchGeneralRotaryControl_A8984_Lov.ID_ZONESYSSELECT.Key
                    || sds_CnvPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key);

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos1115800114);
                }
            }

            else if (value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_CHANNELSELECT.Key)
            {
                valid = !(sds_RotaryControl.Value == SwitchGeneralRotaryControl_A8984_Lov.ID_CHANNELSUBSELECT.Key
                    || sds_CnvPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_CHANNELSELECT.Key);

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos1115800115);
                }
            }

            else if (value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SCANLISTPRGM.Key)
            {
                if (portableConvSelectedMenuItems != null
                    && portableConvSelectedMenuItems.TotalNum != 0)
                {
                    foreach (IRecord record in portableConvSelectedMenuItems)
                    {
                        IListField cnvSelectedMenuFlag = record.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                        if (cnvSelectedMenuFlag.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_SCNL.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos1115800116);
                            break;
                        }
                    }
                }
            }

            // Returns true when the value is unknown or has no conflict. A false result has
            // already been reported through SendInvalidError.
            return valid;
        }

        /// <summary>
        /// cfgSwitchTblCnvPos2 - "Switch Conventional Switches Position 2"->"Valid_ItemValue"->"ConSwitchesCnvPos2" constraint class.
        /// this constraint is to determine the validity of the Switch Conventional Switches Position 2.
        /// 
        /// "Talk around Direct" is invalid when "Switch Conventional Switches Position 1", "Switch Conventional Switches Position 3", "Switch Conventional Switches Position 4" or "Switch Conventional Switches Position 5"
        /// is 7 - "Talk Around Direct" ID_TALKAROUNDDIRECT = "val7".
        /// Or any "Portable Buttons - Portable Button Conventional Feature" is set to 17 - "Talk Around Direct" ID_TALKAROUNDDIRECT = "val17".
        /// Or any "Smart Key Fob Buttons" "Fob Button Operation Feature Conventional Field" is set to 1 -"Talk Around Direct" ID_TALKAROUNDDIRECT = "val1".
        /// Or any "Control Head Side Buttons" "Control Head Side Button Function Feature Conventional" is set to 11 - "Talk Around Direct" ID_TALKAROUNDDIRECT = "val11".
        /// Or any "Portable Conventional Selected Menu Items - Display Menu Conventional Selected Menu Items" is set to 	8- "Dir",Dir ID_DIR = "val8" , "Direct",Direct ID_DIR = "val8" , "val8",val8 ID_DIR = "val8".
        /// 
        /// "Scan" is invalid when the "Switch Conventional Switches Position 1, 3, 4 or 5" is set to 6-  "Scan On/Off" ID_SCAN_1 = "val6".
        /// Or the "Portable Buttons - Portable Button Conventional Feature" is set to 20 - "Scan On/Off" ID_SCAN_1 = "val20".
        /// Or the "Portable Buttons - Portable Button Trunking Feature" is set to 18 - "Scan On/Off" ID_SCAN_1 = "val18".
        /// Or the "Smart Key Fob Buttons - Fob Button Operation Feature Conventional Field" is set to 4 - "Scan On/Off" ID_SCAN_1 = "val4".
        /// Or the "Smart Key Fob Buttons - Fob Button Operation Feature Trunking Feature" is set to 4 - "Scan On/Off" ID_SCAN_1 = "val4".
        /// Or the "Control Head Side Buttons - Control Head Side Button Function Feature Conventional Field" is set to  14 - "Scan On/Off" ID_SCAN_1 = "val14".
        /// Or the "Control Head Side Buttons - Control Head Side Button Function Feature Trunking Field" is set to 14 - "Scan On/Off" ID_SCAN_1 = "val14".
        /// Or the "Portable Conventional Selected Menu Items - Display Menu Conventional Selected Menu Items" is set to 12 - "Scan" ID_SCAN = "val12".
        /// Or the "PortableTrunking Selected Menu Items - Display Menu Trunking Selected Menu Items" is set to 12 - "Scan" ID_SCAN = "val12".
        /// "Zone Select" is valid when the "Switch Conventional Switches Position 1" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Trunking Switches Position 1" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Trunking Switches Position 2" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// otherwise, "Zone Select" is invalid,
        /// "Channel Select" is valid when the "Switch Conventional Switches Position 1" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Trunking Switches Position 1" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Trunking Switches Position 2" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// otherwise, "Channel Select" is invalid.
        /// "TX Interference Buttons Disabled" is valid when the "Switch Conventional Switches Position 1" is set to "TX Interference Inhibit" ID_TXINHIBIT.
        /// and the "Switch Trunking Switches Position 1" is set to "TX Interference Inhibit" ID_TXINHIBIT.
        /// and the "Switch Trunking Switches Position 2" is set to "TX Interference Buttons Disabled" ID_TXINHIBITDISABLED.
        /// otherwise, "TX Interference Buttons Disabled" is invalid.
        /// "Clear TX Select" is valid when the "Switch Conventional Switches Position 1" is set to "Secure TX Select" ID_SECURETXSELECT.
        /// and the "Switch Trunking Switches Position 1" is set to "Secure TX Select" ID_SECURETXSELECT.
        /// and the "Switch Trunking Switches Position 2" is set to "Clear TX Select" ID_CLEARTXSELECT.
        /// otherwise, "Clear TX Select" is invalid.
        /// "TX Interference Inhibit" is always invalid.
        /// "Secure TX Select" is always invalid.
        /// "Scanlist Select Pgm" is invalid when "Portable Conventional Selected Menu Items - Display Menu Conventional Selected Menu Items" is set to 11 - "Scanlist Selection/Programming" ID_SCNL="val11".
        /// this constraint is for both portable/Trk.
        /// </summary>     
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [HostNode("Valid_ItemValue", "SwitchConventionalSwitchesPosition2_A7735")]
        public static bool ConSwitchesCnvPos2(INode self, string value)
        {
            IRecord switchesRecord = self.GetIntraTopSetRecord("PortableControl");
            // Index 0 is read directly, so the Switches set under PortableControl must not be
            // empty.
            IRecord switchesRecordInstance = switchesRecord.GetRecSetFromSelf("Switches")[0] as IRecord;

            // Trunking Positions 1 and 2 are read as well, because several values for Position 2
            // are valid only as part of a complete concentric pairing.
            IListField sds_CnvPos1 = switchesRecordInstance.GetField("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            IListField sds_CnvPos3 = switchesRecordInstance.GetField("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            IListField sds_CnvPos4 = switchesRecordInstance.GetField("SwitchConventionalSwitchesPosition4_A21530") as IListField;
            IListField sds_CnvPos5 = switchesRecordInstance.GetField("SwitchConventionalSwitchesPosition5_A21531") as IListField;

            IListField sds_TrkPos1 = switchesRecordInstance.GetField("SwitchTrunkingSwitchesPosition1_A9466") as IListField;
            IListField sds_TrkPos2 = switchesRecordInstance.GetField("SwitchTrunkingSwitchesPosition2_A9467") as IListField;

            IRecSet portableButtons = switchesRecord.GetRecSetFromSelf("PortableButton");
            IRecSet smartKeyFobButtons = switchesRecord.GetRecSetFromSelf("SmartKeyFobButtons");
            IRecSet accessoryButtons = switchesRecord.GetRecSetFromSelf("AccessoryButtons");
            IRecSet portableConvSelectedMenuItems = switchesRecord.GetRecSetFromSelf("PortableConvSelectedMenuItems");
            IRecSet portableTrunkingSelectedMenuItems = switchesRecord.GetRecSetFromSelf("PortableTrunkingSelectedMenuItems");

            bool valid = true;

            // Talk Around Direct is checked against the other conventional positions, then
            // portable buttons, accessories, fobs and the Dir menu item, in that order.
            if (value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_TALKAROUNDDIRECT.Key)
            {
                valid = !(sds_CnvPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TALKAROUNDDIRECT.Key
                    || sds_CnvPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_TALKAROUNDDIRECT.Key
                    || sds_CnvPos4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_TALKAROUNDDIRECT.Key
                    || sds_CnvPos5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_TALKAROUNDDIRECT.Key);

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos2115800201);
                }

                if (valid && portableButtons != null)
                {
                    foreach (IRecord portableButtonRecord in portableButtons)
                    {
                        IListField featureInd = portableButtonRecord.GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                        if (featureInd.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_TALKAROUNDDIRECT.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos2115800202);
                            break;
                        }
                    }
                }

                if (valid && accessoryButtons != null)
                {
                    foreach (IRecord accessoryButtonRecord in accessoryButtons)
                    {
                        IListField featureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField;
                        if (featureInd.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_TALKAROUNDDIRECT.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos2115800203);
                            break;
                        }
                    }
                }

                if (valid && smartKeyFobButtons != null)
                {
                    foreach (IRecord smartKeyFobButtonRecord in smartKeyFobButtons)
                    {
                        IListField featureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobConventionalFeature_A41574") as IListField;
                        if (featureInd.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_TALKAROUNDDIRECT.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos2115800204);
                            break;
                        }
                    }
                }

                if (valid && portableConvSelectedMenuItems != null && portableConvSelectedMenuItems.TotalNum != 0)
                {
                    foreach (IRecord record in portableConvSelectedMenuItems)
                    {
                        IListField cnvSelectedMenuFlag = record.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                        if (cnvSelectedMenuFlag.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_DIR.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos2115800205);
                            break;
                        }
                    }
                }
            }

            else if (value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_SCAN_1.Key)
            {
                valid = !(sds_CnvPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SCAN_1.Key
                    || sds_CnvPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_SCAN_1.Key
                    || sds_CnvPos4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_SCAN_1.Key
                    || sds_CnvPos5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_SCAN_1.Key);

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos2115800206);
                }

                if (valid)
                {
                    if (portableConvSelectedMenuItems != null && portableConvSelectedMenuItems.TotalNum != 0)
                    {
                        foreach (IRecord record in portableConvSelectedMenuItems)
                        {
                            IListField cnvSelectedMenuFlag = record.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                            if (cnvSelectedMenuFlag.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_SCAN.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos2115800207);
                                break;
                            }
                        }
                    }

                    if (valid && portableTrunkingSelectedMenuItems != null && portableTrunkingSelectedMenuItems.TotalNum != 0)
                    {
                        foreach (IRecord record in portableTrunkingSelectedMenuItems)
                        {
                            IListField trkSelectedMenuFlag = record.GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                            if (trkSelectedMenuFlag.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_SCAN.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos2115800207);
                                break;
                            }
                        }
                    }
                }

                if (valid && portableButtons != null)
                {
                    foreach (IRecord portableButtonRecord in portableButtons)
                    {
                        IListField featureInd = portableButtonRecord.GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                        if (featureInd.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_SCAN_1.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos2115800208);
                            break;
                        }
                    }

                    if (valid)
                    {
                        foreach (IRecord portableButtonRecord in portableButtons)
                        {
                            IListField featureInd = portableButtonRecord.GetField("BtnTrunkingPortableButtonFeature_A19546") as IListField;
                            if (featureInd.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_SCAN_1.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos2115800208);
                                break;
                            }
                        }
                    }
                }

                if (valid && smartKeyFobButtons != null)
                {
                    foreach (IRecord smartKeyFobButtonRecord in smartKeyFobButtons)
                    {
                        IListField featureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobConventionalFeature_A41574") as IListField;
                        if (featureInd.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_SCAN_1.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos2115800209);
                            break;
                        }
                    }

                    if (valid)
                    {
                        foreach (IRecord smartKeyFobButtonRecord in smartKeyFobButtons)
                        {
                            IListField featureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobTrunkingFeature_A41575") as IListField;
                            if (featureInd.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_SCAN_1.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos2115800209);
                                break;
                            }
                        }
                    }
                }

                if (valid && accessoryButtons != null)
                {
                    foreach (IRecord accessoryButtonRecord in accessoryButtons)
                    {
                        IListField featureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField;
                        if (featureInd.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_SCAN_1.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos2115800210);
                            break;
                        }
                    }

                    if (valid)
                    {
                        foreach (IRecord accessoryButtonRecord in accessoryButtons)
                        {
                            IListField featureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlTrunkingFeature_A19742") as IListField;
                            if (featureInd.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_SCAN_1.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos2115800210);
                                break;
                            }
                        }
                    }
                }
            }

            else if (value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_ZONESELECT.Key)
            {
                // If the user selects Zone Select before the sync has run, any one mismatch in the
                // group rejects it.
                valid = sds_CnvPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_ZONESELECT.Key
                    && sds_TrkPos1.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_ZONESELECT.Key
                    && sds_TrkPos2.Value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_ZONESELECT.Key;

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos2115800211);
                }
            }

            else if (value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_CHANNELSELECT.Key)
            {
                valid = sds_CnvPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_CHANNELSELECT.Key
                    && sds_TrkPos1.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_CHANNELSELECT.Key
                    && sds_TrkPos2.Value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_CHANNELSELECT.Key;

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos2115800212);
                }
            }

            else if (value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_TXINHIBITDISABLED.Key)
            {
                valid = sds_CnvPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TXINHIBIT.Key
                    && sds_TrkPos1.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_TXINHIBIT.Key
                    && sds_TrkPos2.Value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_TXINHIBITDISABLED.Key;

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos2115800213);
                }
            }

            else if (value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_CLEARTXSELECT.Key)
            {
                valid = sds_CnvPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SECURETXSELECT.Key
                    && sds_TrkPos1.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_SECURETXSELECT.Key
                    && sds_TrkPos2.Value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_CLEARTXSELECT.Key;

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos2115800214);
                }
            }

            else if (value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_TXINHIBIT.Key)
            {
                // valid is false unconditionally, so the error that follows is always sent.
                valid = false;
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos2115800215);
                }
            }

            else if (value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_SECURETXSELECT.Key)
            {
                valid = false;
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos2115800216);
                }
            }
            else if (value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_SCANLISTPRGM.Key)
            {
                if (portableConvSelectedMenuItems != null && portableConvSelectedMenuItems.TotalNum != 0)
                {
                    foreach (IRecord record in portableConvSelectedMenuItems)
                    {
                        IListField cnvSelectedMenuFlag = record.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                        if (cnvSelectedMenuFlag.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_SCNL.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos2115800217);
                            break;
                        }
                    }
                }
            }

            // Values that no branch matches stay valid.
            return valid;
        }

        /// <summary>
        /// cfgSwitchTblCnvPos3 - "Switch Conventional Switches Position 3"->"Valid_ItemValue"->"ConSwitchesCnvPos3" constraint class.
        /// this constraint is to determine the validity of the Switch Conventional Switches Position 3.
        /// "Talk around Direct" is invalid when "Switch Conventional Switches Position 1", "Switch Conventional Switches Position 2", "Switch Conventional Switches Position 4" or "Switch Conventional Switches Position 5"
        /// is 7 - "Talk Around Direct" ID_TALKAROUNDDIRECT = "val7".
        /// Or any "Portable Buttons - Portable Button Conventional Feature" is set to 17 - "Talk Around Direct" ID_TALKAROUNDDIRECT = "val17".
        /// Or any "Smart Key Fob Buttons - Fob Button Operation Feature Conventional Field" is set to 1 - "Talk Around Direct" ID_TALKAROUNDDIRECT = "val1".
        /// Or any "Control Head Side Buttons - Control Head Side Button Function Feature Conventional" is set to 11 -"Talk Around Direct" ID_TALKAROUNDDIRECT = "val11".
        /// Or any "Portable Conventional Selected Menu Items - Display Menu Conventional Selected Menu Items" is set to 8 - "Dir" ,"Direct" ,"val8"/" val8/Direct(dir)".
        /// 
        /// "Scan" is invalid when the "Switch Conventional Switches Position 1, 2, 4 or 5" is set to 6 - "Scan On/Off" ID_SCAN_1 = "val6".
        /// or the "Portable Buttons - Portable Button Conventional Feature" is set to 20 - "Scan On/Off" ID_SCAN_1 = "val20".
        /// or the "Portable Buttons - Portable Button Trunking Feature" is set to 18 - "Scan On/Off" ID_SCAN_1 = "val18".
        /// or the "Smart Key Fob Buttons - Fob Button Operation Feature Conventional Field" is set to 4 -"Scan On/Off" ID_SCAN_1 = "val4".
        /// or the "Smart Key Fob Buttons - Fob Button Operation Feature Trunking Feature" is set to 4 -  "Scan On/Off" ID_SCAN_1 = "val4".
        /// or the "Control Head Side Buttons - Control Head Side Button Function Feature Conventional Field" is set to 14 - "Scan On/Off" ID_SCAN_1 = "val14".
        /// or the "Control Head Side Buttons - Control Head Side Button Function Feature Trunking Field" is set to 14 - "Scan On/Off" ID_SCAN_1 = "val14".
        /// or the "Portable Conventional Selected Menu Items - Display Menu Conventional Selected Menu Items" is set to 12 - "Scan" ID_SCAN = "val12".
        /// or the "PortableTrunking Selected Menu Items - Display Menu Trunking Selected Menu Items" is set to 12 - "Scan" ID_SCAN = "val12".
        /// "TX Interference Inhibit" is invalid.
        /// "Secure TX Select" is invalid.
        /// "TX Interference Buttons Disabled" is invalid. 
        /// "Clear TX Select" is invalid.
        /// "Scanlist Select Pgm" is invalid when "Portable Conventional Selected Menu Items - Display Menu Conventional Selected Menu Items" is set to 11 - "Scanlist Selection/Programming" ID_SCNL="val11".
        /// "Zone Select" is invalid when "Switch General Rotary Control" is "Zone/System Select" or "Switch Conventional Switches Position 1" is "Zone Select".
        /// "Channel Select" is invalid when "Switch General Rotary Control" is "Channel/SubSelect" or "Switch Conventional Switches Position 1" is "Channel Select".
        /// Otherwise valid.
        /// this constraint is for both portable/Trk.
        /// </summary>          
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [HostNode("Valid_ItemValue", "SwitchConventionalSwitchesPosition3_A7737")]
        public static bool ConSwitchesCnvPos3(INode self, string value)
        {
            IRecord switchesRecord = self.GetIntraTopSetRecord("PortableControl");
            // The switch fields come from record 0 of the Switches set, which must exist.
            IRecord switchesRecordInstance = switchesRecord.GetRecSetFromSelf("Switches")[0] as IRecord;

            IListField sds_CnvPos1 = switchesRecordInstance.GetField("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            IListField sds_CnvPos2 = switchesRecordInstance.GetField("SwitchConventionalSwitchesPosition2_A7735") as IListField;
            IListField sds_CnvPos4 = switchesRecordInstance.GetField("SwitchConventionalSwitchesPosition4_A21530") as IListField;
            IListField sds_CnvPos5 = switchesRecordInstance.GetField("SwitchConventionalSwitchesPosition5_A21531") as IListField;
            IListField sds_RotaryControl = switchesRecordInstance.GetField("SwitchGeneralRotaryControl_A8984") as IListField;

            IRecSet portableButtons = switchesRecord.GetRecSetFromSelf("PortableButton");
            IRecSet smartKeyFobButtons = switchesRecord.GetRecSetFromSelf("SmartKeyFobButtons");
            IRecSet accessoryButtons = switchesRecord.GetRecSetFromSelf("AccessoryButtons");
            IRecSet portableConvSelectedMenuItems = switchesRecord.GetRecSetFromSelf("PortableConvSelectedMenuItems");
            IRecSet portableTrunkingSelectedMenuItems = switchesRecord.GetRecSetFromSelf("PortableTrunkingSelectedMenuItems");

            bool valid = true;

            // Talk Around Direct is checked against the other four conventional positions, then
            // the buttons, accessories, fobs and the Dir menu item.
            if (value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_TALKAROUNDDIRECT.Key)
            {
                valid = !(sds_CnvPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TALKAROUNDDIRECT.Key
                    || sds_CnvPos2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_TALKAROUNDDIRECT.Key
                    || sds_CnvPos4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_TALKAROUNDDIRECT.Key
                    || sds_CnvPos5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_TALKAROUNDDIRECT.Key);

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos3115800301);
                }

                if (valid && portableButtons != null)
                {
                    foreach (IRecord portableButtonRecord in portableButtons)
                    {
                        IListField featureInd = portableButtonRecord.GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                        if (featureInd.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_TALKAROUNDDIRECT.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos3115800302);
                            break;
                        }
                    }
                }

                if (valid && accessoryButtons != null)
                {
                    foreach (IRecord accessoryButtonRecord in accessoryButtons)
                    {
                        IListField featureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField;
                        if (featureInd.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_TALKAROUNDDIRECT.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos3115800303);
                            break;
                        }
                    }
                }

                if (valid && smartKeyFobButtons != null)
                {
                    foreach (IRecord smartKeyFobButtonRecord in smartKeyFobButtons)
                    {
                        IListField featureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobConventionalFeature_A41574") as IListField;
                        if (featureInd.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_TALKAROUNDDIRECT.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos3115800304);
                            break;
                        }
                    }
                }

                if (valid && portableConvSelectedMenuItems != null && portableConvSelectedMenuItems.TotalNum != 0)
                {
                    foreach (IRecord record in portableConvSelectedMenuItems)
                    {
                        IListField cnvSelectedMenuFlag = record.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                        if (cnvSelectedMenuFlag.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_DIR.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos3115800305);
                            break;
                        }
                    }
                }
            }

            else if (value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_SCAN_1.Key)
            {
                valid = !(sds_CnvPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SCAN_1.Key
                    || sds_CnvPos2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_SCAN_1.Key
                    || (sds_CnvPos4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_SCAN_1.Key
                    || sds_CnvPos5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_SCAN_1.Key));

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos3115800306);
                }

                // Menu sets are checked before any button.
                if (valid)
                {
                    if (portableConvSelectedMenuItems != null && portableConvSelectedMenuItems.TotalNum != 0)
                    {
                        foreach (IRecord record in portableConvSelectedMenuItems)
                        {
                            IListField cnvSelectedMenuFlag = record.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                            if (cnvSelectedMenuFlag.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_SCAN.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos3115800307);
                                break;
                            }
                        }
                    }

                    if (valid && portableTrunkingSelectedMenuItems != null && portableTrunkingSelectedMenuItems.TotalNum != 0)
                    {
                        foreach (IRecord record in portableTrunkingSelectedMenuItems)
                        {
                            IListField trkSelectedMenuFlag = record.GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                            if (trkSelectedMenuFlag.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_SCAN.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos3115800307);
                                break;
                            }
                        }
                    }
                }

                if (valid && portableButtons != null)
                {
                    foreach (IRecord portableButtonRecord in portableButtons)
                    {
                        IListField featureInd = portableButtonRecord.GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                        if (featureInd.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_SCAN_1.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos3115800308);
                            break;
                        }
                    }

                    if (valid)
                    {
                        foreach (IRecord portableButtonRecord in portableButtons)
                        {
                            IListField featureInd = portableButtonRecord.GetField("BtnTrunkingPortableButtonFeature_A19546") as IListField;
                            if (featureInd.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_SCAN_1.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos3115800308);
                                break;
                            }
                        }
                    }
                }

                if (valid && smartKeyFobButtons != null)
                {
                    foreach (IRecord smartKeyFobButtonRecord in smartKeyFobButtons)
                    {
                        IListField featureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobConventionalFeature_A41574") as IListField;
                        if (featureInd.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_SCAN_1.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos3115800309);
                            break;
                        }
                    }

                    if (valid)
                    {
                        foreach (IRecord smartKeyFobButtonRecord in smartKeyFobButtons)
                        {
                            IListField featureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobTrunkingFeature_A41575") as IListField;
                            if (featureInd.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_SCAN_1.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos3115800309);
                                break;
                            }
                        }
                    }
                }

                if (valid && accessoryButtons != null)
                {
                    foreach (IRecord accessoryButtonRecord in accessoryButtons)
                    {
                        IListField featureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField;
                        if (featureInd.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_SCAN_1.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos3115800310);
                            break;
                        }
                    }

                    if (valid)
                    {
                        foreach (IRecord accessoryButtonRecord in accessoryButtons)
                        {
                            IListField featureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlTrunkingFeature_A19742") as IListField;
                            if (featureInd.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_SCAN_1.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos3115800310);
                                break;
                            }
                        }
                    }
                }
            }

            else if (value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_TXINHIBIT.Key)
            {
                valid = false;
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos3115800311);
            }

            else if (value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_SECURETXSELECT.Key)
            {
                valid = false;
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos3115800312);
            }

            else if (value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_TXINHIBITDISABLED.Key)
            {
                valid = false;
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos3115800313);
            }

            else if (value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_CLEARTXSELECT.Key)
            {
                valid = false;
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos3115800314);
            }
            else if (value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key)
            {
                valid = !(sds_RotaryControl.Value == SwitchGeneralRotaryControl_A8984_Lov.ID_ZONESYSSELECT.Key
                    || sds_CnvPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_ZONESELECT.Key);

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos3115800315);
                }
            }

            else if (value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_CHANNELSELECT.Key)
            {
                valid = !(sds_RotaryControl.Value == SwitchGeneralRotaryControl_A8984_Lov.ID_CHANNELSUBSELECT.Key
                    || sds_CnvPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_CHANNELSELECT.Key);

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos3115800316);
                }
            }

            else if (value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_SCANLISTPRGM.Key)
            {
                if (portableConvSelectedMenuItems != null && portableConvSelectedMenuItems.TotalNum != 0)
                {
                    foreach (IRecord record in portableConvSelectedMenuItems)
                    {
                        IListField cnvSelectedMenuFlag = record.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                        if (cnvSelectedMenuFlag.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_SCNL.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos3115800317);
                            break;
                        }
                    }
                }
            }


            // Values that no branch matches stay valid.
            return valid;
        }

        /// <summary>
        /// cfgSwitchTblCnvPos4 - "Switch Conventional Switches Position 4"->"Valid_ItemValue"->"ConSwitchesCnvPos4" constraint class.
        /// this constraint is to determine the validity of the Switch Conventional Switches Position 4.
        /// 
        /// "Talk around Direct" is invalid when "Switch Conventional Switches Position 1", "Switch Conventional Switches Position 2", "Switch Conventional Switches Position 3" or "Switch Conventional Switches Position 5"
        /// is 7 - "Talk Around Direct" ID_TALKAROUNDDIRECT = "val7".
        /// Or any "Portable Buttons - Portable Button Conventional Feature" is set to 17 - "Talk Around Direct" ID_TALKAROUNDDIRECT = "val17".
        /// Or any "Smart Key Fob Buttons - Fob Button Operation Feature Conventional Field" is set to 1 - "Talk Around Direct" ID_TALKAROUNDDIRECT = "val1".
        /// Or any "Control Head Side Buttons - Control Head Side Button Function Feature Conventional" is set to 11 - "Talk Around Direct" ID_TALKAROUNDDIRECT = "val11".
        /// Or any "Portable Conventional Selected Menu Items - Display Menu Conventional Selected Menu Items" is set to 8 - "Dir" ,"Direct" ,"val8"/" val8/Direct(dir)".
        /// 
        /// "Scan" is invalid when the "Switch Conventional Switches Position 1, 2, 3 or 5" is set to 6 - "Scan On/Off" ID_SCAN_1 = "val6".
        /// Or the "Portable Buttons - Portable Button Conventional Feature" is set to 20 - "Scan On/Off" ID_SCAN_1 = "val20".
        /// Or the "Portable Buttons - Portable Button Trunking Feature" is set to 18 - "Scan On/Off" ID_SCAN_1 = "val18".
        /// Or the "Smart Key Fob Buttons - Fob Button Operation Feature Conventional Field" is set to 4 - "Scan On/Off" ID_SCAN_1 = "val4".
        /// Or the "Smart Key Fob Buttons - Fob Button Operation Feature Trunking Feature" is set to 4 - "Scan On/Off" ID_SCAN_1 = "val4".
        /// Or the "Control Head Side Buttons - Control Head Side Button Function Feature Conventional Field" is set to 14 - "Scan On/Off" ID_SCAN_1 = "val14".
        /// Or the "Control Head Side Buttons - Control Head Side Button Function Feature Trunking Field" is set to 14 - "Scan On/Off" ID_SCAN_1 = "val14".
        /// or the "Portable Conventional Selected Menu Items - Display Menu Conventional Selected Menu Items" is set to 12  - "Scan" ID_SCAN = "val12".
        /// Or the "PortableTrunking Selected Menu Items - Display Menu Trunking Selected Menu Items" is set to 12 - "Scan" ID_SCAN = "val12".
        /// "Zone Select" is valid when the "Switch Conventional Switches Position 3" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Trunking Switches Position 3" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Trunking Switches Position 4" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Conventional Switches Position 5" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Trunking Switches Position 5" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// otherwise, "Zone Select" is invalid.
        /// "Channel Select" is valid when the "Switch Conventional Switches Position 3" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Trunking Switches Position 3" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Trunking Switches Position 4" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Conventional Switches Position 5" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Trunking Switches Position 5" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// otherwise, "Channel Select" is invalid.
        /// "TX Interference Buttons Disabled" is always invalid.
        /// "Clean TX Select" is always invalid.
        /// "Secure TX Select," is always invalid.
        /// "TX Interference Inhibit" is always invalid.
        /// "Scanlist Select Pgm" is invalid when "Portable Conventional Selected Menu Items" "Display Menu Conventional Selected Menu Items" is set to 11 - "Scanlist Selection/Programming" ID_SCNL = "val11".
        /// this constraint is for both portable/Trk.
        /// </summary> 
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [HostNode("Valid_ItemValue", "SwitchConventionalSwitchesPosition4_A21530")]
        public static bool ConSwitchesCnvPos4(INode self, string value)
        {
            IRecord switchesRecord = self.GetIntraTopSetRecord("PortableControl");
            // Record 0 of the Switches set supplies every switch field read here.
            IRecord switchesRecordInstance = switchesRecord.GetRecSetFromSelf("Switches")[0] as IRecord;

            IListField sds_CnvPos1 = switchesRecordInstance.GetField("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            IListField sds_CnvPos2 = switchesRecordInstance.GetField("SwitchConventionalSwitchesPosition2_A7735") as IListField;
            IListField sds_CnvPos3 = switchesRecordInstance.GetField("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            IListField sds_CnvPos5 = switchesRecordInstance.GetField("SwitchConventionalSwitchesPosition5_A21531") as IListField;

            // The trunking toggle fields are needed for the all-five agreement checks below.
            IListField sds_TrkPos3 = switchesRecordInstance.GetField("SwitchTrunkingSwitchesPosition3_A9468") as IListField;
            IListField sds_TrkPos4 = switchesRecordInstance.GetField("SwitchTrunkingSwitchesPosition4_A21534") as IListField;
            IListField sds_TrkPos5 = switchesRecordInstance.GetField("SwitchTrunkingSwitchesPosition5_A21535") as IListField;

            IRecSet portableButtons = switchesRecord.GetRecSetFromSelf("PortableButton");
            IRecSet smartKeyFobButtons = switchesRecord.GetRecSetFromSelf("SmartKeyFobButtons");
            IRecSet accessoryButtons = switchesRecord.GetRecSetFromSelf("AccessoryButtons");
            IRecSet portableConvSelectedMenuItems = switchesRecord.GetRecSetFromSelf("PortableConvSelectedMenuItems");
            IRecSet portableTrunkingSelectedMenuItems = switchesRecord.GetRecSetFromSelf("PortableTrunkingSelectedMenuItems");

            bool valid = true;

            // Talk Around Direct is checked against Positions 1, 2, 3 and 5, then against the
            // buttons, accessories, fobs and the Dir menu item.
            if (value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_TALKAROUNDDIRECT.Key)
            {
                valid = !(sds_CnvPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TALKAROUNDDIRECT.Key
                    || sds_CnvPos2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_TALKAROUNDDIRECT.Key
                    || sds_CnvPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_TALKAROUNDDIRECT.Key
                    || sds_CnvPos5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_TALKAROUNDDIRECT.Key);

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos4115800401);
                }

                if (valid && portableButtons != null)
                {
                    foreach (IRecord portableButtonRecord in portableButtons)
                    {
                        IListField featureInd = portableButtonRecord.GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                        if (featureInd.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_TALKAROUNDDIRECT.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos4115800402);
                            break;
                        }
                    }
                }

                if (valid && accessoryButtons != null)
                {
                    foreach (IRecord accessoryButtonRecord in accessoryButtons)
                    {
                        IListField featureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField;
                        if (featureInd.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_TALKAROUNDDIRECT.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos4115800403);
                            break;
                        }
                    }
                }

                if (valid && smartKeyFobButtons != null)
                {
                    foreach (IRecord smartKeyFobButtonRecord in smartKeyFobButtons)
                    {
                        IListField featureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobConventionalFeature_A41574") as IListField;
                        if (featureInd.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_TALKAROUNDDIRECT.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos4115800404);
                            break;
                        }
                    }
                }

                if (valid && portableConvSelectedMenuItems != null && portableConvSelectedMenuItems.TotalNum != 0)
                {
                    foreach (IRecord record in portableConvSelectedMenuItems)
                    {
                        IListField cnvSelectedMenuFlag = record.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                        if (cnvSelectedMenuFlag.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_DIR.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos4115800405);
                            break;
                        }
                    }
                }
            }
            else if (value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_SCAN_1.Key)
            {
                valid = !(sds_CnvPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SCAN_1.Key
                    || sds_CnvPos2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_SCAN_1.Key
                    || sds_CnvPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_SCAN_1.Key
                    || sds_CnvPos5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_SCAN_1.Key);

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos4115800406);
                }

                if (valid)
                {
                    if (portableConvSelectedMenuItems != null && portableConvSelectedMenuItems.TotalNum != 0)
                    {
                        foreach (IRecord record in portableConvSelectedMenuItems)
                        {
                            IListField cnvSelectedMenuFlag = record.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                            if (cnvSelectedMenuFlag.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_SCAN.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos4115800407);
                                break;
                            }
                        }
                    }

                    if (valid && portableTrunkingSelectedMenuItems != null && portableTrunkingSelectedMenuItems.TotalNum != 0)
                    {
                        foreach (IRecord record in portableTrunkingSelectedMenuItems)
                        {
                            IListField trkSelectedMenuFlag = record.GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                            if (trkSelectedMenuFlag.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_SCAN.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos4115800407);
                                break;
                            }
                        }
                    }
                }

                if (valid && portableButtons != null)
                {
                    foreach (IRecord portableButtonRecord in portableButtons)
                    {
                        IListField featureInd = portableButtonRecord.GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                        if (featureInd.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_SCAN_1.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos4115800408);
                            break;
                        }
                    }

                    if (valid)
                    {
                        foreach (IRecord portableButtonRecord in portableButtons)
                        {
                            IListField featureInd = portableButtonRecord.GetField("BtnTrunkingPortableButtonFeature_A19546") as IListField;
                            if (featureInd.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_SCAN_1.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos4115800408);
                                break;
                            }
                        }
                    }
                }

                if (valid && smartKeyFobButtons != null)
                {
                    foreach (IRecord smartKeyFobButtonRecord in smartKeyFobButtons)
                    {
                        IListField featureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobConventionalFeature_A41574") as IListField;
                        if (featureInd.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_SCAN_1.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos4115800409);
                            break;
                        }
                    }

                    if (valid)
                    {
                        foreach (IRecord smartKeyFobButtonRecord in smartKeyFobButtons)
                        {
                            IListField featureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobTrunkingFeature_A41575") as IListField;
                            if (featureInd.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_SCAN_1.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos4115800409);
                                break;
                            }
                        }
                    }
                }

                if (valid && accessoryButtons != null)
                {
                    foreach (IRecord accessoryButtonRecord in accessoryButtons)
                    {
                        IListField featureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField;
                        if (featureInd.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_SCAN_1.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos4115800410);
                            break;
                        }
                    }

                    if (valid)
                    {
                        foreach (IRecord accessoryButtonRecord in accessoryButtons)
                        {
                            IListField featureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlTrunkingFeature_A19742") as IListField;
                            if (featureInd.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_SCAN_1.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos4115800410);
                                break;
                            }
                        }
                    }
                }
            }

            else if (value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_ZONESELECT.Key)
            {
                valid = sds_TrkPos4.Value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_ZONESELECT.Key
                    && sds_CnvPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key
                    && sds_TrkPos3.Value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_ZONESELECT.Key
                    && sds_CnvPos5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_ZONESELECT.Key
                    && sds_TrkPos5.Value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_ZONESELECT.Key;

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos4115800411);
                }
            }

            else if (value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_CHANNELSELECT.Key)
            {
                valid = sds_TrkPos4.Value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_CHANNELSELECT.Key
                    && sds_CnvPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_CHANNELSELECT.Key
                    && sds_TrkPos3.Value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_CHANNELSELECT.Key
                    && sds_CnvPos5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_CHANNELSELECT.Key
                    && sds_TrkPos5.Value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_CHANNELSELECT.Key;

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos4115800412);
                }
            }

            else if (value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_TXINHIBITDISABLED.Key)
            {
                valid = false;
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos4115800413);
                }
            }

            else if (value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_CLEARTXSELECT.Key)
            {
                valid = false;
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos4115800414);
                }
            }
            else if (value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_TXINHIBIT.Key)
            {
                valid = false;
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos4115800415);
                }
            }

            else if (value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_SECURETXSELECT.Key)
            {
                valid = false;
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos4115800416);
                }
            }

            else if (value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_SCANLISTPRGM.Key)
            {
                if (portableConvSelectedMenuItems != null && portableConvSelectedMenuItems.TotalNum != 0)
                {
                    foreach (IRecord record in portableConvSelectedMenuItems)
                    {
                        IListField cnvSelectedMenuFlag = record.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                        if (cnvSelectedMenuFlag.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_SCNL.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos4115800417);
                            break;
                        }
                    }
                }
            }

            // Values that no branch matches stay valid.
            return valid;
        }

        /// <summary>
        /// cfgSwitchTblCnvPos5 - "Switch Conventional Switches Position 5"->"Valid_ItemValue"->"ConSwitchesCnvPos5" constraint class.
        /// this constraint is to determine the validity of the Switch Conventional Switches Position 5.
        /// 
        /// "Talk around Direct" is invalid when "Switch Conventional Switches Position 1", "Switch Conventional Switches Position 2", "Switch Conventional Switches Position 3"
        /// or "Switch Conventional Switches Position 4" is 7 - "Talk Around Direct" ID_TALKAROUNDDIRECT = "val7".
        /// Or any "Portable Buttons - Portable Button Conventional Feature" is set to 17 - "Talk Around Direct" ID_TALKAROUNDDIRECT = "val17".
        /// Or any "Smart Key Fob Buttons - Fob Button Operation Feature Conventional Field" is set to 1 - "Talk Around Direct" ID_TALKAROUNDDIRECT = "val1".
        /// Or any "Control Head Side Buttons - Control Head Side Button Function Feature Conventional" is set to 11 - "Talk Around Direct" ID_TALKAROUNDDIRECT = "val11".
        /// Or any "Portable Conventional Selected Menu Items - Display Menu Conventional Selected Menu Items" is set to 8 - "Dir" ,"Direct" ,"val8".
        /// 
        /// "Scan" is invalid when the "Switch Conventional Switches Position 1, 2, 3 or 4" is set to 6 - "Scan On/Off" ID_SCAN_1 = "val6".
        /// Or the "Portable Buttons - Portable Button Conventional Feature" is set to 20 - "Scan On/Off" ID_SCAN_1 = "val20".
        /// Or the "Portable Buttons - Portable Button Trunking Feature" is set to 18 - "Scan On/Off" ID_SCAN_1 = "val18".
        /// Or the "Smart Key Fob Buttons - Fob Button Operation Feature Conventional Field" is set to 4 - "Scan On/Off" ID_SCAN_1 = "val4".
        /// Or the "Smart Key Fob Buttons - Fob Button Operation Feature Trunking Feature" is set to 4 - "Scan On/Off" ID_SCAN_1 = "val4".
        /// Or the "Control Head Side Buttons - Control Head Side Button Function Feature Conventional Field" is set to 14 - "Scan On/Off" ID_SCAN_1 = "val14".
        /// Or the "Control Head Side Buttons - Control Head Side Button Function Feature Trunking Field" is set to 14 - "Scan On/Off" ID_SCAN_1 = "val14".
        /// Or the "Portable Conventional Selected Menu Items - Display Menu Conventional Selected Menu Items" is set to 12  - "Scan" ID_SCAN = "val12".
        /// Or the "PortableTrunking Selected Menu Items - Display Menu Trunking Selected Menu Items" is set to 12 - "Scan" ID_SCAN = "val12".
        /// "Zone Select" is valid when the "Switch Conventional Switches Position 3" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Trunking Switches Position 3" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Trunking Switches Position 4" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Conventional Switches Position 4" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Trunking Switches Position 5" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// otherwise, "Zone Select" is invalid.
        /// "Channel Select" is valid when the "Switch Conventional Switches Position 3" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Trunking Switches Position 3" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Trunking Switches Position 4" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Conventional Switches Position 4" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Trunking Switches Position 5" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// otherwise, "Channel Select" is invalid.
        /// "TX Interference Buttons Disabled" is always invalid.
        /// "Clean TX Select" is always invalid.
        /// "Secure TX Select," is always invalid.
        /// "TX Interference Inhibit" is always invalid.
        /// "Scanlist Select Pgm" is invalid when "Portable Conventional Selected Menu Items" "Display Menu Conventional Selected Menu Items" is set to 11 - "Scanlist Selection/Programming" ID_SCNL = "val11".
        /// this constraint is for both portable/Trk.
        /// </summary>      
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [HostNode("Valid_ItemValue", "SwitchConventionalSwitchesPosition5_A21531")]
        public static bool ConSwitchesCnvPos5(INode self, string value)
        {
            IRecord switchesRecord = self.GetIntraTopSetRecord("PortableControl");
            // Record 0 of the Switches set supplies every switch field read here.
            IRecord switchesRecordInstance = switchesRecord.GetRecSetFromSelf("Switches")[0] as IRecord;

            IListField sds_CnvPos1 = switchesRecordInstance.GetField("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            IListField sds_CnvPos2 = switchesRecordInstance.GetField("SwitchConventionalSwitchesPosition2_A7735") as IListField;
            IListField sds_CnvPos3 = switchesRecordInstance.GetField("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            IListField sds_CnvPos4 = switchesRecordInstance.GetField("SwitchConventionalSwitchesPosition4_A21530") as IListField;

            IListField sds_TrkPos3 = switchesRecordInstance.GetField("SwitchTrunkingSwitchesPosition3_A9468") as IListField;
            IListField sds_TrkPos4 = switchesRecordInstance.GetField("SwitchTrunkingSwitchesPosition4_A21534") as IListField;
            IListField sds_TrkPos5 = switchesRecordInstance.GetField("SwitchTrunkingSwitchesPosition5_A21535") as IListField;

            IRecSet portableButtons = switchesRecord.GetRecSetFromSelf("PortableButton");
            IRecSet smartKeyFobButtons = switchesRecord.GetRecSetFromSelf("SmartKeyFobButtons");
            IRecSet accessoryButtons = switchesRecord.GetRecSetFromSelf("AccessoryButtons");
            IRecSet portableConvSelectedMenuItems = switchesRecord.GetRecSetFromSelf("PortableConvSelectedMenuItems");
            IRecSet portableTrunkingSelectedMenuItems = switchesRecord.GetRecSetFromSelf("PortableTrunkingSelectedMenuItems");

            bool valid = true;

            // Talk Around Direct is checked against Positions 1 to 4, then against the buttons,
            // accessories, fobs and the Dir menu item.
            if (value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_TALKAROUNDDIRECT.Key)
            {
                valid = !(sds_CnvPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TALKAROUNDDIRECT.Key
                    || sds_CnvPos2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_TALKAROUNDDIRECT.Key
                    || sds_CnvPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_TALKAROUNDDIRECT.Key
                    || sds_CnvPos4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_TALKAROUNDDIRECT.Key);

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos5115800501);
                }

                if (valid && portableButtons != null)
                {
                    foreach (IRecord portableButtonRecord in portableButtons)
                    {
                        IListField featureInd = portableButtonRecord.GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                        if (featureInd.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_TALKAROUNDDIRECT.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos5115800502);
                            break;
                        }
                    }
                }

                if (valid && accessoryButtons != null)
                {
                    foreach (IRecord accessoryButtonRecord in accessoryButtons)
                    {
                        IListField featureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField;
                        if (featureInd.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_TALKAROUNDDIRECT.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos5115800503);
                            break;
                        }
                    }
                }

                if (valid && smartKeyFobButtons != null)
                {
                    foreach (IRecord smartKeyFobButtonRecord in smartKeyFobButtons)
                    {
                        IListField featureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobConventionalFeature_A41574") as IListField;
                        if (featureInd.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_TALKAROUNDDIRECT.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos5115800504);
                            break;
                        }
                    }
                }

                if (valid && portableConvSelectedMenuItems != null && portableConvSelectedMenuItems.TotalNum != 0)
                {
                    foreach (IRecord record in portableConvSelectedMenuItems)
                    {
                        IListField cnvSelectedMenuFlag = record.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                        if (cnvSelectedMenuFlag.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_DIR.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos5115800505);
                            break;
                        }
                    }
                }
            }

            else if (value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_SCAN_1.Key)
            {
                valid = !(sds_CnvPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SCAN_1.Key
                    || sds_CnvPos2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_SCAN_1.Key
                    || sds_CnvPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_SCAN_1.Key
                    || sds_CnvPos4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_SCAN_1.Key);

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos5115800506);
                }

                if (valid)
                {
                    if (portableConvSelectedMenuItems != null && portableConvSelectedMenuItems.TotalNum != 0)
                    {
                        foreach (IRecord record in portableConvSelectedMenuItems)
                        {
                            IListField cnvSelectedMenuFlag = record.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                            if (cnvSelectedMenuFlag.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_SCAN.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos5115800507);
                                break;
                            }
                        }
                    }

                    if (valid && portableTrunkingSelectedMenuItems != null && portableTrunkingSelectedMenuItems.TotalNum != 0)
                    {
                        foreach (IRecord record in portableTrunkingSelectedMenuItems)
                        {
                            IListField trkSelectedMenuFlag = record.GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                            if (trkSelectedMenuFlag.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_SCAN.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos5115800507);
                                break;
                            }
                        }
                    }
                }

                if (valid && portableButtons != null)
                {
                    foreach (IRecord portableButtonRecord in portableButtons)
                    {
                        IListField featureInd = portableButtonRecord.GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                        if (featureInd.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_SCAN_1.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos5115800508);
                            break;
                        }
                    }

                    if (valid)
                    {
                        foreach (IRecord portableButtonRecord in portableButtons)
                        {
                            IListField featureInd = portableButtonRecord.GetField("BtnTrunkingPortableButtonFeature_A19546") as IListField;
                            if (featureInd.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_SCAN_1.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos5115800508);
                                break;
                            }
                        }
                    }
                }

                if (valid && smartKeyFobButtons != null)
                {
                    foreach (IRecord smartKeyFobButtonRecord in smartKeyFobButtons)
                    {
                        IListField featureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobConventionalFeature_A41574") as IListField;
                        if (featureInd.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_SCAN_1.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos5115800509);
                            break;
                        }
                    }

                    if (valid)
                    {
                        foreach (IRecord smartKeyFobButtonRecord in smartKeyFobButtons)
                        {
                            IListField featureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobTrunkingFeature_A41575") as IListField;
                            if (featureInd.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_SCAN_1.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos5115800509);
                                break;
                            }
                        }
                    }
                }

                if (valid && accessoryButtons != null)
                {
                    foreach (IRecord accessoryButtonRecord in accessoryButtons)
                    {
                        IListField featureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField;
                        if (featureInd.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_SCAN_1.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos5115800510);
                            break;
                        }
                    }

                    if (valid)
                    {
                        foreach (IRecord accessoryButtonRecord in accessoryButtons)
                        {
                            IListField featureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlTrunkingFeature_A19742") as IListField;
                            if (featureInd.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_SCAN_1.Key)
                            {
                                valid = false;
                                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos5115800510);
                                break;
                            }
                        }
                    }
                }
            }

            else if (value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_ZONESELECT.Key)
            {
                valid = sds_TrkPos5.Value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_ZONESELECT.Key
                    && sds_CnvPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key
                    && sds_TrkPos3.Value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_ZONESELECT.Key
                    && sds_CnvPos4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_ZONESELECT.Key
                    && sds_TrkPos4.Value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_ZONESELECT.Key;

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos5115800511);
                }
            }

            else if (value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_CHANNELSELECT.Key)
            {
                // The agreement check covers Trunking Position 5, Conventional Positions 3 and 4,
                // and Trunking Positions 3 and 4.
                valid = sds_TrkPos5.Value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_CHANNELSELECT.Key
                    && sds_CnvPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_CHANNELSELECT.Key
                    && sds_TrkPos3.Value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_CHANNELSELECT.Key
                    && sds_CnvPos4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_CHANNELSELECT.Key
                    && sds_TrkPos4.Value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_CHANNELSELECT.Key;

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos5115800512);
                }
            }

            else if (value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_TXINHIBITDISABLED.Key)
            {
                valid = false;
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos5115800513);
                }
            }

            else if (value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_CLEARTXSELECT.Key)
            {
                valid = false;
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos5115800514);
                }
            }

            else if (value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_TXINHIBIT.Key)
            {
                valid = false;
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos5115800515);
                }
            }

            else if (value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_SECURETXSELECT.Key)
            {
                valid = false;
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos5115800516);
                }
            }

            else if (value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_SCANLISTPRGM.Key)
            {
                if (portableConvSelectedMenuItems != null && portableConvSelectedMenuItems.TotalNum != 0)
                {
                    foreach (IRecord record in portableConvSelectedMenuItems)
                    {
                        IListField cnvSelectedMenuFlag = record.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                        if (cnvSelectedMenuFlag.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_SCNL.Key)
                        {
                            valid = false;
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblCnvPos5115800517);
                            break;
                        }
                    }
                }
            }

            // Values that no branch matches stay valid.
            return valid;
        }

        /// <summary>
        /// cfgSwitchTblTrkPos1 - "Switch Trunking Switches Position 1"->"Valid_ItemValue"->"ConSwitchesTrkPos1" constraint class.
        /// this constraint is to determine the validity of the Switch Trunking Switches Position 1.
        /// 
        /// "Scan" is invalid when the "Switch Trunking Switches Position 2, 3, 4 or 5" is set to 6 - "Scan On/Off" ID_SCAN_1 = "val6".
        /// or the "Portable Buttons - Portable Button Conventional Feature" is set to 20 - "Scan On/Off" ID_SCAN_1 = "val20".
        /// or the "Portable Buttons - Portable Button Trunking Feature" is set to 18 - "Scan On/Off" ID_SCAN_1 = "val18".
        /// or the "Smart Key Fob Buttons - Fob Button Operation Feature Conventional Field" is set to 4 -"Scan On/Off" ID_SCAN_1 = "val4".
        /// or the "Smart Key Fob Buttons - Fob Button Operation Feature Trunking Feature" is set to 4 -  "Scan On/Off" ID_SCAN_1 = "val4".
        /// or the "Control Head Side Buttons - Control Head Side Button Function Feature Conventional Field" is set to 14 - "Scan On/Off" ID_SCAN_1 = "val14".
        /// or the "Control Head Side Buttons - Control Head Side Button Function Feature Trunking Field" is set to 14 - "Scan On/Off" ID_SCAN_1 = "val14".
        /// or the "Portable Conventional Selected Menu Items - Display Menu Conventional Selected Menu Items" is set to 12 - "Scan" ID_SCAN = "val12".
        /// or the "PortableTrunking Selected Menu Items - Display Menu Trunking Selected Menu Items" is set to 12 - "Scan" ID_SCAN = "val12".
        /// "Zone Select" is valid when the "Switch Conventional Switches Position 1" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Conventional Switches Position 2" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Trunking Switches Position 2" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// otherwise, "Zone Select" is invalid.
        /// "Channel Select" is valid when the "Switch Conventional Switches Position 1" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Conventional Switches Position 2" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Trunking Switches Position 2" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// otherwise, "Channel Select" is invalid.
        /// "TX Interference Inhibit" is valid when the "Switch Conventional Switches Position 1" is set to "TX Interference Inhibit" ID_TXINHIBIT.
        /// and the "Switch Conventional Switches Position 2" is set to "TX Interference Buttons Disabled" ID_TXINHIBITDISABLED.
        /// and the "Switch Trunking Switches Position 2" is set to "TX Interference Buttons Disabled" ID_TXINHIBITDISABLED.
        /// and no selected menu item is "TXIn" ID_TXIN.
        /// otherwise, "TX Interference Inhibit" is invalid.
        /// "Secure TX Select" is valid when the "Switch Conventional Switches Position 1" is set to "Secure TX Select" ID_SECURETXSELECT.
        /// and the "Switch Conventional Switches Position 2" is set to "Clear TX Select" ID_CLEARTXSELECT.
        /// and the "Switch Trunking Switches Position 2" is set to "Clear TX Select" ID_CLEARTXSELECT.
        /// otherwise, "Secure TX Select" is invalid.
        /// "TX Interference Buttons Disabled" is always invalid.
        /// "Clear TX Select" is always invalid.
        /// "Scanlist Select Pgm" is invalid when "PortableTrunking Selected Menu Items - Display Menu Trunking Selected Menu Items" is set to "Scanlist Selection/Programming" ID_SCNL.
        /// </summary>  
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [HostNode("Valid_ItemValue", "SwitchTrunkingSwitchesPosition1_A9466")]
        public static bool ConSwitchesTrkPos1(INode self, string value)
        {
            bool valid = true;

            // The sibling switch fields are read from the same record as the field being
            // validated.
            IListField sds_TrkPos2 = self.GetSibling("SwitchTrunkingSwitchesPosition2_A9467") as IListField;
            IListField sds_TrkPos3 = self.GetSibling("SwitchTrunkingSwitchesPosition3_A9468") as IListField;
            IListField sds_TrkPos4 = self.GetSibling("SwitchTrunkingSwitchesPosition4_A21534") as IListField;
            IListField sds_TrkPos5 = self.GetSibling("SwitchTrunkingSwitchesPosition5_A21535") as IListField;
            IListField sds_CnvPos1 = self.GetSibling("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            IListField sds_CnvPos2 = self.GetSibling("SwitchConventionalSwitchesPosition2_A7735") as IListField;
            // The owner of the button and menu sets is reached three levels above this node. If
            // that ancestor is not a record, the value is rejected.
            IRecord switchesRecordInstance = self.Parent.Parent.Parent as IRecord;
            if (switchesRecordInstance == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800701);
                return false;
            }
            // Unlike the conventional validators, a missing set here makes the value invalid with
            // a structural error code, and no value check is done.
            IRecSet portableConvSelectedMenuItems = switchesRecordInstance.GetRecSetFromSelf("PortableConvSelectedMenuItems");
            if (portableConvSelectedMenuItems == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800702);
                return false;
            }

            IRecSet portableTrunkingSelectedMenuItems = switchesRecordInstance.GetRecSetFromSelf("PortableTrunkingSelectedMenuItems");
            if (portableTrunkingSelectedMenuItems == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800702);
                return false;
            }
            IRecSet portableButtons = switchesRecordInstance.GetRecSetFromSelf("PortableButton");
            if (portableButtons == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800702);
                return false;
            }
            IRecSet smartKeyFobButtons = switchesRecordInstance.GetRecSetFromSelf("SmartKeyFobButtons");
            if (smartKeyFobButtons == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800702);
                return false;
            }
            IRecSet accessoryButtons = switchesRecordInstance.GetRecSetFromSelf("AccessoryButtons");
            if (accessoryButtons == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800702);
                return false;
            }
            // Scan on Trunking Position 1 conflicts with Scan on Trunking Positions 2 to 5. The
            // conventional positions are not part of this check.
            if (value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_SCAN_1.Key)
            {
                valid = !(sds_TrkPos2.Value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_SCAN_1.Key
                    || sds_TrkPos3.Value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_SCAN_1.Key
                    || sds_TrkPos4.Value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_SCAN_1.Key
                    || sds_TrkPos5.Value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_SCAN_1.Key);

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800722);
                }

                // Both menu sets are scanned. An empty set simply yields no match.
                if (valid && portableConvSelectedMenuItems != null && portableTrunkingSelectedMenuItems != null)
                {
                    // The conventional menu loop and the trunking menu loop run one after the
                    // other, with no check of valid between them. When both menus contain Scan,
                    // two errors are sent.
                    foreach (IRecord record in portableConvSelectedMenuItems)
                    {
                        IListField cnvSelectedMenuFlag = record.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                        if (cnvSelectedMenuFlag.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_SCAN.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800703);
                            valid = false;
                            break;
                        }
                    }
                    foreach (IRecord record in portableTrunkingSelectedMenuItems)
                    {
                        IListField trkSelectedMenuFlag = record.GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                        if (trkSelectedMenuFlag.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_SCAN.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800704);
                            valid = false;
                            break;
                        }
                    }
                }
                // From here on, each record's conventional and trunking feature fields are checked
                // together in one pass. Each field has its own error code, and the pass stops at
                // the first hit.
                if (valid)
                {
                    foreach (IRecord portableButtonRecord in portableButtons)
                    {
                        IListField featureInd = portableButtonRecord.GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                        if (featureInd.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800705);
                            valid = false;
                            break;
                        }
                        IListField trunkingFeatureInd = portableButtonRecord.GetField("BtnTrunkingPortableButtonFeature_A19546") as IListField;
                        if (trunkingFeatureInd.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800706);
                            valid = false;
                            break;
                        }
                    }
                }
                if (valid)
                {
                    foreach (IRecord smartKeyFobButtonRecord in smartKeyFobButtons)
                    {
                        IListField featureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobConventionalFeature_A41574") as IListField;
                        if (featureInd.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800707);
                            valid = false;
                            break;
                        }
                        IListField trunkingFeatureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobTrunkingFeature_A41575") as IListField;
                        if (trunkingFeatureInd.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800708);
                            valid = false;
                            break;
                        }
                    }
                }
                if (valid)
                {
                    foreach (IRecord accessoryButtonRecord in accessoryButtons)
                    {
                        IListField featureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField;
                        if (featureInd.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800709);
                            valid = false;
                            break;
                        }
                        IListField trunkingFeatureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlTrunkingFeature_A19742") as IListField;
                        if (trunkingFeatureInd.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800710);
                            valid = false;
                            break;
                        }
                    }
                }
            }
            else if (value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_ZONESELECT.Key)
            {
                valid = (sds_CnvPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_ZONESELECT.Key
                    && sds_CnvPos2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_ZONESELECT.Key
                    && sds_TrkPos2.Value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_ZONESELECT.Key);

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800711);
                }
            }
            else if (value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_CHANNELSELECT.Key)
            {
                valid = (sds_CnvPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_CHANNELSELECT.Key
                    && sds_CnvPos2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_CHANNELSELECT.Key
                    && sds_TrkPos2.Value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_CHANNELSELECT.Key);

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800712);
                }
            }
            else if (value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_SECURETXSELECT.Key)
            {
                valid = (sds_CnvPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SECURETXSELECT.Key
                    && sds_CnvPos2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_CLEARTXSELECT.Key
                    && sds_TrkPos2.Value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_CLEARTXSELECT.Key);

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800713);
                }
            }
            else if (value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_TXINHIBIT.Key)
            {
                valid = (sds_CnvPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TXINHIBIT.Key
                    && sds_CnvPos2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_TXINHIBITDISABLED.Key
                    && sds_TrkPos2.Value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_TXINHIBITDISABLED.Key);

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800714);
                }
                // As with Scan, both menu sets are checked, and both loops can each report an
                // error.
                if (valid && portableConvSelectedMenuItems != null && portableTrunkingSelectedMenuItems != null)
                {
                    foreach (IRecord record in portableConvSelectedMenuItems)
                    {
                        IListField cnvSelectedMenuFlag = record.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                        if (cnvSelectedMenuFlag.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_TXIN.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800715);
                            valid = false;
                            break;
                        }
                    }
                    foreach (IRecord record in portableTrunkingSelectedMenuItems)
                    {
                        IListField trkSelectedMenuFlag = record.GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                        if (trkSelectedMenuFlag.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_TXIN.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800716);
                            valid = false;
                            break;
                        }
                    }
                }
            }
            else if (value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_TXINHIBITDISABLED.Key)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800717);
                valid = false;
            }
            else if (value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_CLEARTXSELECT.Key)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800718);
                valid = false;
            }
            else if (value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_SCANLISTPRGM.Key)
            {
                if (portableTrunkingSelectedMenuItems != null && portableTrunkingSelectedMenuItems.TotalNum != 0)
                {
                    foreach (IRecord record in portableTrunkingSelectedMenuItems)
                    {
                        IListField trkSelectedMenuFlag = record.GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                        if (trkSelectedMenuFlag.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_SCNL.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos1115800719);
                            valid = false;
                            break;
                        }
                    }
                }
            }
            // Values that no branch matches stay valid.
            return valid;
        }

        /// <summary>
        /// cfgSwitchTblTrkPos2 - "Switch Trunking Switches Position 2"->"Valid_ItemValue"->"ConSwitchesTrkPos2" constraint class.
        /// this constraint is to determine the validity of the Switch Trunking Switches Position 2.
        /// 
        /// "Scan" is invalid when the "Switch Trunking Switches Position 1, 3, 4 or 5" is set to 6 - "Scan On/Off" ID_SCAN_1 = "val6".
        /// or the "Portable Buttons - Portable Button Conventional Feature" is set to 20 - "Scan On/Off" ID_SCAN_1 = "val20".
        /// or the "Portable Buttons - Portable Button Trunking Feature" is set to 18 - "Scan On/Off" ID_SCAN_1 = "val18".
        /// or the "Smart Key Fob Buttons - Fob Button Operation Feature Conventional Field" is set to 4 -"Scan On/Off" ID_SCAN_1 = "val4".
        /// or the "Smart Key Fob Buttons - Fob Button Operation Feature Trunking Feature" is set to 4 -  "Scan On/Off" ID_SCAN_1 = "val4".
        /// or the "Control Head Side Buttons - Control Head Side Button Function Feature Conventional Field" is set to 14 - "Scan On/Off" ID_SCAN_1 = "val14".
        /// or the "Control Head Side Buttons - Control Head Side Button Function Feature Trunking Field" is set to 14 - "Scan On/Off" ID_SCAN_1 = "val14".
        /// or the "Portable Conventional Selected Menu Items - Display Menu Conventional Selected Menu Items" is set to 12 - "Scan" ID_SCAN = "val12".
        /// or the "PortableTrunking Selected Menu Items - Display Menu Trunking Selected Menu Items" is set to 12 - "Scan" ID_SCAN = "val12".
        /// "Zone Select" is valid when the "Switch Conventional Switches Position 1" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Conventional Switches Position 2" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Trunking Switches Position 1" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// otherwise, "Zone Select" is invalid.
        /// "Channel Select" is valid when the "Switch Conventional Switches Position 1" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Conventional Switches Position 2" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Trunking Switches Position 1" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// otherwise, "Channel Select" is invalid.
        /// "TX Interference Buttons Disabled" is valid when the "Switch Conventional Switches Position 1" is set to "TX Interference Inhibit" ID_TXINHIBIT.
        /// and the "Switch Conventional Switches Position 2" is set to "TX Interference Buttons Disabled" ID_TXINHIBITDISABLED.
        /// and the "Switch Trunking Switches Position 1" is set to "TX Interference Inhibit" ID_TXINHIBIT.
        /// otherwise, "TX Interference Buttons Disabled" is invalid.
        /// "Clear TX Select" is valid when the "Switch Conventional Switches Position 1" is set to "Secure TX Select" ID_SECURETXSELECT.
        /// and the "Switch Conventional Switches Position 2" is set to "Clear TX Select" ID_CLEARTXSELECT.
        /// and the "Switch Trunking Switches Position 1" is set to "Secure TX Select" ID_SECURETXSELECT.
        /// otherwise, "Clear TX Select" is invalid.
        /// "TX Interference Inhibit" is always invalid.
        /// "Secure TX Select" is always invalid.
        /// "Scanlist Select Pgm" is invalid when "PortableTrunking Selected Menu Items - Display Menu Trunking Selected Menu Items" is set to "Scanlist Selection/Programming" ID_SCNL.
        /// </summary>  
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [HostNode("Valid_ItemValue", "SwitchTrunkingSwitchesPosition2_A9467")]
        public static bool ConSwitchesTrkPos2(INode self, string value)
        {
            bool valid = true;

            IListField sds_TrkPos1 = self.GetSibling("SwitchTrunkingSwitchesPosition1_A9466") as IListField;
            IListField sds_TrkPos3 = self.GetSibling("SwitchTrunkingSwitchesPosition3_A9468") as IListField;
            IListField sds_TrkPos4 = self.GetSibling("SwitchTrunkingSwitchesPosition4_A21534") as IListField;
            IListField sds_TrkPos5 = self.GetSibling("SwitchTrunkingSwitchesPosition5_A21535") as IListField;
            IListField sds_CnvPos1 = self.GetSibling("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            IListField sds_CnvPos2 = self.GetSibling("SwitchConventionalSwitchesPosition2_A7735") as IListField;
            // The set owner three levels up must be a record, or the value is rejected.
            IRecord switchesRecordInstance = self.Parent.Parent.Parent as IRecord;
            if (switchesRecordInstance == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos2115800801);
                return false;
            }
            IRecSet portableConvSelectedMenuItems = switchesRecordInstance.GetRecSetFromSelf("PortableConvSelectedMenuItems");
            if (portableConvSelectedMenuItems == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos2115800802);
                return false;
            }

            IRecSet portableTrunkingSelectedMenuItems = switchesRecordInstance.GetRecSetFromSelf("PortableTrunkingSelectedMenuItems");
            if (portableTrunkingSelectedMenuItems == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos2115800802);
                return false;
            }
            IRecSet portableButtons = switchesRecordInstance.GetRecSetFromSelf("PortableButton");
            if (portableButtons == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos2115800802);
                return false;
            }
            IRecSet smartKeyFobButtons = switchesRecordInstance.GetRecSetFromSelf("SmartKeyFobButtons");
            if (smartKeyFobButtons == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos2115800802);
                return false;
            }
            IRecSet accessoryButtons = switchesRecordInstance.GetRecSetFromSelf("AccessoryButtons");
            if (accessoryButtons == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos2115800802);
                return false;
            }
            // Scan is checked against Trunking Positions 1, 3, 4 and 5.
            if (value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_SCAN_1.Key)
            {
                valid = !(sds_TrkPos1.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_SCAN_1.Key
                    || sds_TrkPos3.Value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_SCAN_1.Key
                    || sds_TrkPos4.Value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_SCAN_1.Key
                    || sds_TrkPos5.Value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_SCAN_1.Key);

                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos2115800821);
                }

                // Both menu sets are checked. Each menu loop can report its own error.
                if (valid && portableConvSelectedMenuItems != null && portableTrunkingSelectedMenuItems != null)
                {
                    foreach (IRecord record in portableConvSelectedMenuItems)
                    {
                        IListField cnvSelectedMenuFlag = record.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                        if (cnvSelectedMenuFlag.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_SCAN.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos2115800803);
                            valid = false;
                            break;
                        }
                    }
                    foreach (IRecord record in portableTrunkingSelectedMenuItems)
                    {
                        IListField trkSelectedMenuFlag = record.GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                        if (trkSelectedMenuFlag.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_SCAN.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos2115800804);
                            valid = false;
                            break;
                        }
                    }
                }
                // Here key fobs are checked before portable buttons. The order decides which error
                // the user sees first.
                if (valid)
                {
                    foreach (IRecord smartKeyFobButtonRecord in smartKeyFobButtons)
                    {
                        IListField featureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobConventionalFeature_A41574") as IListField;
                        if (featureInd.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos2115800805);
                            valid = false;
                            break;
                        }
                        IListField trunkingFeatureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobTrunkingFeature_A41575") as IListField;
                        if (trunkingFeatureInd.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos2115800806);
                            valid = false;
                            break;
                        }
                    }
                }
                if (valid)
                {
                    foreach (IRecord portableButtonRecord in portableButtons)
                    {
                        IListField featureInd = portableButtonRecord.GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                        if (featureInd.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos2115800807);
                            valid = false;
                            break;
                        }
                        IListField trunkingFeatureInd = portableButtonRecord.GetField("BtnTrunkingPortableButtonFeature_A19546") as IListField;
                        if (trunkingFeatureInd.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos2115800808);
                            valid = false;
                            break;
                        }
                    }
                }
                if (valid)
                {
                    foreach (IRecord accessoryButtonRecord in accessoryButtons)
                    {
                        IListField featureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField;
                        if (featureInd.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos2115800809);
                            valid = false;
                            break;
                        }
                        IListField trunkingFeatureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlTrunkingFeature_A19742") as IListField;
                        if (trunkingFeatureInd.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos2115800810);
                            valid = false;
                            break;
                        }
                    }
                }
            }
            else if (value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_ZONESELECT.Key)
            {
                valid = (sds_CnvPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_ZONESELECT.Key
                    && sds_CnvPos2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_ZONESELECT.Key
                    && sds_TrkPos1.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_ZONESELECT.Key);
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos2115800811);
                }
            }
            else if (value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_CHANNELSELECT.Key)
            {
                valid = (sds_CnvPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_CHANNELSELECT.Key
                    && sds_CnvPos2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_CHANNELSELECT.Key
                    && sds_TrkPos1.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_CHANNELSELECT.Key);
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos2115800812);
                }
            }
            else if (value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_TXINHIBITDISABLED.Key)
            {
                valid = (sds_CnvPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TXINHIBIT.Key
                    && sds_CnvPos2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_TXINHIBITDISABLED.Key
                    && sds_TrkPos1.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_TXINHIBIT.Key);
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos2115800813);
                }
            }
            else if (value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_CLEARTXSELECT.Key)
            {
                valid = (sds_CnvPos1.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SECURETXSELECT.Key
                    && sds_CnvPos2.Value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_CLEARTXSELECT.Key
                    && sds_TrkPos1.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_SECURETXSELECT.Key);
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos2115800814);
                }
            }
            else if (value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_TXINHIBIT.Key)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos2115800815);
                valid = false;
            }
            else if (value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_SECURETXSELECT.Key)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos2115800816);
                valid = false;
            }
            else if (value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_SCANLISTPRGM.Key)
            {
                if (portableTrunkingSelectedMenuItems != null && portableTrunkingSelectedMenuItems.TotalNum != 0)
                {
                    foreach (IRecord record in portableTrunkingSelectedMenuItems)
                    {
                        IListField trkSelectedMenuFlag = record.GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                        if (trkSelectedMenuFlag.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_SCNL.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos2115800817);
                            valid = false;
                            break;
                        }
                    }

                }

            }
            // Values that no branch matches stay valid.
            return valid;
        }

        /// <summary>
        /// cfgSwitchTblTrkPos3 - "Switch Trunking Switches Position 3"->"Valid_ItemValue"->"ConSwitchesTrkPos3" constraint class.
        /// this constraint is to determine the validity of the Switch Trunking Switches Position 3.
        /// 
        /// "Scan" is invalid when the "Switch Trunking Switches Position 1, 2, 4 or 5" is set to 6 - "Scan On/Off" ID_SCAN_1 = "val6".
        /// "Zone Select" is valid when the "Switch Conventional Switches Position 3" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Conventional Switches Position 4" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Trunking Switches Position 4" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Conventional Switches Position 5" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Trunking Switches Position 5" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// otherwise, "Zone Select" is invalid.
        /// "Channel Select" is valid when the "Switch Conventional Switches Position 3" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Conventional Switches Position 4" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Trunking Switches Position 4" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Conventional Switches Position 5" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Trunking Switches Position 5" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// otherwise, "Channel Select" is invalid.
        /// "TX Interference Inhibit" is always invalid.
        /// "Secure TX Select," is always invalid.
        /// "TX Interference Buttons Disabled" is always invalid.
        /// "Clean TX Select" is always invalid.
        /// "Scanlist Select Pgm" is invalid when "PortableTrunking Selected Menu Items - Display Menu Trunking Selected Menu Items" is set to "Scanlist Selection/Programming" ID_SCNL.
        /// </summary>         
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [HostNode("Valid_ItemValue", "SwitchTrunkingSwitchesPosition3_A9468")]
        public static bool ConSwitchesTrkPos3(INode self, string value)
        {
            bool valid = true;

            IListField sds_TrkPos1 = self.GetSibling("SwitchTrunkingSwitchesPosition1_A9466") as IListField;
            IListField sds_TrkPos2 = self.GetSibling("SwitchTrunkingSwitchesPosition2_A9467") as IListField;
            IListField sds_TrkPos4 = self.GetSibling("SwitchTrunkingSwitchesPosition4_A21534") as IListField;
            IListField sds_TrkPos5 = self.GetSibling("SwitchTrunkingSwitchesPosition5_A21535") as IListField;

            IListField sds_CnvPos1 = self.GetSibling("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            IListField sds_CnvPos2 = self.GetSibling("SwitchConventionalSwitchesPosition2_A7735") as IListField;
            IListField sds_CnvPos3 = self.GetSibling("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            IListField sds_CnvPos4 = self.GetSibling("SwitchConventionalSwitchesPosition4_A21530") as IListField;
            IListField sds_CnvPos5 = self.GetSibling("SwitchConventionalSwitchesPosition5_A21531") as IListField;
            // The set owner three levels up must be a record, and every set below must be present,
            // or the value is rejected.
            IRecord switchesRecordInstance = self.Parent.Parent.Parent as IRecord;
            if (switchesRecordInstance == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos3115800901);
                return false;
            }
            IRecSet portableConvSelectedMenuItems = switchesRecordInstance.GetRecSetFromSelf("PortableConvSelectedMenuItems");
            if (portableConvSelectedMenuItems == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos3115800902);
                return false;
            }

            IRecSet portableTrunkingSelectedMenuItems = switchesRecordInstance.GetRecSetFromSelf("PortableTrunkingSelectedMenuItems");
            if (portableTrunkingSelectedMenuItems == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos3115800902);
                return false;
            }
            IRecSet portableButtons = switchesRecordInstance.GetRecSetFromSelf("PortableButton");
            if (portableButtons == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos3115800902);
                return false;
            }
            IRecSet smartKeyFobButtons = switchesRecordInstance.GetRecSetFromSelf("SmartKeyFobButtons");
            if (smartKeyFobButtons == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos3115800902);
                return false;
            }
            IRecSet accessoryButtons = switchesRecordInstance.GetRecSetFromSelf("AccessoryButtons");
            if (accessoryButtons == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos3115800902);
                return false;
            }
            // Scan is checked against Trunking Positions 1, 2, 4 and 5, then the menus, then fobs,
            // buttons and accessories.
            if (value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_SCAN_1.Key)
            {
                valid = !(sds_TrkPos1.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_SCAN_1.Key
                    || sds_TrkPos2.Value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_SCAN_1.Key
                    || sds_TrkPos4.Value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_SCAN_1.Key
                    || sds_TrkPos5.Value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_SCAN_1.Key);
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos3115800903);
                }
                if (valid && portableConvSelectedMenuItems != null && portableTrunkingSelectedMenuItems != null)
                {
                    foreach (IRecord record in portableConvSelectedMenuItems)
                    {
                        IListField cnvSelectedMenuFlag = record.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                        if (cnvSelectedMenuFlag.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_SCAN.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos3115800904);
                            valid = false;
                            break;
                        }
                    }
                    foreach (IRecord record in portableTrunkingSelectedMenuItems)
                    {
                        IListField trkSelectedMenuFlag = record.GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                        if (trkSelectedMenuFlag.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_SCAN.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos3115800905);
                            valid = false;
                            break;
                        }
                    }
                }
                if (valid)
                {
                    foreach (IRecord smartKeyFobButtonRecord in smartKeyFobButtons)
                    {
                        IListField featureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobConventionalFeature_A41574") as IListField;
                        if (featureInd.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos3115800906);
                            valid = false;
                            break;
                        }
                        IListField trunkingFeatureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobTrunkingFeature_A41575") as IListField;
                        if (trunkingFeatureInd.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos3115800907);
                            valid = false;
                            break;
                        }
                    }
                }
                if (valid)
                {
                    foreach (IRecord portableButtonRecord in portableButtons)
                    {
                        IListField featureInd = portableButtonRecord.GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                        if (featureInd.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos3115800908);
                            valid = false;
                            break;
                        }
                        IListField trunkingFeatureInd = portableButtonRecord.GetField("BtnTrunkingPortableButtonFeature_A19546") as IListField;
                        if (trunkingFeatureInd.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos3115800909);
                            valid = false;
                            break;
                        }
                    }
                }
                if (valid)
                {
                    foreach (IRecord accessoryButtonRecord in accessoryButtons)
                    {
                        IListField featureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField;
                        if (featureInd.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos3115800910);
                            valid = false;
                            break;
                        }
                        IListField trunkingFeatureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlTrunkingFeature_A19742") as IListField;
                        if (trunkingFeatureInd.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos3115800911);
                            valid = false;
                            break;
                        }
                    }
                }
            }
            else if (value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_ZONESELECT.Key)
            {
                valid = (sds_CnvPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key
                    && sds_CnvPos4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_ZONESELECT.Key
                    && sds_TrkPos4.Value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_ZONESELECT.Key
                    && sds_CnvPos5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_ZONESELECT.Key
                    && sds_TrkPos5.Value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_ZONESELECT.Key);
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos3115800912);
                }
            }
            else if (value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_CHANNELSELECT.Key)
            {
                valid = (sds_CnvPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_CHANNELSELECT.Key
                    && sds_CnvPos4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_CHANNELSELECT.Key
                    && sds_TrkPos4.Value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_CHANNELSELECT.Key
                    && sds_CnvPos5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_CHANNELSELECT.Key
                    && sds_TrkPos5.Value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_CHANNELSELECT.Key);
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos3115800913);
                }
            }
            else if (value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_TXINHIBIT.Key)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos3115800914);
                valid = false;
            }
            else if (value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_SECURETXSELECT.Key)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos3115800915);
                valid = false;
            }
            else if (value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_TXINHIBITDISABLED.Key)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos3115800916);
                valid = false;
            }
            else if (value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_CLEARTXSELECT.Key)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos3115800917);
                valid = false;
            }
            else if (value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_SCANLISTPRGM.Key)
            {
                if (portableTrunkingSelectedMenuItems != null && portableTrunkingSelectedMenuItems.TotalNum != 0)
                {
                    foreach (IRecord record in portableTrunkingSelectedMenuItems)
                    {
                        IListField trkSelectedMenuFlag = record.GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                        if (trkSelectedMenuFlag.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_SCNL.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos3115800918);
                            valid = false;
                            break;
                        }
                    }
                }
            }
            // Values that no branch matches stay valid.
            return valid;
        }

        /// <summary>
        /// cfgSwitchTblTrkPos4 - "Switch Trunking Switches Position 4"->"Valid_ItemValue"->"ConSwitchesTrkPos4" constraint class.
        /// this constraint is to determine the validity of the Switch Trunking Switches Position 4.
        /// 
        /// "Scan" is invalid when the "Switch Trunking Switches Position 1, 2, 3 or 5" is set to 6 - "Scan On/Off" ID_SCAN_1 = "val6".
        /// "Zone Select" is valid when the "Switch Conventional Switches Position 4" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Conventional Switches Position 3" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Trunking Switches Position 3" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Conventional Switches Position 5" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Trunking Switches Position 5" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// otherwise, "Zone Select" is invalid.
        /// "Channel Select" is valid when the "Switch Conventional Switches Position 4" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Conventional Switches Position 3" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Trunking Switches Position 3" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Conventional Switches Position 5" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Trunking Switches Position 5" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// otherwise, "Channel Select" is invalid.
        /// "TX Interference Inhibit" is always invalid.
        /// "Secure TX Select," is always invalid.
        /// "TX Interference Buttons Disabled" is always invalid.
        /// "Clean TX Select" is always invalid.
        /// "Scanlist Select Pgm" is invalid when "PortableTrunking Selected Menu Items - Display Menu Trunking Selected Menu Items" is set to "Scanlist Selection/Programming" ID_SCNL.
        /// </summary>  
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [HostNode("Valid_ItemValue", "SwitchTrunkingSwitchesPosition4_A21534")]
        public static bool ConSwitchesTrkPos4(INode self, string value)
        {
            bool valid = true;

            IListField sds_TrkPos1 = self.GetSibling("SwitchTrunkingSwitchesPosition1_A9466") as IListField;
            IListField sds_TrkPos2 = self.GetSibling("SwitchTrunkingSwitchesPosition2_A9467") as IListField;
            IListField sds_TrkPos3 = self.GetSibling("SwitchTrunkingSwitchesPosition3_A9468") as IListField;
            IListField sds_TrkPos5 = self.GetSibling("SwitchTrunkingSwitchesPosition5_A21535") as IListField;

            IListField sds_CnvPos1 = self.GetSibling("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            IListField sds_CnvPos2 = self.GetSibling("SwitchConventionalSwitchesPosition2_A7735") as IListField;
            IListField sds_CnvPos3 = self.GetSibling("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            IListField sds_CnvPos4 = self.GetSibling("SwitchConventionalSwitchesPosition4_A21530") as IListField;
            IListField sds_CnvPos5 = self.GetSibling("SwitchConventionalSwitchesPosition5_A21531") as IListField;
            // A missing ancestor record or a missing set rejects the value before any value check
            // is done.
            IRecord switchesRecordInstance = self.Parent.Parent.Parent as IRecord;
            if (switchesRecordInstance == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos4115801001);
                return false;
            }
            IRecSet portableConvSelectedMenuItems = switchesRecordInstance.GetRecSetFromSelf("PortableConvSelectedMenuItems");
            if (portableConvSelectedMenuItems == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos4115801002);
                return false;
            }

            IRecSet portableTrunkingSelectedMenuItems = switchesRecordInstance.GetRecSetFromSelf("PortableTrunkingSelectedMenuItems");
            if (portableTrunkingSelectedMenuItems == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos4115801002);
                return false;
            }
            IRecSet portableButtons = switchesRecordInstance.GetRecSetFromSelf("PortableButton");
            if (portableButtons == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos4115801002);
                return false;
            }
            IRecSet smartKeyFobButtons = switchesRecordInstance.GetRecSetFromSelf("SmartKeyFobButtons");
            if (smartKeyFobButtons == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos4115801002);
                return false;
            }
            IRecSet accessoryButtons = switchesRecordInstance.GetRecSetFromSelf("AccessoryButtons");
            if (accessoryButtons == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos4115801002);
                return false;
            }
            // Scan is checked against Trunking Positions 1, 2, 3 and 5.
            if (value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_SCAN_1.Key)
            {
                valid = !(sds_TrkPos1.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_SCAN_1.Key
                    || sds_TrkPos2.Value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_SCAN_1.Key
                    || sds_TrkPos3.Value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_SCAN_1.Key
                    || sds_TrkPos5.Value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_SCAN_1.Key);
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos4115801003);
                }
                if (valid && portableConvSelectedMenuItems != null && portableTrunkingSelectedMenuItems != null)
                {
                    foreach (IRecord record in portableConvSelectedMenuItems)
                    {
                        IListField cnvSelectedMenuFlag = record.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                        if (cnvSelectedMenuFlag.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_SCAN.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos4115801004);
                            valid = false;
                            break;
                        }
                    }
                    foreach (IRecord record in portableTrunkingSelectedMenuItems)
                    {
                        IListField trkSelectedMenuFlag = record.GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                        if (trkSelectedMenuFlag.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_SCAN.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos4115801005);
                            valid = false;
                            break;
                        }
                    }
                }
                if (valid)
                {
                    foreach (IRecord smartKeyFobButtonRecord in smartKeyFobButtons)
                    {
                        IListField featureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobConventionalFeature_A41574") as IListField;
                        if (featureInd.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos4115801006);
                            valid = false;
                            break;
                        }
                        IListField trunkingFeatureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobTrunkingFeature_A41575") as IListField;
                        if (trunkingFeatureInd.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos4115801007);
                            valid = false;
                            break;
                        }
                    }
                }
                if (valid)
                {
                    foreach (IRecord portableButtonRecord in portableButtons)
                    {
                        IListField featureInd = portableButtonRecord.GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                        if (featureInd.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos4115801008);
                            valid = false;
                            break;
                        }
                        IListField trunkingFeatureInd = portableButtonRecord.GetField("BtnTrunkingPortableButtonFeature_A19546") as IListField;
                        if (trunkingFeatureInd.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos4115801009);
                            valid = false;
                            break;
                        }
                    }
                }
                if (valid)
                {
                    foreach (IRecord accessoryButtonRecord in accessoryButtons)
                    {
                        IListField featureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField;
                        if (featureInd.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos4115801010);
                            valid = false;
                            break;
                        }
                        IListField trunkingFeatureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlTrunkingFeature_A19742") as IListField;
                        if (trunkingFeatureInd.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos4115801011);
                            valid = false;
                            break;
                        }
                    }
                }
            }
            else if (value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_ZONESELECT.Key)
            {
                valid = (sds_CnvPos4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_ZONESELECT.Key
                    && sds_CnvPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key
                    && sds_TrkPos3.Value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_ZONESELECT.Key
                    && sds_CnvPos5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_ZONESELECT.Key
                    && sds_TrkPos5.Value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_ZONESELECT.Key);
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos4115801012);
                }
            }
            else if (value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_CHANNELSELECT.Key)
            {
                valid = (sds_CnvPos4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_CHANNELSELECT.Key
                    && sds_CnvPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_CHANNELSELECT.Key
                    && sds_TrkPos3.Value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_CHANNELSELECT.Key
                    && sds_CnvPos5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_CHANNELSELECT.Key
                    && sds_TrkPos5.Value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_CHANNELSELECT.Key);
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos4115801013);
                }
            }
            else if (value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_TXINHIBITDISABLED.Key)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos4115801014);
                valid = false;
            }
            else if (value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_CLEARTXSELECT.Key)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos4115801015);
                valid = false;
            }
            else if (value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_TXINHIBIT.Key)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos4115801016);
                valid = false;
            }
            else if (value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_SECURETXSELECT.Key)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos4115801017);
                valid = false;
            }
            else if (value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_SCANLISTPRGM.Key)
            {
                if (portableTrunkingSelectedMenuItems != null && portableTrunkingSelectedMenuItems.TotalNum != 0)
                {
                    foreach (IRecord record in portableTrunkingSelectedMenuItems)
                    {
                        IListField trkSelectedMenuFlag = record.GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                        if (trkSelectedMenuFlag.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_SCNL.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos4115801018);
                            valid = false;
                            break;
                        }
                    }
                }
            }
            // Values that no branch matches stay valid.
            return valid;
        }

        /// <summary>
        /// cfgSwitchTblTrkPos5 - "Switch Trunking Switches Position 5"->"Valid_ItemValue"->"ConSwitchesTrkPos5" constraint class.
        /// this constraint is to determine the validity of the Switch Trunking Switches Position 5.
        /// 
        /// "Scan" is invalid when the "Switch Trunking Switches Position 1, 2, 3 or 4" is set to 6 - "Scan On/Off" ID_SCAN_1 = "val6".
        /// "Zone Select" is valid when the "Switch Conventional Switches Position 3" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Conventional Switches Position 4" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Trunking Switches Position 3" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Trunking Switches Position 4" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// and the "Switch Conventional Switches Position 5" is set to 0 - "Zone Select" ID_ZONESELECT = "val0".
        /// otherwise, "Zone Select" is invalid.
        /// "Channel Select" is valid when the "Switch Conventional Switches Position 5" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Conventional Switches Position 3" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Trunking Switches Position 3" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Conventional Switches Position 4" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// and the "Switch Trunking Switches Position 4" is set to 1 - "Channel Select" ID_CHANNELSELECT = "val1".
        /// otherwise, "Channel Select" is invalid.
        /// "TX Interference Inhibit" is always invalid.
        /// "Secure TX Select," is always invalid.
        /// "TX Interference Buttons Disabled" is always invalid.
        /// "Clean TX Select" is always invalid.
        /// "Scanlist Select Pgm" is invalid when "PortableTrunking Selected Menu Items - Display Menu Trunking Selected Menu Items" is set to "Scanlist Selection/Programming" ID_SCNL.
        /// </summary>   
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [HostNode("Valid_ItemValue", "SwitchTrunkingSwitchesPosition5_A21535")]
        public static bool ConSwitchesTrkPos5(INode self, string value)
        {
            bool valid = true;

            IListField sds_TrkPos1 = self.GetSibling("SwitchTrunkingSwitchesPosition1_A9466") as IListField;
            IListField sds_TrkPos2 = self.GetSibling("SwitchTrunkingSwitchesPosition2_A9467") as IListField;
            IListField sds_TrkPos3 = self.GetSibling("SwitchTrunkingSwitchesPosition3_A9468") as IListField;
            IListField sds_TrkPos4 = self.GetSibling("SwitchTrunkingSwitchesPosition4_A21534") as IListField;

            IListField sds_CnvPos1 = self.GetSibling("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            IListField sds_CnvPos2 = self.GetSibling("SwitchConventionalSwitchesPosition2_A7735") as IListField;
            IListField sds_CnvPos3 = self.GetSibling("SwitchConventionalSwitchesPosition3_A7737") as IListField;
            IListField sds_CnvPos4 = self.GetSibling("SwitchConventionalSwitchesPosition4_A21530") as IListField;
            IListField sds_CnvPos5 = self.GetSibling("SwitchConventionalSwitchesPosition5_A21531") as IListField;
            // A missing ancestor record or a missing set rejects the value before any value check
            // is done.
            IRecord switchesRecordInstance = self.Parent.Parent.Parent as IRecord;
            if (switchesRecordInstance == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos5115801101);
                return false;
            }
            IRecSet portableConvSelectedMenuItems = switchesRecordInstance.GetRecSetFromSelf("PortableConvSelectedMenuItems");
            if (portableConvSelectedMenuItems == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos5115801102);
                return false;
            }

            IRecSet portableTrunkingSelectedMenuItems = switchesRecordInstance.GetRecSetFromSelf("PortableTrunkingSelectedMenuItems");
            if (portableTrunkingSelectedMenuItems == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos5115801102);
                return false;
            }
            IRecSet portableButtons = switchesRecordInstance.GetRecSetFromSelf("PortableButton");
            if (portableButtons == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos5115801102);
                return false;
            }
            IRecSet smartKeyFobButtons = switchesRecordInstance.GetRecSetFromSelf("SmartKeyFobButtons");
            if (smartKeyFobButtons == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos5115801102);
                return false;
            }
            IRecSet accessoryButtons = switchesRecordInstance.GetRecSetFromSelf("AccessoryButtons");
            if (accessoryButtons == null)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos5115801102);
                return false;
            }
            // Scan is checked against Trunking Positions 1 to 4.
            if (value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_SCAN_1.Key)
            {
                valid = !(sds_TrkPos1.Value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_SCAN_1.Key
                    || sds_TrkPos2.Value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_SCAN_1.Key
                    || sds_TrkPos3.Value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_SCAN_1.Key
                    || sds_TrkPos4.Value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_SCAN_1.Key);
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos5115801103);
                }
                if (valid && portableConvSelectedMenuItems != null && portableTrunkingSelectedMenuItems != null)
                {
                    foreach (IRecord record in portableConvSelectedMenuItems)
                    {
                        IListField cnvSelectedMenuFlag = record.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                        if (cnvSelectedMenuFlag.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_SCAN.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos5115801104);
                            valid = false;
                            break;
                        }
                    }
                    foreach (IRecord record in portableTrunkingSelectedMenuItems)
                    {
                        IListField trkSelectedMenuFlag = record.GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                        if (trkSelectedMenuFlag.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_SCAN.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos5115801105);
                            valid = false;
                            break;
                        }
                    }
                }
                if (valid)
                {
                    foreach (IRecord smartKeyFobButtonRecord in smartKeyFobButtons)
                    {
                        IListField featureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobConventionalFeature_A41574") as IListField;
                        if (featureInd.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos5115801106);
                            valid = false;
                            break;
                        }
                        IListField trunkingFeatureInd = smartKeyFobButtonRecord.GetField("RadErgoCfgFobTrunkingFeature_A41575") as IListField;
                        if (trunkingFeatureInd.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos5115801107);
                            valid = false;
                            break;
                        }
                    }
                }
                if (valid)
                {
                    foreach (IRecord portableButtonRecord in portableButtons)
                    {
                        IListField featureInd = portableButtonRecord.GetField("BtnGeneralConventionalFeature_A19544") as IListField;
                        if (featureInd.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos5115801108);
                            valid = false;
                            break;
                        }
                        IListField trunkingFeatureInd = portableButtonRecord.GetField("BtnTrunkingPortableButtonFeature_A19546") as IListField;
                        if (trunkingFeatureInd.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos5115801109);
                            valid = false;
                            break;
                        }
                    }
                }
                if (valid)
                {
                    foreach (IRecord accessoryButtonRecord in accessoryButtons)
                    {
                        IListField featureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField;
                        if (featureInd.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos5115801110);
                            valid = false;
                            break;
                        }
                        IListField trunkingFeatureInd = accessoryButtonRecord.GetField("RadErgoCfgRSMlTrunkingFeature_A19742") as IListField;
                        if (trunkingFeatureInd.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_SCAN_1.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos5115801111);
                            valid = false;
                            break;
                        }
                    }
                }
            }
            else if (value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_ZONESELECT.Key)
            {
                valid = (sds_CnvPos5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_ZONESELECT.Key
                    && sds_CnvPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key
                    && sds_TrkPos3.Value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_ZONESELECT.Key
                    && sds_CnvPos4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_ZONESELECT.Key
                    && sds_TrkPos4.Value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_ZONESELECT.Key);
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos5115801112);
                }
            }
            else if (value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_CHANNELSELECT.Key)
            {
                valid = (sds_CnvPos5.Value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_CHANNELSELECT.Key
                    && sds_CnvPos3.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_CHANNELSELECT.Key
                    && sds_TrkPos3.Value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_CHANNELSELECT.Key
                    && sds_CnvPos4.Value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_CHANNELSELECT.Key
                    && sds_TrkPos4.Value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_CHANNELSELECT.Key);
                if (!valid)
                {
                    (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos5115801113);
                }
            }
            else if (value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_TXINHIBITDISABLED.Key)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos5115801114);
                valid = false;
            }
            else if (value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_CLEARTXSELECT.Key)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos5115801115);
                valid = false;
            }
            else if (value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_TXINHIBIT.Key)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos5115801116);
                valid = false;
            }
            else if (value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_SECURETXSELECT.Key)
            {
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos5115801117);
                valid = false;
            }
            else if (value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_SCANLISTPRGM.Key)
            {
                if (portableTrunkingSelectedMenuItems != null && portableTrunkingSelectedMenuItems.TotalNum != 0)
                {
                    foreach (IRecord record in portableTrunkingSelectedMenuItems)
                    {
                        IListField trkSelectedMenuFlag = record.GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                        if (trkSelectedMenuFlag.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_SCNL.Key)
                        {
                            (self as INodeInteraction).SendInvalidError(CPSErrorCodes.CPScfgSwitchTblTrkPos5115801118);
                            valid = false;
                            break;
                        }
                    }
                }
            }
            // Values that no branch matches stay valid.
            return valid;
        }


        /// <summary>
        /// RadioErgonomics_InternalCnvSwitchPos3_A7737 - "Switch Conventional Switches Position 3"->"Valid_ItemValue"
        /// this constraint is to determine validity of value of the Switch Conventional Switches Position 3.
        /// For portable, the value of Switch Conventional Switches Position 3 could only be set to 
        /// 0 - "Zone Select".
        /// </summary>
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [ProductCPVersion(Product = ProductFamily.DeanLi)]
        [HostNode("Valid_ItemValue", "SwitchConventionalSwitchesPosition3_A7737")]
        public static bool ConSwitchesCnvPos3IsZoneSelect(INode self, string value)
        {
            // This includes Blank, which this rule also rejects. No error code is sent from here.
            return value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key;
        }

        /// <summary>
        /// RadioErgonomics_InternalCnvSwitchPos1_A7734 - "Switch Conventional Switches Position 1"->"Valid_ItemValue"
        /// this constraint is to determine validity of value of the Switch Conventional Switches Position 1.
        /// For portable, value of Switch Conventional Switches Position 1 can only be 
        /// "Blank", "TX Low Power", "Scan", "Secure TX Select", "Talk Around Direct".
        /// </summary>
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [ProductCPVersion(Product = ProductFamily.DeanLi)]
        [HostNode("Valid_ItemValue", "SwitchConventionalSwitchesPosition1_A7734")]
        public static bool ConSwitchesCnvPos11(INode self, string value)
        {
            return value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SCAN_1.Key
                || value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TALKAROUNDDIRECT.Key
                || value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_BLANK.Key
                || value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_TXLOWPOWER.Key
                || value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_SECURETXSELECT.Key;
        }

        /// <summary>
        /// RadioErgonomics_InternalCnvSwitchPos11_A9466 - "Switch Trunking Switches Position 1"->"Valid_ItemValue"
        /// this constraint is to determine validity of value of the Switch Trunking Switches Position 1.
        /// For portable, value of Switch Trunking Switches Position 1 can only be 
        /// "Blank", "TX Low Power", "Scan", "Secure TX Select", "Talk Around Direct".
        /// </summary>
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [ProductCPVersion(Product = ProductFamily.DeanLi)]
        [HostNode("Valid_ItemValue", "SwitchTrunkingSwitchesPosition1_A9466")]
        public static bool ConSwitchesCnvPos1_A9466(INode self, string value)
        {
            return value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_SCAN_1.Key
                || value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_TALKAROUNDDIRECT.Key
                || value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_BLANK.Key
                || value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_TXLOWPOWER.Key
                || value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_SECURETXSELECT.Key;
        }

        /// <summary>
        /// RadioErgonomics_InternalCnvSwitchPosB_A7735" - "Switch Conventional Switches Position 2"->"Valid_ItemValue"
        /// this constraint is to determine validity of value of the Switch Conventional Switches Position 2.
        /// For portable, value of Switch Conventional Switches Position 2 can only be 
        /// "Blank", "TX Low Power", "Scan", "Clear TX Select", "Talk Around Direct".
        /// </summary>
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [ProductCPVersion(Product = ProductFamily.DeanLi)]
        [HostNode("Valid_ItemValue", "SwitchConventionalSwitchesPosition2_A7735")]
        public static bool ConSwitchesPositionB(INode self, string value)
        {
            return value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_SCAN_1.Key
                || value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_TALKAROUNDDIRECT.Key
                || value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_BLANK.Key
                || value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_TXLOWPOWER.Key
                || value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_CLEARTXSELECT.Key;
        }

        /// <summary>
        /// RadioErgonomics_InternalsTrkSwitchPosB_A9467 - "Switch Trunking Switches Position 2"->"Valid_ItemValue"
        /// this constraint is to determine validity of value of the Switch Trunking Switches Position 2.
        /// For portable, value of Switch Trunking Switches Position 2 can only be 
        /// "Blank", "TX Low Power", "Scan", "Clear TX Select", "Talk Around Direct".
        /// </summary>
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [ProductCPVersion(Product = ProductFamily.DeanLi)]
        [HostNode("Valid_ItemValue", "SwitchTrunkingSwitchesPosition2_A9467")]
        public static bool ConSwitchesTrunkingPositionB(INode self, string value)
        {
            return value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_SCAN_1.Key
                || value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_TALKAROUNDDIRECT.Key
                || value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_BLANK.Key
                || value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_TXLOWPOWER.Key
                || value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_CLEARTXSELECT.Key;
        }

        /// <summary>
        /// ".Valid_ItemValue" constraint.
        /// whether a value of "Switch GeneralRotary Control A-8984" is valid.
        /// only "Channel/SubSelect" is valid; any other value is invalid.
        /// </summary>
        /// <param name="self">this node</param>
        /// <param name="value">current value of this node</param>
        /// <returns> true if valid, otherwise return false. </returns>
        [ProductCPVersion(Product = ProductFamily.DeanLi)]
        [HostNode("Valid_ItemValue", "SwitchGeneralRotaryControl_A8984")]
        public static bool ValidityRotaryControlChannelSelect(INode self, string value)
        {
            return value == SwitchGeneralRotaryControl_A8984_Lov.ID_CHANNELSUBSELECT.Key;
        }

    }
}
