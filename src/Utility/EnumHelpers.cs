/*
 * Generic enum helpers: CanParse matches a string against member names ignoring case, and
 * AssertParse converts it, letting Enum.Parse throw on failure.
 */
using System;

namespace BraroVik.Utility
{
    static class Enum<T>
    {
        public static bool CanParse(string s)
        {
            foreach (string mem in Enum.GetNames(typeof(T)))
            {
                if (mem.Equals(s, StringComparison.CurrentCultureIgnoreCase))
                    return true;
            }

            return false;
        }

        public static T AssertParse(string TextValue)
        {
            return (T)Enum.Parse(typeof(T), TextValue, true);
        }
    }
}
