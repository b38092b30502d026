using System.Text.RegularExpressions;

namespace Aldalix
{
    public static class EmailUtility
    {
        /// <summary>
        /// One @ between a local part and a dotted domain, without spaces.
        /// </summary>
        public static bool IsEmailValid(string email)
        {
            return Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }
    }
}
