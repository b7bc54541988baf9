/*
 * Decides whether a contact data order record is visible, using option flags read from the first
 * top-level VirtualRadioOptions record. Three order values each have their own flag rule. Any
 * other order value, and any order whose rule passes, makes the record visible.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Constraints.Call_List_Configuration.UclWide
{
    [ConstraintSettingClass("ContactDataOrder", ConstraintLevel.External)]
    public static class ContactDataOrder_External
    {
        [HostNode("Visible", "Record")]
        [ReferSet("VirtualRadioOptions")]
        public static bool ConVisibleIndicator(INode self)
        {
            var conDataOrderNode = self as IRecord;
            IListField conDataOrderListField = conDataOrderNode.GetField("UclWideGen_ContactDataOrder_A00005") as IListField;
            // Only index 0 of the top-level VirtualRadioOptions set is read, so every flag below
            // comes from that one record.
            IRecord vrOptionsRecord = ((INodePath)self).GetRecSetOfTopLevel("VirtualRadioOptions")[0];
            // The conventional ASTRO order is hidden when the Q806 IMBE flag is off.
            if (conDataOrderListField.Value == UclWideGen_ContactDataOrder_A00005_Lov.ID_Conv_ASTRO.Key)
            {
                if (!(((INodePath)vrOptionsRecord).GetField("RadInfoLabtoolQ806IMBE_A8191") as IBoolField).Value)
                {
                    return false;
                }
            }
            else if (conDataOrderListField.Value == UclWideGen_ContactDataOrder_A00005_Lov.ID_Trunk_A25.Key)
            {
                IBoolField q173Node = (((INodePath)vrOptionsRecord).GetField("RadInfoLabtoolQ173G173Omnilink_A8788") as IBoolField);
                IBoolField q806Node = (((INodePath)vrOptionsRecord).GetField("RadInfoLabtoolQ806IMBE_A8191") as IBoolField);
                IBoolField h51Node = (((INodePath)vrOptionsRecord).GetField("RadInfoLabtoolH38G51Smartzone_A8185") as IBoolField);
                IBoolField q361Node = (((INodePath)vrOptionsRecord).GetField("RadInfoLabtoolQ361G361APCOTrunking_A8794") as IBoolField);
                if (!h51Node.Value || !q173Node.Value || !q806Node.Value || !q361Node.Value)
                {
                    return false;
                }
            }
            else if (conDataOrderListField.Value == UclWideGen_ContactDataOrder_A00005_Lov.ID_Trunk_T2.Key)
            {
                IBoolField g50Node = (((INodePath)vrOptionsRecord).GetField("RadInfoLabtoolH37G50Smartnet_A8184") as IBoolField);
                IBoolField g51Node = (((INodePath)vrOptionsRecord).GetField("RadInfoLabtoolH38G51Smartzone_A8185") as IBoolField);
                // The T2 order is hidden when neither the Smartnet nor the Smartzone flag is set,
                // or when the P25 common air interface flag is set. For example, Smartnet true,
                // Smartzone false and P25 false leaves it visible.
                bool bTTwoOnly = !g50Node.Value && !g51Node.Value;
                IBoolField P25Node = (((INodePath)vrOptionsRecord).GetField("RadInfoLabtoolP25CommonAirInterface_A42122") as IBoolField);
                if (bTTwoOnly || P25Node.Value)
                {
                    return false;
                }
            }
            // This line is reached by order values that match none of the three cases and by
            // orders whose flags all passed.
            return true;
        }
    }
}
