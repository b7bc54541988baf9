/*
 * Validates and derives per-talkgroup failsoft receive and transmit frequencies for ASTRO 25
 * trunking, and decides when several talkgroup fields apply. Each public method is bound by its
 * HostNode attributes to a field event (Valid, Applicable, Editable, PassiveValueSetter) and reads
 * the node's siblings and top-level record sets such as RadioWide, the Rx/Tx frequency split
 * tables and the ASTRO25FNEChannelID table. Validators convert frequencies with
 * ConstraintUtility.FrequencyConvertBack, check the band through ConstraintUtility, then look for
 * an enabled channel ID whose grid contains the value. Each failure calls SendInvalidError with a
 * code picked from the field name before returning false. Attribute pairs marked "-14.00.00" and
 * "14.00.00" select between otherwise identical variants; the latter also pass the
 * VirtualRadioModel record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Constraints.Utility;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints
{
    /// <summary>
    /// Static holder of constraint methods; it keeps no fields, so every call rebuilds its inputs
    /// from the node graph passed in as self.
    /// </summary>
    [ConstraintSettingClass("ASTRO25FNETalkgroup", ConstraintLevel.Value)]
    public static class ASTRO25FNETalkgroup_External
    {
        /// <summary>
        /// Receive failsoft validator shared by the primary and secondary Rx fields. It returns
        /// true at once when open frequency ranges are on. Otherwise the value must first pass the
        /// radio's Rx band check and then lie on the grid of at least one enabled channel ID. Any
        /// other outcome reports the error code that matches self.Name and returns false.
        /// </summary>
        [HostNode("Valid", "TrkPerTalkgroupFailsoftRxFrequencyMHz_A8001")]
        [HostNode("Valid", "TrkPerTalkgroupSecondaryFailsoftRxFrequencyMHz_A8900")]
        [ProductCPVersion(Version = "-14.00.00")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("RadioWide")]
        [ReferSet("RxFrequencySplit")]
        public static bool conTGFailsoftRxFreqIsValid(INode self)
        {
            // Takes only the first RadioWide record, so the set must hold at least one record or
            // the indexer fails.
            IRecord rec = (self as INodeInteraction).GetRecSetOfTopLevel("RadioWide")[0];
            // When the open-frequency flag is true, the whole check is skipped and the else branch
            // returns true.
            if (!(rec.GetChild("RadInfoFrequencyRangesOpenFrequency_A22699") as IBoolField).Value)
            {
                // The converted value is multiplied by 5 so that it sits on the same scale as the
                // channel ID bounds below, which are also multiplied by 5 before comparing.
                int value = ConstraintUtility.FrequencyConvertBack((self as IDecimalField).Value, 1) * 5;
                IRecord recVirRadioInfo = (self as INodeInteraction).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
                IRecSet recSetRxFreSplit = (rec.GetChild("RxFrequencySplit") as IRecSet);
                // Band membership is tested first; a value outside every enabled Rx band fails
                // here without consulting channel IDs.
                if (!ConstraintUtility.IsRxFrequencyBandEnabled(value, recVirRadioInfo, rec, recSetRxFreSplit))
                {
                    // One method serves two fields, so the node name picks which of the two error
                    // codes is sent.
                    if (self.Name == "TrkPerTalkgroupFailsoftRxFrequencyMHz_A8001")
                    {
                        self.SendInvalidError(CPSErrorCodes.ERR_MSG_A8001_INVALID_MHZ);
                    }
                    else
                    {
                        self.SendInvalidError(CPSErrorCodes.ERR_MSG_A8900_INVALID_MHZ);
                    }
                    return false;//failed
                }
                else
                {
                    #region Check if the frequency value for trunking rx failsoft out of the trunking channel IDs
                    // Channel IDs are read from the intra-top-set ASTRO25FixedNetworkEquipment
                    // record that self belongs to, not from a global table.
                    IRecSet recList = (self as INodeInteraction).GetIntraTopSetRecord("ASTRO25FixedNetworkEquipment").GetRecSetByAbsOrRelPath("ASTRO25FNEChannelID");
                    foreach (IRecord rdSetAstro25fneChannelID in recList)
                    {
                        // The enable flag is read before the spacing and base, but those two are
                        // converted even for disabled rows.
                        IBoolField trkSysChannelIdIndentifyEnable = rdSetAstro25fneChannelID.GetField("TrkSysASTRO25ChannelIDIdentifierEnable_A8222") as IBoolField;
                        // The spacing is given in kHz, which is why kiloHertz is passed here and
                        // not for the base frequency.
                        int channelIdSpacingValue = ConstraintUtility.FrequencyConvertBack((rdSetAstro25fneChannelID.GetField("TrkSysASTRO25ChannelIDChannelSpacingkHz_A7660") as IDecimalField).Value, 1, true);
                        // The base frequency uses the two-argument conversion, unlike the spacing
                        // above.
                        int baseFreValue = ConstraintUtility.FrequencyConvertBack((rdSetAstro25fneChannelID.GetChild("TrkSysASTRO25ChannelIDBaseFrequencyMHz_A7546") as IDecimalField).Value, 1);
                        //the channel id item is enabled
                        if (trkSysChannelIdIndentifyEnable.Value)
                        {
                            // The accepted window runs from base*5 to base*5 + spacing*5*4095
                            // inclusive. Example: base 100 and spacing 2 give a window of 500 to
                            // 500 + 10*4095 = 41450.
                            if (value >= baseFreValue * 5 && value <= baseFreValue * 5 + channelIdSpacingValue * 5 * 4095)
                            {
                                // Inside the window the offset from base*5 must be a whole
                                // multiple of spacing*5; with base 100 and spacing 2, 510 passes
                                // and 505 fails. A zero spacing shrinks the window to base*5
                                // alone, and the zero test keeps the modulo from dividing by zero.
                                if (channelIdSpacingValue == 0 || (value - baseFreValue * 5) % (channelIdSpacingValue * 5) == 0)
                                {
                                    // The first enabled row that accepts the value ends the
                                    // search; later rows are not examined.
                                    return true;//check pass
                                }
                            }
                        }
                    }
                    #endregion

                    // Reached when the table is empty, every row is disabled, or no enabled row's
                    // grid holds the value.
                    if (self.Name == "TrkPerTalkgroupFailsoftRxFrequencyMHz_A8001")
                    {
                        self.SendInvalidError(CPSErrorCodes.ERR_MSG_A8001_INVALID_MHZ);
                    }
                    else
                    {
                        self.SendInvalidError(CPSErrorCodes.ERR_MSG_A8900_INVALID_MHZ);
                    }

                    return false;//failed
                }
            }
            else
            {
                return true;//check pass
            }
        }

        /// <summary>
        /// Same receive failsoft check as conTGFailsoftRxFreqIsValid, selected by the other
        /// ProductCPVersion value. Its only change is that the VirtualRadioModel record is also
        /// handed to the band check.
        /// </summary>
        [HostNode("Valid", "TrkPerTalkgroupFailsoftRxFrequencyMHz_A8001")]
        [HostNode("Valid", "TrkPerTalkgroupSecondaryFailsoftRxFrequencyMHz_A8900")]
        [ProductCPVersion(Version = "14.00.00")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("RadioWide")]
        [ReferSet("RxFrequencySplit")]
        public static bool conTGFailsoftRxFreqIsValid_7155(INode self)
        {
            IRecord rec = (self as INodeInteraction).GetRecSetOfTopLevel("RadioWide")[0];
            if (!(rec.GetChild("RadInfoFrequencyRangesOpenFrequency_A22699") as IBoolField).Value)
            {
                int value = ConstraintUtility.FrequencyConvertBack((self as IDecimalField).Value, 1) * 5;
                IRecord recVirRadioInfo = (self as INodeInteraction).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
                IRecSet recSetRxFreSplit = (rec.GetChild("RxFrequencySplit") as IRecSet);
                // The model record is fetched only to widen the IsRxFrequencyBandEnabled call; the
                // channel ID search ignores it.
                IRecord recModel = (self as INodeInteraction).GetRadioIdentityModelOptionRecord("VirtualRadioModel");
                if (!ConstraintUtility.IsRxFrequencyBandEnabled(value, recVirRadioInfo, rec, recSetRxFreSplit, recModel))
                {
                    if (self.Name == "TrkPerTalkgroupFailsoftRxFrequencyMHz_A8001")
                    {
                        self.SendInvalidError(CPSErrorCodes.ERR_MSG_A8001_INVALID_MHZ);
                    }
                    else
                    {
                        self.SendInvalidError(CPSErrorCodes.ERR_MSG_A8900_INVALID_MHZ);
                    }
                    return false;//failed
                }
                else
                {
                    #region Check if the frequency value for trunking rx failsoft out of the trunking channel IDs
                    // Same channel ID lookup as the other variant. Changing the grid rule here
                    // without changing it there makes the two attribute versions disagree.
                    IRecSet recList = (self as INodeInteraction).GetIntraTopSetRecord("ASTRO25FixedNetworkEquipment").GetRecSetByAbsOrRelPath("ASTRO25FNEChannelID");
                    foreach (IRecord rdSetAstro25fneChannelID in recList)
                    {
                        IBoolField trkSysChannelIdIndentifyEnable = rdSetAstro25fneChannelID.GetField("TrkSysASTRO25ChannelIDIdentifierEnable_A8222") as IBoolField;
                        int channelIdSpacingValue = ConstraintUtility.FrequencyConvertBack((rdSetAstro25fneChannelID.GetField("TrkSysASTRO25ChannelIDChannelSpacingkHz_A7660") as IDecimalField).Value, 1, true);
                        int baseFreValue = ConstraintUtility.FrequencyConvertBack((rdSetAstro25fneChannelID.GetChild("TrkSysASTRO25ChannelIDBaseFrequencyMHz_A7546") as IDecimalField).Value, 1);
                        //the channel id item is enabled
                        if (trkSysChannelIdIndentifyEnable.Value)
                        {
                            // Window base*5 through base*5 + spacing*5*4095, inclusive at both
                            // ends, as in the other variant.
                            if (value >= baseFreValue * 5 && value <= baseFreValue * 5 + channelIdSpacingValue * 5 * 4095)
                            {
                                if (channelIdSpacingValue == 0 || (value - baseFreValue * 5) % (channelIdSpacingValue * 5) == 0)
                                {
                                    return true;//check pass
                                }
                            }
                        }
                    }
                    #endregion

                    // Error code chosen by field name once no enabled channel ID matched.
                    if (self.Name == "TrkPerTalkgroupFailsoftRxFrequencyMHz_A8001")
                    {
                        self.SendInvalidError(CPSErrorCodes.ERR_MSG_A8001_INVALID_MHZ);
                    }
                    else
                    {
                        self.SendInvalidError(CPSErrorCodes.ERR_MSG_A8900_INVALID_MHZ);
                    }

                    return false;//failed
                }
            }
            else
            {
                return true;//check pass
            }
        }

        //check if Tx failsoft frequency is a valid applicable value
        [HostNode("Applicable", "TrkPerTalkgroupFailsoftTxFrequencyMHz_A8003")]
        [HostNode("Editable", "TrkPerTalkgroupFailsoftTxFrequencyMHz_A8003")]
        [ReferSet("RadioWide")]
        [ReferSet("RxFrequencySplit")]
        public static bool conTGFailsoftTxFreqApplicability(INode self)
        {
            // Decides whether the primary Tx failsoft field is applicable and editable. It returns
            // false as soon as the primary Rx failsoft value falls inside a 700M, 700M_1, 800M or
            // 900M row of the Rx split table.
            IRecSet recSetRxFreSplit = (((self as INodeInteraction).GetRecSetOfTopLevel("RadioWide")[0]).GetChild("RxFrequencySplit") as IRecSet);
            // The Rx sibling is scaled by 5, as are the split bounds, so the comparisons below
            // stay on one scale.
            int rxFreValue = ConstraintUtility.FrequencyConvertBack((self.GetSibling("TrkPerTalkgroupFailsoftRxFrequencyMHz_A8001") as IDecimalField).Value, 1) * 5;
            foreach (IRecord rec in recSetRxFreSplit)
            {
                string nameValue = (rec.GetField("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value;

                int startFreqValue = ConstraintUtility.FrequencyConvertBack((rec.GetField("RadWideLabtoolRxStartFrequencySplit_A9032") as IDecimalField).Value, 1) * 5;
                int endFreqValue = ConstraintUtility.FrequencyConvertBack((rec.GetField("RadWideLabtoolRxEndFrequencySplit_A9015") as IDecimalField).Value, 1) * 5;

                // The 700M and 700M_1 rows use strict bounds at both ends, so an Rx value exactly
                // on the start or end frequency does not match them.
                if (nameValue == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M.Key || nameValue == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_1.Key)
                {
                    if (rxFreValue > startFreqValue && rxFreValue < endFreqValue)
                    {
                        return false;
                    }
                }
                // Only the 800M row includes its start bound; an Rx value equal to its start still
                // matches, while one equal to its end does not.
                if (nameValue == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_800M.Key && (rxFreValue >= startFreqValue && rxFreValue < endFreqValue))
                {
                    return false;
                }
                // The 900M row uses strict bounds like 700M.
                if (nameValue == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_900M.Key && (rxFreValue > startFreqValue && rxFreValue < endFreqValue))
                {
                    return false;
                }
            }
            // True when no listed row contains the Rx value, which includes an empty split table
            // and bands with other names.
            return true;
        }

        /// <summary>
        /// Secondary twin of conTGFailsoftTxFreqApplicability. It reads the secondary Rx failsoft
        /// sibling and applies the same split names and bounds.
        /// </summary>
        [HostNode("Applicable", "TrkPerTalkgroupSecondaryFailsoftTxFrequencyMHz_A8902")]
        [HostNode("Editable", "TrkPerTalkgroupSecondaryFailsoftTxFrequencyMHz_A8902")]
        [ReferSet("RadioWide")]
        [ReferSet("RxFrequencySplit")]
        public static bool conTGSecondaryFailsoftTxFreqApplicability(INode self)
        {
            IRecSet recSetRxFreSplit = (((self as INodeInteraction).GetRecSetOfTopLevel("RadioWide")[0]).GetChild("RxFrequencySplit") as IRecSet);
            // Only the source sibling differs from the primary method; the band bounds below must
            // stay in step with it.
            int rxFreValue = ConstraintUtility.FrequencyConvertBack((self.GetSibling("TrkPerTalkgroupSecondaryFailsoftRxFrequencyMHz_A8900") as IDecimalField).Value, 1) * 5;
            foreach (IRecord rec in recSetRxFreSplit)
            {
                string nameValue = (rec.GetField("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value;

                int startFreqValue = ConstraintUtility.FrequencyConvertBack((rec.GetField("RadWideLabtoolRxStartFrequencySplit_A9032") as IDecimalField).Value, 1) * 5;
                int endFreqValue = ConstraintUtility.FrequencyConvertBack((rec.GetField("RadWideLabtoolRxEndFrequencySplit_A9015") as IDecimalField).Value, 1) * 5;

                if (nameValue == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M.Key || nameValue == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_1.Key)
                {
                    if (rxFreValue > startFreqValue && rxFreValue < endFreqValue)
                    {
                        return false;
                    }
                }
                if (nameValue == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_800M.Key && (rxFreValue >= startFreqValue && rxFreValue < endFreqValue))
                {
                    return false;
                }
                if (nameValue == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_900M.Key && (rxFreValue > startFreqValue && rxFreValue < endFreqValue))
                {
                    return false;
                }
            }
            return true;
        }

        //check if Tx failsoft frequency is valid
        [HostNode("Valid", "TrkPerTalkgroupFailsoftTxFrequencyMHz_A8003")]
        [ProductCPVersion(Version = "-14.00.00")]
        [ReferSet("RadioWide")]
        [ReferSet("TxFrequencySplit")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ReferSet("ASTRO25FNEChannelID")]
        public static bool conTGFailsoftTxFreqIsValid(INode self)
        {
            #region Get the value
            // Primary Tx validator for the "-14.00.00" attribute: it scales the Tx value and the
            // primary Rx sibling by 5 and passes both to CheckTxFailsoftFreqValue.
            int value = ConstraintUtility.FrequencyConvertBack((self as IDecimalField).Value, 1) * 5;
            int iRxValue = ConstraintUtility.FrequencyConvertBack((self.GetSibling("TrkPerTalkgroupFailsoftRxFrequencyMHz_A8001") as IDecimalField).Value, 1) * 5;
            IRecord recVirRadioInfo = (self as INodeInteraction).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            #endregion
            // The Rx value is passed along so the helper can test Tx against the Rx band pairing.
            return CheckTxFailsoftFreqValue(value, iRxValue, self, recVirRadioInfo);
        }

        [HostNode("Valid", "TrkPerTalkgroupFailsoftTxFrequencyMHz_A8003")]
        [ProductCPVersion(Version = "14.00.00")]
        [ReferSet("RadioWide")]
        [ReferSet("TxFrequencySplit")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ReferSet("ASTRO25FNEChannelID")]
        [ReferSet("VirtualRadioModel")]
        public static bool conTGFailsoftTxFreqIsValid_7155(INode self)
        {
            #region Get the value
            // Same as conTGFailsoftTxFreqIsValid except that it routes to
            // CheckTxFailsoftFreqValue_7155, which adds the VirtualRadioModel record.
            int value = ConstraintUtility.FrequencyConvertBack((self as IDecimalField).Value, 1) * 5;
            int iRxValue = ConstraintUtility.FrequencyConvertBack((self.GetSibling("TrkPerTalkgroupFailsoftRxFrequencyMHz_A8001") as IDecimalField).Value, 1) * 5;
            IRecord recVirRadioInfo = (self as INodeInteraction).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            #endregion
            return CheckTxFailsoftFreqValue_7155(value, iRxValue, self, recVirRadioInfo);
        }

        /// <summary>
        /// Applicability of key select and secure clear strapping. It returns true exactly when the
        /// first SecureWide record's general secure operation is the hardware or the software
        /// option; the talkgroup's own fields are not read.
        /// </summary>
        [HostNode("Applicable", "TrkPerTalkgroupKeySelect_A8365")]
        [HostNode("Applicable", "TrkPerTalkgroupSecureClearStrapping_A9095")]
        [ReferSet("SecureWide")]
        public static bool ConSecOpHwAndTGNotClearOrSecOpAdpAndTGNotClearAndASTRO25(INode self)
        {

            // Assumes the SecureWide set has at least one record.
            IListField swGeerSecOpField = ((self as INodeInteraction).GetRecSetOfTopLevel("SecureWide")[0] as INodeInteraction).GetField("SecWideGeneralSecureOperation_A9067") as IListField;

            if (swGeerSecOpField.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key ||
                swGeerSecOpField.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key)
            {
                return true;
            }

            return false;
        }


        [HostNode("Valid", "TrkPerTalkgroupSecondaryFailsoftTxFrequencyMHz_A8902")]
        [ProductCPVersion(Version = "-14.00.00")]
        [ReferSet("Radios")]
        [ReferSet("RadioWide")]
        [ReferSet("TxFrequencySplit")]
        [ReferSet("VirtualRadioOptions")]
        public static bool conTGFailsoftSecTxFreqIsValid(INode self)
        {
            #region Get the value
            // Secondary Tx validator: it pairs the Tx value with the secondary Rx sibling, and
            // CheckTxFailsoftFreqValue picks the secondary error code from self.Name.
            int value = ConstraintUtility.FrequencyConvertBack((self as IDecimalField).Value, 1) * 5;
            int iRxValue = ConstraintUtility.FrequencyConvertBack((self.GetSibling("TrkPerTalkgroupSecondaryFailsoftRxFrequencyMHz_A8900") as IDecimalField).Value, 1) * 5;
            IRecord recVirRadioInfo = (self as INodeInteraction).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            #endregion
            return CheckTxFailsoftFreqValue(value, iRxValue, self, recVirRadioInfo);
        }

        [HostNode("Valid", "TrkPerTalkgroupSecondaryFailsoftTxFrequencyMHz_A8902")]
        [ProductCPVersion(Version = "14.00.00")]
        [ReferSet("Radios")]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("RadioWide")]
        [ReferSet("TxFrequencySplit")]
        [ReferSet("VirtualRadioOptions")]
        public static bool conTGFailsoftSecTxFreqIsValid_7155(INode self)
        {
            #region Get the value
            // Secondary counterpart of conTGFailsoftTxFreqIsValid_7155, using the secondary Rx
            // sibling.
            int value = ConstraintUtility.FrequencyConvertBack((self as IDecimalField).Value, 1) * 5;
            int iRxValue = ConstraintUtility.FrequencyConvertBack((self.GetSibling("TrkPerTalkgroupSecondaryFailsoftRxFrequencyMHz_A8900") as IDecimalField).Value, 1) * 5;
            IRecord recVirRadioInfo = (self as INodeInteraction).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            #endregion
            return CheckTxFailsoftFreqValue_7155(value, iRxValue, self, recVirRadioInfo);
        }

        /// <summary>
        /// Finds the first Rx split row of the 700M, 700M_1, 800M or 900M kind that holds the Rx
        /// value, using the same bounds as the applicability methods. It then requires a fixed Tx
        /// distance from Rx for that band. If no row matches, it returns true.
        /// </summary>
        private static bool CheckTxFailSoftFreqValueWithRxFreqencyTable(int txFreqValue, int rxFreqValue, INode self)
        {
            IRecSet rxFreqSplitTable = ((self as INodeInteraction).GetRecSetOfTopLevel("RadioWide")[0].GetChild("RxFrequencySplit") as IRecSet);
            foreach (IRecord rec in rxFreqSplitTable)
            {
                string nameValue = (rec.GetField("RadWideLabtoolRxBandSplitName_A24797") as IListField).Value;

                int startFreqValue = ConstraintUtility.FrequencyConvertBack((rec.GetField("RadWideLabtoolRxStartFrequencySplit_A9032") as IDecimalField).Value, 1) * 5;
                int endFreqValue = ConstraintUtility.FrequencyConvertBack((rec.GetField("RadWideLabtoolRxEndFrequencySplit_A9015") as IDecimalField).Value, 1) * 5;

                if (nameValue == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M.Key || nameValue == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_1.Key)
                {
                    if (rxFreqValue > startFreqValue && rxFreqValue < endFreqValue)
                    {
                        // For a 700M row the Tx must equal Rx plus 30000000 on the scaled values;
                        // for Rx 600000000 only Tx 630000000 passes.
                        return (txFreqValue == rxFreqValue + 30000000);
                    }
                }
                if (nameValue == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_800M.Key && (rxFreqValue >= startFreqValue && rxFreqValue < endFreqValue))
                {
                    // For an 800M row the Tx must be exactly 45000000 below the scaled Rx.
                    return (txFreqValue == rxFreqValue - 45000000);
                }
                if (nameValue == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_900M.Key && (rxFreqValue > startFreqValue && rxFreqValue < endFreqValue))
                {
                    // For a 900M row the Tx must be exactly 39000000 below the scaled Rx.
                    return (txFreqValue == rxFreqValue - 39000000);
                }
            }
            return true;
        }

        /// <summary>
        /// Shared Tx failsoft check used by both "-14.00.00" Tx validators. With open frequency
        /// off, the Tx must pass the Tx band check. It must then either satisfy the 700/800/900
        /// pairing helper or fall in a VHF, UHF1 or UHF2 split row and on an enabled channel ID's
        /// base or transmit-offset grid. Each failure sends the primary or secondary error by field
        /// name.
        /// </summary>
        private static bool CheckTxFailsoftFreqValue(int txFreqValue, int rxFreqValue, INode self, IRecord recVirRadioInfo)
        {
            IRecord recRadioWide = (self as INodeInteraction).GetRecSetOfTopLevel("RadioWide")[0];
            // An open-frequency setting skips every check and goes straight to the final return
            // true.
            if (!(recRadioWide.GetField("RadInfoFrequencyRangesOpenFrequency_A22699") as IBoolField).Value)
            {
                IRecSet txFreqSplitTable = (recRadioWide.GetChild("TxFrequencySplit") as IRecSet);
                #region check value and table
                // The band check runs against the Tx split table, unlike the Rx validators, which
                // use the Rx split table.
                if (!ConstraintUtility.IsTxFrequencyBandEnabled(txFreqValue, recVirRadioInfo, recRadioWide, txFreqSplitTable))
                {
                    if (self.Name == "TrkPerTalkgroupFailsoftTxFrequencyMHz_A8003")
                    {
                        self.SendInvalidError(CPSErrorCodes.ERR_TG_FAIL_SOFT_TX_MHZ_INVALID);
                    }
                    else
                    {
                        self.SendInvalidError(CPSErrorCodes.ERR_TG_SECOND_FAIL_SOFT_TX_MHZ_INVALID);
                    }
                    return false;
                }
                else
                {
                    // check whether has valid Tx failsoft freq value for trunking in 700M or 800M or 900M
                    if (!ConstraintUtility.IsTxFrquencyBandValidOn7800And900ForAstro25(rxFreqValue, txFreqValue, txFreqSplitTable))
                    {
                        // Reached only when the pairing helper rejects the Rx/Tx pair; the Tx may
                        // still be accepted through a channel ID grid in a VHF or UHF split.
                        foreach (IRecord rec in txFreqSplitTable)
                        {
                            string sBandType = (rec.GetField("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value;
                            // Split bounds are kept unscaled here and multiplied by 5 only in the
                            // comparison below, which gives the same result as scaling them on
                            // read.
                            int iLower = ConstraintUtility.FrequencyConvertBack((rec.GetField("RadWideLabtoolTxStartFrequencySplit_A9571") as IDecimalField).Value, 1);
                            int iUpper = ConstraintUtility.FrequencyConvertBack((rec.GetField("RadWideLabtoolTxEndFrequencySplit_A9532") as IDecimalField).Value, 1);
                            if (sBandType == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_VHF.Key ||
                                sBandType == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF1.Key ||
                                sBandType == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF2.Key)
                            {
                                //Check the value whether in trunking channel IDs or base or offset
                                if (txFreqValue >= (iLower * 5) && txFreqValue <= (iUpper * 5))
                                {
                                    // The channel ID table is fetched inside the split loop, so it
                                    // is read again for each VHF or UHF row whose range holds the
                                    // Tx value.
                                    IRecSet TrkSysAstro25ChannelIDs = ((self as INodeInteraction).GetIntraTopSetRecord("ASTRO25FixedNetworkEquipment").GetChild("ASTRO25FNEChannelID") as IRecSet);
                                    foreach (IRecord recItem in TrkSysAstro25ChannelIDs)
                                    {
                                        IBoolField bFIdIndentifyEnable = recItem.GetField("TrkSysASTRO25ChannelIDIdentifierEnable_A8222") as IBoolField;
                                        // The third argument reads the spacing in kHz, as in the
                                        // receive checks.
                                        int iIdSpace = ConstraintUtility.FrequencyConvertBack((recItem.GetField("TrkSysASTRO25ChannelIDChannelSpacingkHz_A7660") as IDecimalField).Value, 1, true);
                                        int iBase = ConstraintUtility.FrequencyConvertBack((recItem.GetChild("TrkSysASTRO25ChannelIDBaseFrequencyMHz_A7546") as IDecimalField).Value, 1);
                                        if (bFIdIndentifyEnable.Value)
                                        {
                                            //Base
                                            if (txFreqValue >= (iBase * 5) && txFreqValue <= (iBase * 5 + iIdSpace * 5 * 4095))
                                            {
                                                // Same grid rule as the Rx check: whole multiples of
                                                // spacing*5 above base*5, up to 4095 steps, with
                                                // zero spacing meaning only the base itself.
                                                if (iIdSpace == 0 || (txFreqValue - iBase * 5) % (iIdSpace * 5) == 0)
                                                {
                                                    return true;
                                                }
                                            }
                                            // If the base grid does not match, the same row is
                                            // tried again with its transmit offset applied to the
                                            // base.
                                            int iOffset = ConstraintUtility.FrequencyConvertBack((recItem.GetChild("TrkSysASTRO25ChannelIDTransmitOffsetMHz_A9416") as IDecimalField).Value, 1);
                                            // The ID_P__2 sign option adds the offset to the base
                                            // and any other sign subtracts it. Example: base 100
                                            // and offset 10 give 110 or 90, so the window starts
                                            // at 550 or 450.
                                            int iValue = (recItem.GetChild("TrkSysASTRO25ChannelIDTransmitOffsetSign_A9417") as IListField).Value == TrkSysASTRO25ChannelIDTransmitOffsetSign_A9417_Lov.ID_P__2.Key ? iBase + iOffset : iBase - iOffset;
                                            // Same window and step size as for the base, shifted
                                            // to the offset start.
                                            if (txFreqValue >= (iValue * 5) && txFreqValue <= (iValue * 5 + iIdSpace * 5 * 4095))
                                            {
                                                if (iIdSpace == 0 || (txFreqValue - iValue * 5) % (iIdSpace * 5) == 0)
                                                {
                                                    return true;
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }
                        // Reached when no VHF or UHF row holds the Tx value, or no enabled channel
                        // ID's base or offset grid accepts it.
                        if (self.Name == "TrkPerTalkgroupFailsoftTxFrequencyMHz_A8003")
                        {
                            self.SendInvalidError(CPSErrorCodes.ERR_TG_FAIL_SOFT_TX_MHZ_INVALID);
                        }
                        else
                        {
                            self.SendInvalidError(CPSErrorCodes.ERR_TG_SECOND_FAIL_SOFT_TX_MHZ_INVALID);
                        }
                        return false;
                    }
                    #endregion
                }
            }

            // Reached with open frequency on, or when the band check and the pairing helper both
            // accepted.
            return true;
        }

        /// <summary>
        /// Same flow as CheckTxFailsoftFreqValue, but the model record is passed to the band check,
        /// and the pairing helper _7155 also gets RadioWide and the model.
        /// </summary>
        private static bool CheckTxFailsoftFreqValue_7155(int txFreqValue, int rxFreqValue, INode self, IRecord recVirRadioInfo)
        {
            IRecord recRadioWide = (self as INodeInteraction).GetRecSetOfTopLevel("RadioWide")[0];
            // Read before the open-frequency test, so it is fetched even when every check is then
            // skipped.
            IRecord recModel = (self as INodeInteraction).GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            if (!(recRadioWide.GetField("RadInfoFrequencyRangesOpenFrequency_A22699") as IBoolField).Value)
            {
                IRecSet txFreqSplitTable = (recRadioWide.GetChild("TxFrequencySplit") as IRecSet);
                #region check value and table
                // Band check that also takes the model record into account.
                if (!ConstraintUtility.IsTxFrequencyBandEnabled(txFreqValue, recVirRadioInfo, recRadioWide, txFreqSplitTable, recModel))
                {
                    if (self.Name == "TrkPerTalkgroupFailsoftTxFrequencyMHz_A8003")
                    {
                        self.SendInvalidError(CPSErrorCodes.ERR_TG_FAIL_SOFT_TX_MHZ_INVALID);
                    }
                    else
                    {
                        self.SendInvalidError(CPSErrorCodes.ERR_TG_SECOND_FAIL_SOFT_TX_MHZ_INVALID);
                    }
                    return false;
                }
                else
                {
                    // check whether has valid Tx failsoft freq value for trunking in 700M or 800M or 900M
                    if (!ConstraintUtility.IsTxFrquencyBandValidOn7800And900ForAstro25_7155(rxFreqValue, txFreqValue, txFreqSplitTable, recRadioWide, recModel))
                    {
                        // Fallback search through VHF, UHF1 and UHF2 rows after the pairing helper
                        // rejected the pair.
                        foreach (IRecord rec in txFreqSplitTable)
                        {
                            string sBandType = (rec.GetField("RadWideLabtoolTxBandSplitName_A24799") as IListField).Value;
                            int iLower = ConstraintUtility.FrequencyConvertBack((rec.GetField("RadWideLabtoolTxStartFrequencySplit_A9571") as IDecimalField).Value, 1);
                            int iUpper = ConstraintUtility.FrequencyConvertBack((rec.GetField("RadWideLabtoolTxEndFrequencySplit_A9532") as IDecimalField).Value, 1);
                            if (sBandType == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_VHF.Key ||
                                sBandType == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF1.Key ||
                                sBandType == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF2.Key)
                            {
                                //Check the value whether in trunking channel IDs or base or offset
                                if (txFreqValue >= (iLower * 5) && txFreqValue <= (iUpper * 5))
                                {
                                    IRecSet TrkSysAstro25ChannelIDs = ((self as INodeInteraction).GetIntraTopSetRecord("ASTRO25FixedNetworkEquipment").GetChild("ASTRO25FNEChannelID") as IRecSet);
                                    foreach (IRecord recItem in TrkSysAstro25ChannelIDs)
                                    {
                                        IBoolField bFIdIndentifyEnable = recItem.GetField("TrkSysASTRO25ChannelIDIdentifierEnable_A8222") as IBoolField;
                                        int iIdSpace = ConstraintUtility.FrequencyConvertBack((recItem.GetField("TrkSysASTRO25ChannelIDChannelSpacingkHz_A7660") as IDecimalField).Value, 1, true);
                                        int iBase = ConstraintUtility.FrequencyConvertBack((recItem.GetChild("TrkSysASTRO25ChannelIDBaseFrequencyMHz_A7546") as IDecimalField).Value, 1);
                                        if (bFIdIndentifyEnable.Value)
                                        {
                                            //Base
                                            if (txFreqValue >= (iBase * 5) && txFreqValue <= (iBase * 5 + iIdSpace * 5 * 4095))
                                            {
                                                if (iIdSpace == 0 || (txFreqValue - iBase * 5) % (iIdSpace * 5) == 0)
                                                {
                                                    return true;
                                                }
                                            }
                                            // Offset grid, built as in the other variant: the sign
                                            // chooses base plus or minus offset.
                                            int iOffset = ConstraintUtility.FrequencyConvertBack((recItem.GetChild("TrkSysASTRO25ChannelIDTransmitOffsetMHz_A9416") as IDecimalField).Value, 1);
                                            int iValue = (recItem.GetChild("TrkSysASTRO25ChannelIDTransmitOffsetSign_A9417") as IListField).Value == TrkSysASTRO25ChannelIDTransmitOffsetSign_A9417_Lov.ID_P__2.Key ? iBase + iOffset : iBase - iOffset;
                                            if (txFreqValue >= (iValue * 5) && txFreqValue <= (iValue * 5 + iIdSpace * 5 * 4095))
                                            {
                                                if (iIdSpace == 0 || (txFreqValue - iValue * 5) % (iIdSpace * 5) == 0)
                                                {
                                                    return true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Error by field name once every fallback path failed.
                        if (self.Name == "TrkPerTalkgroupFailsoftTxFrequencyMHz_A8003")
                        {
                            self.SendInvalidError(CPSErrorCodes.ERR_TG_FAIL_SOFT_TX_MHZ_INVALID);
                        }
                        else
                        {
                            self.SendInvalidError(CPSErrorCodes.ERR_TG_SECOND_FAIL_SOFT_TX_MHZ_INVALID);
                        }
                        return false;
                    }
                    #endregion
                }
            }

            // True on open frequency or when both helper checks accepted.
            return true;
        }

        #region TGID
        /// <summary>
        /// Check ASTRO 25 TGID Parameters
        /// </summary>
        [HostNode("Applicable", "TrkPerTalkgroupTGWACNID_A19716")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        public static bool ConWacnIDBasedOnSystemTypeAndCovType(INode self)
        {
            // Reads the coverage type from the FNE record that self's top set resolves to.
            IRecord recordSetAstro25FixedNetworkEquipment = (self as INodeInteraction).GetIntraTopSetRecord("ASTRO25FixedNetworkEquipment");
            IListField generalCoverageType = (recordSetAstro25FixedNetworkEquipment.GetField("TrkSysGeneralCoverageType_A7782") as IListField);

            // A missing coverage field yields false, not an error; the WACN ID applies only when
            // the coverage type is inter-WACN roaming.
            return generalCoverageType != null && generalCoverageType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key;
        }
        #endregion

        #region Passive value setter
        /// <summary>
        /// Set value to failsoft Tx frequency
        /// </summary>
        [HostNode("PassiveValueSetter", "TrkPerTalkgroupFailsoftTxFrequencyMHz_A8003", Enforced = false)]
        [ReferSet("RadioWide")]
        [ReferSet("RxFrequencySplit")]
        public static void conSetValueTGFailsoftTxFrequency(INode self)
        {
            // The codeplug version string decides which mode flag goes to
            // CheckTxFreqValueMatchRxFreqValue.
            string curVerion = self.Document.CodeplugVersion;
            // The -1 starting value never reaches the field, because the field is assigned only
            // when the helper reports success.
            decimal txValue = -1;
            bool isSuccess = false;
            IRecSet rxFreqTable = ((self as INodeInteraction).GetRecSetOfTopLevel("RadioWide")[0].GetRecSetFromSelf("RxFrequencySplit") as IRecSet);
            IDecimalField siblingValue = self.GetSibling("TrkPerTalkgroupFailsoftRxFrequencyMHz_A8001") as IDecimalField;
            // When CompareVersion puts the current version below R15.00.00 the flag is false;
            // equal or later versions pass true.
            if(BL.Utility.GlobalUtility.CompareVersion(curVerion, "R15.00.00") < 0)
            {
                isSuccess = ConstraintUtility.CheckTxFreqValueMatchRxFreqValue(rxFreqTable, siblingValue, false, out txValue);
            }else
            {
                isSuccess = ConstraintUtility.CheckTxFreqValueMatchRxFreqValue(rxFreqTable, siblingValue, true, out txValue);
            }
            // On failure the Tx field keeps whatever value it already had.
            if (isSuccess)
            {
                (self as IDecimalField).Value = txValue;
            }
        }

        /// <summary>
        /// Set value to secondart failsoft Tx frequency
        /// </summary>
        [HostNode("PassiveValueSetter", "TrkPerTalkgroupSecondaryFailsoftTxFrequencyMHz_A8902", Enforced = false)]
        [ReferSet("RadioWide")]
        [ReferSet("RxFrequencySplit")]
        public static void conSetValueTGSecondaryFailsoftTxFrequency(INode self)
        {
            // Secondary twin of conSetValueTGFailsoftTxFrequency, deriving the secondary Tx from
            // the secondary Rx sibling with the same version switch.
            string curVerion = self.Document.CodeplugVersion;
            decimal txValue = -1;
            bool isSuccess = false;
            IRecSet rxFreqTable = ((self as INodeInteraction).GetRecSetOfTopLevel("RadioWide")[0].GetRecSetFromSelf("RxFrequencySplit") as IRecSet);
            IDecimalField siblingValue = self.GetSibling("TrkPerTalkgroupSecondaryFailsoftRxFrequencyMHz_A8900") as IDecimalField;
            if (BL.Utility.GlobalUtility.CompareVersion(curVerion, "R15.00.00") < 0)
            {
                isSuccess = ConstraintUtility.CheckTxFreqValueMatchRxFreqValue(rxFreqTable, siblingValue, false, out txValue);
            }
            else
            {
                isSuccess = ConstraintUtility.CheckTxFreqValueMatchRxFreqValue(rxFreqTable, siblingValue, true, out txValue);
            }
            // The secondary Tx is overwritten only when the helper found a match.
            if (isSuccess)
            {
                (self as IDecimalField).Value = txValue;
            }
        }

        #endregion

        /// <summary>
        /// Check ASTRO 25 TG Failsoft Parameters
        /// </summary>
        [HostNode("Applicable", "TrkPerTalkgroupTalkgroupFailsoft_A8005")]
        [HostNode("Applicable", "TrkPerTalkgroupSecondaryFailsoftRxFrequencyMHz_A8900")]
        [HostNode("Applicable", "TrkPerTalkgroupFailsoftRxFrequencyMHz_A8001")]
        [HostNode("Applicable", "TrkPerTalkgroupTGSecondaryFailsoft_A19989")]
        [HostNode("Applicable", "TrkPerTalkgroupFailsoftTxFrequencyMHz_A8003")]
        [HostNode("Applicable", "TrkPerTalkgroupSecondaryFailsoftTxFrequencyMHz_A8902")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ReferSet("ASTRO25TrunkingPersonality")] 
        public static bool ConFsIsTlkGrp(INode self)
        {
            // Defaults to applicable, so every path that cannot resolve a trunking personality
            // leaves the fields applicable.
            bool bResultTlkgrp = true;
            // judge failsoft type must be tlkgrp.
            // Get reference records from self. 
            // If there is exactly one, check whether the failsoft type of its trunking personality is talkgroup.
            IList<IRefField> refFields = (self.Parent as IRecord).ListAllReferFields();
            // With zero referencing fields or more than one, the personality is not looked up and
            // the result stays true.
            if (refFields.Count == 1)
            {
                // The single referencing field's path is used to find its
                // ASTRO25TrunkingPersonality record.
                IRecord trkSysAstro25FixedNetworkEquipment = (refFields[0] as INodePath).GetIntraTopSetRecord("ASTRO25TrunkingPersonality");

                // A missing personality record leaves the default true.
                if (trkSysAstro25FixedNetworkEquipment != null)
                {
                    // Applicable only when that personality's general failsoft type is the
                    // talkgroup option; any other type makes all six failsoft fields inapplicable.
                    bResultTlkgrp = ((trkSysAstro25FixedNetworkEquipment.GetField("TrkPerGeneralFailsoftType_A8599") as IListField).Value == TrkPerGeneralFailsoftType_A8599_Lov.ID_TALKGROUP.Key);
                }
            }
            return bResultTlkgrp;
        }

    }
}
