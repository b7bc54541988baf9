/*
 * Trims leading and trailing white space from a contact alias before it is stored, so " Car 5 "
 * becomes "Car 5".
 */
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.Contact
{
    [ConstraintSettingClass("Contact", ConstraintLevel.Internal)]
    public static class Contact_Internal
    {
        [HostNode("ValueConverterToSetValue", "UclGen_ContactAlias_A00009")]
        public static string ConContactNameTrim(INode self, string value)
        {
            return value.Trim();
        }
    }
}
