/*
 * Supplies the validation, visibility and add-precheck hooks for Type II trunking ID list records.
 * ConIsT2IndividualIdValid requires the system alias and individual ID to be assigned together and
 * the alias index to be valid. It also rejects a list made only of default records, meaning an
 * unassigned alias with an unassigned individual ID. Each case sends its own error code and
 * returns false.
 */
using BL.Core.Interface;
using System.Linq;
using Pritatro.Common.CustomException;
using BL.Core;
using System.Collections.Generic;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Constraints.Utility;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.Contact
{
    [ConstraintSettingClassAttribute("TypeIITrunkingIDList")]
    public static class TypeIITrunkingIDList_Internal
    {
        // L20/25
        [HostNode("Valid", "UclT2Trk_IndividualID_A00019")]
        public static bool ConIsT2IndividualIdValid(INode self)
        {
            var t2SystemAlias = self.GetSibling("UclT2Trk_SystemAlias_A00017") as IRefField;
            var curSelf = (IIntegerField)self;

            // The first two checks allow only two states: both fields unassigned or both assigned.
            // An unassigned alias with a set individual ID fails here, and the opposite case fails
            // next.
            if ((t2SystemAlias.Value == UclT2Trk_SystemAlias_A00017_Lov.ID_UNASSIGNED.Key) && ((curSelf.Value != UclT2Trk_IndividualID_A00019_CustomRangeLov.ID_UNASSIGNED_1.Value)))
            {
                self.SendInvalidError(CPSErrorCodes.TypeIITrkMutiConvTrkGrpIndividualIDValuesNotValid);
                return false;
            }

            if ((t2SystemAlias.Value != UclT2Trk_SystemAlias_A00017_Lov.ID_UNASSIGNED.Key) && ((curSelf.Value == UclT2Trk_IndividualID_A00019_CustomRangeLov.ID_UNASSIGNED_1.Value)))
            {
                //The individual ID must be entered when the system grp alias is set to customized value
                self.SendInvalidError(CPSErrorCodes.TypeIITrkMutiConvTrkGrpIndividualIDCustomIndexValuesNotValid);
                return false;
            }

            // The invalid-index test runs only after the pairing checks pass, so a pairing error
            // is reported first.
            if (t2SystemAlias.IsCurValueIsInvalidIndex)
            {
                self.SendInvalidError(CPSErrorCodes.TypeIITrkMutiConvTrkGrpCustomSysGrpNumberIndexValuesNotValid);
                return false;
            }

            // A single default record and a longer list of default records report different error
            // codes.
            var records = self.RecSet;
            if (records.Count() == 1)
            {
                var oneRecord = records[0];
                //only system default record in ID List, error
                if (IsDefaultNode(oneRecord as IRecord))
                {
                    self.SendInvalidError(CPSErrorCodes.TypeIITrkAllDefaultIDError);
                    return false;
                }

                return true;
            }

            // The loop stops at the first record that is not default. An empty RecSet never enters
            // it and reports the all-default list error.
            for (var i = 0; i < records.Count(); i++)
            {
                var curRecord = records[i];
                //skip default node validate
                if (!IsDefaultNode(curRecord as IRecord))
                {
                    return true;
                }
            }

            self.SendInvalidError(CPSErrorCodes.TypeIITrkListAllDefaultIDError);

            return false;

        }

        #region L20/25
        // L20/25
        [HostNode("Visible", "UclT2Trk_CustomizedSystemID_A00021")]
        public static bool ConIsCustomizedT2System(INode self)
        {
            var t2SystemAlias = self.GetSibling("UclT2Trk_SystemAlias_A00017") as IRefField;

            // The customized system ID field is visible only while the alias is ID_CUSTOMIZED.
            return t2SystemAlias.Value == UclT2Trk_SystemAlias_A00017_Lov.ID_CUSTOMIZED.Key;
        }
        #endregion

        #region IncrementalAdd
        // L20/25
        [HostNode("AddPrecheck", "RecSet")]
        public static bool CanAdd(INode self)
        {
            // The decision is passed to the shared contact-list rule, which is applied to the
            // record that owns this RecSet.
            var result = ConstraintUtility.CanAddContactIDList(self.Parent as IRecord);
            if (result)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Whether current record is initial null record or not.
        /// </summary>
        private static bool IsDefaultNode(IRecord cnvIDRecord)
        {
            var result = false;
            // Both the alias and the individual ID must hold their unassigned values for the
            // record to be default, and a null record is never default.
            if (cnvIDRecord != null && (cnvIDRecord.GetField("UclT2Trk_SystemAlias_A00017") as IRefField).Value == UclT2Trk_SystemAlias_A00017_Lov.ID_UNASSIGNED.Key && (cnvIDRecord.GetField("UclT2Trk_IndividualID_A00019") as IIntegerField).Value == UclT2Trk_IndividualID_A00019_CustomRangeLov.ID_UNASSIGNED_1.Value)
            {
                result = true;
            }

            return result;
        }
        #endregion
    }
}
