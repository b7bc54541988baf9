/*
 * When the sibling contact alias is unassigned or holds the NoValidSelection key, this Type II
 * trunking hot-list call ID is forced to its own unassigned key. Any other alias leaves it
 * unchanged, so the setter never picks one itself.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.HotList
{
    public static partial class TypeIITrunkingHotItem_Internal
    {
        [HostNode("PassiveValueSetter", "UclT2TrkHotList_CallID_A00041")]
        public static void SetCallIDToUnassignedIfContactIsUnassigned(INode self)
        {
            IRefField contactAliasField = self.GetSibling("UclT2TrkHotList_ContactAlias_A00040") as IRefField;
            if (contactAliasField.Value == UclT2TrkHotList_ContactAlias_A00040_Lov.ID_UNASSIGNED.Key
                || contactAliasField.Value == BLElementsConst.NoValidSelection.Key)
            {
                (self as IRefField).Value = UclT2TrkHotList_CallID_A00041_Lov.ID_UNASSIGNED.Key;
            }
        }
    }
}
