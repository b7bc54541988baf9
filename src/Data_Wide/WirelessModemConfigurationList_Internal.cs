/*
 * Internal constraints for the records of the wireless modem configuration list. A record-level
 * setter watches the SSID and security type and resets the network password when either changes.
 * The other methods decide which fields apply by modem type and security type. They also check the
 * modem port, both passwords, and the SSID's format and uniqueness across the list. The password
 * rules are delegated to PasswordValidator.
 */
namespace ASTRO.RadioFeatures.Constraints.Data_Wide
{
    using System;
    using System.Linq;

    using BL.Core.Interface;
    using Pritatro.CommonCPS.Server.EntityModel;
    using Pritatro.Common.CustomException;

    using ASTRO.RadioFeatures.Constraints.Utility;
    using Consts = ASTRO.RadioFeatures.Consts;

    /// <summary>
    /// Internal-level constraints for the WirelessModemConfigurationList set.
    /// </summary>
    [ConstraintSettingClass("WirelessModemConfigurationList", ConstraintLevel.Internal)]
    public static class WirelessModemConfigurationList_Internal
    {
        /// <summary>
        /// Action constraint to clear the WiFi passwords on change of modem type(Sierra to VML and vice versa)
        /// </summary>
        [HostNode(NodeType.ActiveValueSetter, NodeRenderer.Record)]
        public static void ConExternalDataModemClearWiFiPwd(INode self, INode trigger)
        {
            // The host here is the record, so its fields are reached as children, not siblings.
            IListField modemSecurityType = self.GetChild("DataWideExternalDataModemSecurityType_43360") as IListField;
            IStrField networkSSID = self.GetChild("DataWideExternalDataModemNetworkSsid_43359") as IStrField;
            IStrField networkPassword = self.GetChild("DataWideEncryptedNetworkPassword_43361") as IStrField;
            // Registering these two fields makes their changes call this setter again, with the
            // changed field passed as trigger.
            modemSecurityType.RegisterChangeNotifier();
            networkSSID.RegisterChangeNotifier();
            // trigger may be null, and the null-conditional keeps that case from throwing. Any
            // SSID change clears the stored network password.
            if(trigger?.Name == "DataWideExternalDataModemNetworkSsid_43359")
            {
                networkPassword.Reset();
            }
            // A change of the security type clears the password only when the new value equals the
            // ID_NONE key.
            if(trigger?.Name== "DataWideExternalDataModemSecurityType_43360" && modemSecurityType.Value == Consts.DataWideWiFiNetworkSecurityType_42516_Lov.ID_NONE.Key)
            {
                networkPassword.Reset();
            }
        }

        /// <summary>
        /// Valid constraint to check Wifi data modem port if it does not mismatch with VML modem port
        /// </summary>
        [ProductCPVersion(Version = "17.00.00")]
        [HostNode(NodeType.Valid, "DataWideExternalDataModemPort_43364")]
        public static bool ConActionIsWifiDataModemPortValid(INode self)
        {
            // The port is read as a sibling of itself, from the same record.
            IListField modemType = self.GetSibling("DataWideExternalDataModemType_43362") as IListField;
            IIntegerField modemPort = self.GetSibling("DataWideExternalDataModemPort_43364") as IIntegerField;
            bool isVMLModemTypeSelected = modemType.Value == Consts.DataWideExternalDataModemType_43362_Lov.ID_VML.Key;
            // 49480 is compared directly. The check fails only for this exact port when the modem
            // type is also VML.
            bool isVMLModemPortSelected = modemPort.Value == 49480;

            // Example: VML on port 49481 passes, and Sierra on 49480 passes. Only VML on 49480
            // fails. This method sends no error code on failure.
            return !(isVMLModemTypeSelected && isVMLModemPortSelected);
        }

        /// <summary>
        /// Applicability constraint to decide whether to display VPN Tunnel Notice and WIFI Password
        /// </summary>
        [ProductCPVersion(Version = "17.00.00")]
        [HostNode(NodeType.Applicable, "DataWideExternalDataVpnTunnel_43365")]
        [HostNode(NodeType.Applicable, "DataWideEncryptedModemPassword_43363")]
        public static bool ConIsSierraWirlessModemSelected(INode self)
        {
            // The VPN tunnel notice and the modem password apply only for the Sierra modem type.
            IListField modemType = self.GetSibling("DataWideExternalDataModemType_43362") as IListField;
            return modemType.Value == Consts.DataWideExternalDataModemType_43362_Lov.ID_SIERRA.Key;
        }

        /// <summary>
        /// Valid constraint to validate the password for the modem.
        /// </summary>
        [ProductCPVersion(Version = "17.00.00")]
        [HostNode(NodeType.Valid, "DataWideEncryptedModemPassword_43363")]
        public static bool ConExternalDataModemPasswordIsValid(INode self)
        {
            string modemPasswordString = (self as IStrField).Value;

            // PasswordValidator decides validity. On failure, this method reports that the
            // password does not match the selected security type.
            if (!PasswordValidator.ModemPasswordIsValid(modemPasswordString))
            {
                self.SendInvalidError(Pritatro.Common.CustomException.CPSErrorCodes.PasswordMismatchWithSelectedSecurityType);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Valid constraint to validate the password for the WiFi.
        /// </summary>
        [ProductCPVersion(Version = "17.00.00")]
        [HostNode(NodeType.Valid, "DataWideEncryptedNetworkPassword_43361")]
        public static bool ConExternalDataModemWiFiPasswordIsValid(INode self)
        {
            IStrField networkPassword = self as IStrField;
            IListField networkSecurityType = self.GetSibling("DataWideExternalDataModemSecurityType_43360") as IListField;

            // NONE accepts any password, without calling the validator.
            if (networkSecurityType.Value == Consts.DataWideExternalDataModemSecurityType_43360_Lov.ID_NONE.Key)
            {
                return true;
            }
            else if (networkSecurityType.Value == Consts.DataWideExternalDataModemSecurityType_43360_Lov.ID_WEP.Key)
            {
                // WEP and WPA2/WPA each use their own PasswordValidator rule. A failure here
                // returns false without sending an error code.
                return PasswordValidator.WEPPasswordIsValid(networkPassword.Value);
            }
            else if (networkSecurityType.Value == Consts.DataWideExternalDataModemSecurityType_43360_Lov.ID_WPA2_WPA.Key)
            {
                return PasswordValidator.WPAPasswordIsValid(networkPassword.Value);
            }
            else
            {
                // A security type outside the three known values is always invalid.
                return false;
            }
        }

        /// <summary>
        /// Applicability constraint to decide whether to display WIFI Password
        /// </summary>
        [ProductCPVersion(Version = "17.00.00")]
        [HostNode(NodeType.Applicable, "DataWideEncryptedNetworkPassword_43361")]
        public static bool WifiDataModemPasswordApplicability(INode self)
        {
            IListField modemSecurityType = self.GetSibling("DataWideExternalDataModemSecurityType_43360") as IListField;
            // The Wi-Fi password applies for every security type except NONE.
            return modemSecurityType.Value != Consts.DataWideExternalDataModemSecurityType_43360_Lov.ID_NONE.Key;
        }

        /// <summary>
        /// Valid constraint to validate the SSID for the WiFi.
        /// </summary>
        [ProductCPVersion(Version = "17.00.00")]
        [HostNode(NodeType.Valid, "DataWideExternalDataModemNetworkSsid_43359")]
        public static bool ConExternalDataModemWiFiSSIDIsValid_RegexMatch(INode self)
        {
            IStrField networkSSID = self.GetSibling("DataWideExternalDataModemNetworkSsid_43359") as IStrField;
            // The pattern allows only printable ASCII from space to tilde, 1 to 32 characters. For
            // example, an empty SSID, a 33-character SSID or one containing "é" fails.
            if (!System.Text.RegularExpressions.Regex.IsMatch(networkSSID.Value, @"^[ -~]{1,32}$"))
            {
                self.SendInvalidError(CPSErrorCodes.DataWideWiFiNetworkNodeIsInvalid);
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Valid constraint to validate the uniqueness of the SSID for the WiFi.
        /// </summary>
        [ProductCPVersion(Version = "17.00.00")]
        [HostNode(NodeType.Valid, "DataWideExternalDataModemNetworkSsid_43359")]
        public static bool ConExternalDataModemWiFiSSIDIsValid_SsidIsUnique(INode self)
        {
            IStrField networkSSID = self.GetSibling("DataWideExternalDataModemNetworkSsid_43359") as IStrField;
            IRecSet recSet = self.RecSet;
            IRecord currentRecord = self.Parent as IRecord;
            // Other records are found by reference inequality. The SSID comparison uses string ==,
            // which is ordinal and case-sensitive. Any match in another record fails the field.
            if (recSet.Where(record => record!=currentRecord)
                .Where(record => (((INodePath)record).GetField("DataWideExternalDataModemNetworkSsid_43359") as IStrField).Value == networkSSID.Value)
                .Any()
                )
            {
                self.SendInvalidError(CPSErrorCodes.DataWideWiFiNetworkSSIDIsNotUnique);
                return false;
            }
            return true;
        }


    }
}
