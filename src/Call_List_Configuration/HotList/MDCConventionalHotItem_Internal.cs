/*
 * The MDC conventional hot-list call ID applies only while the sibling contact alias does not hold
 * a prepend value.
 */
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.HotList
{
    [ConstraintSettingClass("MDCConventionalHotItem", ConstraintLevel.Internal)]
    public static partial class MDCConventionalHotItem_Internal
    {
        [HostNode("Applicable", "UclMDCCnvHotList_CallID_A00047")]
        public static bool ConMDCContactAliasIsNotUnassigned(INode self)
        {
            return !(self.GetSibling("UclMDCCnvHotList_ContactAlias_A00046") as IRefField).IsValuePrepend;

        }
    }
}
