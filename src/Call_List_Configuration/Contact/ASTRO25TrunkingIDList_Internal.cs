/*
 * Holds the validity, visibility and add checks for records in an ASTRO 25 trunking individual ID
 * list. The attributes bind each check to a host node. ConIsTrkIndividualIdValid runs on the
 * individual ID field and works in a fixed order: it first checks that the system alias and the ID
 * agree, then checks the alias index, then scans the whole record set through IsDefaultNode. Each
 * failed check reports one error code through SendInvalidError and returns false, so only the
 * first failure is reported.
 */
using System.Linq;

using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.Contact
{
    [ConstraintSettingClass("ASTRO25TrunkingIDList", ConstraintLevel.Internal)]
    public static class ASTRO25TrunkingIDList_Internal
    {
        [HostNode("Valid", "UclAstro25Trk_IndividualID_A00013")]
        public static bool ConIsTrkIndividualIdValid(INode self)
        {
            IRefField SystemAliasField;
            IIntegerField IndividualIDField;

            SystemAliasField = self.GetSibling("UclAstro25Trk_SystemAlias_A00010") as IRefField;
            IndividualIDField = self as IIntegerField;

            // An unassigned alias that has an ID other than the unassigned marker is rejected
            // here, and the next check rejects the reverse case, so only records where both are
            // unassigned or both are set get past these two checks.
            if (SystemAliasField.Value == UclAstro25Trk_SystemAlias_A00010_Lov.ID_UNASSIGNED.Key && 
                IndividualIDField.Value != UclAstro25Trk_IndividualID_A00013_CustomRangeLov.ID_UNASSIGNED_1.Value)
            {
                self.SendInvalidError(CPSErrorCodes.S_RELEASE_24_1_0_INDIVIDUAL_ID_BLANK);
                return false;
            }

            if (SystemAliasField.Value != UclAstro25Trk_SystemAlias_A00010_Lov.ID_UNASSIGNED.Key && 
                IndividualIDField.Value == UclAstro25Trk_IndividualID_A00013_CustomRangeLov.ID_UNASSIGNED_1.Value)
            {
                self.SendInvalidError(CPSErrorCodes.S_RELEASE_24_1_0_VALUE_OUT_OF_RANGE);
                return false;
            }

            // This check runs after the pairing checks, so a bad alias index is only reported for
            // a record whose alias and ID already agree.
            if (SystemAliasField.IsCurValueIsInvalidIndex)
            {
                self.SendInvalidError(CPSErrorCodes.S_RELEASE_24_1_0_INVALID_CONTACT_NAME_ON_IND_ID_LIST);
                return false;
            }

            var recordset = self.RecSet;
            // A set with exactly one record that is fully unassigned is rejected.
            if (recordset.Count() == 1 && IsDefaultNode(recordset[0]))
            {
                self.SendInvalidError(CPSErrorCodes.S_RELEASE_24_1_0_DUPLICATED_INDIVIDUAL_ID);
                return false;
            }

            // The scan returns true at the first record that is not default, so [default, default,
            // set] passes at index 2. The final error is reached only when every record is default
            // and there are two or more of them, or when the set is empty, because Count() is 0
            // and the loop never runs.
            for (int index = 0; index < recordset.Count(); index++)
            {
                if (!IsDefaultNode(recordset[index]))
                {
                    return true;
                }
            }

            self.SendInvalidError(CPSErrorCodes.S_RELEASE_24_1_0_NOT_ALLOW_TO_ADD_MULTIPLE);
            return false;
        }

        /// <summary>
        /// Both customized fields are shown only while the sibling alias holds the ID_CUSTOMIZED
        /// key used here.
        /// </summary>
        [HostNode("Visible", "UclAstro25Trk_CustomizedWACNID_A00015")]
        [HostNode("Visible", "UclAstro25Trk_CustomizedHomeSystemID_A00016")]
        public static bool ConIsCustomizedAstro25System(INode self)
        {
            IRefField SystemAliasField = self.GetSibling("UclAstro25Trk_SystemAlias_A00010") as IRefField;
            return SystemAliasField.Value == UclMDCCnv_SystemAlias_A00028_Lov.ID_CUSTOMIZED.Key;
        }


        [HostNode("AddPrecheck", "RecSet")]
        public static bool CanAdd(INode self)
        {
            // The record set's parent is cast to IRecord, and
            // ConstraintUtility.CanAddContactIDList alone decides whether a record can be added.
            var cidListRec = self.Parent as IRecord;
            if (Constraints.Utility.ConstraintUtility.CanAddContactIDList(cidListRec))
                return true;
            return false;
        }

        /// <summary>
        /// Returns true only for a non-null record whose alias and individual ID both hold their
        /// unassigned values. A null record gives false.
        /// </summary>
        private static bool IsDefaultNode(IRecord cnvIDRecord)
        {
            bool result = false;
            if(cnvIDRecord != null &&
                (cnvIDRecord.GetField("UclAstro25Trk_SystemAlias_A00010") as IRefField).Value == UclAstro25Trk_SystemAlias_A00010_Lov.ID_UNASSIGNED.Key &&
                (cnvIDRecord.GetField("UclAstro25Trk_IndividualID_A00013") as IIntegerField).Value == UclAstro25Trk_IndividualID_A00013_CustomRangeLov.ID_UNASSIGNED_1.Value)
            {
                result = true;
            }
            return result;
        }
    }
}
