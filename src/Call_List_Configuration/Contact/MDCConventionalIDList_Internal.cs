/*
 * Supplies the validation, visibility and add-precheck hooks for records in the MDC conventional
 * ID list. ConIsPrimaryIdValid requires the system alias and primary ID to be assigned together
 * and the alias index to be valid. It also rejects a list made only of default records, meaning
 * records with an unassigned alias and an unassigned primary ID. Each failure sends its own error
 * code.
 */
using System.Collections.Generic;
using System.Linq;
using ASTRO.RadioFeatures.Constraints.Utility;
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.Contact
{
    [ConstraintSettingClassAttribute("MDCConventionalIDList")]
    public static class MDCConventionalIDList_Internal
    {
        // L20/25
        [HostNode("Valid", "UclMDCCnv_PrimaryID_A00030")]
        public static bool ConIsPrimaryIdValid(INode self)
        {
            var systemAlias = self.GetSibling("UclMDCCnv_SystemAlias_A00028") as IRefField;
            var curSelf = (IIntegerField)self;

            // The first two checks together allow only two states: both unassigned or both
            // assigned. An unassigned alias with a set ID fails here, and the opposite case fails
            // next.
            if ((systemAlias.Value == UclMDCCnv_SystemAlias_A00028_Lov.ID_UNASSIGNED.Key) && ((curSelf.Value != UclMDCCnv_PrimaryID_A00030_CustomRangeLov.ID_UNASSIGNED_1.Value)))
            {
                self.SendInvalidError(CPSErrorCodes.MDCConventionalIDValuesNotValid);
                return false;
            }

            if ((systemAlias.Value != UclMDCCnv_SystemAlias_A00028_Lov.ID_UNASSIGNED.Key) && ((curSelf.Value == UclMDCCnv_PrimaryID_A00030_CustomRangeLov.ID_UNASSIGNED_1.Value)))
            {
                //The individual ID must be entered when the system grp alias is set to customized value
                self.SendInvalidError(CPSErrorCodes.CostomizedMDCConventionalPrimaryIDInvalidError);
                return false;
            }

            if (systemAlias.IsCurValueIsInvalidIndex)
            {
                self.SendInvalidError(CPSErrorCodes.MDCConventionalCustiomerIDInvalidError);
                return false;
            }


            // A single-record list and a longer list report an all-default list with different
            // error codes.
            var records = self.RecSet;
            if (records.Count() == 1)
            {
                var oneRecord = records[0];
                //only system default record in cnv ID List, error
                if (IsDefaultNode(oneRecord as IRecord))
                {
                    self.SendInvalidError(CPSErrorCodes.MDCConventionalAllDefaultIDError);
                    return false;
                }

                return true;
            }

            // The first non-default record makes the whole list valid. An empty RecSet skips the
            // loop and falls through to the list error.
            for (var i = 0; i < records.Count(); i++)
            {
                var curRecord = records[i];
                //skip default node validate
                if (!IsDefaultNode(curRecord as IRecord))
                {
                    return true;
                }
            }

            self.SendInvalidError(CPSErrorCodes.MDCConventionalListAllDefaultIDError);

            return false;
        }

        // L20/25
        [HostNode("Visible", "UclMDCCnv_CustomizedSysGrpNumber_A00032")]
        public static bool ConIsCustomizedMDCSystem(INode self)
        {
            var systemAlias = self.GetSibling("UclMDCCnv_SystemAlias_A00028") as IRefField;

            // The customized system group number is shown only while the alias is ID_CUSTOMIZED.
            return systemAlias.Value == UclMDCCnv_SystemAlias_A00028_Lov.ID_CUSTOMIZED.Key;
        }

        #region IncrementalAdd
        [HostNode("AddPrecheck", "RecSet")]
        public static bool CanAdd(INode self)
        {
            // The decision to add is left to the shared contact-list rule, which is applied to the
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

        private static bool IsDefaultNode(IRecord cnvIDRecord)
        {
            var result = false;
            // A record is default only when both fields hold their unassigned values, and a null
            // record is never default.
            if (cnvIDRecord != null && (cnvIDRecord.GetField("UclMDCCnv_SystemAlias_A00028") as IRefField).Value == UclMDCCnv_SystemAlias_A00028_Lov.ID_UNASSIGNED.Key && (cnvIDRecord.GetField("UclMDCCnv_PrimaryID_A00030") as IIntegerField).Value == UclMDCCnv_PrimaryID_A00030_CustomRangeLov.ID_UNASSIGNED_1.Value)
            {
                result = true;
            }

            return result;
        }
        #endregion
    }
}
