/*
 * Field constraints for the Data Wide list of configured Wi-Fi networks. They decide when the
 * network fields apply, reset the stored password, and check each password and SSID. Most methods
 * first read the DataWideWIFIEnable_42506 flag from the top-level DataWide record. When Wi-Fi is
 * off, the priority, security type and SSID fields stop applying, and the SSID check passes
 * without testing anything. The nested WifiPassword class holds the length rules.
 * ConWiFiPasswordIsValid calls it with the sibling security type, after its own character check.
 */
namespace ASTRO.RadioFeatures.Constraints.Data_Wide
{
    using System;

    using BL.Core.Interface;
    using Pritatro.CommonCPS.Server.EntityModel;
    using Pritatro.Common.CustomException;
    using Consts = ASTRO.RadioFeatures.Consts;

    /// <summary>
    /// Holds the internal-level constraints for the ConfiguredNetworksList set. Its static methods
    /// are bound to nodes only through the HostNode attributes, so renaming a node string silently
    /// detaches the rule.
    /// </summary>
    [ConstraintSettingClass("ConfiguredNetworksList", ConstraintLevel.Internal)]
    public static class ConfiguredNetworksList_Internal
    {
        /// <summary>
        /// Length rules for the password. A password is valid only when its length fits the chosen
        /// security type exactly.
        /// </summary>
        public static class WifiPassword
        {
            /// <summary>
            /// A WEP key of 5 characters.
            /// </summary>
            public const int WEP40bit = 5;
            /// <summary>
            /// A WEP key of 13 characters.
            /// </summary>
            public const int WEP128bit = 13;
            /// <summary>
            /// Inclusive lower bound for WPA2 passwords.
            /// </summary>
            public const int minForWPA2 = 8;
            /// <summary>
            /// Inclusive upper bound for WPA2 passwords.
            /// </summary>
            public const int maxforWPA2 = 63;
            public const int maxLength = 127;

            /// <summary>
            /// True only for the two exact WEP lengths. For example, 5 and 13 pass, while 6 or 10
            /// fail.
            /// </summary>
            public static bool IsWEP(int passwordLength)
            {
                return passwordLength == WEP40bit || passwordLength == WEP128bit;
            }

            /// <summary>
            /// Inclusive range check. For example, 8 and 63 pass, while 7 and 64 fail.
            /// </summary>
            public static bool IsWPA2(
                 int passwordLength)
            {
                return passwordLength >= minForWPA2 && passwordLength <= maxforWPA2;
            }

            /// <summary>
            /// Maps the security type to its length rule. NONE accepts any length, including 0. WEP
            /// and WPA2/WPA use the helpers above. Any other list value leaves isValid false, so
            /// the password is rejected.
            /// </summary>
            public static bool IsWifiPasswordValid(IListField secureType, int passwordLength)
            {
                bool isValid = false;

                // NONE is checked first and returns early, because no length applies without
                // security.
                if (secureType.Value == Consts.DataWideWiFiNetworkSecurityType_42516_Lov.ID_NONE.Key)
                {
                    return true;
                }
                if (secureType.Value == Consts.DataWideWiFiNetworkSecurityType_42516_Lov.ID_WEP.Key)
                {
                    isValid = IsWEP(passwordLength);
                }
                else if (secureType.Value == Consts.DataWideWiFiNetworkSecurityType_42516_Lov.ID_WPA2WPA.Key)
                {
                    isValid = IsWPA2(passwordLength);
                }

                return isValid;
            }
        }

        /// <summary>
        /// Passive value setter to clear the WiFi Password for all the records.
        /// </summary>
        [HostNode(NodeType.PassiveValueSetter, "DataWideWiFiNetworkEncryptedNetworkPassword_42517")]
        public static void ConClearAllWiFiPWD(INode self)
        {
            // The Wi-Fi enable flag sits on the single DataWide top-level record, not on this
            // network record.
            IBoolField wifiEnable = ((INodePath)self).GetIntraTopSetRecord("DataWide").GetField("DataWideWIFIEnable_42506") as IBoolField;
            IStrField password = self as IStrField;
            // With Wi-Fi disabled, the password is put back to its default.
            if(!wifiEnable.Value)
            {
                foreach(IRecord record in self.RecSet)
                {
                    password.Value = password.Default;
                }
                return;
            }
            // With Wi-Fi enabled, the security type of the same network record decides the next
            // step.
            IListField security = self.GetSibling("DataWideWiFiNetworkSecurityType_42516") as IListField;
            // With no security, no password is kept, so the field returns to its default.
            if(security.Value == Consts.DataWideWiFiNetworkSecurityType_42516_Lov.ID_NONE.Key)
            {
                password.Value = password.Default;
                return;
            }
            string SSID = (self.GetSibling("DataWideWiFiNetworkSSID_42519") as IStrField).Value;
            password.Value = password.Default;
        }

        /// <summary>
        /// Applicability constraints to set the applicability status of the application feild.
        /// </summary>
        [HostNode(NodeType.Applicable, "DataWideWiFiNetworkPriority_42512")]
        [HostNode(NodeType.Applicable, "DataWideWiFiNetworkSecurityType_42516")]
        [HostNode(NodeType.Applicable, "DataWideWiFiNetworkSSID_42519")]
        public static bool ConWiFiIsApp(INode self)
        {
            // The priority, security type and SSID fields apply only while Wi-Fi is enabled on the
            // DataWide record.
            IBoolField wifiEnable = ((INodePath)self).GetIntraTopSetRecord("DataWide").GetField("DataWideWIFIEnable_42506") as IBoolField;
            return wifiEnable.Value;
        }

        /// <summary>
        /// Applicability constraints to set the applicability status of the application feild.
        /// </summary>
        [HostNode(NodeType.Applicable, "DataWideWiFiNetworkEncryptedNetworkPassword_42517")]
        public static bool ConWiFiPasswordIsApp(INode self)
        {
            // The enable flag and the security type are read before the password scan. The final
            // result needs both.
            IBoolField wifiEnable = ((INodePath)self).GetIntraTopSetRecord("DataWide").GetField("DataWideWIFIEnable_42506") as IBoolField;
            IListField secureMode = self.GetSibling("DataWideWiFiNetworkSecurityType_42516") as IListField;
            string password = (self as IStrField).Value;
            // Any character above code 127 makes the field applicable, whatever the enable flag
            // and security type say. The field then stays applicable while it holds a value that
            // ConWiFiPasswordIsValid rejects.
            for (int i = 0; i < password.Length; i++)
            {
                if(password[i] >127)
                {
                    return true;
                }
            }
            // Otherwise the password applies only when Wi-Fi is on and the security type is not
            // NONE.
            return (wifiEnable.Value && secureMode.Value != Consts.DataWideWiFiNetworkSecurityType_42516_Lov.ID_NONE.Key);
        }

        /// <summary>
        /// Valid constraints to validate the password.
        /// </summary>
        [HostNode(NodeType.Valid, "DataWideWiFiNetworkEncryptedNetworkPassword_42517")]
        public static bool ConWiFiPasswordIsValid(INode self)
        {
            // Characters are checked before length. A non-ASCII password therefore reports the
            // character error, not the length error.
            string password = (self as IStrField).Value;

            for (int i = 0; i < password.Length; i++)
            {
                if (password[i] > 127)
                {
                    self.SendInvalidError(CPSErrorCodes.DataWideWiFiNetworkPasswordIsNotValid);
                    return false;
                }
            }
            // The length rule uses the security type of the same record, so changing that type can
            // change whether an unchanged password is valid.
            if (!WifiPassword.IsWifiPasswordValid( self.GetSibling("DataWideWiFiNetworkSecurityType_42516") as IListField, password.Length))
            {
                self.SendInvalidError(CPSErrorCodes.DataWideWiFiNetworkPasswordLengthIsNotValid);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Valid constraints to validate the SSID.
        /// </summary>
        [HostNode(NodeType.Valid, "DataWideWiFiNetworkSSID_42519")]
        public static bool ConWiFiSSIDIsValid(INode self)
        {
            // The SSID is read through the sibling of the same name, from the record that holds
            // this node.
            string SSID = (self.GetSibling("DataWideWiFiNetworkSSID_42519") as IStrField).Value;
            IBoolField wifiEnable = ((INodePath)self).GetIntraTopSetRecord("DataWide").GetField("DataWideWIFIEnable_42506") as IBoolField;
            // With Wi-Fi disabled, no check runs and the method returns true, even for an empty or
            // duplicate SSID.
            if (wifiEnable.Value)
            {
                // Null or empty fails first, with the generic node-invalid error.
                if (string.IsNullOrEmpty(SSID))
                {
                    self.SendInvalidError(CPSErrorCodes.DataWideWiFiNetworkNodeIsInvalid);
                    return false;
                }
                // Uniqueness compares against every other record in the set. The current record is
                // skipped by record number.
                IRecSet recSet = self.RecSet;
                IRecord currentRecord = self.Parent as IRecord;
                foreach (IRecord record in recSet)
                {
                    if (currentRecord.RecNum == record.RecNum)
                    {
                        continue;
                    }
                    IStrField networkSSID = ((INodePath)record).GetField("DataWideWiFiNetworkSSID_42519") as IStrField;
                    // The comparison is culture-aware and case-sensitive, so "Home" and "home"
                    // count as different SSIDs.
                    if (string.Equals(networkSSID.Value, SSID, StringComparison.CurrentCulture))
                    {
                        self.SendInvalidError(CPSErrorCodes.DataWideWiFiNetworkSSIDIsNotUnique);
                        return false;
                    }
                }
                // The ASCII check runs last. An SSID that is both duplicate and non-ASCII reports
                // only the uniqueness error.
                for (int i = 0; i < SSID.Length; i++)
                {
                    if (SSID[i] > 127)
                    {
                        self.SendInvalidError(CPSErrorCodes.DataWideWiFiNetworkSSIDIsNotValid);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Enable hidden network whenever the wifi feature is enabled
        /// </summary>
        [ProductCPVersion(Version = "20.00.00")]
        [HostNode(NodeType.Applicable, "DataWideWIFINetworkHidden")]
        public static bool ConWiFiHiddenNetwork(INode self)
        {
            // The hidden-network field follows the Wi-Fi enable flag directly.
            IBoolField wifiEnable = ((INodePath)self).GetIntraTopSetRecord("DataWide").GetField("DataWideWIFIEnable_42506") as IBoolField;
            return wifiEnable.Value;
        }
    }
}
