/*
 * Holds the constraint rules for conventional channel frequency options, as static methods on one
 * static class. Each HostNode attribute binds a method to a target field and a rule kind:
 * Applicable, Editable, Visible, Valid, MaxNum or PassiveValueSetter. Every rule reads other
 * fields by name through GetSibling, GetField or GetChild, and either returns a flag or writes
 * back into its own field. Most Applicable and Editable rules come in pairs tagged
 * ProductCPVersion "-15.00.00" and "15.00.00". In each pair, the "_717" variant reads the
 * list-valued UserSelectablePLMPLEnhance_43029 field in place of the boolean
 * UserSelectablePLMPL_A9606 field. Paired PassiveValueSetters keep PL codes and PL frequencies in
 * step through the private SyncValue.
 */
using System;
using System.Collections.Generic;

using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;

using BL.Core.Interface;
using BL.Core.Interface.HostConfig;


using ASTRO.RadioFeatures.Utility;

using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
    /// <summary>
    /// The ConstraintSettingClass attribute registers the class under "ConventionalFreqOptions" at
    /// ConstraintLevel.Template; it has no state, so each rule depends only on the node passed in.
    /// </summary>
    [ConstraintSettingClass("ConventionalFreqOptions", ConstraintLevel.Template)]
    public static class ConventionalFreqOptions_Internal
    {
        /// <summary>
        /// Makes the talkgroup ID applicable when the receive voice signal type is anything other
        /// than ID_NONASTRO and the talkgroup enable flag is set.
        /// </summary>
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281")]
        public static bool ConAstroRxSigEnabledAndCnvTlkGrpEnIsEnabled(INode self)
        {           
            // The target field's RecSet sits under a record, and the two controlling fields are
            // read from that parent record rather than through GetSibling; the code assumes the
            // parent is an IRecord.
            IRecord record = self.RecSet.Parent as IRecord;
            IListField incomingSignalField = record.GetField(CnvPerRxOptionsRxVoiceSignalType_A9044.Name) as IListField;
            bool isTalkGroupFeatureEnabled = (record.GetChild(CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272.Name) as IBoolField).Value;

            // The rule returns true only when both conditions hold. For example, if the signal
            // type is ID_NONASTRO, the result is false whatever the talkgroup flag says.
            return ((incomingSignalField.Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key) &&
                isTalkGroupFeatureEnabled);
        }

        /// <summary>
        /// Sets the maximum entry count of the record set referred to as "ASTROConvPersonality".
        /// </summary>
        [HostNode("MaxNum", "RecSet")]
        [ReferSet("ASTROConvPersonality")]
        public static int ConMixCVScanSetFrqOptionsMax_MAXNUM(INode self)
        {
            // self is the record set, so its Parent is the owning record that carries the
            // mixed-vote scan flag. When the flag is set the limit is 15; otherwise the record set
            // keeps its MaxNumOriginal.
            if (((self.Parent as IRecord).GetChild(CnvPerFeaturesMixedVoteScanEnable_A38723.Name) as IBoolField).Value)
                return 15;
            else
                return (self as IRecSet).MaxNumOriginal;
        }

        /// <summary>
        /// Both talkaround fields, the network ID and the frequency, become applicable whenever the
        /// Direct Talkaround flag in a sibling field is set. No other condition is read.
        /// </summary>
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsTANetworkID_A7863")]
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsTAFrequency_A9260")]
        public static bool ConDirectFrequencyEnabledAndDirectTalkaroundEnabledAndIsNotNonAstro(INode self)
        {
            IBoolField directTalkaroundEnabledField = self.GetSibling(CnvPerConventionalChannelOptionsDirectTalkaround_A9255.Name)
                    as IBoolField;
            return directTalkaroundEnabledField.Value;
        }

        /// <summary>
        /// Validation shared by the talkaround network ID and the Tx network ID. It rejects exactly
        /// one value and accepts every other integer.
        /// </summary>
        [HostNode("Valid",
            "CnvPerConventionalChannelOptionsTANetworkID_A7863")]
        [HostNode("Valid",
            "CnvPerConventionalChannelOptionsTxNetworkID_A9550")]
        public static bool ConDirectNetworkIDNotEqual0xF7E(INode self)
        {
            IIntegerField networkIDField = self as IIntegerField;
            // Any value other than 0xF7E passes straight away, and no error is sent.
            if (0xF7E != networkIDField.Value)
                return true;

            // For 0xF7E, INVALID_NETWORK_ID_WARNING is raised on the node before false is
            // returned, so the rejection comes with a message tied to the field.
            self.SendInvalidError(CPSErrorCodes.INVALID_NETWORK_ID_WARNING);
            return false;
        }

        /// <summary>
        /// PL deviation applies whenever the Tx squelch type is not ID_DISABLED; no other field is
        /// consulted.
        /// </summary>
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsPLDeviation_A8708")]
        public static bool ConReceiveOnlyIsDisabledAndTxSquelchTypeNotDisabled(INode self)
        {
            IListField txSquelchTypeField = self.GetSibling("CnvPerConventionalChannelOptionsTxSquelchType_A9426") as IListField;

            return (txSquelchTypeField.Value != CnvPerConventionalChannelOptionsTxSquelchType_A9426_Lov.ID_DISABLED.Key);
        }

        /// <summary>
        /// ConRxTASquelchTypeIsDPLAndUsrSelPlDisable
        /// </summary>
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsRxDPLCode_A8908")]
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsRxDPLInvert_A8909")]
        [ProductCPVersion(Version = "-15.00.00")]
        public static bool ConRxTASquelchTypeIsDPLAndUsrSelPlDisable(INode self)
        {
            // Rx DPL code and invert are applicable only when the Rx squelch type is ID_DPL and
            // the boolean user-selectable PL flag is off.
            IListField rxSquelchTypeField = self.GetSibling(CnvPerConventionalChannelOptionsRxSquelchType_A8919.Name)
                as IListField;
            IBoolField userSelectablePLField = self.GetSibling("CnvPerConventionalChannelOptionsUserSelectablePLMPL_A9606")
                as IBoolField;

            return (rxSquelchTypeField.Value == CnvPerConventionalChannelOptionsRxSquelchType_A8919_Lov.ID_DPL.Key
                && !userSelectablePLField.Value);
        }

        /// <summary>
        /// ConRxTASquelchTypeIsDPLAndUsrSelPlDisable
        /// </summary>
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsRxDPLCode_A8908")]
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsRxDPLInvert_A8909")]
        [ProductCPVersion(Version = "15.00.00")]
        public static bool ConRxTASquelchTypeIsDPLAndUsrSelPlDisable_717(INode self)
        {
            // Same Rx DPL rule, but it reads the enhanced list field.
            IListField rxSquelchTypeField = self.GetSibling(CnvPerConventionalChannelOptionsRxSquelchType_A8919.Name)
                as IListField;
            IListField userSelectablePLField = self.GetSibling("CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029")
                as IListField;

            // The enhanced list field counts as "not user-selected" for the Rx side when it is
            // ID_DISABLED or ID_TX. Any other key, such as ID_RX or ID_ALL, makes the DPL fields
            // not applicable.
            return (rxSquelchTypeField.Value == CnvPerConventionalChannelOptionsRxSquelchType_A8919_Lov.ID_DPL.Key
                && (userSelectablePLField.Value == CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_DISABLED.Key ||
                userSelectablePLField.Value == CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_TX.Key));
        }

        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsRxPLCode_A8917")]
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsRxPLFreq_A8918")]
        [HostNode("Editable",
            "CnvPerConventionalChannelOptionsRxPLCode_A8917")]
        [HostNode("Editable",
            "CnvPerConventionalChannelOptionsRxPLFreq_A8918")]
        [ProductCPVersion(Version = "-15.00.00")]
        public static bool ConRxTASquelchTypeIsPLAndZnChanAssignUsrSelPlIsDisable(INode self)
        {
            // The result drives both Applicable and Editable for the Rx PL code and frequency. The
            // fields are shown and editable only for ID_PL squelch with the boolean
            // user-selectable flag cleared.
            IListField rxSquelchTypeField = self.GetSibling("CnvPerConventionalChannelOptionsRxSquelchType_A8919")
                as IListField;
            IBoolField userSelectablePLField = self.GetSibling("CnvPerConventionalChannelOptionsUserSelectablePLMPL_A9606")
                as IBoolField;

            return (rxSquelchTypeField.Value == CnvPerConventionalChannelOptionsRxSquelchType_A8919_Lov.ID_PL.Key
                && !userSelectablePLField.Value);
        }

        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsRxPLCode_A8917")]
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsRxPLFreq_A8918")]
        [HostNode("Editable",
           "CnvPerConventionalChannelOptionsRxPLCode_A8917")]
        [HostNode("Editable",
            "CnvPerConventionalChannelOptionsRxPLFreq_A8918")]
        [ProductCPVersion(Version = "15.00.00")]
        public static bool ConRxTASquelchTypeIsPLAndZnChanAssignUsrSelPlIsDisable_717(INode self)
        {
            // Enhanced variant of the Rx PL rule. It uses the same ID_DISABLED or ID_TX test as
            // the Rx DPL variant above.
            IListField rxSquelchTypeField = self.GetSibling("CnvPerConventionalChannelOptionsRxSquelchType_A8919")
                as IListField;
            IListField userSelectablePLField = self.GetSibling("CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029")
                as IListField;

            return (rxSquelchTypeField.Value == CnvPerConventionalChannelOptionsRxSquelchType_A8919_Lov.ID_PL.Key
                && (userSelectablePLField.Value == CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_DISABLED.Key ||
                userSelectablePLField.Value == CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_TX.Key));
        }

        /// <summary>
        /// The Rx PL frequency follows the Rx PL code. ConSyncPlFreqAndPlCodeForCnvRxTAPlCode does
        /// the reverse, so both fields stay on one shared CP value whichever one changes.
        /// </summary>
        [HostNode("PassiveValueSetter",
            "CnvPerConventionalChannelOptionsRxPLFreq_A8918")]
        public static void ConSyncPlFreqAndPlCodeForCnvRxPlFreq(INode self)
        {
            // The code field is the source and this frequency field is the destination. The
            // frequency's displayed string is replaced with the one its own choice map pairs with
            // the code's CP value.
            IListField syncField = self.GetSibling("CnvPerConventionalChannelOptionsRxPLCode_A8917") as IListField;
            (self as IListField).Value = SyncValue(syncField, self as IListField);
        }

        [HostNode("PassiveValueSetter",
            "CnvPerConventionalChannelOptionsRxPLCode_A8917")]
        public static void ConSyncPlFreqAndPlCodeForCnvRxTAPlCode(INode self)
        {
            // Mirror of the setter above: the Rx PL code is rewritten from the Rx PL frequency's
            // CP value.
            IListField syncField = self.GetSibling("CnvPerConventionalChannelOptionsRxPLFreq_A8918") as IListField;
            (self as IListField).Value = SyncValue(syncField, self as IListField);
        }

        /// <summary>
        /// ConAlwaysInvisible
        /// </summary>
        [HostNode("Visible",
            "CnvPerConventionalChannelOptionsUserSelectablePLMPL_A9606")]
        [ProductCPVersion(Version = "15.00.00")]
        public static bool ConAlwaysInvisible_717(INode self)
        {
            // Hides the boolean user-selectable field under the "15.00.00" tag. It is still kept
            // in step by ConSynNewUserSelectablePLToOld, so rules reading the boolean keep seeing
            // a consistent value.
            return false;
        }

        [HostNode("PassiveValueSetter", "CnvPerConventionalChannelOptionsUserSelectablePLMPL_A9606")]
        public static void ConSynNewUserSelectablePLToOld(INode self)
        {
            // The boolean field is derived from the enhanced list. It should be true exactly when
            // the list is not ID_DISABLED.
            IListField newUserSelectablePL = self.GetSibling("CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029") as IListField;
            IBoolField oldUserSelectablePL = self as IBoolField;
            // A write happens only on a mismatch: the list is ID_DISABLED while the boolean is
            // true, or the list is any other key while the boolean is false. For example, list
            // ID_TX with boolean false sets the boolean to true, while list ID_RX with boolean
            // true is left alone.
            if (newUserSelectablePL.Value == CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_DISABLED.Key && oldUserSelectablePL.Value)
            {
                oldUserSelectablePL.Value = false ;
            }
            else if (newUserSelectablePL.Value != CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_DISABLED.Key && !oldUserSelectablePL.Value)
            {
                oldUserSelectablePL.Value = true;
            }
        }

        [HostNode("PassiveValueSetter", "CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029")]
        public static void ConSynOldUserSelectablePLToNew(INode self)
        {
            // Reverse sync, from the boolean into the list. Only the enabled/disabled state is
            // carried over, because the boolean cannot say which non-disabled key was meant.
            IBoolField oldUserSelectablePL = self.GetSibling("CnvPerConventionalChannelOptionsUserSelectablePLMPL_A9606") as IBoolField;
            IListField newUserSelectablePL = self as IListField;
            if (oldUserSelectablePL.Value && newUserSelectablePL.Value == CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_DISABLED.Key)
            {
                // Turning the boolean on while the list is ID_DISABLED picks ID_ALL as the list
                // value. An existing ID_TX or ID_RX is kept, because that case matches neither
                // branch.
                newUserSelectablePL.Value = CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_ALL.Key;
            }
            else if (!oldUserSelectablePL.Value && newUserSelectablePL.Value != CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_DISABLED.Key)
            {
                // Turning the boolean off forces any non-disabled key, whether ID_TX, ID_RX or
                // ID_ALL, back to ID_DISABLED, so both setters settle on the same state.
                newUserSelectablePL.Value = CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_DISABLED.Key;
            }
        }

        /// <summary>
        /// ConZnChanAssignUsrSelPlIsDisableAndRxSigTypeIsNotAstro
        /// </summary>
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsRxSquelchType_A8919")]
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsTxSquelchType_A9426")]
        [ProductCPVersion(Version = "-15.00.00")]
        public static bool ConZnChanAssignUsrSelPlIsDisableAndRxSigTypeIsNotAstro(INode self)
        {
            // Both Rx and Tx squelch types are applicable only while the boolean user-selectable
            // flag is off.
            IBoolField userSelectablePLField = self.GetSibling("CnvPerConventionalChannelOptionsUserSelectablePLMPL_A9606")
                as IBoolField;

            return (!userSelectablePLField.Value);
        }

        /// <summary>
        /// ConZnChanAssignUsrSelPlIsDisableAndRxSigTypeIsNotAstro
        /// </summary>
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsRxSquelchType_A8919")]
        [ProductCPVersion(Version = "15.00.00")]
        public static bool ConZnChanAssignUsrSelPlIsDisableAndRxSigTypeIsNotAstro_717(INode self)
        {
            // This variant binds only to the Rx squelch type. The Tx squelch type has its own
            // "_717" rule below, which accepts ID_RX instead of ID_TX.
            IListField userSelectablePLField = self.GetSibling("CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029")
                as IListField;
            return (userSelectablePLField.Value == CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_DISABLED.Key ||
                userSelectablePLField.Value == CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_TX.Key);
        }

        /// <summary>
        /// ConDirectFrequencyEnabledAndDirectTalkaroundEnabledAndIsNotAstroAndDirectSquelchTypeIsDPL
        /// </summary>
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsTADPLCode_A9256")]
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsTADPLInvert_A9259")]
        [ProductCPVersion(Version = "-15.00.00")]
        public static bool ConDirectFrequencyEnabledAndDirectTalkaroundEnabledAndIsNotAstroAndDirectSquelchTypeIsDPL(INode self)
        {
            // Talkaround DPL code and invert need three things: talkaround enabled, talkaround
            // squelch type ID_DPL, and the boolean user-selectable flag off.
            IBoolField directTalkaroundEnabledField = self.GetSibling(CnvPerConventionalChannelOptionsDirectTalkaround_A9255.Name)
                    as IBoolField;
            IListField directSquelchTypeField = self.GetSibling(CnvPerConventionalChannelOptionsTASquelchType_A9265.Name)
                    as IListField;
            IBoolField useSelectedPLField = self.GetSibling(CnvPerConventionalChannelOptionsUserSelectablePLMPL_A9606.Name)
                    as IBoolField;

            return (directTalkaroundEnabledField.Value &&
                directSquelchTypeField.Value == CnvPerConventionalChannelOptionsTASquelchType_A9265_Lov.ID_DPL.Key &&
                  !useSelectedPLField.Value);
        }

        /// <summary>
        /// ConDirectFrequencyEnabledAndDirectTalkaroundEnabledAndIsNotAstroAndDirectSquelchTypeIsDPL
        /// </summary>
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsTADPLCode_A9256")]
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsTADPLInvert_A9259")]
        [ProductCPVersion(Version = "15.00.00")]
        public static bool ConDirectFrequencyEnabledAndDirectTalkaroundEnabledAndIsNotAstroAndDirectSquelchTypeIsDPL_717(INode self)
        {
            IBoolField directTalkaroundEnabledField = self.GetSibling(CnvPerConventionalChannelOptionsDirectTalkaround_A9255.Name)
                    as IBoolField;
            IListField directSquelchTypeField = self.GetSibling(CnvPerConventionalChannelOptionsTASquelchType_A9265.Name)
                    as IListField;
            IListField useSelectedPLField = self.GetSibling(CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029.Name)
                    as IListField;

            // On the talkaround side the enhanced list passes for ID_DISABLED or ID_RX, which is
            // the opposite pairing from the Rx-side rules that accept ID_TX.
            return (directTalkaroundEnabledField.Value &&
                directSquelchTypeField.Value == CnvPerConventionalChannelOptionsTASquelchType_A9265_Lov.ID_DPL.Key &&
                  (useSelectedPLField.Value == CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_DISABLED.Key ||
                  useSelectedPLField.Value == CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_RX.Key));
        }

        /// <summary>
        /// ConDirectFrequencyEnabledAndDirectTalkaroundEnabledAndIsNotAstroAndDirectSquelchTypeIsPL
        /// </summary>
        [HostNode("Editable",
            "CnvPerConventionalChannelOptionsTAPLCode_A9261")]
        [HostNode("Editable",
            "CnvPerConventionalChannelOptionsTAPLFreq_A9264")]
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsTAPLCode_A9261")]
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsTAPLFreq_A9264")]
        [ProductCPVersion(Version = "-15.00.00")]
        public static bool ConDirectFrequencyEnabledAndDirectTalkaroundEnabledAndIsNotAstroAndDirectSquelchTypeIsPLEditbl(INode self)
        {
            // This one result covers both Editable and Applicable for the talkaround PL code and
            // frequency.
            IBoolField directTalkaroundEnabledField = self.GetSibling(CnvPerConventionalChannelOptionsDirectTalkaround_A9255.Name)
                    as IBoolField;
            IListField directSquelchTypeField = self.GetSibling(CnvPerConventionalChannelOptionsTASquelchType_A9265.Name)
                    as IListField;
            IBoolField useSelectedPLField = self.GetSibling(CnvPerConventionalChannelOptionsUserSelectablePLMPL_A9606.Name)
                    as IBoolField;

            return (directTalkaroundEnabledField.Value &&
                 directSquelchTypeField.Value == CnvPerConventionalChannelOptionsTASquelchType_A9265_Lov.ID_PL.Key &&
                 !useSelectedPLField.Value);
        }

        /// <summary>
        /// ConDirectFrequencyEnabledAndDirectTalkaroundEnabledAndIsNotAstroAndDirectSquelchTypeIsPL
        /// </summary>
        [HostNode("Editable",
            "CnvPerConventionalChannelOptionsTAPLCode_A9261")]
        [HostNode("Editable",
            "CnvPerConventionalChannelOptionsTAPLFreq_A9264")]
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsTAPLCode_A9261")]
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsTAPLFreq_A9264")]
        [ProductCPVersion(Version = "15.00.00")]
        public static bool ConDirectFrequencyEnabledAndDirectTalkaroundEnabledAndIsNotAstroAndDirectSquelchTypeIsPLEditbl_717(INode self)
        {
            IBoolField directTalkaroundEnabledField = self.GetSibling(CnvPerConventionalChannelOptionsDirectTalkaround_A9255.Name)
                    as IBoolField;
            IListField directSquelchTypeField = self.GetSibling(CnvPerConventionalChannelOptionsTASquelchType_A9265.Name)
                    as IListField;

            // The "_717" variant reads no user-selectable field at all. Talkaround PL code and
            // frequency depend only on talkaround being on and the squelch type being ID_PL.
            return (directTalkaroundEnabledField.Value &&
                 directSquelchTypeField.Value == CnvPerConventionalChannelOptionsTASquelchType_A9265_Lov.ID_PL.Key);
        }

        /// <summary>
        /// ConDirectFrequencyEnabledAndDirectTalkaroundEnabledAndIsNotAstro
        /// </summary>
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsTASquelchType_A9265")]
        [ProductCPVersion(Version = "-15.00.00")]
        public static bool ConDirectFrequencyEnabledAndDirectTalkaroundEnabledAndIsNotAstro(INode self)
        {
            // Talkaround squelch type applies when talkaround is enabled and the boolean
            // user-selectable flag is clear.
            IBoolField directTalkaroundEnabledField = self.GetSibling(CnvPerConventionalChannelOptionsDirectTalkaround_A9255.Name)
                   as IBoolField;
            IBoolField useSelectedPLField = self.GetSibling(CnvPerConventionalChannelOptionsUserSelectablePLMPL_A9606.Name)
                   as IBoolField;

            return (directTalkaroundEnabledField.Value &&
                 !useSelectedPLField.Value);
        }

        /// <summary>
        /// ConDirectFrequencyEnabledAndDirectTalkaroundEnabledAndIsNotAstro
        /// </summary>
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsTASquelchType_A9265")]
        [ProductCPVersion(Version = "15.00.00")]
        public static bool ConDirectFrequencyEnabledAndDirectTalkaroundEnabledAndIsNotAstro_717(INode self)
        {
            IBoolField directTalkaroundEnabledField = self.GetSibling(CnvPerConventionalChannelOptionsDirectTalkaround_A9255.Name)
                   as IBoolField;

            // The "_717" variant also drops the user-selectable condition and follows only the
            // Direct Talkaround flag.
            return directTalkaroundEnabledField.Value;
        }

        /// <summary>
        /// ConReceiveOnlyIsDisabledAndTxSquelchTypeIsDPLAndUseSelPlDisabled
        /// </summary>
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsTxDPLCode_A9409")]
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsTxDPLInvert_A9410")]
        [ProductCPVersion(Version = "-15.00.00")]
        public static bool ConReceiveOnlyIsDisabledAndTxSquelchTypeIsDPLAndUseSelPlDisabled(INode self)
        {
            // Tx DPL code and invert apply only when the Tx squelch type is ID_DPL, which already
            // rules out ID_DISABLED, and the boolean user-selectable flag is off.
            IListField txSquelchTypeField = self.GetSibling("CnvPerConventionalChannelOptionsTxSquelchType_A9426") as IListField;

            //receive only is disable means txSquelchTypeField.Value != CnvPerConventionalChannelOptionsTxSquelchType_A9426_Lov.ID_DISABLED.Key
            IBoolField useSelectedPLField = self.GetSibling(CnvPerConventionalChannelOptionsUserSelectablePLMPL_A9606.Name)
                    as IBoolField;

            return ((txSquelchTypeField.Value == CnvPerConventionalChannelOptionsTxSquelchType_A9426_Lov.ID_DPL.Key) &&
                !useSelectedPLField.Value);
        }

        /// <summary>
        /// ConReceiveOnlyIsDisabledAndTxSquelchTypeIsDPLAndUseSelPlDisabled
        /// </summary>
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsTxDPLCode_A9409")]
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsTxDPLInvert_A9410")]
        [ProductCPVersion(Version = "15.00.00")]
        public static bool ConReceiveOnlyIsDisabledAndTxSquelchTypeIsDPLAndUseSelPlDisabled_717(INode self)
        {
            IListField txSquelchTypeField = self.GetSibling("CnvPerConventionalChannelOptionsTxSquelchType_A9426") as IListField;

            //receive only is disable means txSquelchTypeField.Value != CnvPerConventionalChannelOptionsTxSquelchType_A9426_Lov.ID_DISABLED.Key
            IListField useSelectedPLField = self.GetSibling(CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029.Name)
                    as IListField;

            // The enhanced variant accepts ID_DISABLED or ID_RX, the same pairing as the
            // talkaround DPL rule.
            return ((txSquelchTypeField.Value == CnvPerConventionalChannelOptionsTxSquelchType_A9426_Lov.ID_DPL.Key) &&
                (useSelectedPLField.Value == CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_DISABLED.Key ||
                useSelectedPLField.Value == CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_RX.Key));
        }

        /// <summary>
        /// ConTxSqueTypeIsPLAndRxOnlyPerDisabledAndUseSelPLDisabled
        /// </summary>
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsTxPLCode_A9418")]
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsTxPLFreq_A9419")]
        [HostNode("Editable",
            "CnvPerConventionalChannelOptionsTxPLCode_A9418")]
        [HostNode("Editable",
            "CnvPerConventionalChannelOptionsTxPLFreq_A9419")]
        [ProductCPVersion(Version = "-15.00.00")]
        public static bool ConTxSqueTypeIsPLAndRxOnlyPerDisabledAndUseSelPLDisabled(INode self)
        {
            // Covers Applicable and Editable of the Tx PL code and frequency: the squelch type
            // must be ID_PL and the boolean user-selectable flag off.
            IBoolField useSelectedPLField = self.GetSibling(CnvPerConventionalChannelOptionsUserSelectablePLMPL_A9606.Name)
                    as IBoolField;
            IListField txSquelchTypeField = self.GetSibling(CnvPerConventionalChannelOptionsTxSquelchType_A9426.Name)
                   as IListField;

            return (txSquelchTypeField.Value == CnvPerConventionalChannelOptionsTxSquelchType_A9426_Lov.ID_PL.Key) &&
                !useSelectedPLField.Value;
        }

        /// <summary>
        /// ConTxSqueTypeIsPLAndRxOnlyPerDisabledAndUseSelPLDisabled
        /// </summary>
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsTxPLCode_A9418")]
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsTxPLFreq_A9419")]
        [HostNode("Editable",
           "CnvPerConventionalChannelOptionsTxPLCode_A9418")]
        [HostNode("Editable",
            "CnvPerConventionalChannelOptionsTxPLFreq_A9419")]
        [ProductCPVersion(Version = "15.00.00")]
        public static bool ConTxSqueTypeIsPLAndRxOnlyPerDisabledAndUseSelPLDisabled_717(INode self)
        {
            IListField useSelectedPLField = self.GetSibling(CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029.Name)
                    as IListField;
            IListField txSquelchTypeField = self.GetSibling(CnvPerConventionalChannelOptionsTxSquelchType_A9426.Name)
                   as IListField;

            // The enhanced variant keeps the ID_PL squelch check and accepts ID_DISABLED or ID_RX
            // from the list.
            return (txSquelchTypeField.Value == CnvPerConventionalChannelOptionsTxSquelchType_A9426_Lov.ID_PL.Key) &&
                (useSelectedPLField.Value == CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_DISABLED.Key ||
                 useSelectedPLField.Value == CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_RX.Key);
        }

        /// <summary>
        /// ConConvRxOnlyDisabledAndUsrSelPlIsDisableAndRxSigTypeIsNotAstro
        /// </summary>
        [HostNode("Applicable",
            "CnvPerConventionalChannelOptionsTxSquelchType_A9426")]
        [ProductCPVersion(Version = "15.00.00")]
        public static bool ConConvRxOnlyDisabledAndUsrSelPlIsDisableAndRxSigTypeIsNotAstro_717(INode self)
        {
            // Tx squelch type is applicable for ID_DISABLED or ID_RX. Compare the Rx squelch type
            // rule, which accepts ID_DISABLED or ID_TX.
            IListField userSelectablePLField = self.GetSibling("CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029")
                as IListField;
            return (userSelectablePLField.Value == CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_DISABLED.Key ||
                userSelectablePLField.Value == CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_RX.Key);
        }

        /// <summary>
        /// The talkaround PL frequency is rewritten from the talkaround PL code. The paired setter
        /// below handles the reverse direction.
        /// </summary>
        [HostNode("PassiveValueSetter",
            "CnvPerConventionalChannelOptionsTAPLFreq_A9264")]
        public static void conSetDirectPlFreqBasedOnDirectPlCode(INode self)
        {
            // As with the Rx pair, the code field is the source. The result is whatever string the
            // frequency field's own choice map holds for the code's CP value.
            IListField syncField = self.GetSibling("CnvPerConventionalChannelOptionsTAPLCode_A9261") as IListField;
            (self as IListField).Value = SyncValue(syncField, self as IListField);
        }

        [HostNode("PassiveValueSetter",
            "CnvPerConventionalChannelOptionsTAPLCode_A9261")]
        public static void conSetDirectPlCodeBasedOnDirectPlFreq(INode self)
        {
            // The talkaround PL code is taken from the talkaround PL frequency, so an edit to
            // either field carries over to the other.
            IListField syncField = self.GetSibling("CnvPerConventionalChannelOptionsTAPLFreq_A9264") as IListField;
            (self as IListField).Value = SyncValue(syncField, self as IListField);
        }

        /// <summary>
        /// The Tx PL frequency follows the Tx PL code. This setter and the next complete the third
        /// code/frequency pair.
        /// </summary>
        [HostNode("PassiveValueSetter",
            "CnvPerConventionalChannelOptionsTxPLFreq_A9419")]
        public static void ConSyncPlFreqAndPlCodeForCnvTxFreq(INode self)
        {
            // The code supplies the CP value, and the frequency field looks up its own string for
            // it.
            IListField syncField = self.GetSibling("CnvPerConventionalChannelOptionsTxPLCode_A9418") as IListField;
            (self as IListField).Value = SyncValue(syncField, self as IListField);
        }

        [HostNode("PassiveValueSetter",
            "CnvPerConventionalChannelOptionsTxPLCode_A9418")]
        public static void ConSyncPlFreqAndPlCodeForCnvTxPLCode(INode self)
        {
            // The Tx PL code is rewritten from the Tx PL frequency's CP value.
            IListField syncField = self.GetSibling("CnvPerConventionalChannelOptionsTxPLFreq_A9419") as IListField;
            (self as IListField).Value = SyncValue(syncField, self as IListField);
        }


        /***************************************
         Methods
        ***************************************/
        private static string SyncValue(IListField srcField, IListField dstField)
        {
            // Each list field carries a choice map from integer CP values to display choices. The
            // two fields in a pair show different strings for the same CP value.
            IList<KeyValuePair<int, ValueChoiceInfo>> srcMap = srcField.ValueChoiceMap;
            IList<KeyValuePair<int, ValueChoiceInfo>> dstMap = dstField.ValueChoiceMap;

            // Step one finds the CP value behind the source's current string in the source's map.
            // For example, if the source shows the string keyed by CP value 5, cpValue becomes 5.
            int cpValue = srcMap.FindCPValueByStringValue(srcField.Value);
            // Step two looks up that CP value in the destination's map. Continuing the example,
            // the destination's string for CP value 5 is returned, so code and frequency end up on
            // the same CP entry.
            string ret = dstMap.FindStringValueByCPValue(cpValue);

            // The caller assigns this string straight to the destination field's Value. What that
            // field receives when the lookups find no match depends on the two extension methods.
            return ret;
        }
    }
}
