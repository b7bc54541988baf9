// Stand-in for the generated field-name constants (ASTRO.RadioFeatures.Consts): one class per data profile or data-wide field, whose NAME is its node name.
namespace ASTRO.RadioFeatures.Consts
{
    public static partial class DataProfFeaturesARSMode_A7465
    {
        public const string NAME = "DataProfFeaturesARSMode_A7465";
    }

    public static partial class DataProfFeaturesAutomaticRegistrationServerAddress_A7524
    {
        public const string NAME = "DataProfFeaturesAutomaticRegistrationServerAddress_A7524";
    }

    public static partial class DataProfGeneralAutoGenerateIPAddress_A19320
    {
        public const string NAME = "DataProfGeneralAutoGenerateIPAddress_A19320";
    }

    public static partial class DataProfGeneralDataProfileType_A21320
    {
        public const string NAME = "DataProfGeneralDataProfileType_A21320";
    }

    public static partial class DataProfGeneralMobileComputerIPAddress_A8523
    {
        public const string NAME = "DataProfGeneralMobileComputerIPAddress_A8523";
    }

    public static partial class DataProfGeneralPacketDataMode_A8689
    {
        public const string NAME = "DataProfGeneralPacketDataMode_A8689";
    }

    public static partial class DataProfGeneralSubscriberAirInterfaceIPAddress_A9220
    {
        public const string NAME = "DataProfGeneralSubscriberAirInterfaceIPAddress_A9220";
    }

    public static partial class DataProfGeneralSubscriberIPAddress_A21157
    {
        public const string NAME = "DataProfGeneralSubscriberIPAddress_A21157";
    }

    public static partial class DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128
    {
        public const string NAME = "DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128";
    }

    public static partial class DataProfilesGeneralBTDUNPeerIPAddress_A41127
    {
        public const string NAME = "DataProfilesGeneralBTDUNPeerIPAddress_A41127";
    }

    public static partial class DataProfilesGeneralBTDUNSUIPAddress_A41126
    {
        public const string NAME = "DataProfilesGeneralBTDUNSUIPAddress_A41126";
    }

    public static partial class DataProfilesTrunkingGroupID_ASTRO25DataGroupID_A36204
    {
        public const string NAME = "DataProfilesTrunkingGroupID_ASTRO25DataGroupID_A36204";
    }

    public static partial class DataWideGeneralBTDUNPeerIPAddressAssignmentType_A41124
    {
        public const string NAME = "DataWideGeneralBTDUNPeerIPAddressAssignmentType_A41124";
    }

    public static partial class DataWideGeneralNATEnable_A38866
    {
        public const string NAME = "DataWideGeneralNATEnable_A38866";
    }

    public static partial class DataWideGeneralPeerIPAddress1_A8524
    {
        public const string NAME = "DataWideGeneralPeerIPAddress1_A8524";
    }

    public static partial class DataWideGeneralPeerIPAddressAssignmentType1_A22376
    {
        public const string NAME = "DataWideGeneralPeerIPAddressAssignmentType1_A22376";
    }

    public static partial class DataWideGeneralPeerIPAddressAssignmentType_A22263
    {
        public const string NAME = "DataWideGeneralPeerIPAddressAssignmentType_A22263";
    }

    public static partial class DataWideGeneralSubscriberIPAddress1_A9222
    {
        public const string NAME = "DataWideGeneralSubscriberIPAddress1_A9222";
    }

    public static partial class RadWideBluetoothBluetoothEnable_A37028
    {
        public const string NAME = "RadWideBluetoothBluetoothEnable_A37028";
    }
}
