/*
 * Makes the two DVRS-wide general fields applicable only while the DVRS hardware enable flag is
 * on. The flag is read as a sibling in the same record, not through a top-level record set.
 */
using Pritatro.CommonCPS.Server.EntityModel;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.DVRS_Configuration.DVRS_Wide
{
    [ConstraintSettingClass("DVRSWide", ConstraintLevel.Internal)]
    public static class DVRSWide_Internal
    {
        [HostNode("Applicable", "DVRSWideGeneralVIPCtrlofDVRS_A41798")]
        [HostNode("Applicable", "DVRSWideGeneralInCarMonitor_A41799")]
        public static bool ConDVRSHardWareIsEnabled(INode self)
        {
            IBoolField DVRSHardWareEnableField = self.GetSibling("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField;
            return DVRSHardWareEnableField.Value;
        }
    }
}
