/*
 * Keeps the conventional and trunking feature fields of each RSM button record consistent with
 * each other. For record 0, it also keeps them consistent with the first record of the
 * PortableButton set under PortableControl. The two value setters recompute these fields from
 * their sources, and the two editability checks lock the fields those setters overwrite. In record
 * 0, both fields are derived from portable button record 0, and neither is editable. In any other
 * record, the user sets the conventional field. When the conventional field holds one of fifteen
 * shared features, the trunking field is forced to the matching trunking key and locked.
 */
using System.Linq;
using Pritatro.CommonCPS.ResourceRepository;

using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    /// <summary>
    /// Each method below is tied by its HostNode attribute to one hook kind and one field name. It
    /// reads and writes fields only through the INode it is handed, walking to the parent record or
    /// the PortableControl record by name.
    /// </summary>
    [ConstraintSettingClass("AccessoryButtons", ConstraintLevel.Serial)]
    public class AccessoryButtons_Internal
    {
        /// <summary>
        /// Sets the RSM conventional feature of record 0 by copying the conventional feature of
        /// portable button record 0. For any other record it returns without touching the field, so
        /// the user's choice stays in place. Both RecordPos = 0 and the RecNum check confine the
        /// copy to the first record.
        /// </summary>
        [HostNode("PassiveValueSetter", "RadErgoCfgRSMlConventionalFeature_A19640", RecordPos = 0)]
        public static void conUpdateFieldsDepOnCnvButton_ConventionalFeature(INode self)
        {
            // The portable button set is reached through the top-level PortableControl record and
            // indexed by position, so its record 0 must exist whenever the RSM record 0 is filled.
            IRecSet portableButtons = ((self.GetIntraTopSetRecord("PortableControl")).GetChild("PortableButton") as IRecSet);

            // self is the field itself, and its Parent is the RSM button record whose RecNum gives
            // its position in the set.
            if ((self.Parent as IRecord).RecNum == 0)
            {
                // The key is copied unchanged between the two conventional lists, so record 0
                // always shows the first portable button's conventional feature.
                // conSetEditabilityRSMCnvFeature keeps this field read-only so the copy is not
                // edited away.
                IListField rsmConventionalFeature = ((portableButtons[0]).GetField("BtnGeneralConventionalFeature_A19544") as IListField);
                ((self as IListField).Value) = rsmConventionalFeature.Value;
            }
        }

        /// <summary>
        /// Derives the RSM trunking feature in two passes. The first pass translates the same
        /// record's conventional feature into the trunking list for fifteen shared features (zone
        /// bank, zone, Bluetooth, TX inhibit, channel and volume). Otherwise it clears a stale
        /// trunking value of one of those fifteen features. The second pass runs for record 0 only
        /// and overwrites the first pass's result from portable button record 0. Because of this,
        /// the first pass's outcome is kept only in records other than 0.
        /// </summary>
        [HostNode("PassiveValueSetter", "RadErgoCfgRSMlTrunkingFeature_A19742")]
        public static void conSetRSMTrkFeature_conUpdateFieldsDepOnCnvButton_conSetValueRSMOrangeTrk(INode self)
        {
            // Fetched up front for the record 0 pass at the end; other records never index into
            // it.
            IRecSet portableButtons = ((self.GetIntraTopSetRecord("PortableControl")).GetChild("PortableButton") as IRecSet);
            IListField rsmTrkFeature;
            IListField rsmConventionalFeature;

            rsmTrkFeature = (self as IListField);
            // Read by name from the same record, so the mapping sees whatever conventional value
            // the record holds at the moment this setter runs.
            rsmConventionalFeature = ((self.Parent as IRecord).GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField);


            // change the Lov value from the Conventional Features into the corresponding value in the Trunking Features Lov
            if (rsmConventionalFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_ZONEBANKUP.Key)
            {
                // Each branch maps a conventional key to the trunking key of the same name. The
                // two lists are distinct, so keys are translated rather than copied. Example:
                // conventional ZONEBANKUP sets trunking ZONEBANKUP, and
                // conSetEditabilityRsmTrkFeature then reports the trunking field as not editable.
                rsmTrkFeature.Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_ZONEBANKUP.Key;
            }
            else if (rsmConventionalFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_ZONEBANKDOWN.Key)
            {
                rsmTrkFeature.Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_ZONEBANKDOWN.Key;
            }
            else if (rsmConventionalFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_ZONEUP.Key)
            {
                rsmTrkFeature.Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_ZONEUP.Key;
            }
            else if (rsmConventionalFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_ZONEDOWN.Key)
            {
                rsmTrkFeature.Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_ZONEDOWN.Key;
            }

            else if (rsmConventionalFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_BLUETOOTHHEADSETPTT.Key)
            {
                // The Bluetooth branches cover headset PTT, audio reroute, configuration, on/off,
                // discoverable and inquiry. Together with TX inhibit, these are seven of the
                // fifteen mapped features.
                rsmTrkFeature.Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHHEADSETPTT.Key;
            }
            else if (rsmConventionalFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_BLUETOOTHAUDIOREROUTE.Key)
            {
                rsmTrkFeature.Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHAUDIOREROUTE.Key;
            }
            else if (rsmConventionalFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_BLUETOOTHCONFIGURATION.Key)
            {
                rsmTrkFeature.Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHCONFIGURATION.Key;
            }
            else if (rsmConventionalFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_BLUETOOTHONOFF.Key)
            {
                rsmTrkFeature.Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHONOFF.Key;
            }
            else if (rsmConventionalFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_BLUETOOTHDISCOVERABLEONOFF.Key)
            {
                rsmTrkFeature.Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHDISCOVERABLEONOFF.Key;
            }
            else if (rsmConventionalFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_BLUETOOTHINQUIRYONOFF.Key)
            {
                rsmTrkFeature.Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHINQUIRYONOFF.Key;
            }
            else if (rsmConventionalFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_TXINHIBIT.Key)
            {
                rsmTrkFeature.Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_TXINHIBIT.Key;
            }

            else if (rsmConventionalFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_CHANNELUP.Key)
            {
                // Channel and volume up/down complete the fifteen; the editability check lists the
                // same fifteen, which keeps the lock and the mapping aligned.
                rsmTrkFeature.Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_CHANNELUP.Key;
            }
            else if (rsmConventionalFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_CHANNELDOWN.Key)
            {
                rsmTrkFeature.Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_CHANNELDOWN.Key;
            }
            else if (rsmConventionalFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_VOLUMEUP.Key)
            {
                rsmTrkFeature.Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_VOLUMEUP.Key;
            }
            else if (rsmConventionalFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_VOLUMEDOWN.Key)
            {
                rsmTrkFeature.Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_VOLUMEDOWN.Key;

            }
            else if (
                   rsmTrkFeature.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_ZONEBANKUP.Key
                || rsmTrkFeature.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_ZONEBANKDOWN.Key
                || rsmTrkFeature.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_ZONEUP.Key
                || rsmTrkFeature.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_ZONEDOWN.Key
                || rsmTrkFeature.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHHEADSETPTT.Key
                || rsmTrkFeature.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHAUDIOREROUTE.Key
                || rsmTrkFeature.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHCONFIGURATION.Key
                || rsmTrkFeature.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHONOFF.Key
                || rsmTrkFeature.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHDISCOVERABLEONOFF.Key
                || rsmTrkFeature.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHINQUIRYONOFF.Key
                || rsmTrkFeature.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_TXINHIBIT.Key
                || rsmTrkFeature.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_CHANNELUP.Key
                || rsmTrkFeature.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_CHANNELDOWN.Key
                || rsmTrkFeature.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_VOLUMEUP.Key
                || rsmTrkFeature.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_VOLUMEDOWN.Key
                )
            {
                // Reached only when the conventional value is none of the fifteen but the trunking
                // field holds one of their trunking counterparts. That value is cleared whether an
                // earlier mapping wrote it or the user chose it, so those features can only come
                // through the conventional field. Example: conventional moves from ZONEUP to an
                // unmapped feature while trunking is still ZONEUP, so trunking becomes
                // UNPROGRAMMED and editable again. Any other trunking value is left alone.
                rsmTrkFeature.Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_UNPROGRAMMED.Key;
            }

            // Record 0 follows portable button record 0 instead of its own conventional field.
            // Since this block writes last, its value replaces whatever the first pass set.
            if ((self.Parent as IRecord).RecNum == 0)
            {
                // Both features of the first portable button are read. Which one drives the result
                // depends on whether the portable conventional feature is one of the fifteen
                // shared features.
                IRecord tempRecord = portableButtons[0];
                IListField portableRsmConv = (IListField)tempRecord.GetField("BtnGeneralConventionalFeature_A19544");
                // This is the trunking list of the portable button, which is a different list from
                // the RSM trunking list it may be copied into below.
                IListField portableRsmTrk = (IListField)tempRecord.GetField("BtnTrunkingPortableButtonFeature_A19546");


                // Checks the same fifteen features as the first pass, in another order and against
                // the portable conventional list. If none matches, the else branch copies the
                // portable button's trunking key unchanged into this field. Example: a portable
                // conventional feature outside the fifteen, with some portable trunking feature X,
                // gives record 0 the trunking value X.
                if (
                       portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKUP.Key
                    || portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKDOWN.Key
                    || portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEUP.Key
                    || portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEDOWN.Key
                    || portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHHEADSETPTT.Key
                    || portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHAUDIOREROUTE.Key
                    || portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHCONFIGURATION.Key
                    || portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_TXINHIBIT.Key
                    || portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_VOLUMEUP.Key
                    || portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_VOLUMEDOWN.Key
                    || portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_CHANNELUP.Key
                    || portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_CHANNELDOWN.Key
                    || portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHONOFF.Key
                    || portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHDISCOVERABLEONOFF.Key
                    || portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHINQUIRYONOFF.Key
                   )
                {
                    // Translates the portable conventional key to the RSM trunking key of the same
                    // name. Example: portable conventional CHANNELUP sets this field to trunking
                    // CHANNELUP, whatever the portable trunking field holds.
                    if (portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKUP.Key)
                    {
                        (self as IListField).Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_ZONEBANKUP.Key;
                    }
                    else if (portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKDOWN.Key)
                    {
                        (self as IListField).Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_ZONEBANKDOWN.Key;
                    }
                    else if (portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEUP.Key)
                    {
                        (self as IListField).Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_ZONEUP.Key;
                    }
                    else if (portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEDOWN.Key)
                    {
                        (self as IListField).Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_ZONEDOWN.Key;
                    }
                    else if (portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHHEADSETPTT.Key)
                    {
                        (self as IListField).Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHHEADSETPTT.Key;
                    }
                    else if (portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHAUDIOREROUTE.Key)
                    {
                        (self as IListField).Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHAUDIOREROUTE.Key;
                    }
                    else if (portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHCONFIGURATION.Key)
                    {
                        (self as IListField).Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHCONFIGURATION.Key;
                    }
                    else if (portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_TXINHIBIT.Key)
                    {
                        (self as IListField).Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_TXINHIBIT.Key;
                    }
                    else if (portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_VOLUMEUP.Key)
                    {
                        (self as IListField).Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_VOLUMEUP.Key;
                    }
                    else if (portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_VOLUMEDOWN.Key)
                    {
                        (self as IListField).Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_VOLUMEDOWN.Key;
                    }
                    else if (portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_CHANNELUP.Key)
                    {
                        (self as IListField).Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_CHANNELUP.Key;
                    }
                    else if (portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_CHANNELDOWN.Key)
                    {
                        (self as IListField).Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_CHANNELDOWN.Key;
                    }
                    else if (portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHONOFF.Key)
                    {
                        (self as IListField).Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHONOFF.Key;
                    }

                    else if (portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHDISCOVERABLEONOFF.Key)
                    {
                        (self as IListField).Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHDISCOVERABLEONOFF.Key;
                    }

                    else if (portableRsmConv.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHINQUIRYONOFF.Key)
                    {
                        (self as IListField).Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_BLUETOOTHINQUIRYONOFF.Key;
                    }

                    else if (portableRsmTrk.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_ZONEBANKUP.Key
                          || portableRsmTrk.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_ZONEBANKDOWN.Key
                          || portableRsmTrk.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_ZONEUP.Key
                          || portableRsmTrk.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_ZONEDOWN.Key
                          || portableRsmTrk.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHHEADSETPTT.Key
                          || portableRsmTrk.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHAUDIOREROUTE.Key
                          || portableRsmTrk.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHCONFIGURATION.Key
                          || portableRsmTrk.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_TXINHIBIT.Key
                          || portableRsmTrk.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_VOLUMEUP.Key
                          || portableRsmTrk.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_VOLUMEDOWN.Key
                          || portableRsmTrk.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_CHANNELUP.Key
                          || portableRsmTrk.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_CHANNELDOWN.Key
                          || portableRsmTrk.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHONOFF.Key
                          || portableRsmTrk.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHDISCOVERABLEONOFF.Key
                          || portableRsmTrk.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHINQUIRYONOFF.Key
                       )
                    {
                        (self as IListField).Value = RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_UNPROGRAMMED.Key;
                    }
                }

                else
                {
                    (self as IListField).Value = portableRsmTrk.Value;
                }
            }
        }

        /// <summary>
        /// Locks the conventional field of record 0, since
        /// conUpdateFieldsDepOnCnvButton_ConventionalFeature overwrites it from the portable
        /// button. Every other record is editable with no further checks.
        /// </summary>
        [HostNode("Editable", "RadErgoCfgRSMlConventionalFeature_A19640")]
        public static bool conSetEditabilityRSMCnvFeature(INode self)
        {
            if ((self.Parent as IRecord).RecNum == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Locks the trunking field wherever the value setter forces it: always in record 0, and in
        /// any other record whose conventional feature is one of the fifteen mapped features. This
        /// list must stay in step with the mapping branches of
        /// conSetRSMTrkFeature_conUpdateFieldsDepOnCnvButton_conSetValueRSMOrangeTrk. A feature
        /// added to only one of them would either leave an editable field that gets overwritten, or
        /// lock a field at whatever value it already holds.
        /// </summary>
        [HostNode("Editable", "RadErgoCfgRSMlTrunkingFeature_A19742")]
        public static bool conSetEditabilityRsmTrkFeature(INode self)
        {
            IRecord parentRecord = (self.Parent as IRecord);
            // Record 0 is locked before its conventional value is even read, because the value
            // setter fills record 0 from the portable button regardless of that value.
            if (parentRecord.RecNum == 0)
                return false;

            // The conventional field is read by name from the same record, so the answer reflects
            // the conventional value current at the time editability is asked.
            IListField rsmConvFeature = (IListField)parentRecord.GetField("RadErgoCfgRSMlConventionalFeature_A19640");
            // Same fifteen keys as the value setter's mapping. Example: conventional VOLUMEDOWN
            // means trunking is set to VOLUMEDOWN and reported as not editable.
            if (rsmConvFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_ZONEBANKUP.Key
                || rsmConvFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_ZONEBANKDOWN.Key
                || rsmConvFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_ZONEUP.Key
                || rsmConvFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_ZONEDOWN.Key
                || rsmConvFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_BLUETOOTHHEADSETPTT.Key
                || rsmConvFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_BLUETOOTHAUDIOREROUTE.Key
                || rsmConvFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_BLUETOOTHCONFIGURATION.Key
                || rsmConvFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_TXINHIBIT.Key
                || rsmConvFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_VOLUMEUP.Key
                || rsmConvFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_VOLUMEDOWN.Key
                || rsmConvFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_CHANNELUP.Key
                || rsmConvFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_CHANNELDOWN.Key
                || rsmConvFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_BLUETOOTHONOFF.Key
                || rsmConvFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_BLUETOOTHDISCOVERABLEONOFF.Key
                || rsmConvFeature.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_BLUETOOTHINQUIRYONOFF.Key
                )
                return false;
            // Outside the fifteen, the trunking choice is left to the user. The value setter still
            // resets any of the fifteen trunking keys to UNPROGRAMMED, so only the remaining
            // trunking values survive an edit.
            return true;
        }
    }
}
