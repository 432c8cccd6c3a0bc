/*
 * Stores a set of strings as a character tree of nested dictionaries rooted at FirstLetterLookup.
 * A '\0' key with a null value at the end of a string's path marks that whole string as added.
 * AddString builds paths, DoesStringExist walks them, and RemoveString drops only the end marker.
 */
using System.Collections.Generic;

namespace BraroVik.Utility
{
    class StringDatabase
    {
        private class LookupEntry
        {
            public Dictionary<char, LookupEntry> NextLookups = new Dictionary<char, LookupEntry>();
        }

        private Dictionary<char, LookupEntry> FirstLetterLookup = new Dictionary<char, LookupEntry>();
        public bool DoesStringExist(string s)
        {
            LookupEntry le = null;
            var current = FirstLetterLookup;
            for (int i = 0; i < s.Length; ++i)
            {
                char c = s[i];
                if (!current.TryGetValue(c, out le))
                    return false;
                current = le.NextLookups;
            }

            // A prefix of a stored string walks through but lacks the marker, so after adding
            // "cat", "ca" returns false.
            return current.ContainsKey('\0');
        }

        public void AddString(string s)
        {
            LookupEntry le = null;
            var current = FirstLetterLookup;
            for (int i = 0; i < s.Length; ++i)
            {
                char c = s[i];
                // Existing nodes are reused, so "cat" and "car" share the nodes for "c" and "a".
                if(!current.TryGetValue(c, out le))
                    current.Add(c, le = new LookupEntry());
                current = le.NextLookups;
            }

            if(!current.ContainsKey('\0'))
                current.Add('\0', null);
        }

        public void RemoveString(string s)
        {
            LookupEntry le = null;
            var current = FirstLetterLookup;
            for (int i = 0; i < s.Length; ++i)
            {
                char c = s[i];
                if (!current.TryGetValue(c, out le))
                    return;
                current = le.NextLookups;
            }

            // Nodes stay in place, so after removing "cat", "cats" still exists.
            if (current.ContainsKey('\0'))
                current.Remove('\0');
        }
    }
}
