/*
 * When the sibling contact alias is unassigned or holds the NoValidSelection key, this phone
 * hot-list call ID is forced to its own unassigned key. Any other alias leaves the call ID
 * unchanged, so the setter never picks one itself.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.HotList
{
    public static partial class PhoneHotItem_Internal
    {
        [HostNode("PassiveValueSetter", "UclPhoneHotList_CallID_A00050")]
        public static void SetCallIDToUnassignedIfContactIsUnassigned(INode self)
        {
            IRefField contactAliasField = self.GetSibling("UclPhoneHotList_ContactAlias_A00049") as IRefField;
            if (contactAliasField.Value == UclPhoneHotList_ContactAlias_A00049_Lov.ID_UNASSIGNED.Key
                || contactAliasField.Value == BLElementsConst.NoValidSelection.Key)
            {
                (self as IRefField).Value = UclPhoneHotList_CallID_A00050_Lov.ID_UNASSIGNED.Key;
            }
        }
    }
}
