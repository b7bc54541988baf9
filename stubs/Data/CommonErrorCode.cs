// Stand-in for the maker's common error codes (Pritatro.Common.CustomException): what the SharedUtility checks give back, mapped to CPSErrorCodes by their callers.
namespace Pritatro.Common.CustomException
{
    public enum CommonErrorCode
    {
        NoError,
        None = NoError,
        NO_ERROR = NoError,
        OK = NoError,
        GEN_UNEXPECTED_ERROR,
        NullOrEmptyValue,
        INCORRECT_SIZE_IP_ADDRESS,
        IPAddressNotUnique,
        IPAddressSameAsEIPAddress,
        IPAddressSameAsPortPeerIPAddress,
        IPAddressSameAsPortSubscriberIPAddress,
        IPAddressSameAsPeerIPAddress,
        IPAddressSameAsSubscriberIPAddress,
        IPAddressSameAsMobileComputerIPAddress,
        DataProfSubscriberPeer_CommonError,
        DataProfPeerIPSubnetMismatch,
        DataProfPeer2IPSubsriber1Mask,
        DataProfLargerIPneeded,
        DataProfLargerIPmustBeWithinSubscriberAirInterfaceIPAddressSubnet,
        DataProfPeeriPaddressConflict,
        DataProfIPMaskInvalid,
        DataProfileDual_IP_AddressConflict,
        DataProfileBTDUNPeerIP1Empty,
        DataProfileBTDUNPeerIP1SameToClient,
        DataProfileBTDUNSUIP1Empty,
        DataProfileBTDUNSUIP1SameToClient,
        IP1AndIP2InputRequired,
        EQUAL_TRUNK_CONVENTIONAL_TG_ID,
        EQUAL_TRUNK_SYS_TG_ID,
        TrkSysGeneralUnitID_A12651_INVALID
    }
}
