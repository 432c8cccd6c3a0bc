/*
 * Reports whether a string parses as a ushort, int or bool and discards the parsed value; TryParse
 * returns false on null, malformed or out-of-range text.
 */
namespace BraroVik.Utility
{
    internal static class Numeric
    {
        public static bool CanParseUShort(string TextValue)
        {
            ushort UShortValue;
            return ushort.TryParse(TextValue, out UShortValue);
        }

        public static bool CanParseInt(string TextValue)
        {
            int IntValue;
            return int.TryParse(TextValue, out IntValue);
        }

        public static bool CanParseBool(string TextValue)
        {
            bool BoolValue;
            return bool.TryParse(TextValue, out BoolValue);
        }
    }
}
