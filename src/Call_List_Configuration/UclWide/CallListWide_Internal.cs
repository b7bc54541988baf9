/*
 * The radio ID edit and phone number edit fields apply only while the sibling UCL edit flag is
 * true.
 */
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.UclWide
{
    [ConstraintSettingClass("CallListWide", ConstraintLevel.Internal)]
    public static partial class CallListWide_Internal
    {
        [HostNode("Applicable", "UclWideGen_RadioIdEdit_A00003")]
        [HostNode("Applicable", "UclWideGen_PhoneNumEdit_A00004")]
        public static bool ConUclIsEditable(INode self)
        {
            return (self.GetSibling("UclWideGen_UCLEdit_A00001") as IBoolField).Value;
        }
    }
}
