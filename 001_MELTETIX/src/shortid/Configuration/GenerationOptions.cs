/*
 * These are immutable settings read by ShortId.Generate: whether digits and the two special
 * characters join the letters, and how many characters to produce.
 */
using System;
using shortid.Utils;

namespace shortid.Configuration
{
    /// <summary>
    /// 아이디에 쓸 문자 종류와 길이
    /// </summary>
    public class GenerationOptions
    {
        public bool UseNumbers { get; }
        public bool UseSpecialCharacters { get; }
        public int Length { get; }

        /// <param name="length">아이디 길이. MinimumAutoLength 보다 짧을 수 없다.</param>
        public GenerationOptions(bool useNumbers, bool useSpecialCharacters, int length)
        {
            // The length is checked before any property is set, so a constructed object always
            // holds an allowed length.
            if (length < Constants.MinimumAutoLength)
            {
                throw new ArgumentException(string.Format("The specified length of {0} is less than the lower limit of {1}.", length, Constants.MinimumAutoLength), nameof(length));
            }
            UseNumbers = useNumbers;
            UseSpecialCharacters = useSpecialCharacters;
            Length = length;
        }
    }
}
