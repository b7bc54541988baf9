/*
 * Validates the trunking emergency tone period: values from 1 to 4 are rejected with an error,
 * while 0 and any value of 5 or more pass.
 */
using Pritatro.CommonCPS.Server.EntityModel;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.Emergency_Configuration
{
    [ConstraintSettingClass("TrunkingEmergencyToneList", ConstraintLevel.Internal)]
    public static class TrunkingEmergencyToneList_Internal
    {
        [HostNode("Valid", "TrkEmerTonePeriodSec_42110")]
        [ReferSet("TrunkingEmergencyProfiles")]
        public static bool conTrkEmerPrfTonePeriodInvalid(INode self)
        {
            IIntegerField tonePeriodSecondsField = self as IIntegerField;
            // Zero passes here, but the external audio routing rule, which requires at least 5,
            // treats 0 as too short, just like 1 to 4.
            if (tonePeriodSecondsField.Value >= 1 && tonePeriodSecondsField.Value <= 4)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_TRKEMERTONE_TONEPERIOD_INVALID);
                return false;
            }
            return true;
        }
    }
}
