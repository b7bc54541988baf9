/*
 * Restricts the status alias number to 1 through 16 inclusive and sends a dedicated range error
 * otherwise. The range is fixed and no other field is read, so for example 16 passes while 0 or 17
 * is rejected.
 */
using BL.Core.Interface;
using Pritatro.Common.CustomException;

using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.TrunkingConfiguration
{
    [ConstraintSettingClass("ASTRO25FNEStatusAlias", ConstraintLevel.Upstream)]
    public static class ASTRO25FNEStatusAlias_Internal
    {
        /// <summary>
        /// Constraint of TrkSysStatusAliasStatusAliasNumber_A9190 to validate the Status Alias Number range
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Valid", "TrkSysStatusAliasStatusAliasNumber_A9190")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        public static bool conSetMinAndMaxForStatusNumBasedOnSystemType(INode self)
        {
            IIntegerField iIntValue = self as IIntegerField;
            if (iIntValue.Value >= 1 && iIntValue.Value <= 16)
            {
                return true;
            }
            else
            {
                self.SendInvalidError(CPSErrorCodes.ERR_ASTRO25FNESTATUSALIAS_RANGE);
                return false;
            }
        }
    }
}
