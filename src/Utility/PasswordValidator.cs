/*
 * Checks modem, WEP and WPA password strings, each against an anchored regular expression that
 * fixes its length and allowed characters.
 */
using System.Text.RegularExpressions;

namespace ASTRO.RadioFeatures.Constraints.Utility
{
    static class PasswordValidator
    {  
        public static bool ModemPasswordIsValid(string password)
        {
            return Regex.IsMatch(password, @"^[0-9a-zA-Z\.-]{4,32}$");
        }

        public static bool WEPPasswordIsValid(string password)
        {                
            // Only exactly 5 or 13 printable characters pass; for example, a 10-character password
            // matches neither pattern.
            return Regex.IsMatch(password, @"^[\x20-\x7F]{5}$") || Regex.IsMatch(password, @"^[\x20-\x7F]{13}$");
        }

        public static bool WPAPasswordIsValid(string password)
        {
            return Regex.IsMatch(password, @"^[\x20-\x7F]{8,63}$");
        }        
    }
}
