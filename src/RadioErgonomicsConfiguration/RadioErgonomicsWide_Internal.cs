/*
 * Holds the rules that decide whether fields in a radio ergonomics settings group apply, can be
 * edited, are valid, or get a forced value. Each static method is tied to one or more named nodes
 * through HostNode attributes and receives that node as self. Each method reads the current values
 * of neighbouring fields through GetSibling by name, casting them to bool, integer or list fields,
 * and compares list values against the Key of generated list-of-value constants. Validity rules
 * call SendInvalidError with a specific error code before returning false. One setter writes its
 * own node's value instead of returning a result.
 */
using System;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.CommonCPS.ResourceRepository;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    /// <summary>
    /// Every rule reads siblings by exact name and casts with as, so each method expects the named
    /// sibling to exist with the matching field type.
    /// </summary>
    [ConstraintSettingClass(@"RadioErgonomicsWide")]
    public static class RadioErgonomicsWide_Internal
    {
        #region RadioErgonomicsWideHome
        /// <summary>
        /// One method serves both the zone and channel nodes: both apply exactly when the home mode
        /// selection flag is on.
        /// </summary>
        [HostNode("Applicable", "RadErgoWideHomeModeZone_A9691")]
        [HostNode("Applicable", "HomeModeChannel")]
        public static bool ConRadWideHomeModSelIsEnabled(INode self){
            var otherNode=self.GetSibling("RadErgoWideHomeModeHomeModeSelection_A8202") as IBoolField;
            return otherNode.Value;
        }
        #endregion
        
        #region RadioErgonomicsWideControlHead
        /// <summary>
        /// The multiple control head style applies only while the multi control head flag is on.
        /// </summary>
        [HostNode(@"Applicable", "RadErgoWideControlHeadMultipleControlHeadStyle_A8561")]
        public static bool conMultiControlHeadIsEnabled(INode self){
            var otherNode=self.GetSibling("RadErgoWideControlHeadMultiControlHead_A8550") as IBoolField;
            return otherNode.Value;
        }
        #endregion
        
        #region RadioErgonomicsWideAdvancedSettings
        /// <summary>
        /// The long keypress duration must be strictly greater than the short one. For example,
        /// long 600 and short 500 passes, but 500 and 500 reports the error and fails.
        /// </summary>
        [HostNode("Valid", "RadErgoWideAdvancedLongKeypressDurationms_A8450")]
        public static bool ConRadWideLongPressDurIsValid(INode self){
            var thisNode=self.GetSibling("RadErgoWideAdvancedLongKeypressDurationms_A8450") as IIntegerField;
            var otherNode=self.GetSibling("RadErgoWideAdvancedShortKeypressDurationms_A9125") as IIntegerField;
            if(thisNode.Value>otherNode.Value){
                return true;
            }else{
                self.SendInvalidError(CPSErrorCodes.ERR_RadErgoWideAdvancedLongKeypressDurationms_A8450_WRONG_VALUE);
                return false;
            }
            
        }
        
        /// <summary>
        /// The number of zone banks applies only when zone bank operation is set to the enhanced
        /// list entry; any other entry hides it.
        /// </summary>
        [HostNode("Applicable", "RadErgoWideAdvancedNumberofZoneBanks_A37256")]
        public static bool conZoneBankOperationIsEnhanced(INode self){
            var otherNode=self.GetSibling("RadErgoWideAdvancedZoneBankOperation_A37543")as IListField;
            return otherNode.Value == RadErgoWideAdvancedZoneBankOperation_A37543_Lov.ID_ENHANCED.Key;
        }
        
        /// <summary>
        /// The fixed volume level applies only while fixed volume is enabled.
        /// </summary>
        [HostNode("Applicable", "RadErgoWideAdvancedFixedVolumeLevel_A37219")]
        public static bool conFixedVolumeIsEn(INode self){
          var otherNode=self.GetSibling("RadErgoWideAdvancedFixedVolumeEnable_A37218") as IBoolField;
            return otherNode.Value;
        }
        #endregion
        
        #region RadioErgonomicsWidePASiren
        /// <summary>
        /// Checks a candidate manual tone value before it is accepted. The airhorn entry is
        /// rejected only when all three conditions hold together: the value is airhorn, siren
        /// operation is the siren and PA entry, and HiLo airhorn tones is off. Any other
        /// combination passes.
        /// </summary>
        [HostNode("Valid_ItemValue", "RadErgoWidePASirenManualTone_A8464")]
        public static bool ConManualToneIndexValid(INode self, string value){
            var otherNode1=self.GetSibling("RadErgoWidePASirenSirenOperation_A9139") as IListField;
            var otherNode2=self.GetSibling("RadErgoWidePASirenHiLoAirhornTones_A8200") as IBoolField;
            if(value == RadErgoWidePASirenManualTone_A8464_Lov.ID_AIRHORN_1.Key&&
               otherNode1.Value == RadErgoWidePASirenSirenOperation_A9139_Lov.ID_SIRENPA_1.Key&&
               otherNode2.Value==false)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_RadErgoWidePASirenManualTone_A8464_WRONG_VALUE);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Forces the HiLo airhorn tones flag to false whenever siren operation is anything other
        /// than the siren and PA entry, including disabled and PA only. When operation is siren and
        /// PA, the current value is left unchanged. The same entry is the only one for which
        /// ConSirenPaDisplayChoice makes the field applicable and editable, so the flag cannot hold
        /// true while hidden.
        /// </summary>
        [HostNode(@"PassiveValueSetter", "RadErgoWidePASirenHiLoAirhornTones_A8200")]
        public static void conSetSirenPASystemLookupAndSirenPAOnly_SirenHiLoAirhornTones(INode self)
        {
            var siringPaSys=self.GetSibling("RadErgoWidePASirenSirenOperation_A9139") as IListField;
            if(siringPaSys.Value == RadErgoWidePASirenSirenOperation_A9139_Lov.ID_DISABLED.Key)
            {
                (self as IBoolField).Value=false;
            } else if(siringPaSys.Value == RadErgoWidePASirenSirenOperation_A9139_Lov.ID_PAONLY.Key)
            {
                (self as IBoolField).Value=false;
            }
            
            if(!(siringPaSys.Value == RadErgoWidePASirenSirenOperation_A9139_Lov.ID_SIRENPA_1.Key))
            {
                (self as IBoolField).Value=false;
            }
            
        }
        #endregion
        
        #region RadioErgonomicsWideControlHead
        /// <summary>
        /// Runs per record of the four control head tables. It rejects record numbers 2 and 3
        /// whenever the aggregate cable length is the greater-than-40-m entry; all other records
        /// pass, and with the up-to-40-m entry every record passes.
        /// </summary>
        [HostNode(@"Valid_Record","RadErgoWideControlHeadControlHeadVIPInputSource_A7724")]
        [HostNode(@"Valid_Record","RadErgoWideControlHeadRemoteMicSource_A8930")]
        [HostNode(@"Valid_Record","RadErgoWideControlHeadTransceiverDEKDimControl_A9404")]
        [HostNode(@"Valid_Record","RadErgoWideControlHeadTransceiverVolumeControl_A9405")]
        [ProductCPVersion(Version="12.00.00")]
        public static bool ConCHVIPInputSourceValidWhenCableLengthEnable(INode self, IRecord record)
        {
            var otherNode = self.GetSibling("RadErgoWideControlHeadAggregateCableLength_A38456") as IListField;
            if((record.RecNum == 2|| record.RecNum == 3) && otherNode.Value == RadErgoWideControlHeadAggregateCableLength_A38456_Lov.ID_GREATERTHAN40M131FT.Key)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_RadErgoWideControlHeadAggregateCableLength_A38456_CH3_OR_SPK_NOT_ALLOWED);
                return false;
            }
            else
            {
                 return true;
            }
        }
        /// <summary>
        /// Multi control head TX audio routing may be turned on only when multi control head is on
        /// and its style is all active. When the routing flag is false it is always valid, whatever
        /// the other two fields hold.
        /// </summary>
        [HostNode("Valid", "RadErgoWideControlHeadMulCHTxAudioRouting_A38459")]
        public static bool conMulCHTxAudioRootingValid(INode self)
        {
            var thisNode=self as IBoolField;
            var otherNode=self.GetSibling("RadErgoWideControlHeadMultiControlHead_A8550") as IBoolField;
            var otherNode1=self.GetSibling("RadErgoWideControlHeadMultipleControlHeadStyle_A8561") as IListField;
            if(thisNode.Value==false || (otherNode.Value==true&& otherNode1.Value == RadErgoWideControlHeadMultipleControlHeadStyle_A8561_Lov.ID_ALLACTIVE.Key))
            {
                return true;
            }
            self.SendInvalidError(CPSErrorCodes.ERR_RadErgoWideControlHeadMulCHTxAudioRouting_A38459_WRONG_VALUE);
            return false;
        
            
        }
        #endregion
        
        #region RadioErgonomicsWideHornAndLights
        /// <summary>
        /// These six horn and lights settings share one rule: they apply only while the horn lights
        /// flag is on.
        /// </summary>
        [HostNode("Applicable", "RadErgoWideHornandLightsAlarmRearmOption_A7423")]
        [HostNode("Applicable", "RadErgoWideHornandLightsExternalAlarmDelaysec_A7984")]
        [HostNode("Applicable", "RadErgoWideHornandLightsHornDurationsec_A8207")]
        [HostNode("Applicable", "RadErgoWideHornandLightsLightDurationsec_A8430")]        
        [HostNode("Applicable", "RadErgoWideHornandLightsPermanentHornLights_A8697")]
        [HostNode("Applicable", "RadErgoWideHornAndLightsTwoAlarmOption_A9510")]
        public static bool ConHornAndLightIsEnabled(INode self)
        {
            var otherNode=self.GetSibling("RadErgoWideHornandLightsHornLights_A8206") as IBoolField;
            return otherNode.Value;
        }
        
        /// <summary>
        /// The alarm type applies only when horn lights is on and the two alarm option is off.
        /// Switching the two alarm option on hides it even with horn lights on.
        /// </summary>
        [HostNode("Applicable", "RadErgoWideHornandLightsAlarmType_A7424")]
        public static bool ConTwoAlarmOptIsDisabledAndHornAndLightIsEnabled(INode self)
        {
            var thisNode=self.GetSibling("RadErgoWideHornandLightsHornLights_A8206") as IBoolField;
            var otherNode=self.GetSibling("RadErgoWideHornAndLightsTwoAlarmOption_A9510") as IBoolField;
            return thisNode.Value && !(otherNode.Value);
        }
        #endregion
        #region RadioErgonomicsWidePASiren
        /// <summary>
        /// These PA settings apply when siren operation is PA only or siren and PA, and are hidden
        /// for any other entry, such as disabled.
        /// </summary>
        [HostNode("Applicable", "RadErgoWidePASirenDefaultPAVolumeLevel_A7812")]
        [HostNode("Applicable", "RadErgoWidePASirenExternalRadioIgnition_A7992")]
        [HostNode("Applicable", "RadErgoWidePASirenOptionsAudioMuting_A8623")]
        [HostNode("Applicable", "RadErgoWidePASirenPAIgnitionSense_A8683")]
        [HostNode("Applicable", "RadErgoWidePASirenSirenPAAfterReset_A9140")]
        public static bool ConPaOnlyDisplayChoice(INode self)
        {
            var otherNode=self.GetSibling("RadErgoWidePASirenSirenOperation_A9139") as IListField;
            return otherNode.Value == RadErgoWidePASirenSirenOperation_A9139_Lov.ID_PAONLY.Key ||otherNode.Value == RadErgoWidePASirenSirenOperation_A9139_Lov.ID_SIRENPA_1.Key;
        }
        
        /// <summary>
        /// The siren-specific fields apply only for the siren and PA entry. The HiLo tones field
        /// also uses this rule for editability, which pairs with the setter above.
        /// </summary>
        [HostNode("Applicable", "RadErgoWidePASirenSirenIgnitionSense_A9138")]
        [HostNode("Applicable", "RadErgoWidePASirenHiLoAirhornTones_A8200")]
        [HostNode("Applicable", "RadErgoWidePASirenManualTone_A8464")]
        [HostNode("Editable",   "RadErgoWidePASirenHiLoAirhornTones_A8200")]
        public static bool ConSirenPaDisplayChoice(INode self)
        {
            var otherNode=self.GetSibling("RadErgoWidePASirenSirenOperation_A9139") as IListField;
            return otherNode.Value == RadErgoWidePASirenSirenOperation_A9139_Lov.ID_SIRENPA_1.Key;
        }
        #endregion
        #region RadioErgonomicsWideRadioConProfiles
        /// <summary>
        /// Validates the expected number of control heads against the multi control head settings.
        /// One head requires multi control head off; two requires it on; three or four require it
        /// on, all active style and the up-to-40-m cable length. For example, choosing 3 with all
        /// active but the longer cable fails with the 964 error.
        /// </summary>
        [HostNode("Valid_ItemValue", "RadErgoWideControlHeadExpectedNumofControlHeads_A7982")]
        public static bool ConMchNumCtrlHeadsValid(INode self, string value)
        {
            var otherNode = self.GetSibling("RadErgoWideControlHeadMultiControlHead_A8550") as IBoolField;
            // Starts false, so a value matching none of the four entries is rejected without
            // sending any error.
            bool result = false;
            if (value == RadErgoWideControlHeadExpectedNumofControlHeads_A7982_Lov.ID_1.Key)
            {
                result = (otherNode.Value == false);
                if(!result)
                    self.SendInvalidError(CPSErrorCodes.ERR_RadErgoWideControlHeadExpectedNumofControlHeads_A7982_960_MCH);
            }
            else if (value == RadErgoWideControlHeadExpectedNumofControlHeads_A7982_Lov.ID_2.Key)
            {
                result = (otherNode.Value == true);
                if(!result)
                    self.SendInvalidError(CPSErrorCodes.ERR_RadErgoWideControlHeadExpectedNumofControlHeads_A7982_962_MCH);
            }
            else if (value == RadErgoWideControlHeadExpectedNumofControlHeads_A7982_Lov.ID_3.Key
                || value == RadErgoWideControlHeadExpectedNumofControlHeads_A7982_Lov.ID_4.Key)
            {
                var mch = self.GetSibling("RadErgoWideControlHeadMultipleControlHeadStyle_A8561") as IListField;
                var cableLength = self.GetSibling("RadErgoWideControlHeadAggregateCableLength_A38456") as IListField;
                result = (otherNode.Value == true && mch.Value == RadErgoWideControlHeadMultipleControlHeadStyle_A8561_Lov.ID_ALLACTIVE.Key
                        && cableLength.Value == RadErgoWideControlHeadAggregateCableLength_A38456_Lov.ID_UPTO40M131FT.Key);
                if(!result)
                    self.SendInvalidError(CPSErrorCodes.ERR_RadErgoWideControlHeadExpectedNumofControlHeads_A7982_964_MCH);
            }

            return result;
        }
        #endregion
        #region RadioErgonomicsWideRadioLogicalProfiles
        /// <summary>
        /// Shared by the covert and default profile nodes so that the two never hold the same
        /// profile. It uses self.Name to tell which node is being checked, then compares the
        /// candidate value with the other node's current value. For example, with default set to a
        /// profile P, choosing P for covert returns false.
        /// </summary>
        [HostNode(@"Valid_ItemValue", "RadErgoWideLogicalProfileConfigurationCovertProfile_A43135")]
        [HostNode(@"Valid_ItemValue", "RadErgoWideLogicalProfileConfigurationDefaultProfile_A43136")]
        public static bool ConRadioProfileDifferentValid(INode self,string value)
        {
            var covertProfile = self.GetSibling("RadErgoWideLogicalProfileConfigurationCovertProfile_A43135") as IListField;
            var defaultProfile = self.GetSibling("RadErgoWideLogicalProfileConfigurationDefaultProfile_A43136") as IListField;
            // Unlike the other validity rules, both rejections here return false without calling
            // SendInvalidError.
            if(self.Name == covertProfile.Name && value == defaultProfile.Value)
            {
                return false;
            }
            if(self.Name == defaultProfile.Name && value == covertProfile.Value)
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
