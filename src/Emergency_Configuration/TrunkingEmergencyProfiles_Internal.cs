#region Namespaces

using System;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using ASTRO.RadioFeatures.Constraints.Utility;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Consts;
using System.Runtime.InteropServices;


#endregion

namespace ASTRO.RadioFeatures.Constraints.Emergency_Configuration
{
    /*!
     * 
     * The General constrainting class for Astro25_subscriber level (settings that can be viewed from the component tree, Astro25_subscriber)
     * The class is:
     *  - public
     *  - define the class attribute
     *  - name of the class must be in the format of "<Table name in Storage Definition>";
     *   
     */

    [ConstraintSettingClass("TrunkingEmergencyProfiles", ConstraintLevel.CL_INTERNAL)]

    public static class TrunkingEmergencyProfiles_Internal
    {
        /*!
         *   This constraint checks the applicable of element "TrkEmerProfGeneralConsoleAckRequired_A7712" in data model
         *   "TrunkingEmergencyProfiles_Internal"
         *   
         *       
         *   @param[in] self which is "TrkEmerProfGeneralConsoleAckRequired_A7712"
         *   @return true means this element is applicable.
         *   @return false means this element is not applicable.
         */
        [HostNode("Applicable", "TrkEmerProfGeneralConsoleAckRequired_A7712")]
        public static bool ConEmerAlarmIsEnabled(INode self)
        {
            // The console acknowledge setting applies only when the operation sends an alarm, so
            // Call Only hides it.
            IListField emerProfGeneralEmergencyOperation =
                self.GetSibling("TrkEmerProfGeneralEmergencyOperation_A7926") as IListField;

            // AlarmOnly or AlarmAndCall is selected
            return (emerProfGeneralEmergencyOperation.Value == TrkEmerProfGeneralEmergencyOperation_A7926_Lov.ID_ALARMONLY.Key ||
                emerProfGeneralEmergencyOperation.Value == TrkEmerProfGeneralEmergencyOperation_A7926_Lov.ID_ALARMANDCALL.Key);
        }

        /*!
         *   This constraint checks the applicable of element "TrkEmerProfGeneralTxPeriodsec1_A7939" and "TrkEmerProfGeneralTxPeriodsec2_A43601" in data model
         *   "TrunkingEmergencyProfiles_Internal"
         *   
         *       
         *   @param[in] self which is "TrkEmerProfGeneralTxPeriodsec1_A7939" and "TrkEmerProfGeneralTxPeriodsec2_A43601"
         *   @return true means this element is applicable.
         *   @return false means this element is not applicable.
         */
        [HostNode("Applicable", "TrkEmerProfGeneralTxPeriodsec1_A7939")]
        [HostNode("Applicable", "TrkEmerProfGeneralTxPeriodsec2_A43601")]
        public static bool conAutoTransmitModeIsHotMicEmergency(INode self)
        {
            // Both transmit-period fields share this rule, so they show and hide together.
            IListField emerProfAutoMode =
                self.GetSibling("TrkEmerProEmergencyAutoTransmitMode_A22567") as IListField;

            IListField emerProfGeneralEmergencyOperation =
                self.GetSibling("TrkEmerProfGeneralEmergencyOperation_A7926") as IListField;

            IBoolField revertPTTIDEnable =
                self.GetSibling("TrkEmerProfGeneralRevertPTTID_A12642") as IBoolField;


            IBoolField canAckMobileEmergency =
                self.GetSibling("TrkEmerProfGeneralConsoleAckRequired_A7712") as IBoolField;

            // The visible conditions match the older validation rule for hot mic: Alarm and Call,
            // revert PTT ID on, console ack off.
            return (emerProfAutoMode.Value == TrkEmerProEmergencyAutoTransmitMode_A22567_Lov.ID_HOTMICEMERGENCY.Key &&
                    emerProfGeneralEmergencyOperation.Value == TrkEmerProfGeneralEmergencyOperation_A7926_Lov.ID_ALARMANDCALL.Key &&
                    revertPTTIDEnable.Value == true &&
                    canAckMobileEmergency.Value == false);

        }

        /*!
         *   This constraint checks the applicable of element "TrkEmerProfGeneralTxPeriodsec2_A9132" in data model
         *   "TrunkingEmergencyProfiles_Internal"
         *   
         *       
         *   @param[in] self which is "TrkEmerProfGeneralTxPeriodsec2_A9132"
         *   @return true means this element is applicable.
         *   @return false means this element is not applicable.
         */
        [HostNode("Applicable", "TrkEmerProfGeneralTxPeriodsec2_A9132")]
        public static bool conAutoTransmitModeIsEmerViaSilentAudio(INode self)
        {
            // Same gate as the hot-mic period, but for the silent-audio mode.
            IListField emerProfAutoMode =
                self.GetSibling("TrkEmerProEmergencyAutoTransmitMode_A22567") as IListField;

            IListField emerProfGeneralEmergencyOperation =
                self.GetSibling("TrkEmerProfGeneralEmergencyOperation_A7926") as IListField;

            IBoolField revertPTTIDEnable =
                self.GetSibling("TrkEmerProfGeneralRevertPTTID_A12642") as IBoolField;

            IBoolField canAckMobileEmergency =
                self.GetSibling("TrkEmerProfGeneralConsoleAckRequired_A7712") as IBoolField;

            return (emerProfAutoMode.Value == TrkEmerProEmergencyAutoTransmitMode_A22567_Lov.ID_EMERGENCYVIASILENTAUDIO.Key &&
                    emerProfGeneralEmergencyOperation.Value == TrkEmerProfGeneralEmergencyOperation_A7926_Lov.ID_ALARMANDCALL.Key &&
                    revertPTTIDEnable.Value == true &&
                    canAckMobileEmergency.Value == false);

        }

        /*!
        *   This constraint checks whether the new element value will be accepted as a valid value of the element "TrkEmerProEmergencyAutoTransmitMode_A22567" in data model "TrunkingEmergencyProfiles_Internal"
        *   The constraint is checked in Vaildation procedure and applied to ListField.
        *
        *   This constraint use the field of "Valid_ItemValue", so just need to follow the steps bellow for Constraint_xxxx file:
        *    - set the function access as "public"
        *    - define the formatted function name
        *      - The CheckingFunctionName_HostType(None)_HostName ; 
        *    - add the function in proper namespace
        *    - (Optional)return value is boolean type. 
        *    - defne the attribute [ReferSet_Attribute] when the data model is constrained by some configure the top level record outside
        *                                         
        *   
        *   @param[in] self which is "TrkEmerProEmergencyAutoTransmitMode_A22567"
        *   @param[in] value which is the input value need to checked
        *   @return true means this value is accepted by the element(s) listed.
        *   @return false means this value cannot be accepted by the element(s) listed.
        */
        [HostNode("Valid_ItemValue", "TrkEmerProEmergencyAutoTransmitMode_A22567")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool conAutoTransmitModeIsValid(INode self, string value)
        {
            // This rule applies only up to version 16; later versions use the external rule, which
            // also permits Call Only with the hot-mic option.
            IListField emerProfGeneralEmergencyOperation =
                self.GetSibling("TrkEmerProfGeneralEmergencyOperation_A7926") as IListField;

            IBoolField revertPTTIDEnable =
                self.GetSibling("TrkEmerProfGeneralRevertPTTID_A12642") as IBoolField;

            IBoolField canAckMobileEmergency =
                self.GetSibling("TrkEmerProfGeneralConsoleAckRequired_A7712") as IBoolField;

            // Disabled is always accepted.
            if (value == TrkEmerProEmergencyAutoTransmitMode_A22567_Lov.ID_DISABLED.Key)
            {
                return true;
            }

            else if (value == TrkEmerProEmergencyAutoTransmitMode_A22567_Lov.ID_HOTMICEMERGENCY.Key 
                    || value == TrkEmerProEmergencyAutoTransmitMode_A22567_Lov.ID_EMERGENCYVIASILENTAUDIO.Key)
            {
                // Hot mic and silent audio are rejected unless the operation is Alarm and Call,
                // revert PTT ID is on and console acknowledge is off. Any single mismatch rejects.
                if (
                    (emerProfGeneralEmergencyOperation.Value != TrkEmerProfGeneralEmergencyOperation_A7926_Lov.ID_ALARMANDCALL.Key) ||
                    revertPTTIDEnable.Value == false ||
                    canAckMobileEmergency.Value == true
                )
                {
                    self.SendInvalidError(CPSErrorCodes.RF_NODE_INVALID_ITEM_SELECTED_CONFLICT_BETWEEN_EMERGENCY_PARAMTERS);
                    return false;
                }
            }

            // Values other than the three listed are accepted.
            return true;
        }

        /*!
         *   This constraint checks the applicable of element "TrkEmerProfEmergencyHotAuxMic_A42300" in data model
         *   "TrunkingEmergencyProfiles_Internal"
         *   
         *       
         *   @param[in] self which is "TrkEmerProfEmergencyHotAuxMic_A42300"
         *   @return true means this element is applicable.
         *   @return false means this element is not applicable.
         */
        [HostNode("Applicable", "TrkEmerProfEmergencyHotAuxMic_A42300")]
        public static bool conAutoModeIsHotMicEmergencyForTRK(INode self)
        {
            IListField emerProfAutoMode =
                self.GetSibling("TrkEmerProEmergencyAutoTransmitMode_A22567") as IListField;

            // The hot aux mic setting applies only in hot-mic emergency mode, not in silent audio.
            if (emerProfAutoMode.Value == TrkEmerProEmergencyAutoTransmitMode_A22567_Lov.ID_HOTMICEMERGENCY.Key)
            {
                return true;
            }

            return false;
        }
        /*!
         *   This constraint copies the value from selected emergency profile's "TrkEmerProfGeneralTxPeriodsec2_A43601" to the
         *   selected emergency profile's "TrkEmerProfGeneralTxPeriodsec1_A7939" in data model, rounded up to the nearest multiple of 10
         *     
         *   @param[in] self which is "TrkEmerProfGeneralTxPeriodsec1_A7939"
         *   @return void
         */
        [HostNode("ActiveValueSetter", "Record")]
        [ProductCPVersion(Version = "19.00.00")]
        public static void copyAndConvertValueFromNewHotMicField(INode self, INode trigger)
        {
            // Runs for the whole record from version 19. The old field is always overwritten from
            // the new one, rounded up to a multiple of 10. For example, 23 becomes 30, 30 stays 30
            // and 0 stays 0.
            IIntegerField trkTxPeriodSec2Field = self.GetChild("TrkEmerProfGeneralTxPeriodsec2_A43601") as IIntegerField;
            IIntegerField trkTxPeriodSec1Field = self.GetChild("TrkEmerProfGeneralTxPeriodsec1_A7939") as IIntegerField;
            trkTxPeriodSec1Field.Value = (int) Math.Ceiling(trkTxPeriodSec2Field.Value / 10.00) * 10;
        }

        /*!
          *   This constraint copies the value from selected emergency profile's "TrkEmerProfGeneralTxPeriodsec1_A7939" to the
          *   selected emergency profile's"TrkEmerProfGeneralTxPeriodsec2_A43601" in data model. For constraint version 19 and later,
          *   the value is only copied when it no longer matches "TrkEmerProfGeneralTxPeriodsec2_A43601" rounded up to a multiple of 10,
          *   and simply copied over for constraint version < 19 
          *   
          *   @param[in] self which is "TrkEmerProfGeneralTxPeriodsec2_A43601"
          *   @return void
          */
        [HostNode("PassiveValueSetter", "TrkEmerProfGeneralTxPeriodsec2_A43601")]
        public static void setNewValueForHotMicField(INode self)
        {
            IIntegerField trkTxPeriodSec1Field = self.GetSibling("TrkEmerProfGeneralTxPeriodsec1_A7939") as IIntegerField;
            // For constraint version 19 and later, the value of TrkEmerProfGeneralTxPeriodsec1_A7939 is copied
            // to TrkEmerProfGeneralTxPeriodsec2_A43601 only when the two values no longer match
            if (new BLVersion(self.Document.CodeplugVersion) >= new BLVersion("19.00.00"))
            {
                // The comparison uses ceiling on the new value and integer division on the old
                // one. For example, new 23 against old 30 gives 3 and 3, so nothing changes and a
                // value that rounds to the old one is kept. New 23 against old 40 gives 3 and 4,
                // so 40 is copied over.
                if (Math.Ceiling(((IIntegerField) self).Value/10.00) != (trkTxPeriodSec1Field.Value / 10))
                {
                    // The raw old value is copied, so a later active setter rounds it to the same
                    // value and the two fields settle.
                    forceChangeValue((IIntegerField)self, trkTxPeriodSec1Field.Value);
                }
            }
            else
            {
                // Before version 19, the new field always mirrors the old one.
                forceChangeValue((IIntegerField)self, trkTxPeriodSec1Field.Value);
            }

            
        }

        private static void forceChangeValue(IIntegerField node, int value)
        {
            try
            {
                // The flag is raised only for this write and is reset in finally, so it does not
                // stay set if the assignment throws.
                node.IsRadioSpecific = true;
                node.Value = value;
            }
            finally
            {
                node.IsRadioSpecific = false;
            }
        }

    }
}
