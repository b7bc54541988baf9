/*
 * Validation and applicability rules for fields of DataProfiles records, which the constraint
 * engine finds through the HostNode and ReferSet attributes on each public static method. Each
 * rule reads the node being checked and its sibling fields, plus radio-wide records such as
 * Radios, DataWide, RadioWide and SecureWide. Most IP rules hand these values to a
 * SharedConstrains validator, which reports failure through an out CommonErrorCode. A matching
 * internal ConvertToCPSErrorMessage_ helper then turns that code into a CPSErrorCodes value on the
 * node. Every failing rule calls SendInvalidError before it returns false, except
 * ConDataProfDataTypeValid_42901 for a profile type it does not list.
 */
using System;
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.Common.CustomException;
using ASTRO.RadioFeatures.Constraints.Utility;
using SharedUtility;

namespace ASTRO.RadioFeatures.Constraints.DataProfiles
{
    /// <summary>
    /// Registers every rule below under the DataProfiles class at the EDIT constraint level; the
    /// HostNode attribute on each method then names the check kind (Applicable, Valid,
    /// Valid_ItemValue or Valid_Record) and the field it runs for.
    /// </summary>
    [ConstraintSettingClass("DataProfiles", ConstraintLevel.EDIT)]
    public static class DataProfiles_External
    {

        /// <summary>
        /// Constraint for edit level.
        /// </summary>
        /// <param name="self">specifies the instance on which the constraint will be executed</param>
        /// <returns>true for applicable otherwise false.</returns>
        [HostNode("Applicable", "DataProfilesGeneralBTDUNPeerIPAddress_A41127")]
        [HostNode("Applicable", "DataProfilesGeneralBTDUNSUIPAddress_A41126")]
        [HostNode("Applicable", "DataProfGeneralMobileComputerIPAddress_A8523")]
        [HostNode("Applicable", "DataProfGeneralSubscriberIPAddress_A21157")]
        [HostNode("Applicable", "DataProfGeneralSubscriberAirInterfaceIPAddress_A9220")]
        [ReferSet("Radios", Optional = true)]
        public static bool ApplicableIfHasRadio(INode self)
        {
            // Makes the five listed IP fields applicable only while the document has a current
            // radio; Radios is referenced as optional, so a missing radio set is not an error
            // here.
            return self.Document.CurRadio != null;
        }

        /// <summary>
        /// Constraint for valid level to ensure Subscriber and Peer IP address are at same subnet
        /// </summary>
        /// <param name="self">specifies the instance on which the constraint will be executed</param>
        /// <returns>true Valid,otherwise false</returns> 
        [HostNode("Valid", "DataProfGeneralMobileComputerIPAddress_A8523")]
        [ReferSet("DataWide")]
        [ReferSet("DataProfiles")]
        [ReferSet("Radios")]
        [Pritatro.CommonCPS.Server.EntityModel.ProductCPVersion(Version = "-12.00.00")]
        public static bool ConEnsureSameSubnetBetweenSubscriberAndPeerIP(INode self)
        {
            // Checks the node itself, the MobileComputerIPAddress field, so self must be an
            // IStrField for curNode.Value to be readable.
            IStrField curNode = self as IStrField;
            //Get the all dependent objects value
            var wideObj = self.GetRecSetOfTopLevel("DataWide")[0];
            // The radio-wide subscriber IP is read from the document's current radio, not from the
            // Radios set, and that radio is cast to IRecord before the field lookup.
            var airSubIP = ((IRecord)self.Document.CurRadio).GetField("DataWideGeneralSubscriberIPAddress1_A9222") as IStrField; ;
            var subIPAddr = self.GetSibling("DataProfGeneralSubscriberIPAddress_A21157") as IStrField;
            var subAirInterfaceIPAddr = self.GetSibling("DataProfGeneralSubscriberAirInterfaceIPAddress_A9220") as IStrField;
            // Seeded with NoError; the shared validator overwrites it through its out parameter,
            // and the value is only used when validation fails.
            CommonErrorCode result = CommonErrorCode.NoError;

            // The profile type decides whether a radio-wide peer IP joins the comparison; its
            // Value is compared against list-of-values keys, not display text.
            var dataProfType = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;
            var peerIPAddr = string.Empty;
            // Only a plain trunking profile reads the peer IP from the first Radios record; for
            // any other type the validator receives an empty string as the peer address.
            if (dataProfType.Value == ASTRO.RadioFeatures.Consts.DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key)
            {
                var peerIp = (self.GetRecSetOfTopLevel("Radios")[0].GetField("DataWideGeneralPeerIPAddress1_A8524") as IStrField);
                peerIPAddr = peerIp.Value;
            }

            // Two checks run in order: first the shared peer IP rule over all six addresses, and
            // only if that passes, the subnet comparison below. A failure in the first check
            // reports the mapped error and skips the subnet check.
            if (!SharedUtility.SharedConstrains.SharedCon_ValidateDataProfilePeerIP(
                curNode.Value, peerIPAddr, dataProfType.Value, subIPAddr.Value, airSubIP.Value, subAirInterfaceIPAddr.Value, out result))
            {
                // Maps the validator's code to a CPS error: the common, subnet-mismatch and mask
                // codes give the same-subnet message, and any other code gives the Bluetooth DUN
                // peer message.
                ConvertToCPSErrorMessage_ConEnsureSameSubnetBetweenSubscriberAndPeerIP(self, result);
                return false;
            }
            else
            {
                // Compares the subscriber IP sibling with the value of this node; a node that
                // passes the shared rule can still fail here with InvalidDataProfilePeerIPAddress.
                if (!SharedUtility.SharedConstrains.IsSameSubnet(subIPAddr.Value, ((self as IStrField).Value)))
                {
                    self.SendInvalidError(CPSErrorCodes.InvalidDataProfilePeerIPAddress);
                    return false;
                }
            }
            // Reached only when both the shared rule and the subnet comparison pass.
            return true;
        }
        /// <summary>
        /// Constraint for valid level to ensure Subscriber and Peer IP address are at same subnet
        /// </summary>
        /// <param name="self">specifies the instance on which the constraint will be executed</param>
        /// <returns>true Valid,otherwise false</returns> 
        [HostNode("Valid", "DataProfGeneralMobileComputerIPAddress_A8523")]
        [ReferSet("DataWide")]
        [ReferSet("DataProfiles")]
        [ReferSet("Radios")]
        [Pritatro.CommonCPS.Server.EntityModel.ProductCPVersion(Version = "12.00.00")]
        public static bool ConEnsureSameSubnetBetweenSubscriberAndPeerIP_7145(INode self)
        {
            // Same two-step check as ConEnsureSameSubnetBetweenSubscriberAndPeerIP, tagged with a
            // different ProductCPVersion value; the one difference is which profile types read the
            // radio-wide peer IP.
            IStrField curNode = self as IStrField;
            //Get the all dependent objects value
            var wideObj = self.GetRecSetOfTopLevel("DataWide")[0];
            var airSubIP = ((IRecord)self.Document.CurRadio).GetField("DataWideGeneralSubscriberIPAddress1_A9222") as IStrField; ;
            var subIPAddr = self.GetSibling("DataProfGeneralSubscriberIPAddress_A21157") as IStrField;
            var subAirInterfaceIPAddr = self.GetSibling("DataProfGeneralSubscriberAirInterfaceIPAddress_A9220") as IStrField;
            CommonErrorCode result = CommonErrorCode.NoError;

            var dataProfType = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;
            var peerIPAddr = string.Empty;
            // Here both trunking and trunking broadband profiles take the peer IP from the first
            // Radios record, so a trunking broadband profile gets the peer address where the other
            // method passes an empty string.
            if (dataProfType.Value == ASTRO.RadioFeatures.Consts.DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key ||
                dataProfType.Value == ASTRO.RadioFeatures.Consts.DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key)
            {
                var peerIp = (self.GetRecSetOfTopLevel("Radios")[0].GetField("DataWideGeneralPeerIPAddress1_A8524") as IStrField);
                peerIPAddr = peerIp.Value;
            }

            // Same argument order as the other method: node value, peer IP, profile type,
            // subscriber IP, radio subscriber IP, air interface IP.
            if (!SharedUtility.SharedConstrains.SharedCon_ValidateDataProfilePeerIP(
                curNode.Value, peerIPAddr, dataProfType.Value, subIPAddr.Value, airSubIP.Value, subAirInterfaceIPAddr.Value, out result))
            {
                ConvertToCPSErrorMessage_ConEnsureSameSubnetBetweenSubscriberAndPeerIP(self, result);
                return false;
            }
            else
            {
                // Still runs only after the shared rule succeeds, and compares the subscriber IP
                // with the node's own value.
                if (!SharedUtility.SharedConstrains.IsSameSubnet(subIPAddr.Value, ((self as IStrField).Value)))
                {
                    self.SendInvalidError(CPSErrorCodes.InvalidDataProfilePeerIPAddress);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Turns a failure code from the subscriber IP validator into the CPS error shown on the
        /// node; it always sends exactly one error and returns nothing.
        /// </summary>
        internal static void ConvertToCPSErrorMessage_conEnsureSubscriberIPAddressDifferentIpAddress(INode self, CommonErrorCode commonErrorCode)
        {
            // Three codes, the common subscriber/peer code and the two larger-IP codes, share the
            // mobile-computer message; every other code falls through to the default case.
            switch (commonErrorCode)
            {
                case CommonErrorCode.DataProfSubscriberPeer_CommonError:
                case CommonErrorCode.DataProfLargerIPneeded:
                case CommonErrorCode.DataProfLargerIPmustBeWithinSubscriberAirInterfaceIPAddressSubnet:
                    self.SendInvalidError(CPSErrorCodes.InvalidDataProfilesSubscriberIPAddressSameMobileComputerIPAddressIPAddress);
                    break;
                // Any other code, including NoError if it ever reaches here, reports the
                // automatic-registration-server message.
                default:
                    self.SendInvalidError(CPSErrorCodes.InvalidDataProfilesSubscriberIPAddressSameAutomaticRegistrationIPAddressIPAddress);
                    break;
            }
        }

        /// <summary>
        /// This constraint is to ensure the data profile general subscriber ip address 
        /// are different.
        /// </summary>
        /// <param name="self">specifies the instance on which the constraint will be executed</param>
        /// <returns></returns>
        [HostNode("Valid", "DataProfGeneralSubscriberIPAddress_A21157")]
        [ReferSet("Radios")]
        public static bool conEnsureSubscriberIPAddressDifferentIpAddress(INode self)
        {

            // The node is the SubscriberIPAddress field. The variable named airSubIP holds the
            // MobileComputerIPAddress sibling, while the radio-wide subscriber IP is read
            // separately below.
            IStrField curNode = self as IStrField;
            //Get the all dependent objects value
            var airSubIP = self.GetSibling("DataProfGeneralMobileComputerIPAddress_A8523") as IStrField;
            // Air interface and automatic registration server addresses are read from the same
            // profile record and passed straight to the validator, with no empty-value check here.
            var subAirInterfaceIPAddr = self.GetSibling("DataProfGeneralSubscriberAirInterfaceIPAddress_A9220") as IStrField;
            var autoServerIPAddr = self.GetSibling("DataProfFeaturesAutomaticRegistrationServerAddress_A7524") as IStrField;
            CommonErrorCode result = CommonErrorCode.NoError;

            var dataProfType = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;
            var subWideIp = string.Empty;
            // Trunking and trunking broadband profiles compare against the radio-wide subscriber
            // IP from the first Radios record; other types pass an empty string in its place.
            if (dataProfType.Value == ASTRO.RadioFeatures.Consts.DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key ||
                dataProfType.Value == ASTRO.RadioFeatures.Consts.DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key)
            {
                // Radios[0] is indexed directly, so this path needs the Radios set to hold at
                // least one record.
                var subscriberWide = (self.GetRecSetOfTopLevel("Radios")[0].GetField("DataWideGeneralSubscriberIPAddress1_A9222") as IStrField);
                subWideIp = subscriberWide.Value;
            }

            // Success returns at once; every failure goes through the conversion helper, so a
            // false result always comes with a sent error.
            if (SharedUtility.SharedConstrains.SharedCon_ValidateDataProfileSubscriberIP(
                curNode.Value, subWideIp, dataProfType.Value, airSubIP.Value, autoServerIPAddr.Value, subAirInterfaceIPAddr.Value, out result))
            {
                return true;
            }

            // result holds whatever code the validator wrote through its out parameter.
            ConvertToCPSErrorMessage_conEnsureSubscriberIPAddressDifferentIpAddress(self, result);
            return false;
        }

        /// <summary>
        /// Shared by both subnet rules above. The common subscriber/peer, subnet-mismatch and
        /// peer-mask codes report that peer and subscriber IP must share a subnet; any other code
        /// reports the Bluetooth DUN peer error.
        /// </summary>
        internal static void ConvertToCPSErrorMessage_ConEnsureSameSubnetBetweenSubscriberAndPeerIP(INode self, CommonErrorCode commonErrorCode)
        {
            switch (commonErrorCode)
            {
                case CommonErrorCode.DataProfSubscriberPeer_CommonError:
                case CommonErrorCode.DataProfPeerIPSubnetMismatch:
                case CommonErrorCode.DataProfPeer2IPSubsriber1Mask:
                    self.SendInvalidError(CPSErrorCodes.InvalidDataProfilePeerIPSubscriberIPSameSubnetIPAddress);
                    break;
                // Reached for every code not listed above.
                default:
                    self.SendInvalidError(CPSErrorCodes.InvalidDataProfileBluetoothDUNPeerIPAddress);
                    break;
            }
        }

        /// <summary>
        /// Constraint Method to check zone clone feature for element DataProfGeneralSubscriberIPAddress_A21157 of class DataProfiles in a valid level of edit stage.
        /// </summary>
        /// <param name="self">Represents the instance on which the constraint will be executed.</param>
        /// <returns></returns>
        [HostNode("Valid", "DataProfGeneralSubscriberIPAddress_A21157")]
        [HostNode("Valid", "DataProfGeneralMobileComputerIPAddress_A8523")]
        [HostNode("Valid", "DataProfilesGeneralBTDUNSUIPAddress_A41126")]
        [HostNode("Valid", "DataProfilesGeneralBTDUNPeerIPAddress_A41127")]
        [HostNode("Valid", "DataProfGeneralSubscriberAirInterfaceIPAddress_A9220")]
        [HostNode("Valid", "DatProFeaturesDestinationAddress_A20543")]
        [HostNode("Valid", "DataProfFeaturesLocServerIPAddr_A42333")]
        [HostNode("Valid", "DataProfVPNGatewayIPAddress_A42079")]
        [HostNode("Valid", "DataProfFeaturesAutomaticRegistrationServerAddress_A7524")]
        [ReferSet("RadioWide")]
        [Pritatro.CommonCPS.Server.EntityModel.ProductCPVersion(Version = "16.00.00")]
        public static bool ConDataProfilesIPAddressValidity_ZoneClone(INode self)
        {
            // One rule serves nine IP-valued fields. The zone clone conflict test is done entirely
            // by the utility method, and only its boolean result is used here.
            if (!ASTRO.RadioFeatures.Constraints.Utility.ConstraintUtility.CheckIPConflictionWithZoneCloneFeature(self))
            {
                // A failed conflict test is reported with the licence error, whatever the reason
                // inside the utility.
                self.SendInvalidError(CPSErrorCodes.ZoneCloneFeatureNotLicenced);
                return false;
            }
            return true;
        }
        /// <summary>
        /// This constraint is to ensure the broadband source is valid for the data profile type.
        /// </summary>
        /// <param name="self">The instance of the constraint be executed</param>
        /// <param name="value">The current value</param>
        /// <returns>true - is valid</returns>
        [HostNode("Valid_ItemValue", "DataProfBroadbandSource_A42858")]
        [ReferSet("DataWide")]
        public static bool ConDataProfDataTypeValid_42901(INode self, string value)
        {
            // Runs per candidate item of the broadband source list, so value is the item being
            // tested, not the field's stored value.
            var curDataProfType = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;
            // True when the first DataWide record's external data modem type is anything but the
            // disabled key.
            var isExternalModem = ((self.GetRecSetOfTopLevel("DataWide")[0].GetField("DataWideExternalDataModemType_42843") as IListField).Value != ASTRO.RadioFeatures.Consts.DataWideExternalDataModemType_42843_Lov.ID_DISABLED.Key);

            // Starts false, so a profile type matching neither branch below returns false without
            // sending an error.
            bool bRet = false;
            //BB only
            if (curDataProfType.Value == ASTRO.RadioFeatures.Consts.DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key ||
                    curDataProfType.Value == ASTRO.RadioFeatures.Consts.DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key ||
                    curDataProfType.Value == ASTRO.RadioFeatures.Consts.DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key)
            {
                // For the three broadband profile types, the internal LTE modem is always allowed,
                // while the external USB modem is allowed only when isExternalModem is true. For
                // example, a trunking broadband profile with the modem type disabled rejects the
                // USB source.
                bRet = (value == ASTRO.RadioFeatures.Consts.DataProfBroadbandSource_A42858_Lov.ID_EXTERNALDATAMODEMUSB.Key && isExternalModem) ||
                       (value == ASTRO.RadioFeatures.Consts.DataProfBroadbandSource_A42858_Lov.ID_INTERNALLTEMODEM.Key);
                if (!bRet)
                {
                    self.SendInvalidError(CPSErrorCodes.InvalidConventionalBroadbandOrTrunkingBroadbandDataProfileType);
                }
            }
            //CU, TL
            else if (curDataProfType.Value == ASTRO.RadioFeatures.Consts.DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key ||
                curDataProfType.Value == ASTRO.RadioFeatures.Consts.DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key)
            {
                // Conventional and trunking profiles accept only the disabled source; any real
                // broadband source is rejected with the conventional/trunking error.
                bRet = (value == ASTRO.RadioFeatures.Consts.DataProfBroadbandSource_A42858_Lov.ID_DISABLED.Key);
                if (!bRet)
                {
                    self.SendInvalidError(CPSErrorCodes.InvalidConventionalTrunkingDataProfileType);
                }
            }
            // Any error has already been sent inside the branch that set bRet.
            return bRet;
        }
        /// <summary>
        /// Ensure Peer IP Address Not Conflict with other IP Address
        /// </summary>
        /// <param name="self">specifies the instance on which the constraint will be executed.</param>
        /// <returns>true - valid, false - invalid</returns>
        [HostNode("Valid", "DataProfilesGeneralBTDUNPeerIPAddress_A41127")]
        [ReferSet("Radios")]
        public static bool ConDataProBTDUNPeerIPAddressesIsValid(INode self)
        {
            // Validates the Bluetooth DUN peer IP field itself; all other addresses come from
            // sibling fields of the same profile record.
            CommonErrorCode result = CommonErrorCode.NoError;
            //Get the all dependent objects value
            var dataWideBTDUNSUIPAddress = self.GetSibling("DataProfilesGeneralBTDUNSUIPAddress_A41126") as IStrField;
            var airSubIPAddress = self.GetSibling("DataProfGeneralSubscriberAirInterfaceIPAddress_A9220") as IStrField;
            var btDUNPeerIPAddress = self as IStrField;
            var subscriberIPAddr = self.GetSibling("DataProfGeneralSubscriberIPAddress_A21157") as IStrField;
            var mobileComputerIPAddress = self.GetSibling("DataProfGeneralMobileComputerIPAddress_A8523") as IStrField;
            // An empty or null peer IP fails at once with the Bluetooth DUN peer error, before the
            // profile type or any Radios field is read.
            if (String.IsNullOrEmpty(btDUNPeerIPAddress.Value))
            {
                self.SendInvalidError(CPSErrorCodes.InvalidDataProfileBluetoothDUNPeerIPAddress);
                return false;
            }
            var curDataProfType = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;
            var dataWidBTDUNPeerIPAddress = string.Empty;
            // Only trunking and trunking broadband profiles bring the radio-wide Bluetooth DUN
            // peer IP into the check; other types pass an empty string.
            if (curDataProfType.Value == ASTRO.RadioFeatures.Consts.DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key ||
                curDataProfType.Value == ASTRO.RadioFeatures.Consts.DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key)
            {
                // Read from the first Radios record, the same source the other trunking rules in
                // this class use.
                var radioBTDUNPeerIp = (self.GetRecSetOfTopLevel("Radios")[0].GetField("DataWideGeneralBTDUNPeerIPAddress_A41123") as IStrField);
                dataWidBTDUNPeerIPAddress = radioBTDUNPeerIp.Value;
            }

            // Argument order: this peer IP, radio-wide peer IP, profile type, subscriber IP,
            // mobile computer IP, profile SU IP, air interface IP. The SU IP is held in a variable
            // named dataWideBTDUNSUIPAddress, but it is the sibling in this profile.
            if (!SharedUtility.SharedConstrains.ValidateDataProfileBluetoothDUNPeerIP(
                    btDUNPeerIPAddress.Value, dataWidBTDUNPeerIPAddress, curDataProfType.Value,
                     subscriberIPAddr.Value, mobileComputerIPAddress.Value, dataWideBTDUNSUIPAddress.Value, airSubIPAddress.Value, out result))
            {
                // On failure the out code picks the message; the conversion helper sends exactly
                // one error.
                ConvertToCPSErrorMessage_ConDataProBTDUNPeerIPAddressesIsValid(self, result);
                return false;
            }


            return true;
        }

        /// <summary>
        /// Maps Bluetooth DUN peer validation codes: empty, same-as-client and both conflict codes
        /// give the same-subnet message; the mask code gives the generic peer IP message.
        /// </summary>
        internal static void ConvertToCPSErrorMessage_ConDataProBTDUNPeerIPAddressesIsValid(INode self, CommonErrorCode commonErrorCode)
        {
            switch (commonErrorCode)
            {
                case CommonErrorCode.DataProfileBTDUNPeerIP1Empty:
                case CommonErrorCode.DataProfileBTDUNPeerIP1SameToClient:
                case CommonErrorCode.DataProfPeeriPaddressConflict:
                case CommonErrorCode.DataProfileDual_IP_AddressConflict:
                    self.SendInvalidError(CPSErrorCodes.InvalidDataProfilePeerIPSubscriberIPSameSubnetIPAddress);
                    break;
                // Only the mask-invalid code maps to InvalidDataProfilePeerIPAddress here.
                case CommonErrorCode.DataProfIPMaskInvalid:
                    self.SendInvalidError(CPSErrorCodes.InvalidDataProfilePeerIPAddress);
                    break;
                // Any unlisted code reports the Bluetooth DUN peer error, the same one used for
                // the empty check in the rule above.
                default:
                    self.SendInvalidError(CPSErrorCodes.InvalidDataProfileBluetoothDUNPeerIPAddress);
                    break;
            }
        }

        /// <summary>
        /// Bluetooth DUN SU IP Address Not Conflict with other IP Address
        /// </summary>
        /// <param name="self">specifies the instance on which the constraint will be executed.</param>
        /// <returns>true - valid, false - invalid</returns>
        [HostNode("Valid", "DataProfilesGeneralBTDUNSUIPAddress_A41126")]
        [ReferSet("Radios")]
        public static bool ConDataProBTDUNSUIPAddressesIsValid(INode self)
        {
            // Mirror of the peer IP rule for the Bluetooth DUN SU IP field; it also reads the peer
            // IP and its assignment type from sibling fields.
            CommonErrorCode result = CommonErrorCode.NoError;
            //Get the all dependent objects value
            var airSubIPAddress = self.GetSibling("DataProfGeneralSubscriberAirInterfaceIPAddress_A9220") as IStrField;
            var btDUNPeerIPAddress = self.GetSibling("DataProfilesGeneralBTDUNPeerIPAddress_A41127") as IStrField;
            var btDUNSUIPAddress = self as IStrField;
            var subscriberIPAddr = self.GetSibling("DataProfGeneralSubscriberIPAddress_A21157") as IStrField;
            var mobileComputerIPAddress = self.GetSibling("DataProfGeneralMobileComputerIPAddress_A8523") as IStrField;
            // The assignment type is a list field whose key is converted to the validator's enum
            // below.
            var btDUNPeerIPAddressType = self.GetSibling("DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128") as IListField;
            // An empty or null SU IP fails immediately with the SU IP configuration error.
            if (String.IsNullOrEmpty(btDUNSUIPAddress.Value))
            {
                self.SendInvalidError(CPSErrorCodes.InvalidDataProfilesSUIPAddressConfiguration);
                return false;
            }
            var curDataProfType = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;
            var dataWideBTDUNSUIPAddress = string.Empty;
            if (curDataProfType.Value == ASTRO.RadioFeatures.Consts.DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key ||
                 curDataProfType.Value == ASTRO.RadioFeatures.Consts.DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key)
            {
                // The radio-wide Bluetooth DUN SU IP is read only for trunking and trunking
                // broadband profiles.
                var radioBTDUNSUIp = (self.GetRecSetOfTopLevel("Radios")[0].GetField("DataWideGeneralBTDUNSUIPAddress_A41120") as IStrField);
                dataWideBTDUNSUIPAddress = radioBTDUNSUIp.Value;
            }

            // The eighth argument is always an empty string, and the assignment type is passed
            // through ConvertToBTDUNPeerIPAddressAssignmentType_A41128, so any unrecognised list
            // key reaches the validator as DYNAMIC.
            if (!SharedUtility.SharedConstrains.ValidateDataProfileBluetoothDUNSubscriberIP(
                    btDUNSUIPAddress.Value, dataWideBTDUNSUIPAddress, curDataProfType.Value,
                     subscriberIPAddr.Value, mobileComputerIPAddress.Value, btDUNPeerIPAddress.Value, airSubIPAddress.Value,
                     string.Empty, ConvertToBTDUNPeerIPAddressAssignmentType_A41128(btDUNPeerIPAddressType.Value), out result))
            {
                ConvertToCPSErrorMessage_ConDataProBTDUNSUIPAddressesIsValid(self, result);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps Bluetooth DUN SU validation codes: empty, missing IP1/IP2 input, same-as-client and
        /// dual-address conflict give the mobile computer message; the mask code gives the
        /// Bluetooth DUN peer message.
        /// </summary>
        internal static void ConvertToCPSErrorMessage_ConDataProBTDUNSUIPAddressesIsValid(INode self, CommonErrorCode commonErrorCode)
        {
            switch (commonErrorCode)
            {
                case CommonErrorCode.DataProfileBTDUNSUIP1Empty:
                case CommonErrorCode.IP1AndIP2InputRequired:
                case CommonErrorCode.DataProfileBTDUNSUIP1SameToClient:
                case CommonErrorCode.DataProfileDual_IP_AddressConflict:
                    self.SendInvalidError(CPSErrorCodes.InvalidDataProfilesSubscriberIPAddressSameMobileComputerIPAddressIPAddress);
                    break;
                // A mask failure is reported against the peer IP message, even though this rule
                // runs on the SU IP field.
                case CommonErrorCode.DataProfIPMaskInvalid:
                    self.SendInvalidError(CPSErrorCodes.InvalidDataProfilesBTDUNPeerIPAddressIPAddress);
                    break;
                default:
                    self.SendInvalidError(CPSErrorCodes.InvalidDataProfilesSUIPAddressConfiguration);
                    break;
            }
        }

        /// <summary>
        /// Converts the assignment-type list key to the shared enum. Only the static key yields
        /// STATIC; the dynamic key and every other string, including null, yield DYNAMIC, so the
        /// nullable result is never null.
        /// </summary>
        private static BluetoothDunPeerIpAssignmentType? ConvertToBTDUNPeerIPAddressAssignmentType_A41128(string strtype)
        {
            if (strtype == ASTRO.RadioFeatures.Consts.DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128_Lov.ID_DYNAMIC.Key)
                return new BluetoothDunPeerIpAssignmentType?(BluetoothDunPeerIpAssignmentType.DYNAMIC);
            else if (strtype == ASTRO.RadioFeatures.Consts.DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128_Lov.ID_STATIC.Key)
                return new BluetoothDunPeerIpAssignmentType?(BluetoothDunPeerIpAssignmentType.STATIC);
            else
                return new BluetoothDunPeerIpAssignmentType?(BluetoothDunPeerIpAssignmentType.DYNAMIC);

        }
        /// <summary>
        /// Ensure the KMF IP address of the selected KMF profile is not 0.0.0.0
        /// </summary>
        [HostNode("Valid_Record", "DataProfNLSKMFProfSele_A36419")]
        [ReferSet("SecureKMFProfile")]
        [Pritatro.CommonCPS.Server.EntityModel.ProductCPVersion(Version = "12.00.00")]
        public static bool condataProfNLSKMFProfSeleValid(INode self, IRecord refRecord)
        {
            // refRecord is the SecureKMFProfile record chosen by this selection field; its KMF IP
            // field is cast to IStrField and read as a string.
            string sKMFIPAddress = ((refRecord.GetField("SecKmfProfDataTransportKMFIPAddress_A8375")) as IStrField).Value;
            //we should ensure the KMF IP address is not equal 0.0.0.0
            if ( !ASTRO.RadioFeatures.Constraints.Utility.ConstraintUtility.IPAddressIsNotZero(sKMFIPAddress))
            {
                // A zero KMF address rejects the selection with ZeroKMfIPAddress; any other value
                // passes.
                self.SendInvalidError(CPSErrorCodes.ZeroKMfIPAddress);
                return false;
            }
            return true;

        }

        /// <summary>
        /// VPN settings are applicable only when the secure operation is hardware.
        /// </summary>
        /// <param name="self">specifies the instance on which the constraint will be executed.</param>
        /// <returns>true - applicable, false - not applicable</returns>
        [HostNode("Applicable", "DataProfVPNGatewayIPAddress_A42079")]
        [HostNode("Applicable", "DataProfVPNMessageRetransmissionTime_A42209")]
        [HostNode("Applicable", "DataProfVPNMessageRetransmissionAttempts_A42210")]
        [HostNode("Applicable", "DataProfVPNDeadPeerDetectionInterval_A42211")]
        [HostNode("Applicable", "DataProfVPNRekeyMargin_A42212")]
        [HostNode("Applicable", "DataProfVPNRekeyAttempts_A42213")]
        [HostNode("Applicable", "DataProfVPNKeySelection_42280")]
        [HostNode("Applicable", "DataProfVPNSecClrStrp_A42120")]
        [ReferSet("SecureWide")]
        public static bool ConDataProfVPNGatewayIPApp_External(INode self)
        {
            // Reads the secure operation list field from the first SecureWide record, shared by
            // all eight VPN fields listed above.
            var secureOperation = self.GetRecSetOfTopLevel("SecureWide")[0].GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            // Applicable only for the hardware key; any other secure operation hides the VPN
            // fields.
            return secureOperation.Value == ASTRO.RadioFeatures.Consts.SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key;
        }

        /// <summary>
        /// ensure Backup PTT Gateway Port Not Repeat other Port and ensure value range
        /// </summary>
        /// <param name="self">specifies the instance on which the constraint will be executed.</param>
        /// <returns>true - valid, false - invalid</returns>
        [HostNode("Valid", "DataProfLTEBackupPTTGatewayPort_A43618")]
        [ReferSet("DataWide")]
        [ReferSet("RadioWide")]
        [ReferSet("DataProfiles")]
        [ReferSet("EnhancedDataPortList")]
        [ReferSet("SecureKMFProfile")]
        [Pritatro.CommonCPS.Server.EntityModel.ProductCPVersion(Version = "20.00.00")]
        public static bool conBackUpPTTTLSPortUnique(INode self)
        {
            // Checks run in a fixed order, and the first conflict found sends its specific error
            // and returns false; a port passes only if it clears every one.
            IIntegerField curNode = self as IIntegerField;

            // The port under test is the integer value of this backup PTT gateway port field.
            var port = curNode.Value;
            // BP 48k.11841295016205002086 :48k Port Programming Restrictions 
            // CPS shall NOT permit programming LTE Ports [161-162,4000-4007,4011,4012,4050,49223)
            if (port == 161 || port == 162 || port == 4000 || port == 4001 || port == 4002 || port == 4003 || port == 4004 || port == 4005
                || port == 4006 || port == 4007 || port == 4011 || port == 4012 || port == 4050 || port == 49223)
            {
                // Any of the fourteen listed port numbers is rejected outright, before any other
                // record is read.
                self.SendInvalidError(CPSErrorCodes.PortProgrammingRestrictionsNotValid);
                return false;
            }
            // Radio-wide ports come from the first DataWide record, which serves the next three
            // comparisons and the NAT list.
            var dataWideRec = self.GetRecSetOfTopLevel("DataWide")[0];
            // A match with the conventional authentication UDP port is reported as PortUsed.
            var conPort = ((dataWideRec.GetField("DataConfDataWidePortConAuthenticationUDPPort_A37608")) as IIntegerField).Value;
            if (conPort == port)
            {
                self.SendInvalidError(CPSErrorCodes.PortUsed);
                return false;
            }
            // The location reporting port only counts as a conflict when both RadioWide flags,
            // location enable and P25 location reporting, are true; with either off, an equal port
            // is allowed.
            var locRptPort = ((dataWideRec.GetField("DataWideP25LocationReportingUDPPort_42413")) as IIntegerField).Value;
            var radioWidePort = self.GetRecSetOfTopLevel("RadioWide")[0];
            var locEnable = (radioWidePort.GetField("RadWideLocationLocationEnable_A8448") as IBoolField).Value;
            var locPReport = (radioWidePort.GetField("RadWideLocP25LocationReporting_42412") as IBoolField).Value;
            // For example, port 5000 equal to the location reporting port with location reporting
            // off passes this check and moves on to the sensor port.
            if (locRptPort == port && locEnable && locPReport)
            {
                self.SendInvalidError(CPSErrorCodes.LocPAndBackUpPTTPortConflict);
                return false;
            }
            // The sensor measurement reporting port is always compared, with no enabling flag.
            var senseRptPort = ((dataWideRec.GetField("SensorMeasurementReportingUDPPort_A43022")) as IIntegerField).Value;
            if (senseRptPort == port)
            {
                self.SendInvalidError(CPSErrorCodes.SensorMeasurementReportingAndBackUpPTTPortConflict);
                return false;
            }
            // NATList is read from the DataWide record; a null set skips the NAT check entirely.
            var natList = dataWideRec.GetRecSetFromSelf("NATList");
            // Each NAT entry conflicts if either its LAN or its WAN port equals the port.
            if (natList != null)
            {
                foreach (IRecord rec in natList)
                {
                    var lanPort = (rec.GetField("DataWideNATListLANPort_A8385") as IIntegerField).Value;
                    var wanPort = (rec.GetField("DataWideNATListWANPort_A9677") as IIntegerField).Value;
                    if (lanPort == port || wanPort == port)
                    {
                        self.SendInvalidError(CPSErrorCodes.NATListLANWANPortConflict);
                        return false;
                    }
                }
            }
            // Every DataProfiles record is scanned, including the one that owns this field, so its
            // own destination port must differ from its backup PTT port.
            var dataProList = self.GetRecSetOfTopLevel("DataProfiles");
            if (dataProList != null)
            {
                foreach (IRecord rec in dataProList)
                {
                    var dataPro = (rec.GetField("DatProFeaturesDestinationPort_A20544") as IIntegerField).Value;
                    if (dataPro == port)
                    {
                        self.SendInvalidError(CPSErrorCodes.DataProPortConflict);
                        return false;
                    }
                }
            }
            // Enhanced data ports are nested: each EnhancedDataPortList record holds a
            // PortNumberList set whose entries are compared one by one.
            var EnhancedPortList = self.GetRecSetOfTopLevel("EnhancedDataPortList");
            if (EnhancedPortList != null)
            {
                foreach (IRecord rec in EnhancedPortList)
                {
                    // Uses a path lookup from the record, and a null child set is skipped just
                    // like the outer null sets.
                    var PortNumberList = rec.GetRecSetByAbsOrRelPath("PortNumberList");
                    if (PortNumberList != null)
                    {
                        foreach (IRecord desRec in PortNumberList)
                        {
                            var deEnhancedPort = (desRec.GetField("DataWideEnhDataPortListPortNum_A42008") as IIntegerField).Value;
                            if (deEnhancedPort == port)
                            {
                                self.SendInvalidError(CPSErrorCodes.PortNumConflict);
                                return false;
                            }
                        }
                    }
                }
            }
            // The last scan checks each SecureKMFProfile record's subscriber OTAR port and KMF UDP
            // port.
            var kmfProList = self.GetRecSetOfTopLevel("SecureKMFProfile");
            if (kmfProList != null)
            {
                foreach (IRecord rec in kmfProList)
                {
                    var subscriberPort = (rec.GetField("SecKmfProfDataTransportSubscriberOTARPort_A9226") as IIntegerField).Value;
                    var kmfPort = (rec.GetField("SecKmfProfDataTransportKMFUDPPort_A8384") as IIntegerField).Value;
                    // Either port matching raises one KMF conflict error.
                    if (subscriberPort == port || kmfPort == port)
                    {
                        self.SendInvalidError(CPSErrorCodes.DataProKMFPortConflict);
                        return false;
                    }
                }
            }

            // Reached only when the port avoids the restricted list and every port read above.
            return true;
        }
    }
}
