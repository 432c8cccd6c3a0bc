/*
 * Shared regex: one capital then 3 to 16 lowercase letters.
 */
namespace BraroVik
{
    internal class StandardRegex
    {
        public const string PlayerName = @"[A-Z][a-z]{3,16}";
    }
}
