/*
 * Rejects the unassigned key as a prepend value for the ASTRO conventional hot-list call ID and
 * reports an error. Every other item value passes.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.HotList
{
    public static partial class ASTROConventionalHotItem_Internal
    {
        [HostNode("Valid_PrependValue", "UclAstroCnvHotList_CallID_A00044")]
        public static bool ConAstroHotListCallIDIsValid(INode self, string itemValue)
        {
            if (itemValue == UclAstroCnvHotList_CallID_A00044_Lov.ID_UNASSIGNED.Key)
            {
                self.SendInvalidError(CPSErrorCodes.S_RELEASE_24_2_0_CNV_HOTLIST_CALL_ID_UNASSIGNED);
                return false;
            }
            return true;
        }
    }
}
