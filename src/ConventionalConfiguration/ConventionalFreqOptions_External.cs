/*
 * Holds the record-level constraint methods for per-channel conventional frequency option records.
 * Each static method is bound by HostNode attributes to one or more fields and a property kind
 * such as Editable, Visible, Applicable, Valid, Valid_ItemValue, Valid_Record, Valid_PrependValue,
 * ActiveValueSetter or MaxNum. Each reads sibling fields of the same record and records of the
 * sets named in its ReferSet attributes. Validators report a failure by calling SendInvalidError
 * with the CNVFREQOPTIONS set base plus a ConventionalFreqOptionError offset, then return false.
 * Several rules come in variants that share host nodes and differ only in their ProductCPVersion
 * strings and in the extra records they pass to shared helpers.
 */
using ASTRO.RadioFeatures.Constraints.Utility;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Utility;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using System;

namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
    /// <summary>
    /// Registers the class under the ConventionalFreqOptions name at record level. Most methods get
    /// one field of a channel option record as self. The ActiveValueSetter and MaxNum methods are
    /// hosted on RadioConst.RecSet and cast self to the record set instead.
    /// </summary>
    [ConstraintSettingClassAttribute("ConventionalFreqOptions", ConstraintLevel.Record)]
    public static class ConventionalFreqOptions_External
    {
        #region Editable constraints
        // CRM# name: RCQI00429318 para: 5 Consititude: 1.3.0.003

        [HostNode("Editable", "CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192")]
        [ReferSet("RadioWide")]
        [ReferSet("TxFrequencySplit")]
        public static bool ConIsTxDeviationChannelSpacingEditible(INode self)
        {
            // Takes record 0 of the top-level RadioWide set and reads its TxFrequencySplit child
            // as a record set. The split records it holds are the only input, besides the Tx
            // frequency, to the 900 range test below.
            IRecSet txSplitWideSets = ((INodePath)self).GetRecSetOfTopLevel(RadioConst.RadioWide)[0].GetChild(RadioConst.TxFrequencySplit) as IRecSet;
            // Starts false and is set only by a matching split record. An empty split set
            // therefore leaves it false, and the method falls through to return true.
            bool is900MHzRange = false;
            // Reads the sibling Tx frequency, not self, because self is the spacing field. It goes
            // through the same FrequencyConvertBack(value, 1) * 5 step as each split bound below,
            // so both sides of every comparison are on one scale.
            int currentFreq = ConstraintUtility.FrequencyConvertBack(((self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxFrequency_A9414) as IDecimalField).Value), 1) * 5;
            // Scans every record with no break. A later record can only set the flag again and
            // never clears it, so one match anywhere is enough.
            foreach (IRecord record in txSplitWideSets)
            {
                // Null entries in the split set are skipped here. The Valid_ItemValue variants
                // below run the same loop without this test.
                if (record != null)
                {
                    // A record matches when its split name is either of the two P_900M list keys
                    // and the Tx frequency lies strictly between the converted start and end. A
                    // value equal to a bound does not count. Example: if the bounds convert to 100
                    // and 200, they become 500 and 1000 after * 5. A Tx value converting to 100
                    // gives 500 and is outside, while 101 gives 505 and is inside.
                    if (((record.GetChild(RadioConst.RadWideLabtoolTxBandSplitName_A24799) as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_1.Key
                        || (record.GetChild(RadioConst.RadWideLabtoolTxBandSplitName_A24799) as IListField).Value ==
                        RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_2.Key)
                        && currentFreq > ConstraintUtility.FrequencyConvertBack((record.GetChild(RadioConst.RadWideLabtoolTxStartFrequencySplit_A9571) as IDecimalField).Value, 1) * 5
                        && currentFreq < ConstraintUtility.FrequencyConvertBack((record.GetChild(RadioConst.RadWideLabtoolTxEndFrequencySplit_A9532) as IDecimalField).Value, 1) * 5)
                    {
                        is900MHzRange = true;
                    }
                }
            }
            // The field becomes read-only only when the current spacing already holds the
            // ID_P_25KHZ125KHZ key and the Tx frequency sits inside a 900 split. Both operands of
            // & are plain bools, so the result is the same as with &&. The Valid_ItemValue methods
            // accept only that key inside a 900 split, so locking it there keeps the value from
            // being changed to one they would reject.
            if ((self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192) as IListField).Value == CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov.ID_P_25KHZ125KHZ.Key & is900MHzRange)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The same radio-wide flag drives Applicable, Visible and Editable for the listed TA
        /// fields. It is read from record 0 of ConventionalWide, not from the channel record, so
        /// every channel record shows the same answer at the same time.
        /// </summary>
        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTANetworkID_A7863)]
        [HostNode("Visible", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTANetworkID_A7863)]
        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAFrequency_A9260)]
        [HostNode("Visible", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTADPLCode_A9256)]
        [HostNode("Visible", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTADPLInvert_A9259)]
        [HostNode("Visible", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAPLCode_A9261)]
        [HostNode("Visible", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAPLFreq_A9264)]
        [HostNode("Visible", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTASquelchType_A9265)]
        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTASquelchType_A9265)]
        [HostNode("Editable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAPLCode_A9261)]
        [HostNode("Editable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAPLFreq_A9264)]
        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAPLCode_A9261)]
        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAPLFreq_A9264)]
        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTADPLCode_A9256)]
        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTADPLInvert_A9259)]
        [ReferSet("ConventionalWide")]
        public static bool ConIsDirectFreqEn(INode self)
        {
            return (((INodePath)self).GetRecSetOfTopLevel(RadioConst.ConventionalWide)[0].GetChild(RadioConst.CnvWideGeneralDirectFrequency_A7860) as IBoolField).Value;
        }

        #region CP Version Aware

        /* CRM#: RCQI00509096 -para-33 */
        [ProductCPVersion(Version = "13.00.00")]
        [HostNode("Visible", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAFrequency_A9260)]
        [ReferSet("ConventionalWide")]
        public static bool conIsDirectFreqEnAndMPLDisabled(INode self)
        {
            IRecord radioWideSetRecord = ((INodePath)self).GetRecSetOfTopLevel(RadioConst.ConventionalWide)[0];
            IBoolField boolFreq = self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsUserSelectablePLMPL_A9606) as IBoolField;
            return (radioWideSetRecord.GetChild(RadioConst.CnvWideGeneralDirectFrequency_A7860) as IBoolField).Value || boolFreq.Value;
        }

        /// <summary>
        /// Decides visibility of the itinerant channel frequency from the band configuration. If
        /// the primary band is the 7800 key, or the secondary band is the 7800 key while dual band
        /// is enabled, the field is visible with no further test. The _7155 variant calls this
        /// method directly for models that UtilityMack.IsFreon rejects.
        /// </summary>
        [ProductCPVersion(Version = "-14.00.00")]
        [HostNode("Visible", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsItinerantChannelFrequency_A8359)]
        [ReferSet("RadioWide")]
        [ReferSet("VirtualRadioOptions")]
        public static bool visconIs700800MHzEnAndAllowInvFreqEn(INode self)
        {
            IRecord curRecord = ((INodePath)self).GetRecSetOfTopLevel(RadioConst.RadioWide)[0];
            // The band list fields come from the radio identity's VirtualRadioOptions record,
            // fetched through GetRadioIdentityModelOptionRecord rather than from a top-level set.
            // The AllowInvalidFrequencies and 7800MHzUsedinCodeplug flags come from RadioWide
            // record 0.
            IRecord viRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");

            IListField primary = viRecord.GetChild(RadioConst.RadInfoLabtoolPrimaryBands_A23987) as IListField;
            IListField second = viRecord.GetChild(RadioConst.RadInfoLabtoolSecondaryBands_A23988) as IListField;
            IBoolField dual = viRecord.GetChild(RadioConst.RadInfoLabtoolDualBandEnable_A23986) as IBoolField;

            IBoolField open = curRecord.GetChild(RadioConst.RadInfoFrequencyRangesAllowInvalidFrequencies_A12493) as IBoolField;
            IBoolField ch7800 = curRecord.GetChild(RadioConst.RadInfoFrequencyRanges7800MHzUsedinCodeplug_A8512) as IBoolField;
            // The dual-band flag matters only for the secondary band. Example: primary not 7800,
            // secondary 7800 and dual band off makes the condition true, so the method goes on to
            // the fallback return.
            if (!(primary.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key
                || (second.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key && dual.Value)))
            {
                // Without a 7800 band, the field is visible only when both AllowInvalidFrequencies
                // and 7800MHzUsedinCodeplug are set. Example: AllowInvalidFrequencies true with
                // 7800MHzUsedinCodeplug false gives false.
                return open.Value && ch7800.Value;
            }

            return true;
        }

        /// <summary>
        /// Covers the same host node as the previous method, under a different ProductCPVersion
        /// string, and adds VirtualRadioModel to the referenced sets. That model record decides
        /// which of two rule sets applies.
        /// </summary>
        [ProductCPVersion(Version = "14.00.00")]
        [HostNode("Visible", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsItinerantChannelFrequency_A8359)]
        [ReferSet("RadioWide")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("VirtualRadioModel")]
        public static bool visconIs700800MHzEnAndAllowInvFreqEn_7155(INode self)
        {
            IRecord curRecord = ((INodePath)self).GetRecSetOfTopLevel(RadioConst.RadioWide)[0];
            IRecord viRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");

            IListField primary = viRecord.GetChild(RadioConst.RadInfoLabtoolPrimaryBands_A23987) as IListField;
            IListField second = viRecord.GetChild(RadioConst.RadInfoLabtoolSecondaryBands_A23988) as IListField;
            IBoolField dual = viRecord.GetChild(RadioConst.RadInfoLabtoolDualBandEnable_A23986) as IBoolField;

            IBoolField open = curRecord.GetChild(RadioConst.RadInfoFrequencyRangesAllowInvalidFrequencies_A12493) as IBoolField;
            IBoolField ch7800 = curRecord.GetChild(RadioConst.RadInfoFrequencyRanges7800MHzUsedinCodeplug_A8512) as IBoolField;
            IRecord model = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            // For models that UtilityMack.IsFreon rejects, the result is exactly that of the
            // earlier method, which re-reads its own fields. Only the else branch uses the 700/800
            // range choice.
            if (!UtilityMack.IsFreon(model))
            {
                return visconIs700800MHzEnAndAllowInvFreqEn(self);
            }
            else
            {
                // One list field yields both range flags. The ID_7800MHZ key sets both is700Range
                // and is800Range, ID_700MHZ sets only is700Range, and ID_800MHZ sets only
                // is800Range.
                IListField rangeChoice = viRecord.GetChild(RadioConst.RadInfoLabtoolQA00569_7800MHZ_A42596) as IListField;
                bool is700Range = rangeChoice.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_700MHZ.Key ||
                                  rangeChoice.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_7800MHZ.Key;
                bool is800Range = rangeChoice.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_800MHZ.Key ||
                                  rangeChoice.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_7800MHZ.Key;

                IBoolField open7155 = curRecord.GetChild(RadioConst.RadInfoFrequencyRanges700MHzUsedinCodeplug_A42551) as IBoolField;
                IBoolField ch8007155 = curRecord.GetChild(RadioConst.RadInfoFrequencyRanges800MHzUsedinCodeplug_A42552) as IBoolField;

                // Visible when both ranges are chosen, which only the ID_7800MHZ key achieves.
                // Otherwise it needs AllowInvalidFrequencies plus both the 700 and the 800
                // used-in-codeplug flags. Example: choice ID_700MHZ, AllowInvalid true, 700 used
                // true and 800 used false gives (false) || (true && false), which is false.
                return (is700Range && is800Range) || (open.Value && (open7155.Value && ch8007155.Value));
            }
        }
        #endregion

        #endregion

        #region Valid constraints
        // CRM# name: RCQI00429318 para: 1,2 Consititude: 1.3.0.003

        [ProductCPVersion(Version = "-14.00.00")]
        [HostNode("Valid", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsRxFrequency_A8911)]
        [HostNode("Valid", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAFrequency_A9260)]
        [ReferSet(RadioConst.RxFrequencySplit)]
        [ReferSet(RadioConst.RadioWide)]
        [ReferSet(RadioConst.VirtualRadioOptions, Optional = true)]
        public static bool conCnvRxFreqIsValid(INode self)
        {
            // This one method validates both the Rx frequency and the TA frequency fields. Self is
            // whichever decimal field is being checked, and freq is its own converted value. The *
            // 5 factor matches the scale used by the split and step helpers called below.
            var freq = ConstraintUtility.FrequencyConvertBack((self as IDecimalField).Value, 1) * 5;
            // When the RadioWide OpenFrequency flag is set, the field is accepted with no band or
            // step checks and no error is sent.
            if ((((INodePath)self).GetRecSetOfTopLevel(RadioConst.RadioWide)[0].GetChild(RadioConst.RadInfoFrequencyRangesOpenFrequency_A22699) as IBoolField).Value)
            {
                return true;
            }

            var viDecoam = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            var curassemble = ((INodePath)self).GetRecSetOfTopLevel(RadioConst.RadioWide)[0];
            var rxsplit = curassemble.GetChild(RadioConst.RxFrequencySplit) as IRecSet;
            // Checks the band first and the step second, and the first failure returns. A
            // frequency outside every enabled band therefore reports only Error000 and never
            // reaches the step check that would report Error001.
            if (!ConstraintUtility.IsRxFrequencyBandEnabled(freq, viDecoam, curassemble, rxsplit))
            {
                // The error code is the CNVFREQOPTIONS set base cast to CPSErrorCodes plus the
                // integer offset of the ConventionalFreqOptionError member. Every validator in
                // this class builds its codes the same way.
                self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error000);
                return false;
            }

            // The step check gets the channel record (self.Parent) and the Rx split set, so it can
            // use values of the record that owns the field.
            if (!ConstraintUtility.IsConRxFrequencyBandOnStep(freq, self.Parent, rxsplit))
            {
                self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error001);
                return false;
            }

            return true;
        }

        [ProductCPVersion(Version = "14.00.00-15.00.00")]
        [HostNode("Valid", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsRxFrequency_A8911)]
        [HostNode("Valid", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAFrequency_A9260)]
        [ReferSet(RadioConst.RxFrequencySplit)]
        [ReferSet(RadioConst.RadioWide)]
        [ReferSet(RadioConst.VirtualRadioModel)]
        [ReferSet(RadioConst.VirtualRadioOptions, Optional = true)]
        public static bool conCnvRxFreqIsValid_7155(INode self)
        {
            // Same flow as conCnvRxFreqIsValid: OpenFrequency bypass, then band check (Error000),
            // then step check (Error001).
            var freq = ConstraintUtility.FrequencyConvertBack((self as IDecimalField).Value, 1) * 5;
            if ((((INodePath)self).GetRecSetOfTopLevel(RadioConst.RadioWide)[0].GetChild(RadioConst.RadInfoFrequencyRangesOpenFrequency_A22699) as IBoolField).Value)
            {
                return true;
            }

            var viDecoam = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            var curassemble = ((INodePath)self).GetRecSetOfTopLevel(RadioConst.RadioWide)[0];
            var rxsplit = curassemble.GetChild(RadioConst.RxFrequencySplit) as IRecSet;

            // The VirtualRadioModel record is the only extra input. It is passed as a fifth
            // argument to the band-enabled helper, and nothing else changes from the previous
            // variant.
            var cvirecord = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            if (!ConstraintUtility.IsRxFrequencyBandEnabled(freq, viDecoam, curassemble, rxsplit, cvirecord))
            {
                self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error000);
                return false;
            }

            if (!ConstraintUtility.IsConRxFrequencyBandOnStep(freq, self.Parent, rxsplit))
            {
                self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error001);
                return false;
            }

            return true;
        }

        [ProductCPVersion(Version = "15.00.00")]
        [HostNode("Valid", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsRxFrequency_A8911)]
        [HostNode("Valid", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAFrequency_A9260)]
        [ReferSet(RadioConst.RxFrequencySplit)]
        [ReferSet(RadioConst.RadioWide)]
        [ReferSet(RadioConst.VirtualRadioModel)]
        [ReferSet(RadioConst.VirtualRadioOptions, Optional = true)]
        public static bool conCnvRxFreqIsValid_717(INode self)
        {
            // The three Rx/TA validators carry the version strings "-14.00.00",
            // "14.00.00-15.00.00" and "15.00.00", and otherwise share the same host nodes.
            var freq = ConstraintUtility.FrequencyConvertBack((self as IDecimalField).Value, 1) * 5;
            if ((((INodePath)self).GetRecSetOfTopLevel(RadioConst.RadioWide)[0].GetChild(RadioConst.RadInfoFrequencyRangesOpenFrequency_A22699) as IBoolField).Value)
            {
                return true;
            }

            var viDecoam = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            var curassemble = ((INodePath)self).GetRecSetOfTopLevel(RadioConst.RadioWide)[0];
            var rxsplit = curassemble.GetChild(RadioConst.RxFrequencySplit) as IRecSet;
            var cvirecord = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            // Differs from the _7155 variant only by the trailing true passed to
            // IsRxFrequencyBandEnabled. The step check and both error codes are unchanged.
            if (!ConstraintUtility.IsRxFrequencyBandEnabled(freq, viDecoam, curassemble, rxsplit, cvirecord, true))
            {
                self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error000);
                return false;
            }

            if (!ConstraintUtility.IsConRxFrequencyBandOnStep(freq, self.Parent, rxsplit))
            {
                self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error001);
                return false;
            }

            return true;
        }

        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTANetworkID_A7863)]
        [ReferSet(RadioConst.ASTROConvPersonality)]
        public static bool ConDirectFrequencyEnabledAndDirectTalkaroundEnabledAndIsNotNonAstro(INode self)
        {
            // GetIntraTopSetRecord fetches the ASTROConvPersonality record that this channel
            // option record belongs to. The voice signal type and ReceiveOnly flags all come from
            // that personality, not from the channel.
            IRecord viDecoy = ((INodePath)self).GetIntraTopSetRecord(RadioConst.ASTROConvPersonality);
            IListField listField = viDecoy.GetField(RadioConst.CnvPerRxOptionsRxVoiceSignalType_A9044) as IListField;
            IBoolField boolField = viDecoy.GetField(RadioConst.CnvPerRxOptionsReceiveOnlyPersonality_A8916) as IBoolField;

            // TA network ID applies only when three things hold. The talkaround is strapped, as
            // judged by CheckForTalkAroundStrapped from the personality and this channel record.
            // The voice type is anything but ID_NONASTRO. The personality is not receive-only. The
            // first term is evaluated first, and a false there skips the field reads that follow.
            return ConstraintUtility.CheckForTalkAroundStrapped(viDecoy, self.Parent as IRecord) && listField.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key && (!boolField.Value);
        }

        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTADPLCode_A9256)]
        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTADPLInvert_A9259)]
        [ReferSet(RadioConst.ASTROConvPersonality)]
        public static bool ConDirectFrequencyEnabledAndDirectTalkaroundEnabledAndIsNotAstroAndDirectSquelchTypeIsDPL(INode self)
        {
            IRecord viDecoy = ((INodePath)self).GetIntraTopSetRecord(RadioConst.ASTROConvPersonality);
            IListField listField = viDecoy.GetField(RadioConst.CnvPerRxOptionsRxVoiceSignalType_A9044) as IListField;
            IBoolField boolField = viDecoy.GetField(RadioConst.CnvPerRxOptionsReceiveOnlyPersonality_A8916) as IBoolField;

            // Same strapping and receive-only tests as the network ID rule above, but it excludes
            // the ID_ASTRO voice type instead of ID_NONASTRO. The two rules therefore agree only
            // when the voice type is neither key.
            return ConstraintUtility.CheckForTalkAroundStrapped(viDecoy, self.Parent as IRecord) && listField.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key && (!boolField.Value);
        }

        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxPLCode_A9418)]
        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxPLFreq_A9419)]
        [HostNode("Editable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxPLCode_A9418)]
        [HostNode("Editable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxPLFreq_A9419)]
        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxSquelchType_A9426)]
        [ReferSet(RadioConst.ASTROConvPersonality)]
        public static bool ConTxSqueTypeIsPLAndRxOnlyPerDisabledAndUseSelPLDisabled(INode self)
        {
            IRecord viDecoy = ((INodePath)self).GetIntraTopSetRecord(RadioConst.ASTROConvPersonality);
            IListField listField = viDecoy.GetField(RadioConst.CnvPerRxOptionsRxVoiceSignalType_A9044) as IListField;
            IBoolField boolField = viDecoy.GetField(RadioConst.CnvPerRxOptionsReceiveOnlyPersonality_A8916) as IBoolField;

            // The Tx PL and squelch fields do not depend on talkaround at all. They apply, and are
            // editable, whenever the voice type is not ID_ASTRO and the personality is not
            // receive-only.
            return listField.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key && !boolField.Value;
        }

        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsPLDeviation_A8708)]
        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxFrequency_A9414)]
        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192)]
        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxDPLCode_A9409)]
        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxDPLInvert_A9410)]
        [ReferSet(RadioConst.ASTROConvPersonality)]
        public static bool ConReceiveOnlyIsDisabledAndTxSquelchTypeNotDisabled(INode self)
        {
            IRecord viDecoy = ((INodePath)self).GetIntraTopSetRecord(RadioConst.ASTROConvPersonality);
            IBoolField boolField = viDecoy.GetField(RadioConst.CnvPerRxOptionsReceiveOnlyPersonality_A8916) as IBoolField;

            // Applicability of the Tx fields listed above depends only on the personality's
            // ReceiveOnly flag. The ActiveValueSetter near the end reacts to the same flag by
            // clearing DirectTalkaround on every channel record.
            return !boolField.Value;
        }

        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsRxPLCode_A8917)]
        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsRxPLFreq_A8918)]
        [HostNode("Editable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsRxPLCode_A8917)]
        [HostNode("Editable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsRxPLFreq_A8918)]
        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsRxSquelchType_A8919)]
        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsUserSelectablePLMPL_A9606)]
        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029)]
        [ReferSet(RadioConst.ASTROConvPersonality)]
        public static bool ConRxTASquelchTypeIsPLAndZnChanAssignUsrSelPlIsDisable(INode self)
        {
            IRecord viDecoy = ((INodePath)self).GetIntraTopSetRecord(RadioConst.ASTROConvPersonality);

            IListField listField = viDecoy.GetField(RadioConst.CnvPerRxOptionsRxVoiceSignalType_A9044) as IListField;
            // Rx PL fields and both user-selectable PL/MPL fields ignore the receive-only flag.
            // They are applicable whenever the voice type is anything but ID_ASTRO.
            return listField.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key;
        }

        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsRxNetworkID_A9023)]
        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxNetworkID_A9550)]
        [ReferSet(RadioConst.ASTROConvPersonality)]
        public static bool ConCnvPerRxSigTypeNonASTRO(INode self)
        {
            IRecord viDecoy = ((INodePath)self).GetIntraTopSetRecord(RadioConst.ASTROConvPersonality);
            IListField listField = viDecoy.GetField(RadioConst.CnvPerRxOptionsRxVoiceSignalType_A9044) as IListField;

            // This is the opposite voice-type test from the Rx PL rule: the Rx and Tx network IDs
            // apply for every voice type except ID_NONASTRO.
            return listField.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key;
        }

        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsDirectTalkaround_A9255)]
        [HostNode("Editable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsDirectTalkaround_A9255)]
        [ReferSet(RadioConst.ASTROConvPersonality)]
        [ReferSet(RadioConst.ConventionalSystem)]
        public static bool ConConvUserSelectableDefDirCheckAndZnChanPersTypeCnv(INode self)
        {
            IRecord viDecoy = ((INodePath)self).GetIntraTopSetRecord(RadioConst.ASTROConvPersonality);
            // Hands self, as a bool field, and the personality to
            // CnvFreqOptionsCommon.IsDirectTalkaroundApplicable. The Tx spacing validators call
            // the same helper to decide whether the TA or Rx frequency must also pass the FCC
            // narrowband check.
            return CnvFreqOptionsCommon.IsDirectTalkaroundApplicable(self as IBoolField, viDecoy);
        }

        #region CP version aware

        [ProductCPVersion(Version = "-15.00.00"),
         HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAFrequency_A9260),
         ReferSet(RadioConst.ASTROConvPersonality)]
         public static bool ConDirectFrequencyEnabledAndDirectTalkaroundEnabled(INode self)
        {
            // Older rule for TA frequency applicability. Strapped talkaround or the
            // UserSelectablePLMPL sibling bool is enough, but a receive-only personality always
            // blocks it. The mpldft variable holds the ReceiveOnlyPersonality field, not an MPL
            // value.
            IRecord viDecoy = ((INodePath)self).GetIntraTopSetRecord(RadioConst.ASTROConvPersonality);
            IBoolField useSelectableDefault = self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsUserSelectablePLMPL_A9606) as IBoolField;
            IBoolField mpldft = viDecoy.GetField(RadioConst.CnvPerRxOptionsReceiveOnlyPersonality_A8916) as IBoolField;

            // Example: talkaround not strapped, UserSelectablePLMPL true and receive-only false
            // gives (false || true) && true, which is true.
            return (ConstraintUtility.CheckForTalkAroundStrapped(viDecoy, self.Parent as IRecord) || useSelectableDefault.Value) && !mpldft.Value;
        }

        [ProductCPVersion(Version = "15.00.00"),
         HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAFrequency_A9260),
         ReferSet(RadioConst.ASTROConvPersonality)]
        public static bool ConDirectFrequencyEnabledAndDirectTalkaroundEnabled_717(INode self)
        {
            IRecord viDecoy = ((INodePath)self).GetIntraTopSetRecord(RadioConst.ASTROConvPersonality);
            // From 15.00.00 the bool sibling is replaced by the UserSelectablePLMPLEnhance list
            // field. Any value other than ID_DISABLED counts as enabled here.
            IListField useDfltNew = self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029) as IListField;
            IBoolField mpldft = viDecoy.GetField(RadioConst.CnvPerRxOptionsReceiveOnlyPersonality_A8916) as IBoolField;

            // Example: with the list set to ID_RX, the middle term is true even without strapped
            // talkaround. ReceiveOnly still forces false.
            return (ConstraintUtility.CheckForTalkAroundStrapped(viDecoy, self.Parent as IRecord) || useDfltNew.Value != CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_DISABLED.Key) && !mpldft.Value;
        }

        [ProductCPVersion(Version = "-15.00.00"),
         HostNode("Editable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAPLCode_A9261),
         HostNode("Editable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAPLFreq_A9264),
         HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAPLCode_A9261),
         HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAPLFreq_A9264),
         HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTASquelchType_A9265),
         ReferSet(RadioConst.ASTROConvPersonality)]
        public static bool ConDirectFrequencyEnabledAndDirectTalkaroundEnabledAndIsNotAstroAndDirectSquelchTypeIsPLEditbl(INode self)
        {
            // Self is used directly as INodePath-capable here, without the cast the other methods
            // use, to reach the same ASTROConvPersonality record. The variable names do not match
            // the fields they hold: useSelectable holds the voice signal type and mpldft holds the
            // ReceiveOnly flag.
            IRecord ateTranslationRecord = self.GetIntraTopSetRecord(RadioConst.ASTROConvPersonality);
            IBoolField mpldft = ateTranslationRecord.GetField(RadioConst.CnvPerRxOptionsReceiveOnlyPersonality_A8916) as IBoolField;
            IListField useSelectable = ateTranslationRecord.GetField(RadioConst.CnvPerRxOptionsRxVoiceSignalType_A9044) as IListField;

            // The TA PL code, PL frequency and squelch type are applicable and editable only with
            // strapped talkaround, a voice type other than ID_ASTRO, and a personality that is not
            // receive-only.
            return ConstraintUtility.CheckForTalkAroundStrapped(ateTranslationRecord, self.Parent as IRecord) && useSelectable.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key && (!mpldft.Value);
        }

        [ProductCPVersion(Version = "15.00.00"),
         HostNode("Editable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAPLCode_A9261),
         HostNode("Editable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAPLFreq_A9264),
         HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAPLCode_A9261),
         HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAPLFreq_A9264),
         HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTASquelchType_A9265),
         ReferSet(RadioConst.ASTROConvPersonality)]
        public static bool ConDirectFrequencyEnabledAndDirectTalkaroundEnabledAndIsNotAstroAndDirectSquelchTypeIsPLEditbl_717(INode self)
        {
            IRecord ateTranslationRecord = self.GetIntraTopSetRecord(RadioConst.ASTROConvPersonality);
            // Adds the Enhance list sibling to the rule of the previous variant. Only its
            // ID_DISABLED and ID_RX values keep the TA PL fields available.
            IListField useSelectableNew = self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029) as IListField;
            IBoolField mpldft = ateTranslationRecord.GetField(RadioConst.CnvPerRxOptionsReceiveOnlyPersonality_A8916) as IBoolField;
            IListField useSelectable = ateTranslationRecord.GetField(RadioConst.CnvPerRxOptionsRxVoiceSignalType_A9044) as IListField;

            // Example: strapped talkaround, voice type not ID_ASTRO and not receive-only, but the
            // Enhance list set to any key other than ID_DISABLED or ID_RX, gives false. The TA PL
            // fields then become non-applicable and read-only.
            return (ConstraintUtility.CheckForTalkAroundStrapped(ateTranslationRecord, self.Parent as IRecord) && (useSelectableNew.Value == CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_DISABLED.Key || useSelectableNew.Value == CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_RX.Key) && useSelectable.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key && (!mpldft.Value));
        }
        #endregion

        /* Mixed Vote Scan */

        [HostNode("Applicable", CnvFreqOptionsConst.CnvPerConventionalFrqncyOptnsMixVSPersistentMember_A38726)]
        [ReferSet(RadioConst.ASTROConvPersonality)]
        public static bool ConMixedVoteScanEnabled(INode self)
        {
            // The persistent-member field of mixed vote scan applies only when the personality's
            // MixedVoteScanEnable flag is set. No other input is read.
            IRecord viDecoy = ((INodePath)self).GetIntraTopSetRecord(RadioConst.ASTROConvPersonality);
            IBoolField mvsEnable = viDecoy.GetField(CnvFreqOptionsConst.CnvPerFeaturesMixedVoteScanEnable_A38723) as IBoolField;
            return mvsEnable.Value;
        }

        [HostNode("Valid", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsRxNetworkID_A9023)]
        [HostNode("Valid", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxNetworkID_A9550)]
        [HostNode("Valid", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsRxDPLInvert_A8909)]
        [HostNode("Valid", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxDPLInvert_A9410)]
        [ReferSet(RadioConst.ASTROConvPersonality)]
        public static bool ConIsRxTANetworkIDValid(INode self)
        {
            // Dispatches on the name of the field being validated, because four fields share this
            // host method. Network IDs pass their integer value to
            // CnvFreqOptionsCommon.ConCheckFieldValid, and DPL invert fields pass their bool
            // value.
            if ((self.Name == CnvFreqOptionsConst.CnvPerConventionalChannelOptionsRxNetworkID_A9023) || (self.Name == CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxNetworkID_A9550))
            {
                return CnvFreqOptionsCommon.ConCheckFieldValid(self, (self as IIntegerField).Value);
            }
            else if (self.Name == CnvFreqOptionsConst.CnvPerConventionalChannelOptionsRxDPLInvert_A8909 || self.Name == CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxDPLInvert_A9410)
            {
                return CnvFreqOptionsCommon.ConCheckFieldValid(self, (self as IBoolField).Value);
            }
            // Reached only for a field name outside the four tested above. None of the hosted
            // fields leads here, so it returns true without checking.
            return true;
        }

        /* RCQI00321684 */
        [ProductCPVersion(Version = "-14.00.00")]
        [HostNode("Valid", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxFrequency_A9414)]
        [ReferSet(RadioConst.ASTROConvPersonality)]
        [ReferSet(RadioConst.RadioWide, Optional = true)]
        [ReferSet(RadioConst.VirtualRadioOptions, Optional = true)]
        [ReferSet(RadioConst.TxFrequencySplit)]
        public static bool ConCnvTxFreqIsValid(INode self)
        {
            // All Tx frequency validation for versions up to 14.00.00 lives in
            // CnvFreqOptionsCommon.ConCnvTxFreqIsValid.
            return CnvFreqOptionsCommon.ConCnvTxFreqIsValid(self);
        }

        [ProductCPVersion(Version = "14.00.00")]
        [HostNode("Valid", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxFrequency_A9414)]
        [ReferSet(RadioConst.ASTROConvPersonality)]
        [ReferSet(RadioConst.RadioWide, Optional = true)]
        [ReferSet(RadioConst.VirtualRadioModel)]
        [ReferSet(RadioConst.VirtualRadioOptions, Optional = true)]
        [ReferSet(RadioConst.TxFrequencySplit)]
        public static bool ConCnvTxFreqIsValid_7155(INode self)
        {
            // The 14.00.00 variant differs only by fetching the VirtualRadioModel record and
            // passing it to the shared helper's overload.
            IRecord viModelRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            return CnvFreqOptionsCommon.ConCnvTxFreqIsValid(self, viModelRecord);
        }

        [HostNode("Valid_ItemValue", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsRxDPLCode_A8908)]
        [HostNode("Valid_ItemValue", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsRxPLCode_A8917)]
        [HostNode("Valid_ItemValue", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsRxPLFreq_A8918)]
        [HostNode("Valid_ItemValue", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsRxSquelchType_A8919)]
        [HostNode("Valid_ItemValue", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxDPLCode_A9409)]
        [HostNode("Valid_ItemValue", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxPLCode_A9418)]
        [HostNode("Valid_ItemValue", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxPLFreq_A9419)]
        [HostNode("Valid_ItemValue", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxSquelchType_A9426)]
        [ReferSet(RadioConst.ASTROConvPersonality)]
        public static bool ConIsRxTADPLCodeValid(INode self, string item)
        {
            // Valid_ItemValue hands in the candidate list key as item, rather than the stored
            // value. All eight PL, DPL and squelch list fields share this single check through
            // ConCheckFieldValid.
            return CnvFreqOptionsCommon.ConCheckFieldValid(self, item);
        }

        [ProductCPVersion(Version = "-15.00.00")]
        [HostNode("Valid", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsUserSelectablePLMPL_A9606)]
        [ReferSet(RadioConst.ASTROConvPersonality)]
        public static bool conIsUserSelectablePLMPLValid(INode self)
        {
            var viDecoy = ((INodePath)self).GetIntraTopSetRecord(RadioConst.ASTROConvPersonality);

            // Reads the mixed vote scan flag with GetChild on the personality record. The
            // ConIsNewUserSelectablePLMPLValid rule for the Enhance list reads the same flag.
            var mixedVS = viDecoy.GetChild(CnvFreqOptionsConst.CnvPerFeaturesMixedVoteScanEnable_A38723) as IBoolField;
            var curNode = self as IBoolField;
            // Invalid only when mixed vote scan is enabled and this UserSelectablePLMPL bool is
            // true at the same time. Either one alone is accepted.
            if (!mixedVS.Value || !curNode.Value)
            {
                return true;
            }
            else
            {
                self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error016);
                return false;
            }
        }

        [ProductCPVersion(Version = "-14.00.00")]
        [HostNode("Valid_ItemValue", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192)]
        [ReferSet(RadioConst.ASTROConvPersonality)]
        [ReferSet(RadioConst.RadioWide)]
        [ReferSet(RadioConst.TxFrequencySplit)]
        [ReferSet(RadioConst.VirtualRadioOptions, Optional = true)]
        [ReferSet(RadioConst.FCCNarrowBandingFrequencySplit)]
        [ReferSet(RadioConst.SecureWide, Optional = true)]
        [ReferSet(RadioConst.ConventionalWide, Optional = true)]
        [ReferSet(RadioConst.ConventionalSystem, Optional = true)]
        public static bool ConIsTxDeviationChannelSpacingValid(INode self, string item)
        {
            // Checks run in a fixed order, and the first failure returns with its own code. The
            // order is the 900 split (Error007), then mixed vote scan consistency (Error008), then
            // FCC narrowband (Error009), then signaling and secure (Error025, Error026). Inside a
            // 900 split this variant returns right after the first step.
            bool is900MHzRange = false;

            // The transmit split set is read here.
            var curassemblez = ((INodePath)self).GetRecSetOfTopLevel(RadioConst.RadioWide)[0];
            // A null TxFrequencySplit child skips the 900 range test, leaving is900MHzRange false.
            var txsplit = curassemblez.GetChild(RadioConst.TxFrequencySplit) as IRecSet;
            // The frequency checked against the 900 splits is the sibling Tx frequency, because
            // self is the spacing list field and item is the candidate key.
            int currentFreq = ConstraintUtility.FrequencyConvertBack(((self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxFrequency_A9414) as IDecimalField).Value), 1) * 5;

            if (txsplit != null)
            {
                foreach (IRecord record in txsplit)
                {
                    // A split record counts when its name is either P_900M key and the Tx
                    // frequency lies strictly inside its converted bounds, as in the editability
                    // rule above. Unlike that rule, this loop does not skip null records.
                    if (((record.GetChild(RadioConst.RadWideLabtoolTxBandSplitName_A24799) as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_1.Key
                        || (record.GetChild(RadioConst.RadWideLabtoolTxBandSplitName_A24799) as IListField).Value ==
                        RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_2.Key)
                        && currentFreq > ConstraintUtility.FrequencyConvertBack((record.GetChild(RadioConst.RadWideLabtoolTxStartFrequencySplit_A9571) as IDecimalField).Value, 1) * 5
                        && currentFreq < ConstraintUtility.FrequencyConvertBack((record.GetChild(RadioConst.RadWideLabtoolTxEndFrequencySplit_A9532) as IDecimalField).Value, 1) * 5)
                    {
                        is900MHzRange = true;
                    }
                }
            }

            // Inside a 900 split, the candidate is decided here. ID_P_25KHZ125KHZ is accepted at
            // once, and any other key fails with Error007, so the mixed vote scan, FCC and secure
            // checks are not run. The _7155 and _R20 variants instead let the accepted key
            // continue to those checks.
            if (is900MHzRange)
            {
                if (item != CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov.ID_P_25KHZ125KHZ.Key)
                {
                    self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error007);
                    return false;
                }
                return true;
            }

            var viImtraSet = ((INodePath)self).GetIntraTopSetRecord(RadioConst.ASTROConvPersonality);
            var mixedVS = viImtraSet.GetChild(CnvFreqOptionsConst.CnvPerFeaturesMixedVoteScanEnable_A38723) as IBoolField;
            var dfltStrp = viImtraSet.GetChild(CnvFreqOptionsConst.CnvPerFeaturesMixedVoteScanTxSteering_A38878) as IBoolField;
            // With mixed vote scan on and TxSteering off, every channel record other than record 0
            // must use the same spacing as record 0. Example: record 0 holds key A; validating key
            // B on record 2 gives Error008, and validating key B on record 0 itself is accepted.
            if (mixedVS.Value && !dfltStrp.Value)
            {
                // self.RecSet[0] is the first channel option record of this personality. The
                // RecNum != 0 test keeps record 0 from being compared with itself.
                IRecord persRecord = self.RecSet[0];
                if ((self.Parent as IRecord).RecNum != 0 && persRecord != null && item != (persRecord.GetChild(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192) as IListField).Value)
                {
                    self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error008);
                    return false;
                }
            }
            // Reads the voice signal type now. It is used only by the signaling and secure checks
            // at the end.
            var viRecord = viImtraSet.GetChild(RadioConst.CnvPerRxOptionsRxVoiceSignalType_A9044) as IListField;
            var fccNarrowSplit = curassemblez.GetChild(RadioConst.FCCNarrowBandingFrequencySplit) as IRecSet;
            // A missing FCCNarrowBandingFrequencySplit set or a missing VirtualRadioOptions record
            // accepts the candidate here. That skips the FCC check and also the Error025 and
            // Error026 checks after it.
            if (fccNarrowSplit == null || ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions") == null)
            {
                return true;
            }
            var viModelRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            // The FCC narrowband check runs only when the model's FCC mandate flag is set and the
            // candidate is not ID_P_25KHZ125KHZ. That key always passes this step.
            if ((viModelRecord.GetChild(RadioConst.RadInfoLabtoolQ507G507FCCMANDATE_A38198) as IBoolField).Value && item != CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov.ID_P_25KHZ125KHZ.Key)
            {
                // Rx, Tx and TA frequencies are all converted with the same * 5 factor, so they
                // can be compared with the split bounds, which are multiplied by 5 in the
                // comparisons below.
                int rxFreq = ConstraintUtility.FrequencyConvertBack(((self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsRxFrequency_A8911) as IDecimalField).Value), 1) * 5;
                int txFreq = ConstraintUtility.FrequencyConvertBack(((self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxFrequency_A9414) as IDecimalField).Value), 1) * 5;
                int taFreq = ConstraintUtility.FrequencyConvertBack(((self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAFrequency_A9260) as IDecimalField).Value), 1) * 5;
                // Both flags decide which second frequency the loop checks. Talkaround must be
                // applicable through the shared helper and also have its DirectTalkaround sibling
                // set to true.
                bool isDirectFreqApplicable = CnvFreqOptionsCommon.DirectFrequencyApplicable((object)self.Parent as IRecord);
                bool isDirectTalkaroundApplicable = CnvFreqOptionsCommon.IsDirectTalkaroundApplicable(self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsDirectTalkaround_A9255) as IBoolField, viImtraSet)
                                                            && (self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsDirectTalkaround_A9255) as IBoolField).Value;
                // True when the primary band is the UHF range 2 key, or when the secondary band is
                // the UHF range 2 key and dual band is enabled. It is used only to exempt a
                // frequency equal to 470000000.
                bool is470UHFandDualBand = (viModelRecord.GetChild(RadioConst.RadInfoLabtoolPrimaryBands_A23987) as IListField).Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00572UHFRANGE2.Key
                                        || ((viModelRecord.GetChild(RadioConst.RadInfoLabtoolSecondaryBands_A23988) as IListField).Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00576UHFRANGE2.Key &&
                                            (viModelRecord.GetChild(RadioConst.RadInfoLabtoolDualBandEnable_A23986) as IBoolField).Value);

                // Each narrowband split is checked in turn, with inclusive bounds (>= and <=),
                // unlike the strictly-inside 900 test. Start and end are converted without the
                // factor, and the factor is applied in each comparison.
                foreach (IRecord fccRecord in fccNarrowSplit)
                {
                    var start = ConstraintUtility.FrequencyConvertBack(((fccRecord.GetChild(RadioConst.RadWideLabtoolFCCNarrowBandStartFrequency_A38270) as IDecimalField).Value), 1);
                    var end = ConstraintUtility.FrequencyConvertBack(((fccRecord.GetChild(RadioConst.RadWideLabtoolFCCNarrowBandEndFrequency_A38271) as IDecimalField).Value), 1);
                    if (txFreq >= start * 5 && txFreq <= end * 5)
                    {
                        // A Tx frequency inside a split fails unless it equals 470000000 while
                        // is470UHFandDualBand is set, or FreqValueIsFCCExceptionPoints accepts it.
                        // Example: a Tx value whose conversion is 94000000 becomes 470000000 after
                        // * 5, so on a qualifying dual-band model it passes without the
                        // exception-point lookup.
                        if (txFreq != 470000000 || (!is470UHFandDualBand))
                        {
                            if (!(ConstraintUtility.FreqValueIsFCCExceptionPoints(txFreq)))
                            {
                                self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error009);
                                return false;
                            }
                        }
                    }
                    // With active talkaround, one more frequency goes through the same split test.
                    // The TA frequency is checked when direct frequency is applicable, and the Rx
                    // frequency otherwise. All three frequencies fail with the same Error009.
                    if (isDirectTalkaroundApplicable)
                    {
                        if (isDirectFreqApplicable)
                        {
                            if (taFreq >= start * 5 && taFreq <= end * 5
                                                    && !(taFreq == 470000000 && is470UHFandDualBand))
                            {
                                if (!ConstraintUtility.FreqValueIsFCCExceptionPoints(taFreq))
                                {
                                    self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error009);
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            if (rxFreq >= start * 5 && rxFreq <= end * 5
                                                   && !(rxFreq == 470000000 && is470UHFandDualBand))
                            {
                                if (!ConstraintUtility.FreqValueIsFCCExceptionPoints(rxFreq))
                                {
                                    self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error009);
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            // Gets SecureWide record 0, or null when the set itself is absent. A null record is
            // treated like hardware secure operation further down.
            var secureWide = ((INodePath)self).GetRecSetOfTopLevel(RadioConst.SecureWide) == null ? null : ((INodePath)self).GetRecSetOfTopLevel(RadioConst.SecureWide)[0];
            // For any voice type other than ID_NONASTRO, ID_P_25KHZ125KHZ is rejected with
            // Error025 when the digital modulator type is ID_WIDE. Other keys, or other modulator
            // types, pass.
            if ((viRecord.Value) != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
            {
                if (item == CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov.ID_P_25KHZ125KHZ.Key
                    && (viImtraSet.GetChild(CnvFreqOptionsConst.CnvPerSignalingDigitalModulatorType_A7857) as IListField).Value ==
                    CnvPerSignalingDigitalModulatorType_A7857_Lov.ID_WIDE.Key)
                {
                    self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error025);
                    return false;
                }
            }
            else
            {
                // For ID_NONASTRO, ID_P_25KHZ125KHZ under hardware secure operation, or with no
                // SecureWide, needs the first secure/clear strapping to be ID_CLEAR, otherwise
                // Error026. Software secure operation skips the strapping test.
                if (item == CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov.ID_P_25KHZ125KHZ.Key
                && (secureWide == null || (secureWide.GetChild(RadioConst.SecWideGeneralSecureOperation_A9067) as IListField).Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key))
            {
                if ((viImtraSet.GetChild(CnvFreqOptionsConst.CnvPerSecureSecureClearStrapping1_A9090) as IListField).Value !=
                    CnvPerSecureSecureClearStrapping1_A9090_Lov.ID_CLEAR.Key)
                {
                    self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error026);
                    return false;
                }
            }
            }

            return true;
        }

        [ProductCPVersion(Version = "14.00.00-20.00.00")]
        [HostNode("Valid_ItemValue", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192)]
        [ReferSet(RadioConst.ASTROConvPersonality)]
        [ReferSet(RadioConst.RadioWide)]
        [ReferSet(RadioConst.TxFrequencySplit)]
        [ReferSet(RadioConst.VirtualRadioOptions, Optional = true)]
        [ReferSet(RadioConst.VirtualRadioModel)]
        [ReferSet(RadioConst.FCCNarrowBandingFrequencySplit)]
        [ReferSet(RadioConst.SecureWide, Optional = true)]
        [ReferSet(RadioConst.ConventionalWide, Optional = true)]
        [ReferSet(RadioConst.ConventionalSystem, Optional = true)]
        public static bool ConIsTxDeviationChannelSpacingValid_7155(INode self, string item)
        {
            // Same check order and codes as ConIsTxDeviationChannelSpacingValid. Two things
            // differ: inside a 900 split the accepted key continues to the later checks, and the
            // 470 dual-band flag depends on the model.
            bool is900MHzRange = false;

            var curassemblez = ((INodePath)self).GetRecSetOfTopLevel(RadioConst.RadioWide)[0];
            var txsplit = curassemblez.GetChild(RadioConst.TxFrequencySplit) as IRecSet;
            int currentFreq = ConstraintUtility.FrequencyConvertBack(((self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxFrequency_A9414) as IDecimalField).Value), 1) * 5;

            if (txsplit != null)
            {
                foreach (IRecord record in txsplit)
                {
                    if (((record.GetChild(RadioConst.RadWideLabtoolTxBandSplitName_A24799) as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_1.Key
                        || (record.GetChild(RadioConst.RadWideLabtoolTxBandSplitName_A24799) as IListField).Value ==
                        RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_2.Key)
                        && currentFreq > ConstraintUtility.FrequencyConvertBack((record.GetChild(RadioConst.RadWideLabtoolTxStartFrequencySplit_A9571) as IDecimalField).Value, 1) * 5
                        && currentFreq < ConstraintUtility.FrequencyConvertBack((record.GetChild(RadioConst.RadWideLabtoolTxEndFrequencySplit_A9532) as IDecimalField).Value, 1) * 5)
                    {
                        is900MHzRange = true;
                    }
                }
            }

            // Only a key other than ID_P_25KHZ125KHZ returns inside a 900 split. Example: a Tx
            // frequency in a 900 split with candidate ID_P_25KHZ125KHZ still goes through the
            // mixed vote scan, FCC and secure checks.
            if (is900MHzRange && item != CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov.ID_P_25KHZ125KHZ.Key)
            {
                self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error007);
                return false;
            }

            var viImtraSet = ((INodePath)self).GetIntraTopSetRecord(RadioConst.ASTROConvPersonality);
            var mixedVS = viImtraSet.GetChild(CnvFreqOptionsConst.CnvPerFeaturesMixedVoteScanEnable_A38723) as IBoolField;
            var dfltStrp = viImtraSet.GetChild(CnvFreqOptionsConst.CnvPerFeaturesMixedVoteScanTxSteering_A38878) as IBoolField;
            // Same mixed vote scan rule as above: channel records other than record 0 must match
            // record 0's spacing unless TxSteering is set, or they fail with Error008.
            if (mixedVS.Value && !dfltStrp.Value)
            {
                IRecord persRecord = self.RecSet[0];
                if ((self.Parent as IRecord).RecNum != 0 && persRecord != null && item != (persRecord.GetChild(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192) as IListField).Value)
                {
                    self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error008);
                    return false;
                }
            }
            var viRecord = viImtraSet.GetChild(RadioConst.CnvPerRxOptionsRxVoiceSignalType_A9044) as IListField;
            var fccNarrowSplit = curassemblez.GetChild(RadioConst.FCCNarrowBandingFrequencySplit) as IRecSet;
            // As in the older variant, a missing narrowband split set or VirtualRadioOptions
            // record returns true and skips every check below.
            if (fccNarrowSplit == null || ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions") == null)
            {
                return true;
            }
            var viModelRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            if ((viModelRecord.GetChild(RadioConst.RadInfoLabtoolQ507G507FCCMANDATE_A38198) as IBoolField).Value && item != CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov.ID_P_25KHZ125KHZ.Key)
            {
                int rxFreq = ConstraintUtility.FrequencyConvertBack(((self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsRxFrequency_A8911) as IDecimalField).Value), 1) * 5;
                int txFreq = ConstraintUtility.FrequencyConvertBack(((self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxFrequency_A9414) as IDecimalField).Value), 1) * 5;
                int taFreq = ConstraintUtility.FrequencyConvertBack(((self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAFrequency_A9260) as IDecimalField).Value), 1) * 5;
                bool isDirectFreqApplicable = CnvFreqOptionsCommon.DirectFrequencyApplicable((object)self.Parent as IRecord);
                bool isDirectTalkaroundApplicable = CnvFreqOptionsCommon.IsDirectTalkaroundApplicable(self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsDirectTalkaround_A9255) as IBoolField, viImtraSet)
                                                            && (self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsDirectTalkaround_A9255) as IBoolField).Value;
                bool is470UHFandDualBand = false;
                // The VirtualRadioModel record picks the source of the 470 exemption flag. For
                // models that UtilityMack.IsFreon accepts, it is the single UHF range 2 bool on
                // VirtualRadioOptions. Otherwise it comes from the primary/secondary band lists
                // and the dual-band flag, as before.
                IRecord modeloption = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");
                if (UtilityMack.IsFreon(modeloption))
                {
                    is470UHFandDualBand = (viModelRecord.GetChild(RadioConst.RadInfoLabtoolQA00572UHFRange2_A42595) as IBoolField).Value;
                }
                else
                {
                    is470UHFandDualBand = (viModelRecord.GetChild(RadioConst.RadInfoLabtoolPrimaryBands_A23987) as IListField).Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00572UHFRANGE2.Key
                        || ((viModelRecord.GetChild(RadioConst.RadInfoLabtoolSecondaryBands_A23988) as IListField).Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00576UHFRANGE2.Key &&
                            (viModelRecord.GetChild(RadioConst.RadInfoLabtoolDualBandEnable_A23986) as IBoolField).Value);
                }

                // The narrowband loop matches the older variant: inclusive bounds, the 470000000
                // exemption, the exception points, and the talkaround-driven choice between TA and
                // Rx frequency, all reporting Error009.
                foreach (IRecord fccRecord in fccNarrowSplit)
                {
                    var start = ConstraintUtility.FrequencyConvertBack(((fccRecord.GetChild(RadioConst.RadWideLabtoolFCCNarrowBandStartFrequency_A38270) as IDecimalField).Value), 1);
                    var end = ConstraintUtility.FrequencyConvertBack(((fccRecord.GetChild(RadioConst.RadWideLabtoolFCCNarrowBandEndFrequency_A38271) as IDecimalField).Value), 1);
                    if (txFreq >= start * 5 && txFreq <= end * 5)
                    {
                        if (txFreq != 470000000 || (!is470UHFandDualBand))
                        {
                            if (!(ConstraintUtility.FreqValueIsFCCExceptionPoints(txFreq)))
                            {
                                self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error009);
                                return false;
                            }
                        }
                    }
                    if (isDirectTalkaroundApplicable)
                    {
                        if (isDirectFreqApplicable)
                        {
                            if (taFreq >= start * 5 && taFreq <= end * 5
                                                    && !(taFreq == 470000000 && is470UHFandDualBand))
                            {
                                if (!ConstraintUtility.FreqValueIsFCCExceptionPoints(taFreq))
                                {
                                    self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error009);
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            if (rxFreq >= start * 5 && rxFreq <= end * 5
                                                   && !(rxFreq == 470000000 && is470UHFandDualBand))
                            {
                                if (!ConstraintUtility.FreqValueIsFCCExceptionPoints(rxFreq))
                                {
                                    self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error009);
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            // SecureWide record 0, or null when the set is missing. This variant does not test
            // record 0 itself for null before reading it. The _R20 variant does.
            var secureWide = ((INodePath)self).GetRecSetOfTopLevel(RadioConst.SecureWide) == null ? null : ((INodePath)self).GetRecSetOfTopLevel(RadioConst.SecureWide)[0];
            // Same signaling and secure rules as the older variant: modulator ID_WIDE blocks
            // ID_P_25KHZ125KHZ for voice types other than ID_NONASTRO (Error025), and ID_NONASTRO
            // with hardware or missing SecureWide needs clear strapping (Error026).
            if ((viRecord.Value) != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
            {
                if (item == CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov.ID_P_25KHZ125KHZ.Key
                    && (viImtraSet.GetChild(CnvFreqOptionsConst.CnvPerSignalingDigitalModulatorType_A7857) as IListField).Value ==
                    CnvPerSignalingDigitalModulatorType_A7857_Lov.ID_WIDE.Key)
                {
                    self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error025);
                    return false;
                }
            }
            else
            {
                if (item == CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov.ID_P_25KHZ125KHZ.Key
                && (secureWide == null || (secureWide.GetChild(RadioConst.SecWideGeneralSecureOperation_A9067) as IListField).Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key))
            {
                if ((viImtraSet.GetChild(CnvFreqOptionsConst.CnvPerSecureSecureClearStrapping1_A9090) as IListField).Value !=
                    CnvPerSecureSecureClearStrapping1_A9090_Lov.ID_CLEAR.Key)
                {
                    self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error026);
                    return false;
                }
            }
            }

            return true;
        }

        [ProductCPVersion(Version = "20.00.00")]
        [HostNode("Valid_ItemValue", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192)]
        [ReferSet(RadioConst.ASTROConvPersonality)]
        [ReferSet(RadioConst.RadioWide)]
        [ReferSet(RadioConst.TxFrequencySplit)]
        [ReferSet(RadioConst.VirtualRadioOptions, Optional = true)]
        [ReferSet(RadioConst.VirtualRadioModel)]
        [ReferSet(RadioConst.FCCNarrowBandingFrequencySplit)]
        [ReferSet(RadioConst.SecureWide, Optional = true)]
        [ReferSet(RadioConst.ConventionalWide, Optional = true)]
        [ReferSet(RadioConst.ConventionalSystem, Optional = true)]
        public static bool ConIsTxDeviationChannelSpacingValid_R20(INode self, string item)
        {
            // The record that owns this channel option record set is read directly and named zone.
            // The voice signal type, hear-clear and secure voice fields used below are taken from
            // it, while the mixed vote scan and strapping fields still come from
            // GetIntraTopSetRecord.
            IRecord zone = (self.RecSet as IRecSet).Parent as IRecord;           
            IListField rxVoice = zone.GetChild(CnvFreqOptionsConst.CnvPerRxOptionsRxVoiceSignalType_A9044) as IListField;
            // Fetched once and reused by the 5/25 check here and by the secure strapping check at
            // the end of the method.
            IRecSet securityWide = self.GetRecSetOfTopLevel(RadioConst.SecureWide);

            // Reads SecureWide record 0. With no SecureWide set or record, wideOperation stays null
            // and is handled like hardware secure operation.
            IListField wideOperation = (securityWide == null || securityWide[0] == null) ? null : securityWide[0].GetField(RadioConst.SecWideGeneralSecureOperation_A9067) as IListField;
            // Check for security invalid with 5 KHz and 25 KHz in R2.0
            if (item == CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov.ID_P_5KHZ25KHZ.Key)
            {
                // Only the ID_P_5KHZ25KHZ key reaches this block. Other keys go straight to the
                // 900 split test.
                bool is5KHzInvalid = false;
                IListField hearClear = zone.GetChild(CnvFreqOptionsConst.CnvPerRxOptionsHearClear_A36408) as IListField;
                IListField secureVoice = zone.GetChild(CnvFreqOptionsConst.CnvPerSecureSecureVoiceSignalType_A9086) as IListField;
                // 5/25 kHz is treated as secure-incompatible under hardware secure operation (or
                // with no SecureWide record), or under software secure operation when the voice
                // type is not non-ASTRO.
                if (wideOperation == null || wideOperation.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key ||
                    (wideOperation.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && rxVoice.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key))
                {
                    is5KHzInvalid = true;
                }

                // The security flag alone is not enough: Error030 also needs hear-clear not
                // ID_DISABLED and the secure voice type ID_SECURENET. Example: hardware secure,
                // hear-clear enabled and SECURENET voice gives Error030, but the same setup with
                // hear-clear disabled passes on to the later checks.
                if ((hearClear.Value != CnvPerRxOptionsHearClear_A36408_Lov.ID_DISABLED.Key && secureVoice.Value == CnvPerSecureSecureVoiceSignalType_A9086_Lov.ID_SECURENET.Key)
                    && is5KHzInvalid)
                {
                    self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error030);
                    return false;
                }
            }

            // From here the flow matches the _7155 variant: 900 split (Error007), mixed vote scan
            // (Error008), and FCC narrowband with the model-dependent 470 flag (Error009).
            bool is900MHzRange = false;

            var curassemblez = self.GetRecSetOfTopLevel(RadioConst.RadioWide)[0];
            var txsplit = curassemblez.GetChild(RadioConst.TxFrequencySplit) as IRecSet;
            int currentFreq = ConstraintUtility.FrequencyConvertBack(((self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxFrequency_A9414) as IDecimalField).Value), 1) * 5;

            if (txsplit != null)
            {
                foreach (IRecord record in txsplit)
                {
                    if (((record.GetChild(RadioConst.RadWideLabtoolTxBandSplitName_A24799) as IListField).Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_1.Key
                        || (record.GetChild(RadioConst.RadWideLabtoolTxBandSplitName_A24799) as IListField).Value ==
                        RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_2.Key)
                        && currentFreq > ConstraintUtility.FrequencyConvertBack((record.GetChild(RadioConst.RadWideLabtoolTxStartFrequencySplit_A9571) as IDecimalField).Value, 1) * 5
                        && currentFreq < ConstraintUtility.FrequencyConvertBack((record.GetChild(RadioConst.RadWideLabtoolTxEndFrequencySplit_A9532) as IDecimalField).Value, 1) * 5)
                    {
                        is900MHzRange = true;
                    }
                }
            }

            if (is900MHzRange && item != CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov.ID_P_25KHZ125KHZ.Key)
            {
                self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error007);
                return false;
            }

            var viImtraSet = self.GetIntraTopSetRecord(RadioConst.ASTROConvPersonality);
            var mixedVS = viImtraSet.GetChild(CnvFreqOptionsConst.CnvPerFeaturesMixedVoteScanEnable_A38723) as IBoolField;
            var dfltStrp = viImtraSet.GetChild(CnvFreqOptionsConst.CnvPerFeaturesMixedVoteScanTxSteering_A38878) as IBoolField;
            if (mixedVS.Value && !dfltStrp.Value)
            {
                IRecord persRecord = self.RecSet[0];
                if ((self.Parent as IRecord).RecNum != 0 && persRecord != null && item != (persRecord.GetChild(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192) as IListField).Value)
                {
                    self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error008);
                    return false;
                }
            }
            var fccNarrowSplit = curassemblez.GetChild(RadioConst.FCCNarrowBandingFrequencySplit) as IRecSet;
            // A missing narrowband split set or VirtualRadioOptions record still returns true
            // early here. That skips both the FCC loop and the Error025/Error026 checks, but not
            // the Error030 check, which already ran.
            if (fccNarrowSplit == null || self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions") == null)
            {
                return true;
            }
            var viModelRecord = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            if ((viModelRecord.GetChild(RadioConst.RadInfoLabtoolQ507G507FCCMANDATE_A38198) as IBoolField).Value && item != CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov.ID_P_25KHZ125KHZ.Key)
            {
                int rxFreq = ConstraintUtility.FrequencyConvertBack(((self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsRxFrequency_A8911) as IDecimalField).Value), 1) * 5;
                int txFreq = ConstraintUtility.FrequencyConvertBack(((self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTxFrequency_A9414) as IDecimalField).Value), 1) * 5;
                int taFreq = ConstraintUtility.FrequencyConvertBack(((self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsTAFrequency_A9260) as IDecimalField).Value), 1) * 5;
                bool isDirectFreqApplicable = CnvFreqOptionsCommon.DirectFrequencyApplicable((object)self.Parent as IRecord);
                bool isDirectTalkaroundApplicable = CnvFreqOptionsCommon.IsDirectTalkaroundApplicable(self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsDirectTalkaround_A9255) as IBoolField, viImtraSet)
                                                            && (self.GetSibling(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsDirectTalkaround_A9255) as IBoolField).Value;
                bool is470UHFandDualBand = false;
                IRecord modeloption = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");
                // Same split of the 470 exemption source as the _7155 variant: a single bool for
                // models IsFreon accepts, and the band lists with the dual-band flag otherwise.
                if (UtilityMack.IsFreon(modeloption))
                {
                    is470UHFandDualBand = (viModelRecord.GetChild(RadioConst.RadInfoLabtoolQA00572UHFRange2_A42595) as IBoolField).Value;
                }
                else
                {
                    is470UHFandDualBand = (viModelRecord.GetChild(RadioConst.RadInfoLabtoolPrimaryBands_A23987) as IListField).Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00572UHFRANGE2.Key
                        || ((viModelRecord.GetChild(RadioConst.RadInfoLabtoolSecondaryBands_A23988) as IListField).Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00576UHFRANGE2.Key &&
                            (viModelRecord.GetChild(RadioConst.RadInfoLabtoolDualBandEnable_A23986) as IBoolField).Value);
                }

                // The narrowband checks for Tx, TA and Rx frequencies run exactly as in the
                // earlier variants, each stopping on the first failing split with Error009.
                foreach (IRecord fccRecord in fccNarrowSplit)
                {
                    var start = ConstraintUtility.FrequencyConvertBack(((fccRecord.GetChild(RadioConst.RadWideLabtoolFCCNarrowBandStartFrequency_A38270) as IDecimalField).Value), 1);
                    var end = ConstraintUtility.FrequencyConvertBack(((fccRecord.GetChild(RadioConst.RadWideLabtoolFCCNarrowBandEndFrequency_A38271) as IDecimalField).Value), 1);
                    if (txFreq >= start * 5 && txFreq <= end * 5)
                    {
                        if (txFreq != 470000000 || (!is470UHFandDualBand))
                        {
                            if (!(ConstraintUtility.FreqValueIsFCCExceptionPoints(txFreq)))
                            {
                                self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error009);
                                return false;
                            }
                        }
                    }
                    if (isDirectTalkaroundApplicable)

                    {
                        if (isDirectFreqApplicable)
                        {
                            if (taFreq >= start * 5 && taFreq <= end * 5
                                                    && !(taFreq == 470000000 && is470UHFandDualBand))
                            {
                                if (!ConstraintUtility.FreqValueIsFCCExceptionPoints(taFreq))
                                {
                                    self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error009);
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            if (rxFreq >= start * 5 && rxFreq <= end * 5
                                                   && !(rxFreq == 470000000 && is470UHFandDualBand))
                            {
                                if (!ConstraintUtility.FreqValueIsFCCExceptionPoints(rxFreq))
                                {
                                    self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error009);
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            // Uses the voice type read from the owning record at the start of the method, rather
            // than one read again from the personality.
            if ((rxVoice.Value) != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
            {
                
                if (item == CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov.ID_P_25KHZ125KHZ.Key
                    && (viImtraSet.GetChild(CnvFreqOptionsConst.CnvPerSignalingDigitalModulatorType_A7857) as IListField).Value ==
                    CnvPerSignalingDigitalModulatorType_A7857_Lov.ID_WIDE.Key)
                {
                    self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error025);
                    return false;
                }
            }
            else
            {
                // A null SecureWide set, a null record 0, or hardware secure operation all count
                // as hardware here. ID_P_25KHZ125KHZ then requires ID_CLEAR strapping, otherwise
                // Error026.
                if (item == CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov.ID_P_25KHZ125KHZ.Key
                && (securityWide == null || securityWide[0] == null || (securityWide[0].GetChild(RadioConst.SecWideGeneralSecureOperation_A9067) as IListField).Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key))
                {
                    if ((viImtraSet.GetChild(CnvFreqOptionsConst.CnvPerSecureSecureClearStrapping1_A9090) as IListField).Value !=
                        CnvPerSecureSecureClearStrapping1_A9090_Lov.ID_CLEAR.Key)
                    {
                        self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error026);
                        return false;
                    }
                }
            }

            return true;
        }

        [HostNode("Valid", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsDirectTalkaround_A9255)]
        [ReferSet(RadioConst.ASTROConvPersonality)]
        [ReferSet(RadioConst.ConventionalSystem)]
        public static bool ConSetCnvAstroOtarValue(INode self)
        {
            // Validates the DirectTalkaround bool through
            // CnvFreqOptionsCommon.IsDirectTalkaroundValid_RSI, passing self both as the node and
            // as the bool field together with the owning personality.
            IRecord viDecoy = ((INodePath)self).GetIntraTopSetRecord(RadioConst.ASTROConvPersonality);
            return CnvFreqOptionsCommon.IsDirectTalkaroundValid_RSI(self, viDecoy, self as IBoolField);
        }

        [HostNode("Valid_ItemValue", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029)]
        [ReferSet(RadioConst.ASTROConvPersonality)]
        public static bool ConIsNewUserSelectablePLMPLValid(INode self, string value)
        {
            var viImtraSet = ((INodePath)self).GetIntraTopSetRecord(RadioConst.ASTROConvPersonality);
            // Reads the mixed vote scan flag with GetField, where the older bool rule uses
            // GetChild on the same personality record.
            var mixedVS = viImtraSet.GetField(CnvFreqOptionsConst.CnvPerFeaturesMixedVoteScanEnable_A38723) as IBoolField;

            // With mixed vote scan enabled, only ID_DISABLED is accepted for the Enhance list, and
            // every other key fails with Error029. With mixed vote scan off, any key passes. This
            // matches conIsUserSelectablePLMPLValid, which rejects a true value of the older bool
            // field.
            if (mixedVS.Value && value != CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_DISABLED.Key)
            {
                self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error029);
                return false;
            }
            
            return true;
        }

        [HostNode("Valid_Record", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281)]
        [ReferSet(RadioConst.TalkgroupTable)]
        public static bool ConIsAstroTalkgrpIdValid(INode self, IRecord curRecord)
        {
            // Valid_Record hands in curRecord, the candidate talkgroup record from TalkgroupTable.
            // The rules come from the record that owns this channel record set, whose talkgroup
            // and unmute rule fields are read below.
            var conPerSigAstroRxUnmuteRule = self.RecSet.Parent as IRecord;
            var cnvPerSignalingAstroRxUnmuteRule = conPerSigAstroRxUnmuteRule.GetChild(CnvFreqOptionsConst.CnvPerSignalingASTRORxUnmuteRule_A9042) as IListField;
            // The check applies only when talkgroups are enabled and the selection type is
            // ID_STRAPPED. In every other case, any talkgroup record is accepted.
            if ((conPerSigAstroRxUnmuteRule.GetChild(CnvFreqOptionsConst.CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272) as IBoolField).Value
                && (conPerSigAstroRxUnmuteRule.GetChild(CnvFreqOptionsConst.CnvPerASTROTalkgroupOptionsSelectionType_A9112) as IListField).Value ==
                CnvPerASTROTalkgroupOptionsSelectionType_A9112_Lov.ID_STRAPPED.Key)
            {
                // Two ID values carry rules, and the field is read by a literal name. ID 65535
                // needs the unmute rule ID_NORMALSQUELCH, and ID 0 needs ID_SELECTIVESQUELCH.
                // Example: ID 0 with ID_NORMALSQUELCH gives Error005, while any other ID passes
                // whatever the rule.
                if ((((curRecord.GetChild("AstTlkgrpLstTalkgroupListTalkgroupID_A9282") as IIntegerField).Value == 65535) && (cnvPerSignalingAstroRxUnmuteRule.Value != CnvPerSignalingASTRORxUnmuteRule_A9042_Lov.ID_NORMALSQUELCH.Key))
                    || (((curRecord.GetChild("AstTlkgrpLstTalkgroupListTalkgroupID_A9282") as IIntegerField).Value == 0) && (cnvPerSignalingAstroRxUnmuteRule.Value != CnvPerSignalingASTRORxUnmuteRule_A9042_Lov.ID_SELECTIVESQUELCH.Key)))
                {
                    self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error005);
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region PrependValue constraints

        [HostNode("Valid_PrependValue", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281)]
        [ReferSet(RadioConst.Zones)]
        [ReferSet(RadioConst.Channel)]
        [ReferSet(RadioConst.ConventionalSystem)]
        [ConsException(Source = ConsExceptionType.PrependValue)]
        public static bool ConIsAstroTalkgrpIdValid_Prepend(INode self, string index)
        {
            // The owning record's ASTRO system reference decides the current system. A missing
            // reference or an empty selection leaves currentSystem null, which makes both the DYN
            // and the ATG branches fail with their errors.
            var viDecoy = self.RecSet.Parent as IRecord;
            var viAstroRef = viDecoy.GetChild(RadioConst.CnvPerSignalingASTROSystem_A7498) as IRefField;
            IRecord currentSystem = viAstroRef == null ? null : viAstroRef.SelRecord;
            var zoneList = ((INodePath)self).GetRecSetOfTopLevel("Zones");

            // Only the DYN and ATG prepend keys are checked, and any other index returns true at
            // the end.
            if (index == CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281_Lov.ID_DYN.Key)
            {
                // DYN needs a DVRS system with dynamic regrouping enabled. Even then, it is
                // accepted only if a matching channel is found in the scan below; otherwise it
                // falls through to Error012.
                if (viAstroRef != null && currentSystem != null && (currentSystem.GetField(RadioConst.CnvSysGeneralSystemType_A13262) as IListField).Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key && (currentSystem.GetChild(RadioConst.CnvSysFeatureDynRegroupEn_A40146) as IBoolField).Value)
                {
                    // Scans every channel of every zone for one entry that satisfies four
                    // conditions. It must be of type ID_CNV, refer to this personality by UUID,
                    // refer to this channel option record by UUID, and be the system's
                    // DynRegroupChannel by UUID. The first such channel accepts the value.
                    foreach (IRecord zone in zoneList)
                    {
                        IRecSet channels = (zone as INodePath).GetRecSetFromSelf(RadioConst.Channel);
                        foreach (IRecord channel in channels)
                        {
                            IListField zoneChanType = (channel as INodePath).GetField(RadioConst.ZnChanCfgChannelsChannelType_A22241) as IListField;

                            IRefField chanRef = channel.GetChild(RadioConst.ZnChanCfgChannelsPersonality_A8698) as IRefField;
                            IRefField conRef = channel.GetChild(RadioConst.ZnChanCfgChannelsConventionalChannelReference_A20560) as IRefField;
                            IRefField datRef = currentSystem.GetChild(RadioConst.CnvSysFeatureDynRegroupChannel_A40144) as IRefField;
                            if (chanRef != null && chanRef.SelRecord != null && chanRef.SelRecord.UUID == viDecoy.UUID &&
                                conRef != null && conRef.SelRecord != null && conRef.SelRecord.UUID == (self.Parent as IRecord).UUID &&
                                datRef != null && datRef.SelRecord != null && datRef.SelRecord.UUID == channel.UUID &&
                                zoneChanType.Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key)
                            {
                                return true;
                            }
                        }
                    }
                }
                self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error012);
                return false;
            }
            else if (index == CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281_Lov.ID_ATG.Key)
            {
                // ATG needs a DVRS system, talkgroups enabled on the owning record, and a non-zero
                // AGAG talkgroup ID. Example: DVRS with talkgroups enabled but AGAG ID 0 gives
                // Error013.
                if (viAstroRef != null && currentSystem != null
                    && (currentSystem.GetField(RadioConst.CnvSysGeneralSystemType_A13262) as IListField).Value ==
                    CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key
                    && (viDecoy.GetChild(RadioConst.CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272) as IBoolField).Value
                    && (viDecoy.GetChild(RadioConst.CnvPerAGAGTalkgroupID_A40157) as IIntegerField).Value != 0)
                {
                    return true;
                }
                self.SendInvalidError((CPSErrorCodes)CommonDBConstDefs.DBSETS.CNVFREQOPTIONS + (int)ConventionalFreqOptionError.Error013);
                return false;
            }
            return true;
        }
        #endregion

        #region ActiveValueSetter constraints
        [HostNode("ActiveValueSetter", RadioConst.RecSet)]
        [Trigger(SetName = RadioConst.ASTROConvPersonality, FieldName = RadioConst.CnvPerRxOptionsReceiveOnlyPersonality_A8916)]
        [ReferSet(RadioConst.ASTROConvPersonality)]
        public static void ConSetDirectTalkaroudToFalseWhileRxOnly(INode self, INode trigger)
        {
            // Runs when the personality's ReceiveOnly field changes. Here self is the whole
            // channel option record set, and recSet.Parent is the personality holding that flag.
            IRecSet recSet = self as IRecSet;
            var receiveOnly = recSet.Parent.GetChild(CnvFreqOptionsConst.CnvPerRxOptionsReceiveOnlyPersonality_A8916) as IBoolField;
            // Turning receive-only on sets DirectTalkaround to false on every channel record.
            // Turning it off changes nothing, so the values cleared earlier stay false.
            if (receiveOnly.Value)
            {
                foreach (IRecord record in recSet)
                {
                    IBoolField boolField = (record as INodePath).GetField(CnvFreqOptionsConst.CnvPerConventionalChannelOptionsDirectTalkaround_A9255) as IBoolField;
                    boolField.Value = false;
                }
            }
        }
        #region C19

        /* RCQI00605171 -para-13.5.1.1 */

        [ProductCPVersion(Version = "16.00.00")]
        [HostNode("MaxNum", RadioConst.RecSet)]
        [ReferSet(RadioConst.ASTROConvPersonality)]
        [ReferSet(RadioConst.Zones)]
        public static int ConventionalFreqOptions_MAXNUM(INode self)
        {
            // A clonable personality is capped at one channel option record. Otherwise the set's
            // own MaxNumOriginal limit applies.
            IRecord persRecord = self.GetIntraTopSetRecord(RadioConst.ASTROConvPersonality);
            if (IsClonablePersonality(persRecord))
            {
                return 1;
            }            
            return (self as IRecSet).MaxNumOriginal;
        }


        /* RCQI00607940 */
        [ProductCPVersion(Version = "16.00.00")]
        [HostNode("Editable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029)]
        [HostNode("Editable", CnvFreqOptionsConst.CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281)]
        [ReferSet(RadioConst.ASTROConvPersonality)]
        [ReferSet(RadioConst.Zones)]
        public static bool ClonablePersonalityFreqDefaultValueEditable(INode self)
        {
            // Uses the same clonable test as the MaxNum rule: the Enhance list and the ASTRO
            // talkgroup ID are read-only exactly when the personality is clonable.
            IRecord persRecord = self.GetIntraTopSetRecord(RadioConst.ASTROConvPersonality);
            return !IsClonablePersonality(persRecord);
        }

        /// <summary>
        /// invoke constraint util to check if current personality is clonable 
        /// </summary>
        public static bool IsClonablePersonality(IRecord personality)
        {
            // Maps the personality's record number to a zone by integer division by 16, for record
            // numbers below 240 only. Example: RecNum 37 gives zone index 2, so zone 2's
            // ZoneCloningEnable flag decides, while RecNum 240 or more is never clonable.
            int personalityRecnum = personality.RecNum;
            if (personalityRecnum < 240)
            {
                int zoneIndex = personalityRecnum / 16;
                IRecSet zoneSet = personality.GetRecSetOfTopLevel(RadioConst.Zones);
                // The TotalNum bound keeps the lookup inside the existing zones. A computed index
                // with no matching zone record returns false instead of reading a zone.
                if(zoneIndex < zoneSet.TotalNum && (zoneSet[zoneIndex].GetChild(RadioConst.ZnChanCfgZoneZoneCloningEnable_43119) as IBoolField).Value)
                    return true;                
            }
            return false;
        }
        #endregion
        #endregion
    }
}
