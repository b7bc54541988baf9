/*
 * Checks emergency and secure-operation rules. Local helpers build small codeplugs from field
 * strings, all loaded at one release, and Host evaluates one rule kind on one field. Each test
 * asserts the boolean result and the exact error list inline. EmergencyWide, Profiles, SecureWide,
 * Keys and Key build the common sets, with parameters for the value under test. Some tests first
 * run the passive setters, or the active setter and then the passive ones, and read back the
 * values those setters wrote.
 */
using System.Linq;
using AstroError;
using BL.Core.Host;
using Pritatro.Common.CustomException;
using Xunit;
using static ASTRO.RadioFeatures.Constraints.Tests.TestCodeplug;

namespace ASTRO.RadioFeatures.Constraints.Tests
{
    /// <summary>
    /// There is no shared Expect helper here; each test repeats the result and error-list
    /// assertions itself.
    /// </summary>
    public class EmergencySecureTests
    {
        /// <summary>
        /// Every codeplug in this class is loaded at this release.
        /// </summary>
        private const string Version = "R20.00.00";



        /// <summary>
        /// Emergency-wide record with the silent alarm and the man-down trigger as parameters.
        /// Man-down granularity and impact-detection config are per emergency profile, and
        /// TriggedByManDown is loaded false.
        /// </summary>
        private static string EmergencyWide(bool silentAlarm = false, string manDown = "ID_DISABLED") =>
            Set("EmergencyWide", F("EmerWideGeneralSilentAlarm_A9130", "Bool", silentAlarm) + F("EmerWideManDownTrigger_A40001", "List", manDown)
                + F("ManDownConfigurabilityGranularityLevel_42057", "List", "ID_PEREMERGENCYPROFILE") + F("TriggedByManDown_42135", "Bool", false)
                + F("EmerWideImpactDetectionConfigLevel_A43384", "List", "ID_PEREMERGENCYPROFILE"));

        /// <summary>One emergency profile per flag, impact detection set as given, each with one tone entry.</summary>
        private static string Profiles(string set, string impactField, string toneList, params bool[] impact) =>
            Set(set, impact.Select(on => F(impactField, "Bool", on) + Set(toneList, F("EmergencyToneTrigger_42107", "List", "ID_IMPACT"))).ToArray());

        /// <summary>
        /// Secure-wide record with ADP off, AES and both OTAR flags from the parameters, and KVL
        /// keyloading. Children are appended inside the record, so key lists and KMF profiles sit
        /// under SecureWide[0] in the paths.
        /// </summary>
        private static string SecureWide(string operation, bool aes = false, bool otar = false, params string[] children) =>
            Set("SecureWide", F("SecWideGeneralSecureOperation_A9067", "List", operation) + F("SecureWideADPAlgorithmEnable_43200", "Bool", false)
                + F("SecureWideAESAlgorithmEnable_43201", "Bool", aes) + F("SecureWideKeyloadingSource_43204", "List", "ID_KVL")
                + F("SecWideGeneralOTAREnable_A7966", "Bool", otar) + F("SecWideASTROOTARASTROOTAREnable_A7496", "Bool", otar) + string.Concat(children));

        /// <summary>
        /// One EncryptionKeyList record per argument, in order.
        /// </summary>
        private static string Keys(params string[] records) => Set("EncryptionKeyList", records);

        /// <summary>
        /// One key record: CKR and indexed flag as given, both slots 0, and ten-character key data
        /// by default.
        /// </summary>
        private static string Key(int ckr, bool indexed = false, string data = "00000001AB") =>
            F("SecWideMultikeyListCKR_A7665", "Integer", ckr) + F("SecWideMultikeyListIndexed_A8282", "Bool", indexed)
            + F("SecWideMultikeyListSlotA_A9155", "Integer", 0) + F("SecWideMultikeyListSlotB_A9158", "Integer", 0)
            + F("SecWideMultikeyListSelectableADPKeyData_A9106", "String", data);

        /// <summary>
        /// Hot-mic auto-transmit is accepted under alarm-and-call and refused under alarm-only.
        /// </summary>
        [Theory]
        [InlineData("ID_ALARMANDCALL", true)]
        [InlineData("ID_ALARMONLY", false)]
        public void HotMicEmergencyNeedsAnAlarmAndCallProfile(string type, bool valid)
        {
            Codeplug codeplug = Load(Version, Set("ConventionalEmergencyProfiles", F("CnvEmerProfGeneralEmergencyType_A7960", "List", type)
                + F("ConEmerProEmergencyAutoTransmitMode_A22532", "List", "ID_HOTMICEMERGENCY")));
            Field mode = At(codeplug, "ConventionalEmergencyProfiles[0]/ConEmerProEmergencyAutoTransmitMode_A22532");

            Assert.Equal(valid, Host.Evaluate(mode, "Valid_ItemValue"));
            Assert.Equal(valid ? new object[0] : new object[] { CPSErrorCodes.CNVEMER_IMPLICIT_INVALIDINPUT2 }, mode.Errors);
        }

        /// <summary>
        /// A call-only trunking emergency is refused while the silent alarm is on and accepted
        /// while it is off.
        /// </summary>
        [Theory]
        [InlineData(true, false)]
        [InlineData(false, true)]
        public void CallOnlyEmergencyConflictsWithTheSilentAlarm(bool silentAlarm, bool valid)
        {
            Codeplug codeplug = Load(Version, EmergencyWide(silentAlarm), Set("TrunkingEmergencyProfiles", F("TrkEmerProfGeneralEmergencyOperation_A7926", "List", "ID_CALLONLY")));
            Field operation = At(codeplug, "TrunkingEmergencyProfiles[0]/TrkEmerProfGeneralEmergencyOperation_A7926");

            Assert.Equal(valid, Host.Evaluate(operation, "Valid_ItemValue"));
            Assert.Equal(valid ? new object[0] : new object[] { CPSErrorCodes.RF_NODE_INVALID_ITEM_SELECTED_CONFLICT_WITH_SILENT_ALARM }, operation.Errors);
        }

        /// <summary>
        /// Conventional period 4 and trunking period 1 are refused, each with its own code;
        /// conventional period 0 passes. The error is typed object so null and either code fit one
        /// parameter.
        /// </summary>
        [Theory]
        [InlineData("ConventionalEmergencyToneList", "EmerTonePeriodSec_42048", 4, CPSErrorCodes.CNV_USER_ALERTTONE_IN)]
        [InlineData("ConventionalEmergencyToneList", "EmerTonePeriodSec_42048", 0, null)]
        [InlineData("TrunkingEmergencyToneList", "TrkEmerTonePeriodSec_42110", 1, CPSErrorCodes.ERR_TRKEMERTONE_TONEPERIOD_INVALID)]
        public void ATonePeriodOfOneToFourSecondsIsRefused(string toneList, string name, int period, object error)
        {
            // Only the tone list is loaded, with one record holding the period.
            Field field = At(Load(Version, Set(toneList, F(name, "Integer", period))), toneList + "[0]/" + name);

            Assert.Equal(error == null, Host.Evaluate(field, "Valid"));
            Assert.Equal(error == null ? new object[0] : new[] { error }, field.Errors);
        }

        /// <summary>The passive setter turns TriggedByManDown on for per-profile man down; the tone trigger follows.</summary>
        [Theory]
        [InlineData("ID_DISABLED", false)]
        [InlineData("ID_ENABLED", true)]
        public void TheToneTriggerFollowsTheManDownTrigger(string manDown, bool applicable)
        {
            // The man-down trigger alone differs between rows: ID_ENABLED makes the tone trigger
            // applicable, ID_DISABLED does not.
            Codeplug codeplug = Load(Version, EmergencyWide(manDown: manDown),
                Profiles("ConventionalEmergencyProfiles", "CnvEmerProfImpactDetectionEn_A43391", "ConventionalEmergencyToneList", false));
            // TriggedByManDown is loaded false, so the true read below comes from the passive
            // setters; it is expected in both rows.
            Host.RunPassiveValueSetters(codeplug);

            Assert.Equal("true", At(codeplug, "EmergencyWide[0]/TriggedByManDown_42135").Text);
            Assert.Equal(applicable, Host.Evaluate(At(codeplug, "ConventionalEmergencyProfiles[0]/ConventionalEmergencyToneList[0]/EmergencyToneTrigger_42107"), "Applicable"));
        }

        /// <summary>Impact detection is read from the profile that owns the tone entry, not from the first profile.</summary>
        [Theory]
        [InlineData("ConventionalEmergencyProfiles", "CnvEmerProfImpactDetectionEn_A43391", "ConventionalEmergencyToneList")]
        [InlineData("TrunkingEmergencyProfiles", "TrkEmerProfImpactDetectionEn_A43392", "TrunkingEmergencyToneList")]
        public void TheToneTriggerFollowsItsOwnProfilesImpactDetection(string profiles, string impactField, string toneList)
        {
            // Profile 0 has impact detection off and profile 1 has it on, each with one tone
            // entry.
            Codeplug codeplug = Load(Version, EmergencyWide(), Profiles(profiles, impactField, toneList, false, true));

            Assert.Equal(false, Host.Evaluate(At(codeplug, profiles + "[0]/" + toneList + "[0]/EmergencyToneTrigger_42107"), "Applicable"));
            Assert.Equal(true, Host.Evaluate(At(codeplug, profiles + "[1]/" + toneList + "[0]/EmergencyToneTrigger_42107"), "Applicable"));
        }

        /// <summary>On the impact-detection route too, the legacy tone leaves minimum volume and tone period inapplicable.</summary>
        [Theory]
        [InlineData("ID_LEGACYEMERGENCYTONE", false)]
        [InlineData("ID_TONE1", true)]
        public void TheLegacyToneHidesVolumeAndPeriodUnderImpactDetection(string tone, bool applicable)
        {
            // A single trunking profile with impact detection on and one tone entry with minimum
            // volume 3; only the tone differs between rows.
            Codeplug codeplug = Load(Version, EmergencyWide(), Set("TrunkingEmergencyProfiles", F("TrkEmerProfImpactDetectionEn_A43392", "Bool", true)
                + Set("TrunkingEmergencyToneList", F("TrkEmerTone_42108", "List", tone) + F("TrkEmerToneMinimumVolume_42109", "Integer", 3))));

            Assert.Equal(applicable, Host.Evaluate(At(codeplug, "TrunkingEmergencyProfiles[0]/TrunkingEmergencyToneList[0]/TrkEmerToneMinimumVolume_42109"), "Applicable"));
        }

        /// <summary>
        /// With software operation and ADP off, turning AES off is refused and turning it on is
        /// accepted. The code is reported on the ADP field.
        /// </summary>
        [Theory]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void SoftwareSecureOperationNeedsAnAlgorithm(bool aes, bool valid)
        {
            Field adp = At(Load(Version, SecureWide("ID_SOFTWARE", aes)), "SecureWide[0]/SecureWideADPAlgorithmEnable_43200");

            Assert.Equal(valid, Host.Evaluate(adp, "Valid"));
            // Boxed enums of different types never compare equal, so the SecureWide_Error value is
            // cast to CPSErrorCodes to match the element Errors holds.
            Assert.Equal(valid ? new object[0] : new object[] { (CPSErrorCodes)SecureWide_Error.ConSecureAlgorithmsValid }, adp.Errors);
        }

        /// <summary>Under tactical inhibit, software secure operation is accepted only with AES.</summary>
        [Theory]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void TacticalInhibitAllowsSoftwareSecureOperationOnlyWithAes(bool aes, bool valid)
        {
            // Tactical inhibit is on in RadioWide, and the stored operation is hardware.
            Codeplug codeplug = Load(Version, Set("VirtualRadioModel", F("RadInfoLabtoolProductModelIdentifier_A37178", "Integer", 6) + F("RadInfoGeneralModelNumber_A8539", "String", "M25URS9PW1AN")),
                Set("RadioWide", F("RadWideUserInformationAndPasswordsTacticalInhibitEnable_A34405", "Bool", true)), SecureWide("ID_HARDWARE", aes));
            Field operation = At(codeplug, "SecureWide[0]/SecWideGeneralSecureOperation_A9067");

            // ID_SOFTWARE is given only as the candidate value; the field itself keeps
            // ID_HARDWARE.
            Assert.Equal(valid, Host.Evaluate(operation, "Valid_ItemValue", "ID_SOFTWARE"));
            Assert.Equal(valid ? new object[0] : new object[] { SecWideErrors.ErrorSecureOperationMustBeSetToEitherDisabledHardwareOrSaesWhenTacticalInhibitIsEnabled }, operation.Errors);
        }

        /// <summary>On a portable-only radio the option needs a secure switch position; on others it applies.</summary>
        [Theory]
        [InlineData("H52UCD9PW5AN", false)]
        [InlineData("M25URS9PW1AN", true)]
        public void IgnoringTheSecureSwitchAppliesToPortablesOnlyWithASecureSwitch(string model, bool applicable)
        {
            // Both switch tables are loaded empty, and the model number is the only difference
            // between rows.
            Codeplug codeplug = Load(Version, Set("VirtualRadioModel", F("RadInfoGeneralModelNumber_A8539", "String", model)),
                Set("PortableControl", Set("PortableConventionalSwitchTable") + Set("PortableTrunkingSwitchTable")),
                SecureWide("ID_HARDWARE", children: F("SecWideFeaturesIgnoreSecureClearSwitchWhenStrapped_A8238", "Bool", false)));

            Assert.Equal(applicable, Host.Evaluate(At(codeplug, "SecureWide[0]/SecWideFeaturesIgnoreSecureClearSwitchWhenStrapped_A8238"), "Applicable"));
        }

        /// <summary>Enhanced key erase conflicts with OTAR only while OTAR applies (software with AES).</summary>
        [Theory]
        [InlineData(true, false)]
        [InlineData(false, true)]
        public void EnhancedKeyEraseConflictsWithApplicableOtar(bool aes, bool valid)
        {
            // Software operation, both OTAR flags on and enhanced key erase on; AES alone differs
            // between rows, with AES on refused.
            Codeplug codeplug = Load(Version, SecureWide("ID_SOFTWARE", aes, true, F("SecWideGeneralEnhancedADPRadioInhibit_A41461", "Bool", true)));
            Field erase = At(codeplug, "SecureWide[0]/SecWideGeneralEnhancedADPRadioInhibit_A41461");

            Assert.Equal(valid, Host.Evaluate(erase, "Valid"));
            Assert.Equal(valid ? new object[0] : new object[] { (CPSErrorCodes)SecureConfigurationSecureWide_Error.ConIsEnhancedKeyEraseOnRadioInhibitValid }, erase.Errors);
        }

        [Theory]
        [InlineData("00000001AB", true)]
        [InlineData("XYZ", false)]
        public void AdpKeyDataMustBeHex(string data, bool valid)
        {
            // XYZ is refused as invalid key data, and the default-shaped 00000001AB is accepted.
            Field field = At(Load(Version, SecureWide("ID_SOFTWARE", children: Keys(Key(1, data: data)))), "SecureWide[0]/EncryptionKeyList[0]/SecWideMultikeyListSelectableADPKeyData_A9106");

            Assert.Equal(valid, Host.Evaluate(field, "Valid"));
            Assert.Equal(valid ? new object[0] : new object[] { CPSErrorCodes.ERR_INVALID_KEYSTREAM_DATA }, field.Errors);
        }

        /// <summary>Short key data is padded to ten characters; longer data is kept as it is.</summary>
        [Theory]
        [InlineData("1A", "000000001A")]
        [InlineData("***", "**********")]
        [InlineData("0123456789AB", "0123456789AB")]
        public void AdpKeyDataIsPaddedToTenCharacters(string value, string converted)
        {
            // The stored key data plays no part: ValueConverterToSetValue converts the passed
            // value. 1A gains eight leading zeros, *** becomes ten asterisks rather than being
            // zero-filled, and twelve characters are kept unchanged.
            Field field = At(Load(Version, SecureWide("ID_SOFTWARE", children: Keys(Key(1)))), "SecureWide[0]/EncryptionKeyList[0]/SecWideMultikeyListSelectableADPKeyData_A9106");

            Assert.Equal(converted, Host.Evaluate(field, "ValueConverterToSetValue", value));
        }

        [Theory]
        [InlineData(1, true, null)]
        [InlineData(0, false, CPSErrorCodes.ERR_INVALID_DATA)]
        [InlineData(2, false, null)]
        public void AKeyCkrMustBeNonZeroAndUnique(int ckr, bool valid, object error)
        {
            // The first record is checked against a second record whose CKR is 2. CKR 1 passes, 0
            // is refused with ERR_INVALID_DATA, and a duplicate 2 is refused with no code on the
            // field.
            Field field = At(Load(Version, SecureWide("ID_HARDWARE", children: Keys(Key(ckr), Key(2)))), "SecureWide[0]/EncryptionKeyList[0]/SecWideMultikeyListCKR_A7665");

            Assert.Equal(valid, Host.Evaluate(field, "Valid"));
            Assert.Equal(error == null ? new object[0] : new[] { error }, field.Errors);
        }

        /// <summary>Indexed keys take two slots and two bits of the PID map: flags on, off, on give 0/1, 2/2, 3/4 and 0b11011.</summary>
        [Fact]
        public void IndexedKeysTakeTwoSlots()
        {
            // Three keys with indexed flags on, off, on, and the PID mapping loaded as 0.
            Codeplug codeplug = Load(Version, SecureWide("ID_HARDWARE", children: F("SecWideLabtoolPIDIndexMapping_A8279", "Integer", 0) + Keys(Key(1, true), Key(2), Key(3, true))));
            // The test runs the key list's active setter and then the passive setters; the slots
            // and mapping are read after both.
            Host.Evaluate(codeplug.FindSet("EncryptionKeyList"), "ActiveValueSetter");
            Host.RunPassiveValueSetters(codeplug);

            // Slots are handed out in record order: indexed key 0 takes 0 and 1, plain key 1 takes
            // 2 for both slots, and indexed key 2 takes 3 and 4.
            Assert.Equal("0 2 3", string.Join(" ", Enumerable.Range(0, 3).Select(i => At(codeplug, $"SecureWide[0]/EncryptionKeyList[{i}]/SecWideMultikeyListSlotA_A9155").Text)));
            Assert.Equal("1 2 4", string.Join(" ", Enumerable.Range(0, 3).Select(i => At(codeplug, $"SecureWide[0]/EncryptionKeyList[{i}]/SecWideMultikeyListSlotB_A9158").Text)));
            // 27 is the decimal form of the 0b11011 map.
            Assert.Equal("27", At(codeplug, "SecureWide[0]/SecWideLabtoolPIDIndexMapping_A8279").Text);
        }

        [Theory]
        [InlineData(1, true)]
        [InlineData(0, false)]
        public void AHardwareKeyMayBeReferencedOnce(int secondReference, bool valid)
        {
            const string reference = "SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194";
            // The first reference points to key 0, and the second points to key 1 or again to key
            // 0; repeating key 0 refuses the first reference.
            string references = Set("SecureHardwareEncryptionKeyReferencesList", Ref(reference, "EncryptionKeyList", 0), Ref(reference, "EncryptionKeyList", secondReference));
            Codeplug codeplug = Load(Version, SecureWide("ID_HARDWARE", otar: true, children: Keys(Key(1), Key(2)) + Set("SecureKMFProfile", references)));
            Field field = At(codeplug, "SecureWide[0]/SecureKMFProfile[0]/SecureHardwareEncryptionKeyReferencesList[0]/" + reference);

            Assert.Equal(valid, Host.Evaluate(field, "Valid_Record"));
            Assert.Equal(valid ? new object[0] : new object[] { CPSErrorCodes.ERR_INVALID_HW_KEYS }, field.Errors);
        }

        [Theory]
        [InlineData("10.1.2.3", true)]
        [InlineData("224.0.0.1", false)]
        [InlineData("192.168.1.0", false)]
        public void AKmfIpMustBeOfClassAToC(string ip, bool valid)
        {
            Codeplug codeplug = Load(Version, Set("RadioWide", F("RadWideFeaturesZoneCloneEnable_43130", "Bool", false)),
                SecureWide("ID_HARDWARE", children: Set("SecureKMFProfile", F("SecKmfProfDataTransportKMFIPAddress_A8375", "String", ip))));
            Field field = At(codeplug, "SecureWide[0]/SecureKMFProfile[0]/SecKmfProfDataTransportKMFIPAddress_A8375");

            Assert.Equal(valid, Host.Evaluate(field, "Valid"));
            Assert.Equal(valid ? new object[0] : new object[] { CPSErrorCodes.SecKmfProfDataTransportKMFIPAddress_A8375Validity }, field.Errors);
        }

        /// <summary>Software with AES and both OTARs allows one KMF profile, anything else five.</summary>
        [Theory]
        [InlineData("ID_SOFTWARE", 1)]
        [InlineData("ID_HARDWARE", 5)]
        public void TheKmfProfileCountFollowsTheSecureOperation(string operation, int maxNum)
        {
            // AES and both OTAR flags are on in both rows, so only the secure operation decides
            // the count.
            Codeplug codeplug = Load(Version, SecureWide(operation, true, true, Set("SecureKMFProfile")));

            // MaxNum is evaluated on the SecureKMFProfile set found by name, not on a field.
            Assert.Equal(maxNum, Host.Evaluate(codeplug.FindSet("SecureKMFProfile"), "MaxNum"));
        }

        /// <summary>Emergency call indications may be suppressed only with the silent alarm on, a beacon interval and no fireground sidetone.</summary>
        [Theory]
        [InlineData(5, true)]
        [InlineData(0, false)]
        public void SuppressedEmergencyIndicationsNeedABeaconInterval(int beaconSeconds, bool valid)
        {
            // Suppression and the silent alarm are on and fireground sidetone is off, so the
            // beacon interval alone separates the rows: 5 seconds passes and 0 is refused.
            Codeplug codeplug = Load(Version, Set("EmergencyWide", F("EmerWideGeneralSuppressEmergencyCall_A42142", "Bool", true) + F("EmerWideGeneralSilentAlarm_A9130", "Bool", true)),
                Set("RadioWide", F("RadWideTPSAudibleEmergencyBeaconsec_A7502", "Integer", beaconSeconds) + F("RadWideTPSFiregroundEmergencyCallDekeySidetone_A7936", "Bool", false)));
            Field field = At(codeplug, "EmergencyWide[0]/EmerWideGeneralSuppressEmergencyCall_A42142");

            Assert.Equal(valid, Host.Evaluate(field, "Valid"));
            Assert.Equal(valid ? new object[0] : new object[] { CPSErrorCodes.DISABLE_EMERGENCY_CALL_INDICATIONS_VALID }, field.Errors);
        }
    }
}
