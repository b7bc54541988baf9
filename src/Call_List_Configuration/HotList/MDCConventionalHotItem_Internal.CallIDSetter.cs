/*
 * When the sibling contact alias is unassigned or holds the NoValidSelection key, this MDC
 * conventional hot-list call ID is forced to its own unassigned key. Any other alias leaves the
 * call ID unchanged, so the setter never picks a call ID itself.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.HotList
{
    public static partial class MDCConventionalHotItem_Internal
    {
        [HostNode("PassiveValueSetter", "UclMDCCnvHotList_CallID_A00047")]
        public static void SetCallIDToUnassignedIfContactIsUnassigned(INode self)
        {
            IRefField contactAliasField = self.GetSibling("UclMDCCnvHotList_ContactAlias_A00046") as IRefField;
            if (contactAliasField.Value == UclMDCCnvHotList_ContactAlias_A00046_Lov.ID_UNASSIGNED.Key
                || contactAliasField.Value == BLElementsConst.NoValidSelection.Key)
            {
                (self as IRefField).Value = UclMDCCnvHotList_CallID_A00047_Lov.ID_UNASSIGNED.Key;
            }
        }
    }
}
