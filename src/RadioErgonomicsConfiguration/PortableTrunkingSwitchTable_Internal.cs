/*
 * Copies switch position values from record 0 of the "Switches" set under the "PortableControl"
 * record into switch table fields, as the HostNode attributes bind them: record 0's positions take
 * switch positions 1 and 2, and record 3's take positions 3, 4 and 5. The record-3 setters may
 * then overwrite the copied value with the zone-select key. Position B scans the "PortableButton"
 * records itself. Positions A and C go through the private helper below, which passes
 * ConstraintUtility a callback that writes that key. Each setter assumes self is an IListField;
 * otherwise the cast yields null and the assignment throws.
 */
using BL.Core.Interface;
using BL.Utility;
using ASTRO.RadioFeatures.Consts;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Constraints.Utility;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("PortableTrunkingSwitchTable", ConstraintLevel.Client)]
    public static class PortableTrunkingSwitchTable_Internal
    {
        [HostNode(HostingSettingAccessor.Tag.PassiveValueSetter, "SwitchTrunkingSwitchTablePosition1Feature_A21004", RecordPos = 0)]
        public static void ConSyncPosAToSwitchTblAndDriveCnvPosBAndTrkPosAPosB_ConSyncPositionAInFirstRecTrkSwitches_PositionA(INode self)
        {
            // The source is always record index 0 of "Switches", whichever record holds self, so
            // an empty set throws here.
            IListField value = self.GetIntraTopSetRecord("PortableControl").GetRecSetFromSelf("Switches")[0].GetField("SwitchTrunkingSwitchesPosition1_A9466") as IListField;
            (self as IListField).Value = value.Value;
        }

        [HostNode(HostingSettingAccessor.Tag.PassiveValueSetter, "SwitchTrunkingSwitchTablePosition2Feature_A21005", RecordPos = 0)]
        public static void ConSyncPosAToSwitchTblAndDriveCnvPosBAndTrkPosAPosB_ConSyncPositionBInFirstRecTrkSwitches_PositionB(INode self)
        {
            IListField value = self.GetIntraTopSetRecord("PortableControl").GetRecSetFromSelf("Switches")[0].GetField("SwitchTrunkingSwitchesPosition2_A9467") as IListField;
            (self as IListField).Value = value.Value;
        }

        [HostNode(HostingSettingAccessor.Tag.PassiveValueSetter, "SwitchTrunkingSwitchTablePosition1Feature_A21004", RecordPos = 3)]
        public static void ConSyncPosAToSwitchTblAndCnvPosBCAndTrkPosABC_ConUpdateFieldsDepOnCnvButton_ConSyncPositionAInFourthRecTrkSwitches_PositionA(INode self)
        {
            // Record 3's position A takes switch position 3, not position 1 as record 0 does.
            IListField value = self.GetIntraTopSetRecord("PortableControl").GetRecSetFromSelf("Switches")[0].GetField("SwitchTrunkingSwitchesPosition3_A9468") as IListField;
            (self as IListField).Value = value.Value;
            ConUpdateFieldsDepOnCnvButton(self);
        }

        [HostNode(HostingSettingAccessor.Tag.PassiveValueSetter, "SwitchTrunkingSwitchTablePosition2Feature_A21005", RecordPos = 3)]
        public static void ConSyncPosAToSwitchTblAndCnvPosBCAndTrkPosABC_ConUpdateFieldsDepOnCnvButton_ConSyncPositionBInFourthRecTrkSwitches_PositionB(INode self)
        {
            object selfValue = (self as IListField).Value;

            // The copy happens first, so a matching button below overrides it and the copied value
            // survives only when no button matches.
            IListField value = self.GetIntraTopSetRecord("PortableControl").GetRecSetFromSelf("Switches")[0].GetField("SwitchTrunkingSwitchesPosition4_A21534") as IListField;
            (self as IListField).Value = value.Value;

            // The loop never breaks, so one match or several give the same result. For example,
            // with buttons [other, zone bank up], position 4's value is copied and then replaced
            // by ID_ZONESELECT.
            foreach (var rec in self.GetIntraTopSetRecord("PortableControl").GetChild("PortableButton") as IRecSet)
            {
                IListField btnValue = rec.GetField("BtnGeneralConventionalFeature_A19544") as IListField;

                // Only the zone bank up and zone bank down keys trigger the override; any other
                // button value leaves the field unchanged.
                if (btnValue.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKUP.Key || btnValue.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKDOWN.Key)
                {
                    (self as IListField).Value = SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_ZONESELECT.Key;
                }
            }
        }

        [HostNode(HostingSettingAccessor.Tag.PassiveValueSetter, "SwitchTrunkingSwitchTablePosition3Feature_A21006", RecordPos = 3)]
        public static void ConSyncPosAToSwitchTblAndCnvPosBCAndTrkPosABC_ConUpdateFieldsDepOnCnvButton_ConSyncPositionCInFourthRecTrkSwitches_PositionC(INode self)
        {
            IListField value = self.GetIntraTopSetRecord("PortableControl").GetRecSetFromSelf("Switches")[0].GetField("SwitchTrunkingSwitchesPosition5_A21535") as IListField;
            (self as IListField).Value = value.Value;
            ConUpdateFieldsDepOnCnvButton(self);
        }

        /// <summary>
        /// Whether and when the callback runs is decided by ConstraintUtility; this wrapper only
        /// fixes what gets written, the same zone-select key that position B uses.
        /// </summary>
        private static void ConUpdateFieldsDepOnCnvButton(INode self)
        {
            ConstraintUtility.ConUpdateFieldsDepOnCnvButton(self, node => {
                (node as IListField).Value = SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_ZONESELECT.Key;
            });
        }
    }
    
}
