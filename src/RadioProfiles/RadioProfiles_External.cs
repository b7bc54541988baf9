/*
 * Validation, applicability, editability and value-setting hooks for radio-profile audio and alert
 * fields, written as static methods that each serve the field names listed in their attributes.
 * Most hooks read the first record of the top-level RadioWide set, mainly the audio configuration
 * level (Basic or Enhanced) and the digital/analog balance source list. They combine those values
 * with sibling fields of the same profile record. A failing validator calls SendInvalidError with
 * a specific error code before it returns false. The wind-noise hooks share a private reader for a
 * VirtualRadioOptions disable flag. The record value setters register change notifiers from a
 * mapping table before applying any group-setting value.
 */
using System;
using System.Data;
using Pritatro.Common.CustomException;
using BL.Core.Interface;
using BL.Core.Entity;
using ASTRO.RadioFeatures.Consts;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace ASTRO.RadioFeatures.Constraints.RadioProfiles
{
    /// <summary>
    /// The class holds no fields, so every hook works only from the node it receives and the record
    /// sets it looks up; calls can come in any order without shared state to keep in step.
    /// </summary>
    [ConstraintSettingClassAttribute("RadioProfiles", ConstraintLevel.VirtualRadioLevel)]
    public static class RadioProfiles_External
    {
        /// <summary>
        /// The plain and 1-suffixed alert-tone volume offset and minimum-volume fields are
        /// applicable only while the RadioWide alert-tones boolean is true; a missing RadioWide set
        /// makes them not applicable.
        /// </summary>
        [HostNodeAttribute("Applicable", "RadProfAlertTonesAlertToneVolumeOffsetdB_A7427")]
        [HostNodeAttribute("Applicable", "RadProfAlertTonesMinimumAlertToneVolume_A8521")]
        [HostNodeAttribute("Applicable", "RadProfAlertTonesAlertToneVolumeOffsetdB_A74271")]
        [HostNodeAttribute("Applicable", "RadProfAlertTonesMinimumAlertToneVolume_A85211")]
        [ReferSetAttribute("RadioWide")]
        public static bool ConAlertToneInhIsEnabled(INode self)
        {
            IRecSet radioWideRecSet = self.GetRecSetOfTopLevel("RadioWide");
            if (radioWideRecSet == null) return false;
            // Only the first RadioWide record is read, and the field value is cast straight to
            // bool, so the result simply mirrors that flag.
            return (bool)((IBoolField)radioWideRecSet[0].GetField("RadProfAlertTonesAlertTones_A7428")).Value;
        }

        /// <summary>
        /// Enables Audio Setting "Txchannel for TX Digital/Analog Balance" 
        /// when AudioSettingsSourceForBackgroundHardAlignment == AudioSettingsSourceForBackgroundHardAlignment_Lov_RadioProfile
        /// </summary>
        /// <param name="self">The one who invokes the hook</param>
        /// <returns>The indicator to determine if the node is applicable</returns>
        [HostNodeAttribute("Applicable", "RadioProfileAudioSettingsTxDigitalAnalogBalance_A37715")]
        [HostNodeAttribute("Applicable", "RadioProfileAudioSettingsDigitalAnalogBalanceAccessory_42661")]
        [HostNodeAttribute("Applicable", "RadioProfileAudioSettingsDigitalAnalogBalanceAccessory_426611")]
        [ReferSetAttribute("RadioWide")]
        public static bool conDigAnBalSetToPerProfile(INode self)
        {
            IRecSet radioWideRecSet = self.GetRecSetOfTopLevel("RadioWide");
            if (radioWideRecSet == null) return false;
            // The result is true only when the RadioWide balance source list holds the per-profile
            // key; any other key, the radio-wide one included, gives false.
            // conNoDigAnBalAndAGCChannelEnabled_External also calls this method directly, passing
            // the Tx balance field as the node.
            return (((IListField)radioWideRecSet[0].GetField("RadWideLabtoolDigitalAnalogBalance_A7851")).Value == RadWideLabtoolDigitalAnalogBalance_A7851_Lov.ID_PERPROFILE.Key) ? true : false;
        }

        /// <summary>
        /// This value validation check whether the "RadProfAudioSettingsAnalogAGC1_A7440" enabled with mutual exclusive
        /// requirement by PRD[P25Phase2_IntraSubsystemInterfacesPRD.docx].[Accessory_Assurances_Features_40.x], 
        /// section "Analog and Digital AGC Gain Levels"
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns></returns>
        [HostNodeAttribute("Valid", "RadProfAudioSettingsAnalogAGC1_A7440")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsDigitalAGC1_A7854")]
        [ReferSetAttribute("RadioWide")]
        public static bool conIntAnaAGCRadWideRadProfTxDigAnaBalMutExclusive_conIntDigAGCRadWideRadProfTxDigAnaBalMutExclusive(INode self)
        {
            // A missing RadioWide set makes the AGC1 field invalid, but no error code is sent on
            // that path.
            IRecSet radioWidefRecSets = self.GetRecSetOfTopLevel("RadioWide");
            if (radioWidefRecSets == null) return false;
            IListField audioConfigLevelListField = (IListField)radioWidefRecSets[0].GetField("RadWideLabtoolDigitalAnalogBalance_A7851");
            // For both AGC1 fields that host this hook, the sibling weighed is the profile's Tx
            // balance field.
            IBoolField radProfTxDigAnaBalanceField = (IBoolField)self.GetSibling("RadioProfileAudioSettingsTxDigitalAnalogBalance_A37715");
            // The field is valid when this AGC field is off, or when the balance source is not the
            // radio-wide key and the Tx balance is off. Example: AGC on, source per-profile and Tx
            // balance off gives true. AGC on with the source set to radio-wide gives false
            // whatever the balance holds.
            bool result = ((bool)((IBoolField)self).Value == false) || (((string)audioConfigLevelListField.Value != RadWideLabtoolDigitalAnalogBalance_A7851_Lov.ID_RADIOWIDE.Key) && (bool)radProfTxDigAnaBalanceField.Value == false);
            if (!result)
            {
                // Every AGC balance validator in this file reports this same error code, so the
                // message alone does not tell which field failed.
                self.SendInvalidError(CPSErrorCodes.VIRTUAL_RADIO_PROFILE_DIG_ANA_BAL_PROFILE_IN_USE);
            }
            return result;
        }

        /// <summary>
        /// This value validation check whether the "RadProfAudioSettingsAnalogAGC2_A7439" enabled with mutual exclusive
        /// requirement by PRD[P25Phase2_IntraSubsystemInterfacesPRD.docx].[Accessory_Assurances_Features_40.x], 
        /// section "Analog and Digital AGC Gain Levels"
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns></returns>
        [HostNodeAttribute("Valid", "RadProfAudioSettingsAnalogAGC2_A7439")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsDigitalAGC2_A7853")]
        [ReferSetAttribute("RadioWide")]
        [ProductCPVersionAttribute(Version = "-13.01.00")]
        public static bool conExtAnaAGCRadWideRadProfTxDigAnaBalMutExclusive_conExtDigAGCRadWideRadProfTxDigAnaBalMutExclusive(INode self)
        {
            IRecSet radioWidefRecSets = self.GetRecSetOfTopLevel("RadioWide");
            if (radioWidefRecSets == null) return false;
            IListField audioConfigLevelListField = (IListField)radioWidefRecSets[0].GetField("RadWideLabtoolDigitalAnalogBalance_A7851");
            // The rule matches the AGC1 check above, applied here to the AGC2 fields. This hook
            // carries the version tag -13.01.00, while the _External method further down carries
            // 13.01.00 for the same two fields.
            IBoolField radProfTxDigAnaBalanceField = (IBoolField)self.GetSibling("RadioProfileAudioSettingsTxDigitalAnalogBalance_A37715");
            // Example: analog AGC2 on, source per-profile and Tx balance on gives false, because
            // both parts of the right-hand condition must hold.
            bool result = ((bool)((IBoolField)self).Value == false) || (((string)audioConfigLevelListField.Value != RadWideLabtoolDigitalAnalogBalance_A7851_Lov.ID_RADIOWIDE.Key) && (bool)radProfTxDigAnaBalanceField.Value == false);
            if (!result)
            {
                ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.VIRTUAL_RADIO_PROFILE_DIG_ANA_BAL_PROFILE_IN_USE);
            }
            return result;
        }

        /// <summary>
        /// This value validation check whether the "RadProfAudioSettingsAnalogAGC2_A74391" enabled with mutual exclusive
        /// requirement by PRD[P25Phase2_IntraSubsystemInterfacesPRD.docx].[Accessory_Assurances_Features_20.00, 
        /// section "Accessory AGC Selection"
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns></returns>
        [HostNodeAttribute("Valid", "RadProfAudioSettingsAnalogAGC2_A74391")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsDigitalAGC2_A78531")]
        [ReferSetAttribute("RadioWide")]
        public static bool conExtAnaAGCRadWideRadProfTxDigAnaBalMutExclusive_conExtDigAGCRadWideRadProfTxDigAnaBalMutExclusiveAPX3000(INode self)
        {
            IRecSet radioWidefRecSets = self.GetRecSetOfTopLevel("RadioWide");
            if (radioWidefRecSets == null) return false;
            IListField audioConfigLevelListField = (IListField)radioWidefRecSets[0].GetField("RadWideLabtoolDigitalAnalogBalance_A7851");
            // For the 1-suffixed AGC2 fields, the balance weighed is the 1-suffixed accessory
            // balance sibling rather than the Tx balance field.
            IBoolField radProfTxDigAnaBalanceField = (IBoolField)self.GetSibling("RadioProfileAudioSettingsDigitalAnalogBalanceAccessory_426611");
            // Example: the 1-suffixed digital AGC2 is on, the source is radio-wide and the
            // accessory balance is off. The result is false because the source test fails first.
            bool result = ((bool)((IBoolField)self).Value == false) || (((string)audioConfigLevelListField.Value != RadWideLabtoolDigitalAnalogBalance_A7851_Lov.ID_RADIOWIDE.Key) && (bool)radProfTxDigAnaBalanceField.Value == false);
            if (!result)
            {
                ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.VIRTUAL_RADIO_PROFILE_DIG_ANA_BAL_PROFILE_IN_USE);
            }
            return result;
        }

        /// <summary>
        /// This value validation check whether the "RadProfAudioSettingsAnalogAGC2_A7439" enabled with mutual exclusive
        /// requirement by PRD[P25Phase2_IntraSubsystemInterfacesPRD.docx].[Accessory_Assurances_Features_13.01, 
        /// section "Accessory AGC Selection"
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns></returns>
        [HostNodeAttribute("Valid", "RadProfAudioSettingsAnalogAGC2_A7439")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsDigitalAGC2_A7853")]
        [ReferSetAttribute("RadioWide")]
        [ProductCPVersionAttribute(Version = "13.01.00")]
        public static bool conExtDigAGCRadWideRadProfTxDigAnaBalMutExclusive_conExtAnaAGCRadWideRadProfTxDigAnaBalMutExclusive_External(INode self)
        {
            IRecSet radioWidefRecSets = self.GetRecSetOfTopLevel("RadioWide");
            if (radioWidefRecSets == null) return false;

            // The first RadioWide record supplies two lists. The audio configuration level picks
            // which balance sibling to weigh, and the balance source list enters the rule in both
            // branches.
            IRecord radioWideDataCache = radioWidefRecSets[0];
            IListField audioConfigLevelListField = (IListField)radioWideDataCache.GetField("RadWideAudioConfigurationLevel_42740");
            IListField audioConfigForBackgroundListField = (IListField)radioWideDataCache.GetField("RadWideLabtoolDigitalAnalogBalance_A7851");
            IBoolField radProfTxDigAnaBalanceField = (IBoolField)self.GetSibling("RadioProfileAudioSettingsTxDigitalAnalogBalance_A37715");
            IBoolField radProfAccessoryDigAnaBalanceField = (IBoolField)self.GetSibling("RadioProfileAudioSettingsDigitalAnalogBalanceAccessory_42661");
            // At Enhanced level the accessory balance field (42661) is weighed. Example: AGC2 on,
            // source per-profile and accessory balance off gives true, even when the Tx balance is
            // on.
            if (audioConfigLevelListField.Value == RadWideAudioConfigurationLevel_42740_Lov.ID_ENHANCED.Key)
            {
                bool result = ((bool)((IBoolField)self).Value == false) || ((audioConfigForBackgroundListField.Value != RadWideLabtoolDigitalAnalogBalance_A7851_Lov.ID_RADIOWIDE.Key) && (bool)radProfAccessoryDigAnaBalanceField.Value == false);
                if (!result)
                {
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.VIRTUAL_RADIO_PROFILE_DIG_ANA_BAL_PROFILE_IN_USE);
                }
                return result;
            }
            else
            {
                // Any level other than Enhanced, Basic included, weighs the Tx balance field, as
                // the AGC1 check does.
                bool result = ((bool)((IBoolField)self).Value == false) || ((audioConfigForBackgroundListField.Value != RadWideLabtoolDigitalAnalogBalance_A7851_Lov.ID_RADIOWIDE.Key) && (bool)radProfTxDigAnaBalanceField.Value == false);
                if (!result)
                {
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.VIRTUAL_RADIO_PROFILE_DIG_ANA_BAL_PROFILE_IN_USE);
                }
                return result;
            }
        }

        /// <summary>
        /// The Bluetooth mic gain level is applicable when Bluetooth is enabled with a standard pairing type.
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns>The indicator to determine if the node is applicable</returns>
        [HostNodeAttribute("Applicable", "RadProfAudioSettingsBluetoothMicGainLevel_41989")]
        [HostNodeAttribute("Applicable", "RadProfAudioSettingsBluetoothMicGainLevel_419891")]
        [ReferSetAttribute("RadioWide")]
        [ProductCPVersionAttribute(Version = "-15.00.00")]
        public static bool ConBluetoothPANCOTSEnableIsEnabled(INode self)
        {
            IRecSet radioWideRecSet = self.GetRecSetOfTopLevel("RadioWide");
            if (radioWideRecSet == null) return false;

            IRecord radioWideRecord = radioWideRecSet[0];
            IListField pairingTypeListField = (IListField)radioWideRecord.GetField("RadWideBluetoothBluetoothPairingType_A37036");
            // Two pairing keys count as standard, ID_STANDARD and ID_LFMPPSTANDARD; any other
            // pairing type makes the gain level not applicable even with Bluetooth on.
            bool isStandardPairing = pairingTypeListField.Value == RadWideBluetoothBluetoothPairingType_A37036_Lov.ID_STANDARD.Key || pairingTypeListField.Value == RadWideBluetoothBluetoothPairingType_A37036_Lov.ID_LFMPPSTANDARD.Key;
            // Both conditions must hold. Example: Bluetooth on with LFMPP standard pairing gives
            // true, while Bluetooth off gives false whatever the pairing type is.
            return (bool)((IBoolField)radioWideRecord.GetField("RadWideBluetoothBluetoothEnable_A37028")).Value && isStandardPairing;
        }

        /// <summary>
        /// The Bluetooth mic gain level is applicable when Bluetooth is enabled.
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns>The indicator to determine if the node is applicable</returns>
        [HostNodeAttribute("Applicable", "RadProfAudioSettingsBluetoothMicGainLevel_41989")]
        [HostNodeAttribute("Applicable", "RadProfAudioSettingsBluetoothMicGainLevel_419891")]
        [ReferSetAttribute("RadioWide")]
        [ProductCPVersionAttribute(Version = "15.00.00")]
        public static bool ConBluetoothPANCOTSEnableIsEnabled_717(INode self)
        {
            IRecSet radioWideRecSet = self.GetRecSetOfTopLevel("RadioWide");
            if (radioWideRecSet == null) return false;
            // Under the 15.00.00 tag the pairing condition is dropped, so only the RadioWide
            // Bluetooth enable flag decides applicability.
            return (bool)((IBoolField)radioWideRecSet[0].GetField("RadWideBluetoothBluetoothEnable_A37028")).Value;
        }

        /// <summary>
        /// In a Basic audio configuration the Radio and Accessory GroupSettings must hold the same value.
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <param name="value">The value of the GroupSetting field</param>
        /// <returns>True the configuration is valid; False the configuration is invalid</returns>
        [HostNodeAttribute("Valid_ItemValue", "GainSensitivityGroupSettingRadio_42608")]
        [HostNodeAttribute("Valid_ItemValue", "GainSensitivityGroupSettingAccessory_42610")]
        [HostNodeAttribute("Valid_ItemValue", "AudioEqualizationGroupSettingRadio_42604")]
        [HostNodeAttribute("Valid_ItemValue", "AudioEqualizationGroupSettingAccessory_42605")]
        [ReferSetAttribute("RadioWide")]
        [ReferSetAttribute("VirtualRadioModel", Optional = true)]
        public static bool conGainSensitivityRadioGroupSettingValueSetter_External(INode self, string value)
        {
            // All four group-setting lists come from the parent record, so the field being edited
            // can be identified by reference and its counterpart's current value read for
            // comparison.
            IListField radioGainGroupSettingField = (IListField)self.Parent.GetChild("GainSensitivityGroupSettingRadio_42608");
            IListField accessoryGainGroupSettingField = (IListField)self.Parent.GetChild("GainSensitivityGroupSettingAccessory_42610");
            IListField radioEqualizationGroupSettingField = (IListField)self.Parent.GetChild("AudioEqualizationGroupSettingRadio_42604");
            IListField accessoryEqualizationGroupSettingField = (IListField)self.Parent.GetChild("AudioEqualizationGroupSettingAccessory_42605");

            IRecSet radioWideRecSet = self.GetRecSetOfTopLevel("RadioWide");
            if (radioWideRecSet == null)
            {
                // Without a RadioWide set the value is refused with RADIO_WIDE_NOT_AVAILABLE,
                // while the Applicable hooks in this file just return false in that case.
                self.SendInvalidError(CPSErrorCodes.RADIO_WIDE_NOT_AVAILABLE);
                return false;
            }

            IListField radioWideAudioCfgLevelField = (IListField)radioWideRecSet[0].GetField("RadWideAudioConfigurationLevel_42740");
            // The model record is optional. When it is absent, or its model identifier field is
            // not 13, isAPX3000 stays false.
            IRecord radioIdentityModelRecord = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            bool isAPX3000 = false;
            if ((radioIdentityModelRecord != null) && (((IIntegerField)radioIdentityModelRecord.GetField("RadInfoLabtoolProductModelIdentifier_A37178")).Value == 13))
            {
                isAPX3000 = true;
            }

            // Only the Basic level enforces matching; at Enhanced or any other level the method
            // falls through and returns true.
            if (radioWideAudioCfgLevelField.Value == RadWideAudioConfigurationLevel_42740_Lov.ID_BASIC.Key)
            {
                bool isValid = true;
                // isAPX3000 picks the side that gets checked. With the flag set, a proposed Radio
                // value must equal the Accessory value; with it clear, a proposed Accessory value
                // must equal the Radio value, and the other side passes unchecked. Example: Basic,
                // flag clear, accessory gain proposed differing from radio gain gives false.
                if (self == radioGainGroupSettingField && isAPX3000)
                {
                    if (value != accessoryGainGroupSettingField.Value)
                    {
                        isValid = false;
                    }
                }
                else if (self == accessoryGainGroupSettingField && !isAPX3000)
                {
                    if (value != radioGainGroupSettingField.Value)
                    {
                        isValid = false;
                    }
                }
                else if (self == radioEqualizationGroupSettingField && isAPX3000)
                {
                    if (value != accessoryEqualizationGroupSettingField.Value)
                    {
                        isValid = false;
                    }
                }
                else if (self == accessoryEqualizationGroupSettingField && !isAPX3000 && value != radioEqualizationGroupSettingField.Value)
                {
                    isValid = false;
                }

                if (!isValid)
                {
                    // One error code covers all four group-setting pairs.
                    self.SendInvalidError(CPSErrorCodes.AUDIO_CFG_BASIC_RADIO_ACCESSORY_NOT_MATCH);
                }
                return isValid;
            }
            return true;
        }

        /// <summary>
        /// The AGC output and total gain fields are applicable when an AGC channel is enabled.
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns>The indicator to determine if the node is applicable</returns>
        [HostNodeAttribute("Applicable", "RadProfAudioSettingsOutput_A8679")]
        [HostNodeAttribute("Applicable", "RadProfAudioSettingsTotal_A9394")]
        [ProductCPVersionAttribute(Version = "13.01.00")]
        [ReferSetAttribute("RadioWide")]
        public static bool ConIsAGCOutputIsEnable_External(INode self)
        {
            // All six AGC siblings are fetched before the RadioWide lookup. A missing RadioWide
            // set then makes the output and total fields not applicable, whatever the channels
            // hold.
            IBoolField radProfAnaAGC1Field = (IBoolField)self.GetSibling("RadProfAudioSettingsAnalogAGC1_A7440");
            IBoolField radProfSecAGC1Field = (IBoolField)self.GetSibling("RadProfAudioSettingsSecurenetAGC1_A9099");
            IBoolField radProfDigAGC1Field = (IBoolField)self.GetSibling("RadProfAudioSettingsDigitalAGC1_A7854");
            IBoolField radProfAnaAGC2Field = (IBoolField)self.GetSibling("RadProfAudioSettingsAnalogAGC2_A7439");
            IBoolField radProfSecAGC2Field = (IBoolField)self.GetSibling("RadProfAudioSettingsSecurenetAGC2_A9098");
            IBoolField radProfDigAGC2Field = (IBoolField)self.GetSibling("RadProfAudioSettingsDigitalAGC2_A7853");

            IRecSet radioWideRecSet = self.GetRecSetOfTopLevel("RadioWide");
            if (radioWideRecSet == null) return false;

            // At Enhanced level only the three AGC1 channels count. Example: with only analog AGC2
            // on, the result is false at Enhanced but true at any other level, where all six
            // channels are ORed.
            if ((string)((IListField)radioWideRecSet[0].GetField("RadWideAudioConfigurationLevel_42740")).Value == RadWideAudioConfigurationLevel_42740_Lov.ID_ENHANCED.Key)
            {
                return radProfAnaAGC1Field.Value || radProfSecAGC1Field.Value || radProfDigAGC1Field.Value;
            }
            return radProfAnaAGC1Field.Value || radProfSecAGC1Field.Value || radProfDigAGC1Field.Value || radProfAnaAGC2Field.Value || radProfSecAGC2Field.Value || radProfDigAGC2Field.Value;
        }

        /// <summary>
        /// This hook checks whether the audio configuration level is Enhanced.
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns></returns>
        [HostNodeAttribute("Applicable", "AudioEqualizationGroupSettingRadio_42613")]
        [HostNodeAttribute("Applicable", "AudioEqualizationGroupSettingAccessory_426141")]
        [HostNodeAttribute("Applicable", "AudioEqualizationGroupSettingAccessory_42614")]
        [HostNodeAttribute("Applicable", "LowFrequencyBandRadio_42638")]
        [HostNodeAttribute("Applicable", "LowFrequencyBandAccessory_426391")]
        [HostNodeAttribute("Applicable", "LowFrequencyBandAccessory_42639")]
        [HostNodeAttribute("Applicable", "MidFrequencyBandRadio_42640")]
        [HostNodeAttribute("Applicable", "MidFrequencyBandAccessory_426411")]
        [HostNodeAttribute("Applicable", "MidFrequencyBandAccessory_42641")]
        [HostNodeAttribute("Applicable", "HighFrequencyBandRadio_42642")]
        [HostNodeAttribute("Applicable", "HighFrequencyBandAccessory_426431")]
        [HostNodeAttribute("Applicable", "HighFrequencyBandAccessory_42643")]
        [HostNodeAttribute("Applicable", "AnalogLowFrequencyBandAccessory_426471")]
        [HostNodeAttribute("Applicable", "AnalogLowFrequencyBandAccessory_42647")]
        [HostNodeAttribute("Applicable", "AnalogMidFrequencyBandRadio_42648")]
        [HostNodeAttribute("Applicable", "AnalogMidFrequencyBandAccessory_426491")]
        [HostNodeAttribute("Applicable", "AnalogMidFrequencyBandAccessory_42649")]
        [HostNodeAttribute("Applicable", "DigitalLowFrequencyBandAccessory_426521")]
        [HostNodeAttribute("Applicable", "DigitalLowFrequencyBandAccessory_42652")]
        [HostNodeAttribute("Applicable", "DigitalMidFrequencyBandRadio_42653")]
        [HostNodeAttribute("Applicable", "DigitalMidFrequencyBandAccessory_426541")]
        [HostNodeAttribute("Applicable", "DigitalMidFrequencyBandAccessory_42654")]
        [HostNodeAttribute("Applicable", "SecurenetLowFrequencyBandAccessory_426571")]
        [HostNodeAttribute("Applicable", "SecurenetLowFrequencyBandAccessory_42657")]
        [HostNodeAttribute("Applicable", "SecurenetMidFrequencyBandRadio_42658")]
        [HostNodeAttribute("Applicable", "SecurenetMidFrequencyBandAccessory_426591")]
        [HostNodeAttribute("Applicable", "SecurenetMidFrequencyBandAccessory_42659")]
        [ReferSetAttribute("RadioWide")]
        public static bool conIsAudioConfigurationLevelEnhanced_External(INode self)
        {
            IRecSet radioWideRecSet = self.GetRecSetOfTopLevel("RadioWide");
            // A missing RadioWide set gives false, as does any level other than Enhanced, Basic
            // included.
            if (radioWideRecSet == null) return false;
            return ((string)((IListField)radioWideRecSet[0].GetField("RadWideAudioConfigurationLevel_42740")).Value == RadWideAudioConfigurationLevel_42740_Lov.ID_ENHANCED.Key);
        }

        /// <summary>
        /// This value is used to enable fields in audio settings applicable to 13.x
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns></returns>
        [HostNodeAttribute("Applicable", "RadProfLabtoolAnalogBassControl_A19506")]
        [HostNodeAttribute("Applicable", "RadProfLabtoolDigitalBassControl_A19507")]
        [HostNodeAttribute("Applicable", "RadProfLabtoolSecurenetBassControl_A19508")]
        [ReferSetAttribute("RadioWide")]
        [ProductCPVersionAttribute(Version = "13.01.00")]
        public static bool conIsAudioConfigurationLevelEnhanced_For_Legacy_External(INode self)
        {
            IRecSet radioWideRecSet = self.GetRecSetOfTopLevel("RadioWide");
            if (radioWideRecSet == null) return false;
            // The test is the same as conIsAudioConfigurationLevelEnhanced_External but is kept as
            // its own hook under the 13.01.00 tag for the three bass-control fields.
            return ((string)((IListField)radioWideRecSet[0].GetField("RadWideAudioConfigurationLevel_42740")).Value == RadWideAudioConfigurationLevel_42740_Lov.ID_ENHANCED.Key);
        }

        /// <summary>
        /// Make Audio settings editable only if AudioConfigLevel is Enhanced
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns></returns>
        [HostNodeAttribute("Editable", "AudioEqualizationGroupSettingAccessory_42605")]
        [ReferSetAttribute("RadioWide")]
        public static bool conIsAudioConfigurationLevelEnhancedOrAPX3000_External(INode self)
        {
            IRecSet radioWideRecSet = self.GetRecSetOfTopLevel("RadioWide");
            if (radioWideRecSet == null) return false;

            // The result depends only on the configuration level being Enhanced; this method reads
            // no model record.
            return ((string)((IListField)radioWideRecSet[0].GetField("RadWideAudioConfigurationLevel_42740")).Value == RadWideAudioConfigurationLevel_42740_Lov.ID_ENHANCED.Key);  
        }

        /// <summary>
        /// conSpeakerRXSettingsAudioEqualizationHighFrequencyBandAccessoryFieldsEditability:
        ///     This hook makes the sub-profile High Frequency Band fields controlled by "Accessory" GroupSetting editable only when the GroupSetting is Custom
        ///     and the audio configuration level is Enhanced or the radio is an APX3000.
        /// </summary>
        /// <param name="self">
        ///     GroupSetting "Accessory", "Sub-profile--High Frequency Band" fields
        /// </param>
        /// <returns>The indicator to determine if the node is editable</returns>
        [HostNodeAttribute("Editable", "AnalogHighFrequencyBandAccessory_42650")]
        [HostNodeAttribute("Editable", "DigitalHighFrequencyBandAccessory_42655")]
        [HostNodeAttribute("Editable", "SecurenetHighFrequencyBandAccessory_42660")]
        [ReferSetAttribute("VirtualRadioModel", Optional = true)]
        [ReferSetAttribute("RadioWide")]
        public static bool conSpeakerRXSettingsAudioEqualizationHighFrequencyBandAccessoryFieldsEditability_External(INode self)
        {
            IListField accessoryGroupSettingListField = (IListField)self.Parent.GetChild("AudioEqualizationGroupSettingAccessory_42605");

            IRecSet radioWideRecSet = self.GetRecSetOfTopLevel("RadioWide");
            if (radioWideRecSet == null) return false;

            IListField radioWideAudioConfiguration = (IListField)radioWideRecSet[0].GetField("RadWideAudioConfigurationLevel_42740");
            // The isAPX3000 flag comes from the same derivation as in the group-setting validator:
            // a model identifier of 13 in an optional record that is present.
            IRecord radioIdentityModelRecord = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            bool isAPX3000 = false;
            if ((radioIdentityModelRecord != null) && (((IIntegerField)radioIdentityModelRecord.GetField("RadInfoLabtoolProductModelIdentifier_A37178")).Value == 13))
            {
                isAPX3000 = true;
            }
            // Editing needs the accessory equalization group setting at the Custom key and either
            // Enhanced level or the isAPX3000 flag. Example: Custom at Basic level with the flag
            // set gives true; a non-Custom group setting gives false at any level.
            return ((accessoryGroupSettingListField.Value == AudioEqualizationGroupSettingAccessory_42605_Lov.ID_CUSTOM.Key) && (radioWideAudioConfiguration.Value == RadWideAudioConfigurationLevel_42740_Lov.ID_ENHANCED.Key || isAPX3000));
        }

        /// <summary>
        /// Disable Emergency Alerts Notification if NVG is not enabled
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns></returns>
        [HostNodeAttribute("Valid", "RadProfGeneralDisableEmergencyAlertsNotification_A19570")]
        [ReferSetAttribute("Display")]
        [ProductCPVersionAttribute(Version = "16.00.00")]
        public static bool ConNVGEnabledAndDisableEmerNotifyEnR16(INode self)
        {
            var emerNotifyEn = self as IBoolField;
            var radProfNVGEnable = self.GetSibling("RadProfNVGEnable_A41615") as IBoolField;
            // Besides the profile's NVG enable sibling, the per-channel top-light color flag in
            // the first Display record is consulted.
            var displMenuAdvancedTopLightColorPerChannelA43171 = ((IRecord)self.GetRecSetOfTopLevel("Display")[0]).GetField("DisplMenuAdvancedTopLightColorPerChannel_A43171") as IBoolField;
            // Only a false value of this field can fail. It is invalid while NVG is enabled or the
            // top-light flag is set. Example: field false with NVG true gives false and the
            // emergency error code, while field true passes regardless.
            if (!emerNotifyEn.Value)
            {
                if (radProfNVGEnable.Value || displMenuAdvancedTopLightColorPerChannelA43171.Value)
                {
                    self.SendInvalidError(CPSErrorCodes.DISABLE_EMERGENCY_ALERTS_NOTIFICATION__81_IS_INVALID);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Disable Critical Alerts Notification if NVG is not enabled
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns></returns>
        [HostNodeAttribute("Valid", "RadProfGeneralDisableCriticalAlertsNotification_A19571")]
        [ReferSetAttribute("Display")]
        [ProductCPVersionAttribute(Version = "16.00.00")]
        public static bool ConNVGEnabledAndDisableCriticalNotifyEnR16(INode self)
        {
            var criticalNotifyEn = self as IBoolField;
            var radProfNVGEnable = self.GetSibling("RadProfNVGEnable_A41615") as IBoolField;
            var displMenuAdvancedTopLightColorPerChannelA43171 = ((IRecord)self.GetRecSetOfTopLevel("Display")[0]).GetField("DisplMenuAdvancedTopLightColorPerChannel_A43171") as IBoolField;
            // The rule is the same as in the emergency-alert check, and this path reports the
            // critical-alerts error code.
            if (!criticalNotifyEn.Value)
            {
                if (radProfNVGEnable.Value || displMenuAdvancedTopLightColorPerChannelA43171.Value)
                {
                    self.SendInvalidError(CPSErrorCodes.DISABLE_CRITICAL_ALERTS_NOTIFICATION__82_IS_INVALID);
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Disable Call Alerts Notification if NVG is not enabled
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns></returns>
        [HostNodeAttribute("Valid", "RadProfGeneralDisableCallAlertsNotification_A19572")]
        [ReferSetAttribute("Display")]
        [ProductCPVersionAttribute(Version = "16.00.00")]
        public static bool ConNVGEnabledAndDisableCallNotifyEn(INode self)
        {
            // The local is named criticalNotifyEn but holds this call-alerts field; the rule is
            // the same as the two checks above, with the call-alert error code.
            var criticalNotifyEn = self as IBoolField;
            var radProfNVGEnable = self.GetSibling("RadProfNVGEnable_A41615") as IBoolField;
            var displMenuAdvancedTopLightColorPerChannelA43171 = ((IRecord)self.GetRecSetOfTopLevel("Display")[0]).GetField("DisplMenuAdvancedTopLightColorPerChannel_A43171") as IBoolField;
            if (!criticalNotifyEn.Value)
            {
                if (radProfNVGEnable.Value || displMenuAdvancedTopLightColorPerChannelA43171.Value)
                {
                    self.SendInvalidError(CPSErrorCodes.DISABLE_CALL_ALERT_NOTIFICATION_84_IS_INVALID);
                    return false;
                }
            }
            return true;
        }  
  
        /// <summary>
        /// This value validation whoud check whether the accessory noise reduce is enabled.
        /// The accessory noise reduce is mutually exclusive with windnoise.
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns></returns>
        [ReferSetAttribute("VirtualRadioOptions")]
        [HostNodeAttribute("Applicable", "RadProfExternalMicWindNoiseReductionLevelSelection_A21511")]
        public static bool conCustomExternalMicNoiseReductionEnableDisabled(INode self)
        {
            // The wind noise level is applicable only while the custom external mic
            // noise-reduction enable sibling is false, so turning that enable on hides the wind
            // level.
            return !((IBoolField)self.GetSibling("RadProfAudioSettingsCustomExtMicNoiseReductionEnable_A22294")).Value;
        }

        /// <summary>
        /// This value validation whoud check whether the accessory noise reduce is enabled.
        /// The accessory noise reduce is mutually exclusive with windnoise.
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns></returns>
        [ReferSetAttribute("VirtualRadioOptions")]
        [HostNodeAttribute("Applicable", "RadProfExternalMicWindNoiseReductionLevelSelection_A215111")]
        public static bool conCustomExternalMicNoiseReductionEnableDisabledAPX3000(INode self)
        {
            // The same rule is applied to the 1-suffixed wind level and its 1-suffixed enable
            // sibling.
            return !((IBoolField)self.GetSibling("RadProfAudioSettingsCustomExtMicNoiseReductionEnable_A222941")).Value;
        }

        /// <summary>
        /// This hooks will check whether the GroupSetting is Custom.
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns></returns>
        [ReferSetAttribute("VirtualRadioOptions")]
        [HostNodeAttribute("Editable", "RadProfExternalMicWindNoiseReductionLevelSelection_A21511")]
        public static bool ConWindNoiseReductionLevelAccessoryEditability(INode self)
        {
            // The field is editable when the helper in RadioProfiles_Internal reports the
            // accessory group setting as Custom and the VirtualRadioOptions disable flag is clear.
            // With the flag set, the field stays non-editable whatever the group setting holds.
            return RadioProfiles_Internal.IsAccessoryGroupSettingSetToCustom(self) && !IsPciDisableWindNoiseReductionLevel(self);
        }

        /// <summary>
        /// This hooks will check whether the GroupSetting is Custom.
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns></returns>
        [ReferSetAttribute("VirtualRadioOptions")]
        [HostNodeAttribute("Editable", "RadProfExternalMicWindNoiseReductionLevelSelection_A215111")]
        public static bool ConWindNoiseReductionLevelAccessoryEditabilityAPX3000(INode self)
        {
            // This is the 1-suffixed counterpart; it uses the APX3000-named helper for the
            // group-setting test and the same disable flag.
            return RadioProfiles_Internal.IsAccessoryGroupSettingSetToCustomAPX3000(self) && !IsPciDisableWindNoiseReductionLevel(self);
        }
	
        
        /// <summary>
        /// This hooks will check validation when the NoiseReductionLevelSelection is Normal or Aggressive.
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <param name="value">The value of external GeneralNoiseReductionLevelSelection field</param>
        /// <returns></returns>
        [ReferSetAttribute("VirtualRadioOptions")]
        [HostNodeAttribute("Valid_ItemValue", "RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291")]
        public static bool ConIsExtMicWindNoiseReduLevelSeleValidforBackground(INode self, string value)
        {
            // When the disable flag is set, any value passes without being compared with the wind
            // level. Under the same flag, the passive setters further down force the wind level to
            // OFF.
            if (IsPciDisableWindNoiseReductionLevel(self))
            {
                return true;
            }

            IListField winNoiseLevelSeleField = ((IListField)self.GetSibling("RadProfExternalMicWindNoiseReductionLevelSelection_A21511"));

            // isNoiseAndAggressive is true when the wind level holds the Normal or Aggressive key;
            // Off or any other key makes it false.
            bool isNoiseAndAggressive = (winNoiseLevelSeleField.Value == RadProfExternalMicWindNoiseReductionLevelSelection_A21511_Lov.ID_NORMAL.Key || winNoiseLevelSeleField.Value == RadProfExternalMicWindNoiseReductionLevelSelection_A21511_Lov.ID_AGGRESSIVE.Key);

            // Auto, Xtreme one-sided, Normal and Aggressive are accepted only while the wind level
            // is Normal or Aggressive. Off is accepted only while the wind level is Off. Example:
            // general Auto with wind Off fails, and general Off with wind Normal fails.
            if ((value == RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291_Lov.ID_AUTO.Key && isNoiseAndAggressive)
                || (value == RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291_Lov.ID_XTREME1_SIDED.Key && isNoiseAndAggressive)
                || (value == RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291_Lov.ID_NORMAL.Key && isNoiseAndAggressive)
                || (value == RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291_Lov.ID_AGGRESSIVE.Key && isNoiseAndAggressive)
                || (value == RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291_Lov.ID_OFF.Key && winNoiseLevelSeleField.Value == RadProfExternalMicWindNoiseReductionLevelSelection_A21511_Lov.ID_OFF.Key))
            {
                return true;
            }
            // Every other combination, including a value outside the five listed keys, is refused
            // with SHARED_CHOICE_NOT_MATCH.
            self.SendInvalidError(CPSErrorCodes.SHARED_CHOICE_NOT_MATCH);
            return false;
        }

        /// <summary>
        /// This hooks will check validation when the NoiseReductionLevelSelection is Normal or Aggressive.
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <param name="value">The value of external GeneralNoiseReductionLevelSelection field</param>
        /// <returns></returns>
        [ReferSetAttribute("VirtualRadioOptions")]
        [HostNodeAttribute("Valid_ItemValue", "RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A222911")]
        public static bool ConIsExtMicWindNoiseReduLevelSeleValidforBackgroundAPX3000(INode self, string value)
        {
            if (IsPciDisableWindNoiseReductionLevel(self))
            {
                return true;
            }

            // This variant reads the 1-suffixed wind sibling but compares against the same
            // list-of-values keys as the unsuffixed check.
            IListField winNoiseLevelSeleField = ((IListField)self.GetSibling("RadProfExternalMicWindNoiseReductionLevelSelection_A215111"));

            bool isNoiseAndAggressive = (winNoiseLevelSeleField.Value == RadProfExternalMicWindNoiseReductionLevelSelection_A21511_Lov.ID_NORMAL.Key || winNoiseLevelSeleField.Value == RadProfExternalMicWindNoiseReductionLevelSelection_A21511_Lov.ID_AGGRESSIVE.Key);

            // The acceptance table is the same as in the unsuffixed check. Example: general Normal
            // with the 1-suffixed wind level at Aggressive passes.
            if ((value == RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291_Lov.ID_AUTO.Key && isNoiseAndAggressive)
                || (value == RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291_Lov.ID_XTREME1_SIDED.Key && isNoiseAndAggressive)
                || (value == RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291_Lov.ID_NORMAL.Key && isNoiseAndAggressive)
                || (value == RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291_Lov.ID_AGGRESSIVE.Key && isNoiseAndAggressive)
                || (value == RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291_Lov.ID_OFF.Key && winNoiseLevelSeleField.Value == RadProfExternalMicWindNoiseReductionLevelSelection_A21511_Lov.ID_OFF.Key))
            {
                return true;
            }
            self.SendInvalidError(CPSErrorCodes.SHARED_CHOICE_NOT_MATCH);
            return false;
        }

        /// <summary>
        /// This hooks will check validation when the NoiseReductionLevelSelection is Normal or Aggressive.
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <param name="value">The value of external winNoiseLevelSeleField field</param>
        /// <returns></returns>
        [ReferSetAttribute("VirtualRadioOptions")]
        [HostNodeAttribute("Valid_ItemValue", "RadProfExternalMicWindNoiseReductionLevelSelection_A21511")]
        public static bool ConIsExtMicWindNoiseReduLevelSeleValidforWind(INode self, string value)
        {
            if (IsPciDisableWindNoiseReductionLevel(self))
            {
                return true;
            }

            // The proposed wind value is weighed against the current general noise-reduction level
            // of the same profile.
            IListField genralNoiseLevelSeleField = ((IListField)self.GetSibling("RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291"));

            // The value is valid when both fields are Off or both are not Off. Example: general
            // Auto with wind Off fails, general Off with wind Normal fails, and general Off with
            // wind Off passes.
            bool isValid = !((genralNoiseLevelSeleField.Value != RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291_Lov.ID_OFF.Key && value == RadProfExternalMicWindNoiseReductionLevelSelection_A21511_Lov.ID_OFF.Key)
                || (genralNoiseLevelSeleField.Value == RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291_Lov.ID_OFF.Key && value != RadProfExternalMicWindNoiseReductionLevelSelection_A21511_Lov.ID_OFF.Key));

            if (!isValid)
            {
                // The error code names the wind level field, because this hook serves the wind
                // level field.
                self.SendInvalidError(CPSErrorCodes.EXTERNAL_MIC_WIND_NOISE_REDUCTION_LEVEL_SELECTION__185_IS_INVALID);
            }
            return isValid;
        }

        /// <summary>
        /// This hooks will check validation when the NoiseReductionLevelSelection is Normal or Aggressive.
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <param name="value">The value of external winNoiseLevelSeleField field</param>
        /// <returns></returns>
        [ReferSetAttribute("VirtualRadioOptions")]
        [HostNodeAttribute("Valid_ItemValue", "RadProfExternalMicWindNoiseReductionLevelSelection_A215111")]
        public static bool ConIsExtMicWindNoiseReduLevelSeleValidforWindAPX3000(INode self, string value)
        {
            if (IsPciDisableWindNoiseReductionLevel(self))
            {
                return true;
            }

            // The 1-suffixed general level sibling is read; the Off keys compared are the same
            // ones the unsuffixed check uses.
            IListField genralNoiseLevelSeleField = ((IListField)self.GetSibling("RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A222911"));

            // The both-Off or both-on rule applies here as well, so a change to either field can
            // be refused until the other one matches.
            bool isValid = !((genralNoiseLevelSeleField.Value != RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291_Lov.ID_OFF.Key && value == RadProfExternalMicWindNoiseReductionLevelSelection_A21511_Lov.ID_OFF.Key)
                || (genralNoiseLevelSeleField.Value == RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291_Lov.ID_OFF.Key && value != RadProfExternalMicWindNoiseReductionLevelSelection_A21511_Lov.ID_OFF.Key));

            if (!isValid)
            {
                self.SendInvalidError(CPSErrorCodes.EXTERNAL_MIC_WIND_NOISE_REDUCTION_LEVEL_SELECTION__185_IS_INVALID);
            }
            return isValid;
        }
         /// <summary>
        /// This hooks will check whether the modified field is Radio profile Sub profile.
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <param name="trigger">The instance of trigger class</param>
        /// <returns></returns>
        [ReferSetAttribute("VirtualRadioOptions")]
        [HostNodeAttribute("ActiveValueSetter", "Record")]
        [ProductCPVersionAttribute(Version = "17.00.00")]
        public static void ConRadioProfileValueSetter718(INode self, INode trigger)
        {
            // The mapping table pairs each Radio group setting and field with its Accessory
            // counterparts; ApplyGroupSettingValue consumes it below.
            var audioSetting = RadioProfilesSet.GetMappingTable(self);

            // Notifiers are registered on every call, before any value is applied, even when no
            // trigger is given.
            SetUpDependencyForAudioSettingFields(self);

            // A null trigger means nothing is applied, so the call only registers the
            // dependencies.
            if (trigger != null)
            {
                RadioProfilesSet.ApplyGroupSettingValue(audioSetting, trigger);
            }
        }

          /// <summary>
          /// This hook is tagged -17.00.00, while ConRadioProfileValueSetter718 carries 17.00.00;
          /// both run the same three steps through the private method below.
          /// </summary>
          [ReferSetAttribute("VirtualRadioOptions")]
        [HostNodeAttribute("ActiveValueSetter", "Record")]
        [ProductCPVersionAttribute(Version = "-17.00.00")]
        public static void ConRadioProfileValueSetter(INode self, INode trigger)
        {
            RadioProfileValueSetter(self, trigger);
        } 

        private static void RadioProfileValueSetter(INode self, INode trigger)
        {
            // The body repeats ConRadioProfileValueSetter718: fetch the mapping table, register
            // notifiers, then apply the trigger's group-setting value if a trigger is present.
            var audioSetting = RadioProfilesSet.GetMappingTable(self);

            SetUpDependencyForAudioSettingFields(self);

            if (trigger != null)
            {
                RadioProfilesSet.ApplyGroupSettingValue(audioSetting, trigger);
            }
        }

        /// <summary>
        /// Set up not null dependency call back for the fields which is involved in this change.
        /// </summary>
        /// <param name="Record">The parent record which contain AudioSetting</param>
        private static void SetUpDependencyForAudioSettingFields(INode Record)
        {
            // The mapping table is fetched again here rather than passed in, so each row yields up
            // to six child lookups on the record.
            foreach (DataRow row in RadioProfilesSet.GetMappingTable(Record).Rows)
            {
                // The cast uses as string, so a DBNull or non-string cell becomes null and skips
                // that column together with every later column in the row.
                string name = row["GroupSettingRadioName"] as string;

                // Set not null call back on Audiosetting field to Radio according mapping table
                if (name != null)
                {
                    IField field = Record.GetChild(name) as IField;
                    if (field != null)
                    {
                        field.RegisterChangeNotifier();
                    }

                    // The lookups are nested, so a column is read only when the column before it
                    // held a name. Example: a row with a Radio group-setting name but no Radio
                    // field name registers only that one field.
                    name = row["RadioFieldName"] as string;
                    if (name != null)
                    {
                        field = Record.GetChild(name) as IField;
                        if (field != null)
                        {
                            field.RegisterChangeNotifier();
                        }

                        // Accessory names are tried both as given and with a 1 suffix, which
                        // covers the 1-suffixed field variants. A child that does not exist under
                        // either name is skipped quietly.
                        name = row["GroupSettingAccessoryName"] as string;
                        if (name != null)
                        {
                            field = Record.GetChild(name) as IField;
                            if (field != null)
                            {
                                field.RegisterChangeNotifier();
                            }

                            field = Record.GetChild(name + "1") as IField;
                            if (field != null)
                            {
                                field.RegisterChangeNotifier();
                            }

                            // The accessory field column is reached only after the accessory
                            // group-setting column held a name, and it gets the same plain and
                            // 1-suffixed lookups.
                            name = row["AccessoryFieldName"] as string;
                            if (name != null)
                            {
                                field = Record.GetChild(name) as IField;
                                if (field != null)
                                {
                                    field.RegisterChangeNotifier();
                                }

                                field = Record.GetChild(name + "1") as IField;
                                if (field != null)
                                {
                                    field.RegisterChangeNotifier();
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// This Value validation check whether the accessory is custom and radio is default.
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns></returns>
        [ReferSetAttribute("VirtualRadioOptions")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsCustomIntMicNoiseReductionEnable_A22294")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsCustomExtMicNoiseReductionEnable_A22294")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsCustomExtMicNoiseReductionEnable_A222941")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsIntMicPassAlarmFilter_A42382")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsExternalMicPassAlarmFilter_A42386")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsExternalMicPassAlarmFilter_A423861")]

        [HostNodeAttribute("Valid", "RadProfAudioSettingsAnalogAGC1_A7440")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsAnalogAGC2_A7439")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsAnalogAGC2_A74391")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsDigitalAGC1_A7854")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsDigitalAGC2_A7853")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsDigitalAGC2_A78531")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsSecurenetAGC1_A9099")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsSecurenetAGC2_A9098")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsSecurenetAGC2_A90981")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsOutput_A8679")]
        [HostNodeAttribute("Valid", "AGCGainControlOutputAccessory_42644")]
        [HostNodeAttribute("Valid", "AGCGainControlOutputAccessory_426441")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsTotal_A9394")]
        [HostNodeAttribute("Valid", "AGCGainControlTotalAccessory_42645")]
        [HostNodeAttribute("Valid", "AGCGainControlTotalAccessory_426451")]

        [HostNodeAttribute("Valid", "RadProfAudioSettingsAnalogFixedGain1_A7442")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsAnalogFixedGain2_A7441")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsAnalogFixedGain2_A74411")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsDigitalFixedGain1_A7856")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsDigitalFixedGain2_A7855")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsDigitalFixedGain2_A78551")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsSecurenetFixedGain1_A9100")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsSecurenetFixedGain2_A9101")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsSecurenetFixedGain2_A91011")]
        
        [HostNodeAttribute("Valid", "RadioProfileAudioSettingsTxDigitalAnalogBalance_A37715")]
        [HostNodeAttribute("Valid", "RadioProfileAudioSettingsDigitalAnalogBalanceAccessory_42661")]
        [HostNodeAttribute("Valid", "RadioProfileAudioSettingsDigitalAnalogBalanceAccessory_426611")]

        [HostNodeAttribute("Valid", "LowFrequencyBandRadio_42638")]
        [HostNodeAttribute("Valid", "LowFrequencyBandAccessory_42639")]
        [HostNodeAttribute("Valid", "LowFrequencyBandAccessory_426391")]
        [HostNodeAttribute("Valid", "MidFrequencyBandRadio_42640")]
        [HostNodeAttribute("Valid", "MidFrequencyBandAccessory_42641")]
        [HostNodeAttribute("Valid", "MidFrequencyBandAccessory_426411")]
        [HostNodeAttribute("Valid", "HighFrequencyBandRadio_42642")]
        [HostNodeAttribute("Valid", "HighFrequencyBandAccessory_42643")]
        [HostNodeAttribute("Valid", "HighFrequencyBandAccessory_426431")]
        [HostNodeAttribute("Valid", "RadProfLabtoolAnalogBassControl_A19506")]
        [HostNodeAttribute("Valid", "AnalogLowFrequencyBandAccessory_42647")]
        [HostNodeAttribute("Valid", "AnalogLowFrequencyBandAccessory_426471")]
        [HostNodeAttribute("Valid", "AnalogMidFrequencyBandRadio_42648")]
        [HostNodeAttribute("Valid", "AnalogMidFrequencyBandAccessory_42649")]
        [HostNodeAttribute("Valid", "AnalogMidFrequencyBandAccessory_426491")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsAnalog_A7438")]
        [HostNodeAttribute("Valid", "AnalogHighFrequencyBandAccessory_42650")]
        [HostNodeAttribute("Valid", "AnalogHighFrequencyBandAccessory_426501")]

        [HostNodeAttribute("Valid", "RadProfLabtoolDigitalBassControl_A19507")]
        [HostNodeAttribute("Valid", "DigitalLowFrequencyBandAccessory_42652")]
        [HostNodeAttribute("Valid", "DigitalLowFrequencyBandAccessory_426521")]
        [HostNodeAttribute("Valid", "DigitalMidFrequencyBandRadio_42653")]
        [HostNodeAttribute("Valid", "DigitalMidFrequencyBandAccessory_42654")]
        [HostNodeAttribute("Valid", "DigitalMidFrequencyBandAccessory_426541")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsDigital_A7850")]
        [HostNodeAttribute("Valid", "DigitalHighFrequencyBandAccessory_42655")]
        [HostNodeAttribute("Valid", "DigitalHighFrequencyBandAccessory_426551")]

        [HostNodeAttribute("Valid", "RadProfLabtoolSecurenetBassControl_A19508")]
        [HostNodeAttribute("Valid", "SecurenetLowFrequencyBandAccessory_42657")]
        [HostNodeAttribute("Valid", "SecurenetLowFrequencyBandAccessory_426571")]
        [HostNodeAttribute("Valid", "SecurenetMidFrequencyBandRadio_42658")]
        [HostNodeAttribute("Valid", "SecurenetMidFrequencyBandAccessory_42659")]
        [HostNodeAttribute("Valid", "SecurenetMidFrequencyBandAccessory_426591")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsSecurenet_A9097")]
        [HostNodeAttribute("Valid", "SecurenetHighFrequencyBandAccessory_42660")]
        [HostNodeAttribute("Valid", "SecurenetHighFrequencyBandAccessory_426601")]
        [ProductCPVersionAttribute(Version = "13.01.00")]
        public static bool ConBoolOrIntegerFieldMatchTheGroupSettingDefinedValue(INode self)
        {
            // A null node returns false without sending any error.
            if (self != null)
            {
                // The comparison itself is done by RadioProfilesSet.IsMatchGroupSettingValue over
                // the mapping table, using the field's current value; a mismatch is reported with
                // GROUPSETTING_RADIO_ACCESSORY_NOT_MATCH.
                if (!RadioProfilesSet.IsMatchGroupSettingValue(RadioProfilesSet.GetMappingTable(self), self))
                {
                    self.SendInvalidError(CPSErrorCodes.GROUPSETTING_RADIO_ACCESSORY_NOT_MATCH);
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// This Value validation check whether the accessory is custom and radio is default.
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns></returns>
        [ReferSetAttribute("VirtualRadioOptions")]
        /* Copy list field is excluded. because they are boolfield used for copy sake only */
        [HostNodeAttribute("Valid_ItemValue", "RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292")]
        [HostNodeAttribute("Valid_ItemValue", "RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291")]
        [HostNodeAttribute("Valid_ItemValue", "RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A222911")]
        [HostNodeAttribute("Valid_ItemValue", "RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194")]
        [HostNodeAttribute("Valid_ItemValue", "RadProfExternalMicWindNoiseReductionLevelSelection_A21511")]
        [HostNodeAttribute("Valid_ItemValue", "RadProfExternalMicWindNoiseReductionLevelSelection_A215111")]
        public static bool ConListFieldMatchTheGroupSettingDefinedValue(INode self, string value)
        {
            if (self != null)
            {
                // For list fields the proposed value is passed along, so the match is checked
                // before the value is stored rather than against the current value.
                if (!RadioProfilesSet.IsMatchGroupSettingValue(RadioProfilesSet.GetMappingTable(self), self, value))
                {
                    self.SendInvalidError(CPSErrorCodes.GROUPSETTING_RADIO_ACCESSORY_NOT_MATCH);
                    return false;
                }
                return true;
            }

            return false;
        }
	    
		/// <summary>
        /// In a Basic audio configuration the Radio and Accessory AGC gain control, digital/analog balance
        /// and high frequency band fields must hold the same value.
        /// </summary>
        /// <param name="self">
        ///     Radio or Accessory audio setting field
        /// </param>
        /// <returns>True the configuration is valid; False the configuration is invalid</returns>
        [HostNodeAttribute("Valid", "AGCGainControlOutputAccessory_42644")]
        [HostNodeAttribute("Valid", "AGCGainControlTotalAccessory_42645")]
        [HostNodeAttribute("Valid", "RadioProfileAudioSettingsDigitalAnalogBalanceAccessory_42661")]
        [HostNodeAttribute("Valid", "AnalogHighFrequencyBandAccessory_42650")]
        [HostNodeAttribute("Valid", "DigitalHighFrequencyBandAccessory_42655")]
        [HostNodeAttribute("Valid", "SecurenetHighFrequencyBandAccessory_42660")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsOutput_A8679")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsTotal_A9394")]
        [HostNodeAttribute("Valid", "RadioProfileAudioSettingsTxDigitalAnalogBalance_A37715")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsAnalog_A7438")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsDigital_A7850")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsDigital_A7850")]
        [HostNodeAttribute("Valid", "RadProfAudioSettingsSecurenet_A9097")]
        [HostNodeAttribute("Valid", "SecurenetHighFrequencyBandAccessory_42660")]
        [ReferSetAttribute("RadioWide")]
        [ProductCPVersionAttribute(Version = "13.01.00")]
        public static bool conAGCGainControlOutputRadioValueSetter_External_conAGCGainControlOutputAccessoryValueSetter_External(INode self)
        {
            // All twelve fields are read from the parent record, so this single hook can tell
            // which Radio/Accessory pair the calling field belongs to.
            IIntegerField radProfAudioSettingsOutputField = (IIntegerField)self.Parent.GetChild("RadProfAudioSettingsOutput_A8679");          
            IIntegerField accessoryAGCGainControlOutputField = (IIntegerField)self.Parent.GetChild("AGCGainControlOutputAccessory_42644");
            IIntegerField radProfAudioSettingsTotalField = (IIntegerField)self.Parent.GetChild("RadProfAudioSettingsTotal_A9394");
            IIntegerField accessoryAGCGainControlTotalField = (IIntegerField)self.Parent.GetChild("AGCGainControlTotalAccessory_42645");
            IBoolField radioProfileAudioSettingsTxDigitalAnalogBalanceField = (IBoolField)self.Parent.GetChild("RadioProfileAudioSettingsTxDigitalAnalogBalance_A37715");
            IBoolField radioProfileAudioSettingsTxDigitalAnalogBalanceAccessoryField = (IBoolField)self.Parent.GetChild("RadioProfileAudioSettingsDigitalAnalogBalanceAccessory_42661");
            IIntegerField radProfAudioSettingsAnalogField = (IIntegerField)self.Parent.GetChild("RadProfAudioSettingsAnalog_A7438");
            IIntegerField accessoryAnalogHighFrequencyBandField = (IIntegerField)self.Parent.GetChild("AnalogHighFrequencyBandAccessory_42650");
            IIntegerField radProfAudioSettingsDigitalField = (IIntegerField)self.Parent.GetChild("RadProfAudioSettingsDigital_A7850");
            IIntegerField accessoryDigitalHighFrequencyBandField = (IIntegerField)self.Parent.GetChild("DigitalHighFrequencyBandAccessory_42655");
            IIntegerField radProfAudioSettingsSecurenetField = (IIntegerField)self.Parent.GetChild("RadProfAudioSettingsSecurenet_A9097");
            IIntegerField accessorySecuritenetHighFrequencyBandField = (IIntegerField)self.Parent.GetChild("SecurenetHighFrequencyBandAccessory_42660");

            IRecSet radioWideRecSet = self.GetRecSetOfTopLevel("RadioWide");
            bool isValid = true;
            // A missing RadioWide set marks the field invalid. The error then sent at the end is
            // the Basic mismatch code, not RADIO_WIDE_NOT_AVAILABLE.
            if (radioWideRecSet == null)
            {
                 isValid = false;
            }
            
            // With no RadioWide set the level is null and never equals the Basic key, so the pair
            // checks below are skipped.
            string radioWideAudioCfgLevel = radioWideRecSet == null ? null : (string)((IListField)radioWideRecSet[0].GetField("RadWideAudioConfigurationLevel_42740")).Value;
            // Six pairs are compared at Basic level: AGC output, AGC total, Tx/accessory balance,
            // and the analog, digital and Securenet high bands. At other levels every field
            // passes.
            if ( radioWideAudioCfgLevel == RadWideAudioConfigurationLevel_42740_Lov.ID_BASIC.Key)       
            {                  
                if (radProfAudioSettingsOutputField.Value != accessoryAGCGainControlOutputField.Value)
                {
                    // A mismatched pair fails only the fields in that pair. Example: at Basic
                    // level, radio output 5 and accessory output 7 fail an output field, while a
                    // total field with equal totals still passes.
                    if (self == radProfAudioSettingsOutputField || self == accessoryAGCGainControlOutputField)
                    {
                        isValid = false;
                    }
                }
                if (radProfAudioSettingsTotalField.Value != accessoryAGCGainControlTotalField.Value)
                {
                    if (self == radProfAudioSettingsTotalField || self == accessoryAGCGainControlTotalField)
                    {
                        isValid = false;
                    }
                }
                // The balance pair holds booleans and is cast to bool before comparison; the other
                // five pairs compare integer values.
                if ((bool)radioProfileAudioSettingsTxDigitalAnalogBalanceField.Value != (bool)radioProfileAudioSettingsTxDigitalAnalogBalanceAccessoryField.Value)
                {
                    if (self == radioProfileAudioSettingsTxDigitalAnalogBalanceField || self == radioProfileAudioSettingsTxDigitalAnalogBalanceAccessoryField)
                    {
                        isValid = false;
                    }
                }
                if (radProfAudioSettingsAnalogField.Value != accessoryAnalogHighFrequencyBandField.Value)
                {
                    if (self == radProfAudioSettingsAnalogField || self == accessoryAnalogHighFrequencyBandField)
                    {
                        isValid = false;
                    }
                }
                if (radProfAudioSettingsDigitalField.Value != accessoryDigitalHighFrequencyBandField.Value)
                {
                    if (self == radProfAudioSettingsDigitalField || self == accessoryDigitalHighFrequencyBandField)
                    {
                        isValid = false;
                    }
                }
                if (radProfAudioSettingsSecurenetField.Value != accessorySecuritenetHighFrequencyBandField.Value)
                {
                    if (self == radProfAudioSettingsSecurenetField || self == accessorySecuritenetHighFrequencyBandField)
                    {
                        isValid = false;
                    }
                }
            }

            if (isValid == false)
            {
                // One error code covers all six pairs, so the message does not say which pair
                // differs.
                self.SendInvalidError(CPSErrorCodes.AUDIO_CFG_BASIC_RADIO_ACCESSORY_NOT_MATCH);
            }

            return isValid;
           
        }
        
        /// <summary>
        /// This hook makes the Accessory AGC gain control and digital/analog balance fields editable only when the
        /// Accessory GainSensitivity GroupSetting is Custom and the audio configuration level is Enhanced or the radio is an APX3000.
        /// </summary>
        /// <param name="self">
        ///     GroupSetting "Accessory" AGC gain control fields
        /// </param>
        /// <returns>The Editability of the node invoke the hook</returns>
        [HostNodeAttribute("Editable", "AGCGainControlOutputAccessory_42644")]
        [HostNodeAttribute("Editable", "AGCGainControlTotalAccessory_42645")]
        [HostNodeAttribute("Editable", "RadioProfileAudioSettingsDigitalAnalogBalanceAccessory_42661")]
        [ReferSetAttribute("VirtualRadioModel", Optional = true)]
        [ReferSetAttribute("RadioWide")]
        public static bool conGainSensitivityAGCGainControlOutputAccessoryEditability_Internal(INode self)
        {
            // The editability of the Accessory AGC and balance fields follows the Accessory
            // gain-sensitivity group setting, not the equalization group setting.
            IListField accessoryGroupSettingField = (IListField)self.Parent.GetChild("GainSensitivityGroupSettingAccessory_42610");

            IRecSet radioWideRecSet = self.GetRecSetOfTopLevel("RadioWide");
            if (radioWideRecSet == null) return false;

            string radioWideAudioCfgLevel = (string)((IListField)radioWideRecSet[0].GetField("RadWideAudioConfigurationLevel_42740")).Value;

            // The node is cast to INodePath before the model lookup. The isAPX3000 flag is set the
            // same way as in the other hooks: the optional record is present and its model
            // identifier equals 13.
            IRecord radioIdentityModelRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            bool isAPX3000 = false;
            if ((radioIdentityModelRecord != null) && (((IIntegerField)radioIdentityModelRecord.GetField("RadInfoLabtoolProductModelIdentifier_A37178")).Value == 13))
            {
                isAPX3000 = true;
            }

            // Example: group setting Custom at Enhanced level gives true, while Custom at Basic
            // level gives true only with the isAPX3000 flag set.
            return ((accessoryGroupSettingField.Value == GainSensitivityGroupSettingAccessory_42610_Lov.ID_CUSTOM.Key) && (radioWideAudioCfgLevel == RadWideAudioConfigurationLevel_42740_Lov.ID_ENHANCED.Key || isAPX3000));          
        }


        /// <summary>
        /// Validation for conNoDigAnBalAndAGCChannelEnabled
        /// </summary>
        /// <param name="self"></param>
        /// <returns>True the configuration is valid; False the configuration is invalid</returns>
        [HostNodeAttribute("Valid", "RadioProfileAudioSettingsTxDigitalAnalogBalance_A37715")]
        [HostNodeAttribute("Valid", "RadioProfileAudioSettingsDigitalAnalogBalanceAccessory_42661")]
        [ReferSetAttribute("RadioWide")]
        [ProductCPVersionAttribute(Version = "13.01.00")]
        public static bool conNoDigAnBalAndAGCChannelEnabled_External(INode self)
        {
            // The Tx balance field and the accessory balance field are both looked up on the
            // parent record, so the branch below can tell which of the two is being validated.
            IBoolField audioCfgPerProfTxDigAnaBalanceField = (IBoolField)self.Parent.GetChild("RadioProfileAudioSettingsTxDigitalAnalogBalance_A37715");
            IBoolField audioCfgPerProfRxDigAnaBalanceField = (IBoolField)self.Parent.GetChild("RadioProfileAudioSettingsDigitalAnalogBalanceAccessory_42661");

            IBoolField radProfAnaAGC1Field = (IBoolField)self.Parent.GetChild("RadProfAudioSettingsAnalogAGC1_A7440");
            IBoolField radProfDigAGC1Field = (IBoolField)self.Parent.GetChild("RadProfAudioSettingsDigitalAGC1_A7854");
            IBoolField radProfAnaAGC2Field = (IBoolField)self.Parent.GetChild("RadProfAudioSettingsAnalogAGC2_A7439");
            IBoolField radProfDigAGC2Field = (IBoolField)self.Parent.GetChild("RadProfAudioSettingsDigitalAGC2_A7853");

            IRecSet radioWideRecSet = self.GetRecSetOfTopLevel("RadioWide");
            if (radioWideRecSet == null)
            {  
                // A missing RadioWide set is reported with RADIO_WIDE_NOT_AVAILABLE before any
                // balance rule runs.
                self.SendInvalidError(CPSErrorCodes.RADIO_WIDE_NOT_AVAILABLE);
                return false;
            }

            IListField radioWideAudioCfgLevelField = (IListField)radioWideRecSet[0].GetField("RadWideAudioConfigurationLevel_42740");

            // The accessory balance field takes an extra path. At Enhanced level it is decided
            // here alone; at other levels it first passes an extra check and then falls through to
            // the Tx balance rule below.
            if (self == audioCfgPerProfRxDigAnaBalanceField)
            {
                if (radioWideAudioCfgLevelField.Value == RadWideAudioConfigurationLevel_42740_Lov.ID_ENHANCED.Key)
                {
                    // At Enhanced level the accessory balance is valid when it is off or both AGC2
                    // channels are off. Example: accessory balance on with digital AGC2 on fails
                    // with AUDIO_CFG_PER_PROF_PER_CH_AMP.
                    bool result = ((bool)audioCfgPerProfRxDigAnaBalanceField.Value == false) || (!(bool)radProfAnaAGC2Field.Value && !(bool)radProfDigAGC2Field.Value);
                    if (!result)
                    {
                        self.SendInvalidError(CPSErrorCodes.AUDIO_CFG_PER_PROF_PER_CH_AMP);
                    }
                    return result;
                }

                // Outside Enhanced level, when the RadioWide source is per-profile, the helper in
                // RadioProfiles_Internal is run on the Tx balance field; if it reports false, the
                // Tx balance error is sent and false is returned.
                if (conDigAnBalSetToPerProfile(audioCfgPerProfTxDigAnaBalanceField) && !RadioProfiles_Internal.conNoDigAnBalAndAGCChannelEnabled(audioCfgPerProfTxDigAnaBalanceField))
                {
                    self.SendInvalidError(CPSErrorCodes.RADIO_PROFILE_TX_DIGITAL_ANALOG_BALANCE_IS_INVALID);
                    return false;
                }
            }

            bool isValid;
            // At Basic level a Tx balance that is on needs both AGC2 channels off, and each AGC1
            // channel off or tiered out. Example: Tx balance on with analog AGC1 on but tiered out
            // and everything else off gives true.
            if (radioWideAudioCfgLevelField.Value == RadWideAudioConfigurationLevel_42740_Lov.ID_BASIC.Key)
            {
                isValid = !(bool)audioCfgPerProfTxDigAnaBalanceField.Value
                    || ((!radProfAnaAGC1Field.Value || radProfAnaAGC1Field.TieredOut) && (!radProfDigAGC1Field.Value || radProfDigAGC1Field.TieredOut)
                        && !radProfAnaAGC2Field.Value && !radProfDigAGC2Field.Value);
            }
            else
            {
                // At any other level only the AGC1 channels count, and TieredOut is not
                // considered: Tx balance on with digital AGC1 on fails even when that channel is
                // tiered out.
                isValid = !(bool)audioCfgPerProfTxDigAnaBalanceField.Value || (!radProfAnaAGC1Field.Value && !radProfDigAGC1Field.Value);
            }

            if (!isValid)
            {
                // The Tx balance error code is used here even when the field being validated is
                // the accessory balance field that fell through from the branch above.
                self.SendInvalidError(CPSErrorCodes.RADIO_PROFILE_TX_DIGITAL_ANALOG_BALANCE_IS_INVALID);
            }
            return isValid;
        }

        /// <summary>
        /// This hooks will check wether the WindNoiseReductionLevel is convert to OFF when Pci is Set in APX3000
        /// on entering to the radio profile.
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns></returns>
        [ReferSetAttribute("VirtualRadioOptions")]
        [HostNodeAttribute("PassiveValueSetter", "RadProfExternalMicWindNoiseReductionLevelSelection_A215111", Enforced=false)]
        public static void ForcingWindNoiseReductionLevelToOffWhenPciIsSetAPX3000(INode self)
        {
            // The flag is read from the first VirtualRadioOptions record; the field lookup may
            // return null, and that case leaves the wind level untouched.
            IBoolField disableWindNoiseReductionLevelField = (IBoolField)((IRecord)self.GetRecSetOfTopLevel("VirtualRadioOptions")[0]).GetField("RadioWideLabtoolDisableWindNoiseReductionLevelForAccessories_43548");
            // When the flag is set, the 1-suffixed wind level sibling is overwritten with the Off
            // key, which keeps it consistent with validators that skip their checks under this
            // flag.
            if (disableWindNoiseReductionLevelField != null && disableWindNoiseReductionLevelField.Value)
            {
                ((IListField)self.GetSibling("RadProfExternalMicWindNoiseReductionLevelSelection_A215111")).Value=Consts.RadProfExternalMicWindNoiseReductionLevelSelection_A21511_Lov.ID_OFF.Key;
            }
        }

        /// <summary>
        /// This hooks will check wether the WindNoiseReductionLevel is convert to OFF when Pci is Set
        /// on entering to the radio profile.
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns></returns>
        [ReferSetAttribute("VirtualRadioOptions")]
        [HostNodeAttribute("PassiveValueSetter", "RadProfExternalMicWindNoiseReductionLevelSelection_A21511",Enforced=false)]
        public static void ForcingWindNoiseReductionLevelToOffWhenPciIsSet(INode self)
        {
            // This is the unsuffixed counterpart of the passive setter above; the unsuffixed wind
            // level is forced to the Off key under the same flag.
            IBoolField disableWindNoiseReductionLevelField = (IBoolField)((IRecord)self.GetRecSetOfTopLevel("VirtualRadioOptions")[0]).GetField("RadioWideLabtoolDisableWindNoiseReductionLevelForAccessories_43548");
            if (disableWindNoiseReductionLevelField != null && disableWindNoiseReductionLevelField.Value)
            {
                ((IListField)self.GetSibling("RadProfExternalMicWindNoiseReductionLevelSelection_A21511")).Value=Consts.RadProfExternalMicWindNoiseReductionLevelSelection_A21511_Lov.ID_OFF.Key;
            }
        }

        /// <summary>
        /// The method returns the VirtualRadioOptions wind-noise disable flag, or false when the
        /// first record lacks that field. Three kinds of hook use it: the validators skip their
        /// checks when it is true, the editability hooks lock the wind level, and the passive
        /// setters above read the same field directly.
        /// </summary>
        private static bool IsPciDisableWindNoiseReductionLevel(INode self)
        {
            IBoolField disableWindNoiseReductionLevelField = (IBoolField)((IRecord)self.GetRecSetOfTopLevel("VirtualRadioOptions")[0]).GetField("RadioWideLabtoolDisableWindNoiseReductionLevelForAccessories_43548");
            if(disableWindNoiseReductionLevelField==null)
            {
                return false;
            }
            return disableWindNoiseReductionLevelField.Value;
        }

        #region GroupSettings

       

        /// <summary>
        /// This Value validation check whether the accessory is custom and radio is default.
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns></returns>
        [HostNodeAttribute("Editable", "ReceiveAGCGainControlTotalAccessory")]
        [HostNodeAttribute("Editable", "ReceiveAGCGainControlOutputAccessory")]
        [ReferSetAttribute("RadioWide")]
        [ProductCPVersionAttribute(Product = ProductFamily.LpLtr, Version = "20.00.00")]
        public static bool conGroupSettingAccessoryIsCustomAndAudioConfigLevelIsEnhanced(INode self)
        {
            // The Receive AGC accessory fields are editable only when their own accessory group
            // setting holds the Custom key and the RadioWide level is Enhanced; no model flag is
            // consulted for this product family.
            IListField accessoryFieldGroupSetting = (IListField)self.Parent.GetChild("ReceiveAGCGroupSettingAccessory");
            IRecSet radioWideRecSet = self.GetRecSetOfTopLevel("RadioWide");
            if (radioWideRecSet == null) return false;

            string radioWideAudioCfgLevel = (string)((IListField)radioWideRecSet[0].GetField("RadWideAudioConfigurationLevel_42740")).Value;
            // Example: Custom at Basic level gives false, and a missing RadioWide set gives false
            // before the group setting is compared.
            return accessoryFieldGroupSetting.Value == ReceiveAGCGroupSettingAccessory_Lov.ID_CUSTOM.Key && radioWideAudioCfgLevel == RadWideAudioConfigurationLevel_42740_Lov.ID_ENHANCED.Key;
        }

        /// <summary>
        /// This Value validation check whether the Radio is custom and accessory is default.
        /// </summary>
        /// <param name="self">The instance of InfoBag class</param>
        /// <returns></returns>
        [HostNodeAttribute("Editable", "ReceiveAGCGainControlOutputInternal")]
        [HostNodeAttribute("Editable", "ReceiveAGCGainControlTotalInternal")]
        [ReferSetAttribute("RadioWide")]
        [ProductCPVersionAttribute(Product = ProductFamily.LpLtr, Version = "20.00.00")]
        public static bool conGroupSettingRadioIsCustomAndAudioConfigLevelIsEnhanced(INode self)
        {
            // This is the internal counterpart: the Receive AGC internal fields follow the
            // internal group setting under the same Enhanced-level condition.
            IListField radioFieldGroupSetting = (IListField)self.Parent.GetChild("ReceiveAGCGroupSettingInternal");
            IRecSet radioWideRecSet = self.GetRecSetOfTopLevel("RadioWide");
            if (radioWideRecSet == null) return false;

            string radioWideAudioCfgLevel = (string)((IListField)radioWideRecSet[0].GetField("RadWideAudioConfigurationLevel_42740")).Value;        
            // Both conditions must hold, so a Custom internal group setting stays locked until the
            // RadioWide level is switched to Enhanced.
            return radioFieldGroupSetting.Value == ReceiveAGCGroupSettingInternal_Lov.ID_CUSTOM.Key && radioWideAudioCfgLevel == RadWideAudioConfigurationLevel_42740_Lov.ID_ENHANCED.Key;
        }

        #endregion


    }
}
