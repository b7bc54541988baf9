/*
 * Applicability rules within one talkgroup list record. The key-select reference applies when the
 * same row's secure strapping is anything but clear. The alias text applies when the owning
 * talkgroup list's alias flag is set.
 */
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Consts;
namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
    [ConstraintSettingClass("TalkgroupTable", ConstraintLevel.Internal)]
    public static class TalkgroupTable_Internal
    {
        /// <summary>
        /// ASTROTalkgroupListKeySelectReference_A8366 node applicable
        /// </summary>

        [HostNode("Applicable", "AstTlkgrpLstTalkgroupListKeySelectReference_A8366")]
        public static bool ConSecureOperationIsNotDisabledAndCnvTlkGrpSecureTypeIsNotClear(INode self)
        {
            // Only a strapping of clear hides the key selector; every other strapping value keeps
            // it applicable.
            return (self.GetSibling("AstTlkgrpLstTalkgroupListVoiceSecureClearStrapping_A9654") as IListField).Value
                != AstTlkgrpLstTalkgroupListVoiceSecureClearStrapping_A9654_Lov.ID_CLEAR.Key;
        }

        /// <summary>
        /// ASTROTalkgroupListTalkgroupAliasText_A9278 node applicable
        /// </summary>

        [HostNode("Applicable", "AstTlkgrpLstTalkgroupListTalkgroupAliasText_A9278")]
        [ReferSet("ASTROTalkgroupList")]
        public static bool ConTalkGroupListAliasIsEnabled(INode self)
        {
            // The flag is read from the enclosing ASTROTalkgroupList record, so one switch governs
            // the alias text of every row in that list.
            return (((self.GetIntraTopSetRecord("ASTROTalkgroupList")).GetField("AstTlkgrpLstGeneralTalkgroupAlias_A9277") as IBoolField).Value);
        }
    }
}
