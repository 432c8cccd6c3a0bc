namespace BraroVik.Log
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Diagnostics;
    using BraroVik.Log.Parsers;

    /// <summary>
    /// Maps each chat code to an ordered array of log entries that may parse lines with that code.
    /// </summary>
    public class LogEntryCollection
    {
        /// <summary>
        /// Message lookup table for simple lookups against raw message codes.
        /// </summary>
        private Dictionary<byte, LogEntry[]> CodeLookup;

        /// <summary>
        /// Initializes a new instance of the LogEntryCollection class.
        /// </summary>
        public LogEntryCollection()
        {
            CodeLookup = new Dictionary<byte, LogEntry[]>();
        }

        /// <summary>
        /// Runtime assertion that all the message displayed with this code are of the
        /// correct message format for that code.  This involves a bit of a performance
        /// hit at the moment, so I'm conditionalizing it to be none-the-wiser down
        /// the road.
        /// </summary>
        [Conditional("DEBUG")]
        private void AssertCodeMatch(ushort Code, LogEntry[] Entries)
        {
            // Only DEBUG builds compile calls to this method; elsewhere the whole call, arguments
            // included, is removed.
            Array.ForEach(Entries, Entry => System.Diagnostics.Debug.Assert(Entry.Code == Code, "AssertCodeMatch(): LogEntry of code {0:X2} added to table of code {1:X2}.".LFormat(Entry.Code, Code)));
        }

        /// <summary>
        /// Attempts to parse the given line of text into log-event information.
        /// </summary>
        public EntryParseData MatchLine(byte ChatCode, uint ConversationThread, string Text)
        {
            if (!CodeLookup.ContainsKey(ChatCode))
            {
                return null;
            }

            // Entries run lazily in array order, and FirstOrDefault stops at the first non-null
            // result. Later entries never see the line. The result is null when the array is empty
            // or nothing matches.
            return CodeLookup[ChatCode].Select(Entry => Entry.ParseLine(Text, ChatCode, ConversationThread)).Where(o => o != null).FirstOrDefault();
        }

        /// <summary>
        /// Attempts to parse the given line of text into log-event information.
        /// </summary>
        public EntryParseData MatchLine(byte Code, uint ConversationThread, string Text, EntryParseData PreviousData)
        {
            if (!CodeLookup.ContainsKey(Code))
            {
                return null;
            }

            // Same as above, but every entry also receives the previous parse result.
            return CodeLookup[Code].Select(Entry => Entry.ParseLine(Text, PreviousData, Code, ConversationThread)).Where(o => o != null).FirstOrDefault();
        }

        /// <summary>
        /// Sets the collection of entries for a given message code.
        /// </summary>
        /// <param name="Code">The message code referenced by the given log entries.</param>
        /// <param name="Entries">The collection of log entries.</param>
        public void SetCodeEntries(byte Code, LogEntry[] Entries)
        {
            // Replaces any array already stored for the code. The array must not be null, since
            // MatchLine enumerates it.
            CodeLookup[Code] = Entries;
        }

        /// <summary>
        /// Gets the collection of log entries that correspond to a given message code.
        /// </summary>
        /// <param name="Code">The message code to index by.</param>
        /// <returns></returns>
        public LogEntry[] GetEntries(byte Code)
        {
            // An unknown code gives null, not an empty array.
            if (!CodeLookup.ContainsKey(Code))
            {
                return null;
            }
            else
            {
                return CodeLookup[Code];
            }
        }
    }
}
