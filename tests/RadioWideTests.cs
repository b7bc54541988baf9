/*
 * Checks constraint rules on radio identity, data-wide IP addresses, radio-wide Bluetooth and
 * password settings, transmit power tables and radio profile audio settings. Each test loads a
 * small codeplug through TestCodeplug.Load at R20.00.00 unless a case needs another version. It
 * finds the field by a "Set[index]/Field" path, evaluates one rule kind through Host, and compares
 * both the answer and the codes the field recorded. Most address cases rely on the DataWide
 * helper's fixed DVR address and data profile addresses, and on the serial link subscriber and
 * peer defaults from SerialLink. The AES call only produces the encrypted PIN form the rule
 * expects to read.
 */
using authAES;
using BL.Core.Host;
using Pritatro.Common.CustomException;
using Xunit;
using static ASTRO.RadioFeatures.Constraints.Tests.TestCodeplug;

namespace ASTRO.RadioFeatures.Constraints.Tests
{
    /// <summary>Radio identity (Radio/), radio-wide settings and Tx power tables (RadioWide/, TxPowerLevels_External.cs), radio profiles (RadioProfiles/).</summary>
    public class RadioWideTests
    {
        private const string Version = "R20.00.00";

        /// <summary>Evaluates the kind on the node at the path and checks the answer and the codes it sent.</summary>
        private static void Expect(object answer, Codeplug codeplug, string path, string kind, object argument = null, params object[] errors)
        {
            // The path names a set, a record index and a field, for example
            // "Radios[0]/RadInfoGeneralSerialNumber_A9122".
            Node node = codeplug.Find(path);
            Assert.Equal(answer, Host.Evaluate(node, kind, argument));
            // When no codes are passed, errors is an empty array, so the assertion also demands
            // that the rule recorded nothing.
            Assert.Equal(errors, node.Errors);
        }

        /// <summary>The code a refused value sends, none for an accepted one (null).</summary>
        private static object[] Codes(object error) => error == null ? new object[0] : new[] { error };

        /// <summary>A Radios record holding the fields, with a RadioWide record holding its own.</summary>
        private static Codeplug Identity(string radios, string radioWide = "")
        {
            // The RadioWide record is loaded even when empty, since the Radios rules may read
            // flags from it, as the enable tests do.
            return Load(Version, Set("RadioWide", radioWide), Set("Radios", radios));
        }

        /// <summary>A DataWide record with its fields and the DVR address 10.1.1.1, DVRS MSU operation on or off, and one data profile.</summary>
        private static Codeplug DataWide(string dataWide, bool msu = false, string profileSubscriber = "10.7.7.7", string version = Version)
        {
            return Load(version, Set("VirtualRadioOptions", F("RadioInfoLabToolGA00631DvrsMsuOperation_A41827", "Bool", msu)),
                Set("DataWide", dataWide + F("DataWideGeneralDVRIPAddress_A41818", "String", "10.1.1.1")),
                Set("DataProfiles", F("DataProfGeneralSubscriberAirInterfaceIPAddress_A9220", "String", profileSubscriber)
                    + F("DataProfGeneralMobileComputerIPAddress_A8523", "String", "10.4.4.4") + F("DataProfFeaturesAutomaticRegistrationServerAddress_A7524", "String", "10.8.8.8")));
        }

        [Theory]
        [InlineData("RadWideUserInformationandPasswordsRadioAlias_A8829", "RadWideUserInformationandPasswordsRadioAliasEnable_A8830")]
        [InlineData("RadWideUserInformationandUserLoginUnitID_41306", "RadWideUserInformationandUserLoginUnitIDEnable_41305")]
        public void AliasAndLoginIDAreApplicableByTheirEnableFlags(string field, string enable)
        {
            // Both flag values are checked inside one theory row so each field is seen applicable
            // and not applicable.
            foreach (bool enabled in new[] { true, false })
            {
                // The field's own value is "1"; only the enable flag in the RadioWide record
                // decides applicability.
                Expect(enabled, Identity(F(field, "String", "1"), F(enable, "Bool", enabled)), "Radios[0]/" + field, "Applicable");
            }
        }

        [Theory]
        [InlineData("12-3 4_5", true)]
        [InlineData("1a", false)]
        [InlineData("-12", false)]
        public void UserNameTakesDigitsDashesUnderscoresAndSpacesBetweenDigits(string name, bool valid)
        {
            const string field = "RadWideUserInformationandPasswordsSoftIDUsername_A9169";
            // "12-3 4_5" keeps dashes, underscores and spaces between digits and passes. "1a" has
            // a letter and "-12" starts with a dash, and each records this single code.
            object[] errors = valid ? new object[0] : new object[] { CPSErrorCodes.FieldMayNotContainDashesSpacesAndUnderscoreAndMoreThan64Characters };
            Expect(valid, Identity(F(field, "String", name)), "Radios[0]/" + field, "Valid", null, errors);
        }

        /// <summary>The stored PIN is encrypted; its text is checked after decryption.</summary>
        [Theory]
        [InlineData("1234", null)]
        [InlineData("12a4", CPSErrorCodes.UserPINNumericType)]
        [InlineData("123", CPSErrorCodes.UserPINLengthError)]
        public void PinIsFourToEightDigits(string pin, object error)
        {
            const string field = "RadWideUserInformationandPINPassword_41303";
            // The PIN is stored through AESEncryptWithDefKey, so the rule judges the decrypted
            // text. "12a4" fails as non-numeric and "123" as too short.
            Codeplug codeplug = Identity(F(field, "String", AESCryptography.AESEncryptWithDefKey(pin)));
            Expect(error == null, codeplug, "Radios[0]/" + field, "Valid", null, Codes(error));
        }

        [Theory]
        [InlineData("A1", CPSErrorCodes.MissingDigit)]
        [InlineData("1#2", CPSErrorCodes.DangerouseUnitID)]
        public void LoginUnitIDBeginsWithADigitAndHoldsNoOtherSigns(string id, object error)
        {
            const string field = "RadWideUserInformationandUserLoginUnitID_41306";
            // "A1" fails for not starting with a digit and "1#2" for holding a sign other than
            // digits; each records only its own code.
            Expect(false, Identity(F(field, "String", id)), "Radios[0]/" + field, "Valid", null, error);
        }

        [Theory]
        [InlineData("AB12345678", true)]
        [InlineData("ab12345678", false)]
        [InlineData("AB1234567", false)]
        public void SerialNumberIsTenCapitalsOrDigits(string serial, bool valid)
        {
            const string field = "RadInfoGeneralSerialNumber_A9122";
            // "ab12345678" fails for lower-case letters and "AB1234567" for having nine
            // characters, both with the same code.
            Expect(valid, Identity(F(field, "String", serial)), "Radios[0]/" + field, "Valid", null, valid ? new object[0] : new object[] { CPSErrorCodes.InvalidRadioSerialNumber });
        }

        private static string SerialLink(string subscriber = "10.1.1.5", string peer = "10.1.1.6") =>
            F("DataWideGeneralSubscriberIPAddress1_A9222", "String", subscriber) + F("DataWideGeneralPeerIPAddress1_A8524", "String", peer);

        /// <summary>Both the Radios rules hosted on the Bluetooth DUN subscriber address refuse an empty one.</summary>
        [Fact]
        public void EmptyBluetoothSubscriberAddressIsRefused()
        {
            const string field = "DataWideGeneralBTDUNSUIPAddress_A41120";
            // The peer is well formed and dynamically assigned, so only the empty subscriber can
            // trigger the codes.
            Codeplug codeplug = DataWide(F(field, "String", "") + F("DataWideGeneralBTDUNPeerIPAddress_A41123", "String", "10.1.2.7")
                + F("DataWideGeneralBTDUNPeerIPAddressAssignmentType_A41124", "List", "ID_DYNAMIC") + SerialLink());
            // Two rules on this field each refuse the empty value, and their codes are asserted in
            // this order.
            Expect(false, codeplug, "DataWide[0]/" + field, "Valid", null,
                CPSErrorCodes.FAILED_VALIDATION_BLUETOOTH_EMPTY_21008, CPSErrorCodes.DataWideBTDUNSUIPAddressShouldNotBeNullOrEmpty);
        }

        /// <summary>A dynamically assigned peer must share the subscriber's network; a subscriber outside the serial link subscriber's pool is refused by the internal rule.</summary>
        [Theory]
        [InlineData("10.1.1.9", "ID_DYNAMIC", "10.1.1.7", new object[0])]
        [InlineData("10.1.1.9", "ID_DYNAMIC", "11.1.1.7", new object[] { CPSErrorCodes.BLUETOOTH_SUBNET_INCORRECT_21002 })]
        [InlineData("10.1.1.9", "ID_STATIC", "11.1.1.7", new object[0])]
        [InlineData("10.1.1.x", "ID_DYNAMIC", "10.1.1.7", new object[] { CPSErrorCodes.FAILED_VALIDATION_BLUETOOTH_IPADDRESS_VALIDATION_21009, CPSErrorCodes.DataWideBTDUNSUIPAddressContent })]
        [InlineData("10.2.1.9", "ID_DYNAMIC", "10.2.1.7", new object[] { CPSErrorCodes.DataWideBTDUNSUIPAddressContent })]
        public void BluetoothSubscriberAddressAgainstPeerAndPool(string subscriber, string assignment, string peer, object[] errors)
        {
            const string field = "DataWideGeneralBTDUNSUIPAddress_A41120";
            Codeplug codeplug = DataWide(F(field, "String", subscriber) + F("DataWideGeneralBTDUNPeerIPAddress_A41123", "String", peer)
                + F("DataWideGeneralBTDUNPeerIPAddressAssignmentType_A41124", "List", assignment) + SerialLink());
            Expect(errors.Length == 0, codeplug, "DataWide[0]/" + field, "Valid", null, errors);
        }

        /// <summary>On a TaitNE codeplug, before 12.00.00 the peer is host 50 of the serial link peer's pool; from 12.00.00 any host of it.</summary>
        [Theory]
        [InlineData("R11.00.00", "10.1.1.50", null)]
        [InlineData("R11.00.00", "10.1.1.51", CPSErrorCodes.DataWideBTDUNPeerIPAddressContent)]
        [InlineData("R12.00.00", "10.1.1.51", null)]
        [InlineData("R12.00.00", "10.1.9.51", CPSErrorCodes.DataWideBTDUNPeerIPAddressContent)]
        [InlineData("R12.00.00", "10.1.1.9", CPSErrorCodes.DataWideBTDUNPeerIPAddressShouldNotBeSameAsBTDUNSUIPAddress)]
        public void BluetoothPeerAddressComesFromThePeerPool(string version, string peer, object error)
        {
            const string field = "DataWideGeneralBTDUNPeerIPAddress_A41123";
            Codeplug codeplug = DataWide(F(field, "String", peer) + F("DataWideGeneralBTDUNSUIPAddress_A41120", "String", "10.1.1.9") + SerialLink(), version: version);
            // Product is set after loading, and the pool rules under test apply to this product.
            codeplug.Product = "TaitNE";
            Expect(error == null, codeplug, "DataWide[0]/" + field, "Valid", null, Codes(error));
        }

        /// <summary>The serial link peer is well formed and shares the subscriber's network.</summary>
        [Theory]
        [InlineData("10.1.1.6", null)]
        [InlineData("11.1.1.6", CPSErrorCodes.PeerAndSubscriberMustBeSameSubNet)]
        [InlineData("", CPSErrorCodes.RadioIPAddressShouldNotBeNullOrEmpty)]
        [InlineData("10.1.1", CPSErrorCodes.RadioIPAddressShouldBeTheSameasSubscriberSoftwareIPAddress)]
        public void SerialLinkPeerSharesTheSubscriberNetwork(string peer, object error)
        {
            const string field = "DataWideGeneralPeerIPAddress1_A8524";
            // Only the peer varies; the subscriber stays at the default 10.1.1.5. A malformed
            // "10.1.1" records the same-as-subscriber code, and an empty peer records the
            // null-or-empty code.
            Codeplug codeplug = DataWide(SerialLink(peer: peer));
            Expect(error == null, codeplug, "DataWide[0]/" + field, "Valid", null, Codes(error));
        }

        /// <summary>Under DVRS MSU operation the serial link peer shares the DVR's network and every data profile subscriber shares the peer's.</summary>
        [Theory]
        [InlineData("10.1.1.6", "10.7.7.7", null)]
        [InlineData("11.1.1.6", "11.7.7.7", CPSErrorCodes.FAILED_VALIDATION_DVRPEER_DTEUNIGATEWAY_31902)]
        [InlineData("10.1.1.6", "12.7.7.7", CPSErrorCodes.FAILED_VALIDATION_DVRPEER_DTESUBSCRIPTION_31901)]
        public void DvrsPeerSharesTheDvrAndSubscriberNetworks(string peer, string profileSubscriber, object error)
        {
            const string field = "DataWideGeneralPeerIPAddress1_A8524";
            Codeplug codeplug = DataWide(SerialLink(peer.Replace(".6", ".5"), peer), true, profileSubscriber);
            Expect(error == null, codeplug, "DataWide[0]/" + field, "Valid", null, Codes(error));
        }

        /// <summary>Under DVRS MSU operation the serial link subscriber is none of the data profiles' addresses.</summary>
        [Theory]
        [InlineData("10.1.1.5", new object[0])]
        [InlineData("10.4.4.4", new object[] { CPSErrorCodes.FAILED_VALIDATION_DATAPROFFEATURE_SIP_400602 })]
        [InlineData("x", new object[] { CPSErrorCodes.FAILED_VALIDATION_20401, CPSErrorCodes.InvalidSubscriberIPAddress })]
        public void DvrsSubscriberIsNoDataProfileAddress(string subscriber, object[] errors)
        {
            const string field = "DataWideGeneralSubscriberIPAddress1_A9222";
            Codeplug codeplug = DataWide(SerialLink(subscriber), true);
            Expect(errors.Length == 0, codeplug, "DataWide[0]/" + field, "Valid", null, errors);
        }

        private static Codeplug RadioWideRecord(params string[] fields) => Load(Version, Set("RadioWide", string.Concat(fields)));

        [Theory]
        [InlineData(255, true)]
        [InlineData(10, false)]
        public void LongBluetoothDropTimerNeedsPermanentReconnect(int reconnect, bool valid)
        {
            // With a two-hour drop timer, reconnect 255 passes and 10 fails; the rule is evaluated
            // on the drop timer's item value.
            Codeplug codeplug = RadioWideRecord(F("RadWideBluetoothBluetoothDropTimer_A37038", "List", "ID_P_2HR"),
                F("RadWideBluetoothBluetoothReconnectTimer_A37037", "Integer", reconnect));
            Expect(valid, codeplug, "RadioWide[0]/RadWideBluetoothBluetoothDropTimer_A37038", "Valid_ItemValue", null,
                valid ? new object[0] : new object[] { CPSErrorCodes.RADWIDE_BLUETOOTH_DROPTIMEONEQUALTOPERMANENT });
        }

        [Theory]
        [InlineData("10.1.2.1", null)]
        [InlineData("10.1.2.5", CPSErrorCodes.RADWIDE_BT_PAN_ADDRESS_INVALID_ADDRESS25LSB_CODE)]
        [InlineData("0.1.2.1", CPSErrorCodes.RADWIDE_BT_PAN_ADDRESS_INVALID_ADDRESS25_CODE)]
        [InlineData("x", CPSErrorCodes.RADWIDE_BT_PAN_ADDRESS_INVALID_CODE)]
        public void BluetoothPanAddressIsANetworkBaseEndingInOne(string address, object error)
        {
            Codeplug codeplug = RadioWideRecord(F("RadWideBluetoothBluetoothPANNetworkAddress_41983", "String", "10.1.2.1"));
            Node field = codeplug.Find("RadioWide[0]/RadWideBluetoothBluetoothPANNetworkAddress_41983");

            Assert.Equal(error == null, Host.Evaluate(field, "PreCheck4SetValue", address));
            // This kind reports through Messages rather than Errors, so the codes are read from
            // each message's Value.
            Assert.Equal(Codes(error), field.Messages.ConvertAll(m => m.Value));
        }

        [Theory]
        [InlineData("secret", true, null)]
        [InlineData("short", true, CPSErrorCodes.RADWIDE_RADIO_PASSWORD_INVALID_CODE25)]
        [InlineData("sécrets", true, CPSErrorCodes.RADWIDE_RADIO_PASSWORD_INVALID_CODE25)]
        [InlineData("secret", false, CPSErrorCodes.RADWIDE_RADIO_PASSWORD_MIN_ERROR_CODE)]
        public void RadioPasswordIsSixToSixteenAsciiCharactersWithAPasswordEnabled(string password, bool readEnabled, object error)
        {
            // Only the read-password enable varies; the write and archive enables are off. With
            // read enabled, "short" (five characters) and "sécrets" (non-ASCII) record the same
            // code. With no password enabled, "secret" records the minimum code.
            Codeplug codeplug = RadioWideRecord(F("RadWideLabtoolRadioPassword_A8837", "String", password), F("RadWideLabtoolRadioReadPasswordEnable_A8869", "Bool", readEnabled),
                F("RadWideLabtoolRadioWritePasswordEnable_A8889", "Bool", false), F("RadWideLabtoolArchiveReadPasswordEnable_A7462", "Bool", false));
            Expect(error == null, codeplug, "RadioWide[0]/RadWideLabtoolRadioPassword_A8837", "Valid", null, Codes(error));
        }

        /// <summary>A global power configuration: the high level lies between the low and minimum levels and the maximum.</summary>
        [Theory]
        [InlineData(10, null)]
        [InlineData(60, CPSErrorCodes.Error117200103)]
        [InlineData(1.5, CPSErrorCodes.Error117200103)]
        public void NewBandHighPowerLiesBetweenLowAndMaximum(decimal high, object error)
        {
            // The Smartnet and Smartzone options are off and the configuration is global. With low
            // 2, minimum 1 and maximum 50, high 10 passes, and 60 (above maximum) and 1.5 (below
            // low) fail.
            Codeplug codeplug = Load(Version, Set("VirtualRadioOptions", F("RadInfoLabtoolH37G50Smartnet_A8184", "Bool", false) + F("RadInfoLabtoolH38G51Smartzone_A8185", "Bool", false)),
                Set("RadioWide", F("RadWideTransmitPowerLevelsTxPowerLevelConfigType_A41179", "List", "ID_GLOBAL")
                    + Set("TxPowerLevels", F("RadWideTransmitPowerLevelsTxPowerLevelHighW_A41854", "Decimal", high) + F("RadWideTransmitPowerLevelsTxPowerLevelLowW_A41855", "Decimal", 2)
                        + F("RadWideTransmitPowerLevelsTxPowerLevelMinimumW_A41858", "Decimal", 1) + F("RadWideTransmitPowerLevelsTxPowerLevelMaximumW_A41859", "Decimal", 50))));
            Expect(error == null, codeplug, "RadioWide[0]/TxPowerLevels[0]/RadWideTransmitPowerLevelsTxPowerLevelHighW_A41854", "Valid", null,
                Codes(error));
        }

        [Theory]
        [InlineData(2, true)]
        [InlineData(6, false)]
        [InlineData(0.5, false)]
        public void OldBandLowPowerLiesBetweenMinimumAndHigh(decimal low, bool valid)
        {
            // With high 5, maximum 5 and minimum 1 in the frequency-range table, low 2 passes. A
            // low of 6 exceeds high and a low of 0.5 is under minimum, and both record the same
            // code.
            Codeplug codeplug = Load(Version, Set("RadioWide", Set("TxPowerLevelsbyFrequencyRange", F("RadWideTransmitPowerLevelsTxPowerLevelLowW_A8153", "Decimal", low)
                + F("RadWideTransmitPowerLevelsTxPowerLevelHighW_A8152", "Decimal", 5) + F("RadWideTransmitPowerLevelsTxPowerLevelMaximumW_A20039", "Decimal", 5)
                + F("RadWideTransmitPowerLevelsTxPowerLevelMinimumW_A20038", "Decimal", 1))));
            Expect(valid, codeplug, "RadioWide[0]/TxPowerLevelsbyFrequencyRange[0]/RadWideTransmitPowerLevelsTxPowerLevelLowW_A8153", "Valid", null,
                valid ? new object[0] : new object[] { CPSErrorCodes.RADIO_WIDE_CMP_TX_POWER_LEVELS_2020 });
        }

        [Theory]
        [InlineData("TxPowerLevels", "RadWideTransmitPowerLevelsTxPowerLevelLowW_A41855")]
        [InlineData("TxPowerLevelsbyFrequencyRange", "RadWideTransmitPowerLevelsTxPowerLevelLowW_A8153")]
        public void PowerConverterRoundsToTwoPlaces(string set, string field)
        {
            Codeplug codeplug = Load(Version, Set("RadioWide", Set(set, F(field, "Decimal", 1))));
            // The converter is given 1.234 and must return 1.23 with no codes, in both tables.
            Expect(1.23m, codeplug, "RadioWide[0]/" + set + "[0]/" + field, "ValueConverterToSetValue", 1.234m);
        }

        /// <summary>The new band plan shows the new power table and hides the old one.</summary>
        [Theory]
        [InlineData("ID_NEW", true)]
        [InlineData("ID_OLD", false)]
        public void BandPlanSelectionPicksThePowerTable(string plan, bool newTable)
        {
            // Both tables are loaded as empty record sets so their Visible rules can be evaluated;
            // only the band plan selection changes.
            Codeplug codeplug = Load(Version, Set("RadioWide", F("RadWideTxPowerLevelsNewBandPlan78MHzBandSelection_A41851", "List", plan)
                + Set("TxPowerLevels", "") + Set("TxPowerLevelsbyFrequencyRange", "")));
            Expect(newTable, codeplug, "RadioWide[0]/TxPowerLevels", "Visible");
            Expect(!newTable, codeplug, "RadioWide[0]/TxPowerLevelsbyFrequencyRange", "Visible");
        }

        [Theory]
        [InlineData(5, true)]
        [InlineData(6, false)]
        public void MaximumAlertToneVolumeIsNotBelowTheMinimum(int minimum, bool valid)
        {
            // Minimum 5 against maximum 5 passes and 6 fails; the rule sits on the maximum field.
            Codeplug codeplug = Load(Version, Set("RadioProfiles", F("RadProfAlertTonesMinimumAlertToneVolume_A8521", "Integer", minimum)
                + F("RadProfAudioSettingsMaximumAlertToneVolume_A21368", "Integer", 5)));
            Expect(valid, codeplug, "RadioProfiles[0]/RadProfAudioSettingsMaximumAlertToneVolume_A21368", "Valid", null,
                valid ? new object[0] : new object[] { CPSErrorCodes.MINALERTTONEVOL_GREATER_MAXALERTTONEVOL });
        }

        /// <summary>An analog AGC is refused while the radio-wide balance is in use or the profile's own balance is on.</summary>
        [Theory]
        [InlineData("ID_PERPROFILE", false, true)]
        [InlineData("ID_RADIOWIDE", false, false)]
        [InlineData("ID_PERPROFILE", true, false)]
        public void AnalogAgcExcludesTheDigitalAnalogBalance(string balanceSource, bool profileBalance, bool valid)
        {
            // The analog AGC is on in every case. It passes only with per-profile balance and the
            // profile's own balance off; radio-wide balance, or the profile balance on, records
            // the in-use code.
            Codeplug codeplug = Load(Version, Set("RadioWide", F("RadWideLabtoolDigitalAnalogBalance_A7851", "List", balanceSource)),
                Set("RadioProfiles", F("RadProfAudioSettingsAnalogAGC1_A7440", "Bool", true) + F("RadioProfileAudioSettingsTxDigitalAnalogBalance_A37715", "Bool", profileBalance)));
            Expect(valid, codeplug, "RadioProfiles[0]/RadProfAudioSettingsAnalogAGC1_A7440", "Valid", null,
                valid ? new object[0] : new object[] { CPSErrorCodes.VIRTUAL_RADIO_PROFILE_DIG_ANA_BAL_PROFILE_IN_USE });
        }

        /// <summary>
        /// The radio total is written as raw XML to carry a Default of 12 beside its value 3, which
        /// the SetValue test relies on. The audio configuration level is Enhanced in every profile
        /// built here.
        /// </summary>
        private static Codeplug Profile(string radioGroup, string accessoryGroup) => Load(Version,
            Set("RadioWide", F("RadWideAudioConfigurationLevel_42740", "List", "ID_ENHANCED")), Set("RadioProfiles",
            F("GainSensitivityGroupSettingRadio_42608", "List", radioGroup) + F("GainSensitivityGroupSettingAccessory_42610", "List", accessoryGroup)
            + "<Field Name=\"RadProfAudioSettingsTotal_A9394\" Type=\"Integer\" Default=\"12\">3</Field>" + F("AGCGainControlTotalAccessory_42645", "Integer", 4)));

        /// <summary>A GroupSetting leaving Custom brings its radio field to its default, and the accessory field (its GroupSetting not Custom) follows the radio field.</summary>
        [Fact]
        public void ChangingAGroupSettingAppliesItsValues()
        {
            Codeplug codeplug = Profile("ID_CUSTOM", "ID_STANDARD");

            // Going through Host.SetValue runs the dependent updates that a direct field write
            // would not.
            Host.SetValue((Field)codeplug.Find("RadioProfiles[0]/GainSensitivityGroupSettingRadio_42608"), "ID_STANDARD");

            // The radio total drops its 3 for its default 12.
            Assert.Equal("12", ((Field)codeplug.Find("RadioProfiles[0]/RadProfAudioSettingsTotal_A9394")).Text);
            // The accessory total was 4; with its GroupSetting on Standard it copies the radio
            // total, so it also reads "12".
            Assert.Equal("12", ((Field)codeplug.Find("RadioProfiles[0]/AGCGainControlTotalAccessory_42645")).Text);
        }

        /// <summary>A governed field must hold what its GroupSetting defines; under Custom anything goes.</summary>
        [Theory]
        [InlineData("ID_STANDARD", "ID_CUSTOM", "RadProfAudioSettingsTotal_A9394", false)]
        [InlineData("ID_CUSTOM", "ID_STANDARD", "AGCGainControlTotalAccessory_42645", false)]
        [InlineData("ID_CUSTOM", "ID_CUSTOM", "AGCGainControlTotalAccessory_42645", true)]
        public void GovernedFieldMustMatchItsGroupSetting(string radioGroup, string accessoryGroup, string field, bool valid)
        {
            Codeplug codeplug = Profile(radioGroup, accessoryGroup);
            Node node = codeplug.Find("RadioProfiles[0]/" + field);

            Assert.Equal(valid, Host.Evaluate(node, "Valid"));
            Assert.Equal(valid ? new object[0] : new object[] { CPSErrorCodes.GROUPSETTING_RADIO_ACCESSORY_NOT_MATCH }, node.Errors);
        }
    }
}
