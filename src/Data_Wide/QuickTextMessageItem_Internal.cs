/*
 * Validates quick text message list entries at data-model level, requiring each message to be
 * non-empty.
 */
using BL.Core.Interface;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.Data_Wide
{
    [BL.Core.Interface.ConstraintSettingClass("QuickTextMessageItem", ConstraintLevel.Datamodel)]
    public static class QuickTextMessageItem_Internal
    {
        [HostNode("Valid", "DataWideQuickTextMessageListQuickTextMessage_A8810")]
        public static bool ConIsTextLengthValid(INode self)
        {
            IStrField _strField = self as IStrField;

            // check string is null or empty
            if (string.IsNullOrEmpty(_strField.Value))
            {
                self.SendInvalidError(CPSErrorCodes.InvalidQuickTextMessage);
                return false;
            }

            return true;
        }
    }
}
