/*
 * Range checks for two preferred-site integer fields: site ID must lie in 1–254 and system ID in
 * 0–4094, with both bounds inclusive.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using SharedUtility;

namespace ASTRO.RadioFeatures.Constraints.TrunkingConfiguration
{
    /// <summary>
    /// Constraints design is attached on ASTRO25 TrkPreferredSite in Internal CPS.
    /// </summary>
    [ConstraintSettingClass(name = "ASTRO25TrkPreferredSite", level = ConstraintLevel.INT_CPS)]
    public static class ASTRO25TrkPreferredSite_Internal
    {
        [HostNode(name = "TrkPerPreferredSitesSiteID_A9151", type = HostNodeType.Valid)]
        public static bool conValidateSiteIDRangeBasedOnProtocolType(INode self)
        {
            // The value checked is self, the integer field itself, not a sibling or referenced
            // record.
            IIntegerField siteIdField = self as IIntegerField;

            // Zero and 255 both fail; 1 and 254 pass.
            if(siteIdField.Value >= 1
                && siteIdField.Value <= 254)
            {
                return true;
            }

            return false;
        }

        [HostNode(name = "TrkPerPreferredSitesSystemID_A19466", type = HostNodeType.Valid)]
        public static bool conValidateRangeForPrefSiteSystemIDBasedOnSystemType(INode self)
        {
            IIntegerField sysIdField = self as IIntegerField;

            // Unlike site ID, zero is valid here; 4094 passes and 4095 fails.
            if(sysIdField.Value >= 0
                && sysIdField.Value <= 4094)
            {
                return true;
            }

            return false;
        }
    }
}
