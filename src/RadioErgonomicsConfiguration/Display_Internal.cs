/*
 * Holds static constraint rules that the attributes attach to named nodes. Each rule reads one or
 * two sibling fields through GetSibling, then returns a boolean. Applicable rules only say whether
 * the host node applies, based on a sibling's value. Valid rules check a value and, when they
 * return false, also report an error code on the node through SendInvalidError.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using System.Threading.Tasks;
using Pritatro.Common.CustomException;using BL.Core.Interface;using ASTRO.RadioFeatures.Consts;
namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass(ConstrntClassContext.Display, ConstraintLevel.Internal)]
    public static class Display_Internal
    {
        [HostNode(ConstraintTypes.Applicable, "AdvancedAutoLight")]
        public static bool ConDisplayMenuTimerIsnotInfinite(INode self)
        {
            IIntegerField advancedDisplayLightTimeSecA7875 = self.GetSibling(nameof(AdvancedDisplayLightTimeSec_A7875)) as IIntegerField;
            // The host applies only while the sibling integer is nonzero, so a value of 0 returns
            // false and any other value returns true.
            return advancedDisplayLightTimeSecA7875.Value != 0;
        }

        [HostNode(ConstraintTypes.Applicable, nameof(RadioErgDispAdvanceStatusAutoExit_42158))]
        public static bool conFeatureInactivityTimeoutIsInfinite(INode self)
        {
            IIntegerField dispMenuAdvancedFeatureInactivityTimeoutSecA20011 = self.GetSibling(nameof(DispMenuAdvancedFeatureInactivityTimeoutSec_A20011)) as IIntegerField;
            // This is the opposite test on a different sibling: the host applies only when that
            // timeout field is exactly 0.
            return (dispMenuAdvancedFeatureInactivityTimeoutSecA20011.Value == 0);
        }

        [HostNode(ConstraintTypes.Valid, nameof(DispMenuGeneralFastScrollRatems_A8014))]
        [HostNode(ConstraintTypes.Valid, nameof(DispMenuGeneralSlowScrollRatems_A9161))]
        public static bool ConSetUpperLimitAsSlowScrollRate(INode self)
        {
            var dispMenuGeneralFastScrollRatems = self.GetSibling(nameof(ASTRO.RadioFeatures.Consts.DispMenuGeneralFastScrollRatems_A8014)) as IIntegerField;
            var dispMenuGeneralSlowScrollRatems = self.GetSibling(nameof(ASTRO.RadioFeatures.Consts.DispMenuGeneralSlowScrollRatems_A9161)) as IIntegerField;
            // Both sibling fields are read whichever of the two hosts is being validated, so
            // editing either value runs the same comparison. Equal values pass: fast 200 with slow
            // 200 is valid, while fast 300 with slow 200 fails and raises the out-of-range error.
            bool ret = (dispMenuGeneralSlowScrollRatems.Value >= dispMenuGeneralFastScrollRatems.Value);
            if (false == ret)
            {
                self.SendInvalidError(Pritatro.Common.CustomException.CPSErrorCodes.CPSERR_IntegerFieldOutOfRange);
            }
            return ret;
        }

        [HostNode(ConstraintTypes.Applicable, nameof(DispMenuTestModePassword_A4973))]
        public static bool ConTstModPasswdEnable(INode self)
        {
            IBoolField dispMenuTestModePswdA4971 = self.GetSibling(nameof(DispMenuTestModeTestModePasswordEnabled_A4971)) as IBoolField;
            // The host applies exactly when the sibling enable flag is true.
            return dispMenuTestModePswdA4971.Value;
        }

        [HostNode(ConstraintTypes.Valid_Record, nameof(RadProfBacklightColorControlDefaultBacklightColor_A7811))]
        public static bool ConCheckDefaultColorisValidity(INode self, IRecord record)
        {
            bool ret = true;
            // Only record numbers 0 through 4 are accepted. A record number of 5 or any negative
            // number reports CPSERR_Invalid and returns false.
            if (record.RecNum >= 0 && record.RecNum < 5)
            {
                ret = true;
            }
            else
            {
                self.SendInvalidError(CPSErrorCodes.CPSERR_Invalid);
                ret = false;
            }
            return ret;

        }

        [HostNode(ConstraintTypes.Valid, nameof(DispMenuAdvancedFeatureInactivityTimeoutSec_A20011))]
        public static bool conIsValueInRange3to120(INode self)
        {
            var field = self as IIntegerField;
            // Zero is accepted as well as the range 3 to 120. For example, 0, 3 and 120 pass,
            // while 2 or 121 fail and report the inactivity-timeout error.
            bool ret = (field.Value >= 3 && field.Value <= 120) || (field.Value == 0);
            if (false == ret) self.SendInvalidError(CPSErrorCodes.CPSERR_InactivityTimeoutOutOfRange);
            return ret;
        }

        [HostNode(ConstraintTypes.Valid_ItemValue, nameof(RadErgoWideDispMenu_A21430))]
        public static bool ConFeatureInactivityAlertToneSelection(INode self, string value)
        {
            bool ret = true;
            IIntegerField fld = self.GetSibling(nameof(DispMenuAdvancedFeatureInactivityTimeoutSec_A20011)) as IIntegerField;
            // Only these three list keys depend on the timeout sibling, and any other candidate
            // value returns true without checking it. Choosing one of these keys while the timeout
            // is 0 is rejected.
            if (value == RadErgoWideDispMenu_A21430_Lov.ID_EXITONLY.Key ||
                value == RadErgoWideDispMenu_A21430_Lov.ID_DISABLED.Key ||
                value == RadErgoWideDispMenu_A21430_Lov.ID_INACTIVITYEXIT.Key)
            {
                if (fld.Value == 0)
                {
                    ret = false;
                    self.SendInvalidError(CPSErrorCodes.CPSERR_FieldValueNotInRange);
                }
            }

            return ret;
        }

        [HostNode(ConstraintTypes.Applicable, nameof(PrefixIDTextSize_A22465))]
        public static bool ConIdDispIsEnabled(INode self)
        {
            // The host applies for every selected key of the sibling list except its disabled key.
            return ((self.GetSibling(nameof(DispMenuIDDisplayPTTIDDisplay_A8221)) as IListField).Value != DispMenuIDDisplayPTTIDDisplay_A8221_Lov.ID_DISABLED.Key);
        }
    }
}
