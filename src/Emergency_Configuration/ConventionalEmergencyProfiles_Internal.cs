using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using System;
using System.Linq;
using CodePlugConstants = ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.Emergency_Configuration
{
    /// <summary>
    /// Static holder of internal-level rules within a single conventional emergency profile,
    /// together with the setters that keep its two hot-mic transmit-period fields in step.
    /// </summary>
    [ConstraintSettingClass("ConventionalEmergencyProfiles", ConstraintLevel.Internal)]
    public static class ConventionalEmergencyProfiles_Internal
    {
        #region InternalLevel Constraint 

        /// <summary>
        /// HostNode 
        /// • CnvEmerProfMDCEmergencyPTTIDSidetone_A7946
        /// • CnvEmerProfMDCRxBaseTimesec_A8999
        /// • CnvEmerProfMDCTxBaseTimeSec_A9514
        /// of Conventional Emergency Profiles's Node Path
        /// Single Node
        /// Applicable when CnvEmerProfGeneralEmergencyType_A7960 (corresponding record: MDC_Emergency_Configuration_CnvEmergency_CnvEmerProfGeneralEmergencyType_43125_A7960) ="CnvEmerProfGeneralEmergencyType_A7960_Lov_1"  
        /// Description: CnvEmerProfMDCEmergencyPTTIDSidetone_A7946, CnvEmerProfMDCRxBaseTimesec_A8999, and CnvEmerProfMDCTxBaseTimeSec_A9514
        /// are applicaple only when CnvEmerProfGeneralEmergencyType_A7960 ="CnvEmerProfGeneralEmergencyType_A7960_Lov_1"
        /// </summary>
        /// <param name="self"></param>
        [HostNode("Applicable", "CnvEmerProfMDCEmergencyPTTIDSidetone_A7946")]
        [HostNode("Applicable", "CnvEmerProfMDCRxBaseTimesec_A8999")]
        [HostNode("Applicable", "CnvEmerProfMDCTxBaseTimeSec_A9514")]
        public static Boolean ConEmergencyTypeisAlarmAndCall(INode self)
        {
            // Check CnvEmerType_CnvEmerProfGeneralEmergencyType_A7960 == "CnvEmerProfGeneralEmergencyType_A7960_Lov_1";

            IListField CnvEmerType_CnvEmerProfGeneralEmergencyType_A7960 = self.GetSibling("CnvEmerProfGeneralEmergencyType_A7960") as IListField;

            // All three MDC fields share this rule, so changing it changes the applicability of
            // each.
            return CnvEmerType_CnvEmerProfGeneralEmergencyType_A7960.Value == CodePlugConstants.CnvEmerProfGeneralEmergencyType_A7960_Lov.ID_ALARMANDCALL.Key;
        }

        /// <summary>
        /// HostNode ConEmerProEmergencyAutoTransmitMode_A22532(ListField) of Conventional Emergency Profiles's Node Path
        /// Single Node
        /// Applicable to conventional emergency profile of MDC 1200, where alarm and call emergency is utilized  
        /// (Auto Mode is Hot Mic Emergency or Silent Emergency over Audio)
        /// this constraint checks if the input selected for
        /// ASTRO_ConEmerProf_ConEmerProEmergencyAutoTransmitMode_A22532(A.K.A ConEmerAutoMode)  is Hot Mic Emergency or Emergency via Silent Audio
        /// only when the type of emergency is  ConEmergencyTypeMDC for MDC 1200 AlarmandCall
        /// if not Illegal input and error CPSErrorCodes.CNVEMER_IMPLICIT_INVALIDINPUT2 will pop up
        /// </summary>
        /// <param name="self"></param>
        /// <param name="value"></param>
        [HostNode("Valid_ItemValue", "ConEmerProEmergencyAutoTransmitMode_A22532")]
        public static Boolean conEmerTypeIsAlarmAndCallValidity(INode self, string value)
        {
            IListField CnvEmerType_CnvEmerProfGeneralEmergencyType_A7960 = self.GetSibling("CnvEmerProfGeneralEmergencyType_A7960") as IListField;

            // Disabled is accepted for every emergency type.
            if (value == CodePlugConstants.ConEmerProEmergencyAutoTransmitMode_A22532_Lov.ID_DISABLED.Key)
            {
                return true;
            }

            if (value == CodePlugConstants.ConEmerProEmergencyAutoTransmitMode_A22532_Lov.ID_EMERGENCYVIASILENTAUDIO.Key ||
                value == CodePlugConstants.ConEmerProEmergencyAutoTransmitMode_A22532_Lov.ID_HOTMICEMERGENCY.Key)
            {
                // Hot mic and silent audio are allowed only with Alarm and Call; every other value
                // passes.
                if (CnvEmerType_CnvEmerProfGeneralEmergencyType_A7960.Value != CodePlugConstants.CnvEmerProfGeneralEmergencyType_A7960_Lov.ID_ALARMANDCALL.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.CNVEMER_IMPLICIT_INVALIDINPUT2);
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// HostNode CnvEmerProfEmergencyHotAuxMic_A42296 of Conventional Emergency Profiles's Node Path
        /// Single Node
        /// Applicable only when the Auto Transmit Mode (ConEmerProEmergencyAutoTransmitMode_A22532) is Hot Mic Emergency
        /// </summary>
        /// <param name="self"></param>
        [HostNode("Applicable", "CnvEmerProfEmergencyHotAuxMic_A42296")]
        public static Boolean conAutoModeIsHotMicEmergencyForCVN(INode self)
        {
            // Check outerCnvEmerAutoMode == "CnvEmerProfAutoTransmitMode_A22532_Lov_0";

            IListField CnvEmerAutoMode = self.GetSibling("ConEmerProEmergencyAutoTransmitMode_A22532") as IListField;

            return (CnvEmerAutoMode.Value == CodePlugConstants.ConEmerProEmergencyAutoTransmitMode_A22532_Lov.ID_HOTMICEMERGENCY.Key);
        }
        #endregion

        #region InternalLevel Constraint 
        /// <summary>
        /// HostNode CnvEmerProfMDCEnable2_A7924(BoolField) of Conventional Emergency Profiles' node path
        /// Single Node
        /// Applicable to conventional emergency profile of MDC 1200, where alarm and call emergency is utilized  
        /// this constraint checks that the field is disabled
        /// unless the type of emergency is  CnvEmerProfEmergencyGeneralType_A7960 for MDC 1200 AlarmandCall
        /// otherwise error CPSErrorCodes.CNVEMER_INVALIDINPUT will pop up
        /// </summary>
        /// <param name="self"></param>
        [HostNode("Valid", "CnvEmerProfMDCEnable2_A7924")]
        public static Boolean ConEmerRemoMonIsInvalidWhenEnabledAndTypeisNotAlarmAndCall(INode self)
        {
            // Check this_bool == true;
            // Check outerCnvEmerType == "CnvEmerProfGeneralEmergencyType_A7960_Lov_1";

            IBoolField this_bool = self as IBoolField;
            IListField CnvEmerType_CnvEmerProfGeneralEmergencyType_A7960 = self.GetSibling("CnvEmerProfGeneralEmergencyType_A7960") as IListField;

            // A disabled field is always valid, so only the enabled state is checked against the
            // emergency type.
            if (!this_bool.Value)
            {
                return true;
            }

            if (CnvEmerType_CnvEmerProfGeneralEmergencyType_A7960.Value != CodePlugConstants.CnvEmerProfGeneralEmergencyType_A7960_Lov.ID_ALARMANDCALL.Key)
            {
                self.SendInvalidError(CPSErrorCodes.CNVEMER_INVALIDINPUT);
                return false;
            }
            return true;
        }

        /// <summary>
        /// HostNode
        /// • CnvEmerProfGeneralTxPeriodsec1_A8212
        /// • CnvEmerProfGeneralTxPeriodsec2_A43600
        /// of Conventional Emergency Profiles' node path
        /// Single Node
        /// Applicable to conventional emergency profile of MDC 1200, where alarm and call emergency is utilized  
        /// Checks if ConEmerTypeMDC  = 'ASTRO_CnvEmerProf_CnvEmerProfGeneralEmergencyType_A7960_Lov_1'
        /// AND ConEmerAutoMode = 'ASTRO_CnvEmerProf_CnvEmerProfAutoTransmitMode_A22532_Lov_0' (HotMicEmergency)
        /// Description: The transmitted Emergency Period is applicable only if
        /// ConEmerTypeMDC  = 'ASTRO_CnvEmerProf_CnvEmerProfGeneralEmergencyType_A7960_Lov_1'
        /// AND ConEmerAutoMode = 'ASTRO_CnvEmerProf_CnvEmerProfAutoTransmitMode_A22532_Lov_0' (HotMicEmergency)
        /// </summary>
        /// <param name="self"></param>
        [HostNode("Applicable", "CnvEmerProfGeneralTxPeriodsec1_A8212")]
        [HostNode("Applicable", "CnvEmerProfGeneralTxPeriodsec2_A43600")]
        public static Boolean conEmerTypeIsAlarmAndCallAndAutoModeIsHotMic(INode self)
        {
            // Check CnvEmerType_CnvEmerProfGeneralEmergencyType_A7960 == "CnvEmerProfGeneralEmergencyType_A7960_Lov_1";
            // Check CnvEmerAuto_CnvEmerProfAutoTransmitMode_A22532 == "CnvEmerProfAutoTransmitMode_A22532_Lov_0";

            IListField CnvEmerType_CnvEmerProfGeneralEmergencyType_A7960 = self.GetSibling("CnvEmerProfGeneralEmergencyType_A7960") as IListField;
            IListField CnvEmerAuto_CnvEmerProfAutoTransmitMode_A22532 = self.GetSibling("ConEmerProEmergencyAutoTransmitMode_A22532") as IListField;
            // Both transmit-period fields are applicable together, only for Alarm and Call with
            // hot mic.
            return (CnvEmerType_CnvEmerProfGeneralEmergencyType_A7960.Value == CodePlugConstants.CnvEmerProfGeneralEmergencyType_A7960_Lov.ID_ALARMANDCALL.Key
                && CnvEmerAuto_CnvEmerProfAutoTransmitMode_A22532.Value == CodePlugConstants.ConEmerProEmergencyAutoTransmitMode_A22532_Lov.ID_HOTMICEMERGENCY.Key);
        }

        /// <summary>
        /// HostNode CnvEmerProfGeneralTxPeriodsec2_A9131(IntField) of Conventional Emergency Profiles' node path
        /// Single Node
        /// Applicable to conventional emergency profile of MDC 1200, where alarm and call emergency is utilized  
        /// Checks if ConEmerTypeMDC  = 'ASTRO_CnvEmerProf_CnvEmerProfGeneralEmergencyType_A7960_Lov_1'
        /// AND ConEmerAutoMode = 'ASTRO_CnvEmerProf_CnvEmerProfAutoTransmitMode_A22532_Lov_1' (Emergency via Silent Audio)
        /// Description: The Emergency Silent Audio Transmit Period is applicable only if
        /// ConEmerTypeMDC  = 'ASTRO_CnvEmerProf_CnvEmerProfGeneralEmergencyType_A7960_Lov_1'
        /// AND ConEmerAutoMode = 'ASTRO_CnvEmerProf_CnvEmerProfAutoTransmitMode_A22532_Lov_1' (Emergency via Silent Audio)
        /// </summary>
        /// <param name="self"></param>
        [HostNode("Applicable", "CnvEmerProfGeneralTxPeriodsec2_A9131")]
        public static Boolean conEmerTypeIsAlarmAndCallAndAutoModeIsSilentAudio(INode self)
        {
            // Check CnvEmerType_CnvEmerProfGeneralEmergencyType_A7960 == "CnvEmerProfGeneralEmergencyType_A7960_Lov_1";
            // Check CnvEmerAuto_CnvEmerProfAutoTransmitMode_A22532 == "CnvEmerProfAutoTransmitMode_A22532_Lov_1";

            IListField CnvEmerType_CnvEmerProfGeneralEmergencyType_A7960 = self.GetSibling("CnvEmerProfGeneralEmergencyType_A7960") as IListField;
            IListField CnvEmerAuto_CnvEmerProfAutoTransmitMode_A22532 = self.GetSibling("ConEmerProEmergencyAutoTransmitMode_A22532") as IListField;
            // This period is the silent-audio counterpart and is applicable only with the
            // silent-audio auto mode.
            return (CnvEmerType_CnvEmerProfGeneralEmergencyType_A7960.Value == CodePlugConstants.CnvEmerProfGeneralEmergencyType_A7960_Lov.ID_ALARMANDCALL.Key
                && CnvEmerAuto_CnvEmerProfAutoTransmitMode_A22532.Value == CodePlugConstants.ConEmerProEmergencyAutoTransmitMode_A22532_Lov.ID_EMERGENCYVIASILENTAUDIO.Key);
        }
        #endregion

        #region ValueSetter

        /// <summary>
        /// Version >= 19.00.00
        /// Copies CnvEmerProfGeneralTxPeriodsec2_A43600 into CnvEmerProfGeneralTxPeriodsec1_A8212,
        /// rounded up to the next multiple of 10.
        /// </summary>
        /// <param name="self"></param>
        /// <param name="trigger"></param>
        [HostNode("ActiveValueSetter", "Record")]
        [ProductCPVersion(Version = "19.00.00")]
        public static void copyAndConvertValueFromNewHotMicField(INode self, INode trigger)
        {
            IIntegerField txPeriodSec2 = self.GetChild("CnvEmerProfGeneralTxPeriodsec2_A43600") as IIntegerField;
            IIntegerField txPeriodSec1 = self.GetChild("CnvEmerProfGeneralTxPeriodsec1_A8212") as IIntegerField;
            // Rounds the second period up to a multiple of ten before copying it, for example 23
            // gives 30 and 30 stays 30; a value of 0 stays 0.
            txPeriodSec1.Value = (int)Math.Ceiling(txPeriodSec2.Value / 10d) * 10;
        }

        /// <summary>
        /// HostNode CnvEmerProfGeneralTxPeriodsec2_A43600(IntegerField)
        /// Takes over the value of CnvEmerProfGeneralTxPeriodsec1_A8212 for codeplugs older than 19.00.00,
        /// and from 19.00.00 on only when both values no longer round to the same multiple of 10.
        /// </summary>
        /// <param name="self"></param>
        [HostNode("PassiveValueSetter", "CnvEmerProfGeneralTxPeriodsec2_A43600")]
        public static void setNewValueForHotMicField(INode self)
        {
            IIntegerField host = self as IIntegerField;
            IIntegerField txPeriodSec1 = self.GetSibling("CnvEmerProfGeneralTxPeriodsec1_A8212") as IIntegerField;

            // Codeplug versions are compared through BLVersion rather than as strings.
            if (new BLVersion(self.Document.CodeplugVersion) >= new BLVersion("19.00.00"))
            {
                // Ceiling of the host over ten is compared with the first period divided by ten
                // using integer division; for example host 23 with sec1 30 gives 3 against 3 and
                // the host is kept, while host 23 with sec1 40 gives 3 against 4 and the host is
                // overwritten with 40.
                if (Math.Ceiling(host.Value / 10d) != txPeriodSec1.Value / 10)
                {
                    forceChangeValue(host, txPeriodSec1.Value);
                    return;
                }
            }
            else
            {
                // Before 19.00.00 the host always takes the first period's value.
                forceChangeValue(host, txPeriodSec1.Value);
            }
        }

        private static void forceChangeValue(IIntegerField node, int value)
        {
            // The radio-specific flag is set only for the write and is cleared in the finally
            // block, even when the assignment throws.
            try
            {
                (node as INode).IsRadioSpecific = true;
                node.Value = value;
            }
            finally
            {
                (node as INode).IsRadioSpecific = false;
            }
        }
        #endregion
    }
}
