/*
 * Static constraint methods for the "TxPowerLevels" settings group. Two predicates decide whether
 * four transmit power level fields apply and can be edited. A third checks the value of the high
 * power level field. The predicates read band selections from the radio options record and
 * frequency-range flags from the first radio-wide record. They first test a gate condition built
 * on the 7/800 MHz band, open frequency or the new band plan. For mobile models, the number of the
 * field's parent record then picks the band whose flags decide. The second predicate differs by
 * its ProductCPVersion attribute value and adds branches for models where UtilityMack.IsFreon is
 * true, reading separate per-band option fields. The validity method compares the high level with
 * sibling low, minimum and maximum fields according to the configuration type and the Smartnet and
 * Smartzone options, sending an error code when a bound fails.
 */
using Pritatro.Common.CustomException;

#region using

using System;
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Utility;
using Pritatro.CommonCPS.Server.EntityModel;
#endregion

namespace ASTRO.RadioFeatures.Constraints
{
    /// <summary>
    /// This class contains all external constraints defined for "TxPowerLevels".
    /// </summary>
    [ConstraintSettingClass("TxPowerLevels", ConstraintLevel.All)]
    public static class TxPowerLevels_External
    {
        #region  Constraint ConTxPowerLevelsByFrequencyRange

        //The constraint has been modified based on new bands with LAB PRD[R001.0000] and PRD[R001.1793] and PRD[R001.1823]
        [HostNode(HostNodePropertyType.Applicable, HostNodePath.RadWideTransmitPowerLevelsTxPowerLevelHighW_A41854)]
        [HostNode(HostNodePropertyType.Applicable, HostNodePath.RadWideTransmitPowerLevelsTxPowerLevelLowW_A41855)]
        [HostNode(HostNodePropertyType.Applicable, HostNodePath.RadWideTransmitPowerLevelsTrkTxPowerLevelLowW_A41860)]
        [HostNode(HostNodePropertyType.Applicable, HostNodePath.RadWideTransmitPowerLevelsConvTxPowerLevelLowW_A41861)]
        [HostNode(HostNodePropertyType.Editable, HostNodePath.RadWideTransmitPowerLevelsTxPowerLevelHighW_A41854)]
        [HostNode(HostNodePropertyType.Editable, HostNodePath.RadWideTransmitPowerLevelsTxPowerLevelLowW_A41855)]
        [HostNode(HostNodePropertyType.Editable, HostNodePath.RadWideTransmitPowerLevelsTrkTxPowerLevelLowW_A41860)]
        [HostNode(HostNodePropertyType.Editable, HostNodePath.RadWideTransmitPowerLevelsConvTxPowerLevelLowW_A41861)]
        [ReferSet(ReferSetSelector.VirtualRadioOptions)]
        [ReferSet(ReferSetSelector.VirtualRadioModel)]
        [ReferSet(ReferSetSelector.RadioWide)]
        [ProductCPVersion(Version = "-15.00.00")]
        public static bool ConTxPowerLevelsByFrequencyRangeNewBand(INode self)
        {
            // Band choices come from the options record and frequency flags from the radio-wide
            // record. Indexing with [0] requires the radio-wide record set to hold at least one
            // record.
            var commonRec = self.GetRadioIdentityModelOptionRecord(ReferSetSelector.VirtualRadioOptions);
            var rec = self.GetRecSetOfTopLevel(ReferSetSelector.RadioWide)[0];

            // The `as` casts give null when a field has another type. Only bResBand is
            // null-checked below, so every other field must exist with the cast type or reading
            // .Value throws.
            IListField banda = commonRec.GetField(HostNodePath.RadInfoLabtoolPrimaryBands_A23987) as IListField;
            IListField bandb = commonRec.GetField(HostNodePath.RadInfoLabtoolSecondaryBands_A23988) as IListField;

            IBoolField fOpenFrequency = rec.GetField(HostNodePath.RadInfoFrequencyRangesOpenFrequency_A22699) as IBoolField;
            IBoolField fDualBand = commonRec.GetField(HostNodePath.RadInfoLabtoolDualBandEnable_A23986) as IBoolField;
            IBoolField fInvalidFreq = rec.GetField(HostNodePath.RadInfoFrequencyRangesAllowInvalidFrequencies_A12493) as IBoolField;
            IBoolField fVHF = rec.GetField(HostNodePath.RadInfoFrequencyRangesVHFUsedinCodeplug_A8481) as IBoolField;
            IBoolField fUHF1_800 = rec.GetField(HostNodePath.RadInfoFrequencyRanges7800MHzUsedinCodeplug_A8512) as IBoolField;
            IBoolField fUHF1 = rec.GetField(HostNodePath.RadInfoFrequencyRangesUHF1UsedinCodeplug_A8504) as IBoolField;
            IBoolField fUHF2 = rec.GetField(HostNodePath.RadInfoFrequencyRangesUHF2UsedinCodeplug_A8507) as IBoolField;
            IBoolField f_900 = rec.GetField(HostNodePath.RadInfoFrequencyRanges900MHzUsedinCodeplug_A8516) as IBoolField;
            IListField bResBand = rec.GetField(HostNodePath.RadWideTxPowerLevelsNewBandPlan78MHzBandSelection_A41851) as IListField;
            
            // Gate test: the field applies only if the radio has the 7/800 MHz band as primary, or
            // as secondary with dual band on, or has invalid frequencies allowed with the 7800 MHz
            // flag, or open frequency, or the new band plan selected. Example: primary VHF, dual
            // band off, invalid frequencies off, open frequency off and no band plan field gives
            // false even for record 0.
            if (banda.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key ||
                (fDualBand.Value && bandb.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key) ||
                (fInvalidFreq.Value && fUHF1_800.Value) || fOpenFrequency.Value ||
                (bResBand != null && bResBand.Value == RadWideTxPowerLevelsNewBandPlan78MHzBandSelection_A41851_Lov.ID_NEW.Key))
            {
                // The parent record's RecNum selects which frequency row this field belongs to, so
                // the parent must be an IRecord.
                var commandIndex = (self.Parent as IRecord).RecNum;

                // Non-mobile models skip the switch and reach the final false for every record.
                bool isMobile = UtilityMack.IsMobile(self.GetRadioIdentityModelOptionRecord(ReferSetSelector.VirtualRadioModel));
                if (isMobile)
                {
                    switch (commandIndex)
                    {
                        case 0:
			                // Record 0 is the VHF row: either VHF primary key, a VHF secondary key
			                // with dual band on, or allowed invalid frequencies with the VHF flag
			                // set.
			                return ((banda.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00570VHF.Key || banda.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_GA00307VHFHP.Key)
								|| (fDualBand.Value && (bandb.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00574VHF.Key|| bandb.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_GA00309VHFHP.Key))
								|| (fInvalidFreq.Value && fVHF.Value));								
                        // Records 1 through 10 share one test that repeats the 7/800 MHz part of
                        // the gate, so here the gate's open-frequency or new-band-plan terms alone
                        // do not make them apply.
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
			                return ((banda.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key)
			                    || (fDualBand.Value && bandb.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key) 
								|| (fInvalidFreq.Value && fUHF1_800.Value));
                        // Record 11 is tied to UHF range 1, including its HP primary and secondary
                        // keys.
                        case 11:
			                return ((banda.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00571UHFRANGE1.Key || banda.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_GA00342UHFR1HP.Key)
								|| (fDualBand.Value && (bandb.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00575UHFRANGE1.Key || bandb.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_GA00344UHFR1HP.Key)) 
								|| (fInvalidFreq.Value && fUHF1.Value));
                        // Records 12 through 14 use UHF range 2, which has a single primary and a
                        // single secondary key.
                        case 12:						
                        case 13:
                        case 14:
			                return ((banda.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00572UHFRANGE2.Key)
								|| (fDualBand.Value && bandb.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00576UHFRANGE2.Key) 
								|| (fInvalidFreq.Value && fUHF2.Value));
                        // Records 15 through 18 use only the 900 MHz primary key or the
                        // invalid-frequency 900 MHz flag; the secondary band is not consulted.
                        case 15:
                        case 16:
                        case 17:
                        case 18:
			                return (banda.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA03056900MHZ.Key || (fInvalidFreq.Value && f_900.Value));												
                        // Record numbers above 18 leave the switch and return false.
                        default:
                            break;
                    }					
                }
            }  
            return false;
        }

        #endregion

	#region  Constraint ConTxPowerLevelsByFrequencyRange 15.0.0

        //The constraint has been modified based on new bands with LAB PRD[R001.0000], PRD[R001.1793], PRD[R001.1823], v15_006 Project PRD[R001.925], ,DVT Add 900MHz PRD[R001.926]
        [HostNode(HostNodePropertyType.Applicable, HostNodePath.RadWideTransmitPowerLevelsTxPowerLevelHighW_A41854)]
        [HostNode(HostNodePropertyType.Applicable, HostNodePath.RadWideTransmitPowerLevelsTxPowerLevelLowW_A41855)]
        [HostNode(HostNodePropertyType.Applicable, HostNodePath.RadWideTransmitPowerLevelsTrkTxPowerLevelLowW_A41860)]
        [HostNode(HostNodePropertyType.Applicable, HostNodePath.RadWideTransmitPowerLevelsConvTxPowerLevelLowW_A41861)]
        [HostNode(HostNodePropertyType.Editable, HostNodePath.RadWideTransmitPowerLevelsTxPowerLevelHighW_A41854)]
        [HostNode(HostNodePropertyType.Editable, HostNodePath.RadWideTransmitPowerLevelsTxPowerLevelLowW_A41855)]
        [HostNode(HostNodePropertyType.Editable, HostNodePath.RadWideTransmitPowerLevelsTrkTxPowerLevelLowW_A41860)]
        [HostNode(HostNodePropertyType.Editable, HostNodePath.RadWideTransmitPowerLevelsConvTxPowerLevelLowW_A41861)]
        [ReferSet(ReferSetSelector.VirtualRadioOptions)]
        [ReferSet(ReferSetSelector.VirtualRadioModel)]
        [ReferSet(ReferSetSelector.RadioWide)]
        [ProductCPVersion(Version = "15.00.00")]
        public static bool ConTxPowerLevelsByFrequencyRangeNewBand_717(INode self)
        {
            // Reads the same records and fields as the earlier predicate; the same rules on a
            // non-empty radio-wide set and on non-null fields hold.
            var commonRec = self.GetRadioIdentityModelOptionRecord(ReferSetSelector.VirtualRadioOptions);
            var rec = self.GetRecSetOfTopLevel(ReferSetSelector.RadioWide)[0];

            IListField banda = commonRec.GetField(HostNodePath.RadInfoLabtoolPrimaryBands_A23987) as IListField;
            IListField bandb = commonRec.GetField(HostNodePath.RadInfoLabtoolSecondaryBands_A23988) as IListField;

            IBoolField fOpenFrequency = rec.GetField(HostNodePath.RadInfoFrequencyRangesOpenFrequency_A22699) as IBoolField;
            IBoolField fDualBand = commonRec.GetField(HostNodePath.RadInfoLabtoolDualBandEnable_A23986) as IBoolField;
            IBoolField fInvalidFreq = rec.GetField(HostNodePath.RadInfoFrequencyRangesAllowInvalidFrequencies_A12493) as IBoolField;
            IBoolField fVHF = rec.GetField(HostNodePath.RadInfoFrequencyRangesVHFUsedinCodeplug_A8481) as IBoolField;
            IBoolField fUHF1_800 = rec.GetField(HostNodePath.RadInfoFrequencyRanges7800MHzUsedinCodeplug_A8512) as IBoolField;
            IBoolField fUHF1 = rec.GetField(HostNodePath.RadInfoFrequencyRangesUHF1UsedinCodeplug_A8504) as IBoolField;
            IBoolField fUHF2 = rec.GetField(HostNodePath.RadInfoFrequencyRangesUHF2UsedinCodeplug_A8507) as IBoolField;
            IBoolField fFreon_900 = rec.GetField(HostNodePath.RadInfoFrequencyRanges900MHzUsedinCodeplug_A8516) as IBoolField;
            IListField bResBand = rec.GetField(HostNodePath.RadWideTxPowerLevelsNewBandPlan78MHzBandSelection_A41851) as IListField;

            //V15_006 Project PRD[R001.925] QA00570VHF QA00571UHFRange1 QA00572UHFRange2  & PRD[R001.926]	900MHz radio
            IBoolField fVHF_Add_Mack = commonRec.GetChild(HostNodePath.RadInfoLabtoolQA00570VHF_A37151) as IBoolField;
            // These option fields are read with GetChild, and the Freon branches below use them in
            // place of banda and bandb.
            IBoolField fUHF1_Add_Mack = commonRec.GetChild(HostNodePath.RadInfoLabtoolQA00571UHFRange1_A42594) as IBoolField;
            IBoolField fUHF2_Add_Mack = commonRec.GetChild(HostNodePath.RadInfoLabtoolQA00572UHFRange2_A42595) as IBoolField;
            IListField band7_8Add_Mack = commonRec.GetChild(HostNodePath.RadInfoLabtoolQA00569_7800MHZ_A42596) as IListField;
            // Two flags come from one list value: the 700 or 7800 key sets the first, the 800 or
            // 7800 key sets the second. Example: 700 sets only the first, so records 1 through 9
            // can apply while record 10 cannot; 7800 sets both.
            bool b7_8Add_Mack_IsOn = (band7_8Add_Mack.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_700MHZ.Key
                                      || band7_8Add_Mack.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_7800MHZ.Key);
            bool bbb7_8Add_Mack_IsOn = (band7_8Add_Mack.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_800MHZ.Key
                                      || band7_8Add_Mack.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_7800MHZ.Key);
            IBoolField f_900Enable = commonRec.GetChild(HostNodePath.RadInfoLabtool900MHzEnable_A42570) as IBoolField;
            IBoolField f_8900Inv = rec.GetField(HostNodePath.RadInfoFrequencyRanges8900MHzUsedinCodeplug_A42502) as IBoolField;
            // These 700 and 800 MHz usage flags count only together with the
            // allow-invalid-frequencies flag, in the gate and in records 1 through 10.
            IBoolField fUHF1_700Inv = rec.GetChild(HostNodePath.RadInfoFrequencyRanges700MHzUsedinCodeplug_A42551) as IBoolField;
            IBoolField fUHF2_800Inv = rec.GetChild(HostNodePath.RadInfoFrequencyRanges800MHzUsedinCodeplug_A42552) as IBoolField;
            
            // This one model record feeds both the IsFreon check and the later IsMobile check.
            var commonRecord = self.GetRadioIdentityModelOptionRecord(ReferSetSelector.VirtualRadioModel);
            bool isFreon = UtilityMack.IsFreon(commonRecord);

            // Gate test: Freon models use their own 700/800 option flags, and other models use the
            // band-list test of the earlier predicate. Open frequency and the new band plan pass
            // the gate for both.
            if ((isFreon && (b7_8Add_Mack_IsOn || bbb7_8Add_Mack_IsOn || (fInvalidFreq.Value && (fUHF1_700Inv.Value || fUHF2_800Inv.Value))))
                || (!isFreon && (banda.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key ||
                (fDualBand.Value && bandb.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key) ||
                (fInvalidFreq.Value && fUHF1_800.Value)))
                || fOpenFrequency.Value ||
                (bResBand != null && bResBand.Value == RadWideTxPowerLevelsNewBandPlan78MHzBandSelection_A41851_Lov.ID_NEW.Key))
            {
                // The parent record number again picks the frequency row, and the parent must be
                // an IRecord.
                var commandIndex = (self.Parent as IRecord).RecNum;

                bool isMobile = UtilityMack.IsMobile(commonRecord);
                if (isMobile)
                {
                    switch (commandIndex)
                    {
                        case 0:
							// Record 0 for Freon models follows the VHF option field; for others
							// it follows the band lists. The invalid-frequency VHF term sits
							// outside both groups, so it applies to either kind of model.
							return (isFreon && fVHF_Add_Mack.Value)
								|| (!isFreon && ((banda.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00570VHF.Key || banda.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_GA00307VHFHP.Key)
								|| (fDualBand.Value && (bandb.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00574VHF.Key || bandb.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_GA00309VHFHP.Key))))
								|| (fInvalidFreq.Value && fVHF.Value);
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
			                // Records 1 through 9 map to the 700 side for Freon models: the 700 or
			                // 7800 selection, or an allowed invalid 700 MHz flag.
			                return ((isFreon && (b7_8Add_Mack_IsOn || (fInvalidFreq.Value && fUHF1_700Inv.Value)) ) || (!isFreon && ((banda.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key)
				                || (fDualBand.Value && bandb.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key) 
								|| (fInvalidFreq.Value && fUHF1_800.Value))));
                        // Record 10 maps to the 800 side for Freon models. Non-Freon models get
                        // the same test as records 1 through 9.
                        case 10:
			                return ((isFreon && (bbb7_8Add_Mack_IsOn || (fInvalidFreq.Value && fUHF2_800Inv.Value))) || (!isFreon && ((banda.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key)
								|| (fDualBand.Value && bandb.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key) 
								|| (fInvalidFreq.Value && fUHF1_800.Value))));								
                        case 11:
                            // For Freon models, records 11 through 14 share one test, so setting
                            // either UHF option, or either UHF flag with invalid frequencies
                            // allowed, makes all four apply together.
                            if (isFreon)
                            {
								return fUHF1_Add_Mack.Value || fUHF2_Add_Mack.Value
									|| (fInvalidFreq.Value && (fUHF1.Value || fUHF2.Value));
                            }
							// Non-Freon models keep the UHF range 1 test of the earlier predicate.
							return ((banda.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00571UHFRANGE1.Key || banda.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_GA00342UHFR1HP.Key)
								|| (fDualBand.Value && (bandb.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00575UHFRANGE1.Key || bandb.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_GA00344UHFR1HP.Key)) 
								|| (fInvalidFreq.Value && fUHF1.Value));
                        case 12:						
                        case 13:
                        case 14:
                            if (isFreon)
                            {
								return fUHF1_Add_Mack.Value || fUHF2_Add_Mack.Value
									|| (fInvalidFreq.Value && (fUHF1.Value || fUHF2.Value));
							}
							return ((banda.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00572UHFRANGE2.Key)
								|| (fDualBand.Value && bandb.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00576UHFRANGE2.Key) 
								|| (fInvalidFreq.Value && fUHF2.Value));
                        case 15:
                        case 16:
                        case 17:
                        case 18:
							// Records 15 through 18 follow the 900 MHz enable option for Freon
							// models and the 900 MHz primary key for others. The invalid-frequency
							// 900 MHz term applies to both.
							return ((isFreon && (f_900Enable.Value))
									||  (!isFreon && (banda.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA03056900MHZ.Key)) 
									|| (fInvalidFreq.Value && fFreon_900.Value));												
                        // Record numbers above 18 fall through to false.
                        default:
                            break;
                    }					
                }
            }  
            return false;
        }
        #endregion		
        #region ConTxPowerLevelHighNewBandValid
        /// <summary>
        /// 1.Must be less than or equal to MAX
        /// 2.Must be greater than or equal to  Low
        /// 3. When TxPowerLevelConfigType = cnvtrk specific for low only
        ///     1.Must be less than or equal to MAX
        ///     2.Must be greater than or equal to min
        /// </summary>
        [HostNode(HostNodePropertyType.Valid, HostNodePath.RadWideTransmitPowerLevelsTxPowerLevelHighW_A41854)]
        [ReferSet(ReferSetSelector.RadioWide)]
        [ReferSet(ReferSetSelector.VirtualRadioOptions)]
        public static bool TxPowerLevelHighNewBandValid(INode self)
        {

            // The conventional low, shared maximum and conventional minimum are siblings of the
            // high field; their values bound it in two of the branches below.
            IDecimalField convTxPowerLevelLow = self.GetSibling(HostNodePath.RadWideTransmitPowerLevelsConvTxPowerLevelLowW_A41861) as IDecimalField;
			IDecimalField convTxPowerLevelMax = self.GetSibling(HostNodePath.RadWideTransmitPowerLevelsTxPowerLevelMaximumW_A41859) as IDecimalField;
            IDecimalField conventionalLowMin = self.GetSibling(HostNodePath.RadWideTransmitPowerLevelsConvTxPowerLevelMinimumW_A41863) as IDecimalField;
            IRecord record = self.GetRecSetOfTopLevel(ReferSetSelector.RadioWide)[0];
            // The options record supplies the Smartnet and Smartzone flags, which pick between the
            // two branches for the per-type configuration.
            IRecord commonOptionsRecord = self.GetRecSetOfTopLevel(ReferSetSelector.VirtualRadioOptions)[0];
            IListField txPowerLevelConfigType = record.GetField(HostNodePath.RadWideTransmitPowerLevelsTxPowerLevelConfigType_A41179) as IListField;
            IBoolField PanelSelectionSmartnet = commonOptionsRecord.GetField(HostNodePath.RadInfoLabtoolH37G50Smartnet_A8184) as IBoolField;
            IBoolField PanelSelectionSmartzone =
                commonOptionsRecord.GetField(HostNodePath.RadInfoLabtoolH38G51Smartzone_A8185) as IBoolField;

            // With neither Smartnet nor Smartzone on, the high value must lie between the
            // conventional low and the maximum and be at least the conventional minimum. Example:
            // low 1, minimum 0.5, maximum 5: high 3 passes, high 6 fails.
            if (txPowerLevelConfigType.Value == RadWideTransmitPowerLevelsTxPowerLevelConfigType_A41179_Lov.ID_CNVTRKSPECIFICFORMINLOWONLY.Key
                && !PanelSelectionSmartnet.Value
                && !PanelSelectionSmartzone.Value)
            {
				if (convTxPowerLevelLow.Value <= (self as IDecimalField).Value && (self as IDecimalField).Value <= convTxPowerLevelMax.Value
                    && ((self as IDecimalField).Value >= conventionalLowMin.Value))
                {
                    return true;
                }
                else
                {
                    // The error is sent before false is returned, so a failed check both reports
                    // Error117200101 and marks the field invalid.
                    self.SendInvalidError(CPSErrorCodes.Error117200101);
                    return false;
                }
            }
            else if (txPowerLevelConfigType.Value == RadWideTransmitPowerLevelsTxPowerLevelConfigType_A41179_Lov.ID_CNVTRKSPECIFICFORMINLOWONLY.Key)
            {
                // When either trunking option is on, the trunking low and trunking minimum are
                // added as lower bounds, on top of the conventional ones.
                if (PanelSelectionSmartnet.Value || PanelSelectionSmartzone.Value)
                {
                    // The trunking low (A41860) and the trunking minimum (A41862) are both checked
                    // as lower bounds.
                    IDecimalField trunkingLow = self.GetSibling(HostNodePath.RadWideTransmitPowerLevelsTrkTxPowerLevelLowW_A41860) as IDecimalField;
                    IDecimalField trunkingMin = self.GetSibling(HostNodePath.RadWideTransmitPowerLevelsTrkTxPowerLevelMinimumW_A41862) as IDecimalField;
                    // Example: conventional low 1, trunking low 2, maximum 5, both minimums 0.5:
                    // high 1.5 fails on the trunking low and sends Error117200102, while high 2
                    // passes.
                    if (convTxPowerLevelLow.Value <= (self as IDecimalField).Value && trunkingLow.Value <= (self as IDecimalField).Value &&
                        (self as IDecimalField).Value <= convTxPowerLevelMax.Value && ((self as IDecimalField).Value >= conventionalLowMin.Value )
                         && ((self as IDecimalField).Value >= trunkingMin.Value ))
                    {
                        return true;
                    }
                    else
                    {
                        self.SendInvalidError(CPSErrorCodes.Error117200102);
                        return false;
                    }
                }
            }
            else if (txPowerLevelConfigType.Value == RadWideTransmitPowerLevelsTxPowerLevelConfigType_A41179_Lov.ID_GLOBAL.Key)
            {
                IDecimalField globalLow = self.GetSibling(HostNodePath.RadWideTransmitPowerLevelsTxPowerLevelLowW_A41855) as IDecimalField;
				IDecimalField unifiedLow = self.GetSibling(HostNodePath.RadWideTransmitPowerLevelsTxPowerLevelMinimumW_A41858) as IDecimalField;
                if (globalLow.Value <= (self as IDecimalField).Value && (self as IDecimalField).Value <= convTxPowerLevelMax.Value
                    && (self as IDecimalField).Value >= unifiedLow.Value )
                {
                    return true;
                }
                else
                {
                    // Each branch sends its own error code, so the code shows which rule set
                    // failed.
                    self.SendInvalidError(CPSErrorCodes.Error117200103);
                    return false;
                }
            }
			// Any other configuration type returns true without comparing bounds.
			return true;
		}

		#endregion
	}
}
