/*
 * Enforces rules on ASTRO 25 channel identifier records. Five frequency fields apply only when the
 * row's identifier enable flag is set. The base frequency and channel spacing are checked together
 * for step multiples, and the first record must keep its identifier enabled. Each method receives
 * the node it is hosted on and reads the other fields of the record through GetSibling, so both
 * validity checks see the same pair of values whichever field changed. A failed check sends a
 * specific CPS error code before returning false.
 */
using BL.Core.Interface;
using Pritatro.Common.CustomException;


namespace ASTRO.RadioFeatures.Constraints.TrunkingConfiguration
{
    [ConstraintSettingClass("ASTRO25FNEChannelID", ConstraintLevel.Upstream)]
    public static class ASTRO25FNEChannelID_Internal
    {
        #region Hostnode: TrkSysASTRO25ChannelIDChannelType_A1390,TrkSysASTRO25ChannelIDBaseFrequencyMHz_A7546 ,TrkSysASTRO25ChannelIDChannelSpacingkHz_A7660,
        [HostNode("Applicable", "TrkSysASTRO25ChannelIDChannelType_A1390")]
        [HostNode("Applicable", "TrkSysASTRO25ChannelIDBaseFrequencyMHz_A7546")]
        [HostNode("Applicable", "TrkSysASTRO25ChannelIDChannelSpacingkHz_A7660")]
        [HostNode("Applicable", "TrkSysASTRO25ChannelIDTransmitOffsetMHz_A9416")]
        [HostNode("Applicable", "TrkSysASTRO25ChannelIDTransmitOffsetSign_A9417")]
        public static bool ConAstro25andChannelIDEnableIsEnabled(INode self)
        {
            // Applicability of all five attached fields follows this one boolean sibling, so
            // clearing the enable flag makes all of them inapplicable at once.
            return ((INode)self.GetSibling("TrkSysASTRO25ChannelIDIdentifierEnable_A8222") as IBoolField).Value;
        }

        #endregion

        [HostNode("Valid", "TrkSysASTRO25ChannelIDBaseFrequencyMHz_A7546")]
        public static bool ConBaseFrequencyValidity(INode self)
        {
            IDecimalField baseFrequency = self as IDecimalField;
            IDecimalField channelSpacing = self.GetSibling("TrkSysASTRO25ChannelIDChannelSpacingkHz_A7660") as IDecimalField;
            //convert the Frequency and ChannelSpacing from MHZ to Hz
            int baseFreq = (int)ASTRO.RadioFeatures.Constraints.Utility.ConstraintUtility.FrequencyConvertBack(baseFrequency.Value, 1, false) * 5;
            int chlSpacing = (int)ASTRO.RadioFeatures.Constraints.Utility.ConstraintUtility.FrequencyConvertBack(channelSpacing.Value, 1, true) * 5;
            // Only values strictly greater than 348000000 use the 1000-or-1250 rule; exactly
            // 348000000 and anything below use the 500-or-1250 rule.
            if (baseFreq > 348000000)
            {
                // Both values must share one step, so a 1000 multiple paired with a 1250 multiple
                // fails. Example: base 851000000 with spacing 6250 passes because both divide by
                // 1250, while base 851000500 with spacing 12500 fails both tests.
                if ((baseFreq % 1000 == 0 && chlSpacing % 1000 == 0) || ((baseFreq % 1250 == 0) && (chlSpacing % 1250 == 0)))
                {
                    return true;
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_ASTRO25FNECHANNELID_BASEFREQ_CHLSPACING_Multiple);
                    return false;
                }
            }
            else
            {
                // Below the threshold a 500 step replaces the 1000 step. For example, base
                // 150000500 with spacing 7500 passes because both divide by 500.
                if ((baseFreq % 500 == 0 && chlSpacing % 500 == 0) || ((baseFreq % 1250 == 0) && (chlSpacing % 1250 == 0)))
                {
                    return true;
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_ASTRO25FNECHANNELID_500_1250_MULTIPLE);
                    return false;
                }
            }
        }

        [HostNode("Valid", "TrkSysASTRO25ChannelIDChannelSpacingkHz_A7660")]
        public static bool ConChannelSpacingValidity(INode self)
        {
            // Uses the same conversion and band threshold as ConBaseFrequencyValidity, but tests
            // only the spacing's own step. A spacing can therefore pass here while the pair still
            // fails the base frequency check.
            IDecimalField baseFrequency = self.GetSibling("TrkSysASTRO25ChannelIDBaseFrequencyMHz_A7546") as IDecimalField;
            IDecimalField channelSpacing = self as IDecimalField;
            //convert the Frequency and ChannelSpacing from MHZ to Hz
            int baseFreq = (int)ASTRO.RadioFeatures.Constraints.Utility.ConstraintUtility.FrequencyConvertBack(baseFrequency.Value, 1, false) * 5;
            int chlSpacing = (int)ASTRO.RadioFeatures.Constraints.Utility.ConstraintUtility.FrequencyConvertBack(channelSpacing.Value, 1, true) * 5;
            if (baseFreq > 348000000)
            {
                // For example, a spacing of 4500 fails here because it is neither a 1000 nor a
                // 1250 multiple, yet it passes at or below the threshold as a 500 multiple.
                if (chlSpacing % 1000 == 0 || chlSpacing % 1250 == 0)
                {
                    return true;
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_ASTRO25FNECHANNELID_CHLSPACING_MULTIPLE);
                    return false;
                }
            }
            else
            {
                if (chlSpacing % 500 == 0 || chlSpacing % 1250 == 0)
                {
                    return true;
                }
                else
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_ASTRO25FNECHANNELID_CHLSPACING_500_1250_MULTIPLE);
                    return false;
                }
            }

        }

        [HostNode("Valid", "TrkSysASTRO25ChannelIDIdentifierEnable_A8222")]
        public static bool ConIdentifierEnableOnFirstRowMustBeEnabled(INode self)
        {
            IRecord iRecord = (IRecord)self.Parent;
            // Record number 0 is the first row. Rows after it may turn the identifier off freely;
            // only a false flag on the first row leads to the error.
            if (iRecord.RecNum == 0)
            {
                //the 1st record identitify enable must be enable
                if (!((IBoolField)self).Value)
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_ASTRO25FNECHANNELID_FIRSTRECORD_MUSTBEENABLE);
                    return false;
                }
            }
            return true;
        }

    }
}
