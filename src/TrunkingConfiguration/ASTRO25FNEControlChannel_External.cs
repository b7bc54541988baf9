/*
 * Decides, for a trunking control-channel row, whether its Tx frequency field is applicable and
 * editable, whether its Rx and Tx frequencies are valid, and what Tx value to fill in passively
 * from the Rx value. Each method is a static, stateless callback that receives the field node as
 * self and reads that field, its row siblings and the record sets named in its ReferSet
 * attributes; the HostNode attributes name the target field and the kind of rule. Frequencies are
 * turned into integers with ConstraintUtility.FrequencyConvertBack and multiplied by 5, so every
 * comparison is made in one integer scale. Validity methods report a failure through
 * SendInvalidError before returning false. Rx and Tx validity each come as a pair that differs in
 * ProductCPVersion and in whether the VirtualRadioModel record is passed to the band helpers.
 */
using System;
using Pritatro.CommonCPS.Server.EntityModel;
using BL.Core.Interface;
using BL.Utility;
using ASTRO.RadioFeatures.Consts;
using Pritatro.Common.CustomException;
using ASTRO.RadioFeatures.Constraints.Utility;

namespace ASTRO.RadioFeatures.Constraints.TrunkingConfiguration
{
    /// <summary>
    /// The attribute places every method below under the ASTRO25FNEControlChannel setting; the
    /// class declares no fields, so calls share nothing except the document they read.
    /// </summary>
    [ConstraintSettingClass("ASTRO25FNEControlChannel")]
    public static class ASTRO25FNEControlChannel_External
    {
        #region Control Channel Constraints

        #region Control Channels Tx Frequency Applicability

        /// <summary>
        /// Returns false, making the Tx field neither applicable nor editable, when the row's Rx
        /// frequency falls inside any 700M, 700M_1, 800M or 900M Rx split of the first RadioWide
        /// record; otherwise returns true, including when there are no splits.
        /// </summary>
        [HostNode("Applicable", "TrkSysControlChannelsTxFrequencyMHz_A9535")]
        [HostNode("Editable", "TrkSysControlChannelsTxFrequencyMHz_A9535")]
        [ReferSet("RadioWide")]
        [ReferSet("RxFrequencySplit")]
        public static bool conCCTxFreqApplicability(INode self)
        {
            // Only the first RadioWide record is read, and its RxFrequencySplit children are the
            // ranges tested below.
            IRecSet radioWideSet = ((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0].GetRecSetFromSelf("RxFrequencySplit");
            // The Rx value comes from the sibling field, so this result can change when Rx is
            // edited; the split bounds get the same convert-and-times-5 step, so both sides share
            // one scale.
            int controlChannelsRxFrequencyMHz = ConstraintUtility.FrequencyConvertBack(((IDecimalField)self.GetSibling("TrkSysControlChannelsRxFrequencyMHz_A9018")).Value, 1, false) * 5;

            foreach (IRecord record in radioWideSet)
            {
                int radWideLabtoolRxStartFrequencySplit = ConstraintUtility.FrequencyConvertBack(((IDecimalField)record.GetChild("RadWideLabtoolRxStartFrequencySplit_A9032")).Value, 1, false) * 5;
                int radWideLabtoolRxEndFrequencySplit = ConstraintUtility.FrequencyConvertBack(((IDecimalField)record.GetChild("RadWideLabtoolRxEndFrequencySplit_A9015")).Value, 1, false) * 5;
                string radWideLabtoolRxBandSplitName = ((IListField)record.GetChild("RadWideLabtoolRxBandSplitName_A24797")).Value;

                // 700M, 700M_1 and 900M splits exclude both bounds, so an Rx equal to the start or
                // the end does not disable Tx through those splits.
                if ((radWideLabtoolRxBandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M.Key) ||
                    (radWideLabtoolRxBandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_1.Key))
                {
                    if (controlChannelsRxFrequencyMHz > radWideLabtoolRxStartFrequencySplit && controlChannelsRxFrequencyMHz < radWideLabtoolRxEndFrequencySplit)
                    {
                        return false;
                    }
                }
                // 800M is the only band with an inclusive start: with start 100 and end 200 in
                // converted units, Rx 100 returns false here, while the same value passes a 700M
                // or 900M split.
                if ((radWideLabtoolRxBandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_800M.Key) && controlChannelsRxFrequencyMHz >= radWideLabtoolRxStartFrequencySplit &&
                    controlChannelsRxFrequencyMHz < radWideLabtoolRxEndFrequencySplit)
                {
                    return false;
                }
                if ((radWideLabtoolRxBandSplitName == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_900M.Key) && controlChannelsRxFrequencyMHz > radWideLabtoolRxStartFrequencySplit &&
                    controlChannelsRxFrequencyMHz < radWideLabtoolRxEndFrequencySplit)
                {
                    return false;
                }
            }
            // Reached when no split matched, including an empty split set.
            return true;
        }

        /// <summary>
        /// A second rule on the same Tx host nodes that also drives Rx applicability: true when
        /// RadInfoLabtoolH38G51Smartzone_A8185 or RadInfoLabtoolH37G50Smartnet_A8184 is set in the
        /// radio identity's VirtualRadioOptions record.
        /// </summary>
        [HostNode("Applicable", "TrkSysControlChannelsTxFrequencyMHz_A9535")]
        [HostNode("Editable", "TrkSysControlChannelsTxFrequencyMHz_A9535")]
        [HostNode("Applicable", "TrkSysControlChannelsRxFrequencyMHz_A9018")]
        [ReferSet("VirtualRadioOptions")]
        public static bool conCCTxFreqApplicability_RadioIdentity(INode self)
        {
            IRecord virtualRadioOptions = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            return  ((IBoolField)virtualRadioOptions.GetChild("RadInfoLabtoolH38G51Smartzone_A8185")).Value ||
                    ((IBoolField)virtualRadioOptions.GetChild("RadInfoLabtoolH37G50Smartnet_A8184")).Value;
        }

        #endregion

        #region Control Channels Rx Frequency Validity
        /// <summary>
        /// Rx is valid when the open-frequency flag is set, or when its band is enabled and it lies
        /// on the grid of an enabled ASTRO25FNEChannelID record; both kinds of failure report
        /// DefaultConstraintViolationError.
        /// </summary>
        [HostNode("Valid", "TrkSysControlChannelsRxFrequencyMHz_A9018")]
        [ReferSet("VirtualRadioOptions", Optional = true)]
        [ReferSet("RadioWide")]
        [ReferSet("RxFrequencySplit")]
        [ReferSet("ASTRO25FNEChannelID")]
        [ProductCPVersion(Version = "-14.00.00")]
        public static bool conControlChannelRxFreqValidity(INode self)
        {
            // Times 5 once here; the channel-ID base and spacing below are converted without the
            // factor and multiplied by 5 inside each comparison, which keeps them in this scale.
            int controlChannelsRxFrequencyMHz = ConstraintUtility.FrequencyConvertBack(((IDecimalField)self).Value, 1, false) * 5;
            IRecord radioWide = ((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0];

            #region Skip validation for open frequencies

            // The open-frequency flag bypasses every other check, including the band check and the
            // channel-ID grid.
            if ((radioWide != null) && ((IBoolField)radioWide.GetChild("RadInfoFrequencyRangesOpenFrequency_A22699")).Value == true)
            {
                return true;
            }

            #endregion
            IRecord virtualRadioOption = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            IRecSet radioWideSet = ((INodePath)radioWide).GetRecSetFromSelf("RxFrequencySplit");
            // The model argument is null here; the _7155 variant passes the VirtualRadioModel
            // record instead, and that is the only difference in their logic.
            if (!ConstraintUtility.IsRxFrequencyBandEnabled(controlChannelsRxFrequencyMHz, virtualRadioOption, radioWide, radioWideSet, null, false))
            {
                self.SendInvalidError(CPSErrorCodes.DefaultConstraintViolationError);
                return false;
            }

            // The channel-ID records form a sibling set of this row's record set. Any enabled
            // record whose grid holds Rx returns true, so record order does not change the result.
            foreach (IRecord record in ((IRecSet)self.RecSet.GetSibling("ASTRO25FNEChannelID")))
            {
                int trkSysASTRO25ChannelIDBaseFrequencyMHz = ConstraintUtility.FrequencyConvertBack(((IDecimalField)record.GetChild("TrkSysASTRO25ChannelIDBaseFrequencyMHz_A7546")).Value, 1, false);
                // Spacing is converted with the third argument true, unlike the base and the
                // frequencies.
                int trkSysASTRO25ChannelIDChannelSpacingkHz = ConstraintUtility.FrequencyConvertBack(((IDecimalField)record.GetChild("TrkSysASTRO25ChannelIDChannelSpacingkHz_A7660")).Value, 1, true);
                // The grid covers offsets of 0 to 4095 spacings above the base. With base*5 = 1000
                // and spacing*5 = 25, Rx may run from 1000 up to 1000 + 25*4095 = 103375.
                if (((IBoolField)record.GetChild("TrkSysASTRO25ChannelIDIdentifierEnable_A8222")).Value == true
                    && controlChannelsRxFrequencyMHz >= trkSysASTRO25ChannelIDBaseFrequencyMHz * 5 && controlChannelsRxFrequencyMHz <= (trkSysASTRO25ChannelIDBaseFrequencyMHz * 5) + (trkSysASTRO25ChannelIDChannelSpacingkHz * 5 * 4095))
                {
                    // Rx must land a whole number of spacings above the base: in the example, 1050
                    // passes (50 % 25 = 0) and 1060 fails (remainder 10). With spacing 0 the range
                    // shrinks to the base alone, and the zero test comes first so the modulo never
                    // divides by zero.
                    if (trkSysASTRO25ChannelIDChannelSpacingkHz == 0 || (controlChannelsRxFrequencyMHz - (trkSysASTRO25ChannelIDBaseFrequencyMHz * 5)) % (trkSysASTRO25ChannelIDChannelSpacingkHz * 5) == 0)
                    {
                        return true;
                    }
                }
            }

            // No enabled channel-ID record holds Rx on its grid; this also covers an empty set and
            // a set in which every record is disabled.
            self.SendInvalidError(CPSErrorCodes.DefaultConstraintViolationError);
            return false;
        }

        /// <summary>
        /// Same as conControlChannelRxFreqValidity except that the VirtualRadioModel record is read
        /// and passed to IsRxFrequencyBandEnabled; the two methods carry different ProductCPVersion
        /// attributes.
        /// </summary>
        [HostNode("Valid", "TrkSysControlChannelsRxFrequencyMHz_A9018")]
        [ReferSet("VirtualRadioOptions", Optional = true)]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("RadioWide")]
        [ReferSet("RxFrequencySplit")]
        [ReferSet("ASTRO25FNEChannelID")]
        [ProductCPVersion(Version = "14.00.00")]
        public static bool conControlChannelRxFreqValidity_7155(INode self)
        {
            int controlChannelsRxFrequencyMHz = ConstraintUtility.FrequencyConvertBack(((IDecimalField)self).Value, 1, false) * 5;
            IRecord radioWide = ((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0];

            #region Skip validation for open frequencies

            if ((radioWide != null) && ((IBoolField)radioWide.GetChild("RadInfoFrequencyRangesOpenFrequency_A22699")).Value == true)
            {
                return true;
            }

            #endregion
            IRecord virtualRadioOption = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            IRecSet radioWideSet = ((INodePath)radioWide).GetRecSetFromSelf("RxFrequencySplit");
            IRecord virtualRadioModel = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            if (!ConstraintUtility.IsRxFrequencyBandEnabled(controlChannelsRxFrequencyMHz, virtualRadioOption, radioWide, radioWideSet, virtualRadioModel, false))
            {
                self.SendInvalidError(CPSErrorCodes.DefaultConstraintViolationError);
                return false;
            }

            foreach (IRecord record in ((IRecSet)self.RecSet.GetSibling("ASTRO25FNEChannelID")))
            {
                int trkSysASTRO25ChannelIDBaseFrequencyMHz = ConstraintUtility.FrequencyConvertBack(((IDecimalField)record.GetChild("TrkSysASTRO25ChannelIDBaseFrequencyMHz_A7546")).Value, 1, false);
                int trkSysASTRO25ChannelIDChannelSpacingkHz = ConstraintUtility.FrequencyConvertBack(((IDecimalField)record.GetChild("TrkSysASTRO25ChannelIDChannelSpacingkHz_A7660")).Value, 1, true);
                if (((IBoolField)record.GetChild("TrkSysASTRO25ChannelIDIdentifierEnable_A8222")).Value == true
                    && controlChannelsRxFrequencyMHz >= trkSysASTRO25ChannelIDBaseFrequencyMHz * 5 && controlChannelsRxFrequencyMHz <= (trkSysASTRO25ChannelIDBaseFrequencyMHz * 5) + (trkSysASTRO25ChannelIDChannelSpacingkHz * 5 * 4095))
                {
                    if (trkSysASTRO25ChannelIDChannelSpacingkHz == 0 || (controlChannelsRxFrequencyMHz - (trkSysASTRO25ChannelIDBaseFrequencyMHz * 5)) % (trkSysASTRO25ChannelIDChannelSpacingkHz * 5) == 0)
                    {
                        return true;
                    }
                }
            }

            self.SendInvalidError(CPSErrorCodes.DefaultConstraintViolationError);
            return false;
        }
        #endregion

        #region Control Channels Tx Frequency Validity

        /// <summary>
        /// Tx is valid when the open-frequency flag is set, or when its band is enabled and either
        /// IsTxFrquencyBandValidOn7800And900ForAstro25 accepts the Rx/Tx pair, or Tx lies inside a
        /// VHF, UHF1 or UHF2 Tx split and on the grid of an enabled channel-ID record, either
        /// directly or shifted by that record's transmit offset.
        /// </summary>
        [HostNode("Valid", "TrkSysControlChannelsTxFrequencyMHz_A9535")]
        [ReferSet("VirtualRadioOptions", Optional = true)]
        [ReferSet("RadioWide")]
        [ReferSet("TxFrequencySplit")]
        [ReferSet("ASTRO25FNEChannelID")]
        [ProductCPVersion(Version = "-14.00.00")]
        public static bool conControlChannelTxFreqValidity(INode self)
        {
            IRecord radioWide = ((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0];

            #region Skip validation for open frequencies

            // Checked before any conversion, so a radio with open frequencies never reads the Rx
            // sibling here.
            if ((radioWide != null) && ((IBoolField)radioWide.GetChild("RadInfoFrequencyRangesOpenFrequency_A22699")).Value == true)
            {
                return true;
            }

            #endregion
            int controlChannelsTxFrequencyMHz = ConstraintUtility.FrequencyConvertBack(((IDecimalField)self).Value, 1, false) * 5;
            // Rx is read only to pass to the band helper below.
            int controlChannelsRxFrequencyMHz = ConstraintUtility.FrequencyConvertBack(((IDecimalField)self.GetSibling("TrkSysControlChannelsRxFrequencyMHz_A9018")).Value, 1, false) * 5;
            IRecord virtualRadioOption = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            IRecSet radioWideSet = ((INodePath)radioWide).GetRecSetFromSelf("TxFrequencySplit");

            // A disabled band reports DefaultCodeplugError, while a Tx that fails the grid search
            // below reports InvalidTxFrequencyError, so the error depends on which stage rejected
            // the value.
            if (!ConstraintUtility.IsTxFrequencyBandEnabled(controlChannelsTxFrequencyMHz, virtualRadioOption, radioWide, radioWideSet, null))
            {
                self.SendInvalidError(CPSErrorCodes.DefaultCodeplugError);
                return false;
            }

            // Acceptance here skips the split and channel-ID search entirely; rejection does not
            // fail validation but falls through to that search.
            if (ConstraintUtility.IsTxFrquencyBandValidOn7800And900ForAstro25(controlChannelsRxFrequencyMHz, controlChannelsTxFrequencyMHz, radioWideSet))
            {
                return true;
            }

            // Splits with any other name are ignored, so a Tx outside every VHF, UHF1 and UHF2
            // split ends in the error at the bottom unless the helper above accepted it.
            foreach (IRecord record in radioWideSet)
            {
                string radWideLabtoolTxBandSplitName = ((IListField)record.GetChild("RadWideLabtoolTxBandSplitName_A24799")).Value;
                int radWideLabtoolTxStartFrequencySplit = ConstraintUtility.FrequencyConvertBack(((IDecimalField)record.GetChild("RadWideLabtoolTxStartFrequencySplit_A9571")).Value, 1, false);
                int radWideLabtoolTxEndFrequencySplit = ConstraintUtility.FrequencyConvertBack(((IDecimalField)record.GetChild("RadWideLabtoolTxEndFrequencySplit_A9532")).Value, 1, false);

                if ((radWideLabtoolTxBandSplitName == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_VHF.Key) || (radWideLabtoolTxBandSplitName == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF1.Key) || (radWideLabtoolTxBandSplitName == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF2.Key))
                {
                    // Split bounds are converted without the factor and multiplied by 5 here, and
                    // both bounds are inclusive.
                    if (controlChannelsTxFrequencyMHz >= (radWideLabtoolTxStartFrequencySplit * 5) && controlChannelsTxFrequencyMHz <= (radWideLabtoolTxEndFrequencySplit * 5))
                    {
                        // The channel-ID set is scanned again for each split that holds Tx; the
                        // first match returns at once.
                        foreach (IRecord astro25IdentifierIndexedRecord in ((IRecSet)self.RecSet.GetSibling("ASTRO25FNEChannelID")))
                        {
                            // Here the base, spacing and offset take the factor at conversion, so
                            // the arithmetic below needs no further scaling.
                            int trkSysASTRO25ChannelIDBaseFrequencyMHz = ConstraintUtility.FrequencyConvertBack(((IDecimalField)astro25IdentifierIndexedRecord.GetChild("TrkSysASTRO25ChannelIDBaseFrequencyMHz_A7546")).Value, 1, false) * 5;
                            int trkSysASTRO25ChannelIDChannelSpacingkHz = ConstraintUtility.FrequencyConvertBack(((IDecimalField)astro25IdentifierIndexedRecord.GetChild("TrkSysASTRO25ChannelIDChannelSpacingkHz_A7660")).Value, 1, true) * 5;
                            bool trkSysASTRO25ChannelIDIdentifierEnable = ((IBoolField)astro25IdentifierIndexedRecord.GetChild("TrkSysASTRO25ChannelIDIdentifierEnable_A8222")).Value;
                            string trkSysASTRO25ChannelIDTransmitOffsetSign = ((IListField)astro25IdentifierIndexedRecord.GetChild("TrkSysASTRO25ChannelIDTransmitOffsetSign_A9417")).Value;
                            int trkSysASTRO25ChannelIDTransmitOffsetMHz = ConstraintUtility.FrequencyConvertBack(((IDecimalField)astro25IdentifierIndexedRecord.GetChild("TrkSysASTRO25ChannelIDTransmitOffsetMHz_A9416")).Value, 1, false) * 5;

                            if (trkSysASTRO25ChannelIDIdentifierEnable)
                            {
                                // This is the direct grid test, as in Rx validity: 4096 slots from
                                // the base, where spacing 0 allows only the base itself and skips
                                // the modulo.
                                if (controlChannelsTxFrequencyMHz >= trkSysASTRO25ChannelIDBaseFrequencyMHz && controlChannelsTxFrequencyMHz <= (trkSysASTRO25ChannelIDBaseFrequencyMHz + (trkSysASTRO25ChannelIDChannelSpacingkHz * 4095)))
                                {
                                    if (trkSysASTRO25ChannelIDChannelSpacingkHz == 0 || (controlChannelsTxFrequencyMHz - trkSysASTRO25ChannelIDBaseFrequencyMHz) % trkSysASTRO25ChannelIDChannelSpacingkHz == 0)
                                    {
                                        return true;
                                    }
                                }

                                // A second grid is built by moving the base by the transmit
                                // offset: up when the sign equals the ID_P__2 key, down for any
                                // other sign value. For example, base 1000 with offset 45 and any
                                // other sign gives 955.
                                int baseFrequencyWithOffset = (trkSysASTRO25ChannelIDTransmitOffsetSign == TrkSysASTRO25ChannelIDTransmitOffsetSign_A9417_Lov.ID_P__2.Key)
                                                             ? trkSysASTRO25ChannelIDBaseFrequencyMHz + trkSysASTRO25ChannelIDTransmitOffsetMHz
                                                             : trkSysASTRO25ChannelIDBaseFrequencyMHz - trkSysASTRO25ChannelIDTransmitOffsetMHz;

                                // Continuing the example with spacing 25: Tx 1005 fails the direct
                                // grid (5 % 25 = 5) but passes here, since 1005 − 955 = 50 and 50
                                // % 25 = 0. Spacing 0 again allows only the shifted base.
                                if (controlChannelsTxFrequencyMHz >= baseFrequencyWithOffset && controlChannelsTxFrequencyMHz <= (baseFrequencyWithOffset + (trkSysASTRO25ChannelIDChannelSpacingkHz * 4095)))
                                {
                                    if (trkSysASTRO25ChannelIDChannelSpacingkHz == 0 || (controlChannelsTxFrequencyMHz - baseFrequencyWithOffset) % trkSysASTRO25ChannelIDChannelSpacingkHz == 0)
                                    {
                                        return true;
                                    }
                                }
                            }

                        }
                    }
                }
            }

            // Reached when no enabled record matched inside any qualifying split, or when no
            // qualifying split held Tx.
            self.SendInvalidError(CPSErrorCodes.InvalidTxFrequencyError);
            return false;
        }

        /// <summary>
        /// Same as conControlChannelTxFreqValidity except that the VirtualRadioModel record goes to
        /// IsTxFrequencyBandEnabled, and the _7155 band helper also receives the RadioWide and
        /// model records.
        /// </summary>
        [HostNode("Valid", "TrkSysControlChannelsTxFrequencyMHz_A9535")]
        [ReferSet("VirtualRadioOptions", Optional = true)]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("RadioWide")]
        [ReferSet("TxFrequencySplit")]
        [ReferSet("ASTRO25FNEChannelID")]
        [ProductCPVersion(Version = "14.00.00")]
        public static bool conControlChannelTxFreqValidity_7155(INode self)
        {
            IRecord radioWide = ((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0];

            #region Skip validation for open frequencies

            if ((radioWide != null) && ((IBoolField)radioWide.GetChild("RadInfoFrequencyRangesOpenFrequency_A22699")).Value == true)
            {
                return true;
            }

            #endregion
            int controlChannelsTxFrequencyMHz = ConstraintUtility.FrequencyConvertBack(((IDecimalField)self).Value, 1, false) * 5;
            int controlChannelsRxFrequencyMHz = ConstraintUtility.FrequencyConvertBack(((IDecimalField)self.GetSibling("TrkSysControlChannelsRxFrequencyMHz_A9018")).Value, 1, false) * 5;
            IRecord virtualRadioOption = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            IRecSet radioWideSet = ((INodePath)radioWide).GetRecSetFromSelf("TxFrequencySplit");
            IRecord virtualRadioModel = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            if (!ConstraintUtility.IsTxFrequencyBandEnabled(controlChannelsTxFrequencyMHz, virtualRadioOption, radioWide, radioWideSet, virtualRadioModel))
            {
                self.SendInvalidError(CPSErrorCodes.DefaultCodeplugError);
                return false;
            }

            if (ConstraintUtility.IsTxFrquencyBandValidOn7800And900ForAstro25_7155(controlChannelsRxFrequencyMHz, controlChannelsTxFrequencyMHz, radioWideSet, radioWide, virtualRadioModel))
            {
                return true;
            }

            foreach (IRecord record in radioWideSet)
            {
                string radWideLabtoolTxBandSplitName = ((IListField)record.GetChild("RadWideLabtoolTxBandSplitName_A24799")).Value;
                int radWideLabtoolTxStartFrequencySplit = ConstraintUtility.FrequencyConvertBack(((IDecimalField)record.GetChild("RadWideLabtoolTxStartFrequencySplit_A9571")).Value, 1, false);
                int radWideLabtoolTxEndFrequencySplit = ConstraintUtility.FrequencyConvertBack(((IDecimalField)record.GetChild("RadWideLabtoolTxEndFrequencySplit_A9532")).Value, 1, false);

                if ((radWideLabtoolTxBandSplitName == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_VHF.Key) || (radWideLabtoolTxBandSplitName == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF1.Key) || (radWideLabtoolTxBandSplitName == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF2.Key))
                {
                    if (controlChannelsTxFrequencyMHz >= (radWideLabtoolTxStartFrequencySplit * 5) && controlChannelsTxFrequencyMHz <= (radWideLabtoolTxEndFrequencySplit * 5))
                    {
                        foreach (IRecord astro25IdentifierIndexedRecord in ((IRecSet)self.RecSet.GetSibling("ASTRO25FNEChannelID")))
                        {
                            int trkSysASTRO25ChannelIDBaseFrequencyMHz = ConstraintUtility.FrequencyConvertBack(((IDecimalField)astro25IdentifierIndexedRecord.GetChild("TrkSysASTRO25ChannelIDBaseFrequencyMHz_A7546")).Value, 1, false) * 5;
                            int trkSysASTRO25ChannelIDChannelSpacingkHz = ConstraintUtility.FrequencyConvertBack(((IDecimalField)astro25IdentifierIndexedRecord.GetChild("TrkSysASTRO25ChannelIDChannelSpacingkHz_A7660")).Value, 1, true) * 5;
                            bool trkSysASTRO25ChannelIDIdentifierEnable = ((IBoolField)astro25IdentifierIndexedRecord.GetChild("TrkSysASTRO25ChannelIDIdentifierEnable_A8222")).Value;
                            string trkSysASTRO25ChannelIDTransmitOffsetSign = ((IListField)astro25IdentifierIndexedRecord.GetChild("TrkSysASTRO25ChannelIDTransmitOffsetSign_A9417")).Value;
                            int trkSysASTRO25ChannelIDTransmitOffsetMHz = ConstraintUtility.FrequencyConvertBack(((IDecimalField)astro25IdentifierIndexedRecord.GetChild("TrkSysASTRO25ChannelIDTransmitOffsetMHz_A9416")).Value, 1, false) * 5;

                            if (trkSysASTRO25ChannelIDIdentifierEnable)
                            {
                                if (controlChannelsTxFrequencyMHz >= trkSysASTRO25ChannelIDBaseFrequencyMHz && controlChannelsTxFrequencyMHz <= (trkSysASTRO25ChannelIDBaseFrequencyMHz + (trkSysASTRO25ChannelIDChannelSpacingkHz * 4095)))
                                {
                                    if (trkSysASTRO25ChannelIDChannelSpacingkHz == 0 || (controlChannelsTxFrequencyMHz - trkSysASTRO25ChannelIDBaseFrequencyMHz) % trkSysASTRO25ChannelIDChannelSpacingkHz == 0)
                                    {
                                        return true;
                                    }
                                }

                                int baseFrequencyWithOffset = (trkSysASTRO25ChannelIDTransmitOffsetSign == TrkSysASTRO25ChannelIDTransmitOffsetSign_A9417_Lov.ID_P__2.Key)
                                                             ? trkSysASTRO25ChannelIDBaseFrequencyMHz + trkSysASTRO25ChannelIDTransmitOffsetMHz
                                                             : trkSysASTRO25ChannelIDBaseFrequencyMHz - trkSysASTRO25ChannelIDTransmitOffsetMHz;

                                if (controlChannelsTxFrequencyMHz >= baseFrequencyWithOffset && controlChannelsTxFrequencyMHz <= (baseFrequencyWithOffset + (trkSysASTRO25ChannelIDChannelSpacingkHz * 4095)))
                                {
                                    if (trkSysASTRO25ChannelIDChannelSpacingkHz == 0 || (controlChannelsTxFrequencyMHz - baseFrequencyWithOffset) % trkSysASTRO25ChannelIDChannelSpacingkHz == 0)
                                    {
                                        return true;
                                    }
                                }
                            }

                        }
                    }
                }
            }

            self.SendInvalidError(CPSErrorCodes.InvalidTxFrequencyError);
            return false;
        }

        #endregion

        #endregion

        #region Control Channels Tx Frequency Value Setter

        /// <summary>
        /// Passive setter for the Tx field driven by the Rx sibling. It asks
        /// CheckTxFreqValueMatchRxFreqValue for a Tx value derived from Rx and the first RadioWide
        /// record's Rx splits, and writes that value only when the helper reports a match.
        /// </summary>
        [HostNode("PassiveValueSetter", "TrkSysControlChannelsTxFrequencyMHz_A9535", Enforced = false)]
        [ReferSet("RadioWide")]
        [ReferSet("RxFrequencySplit")]
        public static void conSetValueTxFrequency(INode self)
        {
            string codeplugVersion = self.Document.CodeplugVersion;
            // An out argument must be assigned by the called method, so after the call this value
            // always comes from the helper, never from the -1 start value.
            decimal txFrequency = -1;
            bool isTxFrequencyValueMatch = false;

            IRecSet radioWideSet = ((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0].GetRecSetFromSelf("RxFrequencySplit");
            IDecimalField controlChannelsRxFrequency = self.GetSibling("TrkSysControlChannelsRxFrequencyMHz_A9018") as IDecimalField;

            // When CompareVersion against R15.00.00 is negative the helper receives false,
            // otherwise true; that flag is the only difference between the two branches.
            if (GlobalUtility.CompareVersion(codeplugVersion, "R15.00.00") < 0)
            {
                isTxFrequencyValueMatch = ConstraintUtility.CheckTxFreqValueMatchRxFreqValue(radioWideSet, controlChannelsRxFrequency, false, out txFrequency);
            }
            else
            {
                isTxFrequencyValueMatch = ConstraintUtility.CheckTxFreqValueMatchRxFreqValue(radioWideSet, controlChannelsRxFrequency, true, out txFrequency);
            }

            // When there is no match the Tx field keeps its current value.
            if (isTxFrequencyValueMatch)
            {
                (self as IDecimalField).Value = txFrequency;
            }
        }
        #endregion
    }
}
