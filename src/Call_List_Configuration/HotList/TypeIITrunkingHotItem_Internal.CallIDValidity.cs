/*
 * Rejects the unassigned key as a prepend value for the Type II trunking hot-list call ID and
 * reports an error. Every other item value passes.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.HotList
{
    public static partial class TypeIITrunkingHotItem_Internal
    {
        [HostNode("Valid_PrependValue", "UclT2TrkHotList_CallID_A00041")]
        public static bool ConTrkT2HotListCallIDIsValid(INode self, string itemValue)
        {
            if (itemValue == UclT2TrkHotList_CallID_A00041_Lov.ID_UNASSIGNED.Key)
            {
                self.SendInvalidError(CPSErrorCodes.S_RELEASE_24_2_0_T2_HOTLIST_CALL_ID_UNASSIGNED);
                return false;
            }
            return true;
        }
    }
}
