/*
 * Tests e-mail and phone strings against fixed patterns, returning true only when the whole input
 * matches.
 */
using System.Text.RegularExpressions;

namespace fenlaNex.Mobile.Utilities
{
    public static class Validator
    {
        public static bool IsValidEmail(string email) 
		{
			// Each dotted suffix needs two or three word characters, so ".info" fails.
			if (Regex.Match(email, @"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,3})+)$").Success)
				return true;
			else
				return false;
        }

		public static bool IsValidPhoneNumber(string phone)
		{
			if (Regex.Match(phone, @"^[+]*[(]{0,1}[0-9]{1,4}[)]{0,1}[-\s\./0-9]*$").Success)
				return true;
			else
				return false;
		}
    }
}
