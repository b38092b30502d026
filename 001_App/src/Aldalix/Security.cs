/*
 * Builds a string of the given length from 62 letters and digits, each drawn uniformly by the
 * cryptographic random generator. A length of 0 gives an empty string.
 */
using System.Linq;
using System.Security.Cryptography;

namespace Aldalix
{
    public static class Security
    {
        private const string AlphaNumeric = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

        public static string GenerateRandomAlphaNumericStr(int length) =>
            new string(Enumerable.Range(0, length).Select(_ => AlphaNumeric[RandomNumberGenerator.GetInt32(AlphaNumeric.Length)]).ToArray());
    }
}
