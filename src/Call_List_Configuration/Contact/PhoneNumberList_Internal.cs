/*
 * Supplies the validation and add-precheck hooks for phone number list records. Category items are
 * checked against the first record's category. A phone number is rejected when every record in the
 * list is a default record, meaning a blank number with the mobile category.
 */
using System;
using System.Linq;
using ASTRO.RadioFeatures.Constraints.Utility;
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.Contact
{
    [ConstraintSettingClassAttribute("PhoneNumberList")]
    public static class PhoneNumberList_Internal
    {
        [HostNode("Valid_ItemValue", "UclPhone_ListinfoPhoneCategory_A00034")]
        public static bool ConIsPhoneCategoryTypeValid(INode self, string itemValue)
        {
            // Record 0 accepts any category. Every other record rejects only the category that
            // record 0 holds; for example, if record 0 is mobile, mobile fails on record 2.
            if ((self.Parent as IRecord).RecNum == 0)
            {
                return true;
            }

            var selfField = self.RecSet[0].GetField("UclPhone_ListinfoPhoneCategory_A00034") as IListField;
            if (selfField.Value == itemValue)
            {
                self.SendInvalidError(CPSErrorCodes.PhoneNumberCannotDuplicateInTheSameList);
                return false;
            }

            return true;
        }

        [HostNode("Valid", "UclPhone_PhoneNumber_A00033")]
        public static bool ConIsPhoneNumberValid(INode self)
        {
            // A list with one default record and a longer list of default records use different
            // error codes.
            var records = self.RecSet;
            if (records.Count() == 1)
            {
                var oneRecord = records[0];
                //Error when the only record in the list is a default record.
                if (IsDefaultNode(oneRecord as IRecord))
                {
                    self.SendInvalidError(CPSErrorCodes.PhoneNumberCannotAllDefaultError);
                    return false;
                }

                return true;
            }

            // Any record that is not default makes the list valid. An empty RecSet skips the loop
            // and returns the list error.
            for (var i = 0; i < records.Count(); i++)
            {
                var curRecord = records[i];
                if (!IsDefaultNode(curRecord as IRecord))
                {
                    return true;
                }
            }

            self.SendInvalidError(CPSErrorCodes.PhoneNumberListCannotAllDefaultError);

            return false;
        }

        #region IncrementalAdd
        [HostNode("AddPrecheck", "RecSet")]
        public static bool CanAdd(INode self)
        {
            // The decision is passed to the shared contact-list rule, which is applied to the
            // record that owns this RecSet.
            var result = ConstraintUtility.CanAddContactIDList(self.Parent as IRecord);
            if (result)            
                return true;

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
            // A number made only of whitespace counts as blank, so that record is still default
            // when its category is mobile.
            if (cnvIDRecord != null &&
                string.IsNullOrWhiteSpace((cnvIDRecord.GetField("UclPhone_PhoneNumber_A00033") as IStrField).Value) &&
                (cnvIDRecord.GetField("UclPhone_ListinfoPhoneCategory_A00034") as IListField).Value ==
                UclPhone_ListinfoPhoneCategory_A00034_Lov.ID_MOBILE.Key)
            {
                result = true;
            }

            return result;
        }
        #endregion
    }
}
