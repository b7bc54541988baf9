/*
 * Forces UCL edit off whenever hot-list edit is off. Together with the hot-list setter, this keeps
 * the rule that UCL edit true implies hot-list edit true.
 */
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.UclWide
{
    public static partial class CallListWide_Internal
    {
        [HostNode("PassiveValueSetter", "UclWideGen_UCLEdit_A00001")]
        public static void ConSetValueUclEditable(INode self)
        {
            if (!(self.GetSibling("UclWideGen_HotListEdit_A00002") as IBoolField).Value)
            {
                (self as IBoolField).Value = false;
            }
        }
    }
}
