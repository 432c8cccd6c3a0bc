namespace BraroVik
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using DvsChatmon;
    using Log;
    using Log.Parsers;
    using Recorders;
    using Serialization;
    using Settings;

    public class ParseInstance : IDisposable
    {
        public delegate void ReparseLineDelegate(string FullHeader, DateTime Time, Byte ChatCode, string Text, UInt32 LineNumber, UInt32 ConversationThread);

        private DataStore _Database;
        private LocalSettings _ParseSettings = null;
        private EventCallbacks _Callbacks = null;
        /// <summary>
        /// This is static, so one table of pending entries, keyed by chat code, is shared by every
        /// ParseInstance.
        /// </summary>
        private static Dictionary<byte, List<EntryParseData>> _PendingEntries;
        private LogEntryCollection _LogEntryParsers = null;

        public DataStore Database
        {
            get
            {
                return _Database;
            }

            set
            {
                _Database = value;
            }
        }

        public LocalSettings Settings
        {
            get
            {
                return _ParseSettings;
            }
        }

        public EventCallbacks Events
        {
            get
            {
                return _Callbacks;
            }
        }

        public LogEntryCollection LogEntryParsers
        {
            get
            {
                return _LogEntryParsers;
            }
        }

        public ParseInstance(LocalSettings ParseSettings, LogEntryCollection LogEntryParsers)
        {
            _ParseSettings = ParseSettings;
            Initialize(LogEntryParsers);
        }

        public void Dispose()
        {
            _Database.Dispose();
        }

        public void Initialize(LogEntryCollection LogEntryParsers)
        {
            _Callbacks = new EventCallbacks();
            _Database = new DataStore(ParserApp.StatManager, this);
            // Because _PendingEntries is static, this also drops pending entries held for any
            // other instance.
            _PendingEntries = new Dictionary<byte, List<EntryParseData>>();
            _LogEntryParsers = LogEntryParsers;
        }

        /// <summary>
        /// The master callback function to receive parsed lines and to start it through the pipeline.
        /// </summary>
        public void LineDetected(ChatLineInfo Line)
        {
            ProcessLine(Line.HeaderString, Line.Time, Line.ChatCode, Line.Text, Line.LineNumber, Line.ConversationThread);
        }

        private void ProcessLine(string FullHeader, DateTime Time, Byte ChatCode, string Text, UInt32 LineNumber, uint ConversationThread)
        {
            // Raw recording runs before the exclusion check, so excluded chat codes are still
            // stored in the raw log.
            if ((_ParseSettings.ParseFlags & ParseType.RawChat) != 0x00)
            {
                _Database.RawChatAddLine(FullHeader, Time, ChatCode, Text, LineNumber, ConversationThread);
            }

            // Note: For normal parse, some messages are going to be readily ripped out, such as local echo, no further processing is needed for it.
            List<byte> ExcludedChatCodes = new List<byte> { 0x01, 0x04, 0x05, 0x07, 0x09, 0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F };
            // Excluded lines never reach new-entry matching and cannot continue a pending entry.
            if (ExcludedChatCodes.Contains(ChatCode))
            {
                // No point in checking this line.
                return;
            }

            try
            {
                // Pending entries get the line first, so a continuation line is not taken as the
                // start of a new entry. New matching runs only if no pending entry claims it.
                EntryParseData MatchedParser = HandlePendingMessage(ChatCode, ConversationThread, Text);
                if (MatchedParser == null)
                {
                    MatchedParser = HandleNewMessage(ChatCode, ConversationThread, Text);
                }

                // Pending results wait in _PendingEntries for their next line; only complete ones
                // are recorded here.
                if (MatchedParser != null && MatchedParser.Status == EntryParseData.ParseStatus.Complete)
                {
                    // Dispatch this object.
                    MatchedParser.Commit(this);
                }
            }
            catch (Exception Ex)
            {
                // Any failure drops just this line and is written only to the debugger log, so
                // processing of later lines goes on.
                Debugger.Log(1, "LINE", Ex.Message + "\n");
            }
        }

        private EntryParseData HandlePendingMessage(Byte ChatCode, UInt32 ConversationThread, string Text)
        {
            // Pass 1. Check for the current chat code in the pending dictionary.
            if (!_PendingEntries.ContainsKey(ChatCode))
            {
                return null;
            }

            // Check each parsed method, their parsers should know best where they are supposed to be.
            var PendingEntryList = _PendingEntries[ChatCode];
            if (PendingEntryList.Count == 0)
            {
                return null;
            }

            // The first entry that accepts the line wins, and later pending entries for this code
            // never see it.
            foreach (EntryParseData CheckData in PendingEntryList)
            {
                var Parser = CheckData.ParseLine(Text, ChatCode, ConversationThread);
                if (Parser != null)
                {
                    // Removing inside the foreach works only because the method returns right
                    // after, before the enumerator moves on. Entries still pending stay in the
                    // list for their next line.
                    if (Parser.Status == EntryParseData.ParseStatus.Complete)
                    {
                        // Can manifest as many time as the input lines are repeated until something else interjects.
                        PendingEntryList.Remove(Parser);
                    }

                    return Parser;
                }
            }

            return null;
        }

        private EntryParseData HandleNewMessage(Byte ChatCode, UInt32 ConversationThread, string Text)
        {
            // Pass 2. Search the parser for a new match.
            EntryParseData Parser = _LogEntryParsers.MatchLine(ChatCode, ConversationThread, Text);
            if (Parser == null)
            {
                return null;
            }

            // Only pending results are queued; a result that is already complete goes straight
            // back for commit.
            if (Parser.Status == EntryParseData.ParseStatus.Pending)
            {
                // If a success but pending status came back, register such.
                if (!_PendingEntries.ContainsKey(ChatCode))
                {
                    _PendingEntries.Add(ChatCode, new List<EntryParseData>());
                }

                _PendingEntries[ChatCode].Add(Parser);
            }

            return Parser;
        }

        public void ClearData()
        {
            Trace.WriteLine("Clearing all parse data.");
            _Database.Clear(DataStore.DataType.Everything);
        }

        public void LoadParse(string FileName, bool Reparse)
        {
            if (Reparse)
            {
                // Everything except the raw chat log is cleared, because that log is the input
                // replayed below.
                DataStore.DataType Cleared = DataStore.DataType.Everything;
                Cleared &= ~DataStore.DataType.RawChatLog;
                _Database.Clear(Cleared);

                // Remove the chat recording setting, then reparse the text.
                ParseType OriginalFlags = _ParseSettings.ParseFlags;
                _ParseSettings.ParseFlags &= ~ParseType.RawChat; // Do not try to duplicate.
                // RawChat is off during the scan so that ProcessLine does not add each replayed
                // line to the raw log it is reading from. The caller's flags are restored
                // afterwards.
                Database.RawChatScanLines(new ReparseLineDelegate(Database_OnReparseLine));
                _ParseSettings.ParseFlags = OriginalFlags;
            }
        }

        private void Database_OnReparseLine(string FullHeader, DateTime Time, byte ChatCode, string Text, UInt32 LineNumber, UInt32 ConversationThread)
        {
            ProcessLine(FullHeader, Time, ChatCode, Text, LineNumber, ConversationThread);
        }

        public void UpgradeParse(string LegacyFileName)
        {
            // Remove the chat recordings, they are read out from the file itself.
            DataStore.DataType Cleared = DataStore.DataType.Everything;
            Cleared &= ~DataStore.DataType.RawChatLog;
            _Database.Clear(Cleared);
            Database.RawChatScanLines(new ReparseLineDelegate(Database_OnReparseLine));
        }
    }
}
