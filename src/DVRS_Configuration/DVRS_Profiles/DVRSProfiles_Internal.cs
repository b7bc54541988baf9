/*
 * Holds internal rules for DVRS profile general fields. Two validity checks tie together the MSU
 * system PTT in local mode flag, the outbound system repeat flag and the local TX fallback flag. A
 * third rule decides when the status holdoff applies. Each rule reads one boolean sibling from the
 * same record, and a failed check calls SendInvalidError before returning false.
 */
using Pritatro.CommonCPS.Server.EntityModel;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.DVRS_Configuration.DVRS_Profiles
{
    [ConstraintSettingClass("DVRSProfiles", ConstraintLevel.Internal)]
    public static class DVRSProfiles_Internal
    {
        #region Internal Constraint

        [HostNode("Valid", "DVRSProfGeneralMSUSysPTTInLocalMode_A41803")]
        public static bool ConOutBoundSysRepLocalMode(INode self)
        {
            IBoolField sms = self.GetSibling("DVRSProfGeneralOutSysRepLocalMode_A41804") as IBoolField;

            // MSU system PTT in local mode may be on only while outbound system repeat in local
            // mode is also on. Of the four combinations, only "this on, sibling off" fails.
            if (!(self as IBoolField).Value || sms.Value)
            {
                return true;
            }
            self.SendInvalidError(CPSErrorCodes.ERR_DVRSPROF_MSUSYSPTTINLOCALMODE_INVALID);
            return false;
        }

        [HostNode("Valid", "DVRSProfGeneralLocalTxFallback_A41806")]
        public static bool ConMSUSysPTTLocalMode(INode self)
        {
            IBoolField sms = self.GetSibling("DVRSProfGeneralMSUSysPTTInLocalMode_A41803") as IBoolField;

            // Local TX fallback and MSU system PTT in local mode may not both be on, and any other
            // combination passes.
            if (!(self as IBoolField).Value || !sms.Value)
            {
                return true;
            }
            self.SendInvalidError(CPSErrorCodes.ERR_DVRSPROF_LOCALTXFALLBACK_INVALID);
            return false;
        }

        [HostNode("Applicable", "DVRSProfGeneralGenStsOnDVRSModChgHoldoff_A41869")]
        public static bool ConDVRSHardWareIsEnabledAndHoldoffIsEnabled(INode self)
        {
            IBoolField GenStsOnDVRSModChgField = self.GetSibling("DVRSProfGeneralGenStsOnDVRSModChg_A41801") as IBoolField;
            // The holdoff is applicable exactly when the generate-status-on-DVRS-mode-change
            // sibling is on.
            return GenStsOnDVRSModChgField.Value;
        }

        #endregion
    }
}
