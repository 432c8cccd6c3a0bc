namespace BraroVik
{
    /// <summary>
    /// String helpers used across the parser.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Formats the string with the given arguments, as string.Format does.
        /// </summary>
        public static string LFormat(this string Format, params object[] Args)
        {
            // A placeholder whose index is not below Args.Length throws FormatException. A null
            // Format throws ArgumentNullException.
            return string.Format(Format, Args);
        }
    }
}
