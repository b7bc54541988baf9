/*
 * Keeps a portable button's trunking feature in step with its conventional feature, which sits in
 * a sibling field of the same record. The conventional field may hold one of fifteen shared
 * features: zone and zone bank steps, channel and volume steps, transmit inhibit, or the Bluetooth
 * functions. In that case the passive setter writes the trunking key of the same name into the
 * trunking field, and the editability rule locks that field. When the conventional field holds
 * anything else, the field turns editable again. The setter then resets a trunking value that is
 * one of those fifteen to unprogrammed. Both methods test the same fifteen features, so the copy,
 * the reset and the lock agree with one another.
 */
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using ASTRO.RadioFeatures.Consts;
using ASTRO.Utility;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    /// <summary>
    ///ASTRO2000-12411: Extension function-RadioErgonomicsConfiguration-Compatibility rule
    /// </summary>
    [ConstraintSettingClass("PortableButton", ConstraintLevel.Radio)]
    public class PortableButton_Internal
    {
        /// <summary>
        /// Sync up button assignment on Trunking button feature fields
        /// </summary>
        [HostNode("PassiveValueSetter", "BtnTrunkingPortableButtonFeature_A19546")]
        public static void conUpdateFieldsDepOnCnvButton_TrunkingFeature(INode self)
        {
            // Stays true only when no shared conventional feature matched, and it gates the reset
            // step further down. It is a local flag, not a return value, because the method
            // returns nothing.
            bool result = true;
            IListField fld = self as IListField;
            // The conventional choice drives every branch below. The trunking field is only ever
            // written from it, never the other way round.
            IListField conField = self.GetSibling("BtnGeneralConventionalFeature_A19544") as IListField;
            // The two fields draw keys from separate lists of values, so each conventional key is
            // mapped by hand to the trunking key with the same name. Only the first matching
            // branch runs.
            if (conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKUP.Key)
            {
                // Clearing the flag keeps the reset step from undoing the copy just made. Every
                // branch below clears it in the same way.
                result = false;
                fld.Value = BtnTrunkingPortableButtonFeature_A19546_Lov.ID_ZONEBANKUP.Key;
            }
            else if (conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKDOWN.Key)
            {
                result = false;
                fld.Value = BtnTrunkingPortableButtonFeature_A19546_Lov.ID_ZONEBANKDOWN.Key;
            }
            else if (conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEUP.Key)
            {
                result = false;
                fld.Value = BtnTrunkingPortableButtonFeature_A19546_Lov.ID_ZONEUP.Key;
            }
            else if (conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEDOWN.Key)
            {
                result = false;
                fld.Value = BtnTrunkingPortableButtonFeature_A19546_Lov.ID_ZONEDOWN.Key;
            }
            else if (conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHHEADSETPTT.Key)
            {
                result = false;
                fld.Value = BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHHEADSETPTT.Key;
            }
            else if (conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_TXINHIBIT.Key)
            {
                result = false;
                fld.Value = BtnTrunkingPortableButtonFeature_A19546_Lov.ID_TXINHIBIT.Key;
            }
            else if (conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_VOLUMEUP.Key)
            {
                result = false;
                fld.Value = BtnTrunkingPortableButtonFeature_A19546_Lov.ID_VOLUMEUP.Key;
            }
            else if (conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_VOLUMEDOWN.Key)
            {
                result = false;
                fld.Value = BtnTrunkingPortableButtonFeature_A19546_Lov.ID_VOLUMEDOWN.Key;
            }
            else if (conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_CHANNELUP.Key)
            {
                result = false;
                fld.Value = BtnTrunkingPortableButtonFeature_A19546_Lov.ID_CHANNELUP.Key;
            }
            else if (conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_CHANNELDOWN.Key)
            {
                result = false;
                fld.Value = BtnTrunkingPortableButtonFeature_A19546_Lov.ID_CHANNELDOWN.Key;
            }
            else if (conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHAUDIOREROUTE.Key)
            {
                result = false;
                fld.Value = BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHAUDIOREROUTE.Key;
            }
            else if (conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHCONFIGURATION.Key)
            {
                result = false;
                fld.Value = BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHCONFIGURATION.Key;
            }
			else if (conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHONOFF.Key)
            {
                result = false;
                fld.Value = BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHONOFF.Key;
            }
            else if (conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHDISCOVERABLEONOFF.Key)
            {
                result = false;
                fld.Value = BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHDISCOVERABLEONOFF.Key;
            }
            else if (conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHINQUIRYONOFF.Key)
            {
                result = false;
                fld.Value = BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHINQUIRYONOFF.Key;
            }
            // Reached only when the conventional feature is none of the fifteen. Any trunking
            // value that is one of them is reset, so the trunking field never keeps a shared
            // feature on its own. Example: the conventional field moves from VOLUMEUP to another
            // feature while the trunking field still holds VOLUMEUP. The trunking field then
            // becomes UNPROGRAMMED.
            if(result)
            {
                if(fld.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_ZONEBANKUP.Key || fld.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_ZONEBANKDOWN.Key ||
                    fld.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_ZONEUP.Key || fld.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_ZONEDOWN.Key ||
                     fld.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHHEADSETPTT.Key || fld.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHAUDIOREROUTE.Key ||
                      fld.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHCONFIGURATION.Key || fld.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_TXINHIBIT.Key ||
                       fld.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_VOLUMEDOWN.Key || fld.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_VOLUMEUP.Key ||
                        fld.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_CHANNELUP.Key || fld.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_CHANNELDOWN.Key ||
                         fld.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHONOFF.Key || fld.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHDISCOVERABLEONOFF.Key ||
                          fld.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_BLUETOOTHINQUIRYONOFF.Key)
                {
                    // Any trunking value outside the fifteen shared features is kept as it is.
                    fld.Value = BtnTrunkingPortableButtonFeature_A19546_Lov.ID_UNPROGRAMMED.Key;
                }
            }
        }

        /// <summary>
        /// Trunking button feature is not editable while it follows the conventional button assignment
        /// </summary>
        [HostNode("Editable", "BtnTrunkingPortableButtonFeature_A19546")]
        public static bool conSetEditabilityPortTrkFeature(INode self)
        {
             // Reads the same sibling conventional field as the setter above, so editability and
             // the copied value follow one source.
             IListField conField = self.GetSibling("BtnGeneralConventionalFeature_A19544") as IListField;
             // Returns false, making the trunking field read-only, for exactly the fifteen
             // conventional features the setter copies. For example, conventional CHANNELUP leaves
             // the field locked and showing trunking CHANNELUP.
             if (conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKUP.Key ||
                 conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKDOWN.Key ||
                 conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEUP.Key ||
                 conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEDOWN.Key ||                 
                 conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHHEADSETPTT.Key ||
                 conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHAUDIOREROUTE.Key ||
                 conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHCONFIGURATION.Key ||
                  conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHONOFF.Key ||
                  conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHDISCOVERABLEONOFF.Key ||
                  conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_BLUETOOTHINQUIRYONOFF.Key ||
                  conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_TXINHIBIT.Key ||
                  conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_CHANNELUP.Key ||
                  conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_CHANNELDOWN.Key ||
                  conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_VOLUMEUP.Key ||
                  conField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_VOLUMEDOWN.Key)
             {
                 return false;
             }
             // Any other conventional value makes the trunking field editable. The setter has then
             // already reset a shared feature left in it.
             return true;
        }
    }
}
