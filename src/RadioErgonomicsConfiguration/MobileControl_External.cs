/*
 * Holds constraint handlers that the host framework picks by their attributes, covering several
 * control head settings. One handler validates a proposed control head button feature, others
 * decide whether the data button index fields apply, validate the action record those fields
 * select, and keep the trunking and conventional data button features consistent. Another fills
 * default references when a new top-level set extension is created. Handlers read radio-wide and
 * ergonomics-wide records through GetRecSetOfTopLevel and neighbouring fields through GetSibling.
 * A handler that finds a problem calls SendInvalidError before returning false, and several of
 * them share RadioErgoBase.ConStandaloneRadioSystemEnableApp as a common condition.
 */
using System;
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.Common.CustomException;
using BL.Utility;
using ASTRO.RadioFeatures.Utility;
using ASTRO.RadioFeatures.Consts;
using System.Collections.Generic;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    /// <summary>
    /// Registers the class as constraint settings at feature level; handlers that target the same
    /// table are told apart by their ProductCPVersion attributes.
    /// </summary>
    [ConstraintSettingClassAttribute("MobileControl", ConstraintLevel.Feature)]
    public static class MobileControl_External
    {
        /// <summary>
        /// Validates a value proposed for the signal independent control head button feature. Each
        /// branch tests one button type against radio-wide dual radio settings or ergonomics-wide
        /// multi control head settings and reports its own error code when the combination is
        /// refused.
        /// </summary>
        [HostNodeAttribute(BL.Core.Interface.Event.Valid_ItemValue, CntrlHeadO5SignalIndependentO5M5MXChiefCHButtonButtonFeature_A19754_Consts.TableName)]
        [ReferSetAttribute(RadioWide_Consts.TableName)]
        [ReferSetAttribute(RadioErgonomicsWide_Consts.TableName)]
        [ProductCPVersionAttribute(Version = "12.00.00")]
        public static bool ConControlHeadEmergencyFeaturesSelect(INode self, string value)
        {
            //Mungeing
            IRecord radioRec = self.GetRecSetOfTopLevel(RadioWide_Consts.TableName)[0];
            // The radio-wide record is taken as the first record of its set; the dual radio
            // selection, emergency radio and fireground evacuation tone fields are cast to their
            // field types and read without null checks in the branches below.
            IListField RadWideDualRadioSelection_A42236 = radioRec.GetField(RadWideDualRadioSelection_A42236_Consts.NodeName) as IListField; 
            IListField RadWideDualRadioEmergencyRadio_A42239 = radioRec.GetField(RadWideDualRadioEmergencyRadio_A42239_Consts.NodeName) as IListField; 
            IBoolField RadWideTPSFiregroundEvacuationTone_A7980 = radioRec.GetField(RadWideTPSFiregroundEvacuationTone_A7980_Consts.NodeName) as IBoolField; 

            // The ergonomics-wide record supplies the multi control head switch and its style,
            // which only the FR and INTERCOM branches use.
            IRecord radioErg = self.GetRecSetOfTopLevel(RadioErgonomicsWide_Consts.TableName)[0];
            IListField RadErgoWideControlHeadMultipleControlHeadStyle_A8561 = radioErg.GetField(RadErgoWideControlHeadMultipleControlHeadStyle_A8561_Consts.NodeName) as IListField; 
            IBoolField RadErgoWideControlHeadMultiControlHead_A8550 = radioErg.GetField(RadErgoWideControlHeadMultiControlHead_A8550_Consts.NodeName) as IBoolField; 
        //Logic
            bool isValid = true;

            // Emergency is refused only when all three conditions hold together. For example,
            // Primary Radio with Secondary Radio as emergency radio but the tone disabled gives
            // !(true && true && false), so isValid is true.
            if(value == CntrlHeadO5SignalIndependentO5M5MXChiefCHButtonButtonFeature_A19754_Lov.ID_EMERGENCY.Key)
            {
                isValid = !(RadWideDualRadioSelection_A42236.Value == RadWideDualRadioSelection_A42236_Lov.ID_PRIMARYRADIO.Key && RadWideDualRadioEmergencyRadio_A42239.Value == RadWideDualRadioEmergencyRadio_A42239_Lov.ID_SECONDARYRADIO.Key && RadWideTPSFiregroundEvacuationTone_A7980.Value);
                if (!isValid)
                {
                    self.SendInvalidError(CPSErrorCodes.ConConvCommonButtonFeatureAssignListMuengCHButtonTypeNotAllowedForTypeSelInteractiveControlType);
                    // "The 'Emergency' button is not allowed when Radio Selection is Primary Radio, Emergency Radio is Secondary Radio and TPS Fireground Evacuation Tone is enabled."
                }
            }
            else if(value == CntrlHeadO5SignalIndependentO5M5MXChiefCHButtonButtonFeature_A19754_Lov.ID_AUXCONTROL1.Key || value == CntrlHeadO5SignalIndependentO5M5MXChiefCHButtonButtonFeature_A19754_Lov.ID_AUXCONTROL2.Key || value == CntrlHeadO5SignalIndependentO5M5MXChiefCHButtonButtonFeature_A19754_Lov.ID_AUXCONTROL3.Key )
            {
                // The three auxiliary control buttons are accepted only with Standalone Radio; any
                // other dual radio selection fails and sends the same error for all three.
                isValid = RadWideDualRadioSelection_A42236.Value == RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key;
                if (!isValid)
                {
                    self.SendInvalidError(CPSErrorCodes.ConConvCommonButtonFeatureAssignListMuengCHButtonTypeNotAllowedForTypeSelInteractiveControlType1);
                    // "The 'Auxiliary Control 1', 'Auxiliary Control 2', and 'Auxiliary Control 3' buttons are not allowed when 'Radio Selection' is '<Value>'."
                }
            }
            else if(value == CntrlHeadO5SignalIndependentO5M5MXChiefCHButtonButtonFeature_A19754_Lov.ID_RADIOSWAP.Key)
            {
                // Radio Swap is the inverse of the auxiliary rule: any dual radio selection other
                // than Standalone Radio passes.
                isValid = RadWideDualRadioSelection_A42236.Value != RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key;
                if (!isValid)
                {
                    self.SendInvalidError(CPSErrorCodes.ConConvCommonButtonFeatureAssignListMuengCHButtonTypeNotAllowedForTypeSelInteractiveControlType2);
                    // "The 'Radio Swap' button is not allowed when Radio Selection is Standalone Radio."
                }
            }
            else if(value ==CntrlHeadO5SignalIndependentO5M5MXChiefCHButtonButtonFeature_A19754_Lov.ID_FR.Key)
            {
                // FR needs both the multi control head switch on and the One Active style. With
                // the switch on and All Active style, the second operand is false and the error is
                // sent.
                isValid = RadErgoWideControlHeadMultiControlHead_A8550.Value &&  RadErgoWideControlHeadMultipleControlHeadStyle_A8561.Value == RadErgoWideControlHeadMultipleControlHeadStyle_A8561_Lov.ID_ONEACTIVE.Key;
                if (!isValid)
                {
                    self.SendInvalidError(CPSErrorCodes.ConConvCommonButtonFeatureAssignListMuengCHButtonTypeNotAllowedForTypeSelInteractiveControlType3);
                    // "The 'FR' button is allowed only when Multi-Control Head is enabled and Control Head Multiple Control Head Style is One Active."
                }
            }
            else if(value ==CntrlHeadO5SignalIndependentO5M5MXChiefCHButtonButtonFeature_A19754_Lov.ID_INTERCOM.Key)
            {
                // INTERCOM passes when multi control head is off, or when it is on with All Active
                // style. The only refused case is the switch on with any other style, such as One
                // Active.
                isValid = (RadErgoWideControlHeadMultiControlHead_A8550.Value &&  RadErgoWideControlHeadMultipleControlHeadStyle_A8561.Value == RadErgoWideControlHeadMultipleControlHeadStyle_A8561_Lov.ID_ALLACTIVE.Key) || !RadErgoWideControlHeadMultiControlHead_A8550.Value;
                if (!isValid)
                {
                    self.SendInvalidError(CPSErrorCodes.ConConvCommonButtonFeatureAssignListMuengCHButtonTypeNotAllowedForTypeSelInteractiveControlType5);
                    // "The 'INTERCOM' button is not allowed when Multi-Control Head is enabled and Control Head Multiple Control Head Style is not Any active."
                }
            }
            // A value that matches none of the listed keys skips every branch and is accepted,
            // because isValid starts as true.
            return isValid;
        }

        /// <summary>
        /// VMACR00492446 05-Jul-2022
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNodeAttribute(BL.Core.Interface.Event.Applicable, BtnTrunkingButtonDatatButtonFeature_A22608_Consts.TableName)]
        [HostNodeAttribute(BL.Core.Interface.Event.Applicable, BtnConventionalButtonDatatButtonFeature_A22610_Consts.TableName)]
        [HostNodeAttribute(BL.Core.Interface.Event.Applicable, MobileNavigationControlUpButton_A41278_Consts.TableName)]
        [HostNodeAttribute(BL.Core.Interface.Event.Applicable, MobileNavigationControlDownButton_A41278_Consts.TableName)]
        [HostNodeAttribute(BL.Core.Interface.Event.Applicable, RadErgoControlO2MFKButtonPress_A42217_Consts.TableName)]
        [HostNodeAttribute(BL.Core.Interface.Event.Applicable, CntrlHeadO5SignalIndependentO5M5MXChiefCHButtonButtonFeature_A19754_Consts.TableName)]
        [ReferSetAttribute(RadioWide_Consts.TableName)]
        [ProductCPVersionAttribute(Version = "12.00.00")]
        public static bool ConStandaloneRadioSystemEnableApp(INode self)
        {
            // Applicability for the listed button tables: when the O7 sibling field is enabled the
            // node is always applicable, otherwise the shared standalone-radio check in
            // RadioErgoBase decides. The sibling is looked up by a literal name, so this method
            // depends on that exact node name.
            IBoolField CntrlHeadO7Enable_A1007 = self.GetSibling("CntrlHeadO7Enable_A1007") as IBoolField;

            if (CntrlHeadO7Enable_A1007.Value){
                return true;
            }
            else{
                return RadioErgoBase.ConStandaloneRadioSystemEnableApp(self);
            }
            
        }

        /// <summary>
        /// Applicability of the conventional data button index for versions marked "-12.00.00"; the
        /// O3 and O9 enable fields are read but both branches evaluate the same comparison.
        /// </summary>
        [HostNodeAttribute(BL.Core.Interface.Event.Applicable, CHO3DataButtonConvIndex_A41419_Consts.TableName)]
        [ReferSetAttribute(RadioWide_Consts.TableName)]
        [ProductCPVersion(Version = "-12.00.00")]
        public static bool ConDataButtonCnvIndexApplicable(INode self)
        {
            // Starts false, but every path overwrites it, so the result depends only on the
            // conventional data button feature being Action Consolidation.
            bool isApplicable = false;
            
            IBoolField CntrlHeadO3Enable_A1003 = self.GetSibling(MobileControl_Consts.CntrlHeadO3Enable_A1003) as IBoolField;
            IBoolField CntrlHeadO9Enable_A1009 = self.GetSibling(MobileControl_Consts.CntrlHeadO9Enable_A1009) as IBoolField;

            if (CntrlHeadO3Enable_A1003.Value || CntrlHeadO9Enable_A1009.Value)
            {
                isApplicable = (self.GetSibling(BtnConventionalButtonDatatButtonFeature_A22610_Consts.NodeName) as IListField).Value == BtnConventionalButtonDatatButtonFeature_A22610_Lov.ID_ACTIONCONSOLIDATION.Key;
            }
            else
            {
                    isApplicable = (self.GetSibling(BtnConventionalButtonDatatButtonFeature_A22610_Consts.NodeName) as IListField).Value == BtnConventionalButtonDatatButtonFeature_A22610_Lov.ID_ACTIONCONSOLIDATION.Key;
            }
           

            return isApplicable;
        }

       
        /// <summary>
        /// Version "12.00.00" counterpart of the conventional index applicability. When O3 or O9 is
        /// enabled it also requires the shared standalone-radio check, so Action Consolidation
        /// alone is not enough in that case.
        /// </summary>
        [HostNodeAttribute(BL.Core.Interface.Event.Applicable, CHO3DataButtonConvIndex_A41419_Consts.TableName)]
        [ReferSetAttribute(RadioWide_Consts.TableName)]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConDataButtonCnvIndexApplicable_7145(INode self)
        {
            bool isApplicable = false;

            IBoolField CntrlHeadO3Enable_A1003 = self.GetSibling(MobileControl_Consts.CntrlHeadO3Enable_A1003) as IBoolField;
            IBoolField CntrlHeadO9Enable_A1009 = self.GetSibling(MobileControl_Consts.CntrlHeadO9Enable_A1009) as IBoolField;

            if (CntrlHeadO3Enable_A1003.Value || CntrlHeadO9Enable_A1009.Value)
            {
                // The standalone check runs first, and because && short-circuits the sibling list
                // field is only read when that check passes.
                isApplicable = RadioErgoBase.ConStandaloneRadioSystemEnableApp(self) && (self.GetSibling(BtnConventionalButtonDatatButtonFeature_A22610_Consts.NodeName) as IListField).Value == BtnConventionalButtonDatatButtonFeature_A22610_Lov.ID_ACTIONCONSOLIDATION.Key;
            }
            else
            {
                // With neither O3 nor O9 enabled, the standalone check is skipped and only the
                // feature value matters.
                isApplicable = (self.GetSibling(BtnConventionalButtonDatatButtonFeature_A22610_Consts.NodeName) as IListField).Value == BtnConventionalButtonDatatButtonFeature_A22610_Lov.ID_ACTIONCONSOLIDATION.Key;
            }


            return isApplicable;
        }

        /// <summary>
        /// Trunking counterpart of the version "12.00.00" rule. With O3 or O9 enabled, the index
        /// applies only if the standalone-radio check passes and the trunking data button feature
        /// is Action Consolidation; otherwise the feature value alone decides.
        /// </summary>
        [HostNodeAttribute(BL.Core.Interface.Event.Applicable, CHO3DataButtonTrkIndex_A41420_Consts.TableName)]
        [ReferSetAttribute(RadioWide_Consts.TableName)]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConDataButtonTrkIndexApplicable_R120000(INode self)
        {
            bool isApplicable = false;

            IBoolField CntrlHeadO3Enable_A1003 = self.GetSibling(MobileControl_Consts.CntrlHeadO3Enable_A1003) as IBoolField;
            IBoolField CntrlHeadO9Enable_A1009 = self.GetSibling(MobileControl_Consts.CntrlHeadO9Enable_A1009) as IBoolField;

            if (CntrlHeadO3Enable_A1003.Value || CntrlHeadO9Enable_A1009.Value)
            {
                isApplicable = RadioErgoBase.ConStandaloneRadioSystemEnableApp(self) && (self.GetSibling(BtnTrunkingButtonDatatButtonFeature_A22608_Consts.NodeName) as IListField).Value == BtnTrunkingButtonDatatButtonFeature_A22608_Lov.ID_ACTIONCONSOLIDATION.Key;
            }
            else
            {
                isApplicable = (self.GetSibling(BtnTrunkingButtonDatatButtonFeature_A22608_Consts.NodeName) as IListField).Value == BtnTrunkingButtonDatatButtonFeature_A22608_Lov.ID_ACTIONCONSOLIDATION.Key;
            }
            return isApplicable;
        }

        /// <summary>
        /// Before version "12.00.00" the trunking index applies whenever the trunking data button
        /// feature is Action Consolidation, with no control head or standalone conditions.
        /// </summary>
        [HostNodeAttribute(BL.Core.Interface.Event.Applicable, CHO3DataButtonTrkIndex_A41420_Consts.TableName)]
        [ReferSetAttribute(RadioWide_Consts.TableName)]
        [ProductCPVersion(Version = "-12.00.00")]
        public static bool ConDataButtonTrkIndexApplicable_Pre_R120000(INode self)
        {
            return (self.GetSibling(BtnTrunkingButtonDatatButtonFeature_A22608_Consts.NodeName) as IListField).Value == BtnTrunkingButtonDatatButtonFeature_A22608_Lov.ID_ACTIONCONSOLIDATION.Key;
        }

        /// <summary>
        /// Validates the record selected by either data button index field. Checks run in a fixed
        /// chain: general action allowed, then siren type Siren Off or All Off, then a relay
        /// pattern selected, then every relay of that pattern set to Off. The first failing stage
        /// sends its own error and ends the chain with false.
        /// </summary>
        [HostNodeAttribute(BL.Core.Interface.Event.Valid_Record, CHO3DataButtonConvIndex_A41419_Consts.TableName)]
        [HostNodeAttribute(BL.Core.Interface.Event.Valid_Record, CHO3DataButtonTrkIndex_A41420_Consts.TableName)]
        [ReferSetAttribute(RadioWide_Consts.TableName)]
        [ReferSetAttribute(ActionConsolidation_Consts.TableName)]
        public static bool ConDataButtonIndexValid(INode self, IRecord record)
        {
            bool result = true;

            IRecSet actionCon = self.GetRecSetOfTopLevel(ActionConsolidation_Consts.TableName);

            // Relay patterns are a child set of the first radio-wide record; the method indexes
            // them directly by the selected record's RecNum below.
            IRecSet relayPatterns = self.GetRecSetOfTopLevel(RadioWide_Consts.TableName)[0].GetChild(RadioWide_Consts.RelayPattern) as IRecSet;

            // If general action is not allowed, none of the siren or relay checks run and the else
            // branch at the end reports it.
            if ((record.GetField(RadioErgoConfigACGeneralActionAllowed_A36579_Consts.NodeName) as IBoolField).Value)
            {
                IListField sirenPattern = record.GetField(RadioErgoConfigACSirenType_A36584_Consts.NodeName) as IListField;

                // Only these two siren types lead on to the relay check; any other siren type
                // falls to the siren error further down.
                if (sirenPattern.Value == RadioErgoConfigACSirenType_A36584_Lov.ID_SIRENOFF.Key || sirenPattern.Value == RadioErgoConfigACSirenType_A36584_Lov.ID_ALLOFF.Key) 
                {
                    // An empty reference means no relay pattern was chosen, which is reported as a
                    // mandatory-field error instead of an all-off error.
                    if ((record.GetField(RadioErgoConfigACRelayPattern_A36582_Consts.NodeName)as IRefField).SelRecord == null)
                    {
                        result = false;
                        self.SendInvalidError(CPSErrorCodes.RadioErgComMobRadioActionCofigurationDialActionRelayPatternMandatory);
                    }
                    else
                    {
                        bool isvalid = false;
                        // The referenced record's RecNum is used as a position in the relay
                        // pattern set, so this relies on record numbers matching positions in that
                        // set.
                        int selRecord = (record.GetField(RadioErgoConfigACRelayPattern_A36582_Consts.NodeName) as IRefField).SelRecord.RecNum;
                        // all Off pattern validation
                        if (relayPatterns[selRecord] != null)
                        {
                            // Each step is ANDed with the previous result, so the first relay that
                            // is not Off makes isvalid false and the remaining relay fields are
                            // not read. A pattern that cannot be found leaves isvalid false.
                            isvalid = (relayPatterns[selRecord].GetField(RadWideGenLightBarPatternRelay1_A36506_Consts.NodeName) as IListField).Value == RadWideGenLightBarPatternRelay1_A36506_Lov.ID_OFF.Key;
                            isvalid = isvalid && (relayPatterns[selRecord].GetField(RadWideGenLightBarPatternRelay2_A36507_Consts.NodeName) as IListField).Value == RadWideGenLightBarPatternRelay2_A36507_Lov.ID_OFF.Key;
                            isvalid = isvalid && (relayPatterns[selRecord].GetField(RadWideGenLightBarPatternRelay3_A36508_Consts.NodeName) as IListField).Value == RadWideGenLightBarPatternRelay3_A36508_Lov.ID_OFF.Key;
                            isvalid = isvalid && (relayPatterns[selRecord].GetField(RadWideGenLightBarPatternRelay4_A36509_Consts.NodeName) as IListField).Value == RadWideGenLightBarPatternRelay4_A36509_Lov.ID_OFF.Key;
                            isvalid = isvalid && (relayPatterns[selRecord].GetField(RadWideGenLightBarPatternRelay5_A36510_Consts.NodeName) as IListField).Value == RadWideGenLightBarPatternRelay5_A36510_Lov.ID_OFF.Key;
                            isvalid = isvalid && (relayPatterns[selRecord].GetField(RadWideGenLightBarPatternRelay6_A36511_Consts.NodeName) as IListField).Value == RadWideGenLightBarPatternRelay6_A36511_Lov.ID_OFF.Key;
                            isvalid = isvalid && (relayPatterns[selRecord].GetField(RadWideGenLightBarPatternRelay7_A36512_Consts.NodeName) as IListField).Value == RadWideGenLightBarPatternRelay7_A36512_Lov.ID_OFF.Key;
                            isvalid = isvalid && (relayPatterns[selRecord].GetField(RadWideGenLightBarPatternRelay8_A36513_Consts.NodeName) as IListField).Value == RadWideGenLightBarPatternRelay8_A36513_Lov.ID_OFF.Key;
                            isvalid = isvalid && (relayPatterns[selRecord].GetField(RadWideGenLightBarPatternRelay9_A36515_Consts.NodeName) as IListField).Value == RadWideGenLightBarPatternRelay9_A36515_Lov.ID_OFF.Key;
                            isvalid = isvalid && (relayPatterns[selRecord].GetField(RadWideGenLightBarPatternRelay10_A36516_Consts.NodeName) as IListField).Value == RadWideGenLightBarPatternRelay10_A36516_Lov.ID_OFF.Key;
                        }

                        // Relay 1 through Relay 10 must all be Off. If any one is on, or the
                        // pattern is missing, the all-off error is sent.
                        result = isvalid;
                        if (!result)
                        {
                            self.SendInvalidError(CPSErrorCodes.RadioErgoComWideActionCofigurationDialActionRelayPatternAllOffMandatory);
                        }
                    }
                }
                else
                {
                    result = false;
                    self.SendInvalidError(CPSErrorCodes.RadioErgComMobRadioActionCofigurationDialActionRelaySirenMandatory);
                }
            }
            else
            {
                result = false;
                self.SendInvalidError(CPSErrorCodes.RadioErgComMobRadioActionCofigurationIsGeneralActionAllowedEnabled);
            }
            return result;

        }

        /// <summary>
        /// Version "15.00.00" rule for the same two index tables. It ignores sirens and relays and
        /// only requires the selected record's action type to be Control.
        /// </summary>
        [HostNodeAttribute(BL.Core.Interface.Event.Valid_Record, CHO3DataButtonConvIndex_A41419_Consts.TableName)]
        [HostNodeAttribute(BL.Core.Interface.Event.Valid_Record, CHO3DataButtonTrkIndex_A41420_Consts.TableName)]
        [ReferSetAttribute(ActionConsolidation_Consts.TableName)]
        [ProductCPVersion(Version = "15.00.00")]
        public static bool ConDataButtonIndexValid_717(INode self, IRecord record)
        {
            bool result = true;

            IListField actionType = record.GetField(RadioErgoConfigACActionType_A42871_Consts.NodeName) as IListField;
            // Any action type other than Control, including an unset one, fails with the VR
            // function error.
            if (actionType.Value!=RadioErgoConfigACActionType_A42871_Lov.ID_CONTROL.Key)
            {
                result = false;
                self.SendInvalidError(CPSErrorCodes.RadioErgoComWideActionCofigurationSelectVRFunctionSelectedFunctionMightBeControlFunction);
            }
            return result;

        }


        /// <summary>
        /// sync logic for BtnTrunkingButtonDatatButtonFeature_A22608, BtnConventionalButtonDatatButtonFeature_A22610
        /// </summary>
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [HostNodeAttribute(BL.Core.Interface.Event.Valid_ItemValue, BtnTrunkingButtonDatatButtonFeature_A22608_Consts.TableName)]
        [ReferSetAttribute(RadioWide_Consts.TableName)]
        public static bool conDataBtnTrkFeatureValid_ConSyncCnvDataBtnFeature(INode self, string value)
        {
            // Validates a proposed trunking data button feature against the conventional data
            // button feature beside it. The three keys come from the O9 trunking list and are
            // compared with both the conventional value and the proposed value, so both lists are
            // expected to share these keys.
            bool isValid = true;
            string actionConsolidation = RadErgCtrlHeadO9DataButtonTrkFeature_A36526_Lov.ID_ACTIONCONSOLIDATION.Key;
            string radioSwap = RadErgCtrlHeadO9DataButtonTrkFeature_A36526_Lov.ID_RADIOSWAP.Key;
            string thirdParty = RadErgCtrlHeadO9DataButtonTrkFeature_A36526_Lov.ID_THIRDPARTY.Key;

            IListField BtnConventionalButtonDatatButtonFeature_A22610Node = self.GetSibling(BtnConventionalButtonDatatButtonFeature_A22610_Consts.NodeName) as IListField;
            // If the conventional sibling is not present, no rule applies and the value is
            // accepted.
            if (BtnConventionalButtonDatatButtonFeature_A22610Node != null)
            {
                // Action Consolidation and Radio Swap must match exactly: when the conventional
                // feature is one of them, the trunking feature must be that same value.
                if (BtnConventionalButtonDatatButtonFeature_A22610Node.Value == actionConsolidation)
                {
                    isValid = value == actionConsolidation;
                    if (!isValid)
                    {
                        self.SendInvalidError(CPSErrorCodes.ConSyncTrkDataBtnFeature_conDataBtnTrkFeatureValidActionConsolidation);
                    }
                }
                else if (BtnConventionalButtonDatatButtonFeature_A22610Node.Value == radioSwap)
                {
                    isValid = value == radioSwap;
                    if (!isValid)
                    {
                        self.SendInvalidError(CPSErrorCodes.ConSyncTrkDataBtnFeature_conDataBtnTrkFeatureValidRadioSwap);
                    }
                }
                else if (BtnConventionalButtonDatatButtonFeature_A22610Node.Value == thirdParty)
                {
                    // For a conventional Third Party feature, a failed standalone-radio check
                    // forces the trunking feature to Third Party as well. When the check passes,
                    // anything except Action Consolidation and Radio Swap is allowed.
                    if (!RadioErgoBase.ConStandaloneRadioSystemEnableApp(self))
                    {
                        isValid = value == thirdParty;
                        if (!isValid)
                        {
                            self.SendInvalidError(CPSErrorCodes.ConSyncTrkDataBtnFeature_conDataBtnTrkFeatureValidThirdParty);
                        }
                    }
                    else
                    {
                        isValid = value != actionConsolidation && value != radioSwap;
                        if (!isValid)
                        {
                            self.SendInvalidError(CPSErrorCodes.ConSyncTrkDataBtnFeature_conDataBtnTrkFeatureValidThirdParty1);
                        }
                    }
                }
                else
                {
                    // For any other conventional feature, the trunking feature may not take the
                    // linked values. Example: with the standalone check failing, Third Party,
                    // Action Consolidation and Radio Swap are all refused; with it passing, Third
                    // Party becomes allowed.
                    if (!RadioErgoBase.ConStandaloneRadioSystemEnableApp(self))
                    {
                        isValid = value != thirdParty && value != actionConsolidation && value != radioSwap;
                        if (!isValid)
                        {
                            self.SendInvalidError(CPSErrorCodes.ConSyncTrkDataBtnFeature_conDataBtnTrkFeatureValidThirdParty2);
                        }
                    }
                    else
                    {
                        isValid = value != actionConsolidation && value != radioSwap;
                        if (!isValid)
                        {
                            self.SendInvalidError(CPSErrorCodes.ConSyncTrkDataBtnFeature_conDataBtnTrkFeatureValidThirdParty3);
                        }
                    }
                }
            }
            // Each failing branch sends a distinct error code, so the message shows which
            // conventional value caused the refusal.
            return isValid;
        }

        /// <summary>
        /// sync logic for BtnConventionalButtonDatatButtonFeature_A22610,BtnTrunkingButtonDatatButtonFeature_A22608
        /// </summary>
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [HostNodeAttribute(BL.Core.Interface.Event.Valid_ItemValue, BtnConventionalButtonDatatButtonFeature_A22610_Consts.TableName)]
        [ReferSetAttribute(RadioWide_Consts.TableName)]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConSyncTrkDataBtnFeature_conDataBtnConvFeatureValid(INode self, string value)
        {
            // Validates a proposed conventional data button feature against the radio-wide dual
            // radio selection; the trunking sibling value is read, but the decision uses only the
            // dual radio selection.
            string trkDataBtnFeatureValue = (self.GetSibling(BtnTrunkingButtonDatatButtonFeature_A22608_Consts.NodeName) as IListField).Value;
            IListField dualRadioSelection = ((self.GetRecSetOfTopLevel(RadioWide_Consts.TableName)[0] as IRecord).GetField(RadWideDualRadioSelection_A42236_Consts.NodeName) as IListField);
            bool isValid = true;

            // The only refused case is Radio Swap while the dual radio selection is Standalone
            // Radio; every other combination falls through and returns true.
            if (dualRadioSelection.Value == RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key && value == BtnConventionalButtonDatatButtonFeature_A22610_Lov.ID_RADIOSWAP.Key)
            {
                self.SendInvalidError(CPSErrorCodes.ConSyncTrkDataBtnFeature_conDataBtnConvFeatureValidRadioSwap);
                return false;
            }
            return isValid;
        }

        /// <summary>
        /// Runs when a new top-level set extension is created and fills default references in the
        /// new record. All three referenced sets are optional, so each one is checked for null and
        /// emptiness before use.
        /// </summary>
        [HostNodeAttribute(BL.Core.Interface.Event.NewTopSetExtesion, "RecSet")]
        [ReferSetAttribute(RadioWide_Consts.TableName, Optional = true)]
        [ReferSetAttribute(ActionConsolidation_Consts.TableName,Optional = true)]
        [ReferSetAttribute(VirtualRadioOptions_Consts.TableName, Optional = true)]
        public static void ConSetKeypadIndexDefaultValue(IRecSet recSet, IRecord blRecord)
        {
           
          
            IRecSet virtualRadioOptions = blRecord.Document.Root.GetRecSetOfTopLevel(VirtualRadioOptions_Consts.TableName);
            IRecSet radioWide = blRecord.Document.Root.GetRecSetOfTopLevel(RadioWide_Consts.TableName);

            // Keypad defaults are written only when both sets exist with records and the
            // siren-and-lights keypad switch on the first virtual radio options record is enabled;
            // && short-circuits so the switch is never read on a missing or empty set.
            if (virtualRadioOptions != null && virtualRadioOptions.TotalNum > 0 && radioWide != null && radioWide.TotalNum > 0 && (virtualRadioOptions[0].GetField(RadWideLabtoolSirenAndLightsKeypadEnable_A41413_Consts.NodeName) as IBoolField).Value)
            {
                // Maps each button key to the RecNum of a relay pattern; the three light button
                // keys reuse RecNums 0 to 2. For example, ID_KEYPADBUTTONSTAR maps to 3, so a
                // record whose BCO value is that key gets the UUID of relay pattern record 3.
                Dictionary<string, int> dataKeys = new Dictionary<string, int>();
                dataKeys.Add("ID_KEYPADBUTTONONE", 0);//1
                dataKeys.Add("ID_KEYPADBUTTONTWO", 1);//2
                dataKeys.Add("ID_KEYPADBUTTONTHREE", 2);//3
                dataKeys.Add("ID_KEYPADBUTTONSTAR", 3);//*
                dataKeys.Add("ID_KEYPADBUTTONZERO", 4);//0
                dataKeys.Add("ID_KEYPADBUTTONPOUND", 5);//#
                dataKeys.Add("ID_FRONTLIGHTBUTTON", 0);
                dataKeys.Add("ID_LEFTLIGHTBUTTON", 1);
                dataKeys.Add("ID_RIGHTLIGHTBUTTON", 2);
                foreach (KeyValuePair<string,int> data in dataKeys)
                {
                    string key = data.Key;
                    int relayScreenPatternSelectedRecNum = data.Value;
                    // The two child sets are fetched again on each pass of the outer loop; only
                    // the key and target RecNum change between passes.
                    IRecSet MobileResponseSelectoResponseModeBCOList = (blRecord.GetChild("O9RelayPatternBCOList") as IRecSet);
                    IRecSet responseSelectorRelayPattern = (radioWide[0].GetChild(RadioWide_Consts.RelayPattern) as IRecSet);
                    // Every response-mode BCO record whose BCO value equals the current key gets
                    // its index reference set. If no relay pattern has the target RecNum, the
                    // reference is left unchanged.
                    foreach (IRecord record in MobileResponseSelectoResponseModeBCOList)
                    {
                        IListField bco = record.GetField(RdEgoO9DirLtbarPatternBcoListBco_A36661_Consts.NodeName) as IListField;
                        IRefField bcoUUId = record.GetField(RdEgoO9DirLtbarPatternBcoListIndex_A36707_Consts.NodeName) as IRefField;
                        if (key == bco.Value)
                        {
                            foreach (IRecord recordRP in responseSelectorRelayPattern)
                            {
                                if (recordRP.RecNum == relayScreenPatternSelectedRecNum)
                                {
                                    // The reference is stored as the pattern's UUID and not its
                                    // RecNum; the search stops at the first match.
                                    bcoUUId.Value = recordRP.UUID;
                                    break;
                                }
                            }

                        }
                    }

                    // The same key-to-pattern assignment is repeated for the keypad button
                    // records, so one mapping fills both lists.
                    foreach (IRecord record in (blRecord.GetChild("MobileKeypadButton") as IRecSet))
                    {
                        IListField bco = record.GetField(RadErgCtrlKeypadGeneralKeypadBCO_A41070_Consts.NodeName) as IListField;
                        IRefField bcoUUId = record.GetField(RadErgCtrlKeypadGeneralKeypadButtonIndex_41415_Consts.NodeName) as IRefField;
                        if (key == bco.Value)
                        {
                            foreach (IRecord recordRP in responseSelectorRelayPattern)
                            {
                                if (recordRP.RecNum == relayScreenPatternSelectedRecNum)
                                {
                                    bcoUUId.Value = recordRP.UUID;
                                    break;
                                }
                            }

                        }
                    }
                }
            }
            // This step runs whatever the keypad branch decided. It needs only a non-empty action
            // consolidation set.
            IRecSet actionConsolidation = blRecord.GetRecSetOfTopLevel(ActionConsolidation_Consts.TableName);
            if (actionConsolidation!=null && actionConsolidation.TotalNum>0)
            {
                IRecSet hotCornerMous = (blRecord.GetChild("O9ResponseSelector") as IRecSet);
                foreach (IRecord record in hotCornerMous)
                {
                    IRefField allMetClipCSWField = record.GetField(CHO9PursuitKnobIndex_A36685_Consts.NodeName) as IRefField;
                    // Only the response selector record with RecNum 0 is linked, to the first
                    // action consolidation record; every other record in that set is left as it
                    // is.
                    if (record.RecNum == 0 && actionConsolidation.TotalNum > 0)
                    {
                        allMetClipCSWField.Value = actionConsolidation[0].UUID;
                    }

                }
            }

            // Both data button index reference fields of the new record are passed to UtilityMack
            // helpers on every call, after the defaults above have been written.
            UtilityMack.ConValueSetIfDataTrkIndexChanged_ConventionalIndex_Common(blRecord.GetField(CHO3DataButtonConvIndex_A41419_Consts.NodeName) as IRefField);
            UtilityMack.ConValueSetIfDataCnvIndexChanged_TrunkingIndex_Common(blRecord.GetField(CHO3DataButtonTrkIndex_A41420_Consts.NodeName) as IRefField);
        }

    }

}
