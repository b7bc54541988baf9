/*
 * The ASTRO conventional hot-list call ID applies only while the sibling contact alias does not
 * hold a prepend value.
 */
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.HotList
{
    [ConstraintSettingClass("ASTROConventionalHotItem", ConstraintLevel.Internal)]
    public static partial class ASTROConventionalHotItem_Internal
    {
        [HostNode("Applicable", "UclAstroCnvHotList_CallID_A00044")]
        public static bool ConAstroContactAliasIsNotUnassigned(INode self)
        {
            return !(self.GetSibling("UclAstroCnvHotList_ContactAlias_A00043") as IRefField).IsValuePrepend;
        }
    }
}
