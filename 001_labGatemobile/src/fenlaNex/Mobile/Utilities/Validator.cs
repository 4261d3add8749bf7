using System.Text.RegularExpressions;

namespace fenlaNex.Mobile.Utilities
{
    public static class Validator
    {
        public static bool IsValidEmail(string email) 
		{
			// Domain parts of any length from two letters on (a@lab.info is valid, not only 2-3 letters).
			if (Regex.Match(email, @"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$").Success)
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
