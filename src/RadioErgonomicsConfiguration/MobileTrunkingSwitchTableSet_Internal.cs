/*
 * Keeps the first position feature of a mobile trunking switch table in step with the radio-wide
 * switch position 1 value. It runs as a passive value setter on that feature field and copies the
 * list value only for mobile models, and only into the first record of the table.
 */
using ASTRO.RadioFeatures.Utility;
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.CommonDBConstants;
namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("MobileTrunkingSwitchTable", ConstraintLevel.Application)]
    public class MobileTrunkingSwitchTableSet_Internal
    {

            [HostNode("PassiveValueSetter", "SwitchTrunkingSwitchTablePosition1Feature_A21004", Enforced = false)]
        [ReferSet("RadioWide")]
        [ReferSet("VirtualRadioModel")]
        public static void SyncPositionAInCnvSwitchTable_SyncPositionAInTrkSwitchTable_IgnitionSwitch(INode self)
        {
            var currMode = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            IRecSet rootSwPosList = self.RecSet;
            if (rootSwPosList == null)
                return;

            IRecSet radioWideSet = self.GetRecSetOfTopLevel("RadioWide");
            if (radioWideSet == null || radioWideSet.TotalNum == 0)
                return;

            // The source is the same radio-wide conventional switches field that the conventional
            // table copies, so both tables' first positions follow one value.
            IListField switchCnvSwitchesPosition1 = radioWideSet[0].GetField("SwitchConventionalSwitchesPosition1_A12643") as IListField;
            if (UtilityMack.IsMobile(currMode)
                && rootSwPosList.TotalNum > 0
                && rootSwPosList[0].GetField("SwitchTrunkingSwitchTablePosition1Feature_A21004") == self)
            {
                (self as IListField).Value = switchCnvSwitchesPosition1.Value;
            }
        }
    }
}
