/*
 * Validates the portable radio's trunking selected menu items list. When the radio-wide keypad
 * check on the first Radios record holds, the list may contain at most three records. A longer
 * list makes the field send an invalid-value error and return false.
 */
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using ASTRO.RadioFeatures.Utility;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    /// <summary>
    ///ASTRO2000-12411: Extension function-RadioErgonomicsConfiguration-Compatibility rule
    /// </summary>
    [ConstraintSettingClass("PortableTrunkingSelectedMenuItems", ConstraintLevel.Validation)]//RadErgCfg_Article1.1_T51747.5
    public static class PortableTrunkingSelectedMenuItems_External
    {
        /// <summary>
        /// Menu
        /// only 3 menu items in the EnabledMenuItemList.
        /// </summary>
        [HostNode("Valid_ItemValue", "DispMenuTrunkingSelectedMenuItems_A21735")]
        [ReferSet("Radios")]
        public static bool conMenuItemsTrkSel(INode self, string value)
        {
            bool result = true;
            // Takes record 0 of the ExtendedFields set under Radios record 0, which is the only
            // input to the keypad check.
            var model = ((self as INodePath).GetRecSetOfTopLevel("Radios")[0].GetChild("ExtendedFields") as IRecSet)[0];
            if (UtilityMack.IsRadWide_LabtoolKeyPadType_Value_MenuKeys(model))
            {
                if ((self as IListField).RecSet != null)
                {
                    // With TotalNum 3 the result is true, and with 4 it is false. Without a record
                    // set, or when the keypad check fails, the initial true is returned.
                    result = (self as IListField).RecSet.TotalNum <= 3;
                    if (result == false)
                    {
                        self.SendInvalidError((CPSErrorCodes)116700101);
                    }
                }
            }
            return result;
        }
    }
}
