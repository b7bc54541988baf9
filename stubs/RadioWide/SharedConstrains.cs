// Stand-in for the maker's shared constraint library (SharedUtility): the radio identity checks
// (user name, PIN, login unit ID) and the radio-wide serial link, Bluetooth DUN and DVRS address
// checks of the Radios rules.
using System.Collections.Generic;
using System.Linq;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using SharedUtility.Arguments;

namespace SharedUtility
{
    /// <summary>
    /// A pool is the a.b.c network of a serial link address: the Bluetooth DUN subscriber takes
    /// its address from the serial link subscriber's pool, the Bluetooth DUN peer from the serial
    /// link peer's. A pool whose serial link address is not well formed restricts nothing.
    /// </summary>
    public static partial class SharedConstrains
    {
        /// <summary>The most characters a user name holds.</summary>
        private const int MaxUserNameLength = 64;

        /// <summary>A PIN holds this many digits, from the first to the second.</summary>
        private const int MinUserPINLength = 4, MaxUserPINLength = 8;

        /// <summary>The host part the Bluetooth DUN peer takes in its pool before 12.00.00.</summary>
        private const uint BluetoothDUNPeerHost = 50;

        /// <summary>
        /// Digits, '-', '_' and spaces, at most 64 characters; a name of two or more characters
        /// begins and ends with a digit. An empty name is valid.
        /// </summary>
        public static bool SharedCon_ValidateUserNameCharacters(string userName, out CommonErrorCode error)
        {
            string name = userName ?? "";
            bool valid = name.Length <= MaxUserNameLength && name.All(c => char.IsAsciiDigit(c) || c == '-' || c == '_' || c == ' ')
                && (name.Length < 2 || (char.IsAsciiDigit(name[0]) && char.IsAsciiDigit(name[name.Length - 1])));
            return Result(valid ? CommonErrorCode.NoError : CommonErrorCode.InValidUserNameCharacters, out error);
        }

        /// <summary>The PIN (decrypted) is digits only, 4 to 8 of them.</summary>
        public static bool ValidateUserPIN(string pin, out CommonErrorCode error)
        {
            string digits = pin ?? "";
            return Result(!digits.All(char.IsAsciiDigit) ? CommonErrorCode.InValidUserPINNonNumericValue
                : digits.Length < MinUserPINLength || digits.Length > MaxUserPINLength ? CommonErrorCode.InValidUserPINLengthError
                : CommonErrorCode.NoError, out error);
        }

        /// <summary>
        /// The login unit ID holds letters, digits, '-', '_' and '.' only, and begins with a digit
        /// (an empty ID has none).
        /// </summary>
        public static bool SharedCon_ValidateUserLoginUnitIDCharacters(string unitID, out CommonErrorCode error)
        {
            string id = unitID ?? "";
            return Result(!id.All(c => char.IsAsciiLetterOrDigit(c) || c == '-' || c == '_' || c == '.') ? CommonErrorCode.InValidLogincharAcc
                : id.Length == 0 || !char.IsAsciiDigit(id[0]) ? CommonErrorCode.InValidUserLoginUnitIDFirstcharacter
                : CommonErrorCode.NoError, out error);
        }

        /// <summary>
        /// The radio-wide Bluetooth DUN subscriber address is well formed; while the peer address
        /// is assigned dynamically (the peer field is then in use) the peer lies in its network.
        /// </summary>
        public static bool ConDataWideBTDUNSUIPAddressesIsValid_External(string subscriberIP, string peerIP,
            BluetoothDunPeerIpAssignmentType? peerAssignment, out CommonErrorCode error)
        {
            if (!Utility.ValidateIPFormat(subscriberIP, out error))
            {
                return false;
            }
            return Result(peerAssignment == BluetoothDunPeerIpAssignmentType.DYNAMIC && !IsSameSubnet(subscriberIP, peerIP)
                ? CommonErrorCode.INVALID_IP_ADDRESSES_ON_SAME_SUBNET : CommonErrorCode.NoError, out error);
        }

        /// <summary>The Bluetooth DUN subscriber address is well formed and in the serial link subscriber's pool.</summary>
        public static bool ConDataWideBTDUNSUIPAddressesIsValid_Internal(string subscriberIP, string serialLinkSubscriberIP,
            string serialLinkPeerIP, out CommonErrorCode error)
        {
            return Result(ParseIP(subscriberIP) == null ? CommonErrorCode.DataWideBTDUNSUIPAddressContent
                : !InPool(subscriberIP, serialLinkSubscriberIP) ? CommonErrorCode.DataWideBTDUNSUIPAddressShouldStartBTDUNSUPoolIPAddress
                : CommonErrorCode.NoError, out error);
        }

        /// <summary>
        /// Before 12.00.00: the Bluetooth DUN peer address is well formed, host 50 of the serial
        /// link peer's pool, and not the Bluetooth DUN subscriber address.
        /// </summary>
        public static bool ValidateDataWideBluetoothDUNPeerIP_01(Apx_ArgumentOfSharedConstraint argument, out CommonErrorCode error)
        {
            CommonErrorCode code = CheckBluetoothDUNPeerIP(argument);
            if (code == CommonErrorCode.NoError && (ParseIP(argument.BluetoothDUNPeerIP) & 0xFF) != BluetoothDUNPeerHost)
            {
                code = CommonErrorCode.DataWideBTDUNPeerIPAddressShouldEnd50;
            }
            return Result(code, out error);
        }

        /// <summary>From 12.00.00 the peer may take any host of its pool.</summary>
        public static bool ValidateDataWideBluetoothDUNPeerIP_02(Apx_ArgumentOfSharedConstraint argument, out CommonErrorCode error)
        {
            return Result(CheckBluetoothDUNPeerIP(argument), out error);
        }

        private static CommonErrorCode CheckBluetoothDUNPeerIP(Apx_ArgumentOfSharedConstraint argument)
        {
            return ParseIP(argument.BluetoothDUNPeerIP) == null ? CommonErrorCode.DataWideBTDUNPeerIPAddressContent
                : !InPool(argument.BluetoothDUNPeerIP, argument.SerialLinkPeerIP) ? CommonErrorCode.DataWideBTDUNPeerIPAddressShouldStartBTDUNPERPoolIPAddress
                : SameAsAny(argument.BluetoothDUNPeerIP, argument.BluetoothDUNSubscriberIP) ? CommonErrorCode.DataWideBTDUNPeerIPAddressShouldNotBeSameAsBTDUNSUIPAddress
                : CommonErrorCode.NoError;
        }

        /// <summary>True when the address lies in the a.b.c network of the pool's address, or that address is not well formed.</summary>
        private static bool InPool(string ipAddress, string poolAddress)
        {
            uint? pool = ParseIP(poolAddress);
            return pool == null || ((ParseIP(ipAddress) ^ pool) & 0xFFFFFF00) == 0;
        }

        /// <summary>The serial link peer and subscriber addresses are both given and well formed.</summary>
        public static bool SharedCon_ConEnsureSameSubnetBetweenDCEAndDTE_Internal(string peerIP, string subscriberIP, out CommonErrorCode error)
        {
            return Utility.ValidateIPFormat(peerIP, out error) && Utility.ValidateIPFormat(subscriberIP, out error);
        }

        /// <summary>
        /// Under DVRS MSU operation the serial link peer (the terminal, DTE) is well formed and in
        /// the network of the DVR address (the radio, DCE, its gateway), and every data profile's
        /// subscriber air interface address given lies in the peer's network.
        /// </summary>
        public static bool SharedCon_ConEnsureSameSubnetBetweenDCEAndDTE_External(bool msuOperation, string dceIP, string dtePeerIP,
            List<string> dteSubscriberIPs, out CommonErrorCode error)
        {
            if (!msuOperation)
            {
                return Result(CommonErrorCode.NoError, out error);
            }
            if (!Utility.ValidateIPFormat(dtePeerIP, out error))
            {
                return false;
            }
            return Result(!IsSameSubnet(dceIP, dtePeerIP) ? CommonErrorCode.INVALID_IP_ADDRESSES_ON_SAME_SUBNET
                : dteSubscriberIPs.Any(ip => !string.IsNullOrEmpty(ip) && !IsSameSubnet(dtePeerIP, ip)) ? CommonErrorCode.SUBSCRIBER_ADDRESS_AND_DVR_PEER_SUBNET_MISMATCH
                : CommonErrorCode.NoError, out error);
        }

        /// <summary>
        /// Under DVRS MSU operation the serial link subscriber address is none of the data
        /// profiles' mobile computer, air interface or automatic registration server addresses.
        /// </summary>
        public static bool SharedCon_ConSubIpAddress1Valid_External(bool msuOperation, string subscriberIP, List<string> computerIPs,
            List<string> airInterfaceIPs, List<string> arsIPs, out CommonErrorCode error)
        {
            return Result(msuOperation && SameAsAny(subscriberIP, computerIPs.Concat(airInterfaceIPs).Concat(arsIPs).ToArray())
                ? CommonErrorCode.IPAddressNotUnique : CommonErrorCode.NoError, out error);
        }
    }
}

namespace SharedUtility.Arguments
{
    /// <summary>The radio-wide addresses the Bluetooth DUN peer check reads.</summary>
    public class Apx_ArgumentOfSharedConstraint
    {
        public string BluetoothDUNPeerIP { get; set; }

        public string BluetoothDUNSubscriberIP { get; set; }

        public string SerialLinkSubscriberIP { get; set; }

        public string SerialLinkPeerIP { get; set; }
    }
}
