/*
 * Makes the MPL direct (TA) squelch fields applicable, editable and visible according to one
 * radio-wide switch. That switch is the direct-frequency flag on the first ConventionalWide
 * record.
 */
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Constraints.Utility;

namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
    [ConstraintSettingClass("MPLList", ConstraintLevel.External)]
    public static class MPLList_External
    {
        /// <summary>
        /// One method serves three host kinds, so applicability, editability and visibility of the
        /// listed fields all switch together.
        /// </summary>
        [HostNode("Applicable", new string[] { "MplCfgMPLListTADPLCode_A9257",
            "MplCfgMPLListTADPLInvert_A9258", "MplCfgMPLListTAPLCode_A9262",
            "MplCfgMPLListTAPLFreq_A9263"})]

        [HostNode("Editable", new string[] { "MplCfgMPLListTAPLCode_A9262", "MplCfgMPLListTAPLFreq_A9263"})]

        [HostNode("Visible", new string[] { "MplCfgMPLListTADPLCode_A9257", "MplCfgMPLListTADPLInvert_A9258",
            "MplCfgMPLListTAPLCode_A9262", "MplCfgMPLListTAPLFreq_A9263", "MplCfgMPLListTASquelchType_A9266"})]

        [ReferSet("ConventionalWide")]
        public static bool ConMPLDirectFreqEnAndDirectSqlchIsDPL_External(INode self)
        {
            // Only the first record of the ConventionalWide set is consulted.
            IBoolField directFreqEnable =
                  (((self.GetRecSetOfTopLevel("ConventionalWide"))[0]) as INodePath).GetField("CnvWideGeneralDirectFrequency_A7860") as IBoolField;
            return directFreqEnable.Value;
        }
    }
}
