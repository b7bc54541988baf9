/*
 * Decides which conventional system records an ASTRO conventional ID list alias may refer to. An
 * ASTRO system passes only when its RSI flag is off, and a DVRS system passes whatever its RSI
 * flag. Every other system reports an error and returns false.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.Contact
{
    [ConstraintSettingClass("ASTROConventionalIDList", ConstraintLevel.External)]
    public static class ASTROConventionalIDList_External
    {
        [HostNode("Valid_Record", "UclAstroCnv_SystemAlias_A00022")]
        [ReferSet("ConventionalSystem")]
        public static bool ConIsAstroSystemAliasValid(INode self, IRecord refRecord)
        {
            IListField SysTypeField = refRecord.GetField("CnvSysGeneralSystemType_A13262") as IListField;
            IBoolField RsiSysField = refRecord.GetField("ConvConfigConvSystemFeatRSISys_A41838") as IBoolField;
            // For example, an ASTRO system with RSI set fails, and an MDC system fails.
            if ((SysTypeField.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key && !RsiSysField.Value)
                || SysTypeField.Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key)
            {
                // Valid items
                return true;
            }

            // Invalid items
            self.SendInvalidError(CPSErrorCodes.S_RELEASE_24_2_0_CONTACT_ID_ASTRO_CNV);
            return false;
        }
    }
}
