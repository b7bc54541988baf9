/*
 * Supplies the DataWide data-model constraint callbacks: each public static method takes the node
 * being evaluated as INode and returns whether it is applicable or valid, and its HostNode
 * attributes name the rule kind and the target nodes. Applicability rules read list or bool
 * fields, from the DataWide top-set record or from siblings, and compare them with LOV keys.
 * Validity rules read the node's own value and compare it with sibling or NAT list values. On the
 * first failing check they send one error code through SendInvalidError and return false. The
 * class holds no state, so every call works from the current field values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Constraints.Utility;
using System.Net;
using ASTRO.RadioFeatures.Consts;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.Data_Wide
{
    /// <summary>
    /// Tagged with ConstraintSettingClass for the DataWide record at data-model level; all members
    /// are static and share nothing but the lookup pattern.
    /// </summary>
    [BL.Core.Interface.ConstraintSettingClass("DataWide", ConstraintLevel.Datamodel)]
    public static class DataWide_Internal
    {
        // Check external modem type is for Sierra Wireless Airlink Series
        [ProductCPVersion(Version = "-17.00.00")]
        [HostNode("Applicable", "DataWideExternalDataModemPort_42851")]
        [HostNode("Applicable", "DataWideDataModemPassword_A42848")]
        [HostNode("Applicable", "DataWideExternalDataModemVPNTunnel_43024")]
        public static bool ConModemTypeIsSierralWirelessGXESLSSeries_7_17(INode self)
        {
            // Gets the DataWide record through GetIntraTopSetRecord and reads the modem type list
            // field from that record rather than from a sibling of self.
            IListField externalDataModemType = ((INodePath)((INodePath)self).GetIntraTopSetRecord("DataWide")).GetField("DataWideExternalDataModemType_42843") as IListField;

            // True only for the Airlink key; this variant ignores the connection type, unlike
            // ConModemTypeIsSierralWirelessGXESLSSeries, which also requires a wired connection.
            return externalDataModemType.Value == DataWideExternalDataModemType_42843_Lov.ID_SIERRAWIRELESSAIRLINK.Key;
        }

        /// <summary>
        /// Check data modem is not disabled
        /// </summary>
        [ProductCPVersion(Version = "-17.00.00")]
        [HostNode("Applicable", "DataWideExternalDataModemPowerupMaxGuardTime_42855")]
        [HostNode("Applicable", "DataWideExternalDataModemOutOfRangeThreshold_42853")]
        [HostNode("Applicable", "DataWideExternalDataModemOpenMaxGuardTime_42856")]
        public static bool ConDataModemIsEnabled_7_17(INode self)
        {
            IListField externalDataModemType = ((INodePath)((INodePath)self).GetIntraTopSetRecord("DataWide")).GetField("DataWideExternalDataModemType_42843") as IListField;

            // Any modem type other than the disabled key counts as enabled, Airlink and MG90
            // included; the connection type is not consulted in this variant.
            return externalDataModemType.Value != DataWideExternalDataModemType_42843_Lov.ID_DISABLED.Key;
        }

        [ProductCPVersion(Version = "17.00.00")]
        // Check modem connection type is wired
        [HostNode("Applicable", "DataWideExternalDataModemType_42843")]
        public static bool ConActionExternalDataModemWired(INode self)
        {
            // The modem type list itself is applicable only while
            // DataWideModemConnectionType_43350 holds the wired key, so choosing wireless makes it
            // not applicable.
            return (((INodePath)((INodePath)self).GetIntraTopSetRecord("DataWide")).GetField("DataWideModemConnectionType_43350") as IListField).Value == DataWideModemConnectionType_43350_Lov.ID_WIRED.Key;
        }

        // Check modem connection is wired and external modem type is for Sierra Wireless Airlink Series
        [ProductCPVersion(Version = "17.00.00")]
        [HostNode("Applicable", "DataWideExternalDataModemPort_42851")]
        [HostNode("Applicable", "DataWideDataModemPassword_A42848")]
        [HostNode("Applicable", "DataWideExternalDataModemVPNTunnel_43024")]
        public static bool ConModemTypeIsSierralWirelessGXESLSSeries(INode self)
        {

            // The record is fetched once and reused for both field lookups below.
            IRecord record = ((INodePath)self).GetIntraTopSetRecord("DataWide"); // This retrieves the record.

            IListField connectionType = ((INodePath)record).GetField("DataWideModemConnectionType_43350") as IListField;
            IListField externalDataModemType = ((INodePath)record).GetField("DataWideExternalDataModemType_42843") as IListField;

            // Both conditions must hold: wired plus Airlink gives true, while wireless plus
            // Airlink gives false even though the Airlink type is still stored.
            bool IsModemWired = connectionType.Value == DataWideModemConnectionType_43350_Lov.ID_WIRED.Key;
            bool IsAirLink = externalDataModemType.Value == DataWideExternalDataModemType_42843_Lov.ID_SIERRAWIRELESSAIRLINK.Key;

            return IsModemWired && IsAirLink;
        }

        /// <summary>
        /// Check data modem is not disabled
        /// </summary>
        [ProductCPVersion(Version = "17.00.00")]
        [HostNode("Applicable", "DataWideExternalDataModemPowerupMaxGuardTime_42855")]
        [HostNode("Applicable", "DataWideExternalDataModemOutOfRangeThreshold_42853")]
        [HostNode("Applicable", "DataWideExternalDataModemOpenMaxGuardTime_42856")]
        public static bool ConDataModemIsEnabled(INode self)
        {
            IRecord record = ((INodePath)self).GetIntraTopSetRecord("DataWide");

            IListField connectionType = ((INodePath)record).GetField("DataWideModemConnectionType_43350") as IListField;
            IListField externalDataModemType = ((INodePath)record).GetField("DataWideExternalDataModemType_42843") as IListField;

            bool IsModemWired = connectionType.Value == DataWideModemConnectionType_43350_Lov.ID_WIRED.Key;
            // Wired with any non-disabled type gives true; wired with disabled, or any wireless
            // setting, gives false.
            bool IsDataModemEnabled = externalDataModemType.Value != DataWideExternalDataModemType_42843_Lov.ID_DISABLED.Key;

            return IsModemWired && IsDataModemEnabled;
        }

        /// <summary>
        /// Check data modem is not disabled and external modem type is not SierraWireless MG90
        /// </summary>
        [ProductCPVersion(Version = "20.00.00")]
        [HostNode("Applicable", "DataWideExternalDataModemOutOfRangeThreshold_42853")]
        [HostNode("Applicable", "DataWideExternalDataModemOpenMaxGuardTime_42856")]
        public static bool ConDataModemIsEnabledAndNotSierraWirelessMG90Modem(INode self)
        {
            IRecord record = ((INodePath)self).GetIntraTopSetRecord("DataWide");

            IListField connectionType = ((INodePath)record).GetField("DataWideModemConnectionType_43350") as IListField;
            // Same lookups as ConDataModemIsEnabled, with one more comparison on the same modem
            // type value.
            IListField externalDataModemType = ((INodePath)record).GetField("DataWideExternalDataModemType_42843") as IListField;

            bool IsModemWired = connectionType.Value == DataWideModemConnectionType_43350_Lov.ID_WIRED.Key;
            bool IsDataModemEnabled = externalDataModemType.Value != DataWideExternalDataModemType_42843_Lov.ID_DISABLED.Key;
            // MG90 already passes the enabled test, so it must be excluded separately; with a
            // wired connection MG90 yields false while Airlink yields true.
            bool IsSierraWirelessMG90 = externalDataModemType.Value == DataWideExternalDataModemType_42843_Lov.ID_SIERRAWIRELESSMG90.Key;

            // Registered only for the out-of-range threshold and open guard time nodes; the
            // powerup guard time keeps the rule in ConDataModemIsEnabled.
            return IsModemWired && IsDataModemEnabled && (!IsSierraWirelessMG90);
        }

        /// <summary>
        ///  check DataWidePOP25OTAPIndications is AlertDisplay.
        /// </summary>

        [HostNode("Applicable", "DataWidePOP25OTAPRejectEnable_A8671")]
        public static bool ConListinfoRadWideOtapIndicationsIsAlertDisplay(INode self)
        {
            // Reads the indications list from a sibling of self; the reject-enable node is
            // applicable only while that list holds the alert-display key.
            IListField otapIndications = self.GetSibling("DataWidePOP25OTAPIndications_A8670") as IListField;
            return otapIndications.Value == DataWidePOP25OTAPIndications_A8670_Lov.ID_ALERTDISPLAY.Key;
        }

        // Check whether Mobile Subscriber IP Address and DVR/Server Peer IP address is valid or not.
        [HostNode("Valid", "DataWideGeneralMobileSubIPAddress_A41819")]
        [HostNode("Valid", "DataWideGeneralDVRIPAddress_A41818")]

        public static bool ConDataWideDVRSSUIPAddressesIsValid_Internal(INode self)
        {
            // Dispatches on the node name to tell the helper which address is being checked: flag
            // 0 means self is the mobile subscriber address, and 1 means self is the DVR address.
            if (self.Name == "DataWideGeneralMobileSubIPAddress_A41819")
            {
                return CommonMethodForSUBOrPeerIPAddressesIsValid(self, 0);
            }

            if (self.Name == "DataWideGeneralDVRIPAddress_A41818")
            {
                return CommonMethodForSUBOrPeerIPAddressesIsValid(self, 1);
            }
            // Any other host name is accepted without checks.
            return true;
        }

        /// <summary>
        /// Validates one address of the pair and cross-checks it against the other; the caller
        /// passes only the two pair names, so each false result follows at most one sent error
        /// code.
        /// </summary>
        static bool CommonMethodForSUBOrPeerIPAddressesIsValid(INode self, int SubPeerIPFlag)
        {
            IStrField strField = self as IStrField;
            IPAddress selfIpAdd = ConstraintUtility.GetIPAddress(strField.Value);
            // Flag 1 selects the mobile subscriber sibling and any other flag selects the DVR
            // sibling, so the sibling is always the other member of the pair.
            IStrField siblingField = (SubPeerIPFlag == 1) ? self.GetSibling("DataWideGeneralMobileSubIPAddress_A41819") as IStrField : self.GetSibling("DataWideGeneralDVRIPAddress_A41818") as IStrField;
            // The sibling is parsed here, but its result is used only after the self checks and
            // the text equality check have passed.
            IPAddress siblingIpAdd = ConstraintUtility.GetIPAddress(siblingField.Value);

            // If the current node's value is not a valid IP address.
            if (selfIpAdd == null)
            {
                self.SendInvalidError(CPSErrorCodes.Invalid_IP_Address);
                return false;
            }

            // IP address should not be 0.0.0.0
            if (!ConstraintUtility.IPAddressIsNotZero(strField.Value))
            {
                self.SendInvalidError(CPSErrorCodes.IP_Address_Cannot_Be_0);
                return false;
            }

            // Mobile Subscriber IP Address should not be same as DVR/Server Peer IP Address
            if (strField.Value == siblingField.Value)
            {
                // Each side of the pair reports its own code for the same clash, chosen by which
                // node is being validated.
                if (self.Name == "DataWideGeneralMobileSubIPAddress_A41819")
                {
                    self.SendInvalidError(CPSErrorCodes.Invalid_SubDVR_IP_Same_Values);
                }

                if (self.Name == "DataWideGeneralDVRIPAddress_A41818")
                {
                    self.SendInvalidError(CPSErrorCodes.Invalid_DVRSub_IP_Same_Values);
                }
                return false;
            }

            // If the value of the sibling field is null, just return, no cross verification required.
            if (siblingIpAdd == null)
            {
                // The sibling node carries this same Valid rule through HostNode, so its own bad
                // value is reported when that node is evaluated, and self is accepted here.
                return true;
            }

            byte[] selfIpBytes = selfIpAdd.GetAddressBytes();
            byte[] siblingIpBytes = siblingIpAdd.GetAddressBytes();

            // MSB - 0 - Class - A
            if (selfIpBytes[0] <= 127)
            {
                // A first byte up to 127 needs only that byte to match; on a mismatch control
                // falls through the later blocks, whose range tests no longer hold, to the error
                // below.
                if (selfIpBytes[0] == siblingIpBytes[0])
                {
                    return true;
                }
            }
            // MSB - 10 - Class - B
            if (selfIpBytes[0] >= 128 && selfIpBytes[0] <= 191)
            {
                if (selfIpBytes[0] == siblingIpBytes[0] && selfIpBytes[1] == siblingIpBytes[1])
                {
                    return true;
                }
            }
            // MSB - 110 - Class - C
            if (selfIpBytes[0] >= 192 && siblingIpBytes[0] <= 223)
            {
                if (selfIpBytes[0] == siblingIpBytes[0] && selfIpBytes[1] == siblingIpBytes[1] && selfIpBytes[2] == siblingIpBytes[2])
                {
                    return true;
                }
            }
            // Reached when no classful block returned true; the code sent again depends on which
            // address is being edited.
            if (self.Name == "DataWideGeneralMobileSubIPAddress_A41819")
            {
                self.SendInvalidError(CPSErrorCodes.Invalid_SubDVR_IP_Range_Mismatch);
            }

            if (self.Name == "DataWideGeneralDVRIPAddress_A41818")
            {
                self.SendInvalidError(CPSErrorCodes.Invalid_DVRSub_IP_Range_Mismatch);
            }

            return false;
        }

        [HostNode("Valid", "DataWideP25LocationReportingUDPPort_42413")]
        public static bool ConP25LocReportValueUnique(INode self)
        {
            // Unlike the other port rules, the authentication port is looked up through the
            // DataWide top-set record rather than as a sibling.
            IRecord dataWide = ((INodePath)self).GetIntraTopSetRecord("DataWide");
            IIntegerField self1 = self as IIntegerField;
            IIntegerField authentication = ((INodePath)dataWide).GetField("DataConfDataWidePortConAuthenticationUDPPort_A37608") as IIntegerField;
            // The authentication clash is tested first, so a value that is both reserved and equal
            // to the authentication port reports the uniqueness code.
            if (authentication.Value == self1.Value)
            {
                self.SendInvalidError(CPSErrorCodes.Uniqueness_of_Port_Failed_With_Authentication);
                return false;
            }
            else if (self1.Value == 161 || self1.Value == 162 || (self1.Value >= 4000 && self1.Value <= 4007) || (self1.Value >= 4011 && self1.Value <= 4012) || self1.Value == 4050 || self1.Value == 49223)
            {
                // Reserved values are 161, 162, 4000–4007, 4011–4012, 4050 and 49223, with
                // inclusive ranges; for example 4005 and 4012 are rejected, while 4008–4010 and
                // 4013 pass.
                self.SendInvalidError(CPSErrorCodes.DataWide_ReservedPortNumber);
                return false;
            }
            return true;
        }

        [HostNode("Valid", "DataWideWIFIOTAPTCPPort_42627")]
        public static bool ConWifiPortValueUnique_Internal(INode self)
        {
            IIntegerField self1 = self as IIntegerField;
            // 49223 is refused first with its own code, before the authentication comparison.
            if (self1.Value == 49223)
            {
                self.SendInvalidError(CPSErrorCodes.ReservedPortFor_OTAP);
                return false;
            }
            IIntegerField authentication = self.GetSibling("DataConfDataWidePortConAuthenticationUDPPort_A37608") as IIntegerField;

            if (authentication.Value == self1.Value)
            {
                self.SendInvalidError(CPSErrorCodes.Uniqueness_of_Port_Failed_With_Authentication);
                return false;
            }
            // The NAT list is optional: when GetRecSetFromSelf returns null, the NAT comparison is
            // skipped and the port is accepted.
            IRecSet NATList = ((INodePath)self).GetRecSetFromSelf("NATList");
            if (NATList != null)
            {
                // Every NAT entry is scanned, and both its LAN and WAN ports are compared; the
                // first match stops the scan. With entries (80, 8080) and (443, 8443), a TCP port
                // of 8443 fails on the second entry.
                foreach (IRecord nat in (IEnumerable<IRecord>)NATList)
                {
                    IIntegerField LANPort = (((INodePath)nat).GetField("DataWideNATListLANPort_A8385") as IIntegerField);
                    IIntegerField WANPort = (((INodePath)nat).GetField("DataWideNATListWANPort_A9677") as IIntegerField);
                    if (LANPort.Value == self1.Value || WANPort.Value == self1.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.WifiNATPort_And_TCPPort_Uniqueness);
                        return false;
                    }
                }
            }
            return true;
        }

        [HostNode("Applicable", "SensorMeasurementReportingUDPPort_A43022")]
        public static bool ConSensorMeasurementRepApp(INode self)
        {
            IBoolField sensorMeasurement = self.GetSibling("SensorMeasurementReporting_A43021") as IBoolField;

            // Returns the sibling flag directly; unlike GetSensorMeasurmentReportingValue, this
            // has no null guard.
            return sensorMeasurement.Value;
        }

        [HostNode("Valid", "SensorMeasurementReportingUDPPort_A43022")]
        public static bool ConSensorPortValueUnique_Internal(INode self)
        {
            // The sensor port must differ from the authentication port, the Wi-Fi OTAP TCP port
            // and every NAT port, checked in that order, so the first clash found decides the
            // error code.
            IIntegerField self1 = self as IIntegerField;
            IIntegerField authentication = self.GetSibling("DataConfDataWidePortConAuthenticationUDPPort_A37608") as IIntegerField;
            if (authentication.Value == self1.Value)
            {
                self.SendInvalidError(CPSErrorCodes.Uniqueness_of_Port_Failed_With_Authentication);
                return false;
            }

            IIntegerField wifiTCPPort = self.GetSibling("DataWideWIFIOTAPTCPPort_42627") as IIntegerField;
            if (wifiTCPPort.Value == self1.Value)
            {
                self.SendInvalidError(CPSErrorCodes.Uniqueness_of_Port_Failed_With_WifiTCPPort);
                return false;
            }

            // Same optional NAT scan as the Wi-Fi rule, but reporting the sensor-specific NAT
            // code.
            IRecSet NATList = ((INodePath)self).GetRecSetFromSelf("NATList");
            if (NATList != null)
            {
                foreach (IRecord nat in (IEnumerable<IRecord>)NATList)
                {
                    IIntegerField LANPort = (((INodePath)nat).GetField("DataWideNATListLANPort_A8385") as IIntegerField);
                    IIntegerField WANPort = (((INodePath)nat).GetField("DataWideNATListWANPort_A9677") as IIntegerField);
                    if (LANPort.Value == self1.Value || WANPort.Value == self1.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.SenorMeasurement_And_NAT_Port_Uniqueness);
                        return false;
                    }
                }
            }
            return true;
        }
        
        [HostNode("Valid", "DataWideKVLKeyloadingUDPPort_43205")]
        public static bool ConKVLKeyloadingUDPPortValueUnique_Internal(INode self)
        {
            // Follows the sensor rule's order with one extra step: authentication, Wi-Fi TCP, the
            // sensor measurement UDP port, then the NAT entries.
            IIntegerField self1 = self as IIntegerField;
            IIntegerField authentication = self.GetSibling("DataConfDataWidePortConAuthenticationUDPPort_A37608") as IIntegerField;
            if (authentication.Value == self1.Value)
            {
                self.SendInvalidError(CPSErrorCodes.Uniqueness_of_Port_Failed_With_Authentication);
                return false;
            }

            IIntegerField wifiTCPPort = self.GetSibling("DataWideWIFIOTAPTCPPort_42627") as IIntegerField;
            if (wifiTCPPort.Value == self1.Value)
            {
                self.SendInvalidError(CPSErrorCodes.Uniqueness_of_Port_Failed_With_WifiTCPPort);
                return false;
            }

            // The sensor port value is compared whether or not sensor measurement reporting is
            // switched on.
            IIntegerField sensorMeasurementReportingUDPPort = self.GetSibling("SensorMeasurementReportingUDPPort_A43022") as IIntegerField;
            if (sensorMeasurementReportingUDPPort.Value == self1.Value)
            {
                self.SendInvalidError(CPSErrorCodes.Uniqueness_of_Port_Failed_With_SensorMeasurementReportingPort);
                return false;
            }

            IRecSet NATList = ((INodePath)self).GetRecSetFromSelf("NATList");
            if (NATList != null)
            {
                foreach (IRecord nat in (IEnumerable<IRecord>)NATList)
                {
                    IIntegerField LANPort = (((INodePath)nat).GetField("DataWideNATListLANPort_A8385") as IIntegerField);
                    IIntegerField WANPort = (((INodePath)nat).GetField("DataWideNATListWANPort_A9677") as IIntegerField);
                    if (LANPort.Value == self1.Value || WANPort.Value == self1.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.KVLKeyloadingPort_And_NAT_Port_Uniqueness);
                        return false;
                    }
                }
            }
            return true;
        }

        // Check Modem Password
        [HostNode("Valid", "DataWideDataModemPassword_A42848")]
        public static bool ConDataModemPasswordIsValid(INode self)
        {
            IStrField _strField = self as IStrField;

            //Check modem Password length
            if (_strField.Value.Length < 4 || 32 < _strField.Value.Length)
            {
                self.SendInvalidError(CPSErrorCodes.Invalid_ModemPassword);
                return false;
            }

            // Validate password: 0 to 9, a to z, A to Z, dot and -  
            string value = _strField.Value;
            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                // Only ASCII digits, letters, dot and hyphen pass; "ab_cd" stops at the underscore
                // with the character error, and no further characters are examined.
                if (!((c >= '0' && c <= '9') || (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c == '.') || (c == '-')))
                {
                    self.SendInvalidError(CPSErrorCodes.Invalid_Character_In_Modem_Password);
                    return false;
                }
            }
            return true;
        }
        #region Gun/Stun Weapon Fired Event

        /// <summary> 
        /// This method makes AcknowledgedGunHolsterStateReportingEnable_43551 and AcknowledgedStunGunStateReportingEnable_43552 editable 
        /// </summary>
        [ProductCPVersion(Version = "18.00.00")]
        [HostNode("Applicable", "AcknowledgedGunHolsterStateReportingEnable_43551")]
        [HostNode("Applicable", "AcknowledgedStunGunStateReportingEnable_43552")]
        public static bool ConSensorsReportingEditability(INode self)
        {
            // Both acknowledged state-reporting enables follow the sensor measurement reporting
            // flag through the shared helper.
            return GetSensorMeasurmentReportingValue(self);
        }
        #endregion

        #region Buffering 

        /// <summary> 
        /// This method checks if External Data Modem Wifi Powerup Guard Time is applicable.
        /// </summary>
        [ProductCPVersion(Version = "17.00.00")]
        [HostNode("Applicable", "DataWideExternalDataModemWifiPowerupGuardTime_43354")]
        public static bool ConActionExternalDataModemType(INode self)
        {
            IListField modem = self.GetSibling("DataWideModemConnectionType_43350") as IListField;
            IBoolField wifi = self.GetSibling("DataWideWIFIEnable_42506") as IBoolField;

            // Applicable only when the connection type is wireless and Wi-Fi is on; wired, or
            // wireless with Wi-Fi off, gives false.
            return (modem.Value == DataWideModemConnectionType_43350_Lov.ID_WIRELESS.Key && wifi.Value);
        }

        /// <summary> 
        /// This method checks if modem connection type is valid.
        /// </summary>
        [ProductCPVersion(Version = "17.00.00")]
        [HostNode("Valid_ItemValue", "DataWideModemConnectionType_43350")]
        public static bool IsDataModemConnectionTypeValid(INode self, string value)
        {
            // Validates a candidate item value before it is stored: wireless is refused while
            // Wi-Fi is off, and the wired key and every other value are accepted.
            IBoolField wifi = self.GetSibling("DataWideWIFIEnable_42506") as IBoolField;

            if (value == DataWideModemConnectionType_43350_Lov.ID_WIRELESS.Key && !wifi.Value)
            {
                self.SendInvalidError(CPSErrorCodes.ModemConnectionNotApplicable);
                return false;
            }
            return true;
        }

        #endregion

        #region Acknowledged Gun Weapon Fired Event

        [ProductCPVersion(Version = "19.00.00")]
        [HostNode("Applicable", "AcknowledgedWeaponFiredEventReportingEnable_43582")]
        public static bool IsAcknowledgedWeaponFiredEventReportingEnableApplicable(INode self)
        {
            // Weapon-fired reporting is gated by the same sensor measurement flag as the holster
            // and stun gun enables.
            return GetSensorMeasurmentReportingValue(self);
        }
        #endregion

        #region Private Methode

        /// <summary> 
        /// This method returns sensor measurement reporting value.
        /// </summary>
        private static bool GetSensorMeasurmentReportingValue(INode self)
        {
            IBoolField sensorMeasurementReporting = self.GetSibling("SensorMeasurementReporting_A43021") as IBoolField;

            // A null result from the sibling lookup or the bool cast gives false rather than a
            // dereference.
            if (sensorMeasurementReporting != null)
            {
                return (sensorMeasurementReporting.Value);
            }
            return false;
        }
        #endregion
        #region WifiNetwork Visibiltiy

        /// <summary> 
        /// This method determines WifiNetwork Visibility.
        /// </summary>
        [ProductCPVersion(Version = "20.00.00")]
        [HostNode("Applicable","DataWideWIFIAllowUserControl")]
        public static bool WifiNetworkVisability(INode self)
        {
            // Reads the Wi-Fi enable flag from the DataWide top-set record, so user control is
            // applicable exactly when Wi-Fi is enabled.
            var record = ((INodePath)self).GetIntraTopSetRecord("DataWide");
            var WifiEnableRecord = ((INodePath)record).GetField("DataWideWIFIEnable_42506") as IBoolField;
            return WifiEnableRecord.Value;

        }
        #endregion

    }

}
