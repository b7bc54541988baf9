/*
 * Copies a keypad button's feature onto the signal-independent programmable button with the same
 * BCO. The record number of the record holding self picks the keypad record at the same position
 * in MobileControl's MobileKeypadButton set. The code then scans self's record set for a record
 * whose BCO equals that keypad record's BCO. If the MobileControl record, the keypad set or the
 * keypad record is missing, it returns without changing anything.
 */
using System;
using BL.Core.Interface;
using BL.Utility;
using ASTRO.Utility;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("MobileSignalIndependentProductIndependentProgrammableButtonList", ConstraintLevel.Unknown)]
    public static class MobileSignalIndependentProductIndependentProgrammableButton_Internal
    {
        [HostNode("PassiveValueSetter", "RadErgoCfgSignalIndependentProductIndependentProgrammableButtonFeature_A19758")]
        public static void ConSyncKeypadtoShepherd_MobileSigIndProdIndProgFeature(INode self)
        {
            Int32 recordNo = (self.Parent as IRecord).RecNum;
            IRecord mobileControlRec = self.GetIntraTopSetRecord("MobileControl");
            if (mobileControlRec == null)
            {
                return;
            }
            IRecSet mobileKeypadRecSet = mobileControlRec.GetRecSetFromSelf("MobileKeypadButton");
            if (mobileKeypadRecSet == null)
            {
                return;
            }

            // The two sets are matched by position, so record 3 in this set reads keypad record 3.
            IRecord mobileKeypadRec = mobileKeypadRecSet[recordNo];
            if (mobileKeypadRec == null)
            {
                return;
            }
            IListField mobileKeypadGeneralKeypadBCO = mobileKeypadRec.GetField("RadErgCtrlKeypadGeneralKeypadBCO_A41070") as IListField;
            IListField mobileKeypadGeneralKeypadButtonFeature = mobileKeypadRec.GetField("RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071") as IListField;

            // Every record in the set is compared, self's own included, and the write goes to
            // whichever record matches, which need not be self's record.
            foreach (IRecord mobileSigIndRec in self.Parent.Parent as IRecSet)
            {
                IListField mobileSigIndProdIndProgBCO = mobileSigIndRec.GetField("RadErgoCfgSignalIndependentProductIndependentProgrammableButtonBCO_A19757") as IListField;
                if (mobileSigIndProdIndProgBCO.Value == mobileKeypadGeneralKeypadBCO.Value)
                {
                    IListField mobileSigIndProdIndProgFeature = mobileSigIndRec.GetField("RadErgoCfgSignalIndependentProductIndependentProgrammableButtonFeature_A19758") as IListField;
                    mobileSigIndProdIndProgFeature.Value = mobileKeypadGeneralKeypadButtonFeature.Value;
                    // Only the first matching record is updated; a later record with the same BCO
                    // keeps its old feature.
                    return;
                }
            }
        }
    }
}
