/*
 * Static helpers behind radio codeplug constraints. They read band-split tables, radio option
 * records and radio-wide records through the IRecord and IField node API, and answer whether a
 * frequency, band, IP address or option combination is allowed. The split-table checks take a
 * frequency in one of two forms: a decimal compared directly with the decimal split fields, or a
 * scaled integer compared with split bounds converted the same way through FrequencyConvertBack
 * (and back through FrequencyConvert). For most bands, the band-enable checks first choose a Freon
 * or non-Freon variant through UtilityMack.IsFreon and then scan the split table for a split of
 * that band that holds the frequency. The exception lists are static fields that all callers
 * share; a lookup that finds one null fills it lazily through FCCExceptionHandler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Constraints.FCCExceptionHandler;
using ASTRO.RadioFeatures.Utility;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.Utility
{
    /// <summary>
    /// Every member is static, so nothing here belongs to an instance. The only shared mutable
    /// state is the three public exception lists below.
    /// </summary>
    public static class ConstraintUtility
    {
        /// <summary>
        /// Scale used by FrequencyConvertBack when kiloHertz is false, and used directly by
        /// IsFreqValueValidInRxSplitTable. A decimal field value of 851.0125 becomes 851,012,500 in
        /// that scale.
        /// </summary>
        public const int FREQUENCY_MULTIPLIER = 1000000;
        /// <summary>
        /// Scale used by FrequencyConvertBack when kiloHertz is true, which is how spacing values
        /// are converted. A spacing of 12.5 becomes 12,500 before the division by 5, which gives
        /// 2,500.
        /// </summary>
        public const int CHANNELSPACING_MULTIPLIER = 1000;

        /// <summary>
        /// Exact scaled values that FreqValueIsFCCExceptionPoints reports as exceptions. The list
        /// is public and static, so any caller can read it or replace it. If it is null, the next
        /// lookup calls FCCExceptionHandler.Instance.InitExceptionList.
        /// </summary>
        public static List<int> ConventionalExceptionPointList;
        /// <summary>
        /// Ranges checked after the point list by FreqValueIsFCCExceptionPoints. Both FreqStart and
        /// FreqEnd are inclusive in that lookup.
        /// </summary>
        public static List<FCCExceptionRange> ConventionalExceptionRangeList;
        /// <summary>
        /// Ranges used by FreqRanageIsWithInFCCExceptionRangeList. That method requires a whole
        /// start/end span to fit inside one entry.
        /// </summary>
        public static List<FCCExceptionRange> TrunkingExceptionRangeList;

        /// <summary>
        /// Holds one pair of bounds and nothing else. No ordering is enforced, and every comparison
        /// here uses freq &gt;= FreqStart and freq &lt;= FreqEnd, so an entry whose FreqStart is
        /// above its FreqEnd matches nothing.
        /// </summary>
        public class FCCExceptionRange
        {
            /// <summary>
            /// Stores the bounds exactly as given. They are compared with raw ints, so they must
            /// use the same scale as the frequencies they are tested against.
            /// </summary>
            public FCCExceptionRange(int startFreq, int endFreq)
            {
                FreqStart = startFreq;
                FreqEnd = endFreq;
            }

            public int FreqStart { get; set; }

            public int FreqEnd { get; set; }
        }

        /// <summary>
        /// Return type of GetRxBand and GetTxBand. Unknown is both the enum default and the result
        /// when the RadioWide set is missing or no supported band's split holds the frequency.
        /// </summary>
        public enum FrequencyBand
        {
            Unknown,
            VHF,
            UHF1,
            UHF2,
            P700,//700 band
            P800,
            P900//900 band
        }

        /// <summary>
        /// See review comment to SWL-11574
        /// </summary>
        public static bool IsFreqValueValidInRxSplitTable(int freqValue, IRecSet recsetRxSplitTable)
        {
            // Returns false on the first 700, 700_1, 900 or 800 split that holds freqValue, and
            // true otherwise, including for an empty table. Splits with any other name, such as
            // ID_VHF or ID_P_700M_2, never invalidate a value. freqValue must already be scaled by
            // FREQUENCY_MULTIPLIER, not expressed in the 5-unit steps that FrequencyConvertBack
            // returns.
            foreach (IRecord rec in recsetRxSplitTable)
            {
                IListField rxBandSplitName = rec.GetField("RadWideLabtoolRxBandSplitName_A24797") as IListField;
                IDecimalField rxStartField = rec.GetField("RadWideLabtoolRxStartFrequencySplit_A9032") as IDecimalField;
                IDecimalField rxEndFrequencySplit = rec.GetField("RadWideLabtoolRxEndFrequencySplit_A9015") as IDecimalField;
                // Scales by FREQUENCY_MULTIPLIER and truncates through the int cast, so 851.0125
                // gives 851,012,500. A value with more than six decimals loses its extra digits
                // here instead of raising the ArgumentException that FrequencyConvertBack would
                // raise.
                int rxStartFreq = (int)(rxStartField.Value * FREQUENCY_MULTIPLIER);
                int rxEndFreq = (int)(rxEndFrequencySplit.Value * FREQUENCY_MULTIPLIER);
                if( rxBandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M.Key ||
                    rxBandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_1.Key ||
                    rxBandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_900M.Key)
                {
                    // Both ends are exclusive for the 700, 700_1 and 900 splits. A freqValue
                    // exactly equal to a split start or end is therefore still reported as valid.
                    if (freqValue > rxStartFreq && freqValue < rxEndFreq)
                    {
                        return false;
                    }
                }
                else if (rxBandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_800M.Key)
                {
                    // For the 800 split the start is inclusive and the end exclusive. A freqValue
                    // equal to rxStartFreq returns false, while one equal to rxEndFreq passes this
                    // record.
                    if (freqValue >= rxStartFreq && freqValue < rxEndFreq)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// True when selfValue lies on the channel grid that starts at compareValue, at most 4095
        /// steps above it. With compareValue 1000 and channelSpacValue 25, 1100 passes (a
        /// difference of 100 is 4 steps), but 1110 fails the modulo test and 900 fails the lower
        /// bound. All three values must share one scale.
        /// </summary>
        public static bool IsFrequencyValueValid(int selfValue, int compareValue, int channelSpacValue)
        {
            // A zero spacing skips the modulo test, which would otherwise throw
            // DivideByZeroException.
            if (channelSpacValue != 0)
            {
                if ((selfValue >= compareValue) && (selfValue <= compareValue + (channelSpacValue * 4095)) && ((selfValue - compareValue) % channelSpacValue == 0))
                {
                    return true;
                }
            }
            else
            {
                // With zero spacing the upper bound equals compareValue, so only selfValue ==
                // compareValue returns true.
                if ((selfValue >= compareValue) && (selfValue <= compareValue + (channelSpacValue * 4095)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Finds the first split, in table order, whose band and range hold the Rx value, and
        /// derives the paired Tx frequency from that band's fixed offset. The Tx value comes back
        /// through txFreqValue as a decimal. Returns false, with txFreqValue left at 0, when no
        /// split matches. include700M_1 decides whether 700M_1 splits count alongside 700 splits.
        /// </summary>
        public static bool CheckTxFreqValueMatchRxFreqValue(IRecSet recsetRxSplitTable, IDecimalField rxFreqField, bool include700M_1, out decimal txFreqValue)
        {
            // An out parameter must be assigned on every path, including the final false return,
            // so it is set first.
            txFreqValue = 0;
            // FrequencyConvertBack returns 5-unit steps, and multiplying by 5 restores the scaled
            // integer, so 851.0125 becomes 851,012,500. It throws ArgumentException when the
            // scaled value is not a whole multiple of 5, and that exception leaves this method
            // uncaught.
            int rxFreqValue = FrequencyConvertBack(rxFreqField.Value, 1) * 5;

            foreach (IRecord rec in recsetRxSplitTable)
            {
                string rxBandSplitName = (rec.GetField("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value;
                // Split bounds go through the same conversion as the Rx value, so both sides of
                // every comparison share one scale. A malformed bound throws just as a malformed
                // Rx value does.
                int rxStartFreq = FrequencyConvertBack(((IDecimalField)rec.GetChild("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1) * 5;
                int rxEndFreq = FrequencyConvertBack(((IDecimalField)rec.GetChild("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1) * 5;
                // When include700M_1 is false, a 700M_1 split fails this test and falls through to
                // the 800 and 900 tests. It cannot match those, so the split is skipped
                // altogether.
                if ((include700M_1 ? rxBandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M.Key || rxBandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_1.Key :
                    rxBandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M.Key))
                {
                    if (rxFreqValue > rxStartFreq && rxFreqValue < rxEndFreq)
                    {
                        // 700 band: Tx is Rx plus 30,000,000 in scaled units, divided back to
                        // 5-unit steps for FrequencyConvert. For example, Rx 763,000,000 gives
                        // 793,000,000, then 158,600,000 steps, then 793.
                        txFreqValue = FrequencyConvert(((rxFreqValue + 30000000) / 5), false);
                        return true;
                    }
                }
                else if (rxBandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_800M.Key)
                {
                    // Only the 800 test here includes the split start; the 700 and 900 tests
                    // exclude both ends.
                    if (rxFreqValue >= rxStartFreq && rxFreqValue < rxEndFreq)
                    {
                        // 800 band: Tx is Rx minus 45,000,000. Rx 851,012,500 gives 806,012,500,
                        // then 161,202,500 steps, and txFreqValue 806.0125.
                        txFreqValue = FrequencyConvert(((rxFreqValue - 45000000) / 5), false);
                        return true;
                    }
                }
                else if (rxBandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_900M.Key)
                {
                    if (rxFreqValue > rxStartFreq && rxFreqValue < rxEndFreq)
                    {
                        // 900 band: Tx is Rx minus 39,000,000. The integer division by 5 is exact
                        // because both operands are multiples of 5.
                        txFreqValue = FrequencyConvert(((rxFreqValue - 39000000) / 5), false);
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Same lookup, offsets and out-parameter rules as CheckTxFreqValueMatchRxFreqValue. The
        /// only difference is that the 900 split includes its start here, so an Rx value exactly at
        /// a 900 split start matches in this method but not in the other.
        /// </summary>
        public static bool CheckTxFreqValueMatchRxFreqValue_900M_ME(IRecSet recsetRxSplitTable, IDecimalField rxFreqField, bool include700M_1, out decimal txFreqValue)
        {
            txFreqValue = 0;

            int rxFreqValue = FrequencyConvertBack(rxFreqField.Value, 1) * 5;

            foreach (IRecord rec in recsetRxSplitTable)
            {
                string rxBandSplitName = (rec.GetField("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value;
                int rxStartFreq = FrequencyConvertBack(((IDecimalField)rec.GetChild("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1) * 5;
                int rxEndFreq = FrequencyConvertBack(((IDecimalField)rec.GetChild("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1) * 5;

                if ((include700M_1 ? rxBandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M.Key || rxBandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_1.Key :
                    rxBandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M.Key))
                {
                    if (rxFreqValue > rxStartFreq && rxFreqValue < rxEndFreq)
                    {
                        txFreqValue = FrequencyConvert(((rxFreqValue + 30000000) / 5), false);
                        return true;
                    }
                }
                else if (rxBandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_800M.Key)
                {
                    if (rxFreqValue >= rxStartFreq && rxFreqValue < rxEndFreq)
                    {
                        txFreqValue = FrequencyConvert(((rxFreqValue - 45000000) / 5), false);
                        return true;
                    }
                }
                else if (rxBandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_900M.Key)
                {
                    // Start inclusive, unlike the 900 test in CheckTxFreqValueMatchRxFreqValue.
                    // The end stays exclusive.
                    if (rxFreqValue >= rxStartFreq && rxFreqValue < rxEndFreq)
                    {
                        txFreqValue = FrequencyConvert(((rxFreqValue - 39000000) / 5), false);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Non-Freon VHF test. It is true when the primary band list holds either VHF choice, when
        /// dual band is enabled and the secondary list holds either VHF choice, or when the
        /// radio-wide record both allows invalid frequencies and marks VHF as used.
        /// recVirtualRadioOptionsInfo must not be null, because its fields are read without a
        /// check.
        /// </summary>
        public static bool IsVHFBandForNonFreon(IRecord recVirtualRadioOptionsInfo, IRecord recRadioWide)
        {
            //Bands are hard-codeded
            IListField virtualPrimaryBands = recVirtualRadioOptionsInfo.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
            IBoolField virtualDualBandEnable = recVirtualRadioOptionsInfo.GetField("RadInfoLabtoolDualBandEnable_A23986") as IBoolField;
            IBoolField radioWideAllowInvalidFreqs = recRadioWide.GetField("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField;
            IListField virtualSecBands = recVirtualRadioOptionsInfo.GetField("RadInfoLabtoolSecondaryBands_A23988") as IListField;
            IBoolField radioWideUseVHF = recRadioWide.GetField("RadInfoFrequencyRangesVHFUsedinCodeplug_A8481") as IBoolField;
            // A secondary band counts only while dual band is enabled. The final clause lets the
            // two radio-wide flags enable VHF even when the options record names no VHF band.
            if ((virtualPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00570VHF.Key) ||
                (virtualPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_GA00307VHFHP.Key) ||
                (virtualDualBandEnable.Value && virtualSecBands.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00574VHF.Key) ||
                (virtualDualBandEnable.Value && virtualSecBands.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_GA00309VHFHP.Key) ||
                (radioWideAllowInvalidFreqs.Value && radioWideUseVHF.Value))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Freon VHF test. A single boolean on the options record takes the place of the primary
        /// and secondary band lists; the radio-wide allow-invalid and VHF-used pair works as in the
        /// non-Freon variant.
        /// </summary>
        public static bool IsVHFBandForFreon(IRecord recVirtualRadioOptionsInfo, IRecord recRadioWide)
        {
            //Bands are hard-codeded            
            IBoolField radioWideAllowInvalidFreqs = recRadioWide.GetField("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField;
            IBoolField radioWideUseVHF = recRadioWide.GetField("RadInfoFrequencyRangesVHFUsedinCodeplug_A8481") as IBoolField;
            
            bool radioOptionsUseVHF = false;
            // A null options record is accepted here, unlike in the non-Freon variants. The option
            // flag then stays false, and only the radio-wide pair can return true.
            if (recVirtualRadioOptionsInfo != null)
            {
                radioOptionsUseVHF = (recVirtualRadioOptionsInfo.GetChild("RadInfoLabtoolQA00570VHF_A37151") as IBoolField).Value;                
            }

            if (radioOptionsUseVHF || (radioWideAllowInvalidFreqs.Value && radioWideUseVHF.Value))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Non-Freon UHF1 test with the same structure as the VHF test: two primary choices, two
        /// secondary choices that need dual band enabled, or the radio-wide allow-invalid and
        /// UHF1-used pair.
        /// </summary>
        public static bool IsUHF1BandForNonFreon(IRecord recVirtualRadioOptionsInfo, IRecord recRadioWide)
        {
            //Bands are hard-codeded
            IListField virtualPrimaryBands = recVirtualRadioOptionsInfo.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
            IBoolField virtualDualBandEnable = recVirtualRadioOptionsInfo.GetField("RadInfoLabtoolDualBandEnable_A23986") as IBoolField;
            IBoolField radioWideAllowInvalidFreqs = recRadioWide.GetField("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField;
            IListField virtualSecBands = recVirtualRadioOptionsInfo.GetField("RadInfoLabtoolSecondaryBands_A23988") as IListField;
            IBoolField radioWideUseUHF1 = recRadioWide.GetField("RadInfoFrequencyRangesUHF1UsedinCodeplug_A8504") as IBoolField;
           
            // The two primary and two secondary UHF range 1 choices are listed separately. Any one
            // of them, with dual band enabled for the secondary ones, is enough.
            if ((virtualPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00571UHFRANGE1.Key) ||
                (virtualPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_GA00342UHFR1HP.Key) ||
                (virtualDualBandEnable.Value && virtualSecBands.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00575UHFRANGE1.Key) ||
                (virtualDualBandEnable.Value && virtualSecBands.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_GA00344UHFR1HP.Key) ||
                (radioWideAllowInvalidFreqs.Value && radioWideUseUHF1.Value))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Freon UHF1 test: the options record's UHF range 1 flag, or the radio-wide allow-invalid
        /// and UHF1-used flags together. A null options record leaves only the radio-wide pair.
        /// </summary>
        public static bool IsUHF1BandForFreon(IRecord recVirtualRadioOptionsInfo, IRecord recRadioWide)
        {
            //Bands are hard-codeded            
            IBoolField radioWideAllowInvalidFreqs = recRadioWide.GetField("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField;
            IBoolField radioWidUHF1Used = recRadioWide.GetField("RadInfoFrequencyRangesUHF1UsedinCodeplug_A8504") as IBoolField;
            
            bool radioOptionsUHF1 = false;
            if (recVirtualRadioOptionsInfo != null)
            {
                radioOptionsUHF1 = (recVirtualRadioOptionsInfo.GetChild("RadInfoLabtoolQA00571UHFRange1_A42594") as IBoolField).Value;
            }

            if (radioOptionsUHF1 || (radioWideAllowInvalidFreqs.Value && radioWidUHF1Used.Value))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Non-Freon UHF2 test. Unlike VHF and UHF1, it has a single primary choice and a single
        /// secondary choice, and the secondary one still needs dual band enabled.
        /// </summary>
        public static bool IsUHF2BandForNonFreon(IRecord recVirtualRadioOptionsInfo, IRecord recRadioWide)
        {
            //Bands are hard-codeded
            IListField virtualPrimaryBands = recVirtualRadioOptionsInfo.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
            IBoolField virtualDualBandEnable = recVirtualRadioOptionsInfo.GetField("RadInfoLabtoolDualBandEnable_A23986") as IBoolField;
            IBoolField radioWideAllowInvalidFreqs = recRadioWide.GetField("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField;
            IListField virtualSecBands = recVirtualRadioOptionsInfo.GetField("RadInfoLabtoolSecondaryBands_A23988") as IListField;
            IBoolField radioWideUseUHF2 = recRadioWide.GetField("RadInfoFrequencyRangesUHF2UsedinCodeplug_A8507") as IBoolField;
            // The last clause, as in every band test here, requires both radio-wide flags; the
            // UHF2-used flag alone is not enough.
            if ((virtualPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00572UHFRANGE2.Key) ||
                (virtualDualBandEnable.Value && virtualSecBands.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00576UHFRANGE2.Key) ||
                (radioWideAllowInvalidFreqs.Value && radioWideUseUHF2.Value))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Freon UHF2 test with the same structure as the Freon VHF and UHF1 tests. A null options
        /// record leaves only the radio-wide pair.
        /// </summary>
        public static bool IsUHF2BandForFreon(IRecord recVirtualRadioOptionsInfo, IRecord recRadioWide)
        {
            //Bands are hard-codeded            
            IBoolField radioWideAllowInvalidFreqs = recRadioWide.GetField("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField;
            IBoolField radioWideUHF2Used = recRadioWide.GetField("RadInfoFrequencyRangesUHF2UsedinCodeplug_A8507") as IBoolField;
            
            bool radioOptionsUHF2 = false;
            if (recVirtualRadioOptionsInfo != null)
            {
                radioOptionsUHF2 = (recVirtualRadioOptionsInfo.GetChild("RadInfoLabtoolQA00572UHFRange2_A42595") as IBoolField).Value;
            }

            if (radioOptionsUHF2 || (radioWideAllowInvalidFreqs.Value && radioWideUHF2Used.Value))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Non-Freon test for the combined 7800 band. IsRxFrequencyBandEnabled and
        /// IsTxFrequencyBandEnabled call it for both the 700 check and the 800 check, so on
        /// non-Freon radios the two bands are enabled or disabled together.
        /// </summary>
        public static bool Is7800MHzBandForNonFreon(IRecord recVirtualRadioOptionsInfo, IRecord recRadioWide)
        {
            //Bands are hard-codeded
            IListField virtualPrimaryBands = recVirtualRadioOptionsInfo.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
            IBoolField virtualDualBandEnable = recVirtualRadioOptionsInfo.GetField("RadInfoLabtoolDualBandEnable_A23986") as IBoolField;
            IBoolField radioWideAllowInvalidFreqs = recRadioWide.GetField("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField;
            IListField virtualSecBands = recVirtualRadioOptionsInfo.GetField("RadInfoLabtoolSecondaryBands_A23988") as IListField;
            IBoolField radioWideUse7800 = recRadioWide.GetField("RadInfoFrequencyRanges7800MHzUsedinCodeplug_A8512") as IBoolField;
            // Only the 7800 primary choice, or the 7800 secondary choice with dual band enabled,
            // counts from the options record.
            if ((virtualPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key) ||
                (virtualDualBandEnable.Value && virtualSecBands.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key) ||
                (radioWideAllowInvalidFreqs.Value && radioWideUse7800.Value))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Freon 700 test. The options record has a single band list whose 700 or 7800 choice
        /// enables 700, and the radio-wide record has a separate 700-used flag for the
        /// allow-invalid clause.
        /// </summary>
        public static bool Is700MHzBandForFreon(IRecord recVirtualRadioOptionsInfo, IRecord recRadioWide)
        {
            //Bands are hard-codeded            
            IBoolField radioWideAllowInvalidFreqs = recRadioWide.GetField("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField;
            IBoolField radioWide700Used = recRadioWide.GetField("RadInfoFrequencyRanges700MHzUsedinCodeplug_A42551") as IBoolField;
            
            bool radioOptions7800MHz = false;
            if (recVirtualRadioOptionsInfo != null)
            {
                IListField radioOption7800MhzBand = recVirtualRadioOptionsInfo.GetChild("RadInfoLabtoolQA00569_7800MHZ_A42596") as IListField;
                // The ID_7800MHZ choice also satisfies Is800MHzBandForFreon, so selecting it
                // enables both Freon bands at once.
                radioOptions7800MHz = radioOption7800MhzBand.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_700MHZ.Key ||
                                        radioOption7800MhzBand.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_7800MHZ.Key;
            }

            if (radioOptions7800MHz || (radioWideAllowInvalidFreqs.Value && radioWide700Used.Value))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Freon 800 test, mirroring Is700MHzBandForFreon with the 800 choice and the radio-wide
        /// 800-used flag. A null options record leaves only the radio-wide pair.
        /// </summary>
        public static bool Is800MHzBandForFreon(IRecord recVirtualRadioOptionsInfo, IRecord recRadioWide)
        {
            //Bands are hard-codeded            
            IBoolField radioWideAllowInvalidFreqs = recRadioWide.GetField("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField;
            IBoolField radioWide800Used = recRadioWide.GetField("RadInfoFrequencyRanges800MHzUsedinCodeplug_A42552") as IBoolField;
            
            bool radioOptions7800MHz = false;
            if (recVirtualRadioOptionsInfo != null)
            {
                IListField radioOption7800MhzBand = recVirtualRadioOptionsInfo.GetChild("RadInfoLabtoolQA00569_7800MHZ_A42596") as IListField;
                radioOptions7800MHz = radioOption7800MhzBand.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_800MHZ.Key ||
                                        radioOption7800MhzBand.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_7800MHZ.Key;
            }

            if (radioOptions7800MHz || (radioWideAllowInvalidFreqs.Value && radioWide800Used.Value))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks only the primary band list and the radio-wide allow-invalid and 8900-used pair;
        /// there is no secondary-band or dual-band clause. Both band-enable methods call it
        /// whatever UtilityMack.IsFreon returns, so recVirtualRadioOptionsInfo must not be null
        /// even for Freon radios.
        /// </summary>
        public static bool Is8900MHzBandForNonFreon(IRecord recVirtualRadioOptionsInfo, IRecord recRadioWide)
        {
            //Bands are hard-codeded
            IListField virtualPrimaryBands = recVirtualRadioOptionsInfo.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
            IBoolField radioWideAllowInvalidFreqs = recRadioWide.GetField("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField;
            IBoolField radioWideUse8900 = recRadioWide.GetField("RadInfoFrequencyRanges8900MHzUsedinCodeplug_A42502") as IBoolField;
            
            // A single primary choice is the only option-record condition here.
            if ((virtualPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA048328900MHZ.Key) ||
                 (radioWideAllowInvalidFreqs.Value && radioWideUse8900.Value))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Freon 900 test: the options record's 900 enable flag, or the radio-wide allow-invalid
        /// and 900-used flags. A null options record leaves only the radio-wide pair.
        /// </summary>
        public static bool Is900MHzBandForFreon(IRecord recVirtualRadioOptionsInfo, IRecord recRadioWide)
        {
            //Bands are hard-codeded            
            IBoolField radioWideAllowInvalidFreqs = recRadioWide.GetField("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField;
            IBoolField radioWidUse900 = recRadioWide.GetField("RadInfoFrequencyRanges900MHzUsedinCodeplug_A8516") as IBoolField;
           
            bool radioOptions900Enabled = false;
            if (recVirtualRadioOptionsInfo != null)
            {
                radioOptions900Enabled = (recVirtualRadioOptionsInfo.GetChild("RadInfoLabtool900MHzEnable_A42570") as IBoolField).Value;
            }

            if (radioOptions900Enabled || (radioWideAllowInvalidFreqs.Value && radioWidUse900.Value))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Non-Freon 900 test: the 900 primary choice, or the radio-wide pair. It reads the same
        /// 900-used radio-wide flag as the Freon variant.
        /// </summary>
        public static bool Is900MHzBandForNonFreon(IRecord recVirtualRadioOptionsInfo, IRecord recRadioWide)
        {
            //Bands are hard-codeded
            IListField virtualPrimaryBands = recVirtualRadioOptionsInfo.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
            IBoolField radioWideAllowInvalidFreqs = recRadioWide.GetField("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField;
            IBoolField radioWide900 = recRadioWide.GetField("RadInfoFrequencyRanges900MHzUsedinCodeplug_A8516") as IBoolField;

            if ((virtualPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA03056900MHZ.Key) ||
                 (radioWideAllowInvalidFreqs.Value && radioWide900.Value))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Decides whether inputFrequency, a scaled integer (the FrequencyConvertBack result times
        /// 5), lies in a split of some band the radio has enabled. Bands are tried in the order
        /// VHF, UHF1, UHF2, 700, 800, 8900, 900. Each band first passes its Freon or non-Freon
        /// enable test, then the Rx split table is scanned, and the first split that holds the
        /// frequency returns true. isTalkaround additionally lets 700M_2 splits count.
        /// </summary>
        public static bool IsRxFrequencyBandEnabled(int inputFrequency, IRecord recVirtualRadioOptionsInfo, IRecord recRadioWide, IRecSet recSetRxFrequencySplit, IRecord virtualRadioModelSet = null, bool isTalkaround = false)
        {
            // If any of the three inputs is missing, the check passes instead of failing, so a
            // caller without these records never sees a band rejection.
            if (recVirtualRadioOptionsInfo == null || recRadioWide == null || recSetRxFrequencySplit == null)
            {
                return true;
            }
            // Decided once from the model record. virtualRadioModelSet defaults to null and is
            // passed to UtilityMack.IsFreon unchanged.
            bool isFreon = UtilityMack.IsFreon(virtualRadioModelSet);

            // Check for VHF
            if (isFreon ? ConstraintUtility.IsVHFBandForFreon(recVirtualRadioOptionsInfo, recRadioWide) : ConstraintUtility.IsVHFBandForNonFreon(recVirtualRadioOptionsInfo, recRadioWide))
            {
                // Only splits named for the band under test are examined, and a null item is
                // skipped before its name is read.
                foreach (IRecord item in recSetRxFrequencySplit)
                {
                    if (item != null && (item.GetChild("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_VHF.Key)
                    {
                        // VHF, UHF1 and UHF2 splits include both ends. The bounds go through the
                        // same FrequencyConvertBack-times-5 conversion as the input, so both sides
                        // share one scale.
                        if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1) * 5) && 
                            inputFrequency <= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1) * 5))
                        {
                            return true;
                        }
                    }
                }
            }

            // Check for UHF1
            if (isFreon ? ConstraintUtility.IsUHF1BandForFreon(recVirtualRadioOptionsInfo, recRadioWide) : ConstraintUtility.IsUHF1BandForNonFreon(recVirtualRadioOptionsInfo, recRadioWide))
            {
                // This block runs even when VHF was enabled but no VHF split held the frequency,
                // because every band block is tried in turn.
                foreach (IRecord item in recSetRxFrequencySplit)
                {
                    if (item != null && (item.GetChild("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_UHF1.Key)
                    {
                        if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1) * 5) && 
                            inputFrequency <= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1) * 5))
                        {
                            return true;
                        }
                    }
                }
            }

            // Check for UHF2
            if (isFreon ? ConstraintUtility.IsUHF2BandForFreon(recVirtualRadioOptionsInfo, recRadioWide) : ConstraintUtility.IsUHF2BandForNonFreon(recVirtualRadioOptionsInfo, recRadioWide))
            {
                foreach (IRecord item in recSetRxFrequencySplit)
                {
                    if (item != null && (item.GetChild("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_UHF2.Key)
                    {
                        if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1) * 5) && 
                            inputFrequency <= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1) * 5))
                        {
                            return true;
                        }
                    }
                }
            }

            // Check for 700MHz [7800]
            if (isFreon ? ConstraintUtility.Is700MHzBandForFreon(recVirtualRadioOptionsInfo, recRadioWide) : ConstraintUtility.Is7800MHzBandForNonFreon(recVirtualRadioOptionsInfo, recRadioWide))
            {
                // On non-Freon radios this 700 block and the 800 block below share one enable
                // test, Is7800MHzBandForNonFreon.
                foreach (IRecord item in recSetRxFrequencySplit)
                {
                    string bandSplit = (item.GetChild("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value;
                    if (item != null && (bandSplit == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M.Key || bandSplit == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_1.Key))
                    {
                        // 700 and 700_1 splits exclude both ends.
                        if (inputFrequency > (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1) * 5) && 
                            inputFrequency < (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1) * 5))
                        {
                            return true;
                        }
                    }
                    else if (item != null && isTalkaround && bandSplit == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_2.Key)
                    {
                        // 700M_2 splits count only when isTalkaround is set; their start is
                        // inclusive and their end exclusive.
                        if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1) * 5) && 
                            inputFrequency < (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1) * 5))
                        {
                            return true;
                        }
                    }
                }
            }

            // Check for 800MHz
            if (isFreon ? ConstraintUtility.Is800MHzBandForFreon(recVirtualRadioOptionsInfo, recRadioWide) : ConstraintUtility.Is7800MHzBandForNonFreon(recVirtualRadioOptionsInfo, recRadioWide))
            {
                foreach (IRecord item in recSetRxFrequencySplit)
                {
                    if (item != null && (item.GetChild("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_800M.Key)
                    {
                        // 800 splits include the start and exclude the end, the same bounds as
                        // Is800MHzRxFrequency.
                        if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1) * 5) && 
                            inputFrequency < (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1) * 5))
                        {
                            return true;
                        }
                    }
                }
            }

            // Check for 900MHz
            if (ConstraintUtility.Is8900MHzBandForNonFreon(recVirtualRadioOptionsInfo, recRadioWide))
            {
                // This 8900 block runs for Freon and non-Freon radios alike. It accepts both 900
                // splits and 800 splits, the 800 ones with the same bounds as the 800 block above.
                foreach (IRecord item in recSetRxFrequencySplit)
                {
                    if (item != null && (item.GetChild("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_900M.Key)
                    {
                        // 900 splits are narrowed by 12,500 at each end. With a split from
                        // 935,000,000 to 940,000,000, the values 935,012,500 through 939,987,500
                        // pass, both inclusive.
                        if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1) * 5) + 12500 && 
                            inputFrequency <= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1) * 5) - 12500)
                        {
                            return true;
                        }
                    }
                    else if (item != null && (item.GetChild("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_800M.Key)
                    {
                        if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1) * 5) && 
                            inputFrequency < (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1) * 5))
                        {
                            return true;
                        }
                    }
                }
            }

            // Check for 900MHz
            if (isFreon ? ConstraintUtility.Is900MHzBandForFreon(recVirtualRadioOptionsInfo, recRadioWide) : ConstraintUtility.Is900MHzBandForNonFreon(recVirtualRadioOptionsInfo, recRadioWide))
            {
                // Same narrowed 900 range as the 8900 block, reached here through the 900-specific
                // enable tests.
                foreach (IRecord item in recSetRxFrequencySplit)
                {
                    if (item != null && (item.GetChild("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_900M.Key)
                    {
                        if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1) * 5) + 12500 && 
                            inputFrequency <= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1) * 5) - 12500)
                        {
                            return true;
                        }
                    }
                }
            }
            // Reached when no enabled band has a split holding the frequency, which includes an
            // empty split table.
            return false;
        }

        /// <summary>
        /// Checks range and channel step together without consulting band enablement. A frequency
        /// passes when some Rx split holds it and it is a multiple of that band's step. Every
        /// record is visited and each band test is independent, so the first record whose name,
        /// range and step all match returns true.
        /// </summary>
        public static bool IsConRxFrequencyBandOnStep(int inputFrequency, INode globalFreqOptionRecord, IRecSet radRxFreqSplit)
        {
            // A null split table passes; an empty one falls through to false.
            if (radRxFreqSplit == null)
            {
                return true;
            }
            foreach (IRecord item in radRxFreqSplit)
            {
                if (item != null)
                {
                    // Check for VHF
                    if ((item.GetChild("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_VHF.Key)
                    {
                        // VHF accepts multiples of 2,500 or 6,250. 150,002,500 passes on the 2,500
                        // step and 150,006,250 on the 6,250 step, provided a VHF split holds them.
                        if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1) * 5) &&
                            inputFrequency <= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1) * 5) &&
                            (inputFrequency % 2500 == 0 || inputFrequency % 6250 == 0))
                        {
                            return true;
                        }
                    }

                    // Check for UHF1
                    if ((item.GetChild("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_UHF1.Key)
                    {
                        // UHF1 and UHF2 accept multiples of 5,000 or 6,250, with both ends of the
                        // split inclusive.
                        if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1) * 5) &&
                            inputFrequency <= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1) * 5) &&
                            (inputFrequency % 5000 == 0 || inputFrequency % 6250 == 0))
                        {
                            return true;
                        }
                    }

                    // Check for UHF2
                    if ((item.GetChild("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_UHF2.Key)
                    {
                        if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1) * 5) &&
                            inputFrequency <= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1) * 5) &&
                            (inputFrequency % 5000 == 0 || inputFrequency % 6250 == 0))                                                                                                                                                      
                        {
                            return true;
                        }
                    }

                    // Check for 700MHz
                    if ((item.GetChild("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M.Key || 
                        (item.GetChild("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_1.Key)
                    {
                        // 700 and 700_1 need a multiple of 6,250 and include both ends.
                        // IsRxFrequencyBandEnabled, by contrast, excludes the ends of these
                        // splits.
                        if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1) * 5) &&
                            inputFrequency <= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1) * 5) &&
                            (inputFrequency % 6250 == 0))
                        {
                            return true;
                        }
                    }

                    // Check for 700MHz_2
                    if ((item.GetChild("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_2.Key)
                    {
                        // 700M_2 is accepted here without any talkaround condition. Its end is
                        // exclusive.
                        if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1) * 5) &&
                            inputFrequency < (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1) * 5) &&
                            (inputFrequency % 6250 == 0))
                        {
                            return true;
                        }
                    }

                    // Check for 800MHz
                    if ((item.GetChild("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_800M.Key)
                    {
                        // 800: any multiple of 12,500 passes within the inclusive range. For
                        // example, 851,012,500 is 68,081 steps of 12,500 and passes if an 800
                        // split holds it.
                        if ((inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1) * 5) &&
                            inputFrequency <= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1) * 5)) &&
                            (inputFrequency % 12500 == 0))
                        {
                            return true;
                        }
                        else if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1) * 5) &&
                                inputFrequency < (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1) * 5) &&
                                (inputFrequency % 6250 == 0))
                        {
                            // A value that is a multiple of 6,250 but not of 12,500, such as
                            // 851,006,250, passes only inside an end-exclusive range. It also
                            // needs either no option record or the
                            // CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192 list set to
                            // ID_P_25KHZ125KHZ; a record without that list field fails.
                            if (globalFreqOptionRecord == null ||
                                ((globalFreqOptionRecord.GetChild("CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192") as IListField) != null &&
                                (globalFreqOptionRecord.GetChild("CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192") as IListField).Value == CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov.ID_P_25KHZ125KHZ.Key))
                            {
                                return true;
                            }
                        }
                    }
                    // Check for 900MHz
                    if ((item.GetChild("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_900M.Key)
                    {
                        // 900 splits need a multiple of 12,500, with the start inclusive and the
                        // end exclusive. There is no 12,500 inward margin here, unlike the
                        // band-enable checks.
                        if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1) * 5) &&
                            inputFrequency < (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1) * 5) &&
                            inputFrequency % 12500 == 0)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Tx counterpart of IsRxFrequencyBandEnabled, with the same band order and enable tests.
        /// It reads the Tx split table, where the 700, 800 and 900 bands each come as _1 and _2
        /// splits, and it has no talkaround parameter.
        /// </summary>
        public static bool IsTxFrequencyBandEnabled(int inputFrequency, IRecord recVirtualRadioOptionsInfo, IRecord recRadioWide, IRecSet recSetTxFreqSplit, IRecord virtualRadioModelSet = null)
        {
            // Missing inputs again make the check pass.
            if (recVirtualRadioOptionsInfo == null || recRadioWide == null || recSetTxFreqSplit == null)
            {
                return true;
            }
            bool isFreon = UtilityMack.IsFreon(virtualRadioModelSet);

            // Check for VHF
            if (isFreon ? ConstraintUtility.IsVHFBandForFreon(recVirtualRadioOptionsInfo, recRadioWide) : ConstraintUtility.IsVHFBandForNonFreon(recVirtualRadioOptionsInfo, recRadioWide))
            {
                // Tx splits are named through the A24799 list rather than the Rx A24797 list, so
                // the two tables cannot be swapped between the Rx and Tx methods.
                foreach (IRecord item in recSetTxFreqSplit)
                {
                    if (item != null && (item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_VHF.Key)
                    {
                        // VHF, UHF1 and UHF2 Tx splits include both ends.
                        if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxStartFrequencySplit_A9571")).Value, 1) * 5) &&
                            inputFrequency <= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxEndFrequencySplit_A9532")).Value, 1) * 5))
                        {
                            return true;
                        }
                    }
                }
            }

            // Check for UHF1
            if (isFreon ? ConstraintUtility.IsUHF1BandForFreon(recVirtualRadioOptionsInfo, recRadioWide) : ConstraintUtility.IsUHF1BandForNonFreon(recVirtualRadioOptionsInfo, recRadioWide))
            {
                foreach (IRecord item in recSetTxFreqSplit)
                {
                    if (item != null && (item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF1.Key)
                    {
                        if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxStartFrequencySplit_A9571")).Value, 1) * 5) &&
                            inputFrequency <= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxEndFrequencySplit_A9532")).Value, 1) * 5))
                        {
                            return true;
                        }
                    }
                }
            }

            // Check for UHF2
            if (isFreon ? ConstraintUtility.IsUHF2BandForFreon(recVirtualRadioOptionsInfo, recRadioWide) : ConstraintUtility.IsUHF2BandForNonFreon(recVirtualRadioOptionsInfo, recRadioWide))
            {
                foreach (IRecord item in recSetTxFreqSplit)
                {
                    if (item != null && (item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF2.Key)
                    {
                        if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxStartFrequencySplit_A9571")).Value, 1) * 5) &&
                            inputFrequency <= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxEndFrequencySplit_A9532")).Value, 1) * 5))
                        {
                            return true;
                        }
                    }
                }
            }

            // Check for 700MHz [7800]
            if (isFreon ? ConstraintUtility.Is700MHzBandForFreon(recVirtualRadioOptionsInfo, recRadioWide) : ConstraintUtility.Is7800MHzBandForNonFreon(recVirtualRadioOptionsInfo, recRadioWide))
            {
                foreach (IRecord item in recSetTxFreqSplit)
                {
                    if (item != null && ((item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_700M_1.Key ||
                        (item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_700M_2.Key))
                    {
                        // Both 700 Tx splits exclude both ends, and 700M_2 needs no talkaround
                        // flag here.
                        if (inputFrequency > (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxStartFrequencySplit_A9571")).Value, 1) * 5) &&
                            inputFrequency < (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxEndFrequencySplit_A9532")).Value, 1) * 5))
                        {
                            return true;
                        }
                    }
                }
            }

            // Check for 800MHz  [7800]
            if (isFreon? Is800MHzBandForFreon(recVirtualRadioOptionsInfo, recRadioWide): Is7800MHzBandForNonFreon(recVirtualRadioOptionsInfo, recRadioWide))
            {
                foreach (IRecord item in recSetTxFreqSplit)
                {
                    if (item != null && ((item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_800M_1.Key ||
                        (item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_800M_2.Key))
                    {
                        // Both 800 Tx splits include the start and exclude the end.
                        if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxStartFrequencySplit_A9571")).Value, 1) * 5) &&
                            inputFrequency < (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxEndFrequencySplit_A9532")).Value, 1) * 5))
                        {
                            return true;
                        }
                    }
                }
            }

            // Check for 900MHz
            if (ConstraintUtility.Is8900MHzBandForNonFreon(recVirtualRadioOptionsInfo, recRadioWide))
            {
                // As on the Rx side, the 8900 block runs regardless of isFreon and also accepts
                // 800 Tx splits.
                foreach (IRecord item in recSetTxFreqSplit)
                {
                    if (item != null && ((item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_1.Key ||
                        (item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_2.Key))
                    {
                        // 900 Tx splits exclude both ends. Unlike the Rx 900 band checks, they
                        // have no 12,500 margin.
                        if (inputFrequency > (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxStartFrequencySplit_A9571")).Value, 1) * 5) &&
                            inputFrequency < (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxEndFrequencySplit_A9532")).Value, 1) * 5))
                        {
                            return true;
                        }
                    }
                    else if (item != null && ((item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_800M_1.Key ||
                        (item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_800M_2.Key))
                    {
                        if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxStartFrequencySplit_A9571")).Value, 1) * 5) &&
                            inputFrequency < (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxEndFrequencySplit_A9532")).Value, 1) * 5))
                        {
                            return true;
                        }
                    }
                }
            }

            // Check for 900MHz
            if (isFreon ? ConstraintUtility.Is900MHzBandForFreon(recVirtualRadioOptionsInfo, recRadioWide) : ConstraintUtility.Is900MHzBandForNonFreon(recVirtualRadioOptionsInfo, recRadioWide))
            {
                foreach (IRecord item in recSetTxFreqSplit)
                {
                    if (item != null && ((item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_1.Key ||
                        (item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_2.Key))
                    {
                        if (inputFrequency > (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxStartFrequencySplit_A9571")).Value, 1) * 5) &&
                            inputFrequency < (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxEndFrequencySplit_A9532")).Value, 1) * 5))
                        {
                            return true;
                        }
                    }
                }
            }

            // No enabled band had a Tx split holding the frequency.
            return false;
        }

        /// <summary>
        /// Non-Freon radios have one combined 7800 flag. Freon radios report 7800 in use only when
        /// both the 700 flag and the 800 flag are set, so either one alone gives false.
        /// </summary>
        public static bool Is7800MHzUsedinCodeplug(IRecord recRadioWide, IRecord virtualRadioModelSet)
        {
            if(!UtilityMack.IsFreon(virtualRadioModelSet))
            {
                return ((IBoolField)recRadioWide.GetField("RadInfoFrequencyRanges7800MHzUsedinCodeplug_A8512")).Value;
            }
            else
            {
                IBoolField radioWide700Used = recRadioWide.GetChild("RadInfoFrequencyRanges700MHzUsedinCodeplug_A42551") as IBoolField;
                IBoolField radioWide800Used = recRadioWide.GetChild("RadInfoFrequencyRanges800MHzUsedinCodeplug_A42552") as IBoolField;

                return radioWide700Used.Value && radioWide800Used.Value;
            }
        }

        /// <summary>
        /// Tx counterpart of IsConRxFrequencyBandOnStep, with the same step rules per band. The
        /// bounds differ: 700 and 900 Tx splits exclude both ends, and the 12,500 case for 800 also
        /// excludes the end.
        /// </summary>
        public static bool IsConTxFrequencyBandOnStep(int inputFrequency, INode freqOptionRecord, IRecSet radTxFreqSplit)
        {
            // A null table passes; an empty one returns false.
            if (radTxFreqSplit == null)
            {
                return true;
            }
            foreach (IRecord item in radTxFreqSplit)
            {
                if (item != null)
                {
                    // Check for VHF
                    if ((item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_VHF.Key)
                    {
                        if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxStartFrequencySplit_A9571")).Value, 1) * 5) &&
                            inputFrequency <= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxEndFrequencySplit_A9532")).Value, 1) * 5) &&
                            (inputFrequency % 2500 == 0 || inputFrequency % 6250 == 0))
                        {
                            return true;
                        }
                    }

                    // Check for UHF1
                    if ((item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF1.Key)
                    {
                        if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxStartFrequencySplit_A9571")).Value, 1) * 5) &&
                            inputFrequency <= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxEndFrequencySplit_A9532")).Value, 1) * 5) &&
                            (inputFrequency % 5000 == 0 || inputFrequency % 6250 == 0))
                        {
                            return true;
                        }
                    }

                    // Check for UHF2
                    if ((item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF2.Key)
                    {
                        if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxStartFrequencySplit_A9571")).Value, 1) * 5) &&
                            inputFrequency <= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxEndFrequencySplit_A9532")).Value, 1) * 5) &&
                            (inputFrequency % 5000 == 0 || inputFrequency % 6250 == 0))
                        {
                            return true;
                        }
                    }

                    // Check for 700MHz
                    if ((item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_700M_1.Key ||
                        (item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_700M_2.Key)
                    {
                        // Exclusive at both ends here, whereas the Rx step check includes them.
                        if (inputFrequency > (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxStartFrequencySplit_A9571")).Value, 1) * 5) &&
                            inputFrequency < (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxEndFrequencySplit_A9532")).Value, 1) * 5) &&
                            (inputFrequency % 6250 == 0))
                        {
                            return true;
                        }
                    }

                    // Check for 800MHz
                    if ((item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_800M_1.Key ||
                        (item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_800M_2.Key)
                    {
                        // Unlike the Rx version, the 12,500-multiple case excludes the split end,
                        // so a value exactly at an 800 end fails both branches.
                        if ((inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxStartFrequencySplit_A9571")).Value, 1) * 5) &&
                            inputFrequency < (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxEndFrequencySplit_A9532")).Value, 1) * 5) &&
                            (inputFrequency % 12500 == 0)))
                        {
                            return true;
                        }
                        else if (inputFrequency >= (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxStartFrequencySplit_A9571")).Value, 1) * 5) &&
                                inputFrequency < (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxEndFrequencySplit_A9532")).Value, 1) * 5) &&
                                (inputFrequency % 6250 == 0))
                        {
                            // A value that is only a multiple of 6,250 needs either no option
                            // record or the ID_P_25KHZ125KHZ spacing choice, as in the Rx version.
                            if (freqOptionRecord == null ||
                                ((freqOptionRecord.GetField("CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192") as IListField) != null &&
                                (freqOptionRecord.GetField("CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192") as IListField).Value == CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov.ID_P_25KHZ125KHZ.Key))
                            {
                                return true;
                            }
                        }
                    }
                    // Check for 900MHz
                    if ((item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_1.Key ||
                        (item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_2.Key)
                    {
                        // 900 Tx: a multiple of 12,500, with both ends exclusive.
                        if (inputFrequency > (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxStartFrequencySplit_A9571")).Value, 1) * 5) &&
                            inputFrequency < (FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxEndFrequencySplit_A9532")).Value, 1) * 5) &&
                            inputFrequency % 12500 == 0)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Converts a decimal to an int count of 5-unit steps. The value is scaled by
        /// FREQUENCY_MULTIPLIER (or CHANNELSPACING_MULTIPLIER when kiloHertz is true), checked to
        /// be a whole multiple of step and of 5, then divided by 5. For example, 851.0125 becomes
        /// 851,012,500 and returns 170,202,500; most callers multiply by 5 to get the scaled value
        /// back.
        /// </summary>
        public static int FrequencyConvertBack(decimal value, int step = 1, bool kiloHertz = false)
        {
            decimal ret = value;
            decimal multiplier = 0;
            if (kiloHertz)
            {
                multiplier = CHANNELSPACING_MULTIPLIER;
            }
            else
            {
                multiplier = FREQUENCY_MULTIPLIER;
            }
            decimal fmc = ret * multiplier;
            decimal fms = Convert.ToDecimal(step);
            // fmc minus floor(fmc / step) times step is the remainder. With the default step of 1
            // it is non-zero only when the scaled value has a fraction, as 851.0000001 does. A
            // step of 0 divides by zero and throws DivideByZeroException.
            if ((fmc - (Math.Floor(fmc / fms) * fms)) == (decimal)0.0)
            {
                decimal mod = 5;
                // The second test requires a multiple of 5. 851.0125 (851,012,500) passes, while
                // 851.000001 (851,000,001) reaches the ArgumentException.
                if ((fmc - (Math.Floor(fmc / mod) * mod)) == (decimal)0.0)
                {
                    ret = fmc / mod;
                }
                else
                {
                    // Both failed tests throw an ArgumentException with no message, so callers
                    // passing raw field values get an exception, not a false result.
                    throw new ArgumentException();
                }
            }
            else
            {
                throw new ArgumentException();
            }
            // The decimal-to-int cast throws OverflowException once the step count exceeds
            // int.MaxValue. With the default multiplier that happens for values above about
            // 10,737.418.
            return (int)ret;
        }

        /// <summary>
        /// Inverse of FrequencyConvertBack. Dividing a step count by 200,000 is the same as
        /// multiplying by 5 and dividing by FREQUENCY_MULTIPLIER, so 170,202,500 returns 851.0125.
        /// The kiloHertz branch divides by 200, which is 5 over CHANNELSPACING_MULTIPLIER.
        /// </summary>
        public static decimal FrequencyConvert(int value, bool kiloHertz = false)
        {
            decimal ret = value;
            if (kiloHertz)
            {
                ret /= 200;
                // Three decimals for kiloHertz and six otherwise, matching the size of one 5-unit
                // step after each division.
                return Math.Round(ret, 3);
            }
            else
            {
                ret /= 200000;
                return Math.Round(ret, 6);
            }
        }

        /// <summary>
        /// For an Rx/Tx pair given as scaled integers, returns true when a Tx split of the right
        /// kind holds the Tx value and the pair differs by that band's fixed offset: 700M_2 needs
        /// Tx = Rx + 30,000,000, 800M_1 needs Tx = Rx − 45,000,000, and 900M_1 needs Tx = Rx −
        /// 39,000,000. A null split table passes.
        /// </summary>
        public static bool IsTxFrquencyBandValidOn7800And900ForAstro25(int inputRxFrequency, int inputTxFrequency, IRecSet recSetTxFreqSplit)
        {
            if (recSetTxFreqSplit == null)
            {
                return true;
            }
            foreach (IRecord item in recSetTxFreqSplit)
            {
                string bandNameSplitValue = (item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value;
                // The bounds stay in 5-unit steps and are multiplied by 5 in each comparison. Only
                // 700M_2, 800M_1 and 900M_1 splits can match, but every record's bounds are still
                // converted, so a malformed bound in any split throws ArgumentException.
                int startFreq = FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxStartFrequencySplit_A9571")).Value);
                int endFreq = FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxEndFrequencySplit_A9532")).Value);
                //FTPM00013447840
                if (bandNameSplitValue == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_700M_2.Key &&
                    inputTxFrequency > startFreq * 5 && inputTxFrequency < endFreq * 5 &&
                    inputTxFrequency == (inputRxFrequency + 30000000))
                {
                    return true;
                }
                // Example: Rx 851,012,500 with Tx 806,012,500 passes if an 800M_1 split starts at
                // or below 806,012,500 and ends above it.
                if (bandNameSplitValue == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_800M_1.Key &&
                    inputTxFrequency >= startFreq * 5 && inputTxFrequency < endFreq * 5 &&
                    inputTxFrequency == (inputRxFrequency - 45000000))
                {
                    return true;
                }
                // 900M_1 excludes both ends, like 700M_2; only the 800M_1 test includes its start.
                if (bandNameSplitValue == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_1.Key &&
                    inputTxFrequency > startFreq * 5 && inputTxFrequency < endFreq * 5 &&
                    inputTxFrequency == (inputRxFrequency - 39000000))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same as IsTxFrquencyBandValidOn7800And900ForAstro25, except that the 700 rule applies
        /// only when Is7800MHzUsedinCodeplug reports the band in use. The 800 and 900 rules are
        /// unchanged.
        /// </summary>
        public static bool IsTxFrquencyBandValidOn7800And900ForAstro25_7155(int inputRxFrequency, int inputTxFrequency, IRecSet recSetTxFreqSplit, IRecord recRadioWide, IRecord virtualRadioModelSet)
        {
            if (recSetTxFreqSplit == null)
            {
                return true;
            }

            // Computed once before the loop. recRadioWide must not be null, because
            // Is7800MHzUsedinCodeplug reads it without a check.
            bool is7800 = Is7800MHzUsedinCodeplug(recRadioWide, virtualRadioModelSet);

            foreach (IRecord item in recSetTxFreqSplit)
            {
                string bandNameSplitValue = (item.GetChild("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value;
                int startFreq = FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxStartFrequencySplit_A9571")).Value);
                int endFreq = FrequencyConvertBack(((IDecimalField)item.GetChild("RadWideLabtoolTxEndFrequencySplit_A9532")).Value);
                if (is7800 && bandNameSplitValue == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_700M_2.Key &&
                    inputTxFrequency > startFreq * 5 && inputTxFrequency < endFreq * 5 &&
                    inputTxFrequency == (inputRxFrequency + 30000000))
                {
                    return true;
                }
                if (bandNameSplitValue == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_800M_1.Key &&
                    inputTxFrequency >= startFreq * 5 && inputTxFrequency < endFreq * 5 &&
                    inputTxFrequency == (inputRxFrequency - 45000000))
                {
                    return true;
                }
                if (bandNameSplitValue == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_1.Key &&
                    inputTxFrequency > startFreq * 5 && inputTxFrequency < endFreq * 5 &&
                    inputTxFrequency == (inputRxFrequency - 39000000))
                {
                    return true;
                }
            }
            return false;
        }
        #region Start Band
        /// <summary>
        /// Compares the decimal input directly with the split's decimal bounds, with no conversion,
        /// so the input must use the same unit as the split fields. Returns true for the first VHF
        /// split that holds it, both bounds inclusive.
        /// </summary>
        public static bool IsVHFRxFrequency(decimal inputFrequency, IRecord radioWide)
        {
            // The split set is resolved from radioWide by path, so radioWide must not be null here
            // or in the other lookups of this region that lack a null guard.
            IRecSet recSetRxFreqSplit = radioWide.GetRecSetByAbsOrRelPath("RxFrequencySplit");
            IListField bandSplitName = null;
            IDecimalField rxStartFreq = null;
            IDecimalField rxEndFreq = null;
            foreach (IRecord rec in recSetRxFreqSplit)
            {
                bandSplitName = rec.GetField("RadWideLabtoolRxBandSplitName_A24797") as IListField;
                rxStartFreq = rec.GetField("RadWideLabtoolRxStartFrequencySplit_A9032") as IDecimalField;
                rxEndFreq = rec.GetField("RadWideLabtoolRxEndFrequencySplit_A9015") as IDecimalField;
                if (bandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_VHF.Key &&
                    inputFrequency >= rxStartFreq.Value && inputFrequency <= rxEndFreq.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Tx version of the VHF lookup over TxFrequencySplit, with both bounds inclusive.
        /// </summary>
        public static bool IsVHFTxFrequency(decimal inputFrequency, IRecord radioWide)
        {
            IRecSet recSetTxFreqSplit = radioWide.GetRecSetByAbsOrRelPath("TxFrequencySplit");
            IListField bandSplitName = null;
            IDecimalField txStartFreq = null;
            IDecimalField txEndFreq = null;
            foreach (IRecord rec in recSetTxFreqSplit)
            {
                bandSplitName = rec.GetField("RadWideLabtoolTxBandSplitName_A24799") as IListField;
                txStartFreq = rec.GetField("RadWideLabtoolTxStartFrequencySplit_A9571") as IDecimalField;
                txEndFreq = rec.GetField("RadWideLabtoolTxEndFrequencySplit_A9532") as IDecimalField;
                if (bandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_VHF.Key &&
                    inputFrequency >= txStartFreq.Value && inputFrequency <= txEndFreq.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Convenience overload. It takes the first record of the top-level VirtualRadioModel set
        /// and the first record of the Radios set and delegates; indexing [0] requires both sets to
        /// exist and hold a record.
        /// </summary>
        public static bool IsVHFSupported(IRecord virtualOption)
        {
            IRecord virtualRadioModel = virtualOption.GetRecSetOfTopLevel("VirtualRadioModel")[0];
            IRecord radioIdentity = virtualOption.GetRecSetOfTopLevel("Radios")[0];
            return IsVHFSupported(virtualOption, virtualRadioModel, radioIdentity);
            
        }

        public static bool IsVHFSupported(IRecord virtualOption, IRecord virtualModel, IRecord radioIdentity)
        {
            // Without a model record the Freon test cannot run, so VHF is reported as unsupported.
            if (virtualModel == null)
            {
                return false;
            }
            if (!UtilityMack.IsFreon(virtualModel))
            {
                // Non-Freon radios use the option record's band lists, with the same four VHF
                // conditions as IsVHFBandForNonFreon but no radio-wide allow-invalid clause. A
                // null options record falls through to false.
                if (virtualOption != null)
                {
                    IListField primaryBand = virtualOption.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
                    IBoolField dualBandEnable = virtualOption.GetField("RadInfoLabtoolDualBandEnable_A23986") as IBoolField;
                    IListField secondaryBand = virtualOption.GetField("RadInfoLabtoolSecondaryBands_A23988") as IListField;

                    return ((primaryBand.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00570VHF.Key) ||
                    (primaryBand.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_GA00307VHFHP.Key) ||
                    ((dualBandEnable.Value) && (secondaryBand.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00574VHF.Key)) ||
                    ((dualBandEnable.Value) && (secondaryBand.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_GA00309VHFHP.Key)));
                }
            }
            else if (radioIdentity != null)
            {
                // Freon radios instead read a VHF flag from the first record of the radio's
                // ExtendedFields set.
                IRecord extendedRecord = (radioIdentity.GetChild("ExtendedFields") as IRecSet)[0] as IRecord;

                return ((IBoolField)extendedRecord.GetField("RadInfoGeneralPrimaryFrequencyBandVHF_A42545")).Value;
            }

            return false;
        }

        /// <summary>
        /// Returns true when the window from inputFrequency up to 4095 spacing steps overlaps some
        /// VHF Rx split, all comparisons inclusive. Example: 150 with spacing 12.5 gives input
        /// 30,000,000 and spac 2,500, so the window ends at 40,237,500, which FrequencyConvert
        /// turns into 201.1875.
        /// </summary>
        public static bool IsNextToVHFRxFrequency(decimal inputFrequency, decimal spacing, IRecord radioWide)
        {
            bool result = false;
            IRecSet recSetRxFreqSplit = radioWide.GetRecSetByAbsOrRelPath("RxFrequencySplit");
            int input = FrequencyConvertBack(inputFrequency, 1);
            // kiloHertz true scales the spacing by 1,000 before dividing by 5, so 12.5 becomes
            // 2,500 and can be added directly to the input step count.
            int spac = FrequencyConvertBack(spacing, 1, true);
            string bandSplitName = string.Empty;
            int rxStartFreq, rxEndFreq;
            // Every split is visited and result can only change to true, so the outcome does not
            // depend on record order.
            foreach (IRecord rec in recSetRxFreqSplit)
            {
                bandSplitName = (rec.GetField("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value;
                rxStartFreq = FrequencyConvertBack(((IDecimalField)rec.GetField("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1);
                rxEndFreq = FrequencyConvertBack(((IDecimalField)rec.GetField("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1);
                if (bandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_VHF.Key)
                {
                    // There are three overlap cases: the split start lies in the window, the split
                    // end lies in the window, or the input lies inside the split. A split that
                    // ends before the input and does not hold it is not reported.
                    if ((rxStartFreq >= input && rxStartFreq <= input + (4095 * spac)) ||
                        (rxEndFreq >= input && rxEndFreq <= input + (4095 * spac)) ||
                        (input >= rxStartFreq && input <= rxEndFreq))
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// UHF1 Rx lookup on decimals, with both bounds inclusive.
        /// </summary>
        public static bool IsUHF1RxFrequency(decimal inputFrequency, IRecord radioWide)
        {
            IRecSet recSetRxFreqSplit = radioWide.GetRecSetByAbsOrRelPath("RxFrequencySplit");
            IListField bandSplitName = null;
            IDecimalField rxStartFreq = null;
            IDecimalField rxEndFreq = null;
            foreach (IRecord rec in recSetRxFreqSplit)
            {
                bandSplitName = rec.GetField("RadWideLabtoolRxBandSplitName_A24797") as IListField;
                rxStartFreq = rec.GetField("RadWideLabtoolRxStartFrequencySplit_A9032") as IDecimalField;
                rxEndFreq = rec.GetField("RadWideLabtoolRxEndFrequencySplit_A9015") as IDecimalField;
                if (bandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_UHF1.Key &&
                    inputFrequency >= rxStartFreq.Value && inputFrequency <= rxEndFreq.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// UHF1 Tx lookup on decimals, with both bounds inclusive.
        /// </summary>
        public static bool IsUHF1TxFrequency(decimal inputFrequency, IRecord radioWide)
        {
            IRecSet recSetTxFreqSplit = radioWide.GetRecSetByAbsOrRelPath("TxFrequencySplit");
            IListField bandSplitName = null;
            IDecimalField txStartFreq = null;
            IDecimalField txEndFreq = null;
            foreach (IRecord rec in recSetTxFreqSplit)
            {
                bandSplitName = rec.GetField("RadWideLabtoolTxBandSplitName_A24799") as IListField;
                txStartFreq = rec.GetField("RadWideLabtoolTxStartFrequencySplit_A9571") as IDecimalField;
                txEndFreq = rec.GetField("RadWideLabtoolTxEndFrequencySplit_A9532") as IDecimalField;
                if (bandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF1.Key &&
                    inputFrequency >= txStartFreq.Value && inputFrequency <= txEndFreq.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A null options record means unsupported. Non-Freon radios use the same four UHF1 band
        /// choices as IsUHF1BandForNonFreon; Freon radios read the UHF1 flag from the first
        /// ExtendedFields record of the first Radios record.
        /// </summary>
        public static bool IsUHF1Supported(INode self, IRecord virtualOption)
        {
            if (virtualOption == null)
            {
                return false;
            }
            IListField primaryBand = virtualOption.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
            IBoolField dualBandEnable = virtualOption.GetField("RadInfoLabtoolDualBandEnable_A23986") as IBoolField;
            IListField secondaryBand = virtualOption.GetField("RadInfoLabtoolSecondaryBands_A23988") as IListField;
            // The band fields above are read before the Freon test but are used only on the
            // non-Freon path.
            if (!UtilityMack.IsFreon(virtualOption.GetRecSetOfTopLevel("VirtualRadioModel")[0]))
            {
                return ((primaryBand.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00571UHFRANGE1.Key) ||
                   (primaryBand.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_GA00342UHFR1HP.Key) ||
                   ((dualBandEnable.Value) && (secondaryBand.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00575UHFRANGE1.Key)) ||
                   ((dualBandEnable.Value) && (secondaryBand.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_GA00344UHFR1HP.Key)));
            }
            else
            {
                IRecord extendedRecord = (virtualOption.GetRecSetOfTopLevel("Radios")[0].GetChild("ExtendedFields") as IRecSet)[0];

                return ((IBoolField)extendedRecord.GetField("RadInfoGeneralPrimaryFrequencyBandUHF1_A42546")).Value;
            }
        }

        /// <summary>
        /// UHF1 version of IsNextToVHFRxFrequency, with the same inclusive window of 4095 spacing
        /// steps.
        /// </summary>
        public static bool IsNextToUHF1RxFrequency(decimal inputFrequency, decimal spacing, IRecord radioWide)
        {
            bool result = false;
            IRecSet recSetRxFreqSplit = radioWide.GetRecSetByAbsOrRelPath("RxFrequencySplit");
            int input = FrequencyConvertBack(inputFrequency, 1);
            int spac = FrequencyConvertBack(spacing, 1, true);
            string bandSplitName = string.Empty;
            int rxStartFreq, rxEndFreq;
            foreach (IRecord rec in recSetRxFreqSplit)
            {
                bandSplitName = (rec.GetField("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value;
                rxStartFreq = FrequencyConvertBack(((IDecimalField)rec.GetField("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1);
                rxEndFreq = FrequencyConvertBack(((IDecimalField)rec.GetField("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1);
                if (bandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_UHF1.Key)
                {
                    if ((rxStartFreq >= input && rxStartFreq <= input + (4095 * spac)) ||
                        (rxEndFreq >= input && rxEndFreq <= input + (4095 * spac)) ||
                        (input >= rxStartFreq && input <= rxEndFreq))
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Variant of IsNextToUHF1RxFrequency whose upper bound is the UHF2 split's start instead
        /// of the UHF1 split's own end. The first pass finds that start, and the second pass tests
        /// each UHF1 split against the range from its start up to that bound.
        /// </summary>
        public static bool IsNextToUHF1RxFrequencyWithoutUHF2(decimal inputFrequency, decimal spacing, IRecord radioWide)
        {
            bool result = false;
            // Fallback bound, in 5-unit steps, that is kept when the table has no UHF2 split.
            decimal uhf2RxEnd = 90000000;
            IRecSet recSetRxFreqSplit = radioWide.GetRecSetByAbsOrRelPath("RxFrequencySplit");
            int input = FrequencyConvertBack(inputFrequency, 1);
            int spac = FrequencyConvertBack(spacing, 1, true);
            string bandSplitName = string.Empty;
            int rxStartFreq, rxEndFreq;
            foreach (IRecord rec in recSetRxFreqSplit)
            {
                bandSplitName = (rec.GetField("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value;
                rxStartFreq = FrequencyConvertBack(((IDecimalField)rec.GetField("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1);
                // No more talk around
                if (bandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_UHF2.Key)
                {
                    // Overwritten on every UHF2 record, so when there are several UHF2 splits the
                    // last one in table order supplies the bound.
                    uhf2RxEnd = rxStartFreq;
                }
            }
            // Runs only after the first pass has fixed uhf2RxEnd, which every UHF1 split is then
            // tested against.
            foreach (IRecord rec in recSetRxFreqSplit)
            {
                bandSplitName = (rec.GetField("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value;
                rxStartFreq = FrequencyConvertBack(((IDecimalField)rec.GetField("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1);
                rxEndFreq = FrequencyConvertBack(((IDecimalField)rec.GetField("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1);
                if (bandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_UHF1.Key)
                {
                    // The UHF2 bound counts only when strictly inside the window, while the UHF1
                    // start counts inclusively. The input itself must be at or above the UHF1
                    // start and strictly below the UHF2 bound.
                    if ((rxStartFreq >= input && rxStartFreq <= input + (4095 * spac)) ||
                        (uhf2RxEnd > input && uhf2RxEnd < input + (4095 * spac)) ||
                        (input >= rxStartFreq && input < uhf2RxEnd))
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// UHF2 Rx lookup on decimals, with both bounds inclusive.
        /// </summary>
        public static bool IsUHF2RxFrequency(decimal inputFrequency, IRecord radioWide)
        {
            IRecSet recSetRxFreqSplit = radioWide.GetRecSetByAbsOrRelPath("RxFrequencySplit");
            IListField bandSplitName = null;
            IDecimalField rxStartFreq = null;
            IDecimalField rxEndFreq = null;
            foreach (IRecord rec in recSetRxFreqSplit)
            {
                bandSplitName = rec.GetField("RadWideLabtoolRxBandSplitName_A24797") as IListField;
                rxStartFreq = rec.GetField("RadWideLabtoolRxStartFrequencySplit_A9032") as IDecimalField;
                rxEndFreq = rec.GetField("RadWideLabtoolRxEndFrequencySplit_A9015") as IDecimalField;
                if (bandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_UHF2.Key &&
                    inputFrequency >= rxStartFreq.Value && inputFrequency <= rxEndFreq.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// UHF2 Tx lookup on decimals, with both bounds inclusive.
        /// </summary>
        public static bool IsUHF2TxFrequency(decimal inputFrequency, IRecord radioWide)
        {
            IRecSet recSetTxFreqSplit = radioWide.GetRecSetByAbsOrRelPath("TxFrequencySplit");
            IListField bandSplitName = null;
            IDecimalField txStartFreq = null;
            IDecimalField txEndFreq = null;
            foreach (IRecord rec in recSetTxFreqSplit)
            {
                bandSplitName = rec.GetField("RadWideLabtoolTxBandSplitName_A24799") as IListField;
                txStartFreq = rec.GetField("RadWideLabtoolTxStartFrequencySplit_A9571") as IDecimalField;
                txEndFreq = rec.GetField("RadWideLabtoolTxEndFrequencySplit_A9532") as IDecimalField;
                if (bandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF2.Key &&
                    inputFrequency >= txStartFreq.Value && inputFrequency <= txEndFreq.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Non-Freon UHF2 support accepts the secondary choice without looking at the dual band
        /// flag, which IsUHF2BandForNonFreon does require. Freon radios read the UHF2
        /// ExtendedFields flag.
        /// </summary>
        public static bool IsUHF2Supported(INode self, IRecord virtualOption)
        {
            if (virtualOption == null)
            {
                return false;
            }
            IListField primaryBand = virtualOption.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
            IListField secondaryBand = virtualOption.GetField("RadInfoLabtoolSecondaryBands_A23988") as IListField;
            if (!UtilityMack.IsFreon(virtualOption.GetRecSetOfTopLevel("VirtualRadioModel")[0]))
            {
                return ((primaryBand.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00572UHFRANGE2.Key) ||
                    (secondaryBand.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00576UHFRANGE2.Key));
            }
            else
            {
                IRecord extendedRecord = (virtualOption.GetRecSetOfTopLevel("Radios")[0].GetChild("ExtendedFields") as IRecSet)[0];

                return ((IBoolField)extendedRecord.GetField("RadInfoGeneralPrimaryFrequencyBandUHF2_A42547")).Value;
            }
        }

        /// <summary>
        /// UHF2 version of the inclusive window test over 4095 spacing steps.
        /// </summary>
        public static bool IsNextToUHF2RxFrequency(decimal inputFrequency, decimal spacing, IRecord radioWide)
        {
            bool result = false;
            IRecSet recSetRxFreqSplit = radioWide.GetRecSetByAbsOrRelPath("RxFrequencySplit");
            int input = FrequencyConvertBack(inputFrequency, 1);
            int spac = FrequencyConvertBack(spacing, 1, true);
            string bandSplitName = string.Empty;
            int rxStartFreq, rxEndFreq;
            foreach (IRecord rec in recSetRxFreqSplit)
            {
                bandSplitName = (rec.GetField("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value;
                rxStartFreq = FrequencyConvertBack(((IDecimalField)rec.GetField("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1);
                rxEndFreq = FrequencyConvertBack(((IDecimalField)rec.GetField("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1);
                if (bandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_UHF2.Key)
                {
                    if ((rxStartFreq >= input && rxStartFreq <= input + (4095 * spac)) ||
                        (rxEndFreq >= input && rxEndFreq <= input + (4095 * spac)) ||
                        (input >= rxStartFreq && input <= rxEndFreq))
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Mirror of IsNextToUHF1RxFrequencyWithoutUHF2: each UHF2 split is tested over the range
        /// from the UHF1 split's end up to the UHF2 split's own end.
        /// </summary>
        public static bool IsNextToUHF2RxFrequencyWithoutUHF1(decimal inputFrequency, decimal spacing, IRecord radioWide)
        {
            bool result = false;
            // Fallback lower bound used when there is no UHF1 split. Otherwise the end of the last
            // UHF1 split in table order replaces it.
            decimal uhf1RxStart = 94000000;
            IRecSet recSetRxFreqSplit = radioWide.GetRecSetByAbsOrRelPath("RxFrequencySplit");
            int input = FrequencyConvertBack(inputFrequency, 1);
            int spac = FrequencyConvertBack(spacing, 1, true);
            string bandSplitName = string.Empty;
            int rxStartFreq, rxEndFreq;
            foreach (IRecord rec in recSetRxFreqSplit)
            {
                bandSplitName = (rec.GetField("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value;
                rxEndFreq = FrequencyConvertBack(((IDecimalField)rec.GetField("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1);
                // No more talk around
                if (bandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_UHF1.Key)
                {
                    uhf1RxStart = rxEndFreq;
                }
            }
            foreach (IRecord rec in recSetRxFreqSplit)
            {
                bandSplitName = (rec.GetField("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value;
                rxStartFreq = FrequencyConvertBack(((IDecimalField)rec.GetField("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1);
                rxEndFreq = FrequencyConvertBack(((IDecimalField)rec.GetField("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1);
                if (bandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_UHF2.Key)
                {
                    // uhf1RxStart counts when it is at or above the input and below the window
                    // top. The UHF2 end counts only strictly inside the window. The input must lie
                    // between the two bounds, both inclusive.
                    if ((uhf1RxStart >= input && uhf1RxStart < input + (4095 * spac)) ||
                        (rxEndFreq > input && rxEndFreq < input + (4095 * spac)) ||
                        (input >= uhf1RxStart && input <= rxEndFreq))
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 700 Rx lookup on decimals. 700 and 700_1 splits exclude both ends; 700M_2 splits include
        /// the start and exclude the end, with no talkaround condition here.
        /// </summary>
        public static bool Is700MHzRxFrequency(decimal inputFrequency, IRecord radioWide)
        {
            IRecSet recSetRxFreqSplit = radioWide.GetRecSetByAbsOrRelPath("RxFrequencySplit");
            IListField bandSplitName = null;
            IDecimalField rxStartFreq = null;
            IDecimalField rxEndFreq = null;
            foreach (IRecord rec in recSetRxFreqSplit)
            {
                bandSplitName = rec.GetField("RadWideLabtoolRxBandSplitName_A24797") as IListField;
                rxStartFreq = rec.GetField("RadWideLabtoolRxStartFrequencySplit_A9032") as IDecimalField;
                rxEndFreq = rec.GetField("RadWideLabtoolRxEndFrequencySplit_A9015") as IDecimalField;
                if (bandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M.Key ||
                    bandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_1.Key)
                {
                    if (inputFrequency > rxStartFreq.Value && inputFrequency < rxEndFreq.Value)
                    {
                        return true;
                    }
                }
                else if (bandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_2.Key &&
                         inputFrequency >= rxStartFreq.Value && inputFrequency < rxEndFreq.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 700 Tx lookup over 700M_1 and 700M_2 splits, with both ends exclusive.
        /// </summary>
        public static bool Is700MHzTxFrequency(decimal inputFrequency, IRecord radioWide)
        {
            IRecSet recSetTxFreqSplit = radioWide.GetRecSetByAbsOrRelPath("TxFrequencySplit");
            IListField bandSplitName = null;
            IDecimalField txStartFreq = null;
            IDecimalField txEndFreq = null;
            foreach (IRecord rec in recSetTxFreqSplit)
            {
                bandSplitName = rec.GetField("RadWideLabtoolTxBandSplitName_A24799") as IListField;
                txStartFreq = rec.GetField("RadWideLabtoolTxStartFrequencySplit_A9571") as IDecimalField;
                txEndFreq = rec.GetField("RadWideLabtoolTxEndFrequencySplit_A9532") as IDecimalField;
                if ((bandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_700M_1.Key ||
                     bandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_700M_2.Key) &&
                     inputFrequency > txStartFreq.Value && inputFrequency < txEndFreq.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 7800 support. Non-Freon radios need the 7800 primary choice, or the 7800 secondary
        /// choice with dual band enabled. Freon radios accept either the 700 or the 800
        /// ExtendedFields flag, so one band alone is enough; Is7800MHzUsedinCodeplug, by contrast,
        /// needs both radio-wide flags.
        /// </summary>
        public static bool Is7800MHzSupported(INode self, IRecord virtualOption)
        {
            if (virtualOption == null)
            {
                return false;
            }
            IListField primaryBand = virtualOption.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
            IListField secondaryBand = virtualOption.GetField("RadInfoLabtoolSecondaryBands_A23988") as IListField;
            IBoolField dualBandEnable = virtualOption.GetField("RadInfoLabtoolDualBandEnable_A23986") as IBoolField;
            if (!UtilityMack.IsFreon(virtualOption.GetRecSetOfTopLevel("VirtualRadioModel")[0]))
            {
                return ((primaryBand.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key) ||
                    (dualBandEnable.Value && secondaryBand.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key));
            }
            else
            {
                IRecord extendedRecord = (virtualOption.GetRecSetOfTopLevel("Radios")[0].GetChild("ExtendedFields") as IRecSet)[0];

                return ((IBoolField)extendedRecord.GetField("RadInfoGeneralPrimaryFrequencyBand700_A42543")).Value
                    || ((IBoolField)extendedRecord.GetField("RadInfoGeneralPrimaryFrequencyBand800_A42544")).Value;
            }
        }

        /// <summary>
        /// Returns at the first 700 or 700_1 split that overlaps the window. Every comparison is
        /// strict, so a split edge exactly at the input or at the window top does not count. A null
        /// radioWide returns false, which is what GetTrkSysLTEInterferingFreqPresent_A42198Value
        /// gets when the RadioWide set is missing.
        /// </summary>
        public static bool IsNextTo700MHzRxFrequency(decimal inputFrequency, decimal spacing, IRecord radioWide)
        {
            if (radioWide == null)
            {
                return false;
            }
            int input = FrequencyConvertBack(inputFrequency, 1);
            int spac = FrequencyConvertBack(spacing, 1, true);
            IRecSet recSetRxFreqSplit = radioWide.GetRecSetByAbsOrRelPath("RxFrequencySplit");
            foreach (IRecord rec in recSetRxFreqSplit)
            {
                string bandSplitName = (rec.GetField("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value;
                int rxStartFreq = FrequencyConvertBack(((IDecimalField)rec.GetField("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1);
                int rxEndFreq = FrequencyConvertBack(((IDecimalField)rec.GetField("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1);
                // 700M_2 splits are not considered in this window test, although
                // Is700MHzRxFrequency accepts them.
                if (bandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M.Key ||
                    bandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_1.Key)
                {
                    if ((rxStartFreq > input && rxStartFreq < input + (4095 * spac)) ||
                        (rxEndFreq > input && rxEndFreq < input + (4095 * spac)) ||
                        (input > rxStartFreq && input < rxEndFreq))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 800 Rx lookup on decimals: start inclusive, end exclusive.
        /// </summary>
        public static bool Is800MHzRxFrequency(decimal inputFrequency, IRecord radioWide)
        {
            IRecSet recSetRxFreqSplit = radioWide.GetRecSetByAbsOrRelPath("RxFrequencySplit");
            IListField bandSplitName = null;
            IDecimalField rxStartFreq = null;
            IDecimalField rxEndFreq = null;
            foreach (IRecord rec in recSetRxFreqSplit)
            {
                bandSplitName = rec.GetField("RadWideLabtoolRxBandSplitName_A24797") as IListField;
                rxStartFreq = rec.GetField("RadWideLabtoolRxStartFrequencySplit_A9032") as IDecimalField;
                rxEndFreq = rec.GetField("RadWideLabtoolRxEndFrequencySplit_A9015") as IDecimalField;
                if (bandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_800M.Key &&
                    inputFrequency >= rxStartFreq.Value && inputFrequency < rxEndFreq.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 800 Tx lookup over 800M_1 and 800M_2: start inclusive, end exclusive.
        /// </summary>
        public static bool Is800MHzTxFrequency(decimal inputFrequency, IRecord radioWide)
        {
            IRecSet recSetTxFreqSplit = radioWide.GetRecSetByAbsOrRelPath("TxFrequencySplit");
            IListField bandSplitName = null;
            IDecimalField txStartFreq = null;
            IDecimalField txEndFreq = null;
            foreach (IRecord rec in recSetTxFreqSplit)
            {
                bandSplitName = rec.GetField("RadWideLabtoolTxBandSplitName_A24799") as IListField;
                txStartFreq = rec.GetField("RadWideLabtoolTxStartFrequencySplit_A9571") as IDecimalField;
                txEndFreq = rec.GetField("RadWideLabtoolTxEndFrequencySplit_A9532") as IDecimalField;
                if ((bandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_800M_1.Key ||
                     bandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_800M_2.Key) &&
                     inputFrequency >= txStartFreq.Value && inputFrequency < txEndFreq.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 800 window test. The split start counts inclusively within the window, the split end
        /// only strictly inside it, and the input must be from the start (inclusive) up to the end
        /// (exclusive), matching the 800 lookups.
        /// </summary>
        public static bool IsNextTo800MHzRxFrequency(decimal inputFrequency, decimal spacing, IRecord radioWide)
        {
            bool result = false;
            IRecSet recSetRxFreqSplit = radioWide.GetRecSetByAbsOrRelPath("RxFrequencySplit");
            int input = FrequencyConvertBack(inputFrequency, 1);
            int spac = FrequencyConvertBack(spacing, 1, true);
            string bandSplitName = string.Empty;
            int rxStartFreq, rxEndFreq;
            foreach (IRecord rec in recSetRxFreqSplit)
            {
                bandSplitName = (rec.GetField("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value;
                rxStartFreq = FrequencyConvertBack(((IDecimalField)rec.GetField("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1);
                rxEndFreq = FrequencyConvertBack(((IDecimalField)rec.GetField("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1);
                if (bandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_800M.Key)
                {
                    if ((rxStartFreq >= input && rxStartFreq <= input + (4095 * spac)) ||
                        (rxEndFreq > input && rxEndFreq < input + (4095 * spac)) ||
                        (input >= rxStartFreq && input < rxEndFreq))
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 900 Rx lookup on decimals. Both ends are exclusive, and there is no 12,500 margin as in
        /// IsRxFrequencyBandEnabled.
        /// </summary>
        public static bool Is900MHzRxFrequency(decimal inputFrequency, IRecord radioWide)
        {
            IRecSet recSetRxFreqSplit = radioWide.GetRecSetByAbsOrRelPath("RxFrequencySplit");
            IListField bandSplitName = null;
            IDecimalField rxStartFreq = null;
            IDecimalField rxEndFreq = null;
            foreach (IRecord rec in recSetRxFreqSplit)
            {
                bandSplitName = rec.GetField("RadWideLabtoolRxBandSplitName_A24797") as IListField;
                rxStartFreq = rec.GetField("RadWideLabtoolRxStartFrequencySplit_A9032") as IDecimalField;
                rxEndFreq = rec.GetField("RadWideLabtoolRxEndFrequencySplit_A9015") as IDecimalField;
                if (bandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_900M.Key &&
                    inputFrequency > rxStartFreq.Value && inputFrequency < rxEndFreq.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 900 Tx lookup over 900M_1 and 900M_2, with both ends exclusive.
        /// </summary>
        public static bool Is900MHzTxFrequency(decimal inputFrequency, IRecord radioWide)
        {
            IRecSet recSetTxFreqSplit = radioWide.GetRecSetByAbsOrRelPath("TxFrequencySplit");
            IListField bandSplitName = null;
            IDecimalField txStartFreq = null;
            IDecimalField txEndFreq = null;
            foreach (IRecord rec in recSetTxFreqSplit)
            {
                bandSplitName = rec.GetField("RadWideLabtoolTxBandSplitName_A24799") as IListField;
                txStartFreq = rec.GetField("RadWideLabtoolTxStartFrequencySplit_A9571") as IDecimalField;
                txEndFreq = rec.GetField("RadWideLabtoolTxEndFrequencySplit_A9532") as IDecimalField;
                if ((bandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_1.Key ||
                     bandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_2.Key) &&
                     inputFrequency > txStartFreq.Value && inputFrequency < txEndFreq.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 900 support. Non-Freon radios check only the primary band choice; Freon radios read the
        /// 900 ExtendedFields flag.
        /// </summary>
        public static bool Is900MHzSupported(INode self, IRecord virtualOption)
        {
            if (virtualOption == null)
            {
                return false;
            }
            if (!UtilityMack.IsFreon(virtualOption.GetRecSetOfTopLevel("VirtualRadioModel")[0]))
            {
                return (virtualOption.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField).Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA03056900MHZ.Key;
            }
            else
            {
                IRecord extendedRecord = (virtualOption.GetRecSetOfTopLevel("Radios")[0].GetChild("ExtendedFields") as IRecSet)[0];

                return ((IBoolField)extendedRecord.GetField("RadInfoGeneralPrimaryFrequencyBand900_A42548")).Value;
            }
        }

        /// <summary>
        /// 900 window test with strict comparisons throughout. It scans all splits before
        /// returning.
        /// </summary>
        public static bool IsNextTo900MHzRxFrequency(decimal inputFrequency, decimal spacing, IRecord radioWide)
        {
            bool result = false;
            IRecSet recSetRxFreqSplit = radioWide.GetRecSetByAbsOrRelPath("RxFrequencySplit");
            int input = FrequencyConvertBack(inputFrequency, 1);
            int spac = FrequencyConvertBack(spacing, 1, true);
            string bandSplitName = string.Empty;
            int rxStartFreq, rxEndFreq;
            foreach (IRecord rec in recSetRxFreqSplit)
            {
                bandSplitName = (rec.GetField("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value;
                rxStartFreq = FrequencyConvertBack(((IDecimalField)rec.GetField("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1);
                rxEndFreq = FrequencyConvertBack(((IDecimalField)rec.GetField("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1);
                if (bandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_900M.Key)
                {
                    if ((rxStartFreq > input && rxStartFreq < input + (4095 * spac)) ||
                        (rxEndFreq > input && rxEndFreq < input + (4095 * spac)) ||
                        (input > rxStartFreq && input < rxEndFreq))
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Maps a decimal Rx frequency to the first band, in a fixed priority, whose split holds it
        /// and which the radio supports: 700, 800, VHF, then UHF1 or UHF2, then 900, otherwise
        /// Unknown. Where splits overlap, the earlier band in this order wins.
        /// </summary>
        public static ConstraintUtility.FrequencyBand GetRxBand(decimal frequency, INode self, IRecord virtualOption)
        {
            // A null top-level RadioWide set gives Unknown. A non-null set is assumed to hold a
            // record at index 0.
            IRecSet recordRadioWide = self.GetRecSetOfTopLevel("RadioWide");
            if (recordRadioWide == null)
            {
                return FrequencyBand.Unknown;
            }
            // Both 700 and 800 require Is7800MHzSupported, so a radio without that support skips
            // both tests and goes on to VHF.
            if (Is700MHzRxFrequency(frequency, recordRadioWide[0]) && Is7800MHzSupported(self, virtualOption))
            {
                return FrequencyBand.P700;
            }
            if (Is800MHzRxFrequency(frequency, recordRadioWide[0]) && Is7800MHzSupported(self, virtualOption))
            {
                return FrequencyBand.P800;
            }
            // VHF support goes through the one-argument overload, which finds the model and Radios
            // records itself from virtualOption.
            if (IsVHFRxFrequency(frequency, recordRadioWide[0]) && IsVHFSupported(virtualOption))
            {
                return FrequencyBand.VHF;
            }

            // A frequency in both a UHF1 and a UHF2 split is resolved by this override list:
            // ID_UHFR1 chooses UHF1 and ID_UHFR2 chooses UHF2, each still subject to support. The
            // list must exist on the RadioWide record, because its Value is read without a null
            // check.
            IListField uhfRadioBand = recordRadioWide[0].GetField("RadWideTransmitPowerLevelsBandSplitOverride_A41064") as IListField;
            if (uhfRadioBand.Value == RadWideTransmitPowerLevelsBandSplitOverride_A41064_Lov.ID_UHFR1.Key
                && IsUHF1RxFrequency(frequency, recordRadioWide[0])
                && IsUHF2RxFrequency(frequency, recordRadioWide[0])
                && IsUHF1Supported(self,virtualOption)
                )
            {
                return FrequencyBand.UHF1;
            }
            if (uhfRadioBand.Value == RadWideTransmitPowerLevelsBandSplitOverride_A41064_Lov.ID_UHFR2.Key
                && IsUHF1RxFrequency(frequency, recordRadioWide[0])
                && IsUHF2RxFrequency(frequency, recordRadioWide[0])
                && IsUHF2Supported(self, virtualOption)
                )
            {
                return FrequencyBand.UHF2;
            }
            // With no matching override, a frequency in both UHF ranges goes to UHF1 whenever UHF1
            // is supported, because this test runs before the UHF2 test.
            if (IsUHF1RxFrequency(frequency, recordRadioWide[0]) && IsUHF1Supported(self, virtualOption))
            {
                return FrequencyBand.UHF1;
            }
            if (IsUHF2RxFrequency(frequency, recordRadioWide[0]) && IsUHF2Supported(self, virtualOption))
            {
                return FrequencyBand.UHF2;
            }
            // 900 is tested last, so a frequency that also falls in an earlier supported band
            // never reaches it.
            if (Is900MHzRxFrequency(frequency, recordRadioWide[0]) && Is900MHzSupported(self, virtualOption))
            {
                return FrequencyBand.P900;
            }

            return FrequencyBand.Unknown;
        }

        /// <summary>
        /// Tx counterpart of GetRxBand, with the same priority and the same UHF override, using the
        /// Tx split lookups and their bounds.
        /// </summary>
        public static ConstraintUtility.FrequencyBand GetTxBand(decimal frequency, INode self, IRecord virtualOption)
        {
            IRecSet recordRadioWide = self.GetRecSetOfTopLevel("RadioWide");
            if (recordRadioWide == null)
            {
                return FrequencyBand.Unknown;
            }
            if (Is700MHzTxFrequency(frequency, recordRadioWide[0]) && Is7800MHzSupported(self, virtualOption))
            {
                return FrequencyBand.P700;
            }
            if (Is800MHzTxFrequency(frequency, recordRadioWide[0]) && Is7800MHzSupported(self, virtualOption))
            {
                return FrequencyBand.P800;
            }
            if (IsVHFTxFrequency(frequency, recordRadioWide[0]) && IsVHFSupported(virtualOption))
            {
                return FrequencyBand.VHF;
            }
            IListField uhfRadioBand = recordRadioWide[0].GetField("RadWideTransmitPowerLevelsBandSplitOverride_A41064") as IListField;
            if (uhfRadioBand.Value == RadWideTransmitPowerLevelsBandSplitOverride_A41064_Lov.ID_UHFR1.Key
                && IsUHF1TxFrequency(frequency, recordRadioWide[0])
                && IsUHF2TxFrequency(frequency, recordRadioWide[0])
                && IsUHF1Supported(self, virtualOption))
            {
                return FrequencyBand.UHF1;
            }
            if (uhfRadioBand.Value == RadWideTransmitPowerLevelsBandSplitOverride_A41064_Lov.ID_UHFR2.Key
                && IsUHF1TxFrequency(frequency, recordRadioWide[0])
                && IsUHF2TxFrequency(frequency, recordRadioWide[0])
                && IsUHF2Supported(self, virtualOption))
            {
                return FrequencyBand.UHF2;
            }
            if (IsUHF1TxFrequency(frequency, recordRadioWide[0]) && IsUHF1Supported(self, virtualOption))
            {
                return FrequencyBand.UHF1;
            }
            if (IsUHF2TxFrequency(frequency, recordRadioWide[0]) && IsUHF2Supported(self, virtualOption))
            {
                return FrequencyBand.UHF2;
            }
            
            // 900 is also the last band on the Tx side.
            if (Is900MHzTxFrequency(frequency, recordRadioWide[0]) && Is900MHzSupported(self, virtualOption))
            {
                return FrequencyBand.P900;
            }

            return FrequencyBand.Unknown;
        }
        #endregion

        /// <summary>
        /// Gets whether Emergency Alarm Rx Indication Type is not No Indication
        /// </summary>
        /// <param name="self">Emergency Alarm</param>
        public static bool ConEmerAlrmRxIndicTypeNotNoIndic_Common(INode self)
        {
            // Reads the first EmergencyWide record. The result is true for any indicator type
            // other than the no-indication choice.
            IRecord wideRecord = self.GetRecSetOfTopLevel("EmergencyWide")[0];
            IListField field_indicatorType_A7933 = (IListField)((INodePath)wideRecord).GetField("EmerWideGeneralEmergencyAlarmRxIndicatorType_A7933");
            return field_indicatorType_A7933.Value != EmerWideGeneralEmergencyAlarmRxIndicatorType_A7933_Lov.ID_NOINDICATION.Key;
        }

        /// <summary>
        /// execute valueSetAction when the button type in "PortableControl" is "PortableButton" and 
        /// its "BtnGeneralConventionalFeature" is "ZONEBANKUP" or "ZONEBANKDOWN".
        /// </summary>
        /// <param name="self">the field which its constraint calls this method</param>
        /// <param name="valueSetAction">the action that is executed</param>
        public static void ConUpdateFieldsDepOnCnvButton(INode self, Action<INode> valueSetAction)
        {
            //find the button type
            IListField buttonType;
            // Scans the buttons of this node's PortableControl record and calls
            // valueSetAction(self) on the first button set to zone bank up or down. If no such
            // button exists, the action never runs.
            IRecord node_PortableControl_A18927 = self.GetIntraTopSetRecord("PortableControl");
            IRecSet rs_PortableButton_A19541 = (IRecSet)node_PortableControl_A18927.GetChild("PortableButton");
            foreach (IRecord rec in rs_PortableButton_A19541)
            {
                buttonType = (IListField)rec.GetField("BtnGeneralConventionalFeature_A19544");
                if (buttonType.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKUP.Key ||
                    buttonType.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKDOWN.Key)
                {
                    valueSetAction(self);
                    // Stops after one call even when several buttons qualify.
                    break;
                }
            }
        }

        /// <summary>
        /// See FTPM00013464160.
        /// Implementation of the following Criteria:
        /// 
        /// 25.	Secure Wide OTAR Parameters - SOpp  
        /// OTAR Enable ("SecWideGeneralOTAREnable_A7966") is enabled and ASTRO OTAR Enable ("SecWideASTROOTARASTROOTAREnable_A7496") is enabled and General >General Secure Operation ("SecWideGeneralSecureOperation_A9067") value is “Hardware”        
        /// </summary>
        public static bool ConSecureWideAstroOtarEnabledAndOtarEnabledAndSecureOpIsHardware(INode self)
        {
            // All three conditions must hold on the first SecureWide record: both OTAR flags set
            // and the secure operation list at ID_HARDWARE.
            IRecord record_SecWide_A7040 = self.GetRecSetOfTopLevel("SecureWide")[0];
            IBoolField field_OTAREnable_A7966 = (IBoolField)((INodePath)record_SecWide_A7040).GetField("SecWideGeneralOTAREnable_A7966");
            IBoolField field_ASTROOTAREnable_A7496 = (IBoolField)((INodePath)record_SecWide_A7040).GetField("SecWideASTROOTARASTROOTAREnable_A7496");
            IListField field_SecureOpention_A9067 = (IListField)((INodePath)record_SecWide_A7040).GetField("SecWideGeneralSecureOperation_A9067");
            return field_OTAREnable_A7966.Value && field_ASTROOTAREnable_A7496.Value && field_SecureOpention_A9067.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key;
        }

        /// <summary>
        /// Returns true, if FCC Exception list do not contain passed freq in "ConventionalExceptionList"
        /// Multiplier :: 1000000
        /// </summary>
        public static bool FreqValueIsFCCExceptionPoints(int inputFrequency)
        {
            // If either list is null, the FCCExceptionHandler singleton reloads them. The null
            // checks below still cover lists that stay null, which then simply produce no match.
            if (ConstraintUtility.ConventionalExceptionPointList == null || ConstraintUtility.ConventionalExceptionRangeList == null)
            {
                FCCExceptionHandler.FCCExceptionHandler.Instance.InitExceptionList();
            }

            // The point list is checked first; an exact match with the scaled inputFrequency
            // returns true.
            if (ConstraintUtility.ConventionalExceptionPointList != null && ConstraintUtility.ConventionalExceptionPointList.Exists(x => x == inputFrequency))
            {
                return true;
            }
            if (ConstraintUtility.ConventionalExceptionRangeList != null)
            {
                foreach (FCCExceptionRange item in ConstraintUtility.ConventionalExceptionRangeList)
                {
                    // Range entries are inclusive at both ends, so a value equal to FreqStart or
                    // FreqEnd is reported.
                    if (inputFrequency >= item.FreqStart && inputFrequency <= item.FreqEnd)
                    {
                        return true;
                    }
                }
            }
            // The value was found in neither the point list nor the range list.
            return false;
        }

        /// <summary>
        /// Returns true, if the frequency is in Trunking Exception Range
        /// </summary>
        public static bool FreqRanageIsWithInFCCExceptionRangeList(int freqStart, int FreqEnd)
        {
            // Only the trunking list is checked for null before the reload; the conventional lists
            // play no part here.
            if (ConstraintUtility.TrunkingExceptionRangeList == null)
            {
                FCCExceptionHandler.FCCExceptionHandler.Instance.InitExceptionList();
            }
            if (ConstraintUtility.TrunkingExceptionRangeList != null)
            {
                foreach (FCCExceptionRange item in ConstraintUtility.TrunkingExceptionRangeList)
                {
                    // The whole freqStart..FreqEnd span must fit inside one range, both ends
                    // inclusive. A span that crosses two adjacent ranges returns false.
                    if (freqStart >= item.FreqStart && FreqEnd <= item.FreqEnd)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Check for Talkaround setting in Conventional
        /// </summary>
        public static bool CheckForTalkAroundStrapped(IRecord CnvPer, IRecord curFreqOptions)
        {
            // Returns false only when the Rx and Tx frequencies are equal and either the
            // ID_NONASTRO signal type has matching squelch settings or the ID_ASTRO type has equal
            // network IDs. Every other combination returns true.
            IListField talkAroundEnable = (IListField)CnvPer.GetChild("CnvPerTxOptionsTxVoiceSignalType_A9574");
            IListField rxPLType = (IListField)curFreqOptions.GetChild("CnvPerConventionalChannelOptionsTxPLFreq_A9419");
            IListField txPLType = (IListField)curFreqOptions.GetChild("CnvPerConventionalChannelOptionsRxPLFreq_A8918");
            IListField rxSqType = (IListField)curFreqOptions.GetChild("CnvPerConventionalChannelOptionsRxSquelchType_A8919");
            IListField txSqType = (IListField)curFreqOptions.GetChild("CnvPerConventionalChannelOptionsTxSquelchType_A9426");
            IListField rxDPLType = (IListField)curFreqOptions.GetChild("CnvPerConventionalChannelOptionsRxDPLCode_A8908");
            IListField txDPLType = (IListField)curFreqOptions.GetChild("CnvPerConventionalChannelOptionsTxDPLCode_A9409");
            IBoolField rxDPLInv = (IBoolField)curFreqOptions.GetChild("CnvPerConventionalChannelOptionsRxDPLInvert_A8909");
            IBoolField txDPLInv = (IBoolField)curFreqOptions.GetChild("CnvPerConventionalChannelOptionsTxDPLInvert_A9410");
            IDecimalField rxFreq = (IDecimalField)curFreqOptions.GetChild("CnvPerConventionalChannelOptionsRxFrequency_A8911");
            IDecimalField txFreq = (IDecimalField)curFreqOptions.GetChild("CnvPerConventionalChannelOptionsTxFrequency_A9414");
            // Decimal equality. Any difference sends the method straight to the final true,
            // without reading the squelch or network fields.
            if (rxFreq.Value == txFreq.Value)
            {
                if (talkAroundEnable.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key)
                {
                    // The squelch types are compared by their mapped numeric values through each
                    // field's ValueChoiceMap, because the Rx and Tx lists are separate fields. If
                    // the types differ, the inner tests are skipped and the method returns true.
                    if ((rxSqType.ValueChoiceMap.FindCPValueByStringValue(rxSqType.Value) == txSqType.ValueChoiceMap.FindCPValueByStringValue(txSqType.Value)))
                    {
                        // When both types map to ID_CSQ, the result is false without comparing any
                        // codes.
                        if (rxSqType.Value == CnvPerConventionalChannelOptionsRxSquelchType_A8919_Lov.ID_CSQ.Key)
                        {
                            return false;
                        }
                        // For PL, the result is false only when the two PL codes map to the same
                        // value.
                        if (((txSqType.Value == CnvPerConventionalChannelOptionsTxSquelchType_A9426_Lov.ID_PL.Key) && (rxPLType.ValueChoiceMap.FindCPValueByStringValue(rxPLType.Value) == txPLType.ValueChoiceMap.FindCPValueByStringValue(txPLType.Value))))
                        {
                            return false;
                        }
                        // For DPL, the result is false only when both the code and the invert flag
                        // match.
                        if (((txSqType.Value == CnvPerConventionalChannelOptionsTxSquelchType_A9426_Lov.ID_DPL.Key) && (txDPLType.ValueChoiceMap.FindCPValueByStringValue(txDPLType.Value) == rxDPLType.ValueChoiceMap.FindCPValueByStringValue(rxDPLType.Value)) && (txDPLInv.Value == rxDPLInv.Value)))
                        {
                            return false;
                        }
                    }
                    // Any other matching squelch type, or PL or DPL codes that differ, returns
                    // true.
                    return true;
                }
                else if (talkAroundEnable.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key)
                {
                    // Network IDs are compared as integers. Different IDs leave this branch and
                    // reach the final true.
                    IIntegerField rxCAIId = (IIntegerField)curFreqOptions.GetChild("CnvPerConventionalChannelOptionsRxNetworkID_A9023");
                    IIntegerField txCAIId = (IIntegerField)curFreqOptions.GetChild("CnvPerConventionalChannelOptionsTxNetworkID_A9550");
                    if (rxCAIId.Value == txCAIId.Value)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public static IPAddress GetIPAddress(string ipAddress)
        {
            IPAddress address = Convert2IPAddress(ipAddress);
            if (address == null)
            {
                return null;
            }
            // GetAddressBytes returns four bytes for an IPv4 address; only the first four bytes
            // are examined below.
            byte[] bytes = address.GetAddressBytes();
            //No multicasting
            byte class8 = bytes[0];
            // A first octet of 224 or above rejects multicast and everything higher; a first octet
            // of 127 or 0 is rejected outright.
            if (class8 > 223 || class8 == 127 || class8 == 0)
            {
                return null;
            }
            if (class8 >= 192)
            {
                // For 192 to 223, reject 192.0.0.x and any address whose last octet is 0 or 255.
                if ((class8 == 192 && bytes[1] == 0 && bytes[2] == 0) || bytes[3] == 0 || bytes[3] == 255)
                {
                    return null;
                }
            }
            else if (class8 >= 128)
            {
                // For 128 to 191, reject 128.0.x.x and any address whose last two octets are both
                // 0 or both 255.
                if ((class8 == 128 && bytes[1] == 0) || (bytes[2] == 255 && bytes[3] == 255) || (bytes[2] == 0 && bytes[3] == 0))
                {
                    return null;
                }
            }
            else
            {
                // For 1 to 126, reject only x.0.0.0 and x.255.255.255.
                if ((bytes[1] == 0 && bytes[2] == 0 && bytes[3] == 0) || (bytes[1] == 255 && bytes[2] == 255 && bytes[3] == 255))
                {
                    return null;
                }
            }
            // The address passed every test for its range.
            return address;
        }

        public static bool IPAddressIsNotZero(string ipAddress)
        {
            if (Convert2IPAddress(ipAddress) == null
                || (Convert2IPAddress(ipAddress).GetAddressBytes()[0] == 0
                    && Convert2IPAddress(ipAddress).GetAddressBytes()[1] == 0
                    && Convert2IPAddress(ipAddress).GetAddressBytes()[2] == 0
                    && Convert2IPAddress(ipAddress).GetAddressBytes()[3] == 0))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Thin wrapper over IPAddress.TryParse that turns a failed parse into null, so callers
        /// test the result for null instead of handling exceptions.
        /// </summary>
        internal static IPAddress Convert2IPAddress(string ipAddress)
        {
            IPAddress ipAdd = null;
            if (IPAddress.TryParse(ipAddress, out ipAdd))
            {
                return ipAdd;
            }
            return null;
        }

        /// <summary>
        /// Adds the parsed address only when the field exists and its value parses. Missing or
        /// unparsable fields are skipped without any error.
        /// </summary>
        private static void AddToAllIPFields(IStrField ipField, List<IPAddress> allIPAddresses)
        {
            if (ipField != null)
            {
                var ip = Convert2IPAddress(ipField.Value);
                if (ip != null)
                {
                    allIPAddresses.Add(ip);
                }
            }
        }

        /// <summary>
        /// Collects every configured IP from the radio, data-wide and data-profile records, then
        /// checks the field named by self.Name against them. Names other than the two handled below
        /// return true. baseAddressBytes must hold at least four bytes.
        /// </summary>
        internal static bool CheckIPConflictionWithAllIPs(INode self, byte[] baseAddressBytes, IRecord dataWide, IRecSet dataProfiles, IRecord radio)
        {
            // Rebuilt from the records passed in on every call; nothing is cached between calls.
            List<IPAddress> allIPAddresses = new List<IPAddress>();
            if (radio != null)
            {
                AddToAllIPFields(radio.GetField("DataWideGeneralSubscriberIPAddress1_A9222") as IStrField, allIPAddresses);
                AddToAllIPFields(radio.GetField("DataWideGeneralPeerIPAddress1_A8524") as IStrField, allIPAddresses);
                AddToAllIPFields(radio.GetField("DataWideGeneralBTDUNSUIPAddress_A41120") as IStrField, allIPAddresses);
                AddToAllIPFields(radio.GetField("DataWideGeneralBTDUNPeerIPAddress_A41123") as IStrField, allIPAddresses);
            }
            if (dataWide != null)
            {
                AddToAllIPFields(dataWide.GetField("DataWideGeneralMobileSubIPAddress_A41819") as IStrField, allIPAddresses);
                AddToAllIPFields(dataWide.GetField("DataWideGeneralDVRIPAddress_A41818") as IStrField, allIPAddresses);
            }
            if (dataProfiles != null && dataProfiles.Any())
            {
                foreach (IRecord dataProfile in dataProfiles)
                {
                    // The first five addresses of each profile are collected only when a radio
                    // record was passed in. The registration server address is collected for every
                    // profile either way.
                    if (radio != null)
                    {
                        AddToAllIPFields(dataProfile.GetField("DataProfGeneralSubscriberIPAddress_A21157") as IStrField, allIPAddresses);
                        AddToAllIPFields(dataProfile.GetField("DataProfGeneralMobileComputerIPAddress_A8523") as IStrField, allIPAddresses);
                        AddToAllIPFields(dataProfile.GetField("DataProfilesGeneralBTDUNSUIPAddress_A41126") as IStrField, allIPAddresses);
                        AddToAllIPFields(dataProfile.GetField("DataProfilesGeneralBTDUNPeerIPAddress_A41127") as IStrField, allIPAddresses);
                        AddToAllIPFields(dataProfile.GetField("DataProfGeneralSubscriberAirInterfaceIPAddress_A9220") as IStrField, allIPAddresses);
                    }
                    AddToAllIPFields(dataProfile.GetField("DataProfFeaturesAutomaticRegistrationServerAddress_A7524") as IStrField, allIPAddresses);
                }
            }
            if (self.Name == "RadWideBluetoothBluetoothPANNetworkAddress_41983")
            {
                // PAN network address: the base address and the next ten (11 candidates, last
                // octet +0 to +10) must all be absent from the list. The byte cast wraps, so a
                // base ending in 250 also tests .0 through .4 under the same first three octets.
                for (int i = 0; i <= 10; i++)
                {
                    IPAddress tempIPToBeValidated = new IPAddress(new byte[] { baseAddressBytes[0], baseAddressBytes[1], baseAddressBytes[2], (byte)(baseAddressBytes[3] + i) });
                    foreach (IPAddress allIPAdd in allIPAddresses)
                    {
                        if (tempIPToBeValidated.Equals(allIPAdd))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            if (self.Name == "DataWideGeneralInternalRadioSubnet_A42073")
            {
                byte[] selfIPAddress = baseAddressBytes;
                foreach (IPAddress allIPAdd in allIPAddresses)
                {
                    byte[] tempBaseAddressBytes = allIPAdd.GetAddressBytes();
                    // Internal subnet: any collected address that shares the first three octets
                    // counts as a conflict; the fourth byte is ignored.
                    if (selfIPAddress[0] == tempBaseAddressBytes[0] && selfIPAddress[1] == tempBaseAddressBytes[1] && selfIPAddress[2] == tempBaseAddressBytes[2])
                    {
                        return false;
                    }
                }
                return true;
            }
            // Any other field name has no conflict rule and passes.
            return true;
        }

        /// <summary>
        /// False when zone clone is enabled on the first RadioWide record and this field's IP is in
        /// 169.254.x.x. IPAddress.Parse throws FormatException if the field value does not parse.
        /// </summary>
        public static bool CheckIPConflictionWithZoneCloneFeature(INode self)
        {
            var selfIP = IPAddress.Parse(((IStrField)self).Value).GetAddressBytes();

            // Indexing [0] requires the RadioWide set to exist and hold a record; the null test
            // below guards only that record.
            IRecord radioWideRecord = self.GetRecSetOfTopLevel("RadioWide")[0];
            if (radioWideRecord != null)
            {
                // A missing zone clone field counts as disabled, so the check passes.
                IBoolField zoneCloneEnabled = radioWideRecord.GetField("RadWideFeaturesZoneCloneEnable_43130") as IBoolField;
                if (zoneCloneEnabled != null && zoneCloneEnabled.Value)
                {
                    if (selfIP[0] == 169 && selfIP[1] == 254) //BaseIP for ZoneCloneFeature
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Copies the <see cref="IListField.Value"/> from <paramref name="srcField"/> into <paramref name="dstField"/>
        /// where the <see cref="IListField.Value"/> are mapped via <see cref="IListField.ValueChoiceMap"/>.
        /// </summary>
        /// <param name="srcField">The source <see cref="IListField"/> to get the value from.</param>
        /// <param name="dstField">The destination <see cref="IListField"/> to get the value.</param>
        public static void SyncValue(IListField srcField, IListField dstField)
        {
            var srcChoiceMap = srcField.ValueChoiceMap;
            var dstChoiceMap = dstField.ValueChoiceMap;
            // The value goes from a string, to a numeric value in the source map, to a string in
            // the destination map, so two lists that label the same numeric value differently stay
            // aligned.
            int cpValue = srcChoiceMap.FindCPValueByStringValue(srcField.Value);
            dstField.Value = dstChoiceMap.FindStringValueByCPValue(cpValue);
        }

        /// <summary>
        /// If System Type Field value is 'MDC' then Selcall In However field value in Conv Personality Record shouldn't 
        /// be 'MDC High Speed Encode', 'MDC High Speed Decode','MDC Standard Decode', 'MDC Standard Encode','MDC Standard Encode/Decode'
        /// </summary>
        /// <param name="self">Selcall In However field</param>
        /// <returns>Returns true if isn't MDC Else False.</returns>
        public static bool ConValidateSelCallInCallReset_CheckMDC(INode self)
        {
            // Only the ID_MDC system type starts the scan; any other type returns true at once.
            IListField systemType = (self.GetSibling("CnvSysGeneralSystemType_A13262") as IListField);

            if (systemType.Value == CnvSysGeneralSystemType_A13262_Lov.ID_MDC.Key)
            {
                // Every conventional personality in the codeplug is checked, not only those tied
                // to one channel.
                IRecSet conventionalPersonalities = (self as INodePath).GetRecSetOfTopLevel("ASTROConvPersonality");

                foreach (IRecord conventionalPersonality in conventionalPersonalities)
                {
                    IListField rxVoiceSignalType = (((INodePath)conventionalPersonality).GetField("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField);
                    IListField signalingType = (((INodePath)conventionalPersonality).GetField("CnvPerSignalingSignalingType_A9129") as IListField);
                    IListField nonAstroCallSelectiveCallRxTx = (((INodePath)conventionalPersonality).GetField("CnvPerNonASTROCallSelectiveCallRxTx_A9116") as IListField);
                    IRefField selectCallSystemNumber = (((INodePath)conventionalPersonality).GetField("CnvPerSignalingSystemNumber_A9243") as IRefField);

                    // A personality conflicts only if its Rx voice signal type is not ID_ASTRO,
                    // its signaling type is ID_MDC, and its system-number reference selects this
                    // node's parent record. That last test is reference equality on the record
                    // objects.
                    if (rxVoiceSignalType.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key &&
                        signalingType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key &&
                        selectCallSystemNumber.SelRecord == self.Parent)
                    {
                        // Among those personalities, a decode or decode/encode selective call
                        // value makes the field invalid; any other value passes.
                        if (nonAstroCallSelectiveCallRxTx.Value == CnvPerNonASTROCallSelectiveCallRxTx_A9116_Lov.ID_DECODE.Key
                            || nonAstroCallSelectiveCallRxTx.Value == CnvPerNonASTROCallSelectiveCallRxTx_A9116_Lov.ID_DECODEENCODE.Key)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// If the radio is DZP disabled then return true, else return false;
        /// </summary>
        /// <param name="node">A node in the DZP example objects tree, but not in the DZP enabled zone</param>
        /// <returns>If a node in the tree is in not dynamic zone configuration zone, return false</returns>
        public static bool IsDZPDisabled(this INode node)
        {
            // Extension method. It reads the dynamic zone enable flag from the Zones record that
            // encloses node and negates it. The direct casts throw if that record or field is
            // missing.
            return !((IBoolField)((IRecord)node.GetIntraTopSetRecord("Zones")).GetChild("ZnChanCfgZoneDynamicZoneEnable_A41257")).Value;
        }

        /// <summary>
        /// Method to check if the count of contacts is 5 to adding more contact IDs
        /// </summary>
        public static bool CanAddContactIDList(IRecord contactRecord)
        {
            // Breakout condition in case of Null or empty
            if (contactRecord == null)
            {
                return false;
            }

            // Get the Recset int oa Add count Variable
            int addContactIDCount = 0;

            // if Child Nodes are not empty
            if (contactRecord.Children.Any())
            {
                // Verify for each node in the Record
                foreach (INode node in contactRecord.Children)
                {
                    // If the node is recordSet
                    if (node is IRecSet)
                    {
                        // Increment the Count Variable
                        addContactIDCount += ((IRecSet)node).TotalNum;
                    }
                }
            }

            // if Limit exceeds 
            if (addContactIDCount >= 5)
            {
                // The count adds up records across every child record set together, so 3 in one
                // set and 2 in another already reach the limit of 5.
                return false;
            }

            // Return true for no breakout condition
            return true;
        }

        /// <summary>
        /// Put "IsDataProfileCnvBrdOrBrdLTE" and "IsDataProfileCnvBrdOrBrdLTE_717" together
        /// </summary>
        /// <param name="dataProfRec">A DataProf_x record that can possibly point to be conventional Broadband DataProf or Broadband LTE DataProf</param>
        /// <returns>true if the record is a conventional Broaband or eMBMS uses LTE (Not 800MHz/Broandband)</returns>
        public static bool IsDataProfileCnvBrdOrBrdLTE(IRecord dataProfRec)
        {
            // True only for the conventional broadband or broadband-only profile types with the
            // LTE enabled flag set; any other type returns false whatever that flag holds.
            IListField dataProfType = (IListField)((INodePath)dataProfRec).GetField("DataProfGeneralDataProfileType_A21320");
            IBoolField LTEEnabled = (IBoolField)((INodePath)dataProfRec).GetField("DataProfLTEEnabled_A42075");
            if (dataProfType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key ||
                dataProfType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key)
            {
                if (LTEEnabled.Value == true)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Put "IsDataProfileCnvBrdOrBrdLTE" and "IsDataProfileCnvBrdOrBrdLTE_717" together
        /// </summary>
        /// <param name="dataProfRec">A DataProf_x record that can possibly point to be conventional Broadband DataProf or Broadband LTE DataProf</param>
        /// <returns>true if the record is a conventional Broaband or uses internal LTE Modem</returns>
        public static bool IsDataProfileCnvBrdOrBrdLTE_717(IRecord dataProfRec)
        {
            // Same profile types as IsDataProfileCnvBrdOrBrdLTE, but the second test is the
            // broadband source list set to the internal LTE modem choice instead of the LTE
            // enabled flag.
            IListField dataProfType = (IListField)((INodePath)dataProfRec).GetField("DataProfGeneralDataProfileType_A21320");
            IListField dataProfBandSource = ((IListField)((INode)dataProfRec).GetChild("DataProfBroadbandSource_A42858"));
            if (dataProfType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key ||
                 dataProfType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key)
            {
                if (dataProfBandSource.Value == DataProfBroadbandSource_A42858_Lov.ID_INTERNALLTEMODEM.Key)
                {
                    return true;
                }
            }
            return false;
        }


		/// <summary>
		/// Follows the chain scan list member, then channel, then personality reference. For a
		/// conventional personality it returns that personality's interference-allowed flag. For a
		/// trunking personality it resolves the system and delegates to
		/// GetTrkSysLTEInterferingFreqPresent_A42198Value. A missing link, or any other personality
		/// set, gives false.
		/// </summary>
		public static bool GetScanLstScanListLTEInterferingFreqPresent_A42196Value(IRecord scanMemListRec, INode self)
        {
            if (scanMemListRec == null)
            {
                // A null member record falls back to the record that owns self.
                scanMemListRec = self.Parent as IRecord;    
            }

            var scanLstScanListChannel = ((INodePath)scanMemListRec).GetField("ScanLstScanListChannel_A7620") as IRefField;
            // A member with no selected channel gives false.
            IRecord channelRec = scanLstScanListChannel.SelRecord;
            if (channelRec != null)
            {
                IRefField channelPer = ((INodePath)channelRec).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField;
                // The reference's CurReferSetType string picks the branch; only the two set names
                // below are handled.
                if (channelPer.CurReferSetType == "ASTROConvPersonality")
                {
                    IRecord converPer = channelPer.SelRecord;
                    if (converPer == null)
                    {
                        return false;
                    }
                    // A missing interference field gives false instead of an exception.
                    IBoolField cnvPerInterferingFreqPresent = ((INodePath)converPer).GetField("CnvPerConventionalChannelOptionsInterferenceFreqAllowed_A42257") as IBoolField;
                    if (cnvPerInterferingFreqPresent == null)
                    {
                        return false;
                    }
                    return cnvPerInterferingFreqPresent.Value;
                }
                else if (channelPer.CurReferSetType == "ASTRO25TrunkingPersonality")
                {
                    // Re-reads the same personality reference as channelPer.
                    IRecord trunkPer = (((INodePath)channelRec).GetField("ZnChanCfgChannelsPersonality_A8698") as IRefField).SelRecord;
                    if (trunkPer == null)
                    {
                        return false;
                    }
                    // The trunking personality's system reference must be selected; otherwise the
                    // result is false.
                    IRecord system = (((INodePath)trunkPer).GetField("TrkPerGeneralSystem_A9237") as IRefField).SelRecord;
                    if (system == null)
                    {
                        return false;
                    }
                    return GetTrkSysLTEInterferingFreqPresent_A42198Value(self, system);
                }
            }
            return false;
        }


        /// <summary>
        /// True when the trunking system's fixed-network record has the ID_INTERWACNROAMING
        /// coverage type, or when an enabled channel ID's base frequency and spacing window
        /// overlaps a 700 Rx split according to IsNextTo700MHzRxFrequency. A null trkSys falls back
        /// to self's parent record.
        /// </summary>
        public static bool GetTrkSysLTEInterferingFreqPresent_A42198Value(INode self, IRecord trkSys = null)
        {
            if (trkSys == null)
            {
                trkSys = self.Parent as IRecord;
            }
            bool result = false;
            var astro25Network = ((INodePath)trkSys).GetField("TrkSysFixedNetworkEquipment_42165") as IRefField;
            // With no selected network record, result stays false.
            if (astro25Network.SelRecord != null)
            {
                IListField fneCoverage = (IListField)((INodePath)astro25Network.SelRecord).GetField("TrkSysGeneralCoverageType_A7782");
                // This coverage type alone makes the result true, without looking at any channel
                // ID.
                if (fneCoverage.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key)
                {
                    // Check if the system supports Wide Area or P25 Interconnect or P25 Conventional Only
                    result = true;
                }
                else
                {
                    // Stops at the first enabled channel ID that qualifies; disabled entries are
                    // skipped whatever their frequencies.
                    foreach (IRecord rec in ((INode)astro25Network.SelRecord).GetChild("ASTRO25FNEChannelID") as IRecSet)
                    {
                        var channelIDEnabled = ((INodePath)rec).GetField("TrkSysASTRO25ChannelIDIdentifierEnable_A8222") as IBoolField;
                        var baseFreq = ((INodePath)rec).GetField("TrkSysASTRO25ChannelIDBaseFrequencyMHz_A7546") as IDecimalField;
                        var txOffsetFreq = ((INodePath)rec).GetField("TrkSysASTRO25ChannelIDChannelSpacingkHz_A7660") as IDecimalField;
                        // The IRecord radioWide = self.GetRecSetOfTopLevel(RadioWideName)[0];
                        // Will cause a "Value cannot be null." exception. It is better to returnv false;
                        var r = ((INodePath)self).GetRecSetOfTopLevel("RadioWide") == null ? null : ((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0];
                        // The base frequency becomes the window input and the ChannelSpacingkHz
                        // value becomes its spacing. Both must pass FrequencyConvertBack's
                        // multiple-of-5 checks, or the ArgumentException propagates out of this
                        // method.
                        if (channelIDEnabled.Value && ConstraintUtility.IsNextTo700MHzRxFrequency(baseFreq.Value, txOffsetFreq.Value, r))
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Get a field by real ASTRO 25 Trunking Personality Field or Common TypeII Field
        /// </summary>
        /// <param name="trkPer"> a trunking personality FDR channel record</param>
        /// <param name="astro25FieldName"> field name in ASTRO 25 Trunking Personality</param>
        /// <param name="typeIIFieldName"> field name in Common TypeII Trunking Personality</param>
        /// <returns> a triggering field</returns>
        public static IField GetTrunkingPersonalityField(IRecord trkPer, string astro25FieldName, string typeIIFieldName)
        {
            // Chooses the field by the name of the record set; a record from any other set returns
            // null, which callers must handle.
            if (trkPer.RecSet.Name == "ASTRO25TrunkingPersonality")
            {
                return ((INodePath)trkPer).GetField(astro25FieldName);
            }
            else if (trkPer.RecSet.Name == "CommonTypeIITrunkingPersonality")
            {
                return ((INodePath)trkPer).GetField(typeIIFieldName);
            }
            return null;
        }

        /// <summary>
        /// Maps a voice-command field name to the name of its paired announcement field.
        /// GetTTSFieldForVARecset reverses each of the 20 cases. A name with no matching case
        /// returns voiceRecord unchanged from its initial value.
        /// </summary>
        public static string GetVARecsetForTTSField(string fieldName)
        {
            var voiceRecord = "";
            switch (fieldName)
            {
                case "RadErgoScanOnAnnouncementVoiceCommand":
                    voiceRecord = "ScanOnAnnouncementID_A22250";
                    break;
                case "RadErgoScanOffAnnouncementVoiceCommand":
                    voiceRecord = "ScanOffAnnouncementID_A22252";
                    break;
                case "RadErgoMonitorOnVoiceCommand":
                    voiceRecord = "MonitorOnAnnouncementID_A22254";
                    break;
                case "RadErgoMonitorOffVoiceCommand":
                    voiceRecord = "MonitorOffAnnouncementID_A22256";
                    break;
                case "RadErgoDirectModeOnVoiceCommand":
                    voiceRecord = "DirectModeOnAnnouncementID_A22258";
                    break;
                case "RadErgoDirectModeOffVoiceCommand":
                    voiceRecord = "DirectModeOffAnnouncementID_A22121";
                    break;
                case "RadErgoTxInhibitOnVoiceCommand":
                    voiceRecord = "TxInhibitOnAnnouncementID_A22260";
                    break;
                case "RadErgoTxInhibitOffVoiceCommand":
                    voiceRecord = "TxInhibitOffAnnouncementID_A22262";
                    break;
                case "RadErgoInCallUserAlertOnVoiceCommand":
                    voiceRecord = "RadErgoCfgVAWide_A41497";
                    break;
                case "RadErgoInCallUserAlertOffVoiceCommand":
                    voiceRecord = "RadErgoCfgVAWide_A41499";
                    break;
                case "RadErgoEmergencyOnVoiceCommand":
                    voiceRecord = "RadErgoCfgVAWide_A41500";
                    break;
                case "RadErgoSecureTxSelectOnVoiceCommand":
                    voiceRecord = "RadErgoCfgVAWide_A41501";
                    break;
                case "RadErgoSecureTxSelectOffVoiceCommand":
                    voiceRecord = "RadErgoCfgVAWide_A41502";
                    break;
                case "RadErgoWrongBatteryVoiceCommand":
                    voiceRecord = "WrongBatteryOnAnnouncementID_43251";
                    break;
                case "RadErgoMultiFuntionalButtonPrimaryModeCommand":
                    voiceRecord = "RadErgoCfgVAWide_A41505";
                    break;
                case "RadErgoMultiFuntionalButtonSecondaryModeCommand":
                    voiceRecord = "RadErgoCfgVAWide_A41506";
                    break;
                case "RadErgoKeyPadControlsLockOnVoiceCommand":
                    voiceRecord = "RadErgoCfgVAWide_A41503";
                    break;
                case "RadErgoKeyPadControlsLockOffVoiceCommand":
                    voiceRecord = "RadErgoCfgVAWide_A41504";
                    break;
                case "ChannelAnnouncementVoiceCommand":
                    voiceRecord = "ChannelAnnouncementID_A20175";
                    break;
                case "ZoneAnnouncementVoiceCommand":
                         voiceRecord= "ZoneVoiceAnnouncementID_A21514";
                    break;
                default:
                    break;
            }
            return voiceRecord;
        }

        /// <summary>
        /// Reverse of GetVARecsetForTTSField, covering the same 20 pairs read the other way. An
        /// unknown name returns voiceRecord unchanged from its initial value.
        /// </summary>
        public static String GetTTSFieldForVARecset(String fieldName)
        {
            var voiceRecord = "";
            switch (fieldName)
            {
                case "ScanOnAnnouncementID_A22250":
                    voiceRecord = "RadErgoScanOnAnnouncementVoiceCommand";
                    break;
                case "ScanOffAnnouncementID_A22252":
                    voiceRecord = "RadErgoScanOffAnnouncementVoiceCommand";
                    break;
                case "MonitorOnAnnouncementID_A22254":
                    voiceRecord = "RadErgoMonitorOnVoiceCommand";
                    break;
                case "MonitorOffAnnouncementID_A22256":
                    voiceRecord = "RadErgoMonitorOffVoiceCommand";
                    break;
                case "DirectModeOnAnnouncementID_A22258":
                    voiceRecord = "RadErgoDirectModeOnVoiceCommand";
                    break;
                case "DirectModeOffAnnouncementID_A22121":
                    voiceRecord = "RadErgoDirectModeOffVoiceCommand";
                    break;
                case "TxInhibitOnAnnouncementID_A22260":
                    voiceRecord = "RadErgoTxInhibitOnVoiceCommand";
                    break;
                case "TxInhibitOffAnnouncementID_A22262":
                    voiceRecord = "RadErgoTxInhibitOffVoiceCommand";
                    break;
                case "RadErgoCfgVAWide_A41497":
                    voiceRecord = "RadErgoInCallUserAlertOnVoiceCommand";
                    break;
                case "RadErgoCfgVAWide_A41499":
                    voiceRecord = "RadErgoInCallUserAlertOffVoiceCommand";
                    break;
                case "RadErgoCfgVAWide_A41500":
                    voiceRecord = "RadErgoEmergencyOnVoiceCommand";
                    break;
                case "RadErgoCfgVAWide_A41501":
                    voiceRecord = "RadErgoSecureTxSelectOnVoiceCommand";
                    break;
                case "RadErgoCfgVAWide_A41502":
                    voiceRecord = "RadErgoSecureTxSelectOffVoiceCommand";
                    break;
                case "WrongBatteryOnAnnouncementID_43251":
                    voiceRecord = "RadErgoWrongBatteryVoiceCommand";
                    break;
                case "RadErgoCfgVAWide_A41505":
                    voiceRecord = "RadErgoMultiFuntionalButtonPrimaryModeCommand";
                    break;
                case "RadErgoCfgVAWide_A41506":
                    voiceRecord = "RadErgoMultiFuntionalButtonSecondaryModeCommand";
                    break;
                case "RadErgoCfgVAWide_A41503":
                    voiceRecord = "RadErgoKeyPadControlsLockOnVoiceCommand";
                    break;
                case "RadErgoCfgVAWide_A41504":
                    voiceRecord = "RadErgoKeyPadControlsLockOffVoiceCommand";
                    break;
                case "ChannelAnnouncementID_A20175":
                    voiceRecord = "ChannelAnnouncementVoiceCommand";
                    break;
               case "ZoneVoiceAnnouncementID_A21514":
                    voiceRecord = "ZoneAnnouncementVoiceCommand";
                    break;
                default:
                    break;
            }
            return voiceRecord;
        }
    }
}
