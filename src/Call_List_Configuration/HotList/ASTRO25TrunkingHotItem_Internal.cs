/*
 * The ASTRO 25 trunking hot-list call ID applies only while the sibling contact alias does not
 * hold a prepend value.
 */
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.HotList
{
    [ConstraintSettingClass("ASTRO25TrunkingHotItem", ConstraintLevel.Internal)]
    public static partial class ASTRO25TrunkingHotItem_Internal
    {
        [HostNode("Applicable", "UclAstro25TrkHotList_CallID_a00038")]
        public static bool ConAstro25ContactAliasIsNotUnassigned(INode self)
        {
            return !(self.GetSibling("UclAstro25TrkHotList_ContactAlias_A00037") as IRefField).IsValuePrepend;
        }
    }
}
