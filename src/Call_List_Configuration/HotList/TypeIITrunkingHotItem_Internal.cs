/*
 * The Type II trunking hot-list call ID applies only while the sibling contact alias does not hold
 * a prepend value.
 */
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.HotList
{
    [ConstraintSettingClass("TypeIITrunkingHotItem", ConstraintLevel.Internal)]
    public static partial class TypeIITrunkingHotItem_Internal
    {
        [HostNode("Applicable", "UclT2TrkHotList_CallID_A00041")]
        public static bool ConTrkT2ContactAliasIsNotUnassigned(INode self)
        {
            return !(self.GetSibling("UclT2TrkHotList_ContactAlias_A00040") as IRefField).IsValuePrepend;
        }
    }
}
