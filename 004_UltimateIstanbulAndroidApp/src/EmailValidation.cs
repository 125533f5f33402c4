using System.Text.RegularExpressions;

namespace UltimateIstanbul.AndroidApp
{
    public static class EmailValidation
    {
        /// <summary>
        /// True for one '@' with a name before it and a dotted domain after it, with no spaces.
        /// </summary>
        public static bool IsValidEmail(string email)
        {
            return email != null && Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }
    }
}
