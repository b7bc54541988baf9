/*
 * Shows a warning when the advanced display language is set to traditional Chinese or Arabic, and
 * clears any such message for every other language. The check always returns true, so the value is
 * never blocked.
 */
using BL.Core.Interface;
using BL.Utility;
using Pritatro.Common.CustomException;
using System;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("LanguageList", ConstraintLevel.Internal)]
    public class LanguageList_Internal
    {
        #region DispMenuAdvancedLanguageSelection_A8386
        [HostNode("PreCheck4SetValue", AttributeTarget.DispMenuAdvancedLanguageSelection_A8386)]
        public static bool conSetOutputMesgForChinese(INode self, String value)
        {
            if (value == ASTRO.RadioFeatures.Consts.DispMenuAdvancedLanguageSelection_A8386_Lov.ID_CHINESETRADITIONAL.Key)
            {
                self.RegisterConcreteMessage(MessageLevel.Warning, CPSErrorCodes.SetTraditionalChinseLanguage);
            }
            else if (value == ASTRO.RadioFeatures.Consts.DispMenuAdvancedLanguageSelection_A8386_Lov.ID_ARABIC.Key)
            {
                self.RegisterConcreteMessage(MessageLevel.Warning, CPSErrorCodes.SetArabicLanguage);
            }
            else
            {
                // Removing the message here stops a warning from an earlier Chinese or Arabic
                // choice from staying after a switch to another language.
                self.UnRegisterConcreteMessage();
            }
            return true;
        }
        #endregion
    }
}
