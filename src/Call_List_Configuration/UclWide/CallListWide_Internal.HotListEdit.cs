/*
 * Forces hot-list edit on whenever the sibling UCL edit flag is true. When UCL edit is false, the
 * hot-list flag keeps whatever value it had.
 */
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.UclWide
{
    public static partial class CallListWide_Internal
    {
        [HostNode("PassiveValueSetter", "UclWideGen_HotListEdit_A00002")]
        public static void ConSetValueHotListEditable(INode self)
        {
            if ((self.GetSibling("UclWideGen_UCLEdit_A00001") as IBoolField).Value)
            {
                (self as IBoolField).Value = true;
            }
        }
    }
}
