/*
 * Builds options.Length characters from an alphabet of 52 letters, plus 10 digits and 2 specials
 * by option, so the alphabet has 52, 54, 62 or 64 symbols.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using shortid.Configuration;

namespace shortid
{
    /// <summary>
    /// 짧은 임의 아이디. 영문 대소문자에 옵션에 따라 숫자와 특수문자(_ -)를 더한 문자 집합에서 뽑는다.
    /// </summary>
    public static class ShortId
    {
        private const string LETTERS = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private const string NUMBERS = "0123456789";
        private const string SPECIALS = "_-";

        private static readonly RandomNumberGenerator _random = RandomNumberGenerator.Create();
        private static readonly object _lock = new object();

        public static string Generate(GenerationOptions options)
        {
            if (options == null)
            {
                throw new ArgumentNullException(nameof(options));
            }

            string characters = LETTERS + (options.UseNumbers ? NUMBERS : string.Empty) + (options.UseSpecialCharacters ? SPECIALS : string.Empty);
            StringBuilder id = new StringBuilder(options.Length);
            byte[] buffer = new byte[4];
            for (int index = 0; index < options.Length; index++)
            {
                // All callers share one static generator; the lock keeps concurrent GetBytes calls
                // apart.
                lock (_lock)
                {
                    _random.GetBytes(buffer);
                }
                // Four random bytes form a uint, and its remainder by the alphabet size picks the
                // character. For example, 1000 with 64 symbols selects index 40.
                id.Append(characters[(int)(BitConverter.ToUInt32(buffer, 0) % (uint)characters.Length)]);
            }
            return id.ToString();
        }
    }
}
