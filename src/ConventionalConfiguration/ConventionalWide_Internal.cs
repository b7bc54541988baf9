/*
 * Makes the ARP cache timer applicable only while the sibling ARP cache depth is non-zero.
 */
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{

    [ConstraintSettingClass("ConventionalWide", ConstraintLevel.Internal)]
    public static class ConventionalWide_Internal
    {
        /// <summary>
        /// ARP Cache Timer node(7464) applicable
        /// </summary>

        [HostNode("Applicable", "CnvWideASTRODataARPCacheTimehrs_A7464")]
        public static bool conARPCacheDepthNotZero(INode self)
        {
            // A depth of 0 hides the timer; any other depth, such as 5, keeps it applicable.
            return (self.GetSibling("CnvWideASTRODataARPCacheDepth_A7463") as IIntegerField).Value != 0;
        }
    }
}
