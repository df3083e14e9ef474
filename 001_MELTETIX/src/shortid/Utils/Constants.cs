/*
 * Limits: automatic lengths run from 8 to 14, and character sets need at least 50.
 */
namespace shortid.Utils
{
    internal static class Constants
    {
        public const int MinimumAutoLength = 8;
        public const int MaximumAutoLength = 14;
        public const int MinimumCharacterSetLength = 50;
    }
}
