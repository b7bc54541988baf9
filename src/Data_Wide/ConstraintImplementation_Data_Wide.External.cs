/*
 * Holds the external-level constraint rules for data-wide radio settings. The framework finds each
 * static method through its attributes: HostNodeAttribute names the role ("Applicable", "Valid" or
 * "ActiveValueSetter") and the field or record that hosts it, and ReferSetAttribute names the
 * record sets the rule reads. Applicability rules return flags read from the first record of a
 * top-level set. Validity rules compare the hosted field's value with other fields and record
 * sets, send one error code through SendInvalidError at the first clash, and return false. The
 * port-uniqueness rules scan their sets in a fixed order, so when a value clashes in several
 * places, the set scanned first decides which error code is sent.
 */
using System;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Constraints.Utility;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Constraints;

namespace ASTRO.RadioFeatures.Constraints.Data_Wide
{
    /// <summary>
    /// Place constraint methods here which will be invoked by the Framework via reflection.
    ///
    /// Requirement checking is done by the Framework initially and Client thereafter
    /// Make provisions for the same in the constraints.
    ///
    ///
    /// Methods: All are static methods that take the address of the parameter(s)
    ///          of type “NODE-ADDRESS” as argument
    ///          i.e. Static methods which take exactly one parameter of type INode
    /// Method names: Can be anything - Naming conventions for constraints, value setters, triggers applies
    ///</summary>
    [BL.Core.Interface.ConstraintSettingClassAttribute("DataWide",BL.Core.Interface.ConstraintLevel.External)]
    public static class DataWide_External
    {
        
        /// <summary>
        /// Handling Conn Bluetooth check boxes depends on Bluetooth option enable or not
        /// for external constraint
        /// </summary>
        [HostNodeAttribute("Applicable", "DataWideGeneralBTDUNPeerIPAddressAssignmentType_A41124")]
        [BL.Core.Interface.ReferSetAttribute("RadioWide")]
        public static bool ConBluetoothEnableIsEnabled(BL.Core.Interface.INode self)
        {
            // Reads only the first record of the RadioWide set and returns its Bluetooth enable
            // flag unchanged, so the hosted field is applicable exactly when that flag is true.
            // Indexing with [0] requires the set to hold at least one record.
            return ((self.GetRecSetOfTopLevel("RadioWide")[0] as BL.Core.Interface.INodePath).GetField("RadWideBluetoothBluetoothEnable_A37028") as BL.Core.Interface.IBoolField).Value;
        }

        /// <summary>
        /// Handling DataWideGeneralPeerIPAddressAssignmentType2 depends on Hardware option enable or not
        /// </summary>
        [HostNodeAttribute("Applicable", "DataWideGeneralPeerIPAddressAssignmentType2_A22377"), HostNodeAttribute("Applicable", "DataWideGeneralDVRIPAddress_A41818"), HostNodeAttribute("Applicable", "DataWideGeneralMobileSubIPAddress_A41819")]
        [BL.Core.Interface.ReferSetAttribute("DVRSWide")]
        public static bool ConDVRSHardWareIsEnabled(BL.Core.Interface.INode self)
        {
            // Follows the same pattern against the first DVRSWide record. This one hardware flag
            // decides applicability for all three fields named in the HostNodeAttribute list.
            return ((self.GetRecSetOfTopLevel("DVRSWide")[0] as BL.Core.Interface.INodePath).GetField("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as BL.Core.Interface.IBoolField).Value;
        }

        /// <summary>
        /// Handling DataWideGeneralMobileSubIPAddress,DataWideGeneralDVRIPAddress depends on other IPAddress 
        /// </summary>
        [HostNodeAttribute("Valid", "DataWideGeneralMobileSubIPAddress_A41819"), HostNodeAttribute("Valid", "DataWideGeneralDVRIPAddress_A41818")]
        [BL.Core.Interface.ReferSetAttribute("Radios")]
        public static bool ConDataWideDVRSSUIPAddressesIsValid_External(BL.Core.Interface.INode self)
        {
            BL.Core.Interface.IStrField checkInvalidIPValue = self as BL.Core.Interface.IStrField;
            // The two addresses to compare against come from the document's current radio record,
            // not from a referred set.
            BL.Core.Interface.IRecord curRadio = self.Document.CurRadio;
            BL.Core.Interface.IStrField subScriberIP = (curRadio as BL.Core.Interface.INodePath).GetField("DataWideGeneralSubscriberIPAddress1_A9222") as BL.Core.Interface.IStrField;
            BL.Core.Interface.IStrField peerIP = (curRadio as BL.Core.Interface.INodePath).GetField("DataWideGeneralPeerIPAddress1_A8524") as BL.Core.Interface.IStrField;

            if (checkInvalidIPValue.Value == subScriberIP.Value || checkInvalidIPValue.Value == peerIP.Value)
            {
                // The error code is chosen by the hosted field's name. Only the two names hosted
                // by this method's attributes are matched, and each sends its own code.
                if (self.Name == "DataWideGeneralMobileSubIPAddress_A41819")
                {
                    self.SendInvalidError(CPSErrorCodes.DATA_WIDE_INVALID_MOBILE_SUBSCRIBER_IP_ADDRESS);
                }
                if (self.Name == "DataWideGeneralDVRIPAddress_A41818")
                {
                    self.SendInvalidError(CPSErrorCodes.DATA_WIDE_INVALID_DVR_IP_ADDRESS);
                }
                // False is returned whether or not a name matched, after at most one error has
                // been sent.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Handling DataWideGeneralMobileSubIPAddress,DataWideGeneralDVRIPAddress depends on zone cloning feature
        /// </summary>
        [HostNodeAttribute("Valid", "DataWideGeneralMobileSubIPAddress_A41819"), HostNodeAttribute("Valid", "DataWideGeneralDVRIPAddress_A41818")]
        [BL.Core.Interface.ReferSetAttribute("RadioWide")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConDataWideIPAddressValidity_ZoneClone(BL.Core.Interface.INode self)
        {
            // Whether the value clashes with the zone cloning feature is decided entirely by the
            // utility. Only a false result from it produces the temporary-IP clash error.
            if (!Utility.ConstraintUtility.CheckIPConflictionWithZoneCloneFeature(self))
            {
                self.SendInvalidError(CPSErrorCodes.DATA_TEMP_IP_CLASH);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Zero IsInvalid For Non Enh Data
        /// </summary>
        [HostNodeAttribute("Valid", "DataConfigDataWideMaxNumOfCompreHeadersBetweenFullHeaders_A36205")]
        [BL.Core.Interface.ReferSetAttribute("VirtualRadioOptions")]
        public static bool ConZeroIsInvalidForNonEnhData(BL.Core.Interface.INode self)
        {
            // Reads the hosted value as an integer field.
            BL.Core.Interface.IIntegerField internalTCCField = self as BL.Core.Interface.IIntegerField;
            // The enhanced data flag comes from the first VirtualRadioOptions record, so that set
            // must hold at least one record.
            BL.Core.Interface.IBoolField enhancedDataOprationField = (self.GetRecSetOfTopLevel("VirtualRadioOptions")[0] as BL.Core.Interface.INodePath).GetField("EnhancedDataOperation_42024") as BL.Core.Interface.IBoolField;
            // Zero is rejected only while enhanced data operation is off. For example, 0 with the
            // flag on passes, 3 with the flag off passes, and 0 with the flag off fails.
            if (internalTCCField.Value == 0 && !enhancedDataOprationField.Value)
            {
                self.SendInvalidError(CPSErrorCodes.P25_LOCATION_REPORTING_INVALID_IP_ADDRESS);
                return false;
            }
            return true;
        }


        /// <summary>
        /// P25LocationReportingUDPPort is applicable when location and P25 location reporting are both enabled
        /// </summary>
        [HostNodeAttribute("Applicable", "DataWideP25LocationReportingUDPPort_42413")]
        [BL.Core.Interface.ReferSetAttribute("RadioWide")]
        public static bool ConP25LocReportAppAndEn(BL.Core.Interface.INode self)
        {
            // Fetches the first RadioWide record once, and both flags are read from it.
            BL.Core.Interface.INodePath toprec = (self.GetRecSetOfTopLevel("RadioWide")[0] as BL.Core.Interface.INodePath);
            BL.Core.Interface.IBoolField ConConnP25LocationEnable = toprec.GetField("RadWideLocationLocationEnable_A8448") as BL.Core.Interface.IBoolField;
            BL.Core.Interface.IBoolField ConConnP25location = toprec.GetField("RadWideLocP25LocationReporting_42412") as BL.Core.Interface.IBoolField ;
            // Both flags must be true. With location enabled but P25 location reporting off, the
            // UDP port is not applicable.
            return (ConConnP25LocationEnable.Value && ConConnP25location.Value);
        }

        /// <summary>
        /// P25LocationReportingUDPPort value is unique 
        /// </summary>
        [HostNodeAttribute("Valid", "DataWideP25LocationReportingUDPPort_42413")]
        [BL.Core.Interface.ReferSetAttribute("DataProfiles")]
        [BL.Core.Interface.ReferSetAttribute("NATList")]
        [BL.Core.Interface.ReferSetAttribute("EnhancedDataPortList")]
        [BL.Core.Interface.ReferSetAttribute("PortNumberList")]
        [BL.Core.Interface.ReferSetAttribute("SecureKMFProfile")]
        [ProductCPVersion(Version = "-14.01.00")]
        public static bool ConP25LocReportValueUnique(BL.Core.Interface.INode self)
        {
            // The port being checked. Every scan below compares this value for exact integer
            // equality.
            BL.Core.Interface.IIntegerField checkValue = self as BL.Core.Interface.IIntegerField;
            // NATList is located relative to self, while the other sets are looked up at top
            // level. A null result skips that scan instead of failing.
            BL.Core.Interface.IRecSet natlistset = self.GetRecSetFromSelf("NATList");
            if (natlistset != null)
            {
                foreach (var rec in natlistset)
                {
                    BL.Core.Interface.IIntegerField natlistLAN = (rec as BL.Core.Interface.INodePath).GetField("DataWideNATListLANPort_A8385") as BL.Core.Interface.IIntegerField;
                    BL.Core.Interface.IIntegerField natlistWAN = (rec as BL.Core.Interface.INodePath).GetField("DataWideNATListWANPort_A9677") as BL.Core.Interface.IIntegerField;
                    // A match on either the LAN port or the WAN port of any NAT entry rejects the
                    // value.
                    if (natlistLAN.Value == checkValue.Value || natlistWAN.Value == checkValue.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.P25_LOCATION_REPORTING_VALUE_UNIQUE_INFO1);
                        return false;
                    }
                }
            }
            // In this variant only each data profile's destination port is compared.
            BL.Core.Interface.IRecSet dataprofiles = (self as BL.Core.Interface.INodePath).GetRecSetOfTopLevel("DataProfiles");
            if (dataprofiles != null)
            {
                foreach (var rec in dataprofiles)
                {
                    BL.Core.Interface.IIntegerField destinationPort = (rec as BL.Core.Interface.INodePath).GetField("DatProFeaturesDestinationPort_A20544") as BL.Core.Interface.IIntegerField;
                    if (destinationPort.Value == checkValue.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.P25_LOCATION_REPORTING_VALUE_UNIQUE_INFO2);
                        return false;
                    }
                }
            }
            // EnhancedDataPortList records each carry a nested PortNumberList. Every port in every
            // nested list is compared, and a record without that list is skipped.
            BL.Core.Interface.IRecSet enhdatalist = (self as BL.Core.Interface.INodePath).GetRecSetOfTopLevel("EnhancedDataPortList");
            if (enhdatalist != null)
            {
                foreach (var rec in enhdatalist)
                {
                    // The nested list is resolved by a path relative to the current outer record.
                    BL.Core.Interface.IRecSet portlist = (rec as BL.Core.Interface.INodePath).GetRecSetByAbsOrRelPath("PortNumberList");
                    if (portlist != null)
                    {
                        foreach (var item in portlist)
                        {
                            BL.Core.Interface.IIntegerField enhPort = (item as BL.Core.Interface.INodePath).GetField("DataWideEnhDataPortListPortNum_A42008") as BL.Core.Interface.IIntegerField;
                            if (enhPort.Value == checkValue.Value)
                            {
                                self.SendInvalidError(CPSErrorCodes.P25_LOCATION_REPORTING_VALUE_UNIQUE_INFO3);
                                return false;
                            }
                        }
                    }
                }

            }
            // Each KMF profile contributes two ports, the subscriber OTAR port and the KMF UDP
            // port, and either one matching rejects the value.
            BL.Core.Interface.IRecSet kmfProfile = (self as BL.Core.Interface.INodePath).GetRecSetOfTopLevel("SecureKMFProfile");
            if (kmfProfile != null)
            {
                foreach (var rec in kmfProfile)
                {
                    BL.Core.Interface.IIntegerField subStation = (rec as BL.Core.Interface.INodePath).GetField("SecKmfProfDataTransportSubscriberOTARPort_A9226") as BL.Core.Interface.IIntegerField;
                    BL.Core.Interface.IIntegerField kmfPort = (rec as BL.Core.Interface.INodePath).GetField("SecKmfProfDataTransportKMFUDPPort_A8384") as BL.Core.Interface.IIntegerField;
                    if (subStation.Value == checkValue.Value || kmfPort.Value == checkValue.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.P25_LOCATION_REPORTING_VALUE_UNIQUE_INFO4);
                        return false;
                    }
                }

            }
            // Reached only when no scanned set holds an equal port.
            return true;
        }

        /// <summary>
        /// P25LocationReportingUDPPort value is unique for R1401
        /// </summary>
        [HostNodeAttribute("Valid", "DataWideP25LocationReportingUDPPort_42413")]
        [BL.Core.Interface.ReferSetAttribute("DataProfiles")]
        [BL.Core.Interface.ReferSetAttribute("NATList")]
        [BL.Core.Interface.ReferSetAttribute("SecureKMFProfile")]
        [ProductCPVersion(Version = "14.01.00")]
        public static bool ConP25LocReportValueUnique_R1401(BL.Core.Interface.INode self)
        {
            // Same NAT scan and KMF scan as ConP25LocReportValueUnique, but this variant also
            // compares each data profile's LTE backup PTT gateway port and does not scan
            // EnhancedDataPortList. The two methods carry different ProductCPVersion values.
            BL.Core.Interface.IIntegerField checkValue = self as BL.Core.Interface.IIntegerField;
            BL.Core.Interface.IRecSet natlistset = self.GetRecSetFromSelf("NATList");
            if (natlistset != null)
            {
                foreach (var rec in natlistset)
                {
                    BL.Core.Interface.IIntegerField natlistLAN = (rec as BL.Core.Interface.INodePath).GetField("DataWideNATListLANPort_A8385") as BL.Core.Interface.IIntegerField;
                    BL.Core.Interface.IIntegerField natlistWAN = (rec as BL.Core.Interface.INodePath).GetField("DataWideNATListWANPort_A9677") as BL.Core.Interface.IIntegerField;
                    if (natlistLAN.Value == checkValue.Value || natlistWAN.Value == checkValue.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.P25_LOCATION_REPORTING_VALUE_UNIQUE_INFO1);
                        return false;
                    }
                }
            }
            BL.Core.Interface.IRecSet dataprofiles = (self as BL.Core.Interface.INodePath).GetRecSetOfTopLevel("DataProfiles");
            if (dataprofiles != null)
            {
                foreach (var rec in dataprofiles)
                {
                    BL.Core.Interface.IIntegerField destinationPort = (rec as BL.Core.Interface.INodePath).GetField("DatProFeaturesDestinationPort_A20544") as BL.Core.Interface.IIntegerField;
                    BL.Core.Interface.IIntegerField backupPTTPort = (rec as BL.Core.Interface.INodePath).GetField("DataProfLTEBackupPTTGatewayPort_A43618") as BL.Core.Interface.IIntegerField;
                    // Either data profile port matching sends the same INFO2 code, so the message
                    // does not say which of the two ports clashed.
                    if (destinationPort.Value == checkValue.Value || backupPTTPort.Value == checkValue.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.P25_LOCATION_REPORTING_VALUE_UNIQUE_INFO2);
                        return false;
                    }
                }
            }
            BL.Core.Interface.IRecSet kmfProfile = (self as BL.Core.Interface.INodePath).GetRecSetOfTopLevel("SecureKMFProfile");
            if (kmfProfile != null)
            {
                foreach (var rec in kmfProfile)
                {
                    BL.Core.Interface.IIntegerField subStation = (rec as BL.Core.Interface.INodePath).GetField("SecKmfProfDataTransportSubscriberOTARPort_A9226") as BL.Core.Interface.IIntegerField;
                    BL.Core.Interface.IIntegerField kmfPort = (rec as BL.Core.Interface.INodePath).GetField("SecKmfProfDataTransportKMFUDPPort_A8384") as BL.Core.Interface.IIntegerField;
                    if (subStation.Value == checkValue.Value || kmfPort.Value == checkValue.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.P25_LOCATION_REPORTING_VALUE_UNIQUE_INFO4);
                        return false;
                    }
                }

            }
            return true;
        }
        
        /// <summary>
        /// Senser port value is unique for external constraint
        /// </summary>
        [HostNodeAttribute("Valid", "SensorMeasurementReportingUDPPort_A43022")]
        [BL.Core.Interface.ReferSetAttribute("DataProfiles")]
        [BL.Core.Interface.ReferSetAttribute("EnhancedDataPortList")]
        [BL.Core.Interface.ReferSetAttribute("PortNumberList")]
        [BL.Core.Interface.ReferSetAttribute("SecureKMFProfile")]
        [BL.Core.Interface.ReferSetAttribute("RadioWide")]
        public static bool ConSensorPortValueUnique_External(BL.Core.Interface.INode self)
        {
            // The hosted sensor reporting port that every check below compares against.
            BL.Core.Interface.IIntegerField checkValue = self as BL.Core.Interface.IIntegerField;
            // The RadioWide flags are read so this rule can mirror the applicability test in
            // ConP25LocReportAppAndEn.
            BL.Core.Interface.INodePath toprec = (self.GetRecSetOfTopLevel("RadioWide")[0] as BL.Core.Interface.INodePath);
            BL.Core.Interface.IBoolField ConConnP25LocationEnable = toprec.GetField("RadWideLocationLocationEnable_A8448") as BL.Core.Interface.IBoolField;
            BL.Core.Interface.IBoolField ConConnP25location = toprec.GetField("RadWideLocP25LocationReporting_42412") as BL.Core.Interface.IBoolField;

            // The P25 location reporting port is a sibling of this field, and it only counts while
            // both flags are on. Because && short-circuits, the sibling is not read when a flag is
            // off. Example: flags on, sibling 4001, value 4001 gives false; flags off with the
            // same ports passes this step.
            if (ConConnP25LocationEnable.Value && ConConnP25location.Value && (self.GetSibling("DataWideP25LocationReportingUDPPort_42413") as BL.Core.Interface.IIntegerField).Value == checkValue.Value)
            {
                self.SendInvalidError(CPSErrorCodes.SENSOR_MEASUREMENT_REPORTING_UDP_PORT_DUPLICATED_WITH_P25LGW);
                return false;
            }

            // Data profiles are scanned next. The destination port is tested before the backup PTT
            // port, so a profile matching on both reports the destination clash.
            BL.Core.Interface.IRecSet dataprofiles = (self as BL.Core.Interface.INodePath).GetRecSetOfTopLevel("DataProfiles");
            if (dataprofiles != null)
            {
                foreach (var rec in dataprofiles)
                {
                    BL.Core.Interface.IIntegerField destinationPort = (rec as BL.Core.Interface.INodePath).GetField("DatProFeaturesDestinationPort_A20544") as BL.Core.Interface.IIntegerField;
                    if (destinationPort.Value == checkValue.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.SENSOR_MEASUREMENT_REPORTING_UDP_PORT_DUPLICATED_WITH_DATAPROFILE);
                        return false;
                    }

                    // A backup PTT gateway port match has its own error code, unlike the combined
                    // check in the P25 R1401 variant.
                    BL.Core.Interface.IIntegerField backupPTTPort = (rec as BL.Core.Interface.INodePath).GetField("DataProfLTEBackupPTTGatewayPort_A43618") as BL.Core.Interface.IIntegerField;
                    if (backupPTTPort.Value == checkValue.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.SENSOR_MEASUREMENT_REPORTING_UDP_PORT_DUPLICATED_WITH_BACKUP_PTTGW);
                        return false;
                    }

                }
            }

            // Every port in each nested PortNumberList is compared. Outer records without that
            // list are skipped.
            BL.Core.Interface.IRecSet enhdatalist = (self as BL.Core.Interface.INodePath).GetRecSetOfTopLevel("EnhancedDataPortList");
            if (enhdatalist != null)
            {
                foreach (var rec in enhdatalist)
                {
                    BL.Core.Interface.IRecSet portlist = (rec as BL.Core.Interface.INodePath).GetRecSetByAbsOrRelPath("PortNumberList");
                    if (portlist != null)
                    {
                        foreach (var item in portlist)
                        {
                            BL.Core.Interface.IIntegerField enhPort = (item as BL.Core.Interface.INodePath).GetField("DataWideEnhDataPortListPortNum_A42008") as BL.Core.Interface.IIntegerField;
                            if (enhPort.Value == checkValue.Value)
                            {
                                self.SendInvalidError(CPSErrorCodes.SENSOR_MEASUREMENT_REPORTING_UDP_PORT_DUPLICATED_WITH_DATAPROFILE);
                                return false;
                            }
                        }
                    }
                }
            }

            // The KMF scan comes last. Either the subscriber OTAR port or the KMF UDP port
            // matching gives the KMF-specific error.
            BL.Core.Interface.IRecSet kmfProfile = (self as BL.Core.Interface.INodePath).GetRecSetOfTopLevel("SecureKMFProfile");
            if (kmfProfile != null)
            {
                foreach (var rec in kmfProfile)
                {
                    BL.Core.Interface.IIntegerField subStation = (rec as BL.Core.Interface.INodePath).GetField("SecKmfProfDataTransportSubscriberOTARPort_A9226") as BL.Core.Interface.IIntegerField;
                    BL.Core.Interface.IIntegerField kmfPort = (rec as BL.Core.Interface.INodePath).GetField("SecKmfProfDataTransportKMFUDPPort_A8384") as BL.Core.Interface.IIntegerField;
                    if (subStation.Value == checkValue.Value || kmfPort.Value == checkValue.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.SENSOR_MEASUREMENT_REPORTING_UDP_PORT_DUPLICATED_WITH_KMF);
                        return false;
                    }
                }

            }
            // No clash with the P25 port, data profiles, enhanced data ports or KMF ports.
            return true;
        }

        /// <summary>
        /// Handling DataWideKVLKeyloadingUDPPort depends on KeyLoadingSource
        /// </summary>
        [HostNodeAttribute("Applicable", "DataWideKVLKeyloadingUDPPort_43205")]
        [BL.Core.Interface.ReferSetAttribute("SecureWide")]
        public static bool ConKVLKeyloadingSourceIsKVL(BL.Core.Interface.INode self)
        {
            // Both list fields come from the first SecureWide record.
            BL.Core.Interface.INodePath rec = (self.GetRecSetOfTopLevel("SecureWide")[0] as BL.Core.Interface.INodePath);
            BL.Core.Interface.IListField secureType = rec.GetField("SecWideGeneralSecureOperation_A9067") as BL.Core.Interface.IListField;
            BL.Core.Interface.IListField keyLoadingSource = rec.GetField("SecureWideKeyloadingSource_43204") as BL.Core.Interface.IListField;

            // Both conditions must hold. Secure operation must be the software choice from its
            // generated list of values, and the key loading source must be the KVL choice. For
            // example, any non-software operation makes the port inapplicable whatever the source
            // is.
            return secureType.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key
                && keyLoadingSource.Value == SecureWideKeyloadingSource_43204_Lov.ID_KVL.Key;
        }

        /// <summary>
        /// KVL keyloading UDPPort value is unique for external constraint
        /// </summary>
        [HostNodeAttribute("Valid", "DataWideKVLKeyloadingUDPPort_43205")]
        [BL.Core.Interface.ReferSetAttribute("DataProfiles")]
        [BL.Core.Interface.ReferSetAttribute("EnhancedDataPortList")]
        [BL.Core.Interface.ReferSetAttribute("PortNumberList")]
        [BL.Core.Interface.ReferSetAttribute("SecureKMFProfile")]
        [BL.Core.Interface.ReferSetAttribute("RadioWide")]
        public static bool ConKVLKeyloadingUDPPortValueUnique_External(BL.Core.Interface.INode self)
        {
            // Same order of checks as ConSensorPortValueUnique_External (P25 sibling, data
            // profiles, enhanced port lists, KMF profiles), but each step sends a KVL-specific
            // error code.
            BL.Core.Interface.IIntegerField checkValue = self as BL.Core.Interface.IIntegerField;
            BL.Core.Interface.INodePath toprec = (self.GetRecSetOfTopLevel("RadioWide")[0] as BL.Core.Interface.INodePath);
            BL.Core.Interface.IBoolField ConConnP25LocationEnable = toprec.GetField("RadWideLocationLocationEnable_A8448") as BL.Core.Interface.IBoolField;
            BL.Core.Interface.IBoolField ConConnP25location = toprec.GetField("RadWideLocP25LocationReporting_42412") as BL.Core.Interface.IBoolField;

            // The P25 port is considered only while location and P25 location reporting are both
            // enabled in RadioWide.
            if (ConConnP25LocationEnable.Value && ConConnP25location.Value && (self.GetSibling("DataWideP25LocationReportingUDPPort_42413") as BL.Core.Interface.IIntegerField).Value == checkValue.Value)
            {
                self.SendInvalidError(CPSErrorCodes.KVL_KEYLOADING_UDP_PORT_DUPLICATED_WITH_P25LGW);
                return false;
            }
            // For each profile, the destination port is checked first and the backup PTT gateway
            // port second, each with its own code.
            BL.Core.Interface.IRecSet dataprofiles = (self as BL.Core.Interface.INodePath).GetRecSetOfTopLevel("DataProfiles");
            if (dataprofiles != null)
            {
                foreach (var rec in dataprofiles)
                {
                    BL.Core.Interface.IIntegerField destinationPort = (rec as BL.Core.Interface.INodePath).GetField("DatProFeaturesDestinationPort_A20544") as BL.Core.Interface.IIntegerField;
                    if (destinationPort.Value == checkValue.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.KVL_KEYLOADING_UDP_PORT_DUPLICATED_INFO2);
                        return false;
                    }

                    // Reached for a profile only when its destination port did not match.
                    BL.Core.Interface.IIntegerField backupPTTPort = (rec as BL.Core.Interface.INodePath).GetField("DataProfLTEBackupPTTGatewayPort_A43618") as BL.Core.Interface.IIntegerField;
                    if (backupPTTPort.Value == checkValue.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.KVL_KEYLOADING_UDP_PORT_DUPLICATED_WITH_BACKUP_PTTGW);
                        return false;
                    }
                }
            }
            // Nested enhanced data port numbers are compared one by one. A missing nested list is
            // skipped.
            BL.Core.Interface.IRecSet enhdatalist = (self as BL.Core.Interface.INodePath).GetRecSetOfTopLevel("EnhancedDataPortList");
            if (enhdatalist != null)
            {
                foreach (var rec in enhdatalist)
                {
                    BL.Core.Interface.IRecSet portlist = (rec as BL.Core.Interface.INodePath).GetRecSetByAbsOrRelPath("PortNumberList");
                    if (portlist != null)
                    {
                        foreach (var item in portlist)
                        {
                            BL.Core.Interface.IIntegerField enhPort = (item as BL.Core.Interface.INodePath).GetField("DataWideEnhDataPortListPortNum_A42008") as BL.Core.Interface.IIntegerField;
                            if (enhPort.Value == checkValue.Value)
                            {
                                self.SendInvalidError(CPSErrorCodes.KVL_KEYLOADING_UDP_PORT_DUPLICATED_INFO3);
                                return false;
                            }
                        }
                    }
                }

            }
            // Either KMF-related port on any profile rejects the value.
            BL.Core.Interface.IRecSet kmfProfile = (self as BL.Core.Interface.INodePath).GetRecSetOfTopLevel("SecureKMFProfile");
            if (kmfProfile != null)
            {
                foreach (var rec in kmfProfile)
                {
                    BL.Core.Interface.IIntegerField subStation = (rec as BL.Core.Interface.INodePath).GetField("SecKmfProfDataTransportSubscriberOTARPort_A9226") as BL.Core.Interface.IIntegerField;
                    BL.Core.Interface.IIntegerField kmfPort = (rec as BL.Core.Interface.INodePath).GetField("SecKmfProfDataTransportKMFUDPPort_A8384") as BL.Core.Interface.IIntegerField;
                    if (subStation.Value == checkValue.Value || kmfPort.Value == checkValue.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.KVL_KEYLOADING_UDP_PORT_DUPLICATED__INFO4);
                        return false;
                    }
                }

            }
            // The value is unique across every set this rule scans.
            return true;
        }

        /// <summary>
        /// WIFIOTAPTCPPort value is unique for external constraint
        /// </summary>
        [HostNodeAttribute("Valid", "DataWideWIFIOTAPTCPPort_42627")]
        [BL.Core.Interface.ReferSetAttribute("DataProfiles")]
        [BL.Core.Interface.ReferSetAttribute("EnhancedDataPortList")]
        [BL.Core.Interface.ReferSetAttribute("PortNumberList")]
        [BL.Core.Interface.ReferSetAttribute("SecureKMFProfile")]
        [BL.Core.Interface.ReferSetAttribute("RadioWide")]
        public static bool ConWifiPortValueUnique_External(BL.Core.Interface.INode self)
        {
            // The WiFi OTAP port goes through the same four stages as the sensor and KVL checks,
            // with WiFi-specific error codes.
            BL.Core.Interface.IIntegerField checkValue = self as BL.Core.Interface.IIntegerField;
            BL.Core.Interface.INodePath toprec = (self.GetRecSetOfTopLevel("RadioWide")[0] as BL.Core.Interface.INodePath);
            BL.Core.Interface.IBoolField ConConnP25LocationEnable = toprec.GetField("RadWideLocationLocationEnable_A8448") as BL.Core.Interface.IBoolField;
            BL.Core.Interface.IBoolField ConConnP25location = toprec.GetField("RadWideLocP25LocationReporting_42412") as BL.Core.Interface.IBoolField;

            // As in the other port rules, a clash with the P25 port counts only while both
            // RadioWide flags are on.
            if (ConConnP25LocationEnable.Value && ConConnP25location.Value && (self.GetSibling("DataWideP25LocationReportingUDPPort_42413") as BL.Core.Interface.IIntegerField).Value == checkValue.Value)
            {
                self.SendInvalidError(CPSErrorCodes.WIFI_OTAP_UDP_PORT_DUPLICATED_WITH_P25LGW);
                return false;
            }

            BL.Core.Interface.IRecSet dataprofiles = (self as BL.Core.Interface.INodePath).GetRecSetOfTopLevel("DataProfiles");
            if (dataprofiles != null)
            {
                foreach (var rec in dataprofiles)
                {
                    BL.Core.Interface.IIntegerField destinationPort = (rec as BL.Core.Interface.INodePath).GetField("DatProFeaturesDestinationPort_A20544") as BL.Core.Interface.IIntegerField;
                    // Both data profile ports are read before comparing, and either one matching
                    // sends the single INFO2 code.
                    BL.Core.Interface.IIntegerField backupPTTPort = (rec as BL.Core.Interface.INodePath).GetField("DataProfLTEBackupPTTGatewayPort_A43618") as BL.Core.Interface.IIntegerField;

                    if (destinationPort.Value == checkValue.Value || backupPTTPort.Value == checkValue.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.WIFI_OTAP_UDP_PORT_DUPLICATED_INFO2);
                        return false;
                    }
                }
            }
            // Every port in every nested PortNumberList is compared.
            BL.Core.Interface.IRecSet enhdatalist = (self as BL.Core.Interface.INodePath).GetRecSetOfTopLevel("EnhancedDataPortList");
            if (enhdatalist != null)
            {
                foreach (var rec in enhdatalist)
                {
                    BL.Core.Interface.IRecSet portlist = (rec as BL.Core.Interface.INodePath).GetRecSetByAbsOrRelPath("PortNumberList");
                    if (portlist != null)
                    {
                        foreach (var item in portlist)
                        {
                            BL.Core.Interface.IIntegerField enhPort = (item as BL.Core.Interface.INodePath).GetField("DataWideEnhDataPortListPortNum_A42008") as BL.Core.Interface.IIntegerField;
                            if (enhPort.Value == checkValue.Value)
                            {
                                self.SendInvalidError(CPSErrorCodes.WIFI_OTAP_UDP_PORT_DUPLICATED_INFO3);
                                return false;
                            }
                        }
                    }
                }

            }
            // The KMF subscriber OTAR port and KMF UDP port are each compared.
            BL.Core.Interface.IRecSet kmfProfile = (self as BL.Core.Interface.INodePath).GetRecSetOfTopLevel("SecureKMFProfile");
            if (kmfProfile != null)
            {
                foreach (var rec in kmfProfile)
                {
                    BL.Core.Interface.IIntegerField subStation = (rec as BL.Core.Interface.INodePath).GetField("SecKmfProfDataTransportSubscriberOTARPort_A9226") as BL.Core.Interface.IIntegerField;
                    BL.Core.Interface.IIntegerField kmfPort = (rec as BL.Core.Interface.INodePath).GetField("SecKmfProfDataTransportKMFUDPPort_A8384") as BL.Core.Interface.IIntegerField;
                    if (subStation.Value == checkValue.Value || kmfPort.Value == checkValue.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.WIFI_OTAP_UDP_PORT_DUPLICATED_INFO4);
                        return false;
                    }
                }

            }
            // No stage found an equal port.
            return true;
        }

        /// <summary>
        /// InternalRadioSubnet is valid for user setting
        /// </summary>
        [HostNodeAttribute("Valid", "DataWideGeneralInternalRadioSubnet_A42073")]
        [BL.Core.Interface.ReferSetAttribute("DataProfiles")]
        public static bool ConInternalRadioSubnetValid(BL.Core.Interface.INode self)
        {
            // A ".0" octet is appended before parsing, so a stored "200.10.5" is parsed as
            // 200.10.5.0. A null from the conversion means the text could not be read as an
            // address and is reported as a read failure.
            System.Net.IPAddress checkValue = ConstraintUtility.Convert2IPAddress((self as BL.Core.Interface.IStrField).Value + ".0");
            if (checkValue == null)
            {
                self.SendInvalidError(CPSErrorCodes.IP_ADDRESS_READ_INTO_MODEL_FAIL);
                return false;
            }
            // GetAddressBytes returns the bytes in network order, so element 0 is the first octet
            // of the parsed address.
            byte[] checkValueBytes = checkValue.GetAddressBytes();            
            // The parent record and the DataProfiles set are only passed on to the conflict check
            // below.
            BL.Core.Interface.IRecord curRec = self.Parent as BL.Core.Interface.IRecord;
            BL.Core.Interface.IRecSet dataprofiles = (self as BL.Core.Interface.INodePath).GetRecSetOfTopLevel("DataProfiles");
            if (checkValueBytes[0] < 193 || checkValueBytes[0] > 207)
            {
                self.SendInvalidError(CPSErrorCodes.INTERNAL_RADIO_SUBNET_IP_INVALID);
                return false;
            }

            // The utility compares the subnet bytes with the other addresses reachable from the
            // current record and the data profiles. The final argument is passed as null.
            if (!ConstraintUtility.CheckIPConflictionWithAllIPs(self, checkValueBytes, curRec, dataprofiles, null))
            {
                self.SendInvalidError(CPSErrorCodes.INTERNAL_RADIO_SUBNET_IP_CONFLICTION);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clears the network passwords of all wireless modem configurations when WiFi is disabled
        /// </summary>
        [HostNodeAttribute("ActiveValueSetter", "Record"),
            ReferSetAttribute("WirelessModemConfigurationList")]
        public static void ConClearAllWiFiPWD(BL.Core.Interface.INode self, BL.Core.Interface.INode trigger)
        {
            // Here self is a record, and the WiFi enable flag is read as its child field.
            IBoolField enableField = self.GetChild("DataWideWIFIEnable_42506") as IBoolField;
            // Here the method only need to register the notification of 'enableField', but it is still userful to register 'self'
            // since the information and constraints we passed in the methods and we don't know whether they have involved 'self' 
            (enableField as INode).RegisterChangeNotifier();

            //BTW if 'trigger' is null, that means it is NOT invoked due to some change in the Model
            if (trigger?.Name != "DataWideWIFIEnable_42506")
            {
                // Any call not caused by a change to the enable field stops here, after the
                // notifier has already been registered.
                return;
            }
            // Passwords are cleared only when WiFi has just been turned off. Turning it on leaves
            // them unchanged.
            if (enableField.Value)
            {
                return;
            }
            // The modem list is found relative to this record. If there is none, nothing is reset.
            IRecSet recSet = self.GetRecSetFromSelf(
                                                    "WirelessModemConfigurationList"
                                                   );
            if (recSet == null)
            {
                return;
            }
            // Every record in the list is visited, so no modem configuration keeps its password
            // once WiFi is turned off.
            foreach (IRecord rec in recSet)
            {
                IStrField strField = rec.GetChild("DataWideEncryptedNetworkPassword_43361")as IStrField;
                // Reset returns the encrypted network password field to whatever reset state the
                // field model defines.
                strField.Reset();
            }
        }
    }
}
