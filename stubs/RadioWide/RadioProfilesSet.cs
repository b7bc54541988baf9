// Stand-in for the host program's radio profile entity (BL.Core.Entity): which GroupSetting of a
// radio profile governs which audio field, and the values a GroupSetting other than Custom
// defines: a radio field holds its default (the Default its definition gives), an accessory field
// the value of the radio field of its row.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BL.Core.Host;
using BL.Core.Interface;

namespace BL.Core.Entity
{
    public static partial class RadioProfilesSet
    {
        private const string GroupSettingRadioName = "GroupSettingRadioName", RadioFieldName = "RadioFieldName",
            GroupSettingAccessoryName = "GroupSettingAccessoryName", AccessoryFieldName = "AccessoryFieldName";

        /// <summary>The GroupSetting value under which the user sets the governed fields.</summary>
        private const string Custom = "ID_CUSTOM";

        /// <summary>The suffix of the twin an accessory field and GroupSetting have on the profiles of product model 13.</summary>
        private const string Twin = "1";

        /// <summary>The governed fields of a row, radio first: null names the radio field, a string the accessory field with that suffix.</summary>
        private static readonly string[] Suffixes = { null, "", Twin };

        /// <summary>Each group: the radio and the accessory GroupSetting, then radio:accessory field pairs.</summary>
        private static readonly string[][] Groups =
        {
            new[]
            {
                "GainSensitivityGroupSettingRadio_42608", "GainSensitivityGroupSettingAccessory_42610",
                "RadProfAudioSettingsAnalogAGC1_A7440:RadProfAudioSettingsAnalogAGC2_A7439",
                "RadProfAudioSettingsDigitalAGC1_A7854:RadProfAudioSettingsDigitalAGC2_A7853",
                "RadProfAudioSettingsSecurenetAGC1_A9099:RadProfAudioSettingsSecurenetAGC2_A9098",
                "RadProfAudioSettingsOutput_A8679:AGCGainControlOutputAccessory_42644",
                "RadProfAudioSettingsTotal_A9394:AGCGainControlTotalAccessory_42645",
                "RadProfAudioSettingsAnalogFixedGain1_A7442:RadProfAudioSettingsAnalogFixedGain2_A7441",
                "RadProfAudioSettingsDigitalFixedGain1_A7856:RadProfAudioSettingsDigitalFixedGain2_A7855",
                "RadProfAudioSettingsSecurenetFixedGain1_A9100:RadProfAudioSettingsSecurenetFixedGain2_A9101",
                "RadioProfileAudioSettingsTxDigitalAnalogBalance_A37715:RadioProfileAudioSettingsDigitalAnalogBalanceAccessory_42661",
            },
            new[]
            {
                "NoiseReductionGroupSettingRadio_42584", "NoiseReductionGroupSettingAccessory_42585",
                "RadProfAudioSettingsCustomIntMicNoiseReductionEnable_A22294:RadProfAudioSettingsCustomExtMicNoiseReductionEnable_A22294",
                "RadProfAudioSettingsIntMicPassAlarmFilter_A42382:RadProfAudioSettingsExternalMicPassAlarmFilter_A42386",
                "RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292:RadProfAudioSettingsExternalMicGeneralNoiseReductionLevelSelection_A22291",
                "RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194:RadProfExternalMicWindNoiseReductionLevelSelection_A21511",
            },
            new[]
            {
                "AudioEqualizationGroupSettingRadio_42613", "AudioEqualizationGroupSettingAccessory_42614",
                "LowFrequencyBandRadio_42638:LowFrequencyBandAccessory_42639",
                "MidFrequencyBandRadio_42640:MidFrequencyBandAccessory_42641",
                "HighFrequencyBandRadio_42642:HighFrequencyBandAccessory_42643",
            },
            new[]
            {
                "AudioEqualizationGroupSettingRadio_42604", "AudioEqualizationGroupSettingAccessory_42605",
                "RadProfLabtoolAnalogBassControl_A19506:AnalogLowFrequencyBandAccessory_42647",
                "AnalogMidFrequencyBandRadio_42648:AnalogMidFrequencyBandAccessory_42649",
                "RadProfAudioSettingsAnalog_A7438:AnalogHighFrequencyBandAccessory_42650",
                "RadProfLabtoolDigitalBassControl_A19507:DigitalLowFrequencyBandAccessory_42652",
                "DigitalMidFrequencyBandRadio_42653:DigitalMidFrequencyBandAccessory_42654",
                "RadProfAudioSettingsDigital_A7850:DigitalHighFrequencyBandAccessory_42655",
                "RadProfLabtoolSecurenetBassControl_A19508:SecurenetLowFrequencyBandAccessory_42657",
                "SecurenetMidFrequencyBandRadio_42658:SecurenetMidFrequencyBandAccessory_42659",
                "RadProfAudioSettingsSecurenet_A9097:SecurenetHighFrequencyBandAccessory_42660",
            },
        };

        /// <summary>One row per governed radio field and its accessory counterpart; the same for every profile.</summary>
        public static DataTable GetMappingTable(INode self)
        {
            var table = new DataTable("GroupSettingMapping");
            foreach (string column in new[] { GroupSettingRadioName, RadioFieldName, GroupSettingAccessoryName, AccessoryFieldName })
            {
                table.Columns.Add(column, typeof(string));
            }
            foreach (string[] group in Groups)
            {
                foreach (string[] pair in group.Skip(2).Select(p => p.Split(':')))
                {
                    table.Rows.Add(group[0], pair[0], group[1], pair[1]);
                }
            }
            return table;
        }

        /// <summary>
        /// After a change of <paramref name="trigger"/>, every row that names it (a GroupSetting or
        /// a governed field) brings its fields to the values their GroupSettings define: the radio
        /// field first, so that the accessory fields follow its new value.
        /// </summary>
        public static void ApplyGroupSettingValue(DataTable table, INode trigger)
        {
            foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => Names(r).Contains(trigger.Name)))
            {
                foreach (Field field in Suffixes.Select(suffix => trigger.Parent.GetChild(GovernedName(row, suffix))).OfType<Field>())
                {
                    field.Text = DefinedValue(row, field) ?? field.Text;
                }
            }
        }

        /// <summary>
        /// True unless the node is a governed field whose GroupSetting defines a value and the
        /// node's value (or <paramref name="value"/>, the candidate) is another.
        /// </summary>
        public static bool IsMatchGroupSettingValue(DataTable table, INode self, string value = null)
        {
            var field = (Field)self;
            string defined = table.Rows.Cast<DataRow>().Where(r => Suffixes.Any(suffix => GovernedName(r, suffix) == field.Name)).Select(r => DefinedValue(r, field)).FirstOrDefault();
            return defined == null || string.Equals(defined, value ?? field.Text, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The row's governed fields and GroupSettings, the accessory twins among them.</summary>
        private static IEnumerable<string> Names(DataRow row)
        {
            return Suffixes.Select(suffix => GovernedName(row, suffix)).Concat(new[]
                { (string)row[GroupSettingRadioName], (string)row[GroupSettingAccessoryName], (string)row[GroupSettingAccessoryName] + Twin });
        }

        /// <summary>The row's radio field (suffix null) or accessory field with that suffix.</summary>
        private static string GovernedName(DataRow row, string suffix)
        {
            return suffix == null ? (string)row[RadioFieldName] : (string)row[AccessoryFieldName] + suffix;
        }

        /// <summary>What the GroupSetting governing the field defines for it; null under Custom or with nothing defined.</summary>
        private static string DefinedValue(DataRow row, Field field)
        {
            bool radio = field.Name == (string)row[RadioFieldName];
            string group = radio ? (string)row[GroupSettingRadioName] : (string)row[GroupSettingAccessoryName] + field.Name.Substring(((string)row[AccessoryFieldName]).Length);
            if (!(field.GetSibling(group) is IListField setting) || setting.Value == Custom)
            {
                return null;
            }
            return radio ? field.DefaultText : (field.GetSibling(GovernedName(row, null)) as Field)?.Text;
        }
    }
}
