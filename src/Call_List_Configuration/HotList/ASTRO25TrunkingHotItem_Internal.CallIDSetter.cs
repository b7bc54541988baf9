/*
 * When the sibling contact alias is unassigned or holds the NoValidSelection key, this ASTRO 25
 * trunking hot-list call ID is forced to its own unassigned key. Any other alias leaves the call
 * ID unchanged, so the setter never picks a call ID itself.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.HotList
{
    public static partial class ASTRO25TrunkingHotItem_Internal
    {
        [HostNode("PassiveValueSetter", "UclAstro25TrkHotList_CallID_a00038")]
        public static void SetCallIDToUnassignedIfContactIsUnassigned(INode self)
        {
            IRefField contactAliasField = self.GetSibling("UclAstro25TrkHotList_ContactAlias_A00037") as IRefField;
            if (contactAliasField.Value == UclAstro25TrkHotList_ContactAlias_A00037_Lov.ID_UNASSIGNED.Key
                || contactAliasField.Value == BLElementsConst.NoValidSelection.Key)
            {
                (self as IRefField).Value = UclAstro25TrkHotList_CallID_a00038_Lov.ID_UNASSIGNED.Key;
            }
        }
    }
}
