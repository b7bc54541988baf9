/*
 * Decides whether twelve DVRS profile general fields are applicable by reading the DVRS hardware
 * enable flag from the first record of the top-level DVRSWide set. The ReferSet attribute names
 * that set as the outside data this rule depends on.
 */
using Pritatro.CommonCPS.Server.EntityModel;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.DVRS_Configuration.DVRS_Profiles
{
    [ConstraintSettingClass("DVRSProfiles", ConstraintLevel.External)]
    public static class DVRSProfiles_External
    {
        [HostNode("Applicable", "DVRSProfGeneralDVRSRemoteActivation_A41800")]
        [HostNode("Applicable", "DVRSProfGeneralGenStsOnDVRSModChg_A41801")]
        [HostNode("Applicable", "DVRSProfGeneralICMAllowed_A41802")]
        [HostNode("Applicable", "DVRSProfGeneralMSUSysPTTInLocalMode_A41803")]
        [HostNode("Applicable", "DVRSProfGeneralOutSysRepLocalMode_A41804")]
        [HostNode("Applicable", "DVRSProfGeneralRouteMSUPTTMicAudToDVR_A41805")]
        [HostNode("Applicable", "DVRSProfGeneralLocalTxFallback_A41806")]
        [HostNode("Applicable", "DVRSProfGeneralProxyTimeOutTimer_A41807")]
        [HostNode("Applicable", "DVRSProfGeneralProxyLimitPatienceTimer_A41808")]
        [HostNode("Applicable", "DVRSProfGeneralProxyRFSSReponseTimer_A41810")]
        [HostNode("Applicable", "DVRSProfGeneralGenStsOnDVRSModChgHoldoff_A41869")]
        [HostNode("Applicable", "DVRSProfGeneralSuspendScanOnDVRSActive_42782")]
        [ReferSet("DVRSWide")]
        public static bool ConDVRSHardWareIsEnabled(INode self)
        {
            // Index 0 is taken directly, so the DVRSWide set must hold at least one record, and
            // only that first record is consulted.
            IRecord DVRSWideRecord =self.GetRecSetOfTopLevel("DVRSWide")[0];
            IBoolField DVRSHardWareEnableField = DVRSWideRecord.GetField("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField;
            // The flag is returned unchanged: true makes all twelve listed fields applicable, and
            // false makes none of them applicable.
            return DVRSHardWareEnableField.Value;
        }
    }
}
