/*
 * Helpers that take the secure-operation list field from the node's SecureWide record through
 * GetIntraTopSetRecord and compare its key with the hardware or software entry.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Constraints.SecureConfiguration
{
    public static class SecureUtility
    {
        internal static IListField GetSecureOperation(INode node)
        {
            return (((IRecord)node.GetIntraTopSetRecord("SecureWide"))
                    .GetField("SecWideGeneralSecureOperation_A9067") as IListField);
        }
        /// <summary>
        /// Any key other than the hardware key, including a null value, yields false.
        /// </summary>
        internal static bool SecureOperationIsHardWare(INode node)
        {
            IListField field = GetSecureOperation(node);
            return field.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key;
        }
        internal static bool SecureOperationIsSoftware(INode node)
        {
            IListField field = GetSecureOperation(node);
            return field.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key;
        }
    }
}
