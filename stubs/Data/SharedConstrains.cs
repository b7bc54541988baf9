// Stand-in for the maker's shared constraint library (SharedUtility): the address checks and applicability rules that data profiles share.
using System.Globalization;
using System.Linq;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace SharedUtility
{
    /// <summary>The data profile types (DataProfGeneralDataProfileType_A21320) as the shared rules take them.</summary>
    public enum SharedSystemType_A21320
    {
        CONVENTIONAL,
        TRUNKING,
        BROADBANDONLY,
        CONVENTIONALBROADBAND,
        TRUNKINGBROADBAND
    }

    public static partial class Utility
    {
        /// <summary>
        /// True for an IPv4 address written as four decimal parts of 0 to 255 ("10.1.1.1"); empty
        /// text gives NullOrEmptyValue, any other form ("10.1.1", "10.1.1.256") INCORRECT_SIZE_IP_ADDRESS.
        /// </summary>
        public static bool ValidateIPFormat(string ipAddress, out CommonErrorCode error)
        {
            error = string.IsNullOrEmpty(ipAddress) ? CommonErrorCode.NullOrEmptyValue
                : SharedConstrains.ParseIP(ipAddress) == null ? CommonErrorCode.INCORRECT_SIZE_IP_ADDRESS
                : CommonErrorCode.NoError;
            return error == CommonErrorCode.NoError;
        }
    }

    /// <summary>
    /// Address checks give false with the first conflict found in <c>error</c>. Two addresses
    /// conflict when both are well formed and equal; a subnet is the classful network of an
    /// address (class A /8, B /16, C /24). An empty radio-wide address (passed for profiles that
    /// do not use it) takes part in no comparison.
    /// </summary>
    public static partial class SharedConstrains
    {
        /// <summary>The address as a number, or null unless it is four decimal parts of 0 to 255.</summary>
        internal static uint? ParseIP(string ipAddress)
        {
            string[] parts = (ipAddress ?? "").Split('.');
            uint value = 0;
            foreach (string part in parts)
            {
                if (!byte.TryParse(part, NumberStyles.None, CultureInfo.InvariantCulture, out byte octet))
                {
                    return null;
                }
                value = value << 8 | octet;
            }
            return parts.Length == 4 ? value : (uint?)null;
        }

        private static uint ClassMask(uint address)
        {
            return address < 0x80000000 ? 0xFF000000 : address < 0xC0000000 ? 0xFFFF0000 : 0xFFFFFF00;
        }

        private static bool SameAsAny(string ipAddress, params string[] others)
        {
            uint? address = ParseIP(ipAddress);
            return address != null && others.Any(o => ParseIP(o) == address);
        }

        /// <summary>True when the second address lies in the classful network of the first.</summary>
        public static bool IsSameSubnet(string ipAddress, string otherIPAddress)
        {
            uint? address = ParseIP(ipAddress), other = ParseIP(otherIPAddress);
            return address != null && other != null && ((address ^ other) & ClassMask(address.Value)) == 0;
        }

        /// <summary>True when the address is the network or broadcast address of the basis's network.</summary>
        private static bool IsNetworkOrBroadcast(string ipAddress, string basis)
        {
            if (!IsSameSubnet(basis, ipAddress))
            {
                return false;
            }
            uint hostMask = ~ClassMask(ParseIP(basis).Value);
            uint host = ParseIP(ipAddress).Value & hostMask;
            return host == 0 || host == hostMask;
        }

        private static bool Result(CommonErrorCode code, out CommonErrorCode error)
        {
            error = code;
            return code == CommonErrorCode.NoError;
        }

        /// <summary>
        /// The mobile computer (peer) address of a data profile: well formed; none of the radio's
        /// own addresses (profile and radio-wide subscriber, air interface); in the network of the
        /// radio-wide peer where one is given; not the network or broadcast address of the
        /// subscriber's network.
        /// </summary>
        public static bool SharedCon_ValidateDataProfilePeerIP(string peerIP, string radioPeerIP, string profileType,
            string subscriberIP, string radioSubscriberIP, string airInterfaceIP, out CommonErrorCode error)
        {
            if (!Utility.ValidateIPFormat(peerIP, out error))
            {
                return false;
            }
            return Result(SameAsAny(peerIP, subscriberIP, radioSubscriberIP, airInterfaceIP) ? CommonErrorCode.DataProfSubscriberPeer_CommonError
                : !string.IsNullOrEmpty(radioPeerIP) && !IsSameSubnet(radioPeerIP, peerIP) ? CommonErrorCode.DataProfPeerIPSubnetMismatch
                : IsNetworkOrBroadcast(peerIP, subscriberIP) ? CommonErrorCode.DataProfPeer2IPSubsriber1Mask
                : CommonErrorCode.NoError, out error);
        }

        /// <summary>
        /// The subscriber address of a data profile: well formed, and none of the mobile computer,
        /// air interface, radio-wide subscriber or automatic registration server addresses.
        /// </summary>
        public static bool SharedCon_ValidateDataProfileSubscriberIP(string subscriberIP, string radioSubscriberIP, string profileType,
            string peerIP, string arsIP, string airInterfaceIP, out CommonErrorCode error)
        {
            if (!Utility.ValidateIPFormat(subscriberIP, out error))
            {
                return false;
            }
            return Result(SameAsAny(subscriberIP, peerIP) ? CommonErrorCode.DataProfSubscriberPeer_CommonError
                : SameAsAny(subscriberIP, airInterfaceIP) ? CommonErrorCode.DataProfLargerIPneeded
                : SameAsAny(subscriberIP, radioSubscriberIP, arsIP) ? CommonErrorCode.IPAddressNotUnique
                : CommonErrorCode.NoError, out error);
        }

        /// <summary>
        /// The Bluetooth DUN peer address of a data profile: given and well formed; not the mobile
        /// computer (client), not the Bluetooth DUN subscriber, none of the other radio addresses;
        /// in the network of the Bluetooth DUN subscriber.
        /// </summary>
        public static bool ValidateDataProfileBluetoothDUNPeerIP(string btPeerIP, string radioBtPeerIP, string profileType,
            string subscriberIP, string peerIP, string btSubscriberIP, string airInterfaceIP, out CommonErrorCode error)
        {
            if (string.IsNullOrEmpty(btPeerIP))
            {
                return Result(CommonErrorCode.DataProfileBTDUNPeerIP1Empty, out error);
            }
            if (!Utility.ValidateIPFormat(btPeerIP, out error))
            {
                return false;
            }
            return Result(SameAsAny(btPeerIP, peerIP) ? CommonErrorCode.DataProfileBTDUNPeerIP1SameToClient
                : SameAsAny(btPeerIP, btSubscriberIP) ? CommonErrorCode.DataProfileDual_IP_AddressConflict
                : SameAsAny(btPeerIP, subscriberIP, airInterfaceIP, radioBtPeerIP) ? CommonErrorCode.DataProfPeeriPaddressConflict
                : ParseIP(btSubscriberIP) != null && !IsSameSubnet(btSubscriberIP, btPeerIP) ? CommonErrorCode.DataProfIPMaskInvalid
                : CommonErrorCode.NoError, out error);
        }

        /// <summary>
        /// The Bluetooth DUN subscriber address of a data profile: given and well formed; a static
        /// peer assignment needs the peer address too; not the mobile computer (client), not the
        /// peer or second address, none of the other radio addresses; the peer in its network.
        /// </summary>
        public static bool ValidateDataProfileBluetoothDUNSubscriberIP(string btSubscriberIP, string radioBtSubscriberIP, string profileType,
            string subscriberIP, string peerIP, string btPeerIP, string airInterfaceIP, string secondIP,
            BluetoothDunPeerIpAssignmentType? peerAssignment, out CommonErrorCode error)
        {
            if (string.IsNullOrEmpty(btSubscriberIP))
            {
                return Result(CommonErrorCode.DataProfileBTDUNSUIP1Empty, out error);
            }
            if (!Utility.ValidateIPFormat(btSubscriberIP, out error))
            {
                return false;
            }
            return Result(peerAssignment == BluetoothDunPeerIpAssignmentType.STATIC && string.IsNullOrEmpty(btPeerIP) ? CommonErrorCode.IP1AndIP2InputRequired
                : SameAsAny(btSubscriberIP, peerIP) ? CommonErrorCode.DataProfileBTDUNSUIP1SameToClient
                : SameAsAny(btSubscriberIP, btPeerIP, secondIP) ? CommonErrorCode.DataProfileDual_IP_AddressConflict
                : SameAsAny(btSubscriberIP, subscriberIP, airInterfaceIP, radioBtSubscriberIP) ? CommonErrorCode.IPAddressNotUnique
                : ParseIP(btPeerIP) != null && !IsSameSubnet(btSubscriberIP, btPeerIP) ? CommonErrorCode.DataProfIPMaskInvalid
                : CommonErrorCode.NoError, out error);
        }

        /// <summary>
        /// While Bluetooth is on, the air interface address is not the Bluetooth DUN subscriber,
        /// nor the Bluetooth DUN peer when that is assigned statically.
        /// </summary>
        public static bool SharedCon_ValidateDataProfileAirInterfaceIP_BT(bool bluetoothEnabled, BluetoothDunPeerIpAssignmentType peerAssignment,
            string airInterfaceIP, string btPeerIP, string btSubscriberIP, out CommonErrorCode error)
        {
            bool staticPeer = peerAssignment == BluetoothDunPeerIpAssignmentType.STATIC;
            return Result(!bluetoothEnabled ? CommonErrorCode.NoError
                : SameAsAny(airInterfaceIP, btSubscriberIP) ? CommonErrorCode.IPAddressSameAsPortSubscriberIPAddress
                : staticPeer && SameAsAny(airInterfaceIP, btPeerIP) ? CommonErrorCode.IPAddressSameAsPortPeerIPAddress
                : CommonErrorCode.NoError, out error);
        }

        /// <summary>The air interface address is not the profile's subscriber or mobile computer address.</summary>
        public static bool SharedCon_ValidateDataProfileAirInterfaceIP_DataPrf_SerialLink1(string airInterfaceIP, string subscriberIP, string peerIP,
            out CommonErrorCode error)
        {
            return Result(SameAsAny(airInterfaceIP, subscriberIP) ? CommonErrorCode.IPAddressSameAsSubscriberIPAddress
                : SameAsAny(airInterfaceIP, peerIP) ? CommonErrorCode.IPAddressSameAsMobileComputerIPAddress
                : CommonErrorCode.NoError, out error);
        }

        /// <summary>
        /// The air interface address is not the radio-wide serial link 1 subscriber or peer, nor
        /// the automatic registration server while the profile uses one.
        /// </summary>
        public static bool SharedCon_ValidateDataProfileAirInterfaceIP_DataWide_SerialLink1(string airInterfaceIP, string radioSubscriberIP, string radioPeerIP,
            string arsIP, AstroSystemARSMode arsMode, out CommonErrorCode error)
        {
            bool serverMode = arsMode == AstroSystemARSMode.SERVER || arsMode == AstroSystemARSMode.ENHANCEDSERVER;
            return Result(SameAsAny(airInterfaceIP, radioSubscriberIP) ? CommonErrorCode.IPAddressSameAsSubscriberIPAddress
                : SameAsAny(airInterfaceIP, radioPeerIP) ? CommonErrorCode.IPAddressSameAsPeerIPAddress
                : serverMode && SameAsAny(airInterfaceIP, arsIP) ? CommonErrorCode.IPAddressNotUnique
                : CommonErrorCode.NoError, out error);
        }

        /// <summary>
        /// The profile's own addresses are typed in only for a conventional type with address
        /// auto-generation off, and not with NAT on in FNE packet data mode.
        /// </summary>
        public static bool ConApplicable_DataProfilesGeneralBTDUNSUIPAddress_A41126(bool autoGenerateIP, SharedSystemType_A21320 profileType,
            bool natEnabled, PacketDataMode? packetDataMode)
        {
            return (profileType == SharedSystemType_A21320.CONVENTIONAL || profileType == SharedSystemType_A21320.CONVENTIONALBROADBAND)
                && !autoGenerateIP && !(natEnabled && packetDataMode == PacketDataMode.FIELDNETWORKELEMENTFNE);
        }

        /// <summary>The same rule for the Bluetooth DUN peer address, which also needs dynamic peer assignment.</summary>
        public static bool ConDataProBTDUNPeerIPAddressesIsApplicable_Internal_A41127(SharedSystemType_A21320 profileType, bool autoGenerateIP,
            BluetoothDunPeerIpAssignmentType peerAssignment, bool natEnabled, PacketDataMode packetDataMode)
        {
            return peerAssignment == BluetoothDunPeerIpAssignmentType.DYNAMIC
                && ConApplicable_DataProfilesGeneralBTDUNSUIPAddress_A41126(autoGenerateIP, profileType, natEnabled, packetDataMode);
        }

        /// <summary>The OTAR ID is editable with OTAR and ASTRO OTAR on under hardware secure operation.</summary>
        public static bool OtarIDEditable(bool? otarEnabled, bool? astroOtarEnabled, SecureOperation? secureOperation)
        {
            return otarEnabled == true && astroOtarEnabled == true && secureOperation == SecureOperation.HARDWARE;
        }

        /// <summary>From 16.00 software secure operation with AES counts as well.</summary>
        public static bool OtarIDEditable_7175(bool? otarEnabled, bool? astroOtarEnabled, SecureOperation? secureOperation, bool? aesEnabled)
        {
            return otarEnabled == true && astroOtarEnabled == true
                && (secureOperation == SecureOperation.HARDWARE || (secureOperation == SecureOperation.SOFTWARE && aesEnabled == true));
        }
    }
}
