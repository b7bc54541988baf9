/*
 * Exercises the constraint rules for data profiles and data-wide settings. Each test builds a
 * small codeplug from field strings, loads it at a fixed release and asks Host to evaluate one
 * rule kind on one field. Most tests go through Expect, which checks the boolean result and the
 * error list left on the field together, so an accepted field must also carry no codes. Profile
 * and DataProfiles build a baseline conventional profile, and each test overrides only the field
 * it checks. The other tests drive Host.SetValue, or read the Applicable, Editable or
 * Valid_ItemValue results directly.
 */
using System.Linq;
using BL.Core.Host;
using Pritatro.Common.CustomException;
using Xunit;
using static ASTRO.RadioFeatures.Constraints.Tests.TestCodeplug;

namespace ASTRO.RadioFeatures.Constraints.Tests
{
    /// <summary>Data profiles (DataProfiles/) and data-wide settings (Data_Wide/).</summary>
    public class DataTests
    {
        /// <summary>
        /// Release passed to Load by most tests; tests that need another release pass their own
        /// string to Load instead.
        /// </summary>
        private const string Version = "R17.00.00";

        /// <summary>Evaluates the kind on the field at the path: accepted without codes when no error is expected, else refused with that one.</summary>
        private static void Expect(object error, Codeplug codeplug, string path, string kind = "Valid")
        {
            // The cast throws InvalidCastException if the path resolves to a node that is not a
            // Field, so a wrong path fails before any assertion runs.
            var field = (Field)codeplug.Find(path);
            // The result must be true exactly when no error is expected, so a refusal with an
            // expected null fails here, and so does an acceptance with an expected code.
            Assert.Equal(error == null, Host.Evaluate(field, kind));
            // Errors must then equal the expected list exactly: empty for acceptance, or one
            // element for refusal, so an extra or different code also fails the test.
            Assert.Equal(error == null ? new object[0] : new[] { error }, field.Errors);
        }

        /// <summary>
        /// Radio-wide record with Bluetooth as a parameter and both location features off;
        /// DataProfiles passes true, while the port tests keep the default false.
        /// </summary>
        private static string RadioWide(bool bluetooth = false) => Set("RadioWide", F("RadWideBluetoothBluetoothEnable_A37028", "Bool", bluetooth)
            + F("RadWideLocationLocationEnable_A8448", "Bool", false) + F("RadWideLocP25LocationReporting_42412", "Bool", false));

        private static string Radios() => Set("Radios", F("DataWideGeneralSubscriberIPAddress1_A9222", "String", "192.168.10.1")
            + F("DataWideGeneralPeerIPAddress1_A8524", "String", "192.168.10.2"));

        /// <summary>A conventional data profile with hand-typed addresses, its fields replaced or added by <paramref name="fields"/>.</summary>
        private static string Profile(params string[] fields)
        {
            // Names of the overriding fields, taken as the text between the first two double
            // quotes of each field string, which the code treats as the field name.
            string[] names = fields.Select(f => f.Split('"')[1]).ToArray();
            string[] standard =
            {
                F("DataProfGeneralDataProfileType_A21320", "List", "ID_CONVENTIONAL"), F("DataProfGeneralPacketDataMode_A8689", "List", "ID_DIRECT"),
                F("DataProfGeneralAutoGenerateIPAddress_A19320", "Bool", false), F("DataWideGeneralNATEnable_A38866", "Bool", false),
                F("DataProfGeneralSubscriberIPAddress_A21157", "String", "10.0.0.1"), F("DataProfGeneralMobileComputerIPAddress_A8523", "String", "10.0.0.2"),
                F("DataProfGeneralSubscriberAirInterfaceIPAddress_A9220", "String", "12.0.0.1"),
                F("DataProfilesGeneralBTDUNSUIPAddress_A41126", "String", "10.5.0.1"), F("DataProfilesGeneralBTDUNPeerIPAddress_A41127", "String", "10.5.0.2"),
                F("DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128", "List", "ID_DYNAMIC"),
                F("DataProfFeaturesARSMode_A7465", "List", "ID_SERVER"), F("DataProfFeaturesAutomaticRegistrationServerAddress_A7524", "String", "10.9.9.9"),
            };
            // Drops each baseline field whose name an override carries, then appends all
            // overrides, so an override replaces a field rather than duplicating it. A name not in
            // the baseline is simply added. For example, DataProfiles(F(Air, "String", "12.0.0"))
            // yields the other eleven baseline fields plus the malformed air address.
            return Set("DataProfiles", string.Concat(standard.Where(f => !names.Contains(f.Split('"')[1])).Concat(fields)));
        }

        /// <summary>
        /// Loads the baseline profile with Bluetooth-enabled radio-wide settings, the two radio
        /// addresses and a DataWide record that has no fields.
        /// </summary>
        private static Codeplug DataProfiles(params string[] fields) => Load(Version, RadioWide(true), Radios(), Set("DataWide", ""), Profile(fields));

        /// <summary>
        /// A destination port of 0 is refused while PAD mode is sentence and accepted once PAD is
        /// disabled, while port 80 passes under sentence mode. The profile holds only these two
        /// fields, without the Profile baseline.
        /// </summary>
        [Theory]
        [InlineData(80, "ID_SENTENCE", true)]
        [InlineData(0, "ID_SENTENCE", false)]
        [InlineData(0, "ID_DISABLED", true)]
        public void DestinationPortZeroIsAcceptedOnlyWithPadDisabled(int port, string padMode, bool valid)
        {
            Codeplug codeplug = Load(Version, Set("DataProfiles",
                F("DatProFeaturesPADMode_A20536", "List", padMode) + F("DatProFeaturesDestinationPort_A20544", "Integer", port)));

            // The cast to object lets the ternary mix null and the enum value.
            object error = valid ? null : (object)CPSErrorCodes.ERR_DATAPROF_DESTINATIONPORT_INVALID;
            Expect(error, codeplug, "DataProfiles[0]/DatProFeaturesDestinationPort_A20544");
        }

        [Theory]
        [InlineData(null, "10.1.1.1", "10.1.1.2")]
        [InlineData(CPSErrorCodes.ERR_DATAPROF_EIDBYPASSLIST_IP_DUPLICATED, "10.1.1.1", "10.1.1.1")]
        [InlineData(CPSErrorCodes.ERR_DATAPROF_EIDBYPASSLIST_IP_INVALID, "127.0.0.1")]
        public void BypassAddressIsAUnicastAddressListedOnce(CPSErrorCodes? error, params string[] addresses)
        {
            // Each address becomes one EIDBypassList record holding a single address field, so the
            // number of params sets the record count.
            string bypass = Set("EIDBypassList", addresses.Select(a => F("DataProfEIDByPassListIPAddr_A36417", "String", a)).ToArray());
            Codeplug codeplug = Load(Version, Set("RadioWide", ""), Set("DataProfiles", bypass));

            Expect(error, codeplug, "DataProfiles[0]/EIDBypassList[0]/DataProfEIDByPassListIPAddr_A36417");
        }

        /// <summary>
        /// Field names shared by InlineData rows and the auto-generate test; they are const so that
        /// attribute arguments can use them.
        /// </summary>
        private const string Mobile = "DataProfGeneralMobileComputerIPAddress_A8523", Air = "DataProfGeneralSubscriberAirInterfaceIPAddress_A9220";

        /// <summary>
        /// Profile addresses go through the shared checks: the mobile computer may not be the
        /// subscriber and must share its network; the air interface may be no other address of the
        /// profile or the radio, and a malformed one gets another message.
        /// </summary>
        [Theory]
        [InlineData(Mobile, "10.0.0.2", null)]
        [InlineData(Mobile, "10.0.0.1", CPSErrorCodes.InvalidDataProfilePeerIPSubscriberIPSameSubnetIPAddress)]
        [InlineData(Mobile, "11.0.0.2", CPSErrorCodes.InvalidDataProfilePeerIPAddress)]
        [InlineData(Air, "12.0.0.1", null)]
        [InlineData(Air, "10.0.0.1", CPSErrorCodes.DataProfGeneralSubscriberAirInteSameAsDataPro)]
        [InlineData(Air, "192.168.10.2", CPSErrorCodes.DataProfGeneralSubscriberAirInteSameAsDataPro)]
        [InlineData(Air, "12.0.0", CPSErrorCodes.DataProfGeneralSubscriberAirInteSameAsBlueADial)]
        public void ProfileAddressesGoThroughTheSharedChecks(string name, string address, CPSErrorCodes? error)
        {
            Expect(error, DataProfiles(F(name, "String", address)), "DataProfiles[0]/" + name);
        }

        /// <summary>
        /// The mobile computer address applies only in the first row: conventional, direct mode,
        /// NAT on. FNE mode with NAT still on, or trunking with NAT off, makes it not applicable.
        /// </summary>
        [Theory]
        [InlineData("ID_CONVENTIONAL", "ID_DIRECT", true, true)]
        [InlineData("ID_CONVENTIONAL", "ID_FNE", true, false)]
        [InlineData("ID_TRUNKING", "ID_DIRECT", false, false)]
        public void ProfileAddressesAreTypedInOnlyForConventionalProfilesOutsideNatWithFne(string type, string mode, bool nat, bool applicable)
        {
            Codeplug codeplug = DataProfiles(F("DataProfGeneralDataProfileType_A21320", "List", type), F("DataProfGeneralPacketDataMode_A8689", "List", mode),
                F("DataWideGeneralNATEnable_A38866", "Bool", nat));

            // Only the Applicable result is asserted here; no error list is checked.
            Assert.Equal(applicable, Host.Evaluate((Field)codeplug.Find("DataProfiles[0]/DataProfGeneralMobileComputerIPAddress_A8523"), "Applicable"));
        }

        /// <summary>
        /// KMF profile 0 references key 0 alone, so key 0 passes and key 1 is refused. With no KMF
        /// profile selected (ID_DISABLED), key 1 is accepted.
        /// </summary>
        [Theory]
        [InlineData("0", "0", true)]
        [InlineData("0", "1", false)]
        [InlineData("ID_DISABLED", "1", true)]
        public void NlsKeyMustBeReferencedByTheSelectedKmfProfile(string kmfProfile, string key, bool valid)
        {
            // Two empty key records give key indexes 0 and 1, and the single KMF profile holds one
            // hardware reference to key 0.
            Codeplug codeplug = Load(Version,
                Set("EncryptionKeyList", "", ""),
                Set("SecureKMFProfile", Set("SecureHardwareEncryptionKeyReferencesList",
                    "<Field Name=\"SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194\" Type=\"Ref\" Set=\"EncryptionKeyList\">0</Field>")),
                Set("DataProfiles", $"<Field Name=\"DataProfNLSKMFProfSele_A36419\" Type=\"Ref\" Set=\"SecureKMFProfile\">{kmfProfile}</Field>"
                    + $"<Field Name=\"DataProfNLSKeySele_A36410\" Type=\"Ref\" Set=\"EncryptionKeyList\">{key}</Field>"));

            object error = valid ? null : (object)CPSErrorCodes.DP_SecureWan_KeyReferences_NotFound_ERROR;
            // The record-level kind Valid_Record is evaluated through the key field, and its code
            // is expected in that field's Errors.
            Expect(error, codeplug, "DataProfiles[0]/DataProfNLSKeySele_A36410", "Valid_Record");
        }

        /// <summary>
        /// Port 5000 passes, 49223 is refused as reserved for OTAP, and 7000 equals the LAN port of
        /// the single NATList record.
        /// </summary>
        [Theory]
        [InlineData(5000, null)]
        [InlineData(49223, CPSErrorCodes.ReservedPortFor_OTAP)]
        [InlineData(7000, CPSErrorCodes.WifiNATPort_And_TCPPort_Uniqueness)]
        public void WifiPortAvoidsReservedAndNatPorts(int port, CPSErrorCodes? error)
        {
            // The authentication and location-reporting ports are set to 4001 and 4100, apart from
            // every Wi-Fi port tried and from the NAT ports 7000 and 7001.
            Codeplug codeplug = Load(Version, RadioWide(), Set("DataWide", F("DataWideWIFIOTAPTCPPort_42627", "Integer", port)
                + F("DataConfDataWidePortConAuthenticationUDPPort_A37608", "Integer", 4001) + F("DataWideP25LocationReportingUDPPort_42413", "Integer", 4100)
                + Set("NATList", F("DataWideNATListLANPort_A8385", "Integer", 7000) + F("DataWideNATListWANPort_A9677", "Integer", 7001))));

            Expect(error, codeplug, "DataWide[0]/DataWideWIFIOTAPTCPPort_42627");
        }

        /// <summary>
        /// A port of 0 is refused on either NAT field with InvalidNATLANPort; 7001 on the WAN field
        /// is accepted.
        /// </summary>
        [Theory]
        [InlineData("DataWideNATListLANPort_A8385", 0, false)]
        [InlineData("DataWideNATListWANPort_A9677", 0, false)]
        [InlineData("DataWideNATListWANPort_A9677", 7001, true)]
        public void NatPortsMayNotBeZero(string name, int port, bool valid)
        {
            Codeplug codeplug = Load(Version, Set("DataWide", Set("NATList", F(name, "Integer", port))));

            Expect(valid ? null : (object)CPSErrorCodes.InvalidNATLANPort, codeplug, "DataWide[0]/NATList[0]/" + name);
        }

        /// <summary>
        /// Under WPA2 security, eight ASCII letters pass, three letters fail on length, and eight
        /// characters ending in the non-ASCII é fail on content.
        /// </summary>
        [Theory]
        [InlineData("abcdefgh", null)]
        [InlineData("abc", CPSErrorCodes.DataWideWiFiNetworkPasswordLengthIsNotValid)]
        [InlineData("abcdefgé", CPSErrorCodes.DataWideWiFiNetworkPasswordIsNotValid)]
        public void WifiPasswordFitsTheSecurityType(string password, CPSErrorCodes? error)
        {
            Codeplug codeplug = Load(Version, Set("DataWide", Set("ConfiguredNetworksList", F("DataWideWiFiNetworkSecurityType_42516", "List", "ID_WPA2WPA")
                + F("DataWideWiFiNetworkEncryptedNetworkPassword_42517", "String", password))));

            Expect(error, codeplug, "DataWide[0]/ConfiguredNetworksList[0]/DataWideWiFiNetworkEncryptedNetworkPassword_42517");
        }

        /// <summary>
        /// pass.word-1 is accepted; the two-character ab is refused with the security-type mismatch
        /// code.
        /// </summary>
        [Theory]
        [InlineData("pass.word-1", true)]
        [InlineData("ab", false)]
        public void ModemPasswordFollowsThePasswordValidator(string password, bool valid)
        {
            const string name = "DataWideEncryptedModemPassword_43363";
            Codeplug codeplug = Load(Version, Set("DataWide", Set("WirelessModemConfigurationList", F(name, "String", password))));

            Expect(valid ? null : (object)CPSErrorCodes.PasswordMismatchWithSelectedSecurityType, codeplug, "DataWide[0]/WirelessModemConfigurationList[0]/" + name);
        }

        /// <summary>The subnet "a.b.c" is compared as a.b.c.0: an address in a.b.c conflicts, one in a.b.0 does not.</summary>
        [Theory]
        [InlineData("200.1.2.5", false)]
        [InlineData("200.1.0.7", true)]
        public void InternalRadioSubnetMustNotHoldAnotherAddress(string dvrAddress, bool valid)
        {
            // Only the subnet and the DVR address are loaded. The code is expected on the subnet
            // field, not on the DVR address that falls inside it.
            Codeplug codeplug = Load(Version, Set("DataWide", F("DataWideGeneralInternalRadioSubnet_A42073", "String", "200.1.2")
                + F("DataWideGeneralDVRIPAddress_A41818", "String", dvrAddress)));

            object error = valid ? null : (object)CPSErrorCodes.INTERNAL_RADIO_SUBNET_IP_CONFLICTION;
            Expect(error, codeplug, "DataWide[0]/DataWideGeneralInternalRadioSubnet_A42073");
        }

        /// <summary>A trunking profile takes the DataWide assignment types, also when DataWide changes, and gives them back on leaving trunking.</summary>
        [Fact]
        public void TrunkingProfilesTakeTheDataWideAssignmentTypesAndGiveThemBackOnLeaving()
        {
            // Profile-side assignment types. Both start as ID_DYNAMIC while both DataWide types
            // are ID_STATIC, so reading ID_STATIC shows the values were taken from DataWide.
            string[] types = { "DataWideGeneralPeerIPAddressAssignmentType_A22263", "DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128" };
            Codeplug codeplug = Load(Version, Set("DataWide", F("DataWideWIFIEnable_42506", "Bool", false) + F("DataWideGeneralPeerIPAddressAssignmentType1_A22376", "List", "ID_STATIC")
                + F("DataWideGeneralBTDUNPeerIPAddressAssignmentType_A41124", "List", "ID_STATIC")),
                Set("DataProfiles", F("DataProfGeneralDataProfileType_A21320", "List", "ID_CONVENTIONAL")
                    + string.Concat(types.Select(t => $"<Field Name=\"{t}\" Type=\"List\" Default=\"ID_DYNAMIC\">ID_DYNAMIC</Field>"))));
            var type = (Field)codeplug.Find("DataProfiles[0]/DataProfGeneralDataProfileType_A21320");

            // Switching to trunking makes both profile fields read ID_STATIC.
            Host.SetValue(type, "ID_TRUNKING");
            Assert.All(types, t => Assert.Equal("ID_STATIC", ((Field)codeplug.Find("DataProfiles[0]/" + t)).Text));
            // A later DataWide change to the peer type is set only on the DataWide field, yet the
            // trunking profile's peer type follows it.
            Host.SetValue((Field)codeplug.Find("DataWide[0]/DataWideGeneralPeerIPAddressAssignmentType1_A22376"), "ID_DYNAMIC");
            Assert.Equal("ID_DYNAMIC", ((Field)codeplug.Find("DataProfiles[0]/" + types[0])).Text);
            // Back on conventional, both fields read ID_DYNAMIC again.
            Host.SetValue(type, "ID_CONVENTIONAL");
            Assert.All(types, t => Assert.Equal("ID_DYNAMIC", ((Field)codeplug.Find("DataProfiles[0]/" + t)).Text));

            // Without DataWide the change goes through and the assignment types stay.
            codeplug = Load(Version, Set("DataProfiles", F("DataProfGeneralDataProfileType_A21320", "List", "ID_CONVENTIONAL")
                + string.Concat(types.Select(t => F(t, "List", "ID_DYNAMIC")))));
            Assert.True(Host.SetValue((Field)codeplug.Find("DataProfiles[0]/DataProfGeneralDataProfileType_A21320"), "ID_TRUNKING"));
            Assert.All(types, t => Assert.Equal("ID_DYNAMIC", ((Field)codeplug.Find("DataProfiles[0]/" + t)).Text));
        }

        /// <summary>Group IDs are unique in their list, unless the field is tiered out.</summary>
        [Theory]
        [InlineData("", CPSErrorCodes.DataProfTrunkingGroupIdNotUnique)]
        [InlineData(" TieredOut=\"true\"", null)]
        public void ATieredOutGroupIdIsNotCheckedForDuplicates(string attributes, CPSErrorCodes? error)
        {
            // One field string serves both records, so TieredOut, when present, applies to both
            // copies of group ID 5.
            string groupId = $"<Field Name=\"DataProfilesTrunkingGroupID_ASTRO25DataGroupID_A36204\" Type=\"Integer\"{attributes}>5</Field>";
            Codeplug codeplug = Load(Version, Set("DataProfiles", Set("TrunkingGroupIDList", groupId, groupId)));

            Expect(error, codeplug, "DataProfiles[0]/TrunkingGroupIDList[0]/DataProfilesTrunkingGroupID_ASTRO25DataGroupID_A36204");
        }

        /// <summary>On CPR codeplugs the LTE flag is not editable; on others no rule locks it.</summary>
        [Theory]
        [InlineData("ASTRO,ASTRO25", null)]
        [InlineData("CPR", false)]
        public void OnlyCprLocksTheLteFlag(string product, bool? editable)
        {
            // Loaded at R20.00.00; only Product differs between rows.
            Codeplug codeplug = Load("R20.00.00", Set("DataProfiles", F("DataProfLTEEnabled_A42075", "Bool", false)));
            codeplug.Product = product;

            // The nullable expected value lets one assertion cover both the false result and the
            // null result.
            Assert.Equal(editable, Host.Evaluate(At(codeplug, "DataProfiles[0]/DataProfLTEEnabled_A42075"), "Editable"));
        }

        /// <summary>A backup PTT gateway port may not be a LAN or WAN port of the DataWide NAT list.</summary>
        [Theory]
        [InlineData(7001, CPSErrorCodes.NATListLANWANPortConflict)]
        [InlineData(7002, null)]
        public void ABackupPttPortAvoidsTheNatPorts(int port, CPSErrorCodes? error)
        {
            // Authentication, location and sensor ports (4001, 4100, 4200) are apart from the NAT
            // ports. Gateway 7001 is the NAT WAN port and is refused, while 7002 is in neither NAT
            // field.
            Codeplug codeplug = Load("R20.00.00", RadioWide(), Set("DataWide", F("DataConfDataWidePortConAuthenticationUDPPort_A37608", "Integer", 4001)
                + F("DataWideP25LocationReportingUDPPort_42413", "Integer", 4100) + F("SensorMeasurementReportingUDPPort_A43022", "Integer", 4200)
                + Set("NATList", F("DataWideNATListLANPort_A8385", "Integer", 7000) + F("DataWideNATListWANPort_A9677", "Integer", 7001))),
                Set("DataProfiles", F("DataProfLTEBackupPTTGatewayPort_A43618", "Integer", port) + F("DatProFeaturesDestinationPort_A20544", "Integer", 80)));

            Expect(error, codeplug, "DataProfiles[0]/DataProfLTEBackupPTTGatewayPort_A43618");
        }

        [Fact]
        public void SwitchingWifiOffClearsEveryModemNetworkPassword()
        {
            // Both modem records use this one field string: a non-empty password whose Default
            // attribute is empty.
            string modem = "<Field Name=\"DataWideEncryptedNetworkPassword_43361\" Type=\"String\" Default=\"\">secret123</Field>";
            Codeplug codeplug = Load(Version, Set("DataWide",
                F("DataWideWIFIEnable_42506", "Bool", true) + Set("WirelessModemConfigurationList", modem, modem)));

            // Wi-Fi goes from true to false through Host.SetValue, and the password change comes
            // only from that call.
            Host.SetValue((Field)codeplug.Find("DataWide[0]/DataWideWIFIEnable_42506"), "false");

            // Every StrField must end up empty; the two modem passwords are the only String-typed
            // fields in the loaded text.
            Assert.All(codeplug.AllNodes().OfType<StrField>(), f => Assert.Equal("", f.Value));
        }

        /// <summary>Below 12.00.00 a trunking profile without a prepended port list takes classic mode only.</summary>
        [Theory]
        [InlineData("ID_CLASSICAPCO25", null)]
        [InlineData("ID_CONTROLLEDCHANNELACCESS", CPSErrorCodes.ERR_DATAPROF_TRUNKING_ENHANCED_DATA_MODE_1)]
        public void ATrunkingProfileWithAPortListTakesClassicModeOnly(string mode, CPSErrorCodes? error)
        {
            // Loaded at R11.00.00 with one empty EnhancedDataPortList record, which the trunking
            // profile selects by index 0.
            Codeplug codeplug = Load("R11.00.00", Set("EnhancedDataPortList", ""), Set("DataProfiles", F("DataProfGeneralDataProfileType_A21320", "List", "ID_TRUNKING")
                + Ref("DatProFeaturesPortListSelection_A42011", "EnhancedDataPortList", 0) + Set("DACList", F("DataProfilesDACOperationalMode_A36199", "List", mode))));
            var field = At(codeplug, "DataProfiles[0]/DACList[0]/DataProfilesDACOperationalMode_A36199");

            // The mode is also passed as the candidate value to Valid_ItemValue; here it equals
            // the stored value.
            Assert.Equal(error == null, Host.Evaluate(field, "Valid_ItemValue", mode));
            Assert.Equal(error == null ? new object[0] : new object[] { error }, field.Errors);
        }

        /// <summary>An auto-generated air interface address is not checked.</summary>
        [Fact]
        public void AnAutoGeneratedAirInterfaceAddressIsNotChecked()
        {
            // With auto-generation on, even the malformed 12.0.0 passes with no codes, although
            // the shared-checks test refuses it when auto-generation is off.
            Expect(null, DataProfiles(F("DataProfGeneralAutoGenerateIPAddress_A19320", "Bool", true), F(Air, "String", "12.0.0")), "DataProfiles[0]/" + Air);
        }

        /// <summary>The sensor reporting port may not be a port of the enhanced data port list.</summary>
        [Fact]
        public void TheSensorPortAvoidsTheEnhancedDataPorts()
        {
            // Sensor port 4300 equals the only port number in the enhanced data port list. The
            // authentication and Wi-Fi ports use other values.
            Codeplug codeplug = Load("R20.00.00", RadioWide(), Set("DataWide", F("SensorMeasurementReportingUDPPort_A43022", "Integer", 4300)
                + F("DataConfDataWidePortConAuthenticationUDPPort_A37608", "Integer", 4001) + F("DataWideWIFIOTAPTCPPort_42627", "Integer", 5000)),
                Set("EnhancedDataPortList", Set("PortNumberList", F("DataWideEnhDataPortListPortNum_A42008", "Integer", 4300))));

            Expect(CPSErrorCodes.SENSOR_MEASUREMENT_REPORTING_UDP_PORT_DUPLICATED_WITH_DATAPROFILE, codeplug, "DataWide[0]/SensorMeasurementReportingUDPPort_A43022");
        }
    }
}
