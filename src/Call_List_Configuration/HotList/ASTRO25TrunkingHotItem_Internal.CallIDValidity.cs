/*
 * Rejects the unassigned key as a prepend value for the ASTRO 25 trunking hot-list call ID and
 * reports an error. Every other item value passes.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.HotList
{
    public static partial class ASTRO25TrunkingHotItem_Internal
    {
        [HostNode("Valid_PrependValue", "UclAstro25TrkHotList_CallID_a00038")]
        public static bool ConAstro25HotListCallIDIsValid(INode self, string itemValue)
        {
            if (itemValue == UclAstro25TrkHotList_CallID_a00038_Lov.ID_UNASSIGNED.Key)
            {
                self.SendInvalidError(CPSErrorCodes.S_RELEASE_24_1_0_TRK_HOTLIST_CALL_ID_UNASSIGNED);
                return false;
            }
            return true;
        }
    }
}
