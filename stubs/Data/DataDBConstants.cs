// Stand-in for the maker's shared database constants (Pritatro.CommonCPS.Server.CommonDBConstants): the enums the shared data and secure checks take.
namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>How a Bluetooth DUN peer gets its address (DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128).</summary>
    public enum BluetoothDunPeerIpAssignmentType
    {
        DYNAMIC,
        STATIC
    }

    /// <summary>The automatic registration service mode of a data profile (DataProfFeaturesARSMode_A7465).</summary>
    public enum AstroSystemARSMode
    {
        SERVER,
        NONSERVER,
        DISABLED,
        ENHANCEDSERVER
    }

    /// <summary>The packet data mode of a conventional data profile (DataProfGeneralPacketDataMode_A8689).</summary>
    public enum PacketDataMode
    {
        FIELDNETWORKELEMENTFNE,
        DIRECT,
        REPEATED
    }

    /// <summary>The secure operation of the radio (SecWideGeneralSecureOperation_A9067).</summary>
    public enum SecureOperation
    {
        HARDWARE,
        SOFTWARE,
        DISABLED
    }
}
