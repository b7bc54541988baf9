/*
 * Rejects the unassigned key as a prepend value for the phone hot-list call ID and reports an
 * error. Every other item value passes.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.HotList
{
    public static partial class PhoneHotItem_Internal
    {
        [HostNode("Valid_PrependValue", "UclPhoneHotList_CallID_A00050")]
        public static bool ConPhoneHotListCallIDIsValid(INode self, string itemValue)
        {
            if (itemValue == UclPhoneHotList_CallID_A00050_Lov.ID_UNASSIGNED.Key)
            {
                self.SendInvalidError(CPSErrorCodes.S_RELEASE_24_2_0_PHONE_HOTLIST_CALL_ID_UNASSIGNED);
                return false;
            }
            return true;
        }
    }
}
