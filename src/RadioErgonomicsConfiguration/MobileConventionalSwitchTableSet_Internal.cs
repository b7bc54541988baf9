/*
 * Keeps the first position feature of a mobile conventional switch table in step with the
 * radio-wide conventional switch position 1 value. It runs as a passive value setter on that
 * feature field and reads the model option record and the first RadioWide record. It copies the
 * list value only for mobile models, and only when the field belongs to the table's first record.
 */
using ASTRO.RadioFeatures.Utility;
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.CommonDBConstants;
namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("MobileConventionalSwitchTable", ConstraintLevel.Application)]
    public class MobileConventionalSwitchTableSet_Internal
    {
        [HostNode("PassiveValueSetter", "SwitchConventionalSwitchTablePosition1Feature_A19655", Enforced = false)]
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

            IListField switchCnvSwitchesPosition1 = radioWideSet[0].GetField("SwitchConventionalSwitchesPosition1_A12643") as IListField;
            // The identity check against the first record means rows after the first keep their
            // own value. An empty table also leaves the field untouched.
            if (UtilityMack.IsMobile(currMode)
                && rootSwPosList.TotalNum > 0
                && rootSwPosList[0].GetField("SwitchConventionalSwitchTablePosition1Feature_A19655") == self)
            {
                (self as IListField).Value = switchCnvSwitchesPosition1.Value;
            }
        }
    }
}
