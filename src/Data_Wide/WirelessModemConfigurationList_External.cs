/*
 * A single external applicability rule governs every field of the wireless modem configuration
 * list. The fields apply only when the DataWide record selects the wireless modem connection type
 * and also has Wi-Fi enabled.
 */
namespace ASTRO.RadioFeatures.Constraints.Data_Wide
{
    using System;

    using BL.Core.Interface;
    using Pritatro.CommonCPS.Server.EntityModel;
    using Consts = ASTRO.RadioFeatures.Consts;

    [ConstraintSettingClass("WirelessModemConfigurationList", ConstraintLevel.External)]
    public static class WirelessModemConfigurationList_External
    {
        /// <summary>
        /// Action constraint to Enable or Disable the Modem Configuration settings.
        /// </summary>
        [ProductCPVersion(Version = "17.00.00")]
        [HostNode(NodeType.Applicable, "DataWideExternalDataModemNetworkPriority_43358")]
        [HostNode(NodeType.Applicable, "DataWideExternalDataModemNetworkSsid_43359")]
        [HostNode(NodeType.Applicable, "DataWideExternalDataModemSecurityType_43360")]
        [HostNode(NodeType.Applicable, "DataWideEncryptedNetworkPassword_43361")]
        [HostNode(NodeType.Applicable, "DataWideExternalDataModemType_43362")]
        [HostNode(NodeType.Applicable, "DataWideEncryptedModemPassword_43363")]
        [HostNode(NodeType.Applicable, "DataWideExternalDataModemPort_43364")]
        [HostNode(NodeType.Applicable, "DataWideExternalDataVpnTunnel_43365")]
        [HostNode(NodeType.Applicable, "DataWideExternalDataModemOpenTime_43367")]
        [HostNode(NodeType.Applicable, "DataWideExternalDataOORTime_43366")]
        [ReferSet("DataWide")]
        public static bool ConActionExternalDataModemType(INode self)
        {
            // Both inputs come from the single DataWide top-level record, so the whole list
            // switches together for every record.
            IRecord dataWide = ((INodePath)self).GetIntraTopSetRecord("DataWide");
            IListField dataWideModemConnectionType = dataWide.GetField("DataWideModemConnectionType_43350") as IListField;
            IBoolField wifi = dataWide.GetField("DataWideWIFIEnable_42506") as IBoolField;
            // Both conditions must hold. For example, connection type WIRELESS with Wi-Fi off
            // makes all ten fields not applicable.
            return dataWideModemConnectionType.Value == Consts.DataWideModemConnectionType_43350_Lov.ID_WIRELESS.Key && wifi.Value;
        }
    }
}
