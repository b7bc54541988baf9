// Stand-in for the maker's radio helper (ASTRO.RadioFeatures.Utility): the keypad type of the radio, as the menu rules ask it.
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Utility
{
    public static partial class UtilityMack
    {
        public const string KeypadType = "RadWideLabtoolKeypadType_A8372";

        /// <summary>True when the radio's ExtendedFields record gives a keypad of menu keys only; a missing record is not.</summary>
        public static bool IsRadWide_LabtoolKeyPadType_Value_MenuKeys(IRecord extendedFields)
        {
            return (extendedFields?.GetField(KeypadType) as IListField)?.Value == RadWideLabtoolKeypadType_A8372_Lov.ID_MENUKEYS.Key;
        }
    }
}
