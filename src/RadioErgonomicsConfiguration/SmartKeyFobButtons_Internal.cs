/*
 * Keeps the fob trunking feature in step with the fob conventional feature of the same record. For
 * fifteen conventional values, the editability check locks the trunking field and the passive
 * setter copies the matching trunking value into it. For any other conventional value the field is
 * editable, and the setter only clears a leftover copy of one of those fifteen values. Both
 * methods carry the same fifteen-value list, so a value added to one list needs adding to the
 * other, or the trunking field could be locked without being synced, or synced while still
 * editable.
 */
namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    using BL.Core.Interface;
    using ASTRO.RadioFeatures.Consts;
    using ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration;

    [ConstraintSettingClass("SmartKeyFobButtons", ConstraintLevel.Internal)]
    public static class SmartKeyFobButtons_Internal
    {
        /// <summary>
        /// Editable is false when the sibling conventional field holds any of the fifteen listed
        /// values, and true for every other value.
        /// </summary>
        [HostNode("Editable", "RadErgoCfgFobTrunkingFeature_A41575")]
        public static bool conSetEditabilityFobTrkFeature(INode self)
        {
            // The conventional field is read as a sibling, so both fields must sit in the same
            // record; its value is compared with each listed key in turn.
            IListField FobConvField = self.GetSibling("RadErgoCfgFobConventionalFeature_A41574") as IListField;

            if ((FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_ZONEBANKUP.Key)
                || (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_ZONEBANKDOWN.Key)
                || (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_ZONEUP.Key)
                || (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_ZONEDOWN.Key)
                || (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_BLUETOOTHHEADSETPTT.Key)
                || (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_BLUETOOTHAUDIOREROUTE.Key)
                || (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_BLUETOOTHCONFIGURATION.Key)
                || (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_TXINHIBIT.Key)
                || (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_VOLUMEUP.Key)
                || (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_VOLUMEDOWN.Key)
                || (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_CHANNELUP.Key)
                || (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_CHANNELDOWN.Key)
                || (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_BLUETOOTHONOFF.Key)
                || (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_BLUETOOTHDISCOVERABLEONOFF.Key)
                || (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_BLUETOOTHINQUIRYONOFF.Key))
            {
                // Returning false locks the trunking field, whose value the passive setter below
                // keeps equal to the conventional choice.
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Runs on the trunking field itself; it never changes the conventional field and writes
        /// only to the trunking field.
        /// </summary>
        [HostNode("PassiveValueSetter", "RadErgoCfgFobTrunkingFeature_A41575")]
        public static void conUpdateFieldsDepOnFobCnvButton_TrunkingFeature(INode self)
        {
            // self is used directly as the trunking list field, so this setter only works when
            // hosted on that field, as the attribute states.
            IListField fobTrunkingField = self as IListField;
            IListField FobConvField = self.GetSibling("RadErgoCfgFobConventionalFeature_A41574") as IListField;

            // Each branch maps a conventional key to the trunking key of the same name, so both
            // lists must define these entries. For example, conventional ZONEUP sets trunking
            // ZONEUP, and the field stays locked because the editability check returns false for
            // ZONEUP.
            if (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_ZONEBANKUP.Key)
            {
                fobTrunkingField.Value = RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_ZONEBANKUP.Key;

            }
            else if (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_ZONEBANKDOWN.Key)
            {
                fobTrunkingField.Value = RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_ZONEBANKDOWN.Key;
            }
            else if (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_ZONEUP.Key)
            {
                fobTrunkingField.Value = RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_ZONEUP.Key;
            }

            else if (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_ZONEDOWN.Key)
            {
                fobTrunkingField.Value = RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_ZONEDOWN.Key;
            }
            else if (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_BLUETOOTHHEADSETPTT.Key)
            {
                fobTrunkingField.Value = RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_BLUETOOTHHEADSETPTT.Key;
            }
            else if (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_BLUETOOTHAUDIOREROUTE.Key)
            {
                fobTrunkingField.Value = RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_BLUETOOTHAUDIOREROUTE.Key;
            }
            else if (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_BLUETOOTHCONFIGURATION.Key)
            {
                fobTrunkingField.Value = RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_BLUETOOTHCONFIGURATION.Key;
            }
            else if (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_BLUETOOTHONOFF.Key)
            {
                fobTrunkingField.Value = RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_BLUETOOTHONOFF.Key;
            }
            else if (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_BLUETOOTHDISCOVERABLEONOFF.Key)
            {
                fobTrunkingField.Value = RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_BLUETOOTHDISCOVERABLEONOFF.Key;
            }
            else if (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_BLUETOOTHINQUIRYONOFF.Key)
            {
                fobTrunkingField.Value = RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_BLUETOOTHINQUIRYONOFF.Key;
            }

            else if (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_TXINHIBIT.Key)
            {
                fobTrunkingField.Value = RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_TXINHIBIT.Key;
            }

            else if (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_CHANNELUP.Key)
            {
                fobTrunkingField.Value = RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_CHANNELUP.Key;
            }
            else if (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_CHANNELDOWN.Key)
            {
                fobTrunkingField.Value = RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_CHANNELDOWN.Key;
            }

            else if (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_VOLUMEUP.Key)
            {
                fobTrunkingField.Value = RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_VOLUMEUP.Key;
            }
            else if (FobConvField.Value == RadErgoCfgFobConventionalFeature_A41574_Lov.ID_VOLUMEDOWN.Key)
            {
                fobTrunkingField.Value = RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_VOLUMEDOWN.Key;
            }
            else if ((fobTrunkingField.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_ZONEBANKUP.Key)
                || (fobTrunkingField.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_ZONEBANKDOWN.Key)
                || (fobTrunkingField.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_ZONEUP.Key)
                || (fobTrunkingField.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_ZONEDOWN.Key)
                || (fobTrunkingField.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_BLUETOOTHHEADSETPTT.Key)
                || (fobTrunkingField.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_BLUETOOTHAUDIOREROUTE.Key)
                || (fobTrunkingField.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_BLUETOOTHCONFIGURATION.Key)
                || (fobTrunkingField.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_BLUETOOTHONOFF.Key)
                || (fobTrunkingField.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_BLUETOOTHDISCOVERABLEONOFF.Key)
                || (fobTrunkingField.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_BLUETOOTHINQUIRYONOFF.Key)
                || (fobTrunkingField.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_CHANNELUP.Key)
                || (fobTrunkingField.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_CHANNELDOWN.Key)
                || (fobTrunkingField.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_VOLUMEUP.Key)
                || (fobTrunkingField.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_VOLUMEDOWN.Key)
                || (fobTrunkingField.Value == RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_TXINHIBIT.Key))
            {
                // After this reset, a later run finds trunking unprogrammed, which matches none of
                // the listed values. The setter then leaves the field alone until the conventional
                // value becomes one of the fifteen again.
                fobTrunkingField.Value = RadErgoCfgFobTrunkingFeature_A41575_Lov.ID_UNPROGRAMMED.Key;
            }
        }
    }
}
