/*
 * An MDC conventional ID list alias may only refer to conventional systems whose system type is
 * MDC. Any other type reports an error and returns false.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.Contact
{
    [ConstraintSettingClass("MDCConventionalIDList", ConstraintLevel.External)]
    public static class MDCConventionalIDList_External
    {
        [HostNode("Valid_Record", "UclMDCCnv_SystemAlias_A00028")]
        [ReferSet("ConventionalSystem")]
        public static bool ConIsMDCSystemAliasValid(INode self, IRecord refRecord)
        {
            if ((refRecord.GetField("CnvSysGeneralSystemType_A13262") as IListField).Value == CnvSysGeneralSystemType_A13262_Lov.ID_MDC.Key)
            {
                return true;
            }

            self.SendInvalidError(CPSErrorCodes.S_RELEASE_24_2_0_CONTACT_ID_MDC_CNV);
            return false;
        }
    }
}
