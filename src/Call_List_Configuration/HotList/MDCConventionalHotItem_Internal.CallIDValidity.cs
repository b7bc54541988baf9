/*
 * Rejects the unassigned key as a prepend value for the MDC conventional hot-list call ID and
 * reports an error. Every other item value passes.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.HotList
{
    public static partial class MDCConventionalHotItem_Internal
    {
        [HostNode("Valid_PrependValue", "UclMDCCnvHotList_CallID_A00047")]
        public static bool ConMDCHotListCallIDIsValid(INode self, string itemValue)
        {
            if (itemValue == UclMDCCnvHotList_CallID_A00047_Lov.ID_UNASSIGNED.Key)
            {
                self.SendInvalidError(CPSErrorCodes.S_RELEASE_24_2_0_MDC_HOTLIST_CALL_ID_UNASSIGNED);
                return false;
            }
            return true;
        }
    }
}
