/*
 * The phone hot-list call ID applies only while the sibling contact alias does not hold a prepend
 * value.
 */
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.HotList
{
    [ConstraintSettingClass("PhoneHotItem", ConstraintLevel.Internal)]
    public static partial class PhoneHotItem_Internal
    {
        [HostNode("Applicable", "UclPhoneHotList_CallID_A00050")]
        public static bool ConPhoneContactAliasIsNotUnassigned(INode self)
        {
            return !(self.GetSibling("UclPhoneHotList_ContactAlias_A00049") as IRefField).IsValuePrepend;
        }
    }
}
