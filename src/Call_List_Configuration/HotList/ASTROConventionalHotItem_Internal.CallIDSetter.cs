/*
 * When the sibling contact alias is unassigned or holds the NoValidSelection key, this ASTRO
 * conventional hot-list call ID is forced to its own unassigned key. Any other alias leaves the
 * call ID unchanged, so the setter never picks a call ID itself.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.HotList
{
    public static partial class ASTROConventionalHotItem_Internal
    {
        [HostNode("PassiveValueSetter", "UclAstroCnvHotList_CallID_A00044")]
        public static void SetCallIDToUnassignedIfContactIsUnassigned(INode self)
        {
            IRefField contactAliasField = self.GetSibling("UclAstroCnvHotList_ContactAlias_A00043") as IRefField;
            if (contactAliasField.Value == UclAstroCnvHotList_ContactAlias_A00043_Lov.ID_UNASSIGNED.Key
                || contactAliasField.Value == BLElementsConst.NoValidSelection.Key)
            {
                (self as IRefField).Value = UclAstroCnvHotList_CallID_A00044_Lov.ID_UNASSIGNED.Key;
            }
        }
    }
}
