/*
 * Pairs one kind of log entry, identified by a byte code and a name, with the parser that reads
 * its text and the recorder that stores it. It is itself a parser. A first-line parse delegates to
 * the wrapped parser and then stamps the result with this entry's recorder and type hint, so later
 * stages know how the data should be recorded. The code, name, status, hint, parser and recorder
 * are set once in the constructor and have no setters.
 */
using System;

using BraroVik.Log.Parsers;
using BraroVik.Recorders;

namespace BraroVik.Log
{
    public class LogEntry : ILogEntryParser
    {
        public enum EntryStatus
        {
            Enabled,
            Disabled
        }

        private ILogEntryRecorder StatRecorder;
        private ILogEntryParser Parser;
        private AmbiguousEntityType _TypeHint;
        private byte EntryCode;
        private EntryStatus eStatus;
        private string EntryName;

        public LogEntry(byte Code, string EntryName, EntryStatus Status, AmbiguousEntityType TypeHint, ILogEntryParser Parser, ILogEntryRecorder Recorder)
        {
            this.StatRecorder = Recorder;
            this.Parser = Parser;
            EntryCode = Code;
            this.EntryName = EntryName;
            this.eStatus = Status;
            _TypeHint = TypeHint;
        }

        public ILogEntryRecorder Recorder
        {
            get
            {
                return this.StatRecorder;
            }
        }

        public byte Code
        {
            get
            {
                return this.EntryCode;
            }
        }

        public string Name
        {
            get
            {
                return this.EntryName;
            }
        }

        public EntryStatus Status
        {
            get
            {
                return this.eStatus;
            }
        }

        public EntryParseData ParseLine(string Text, byte ChatCode, UInt32 ConversationThread)
        {
            // A null result means the wrapped parser did not produce data, and it is returned
            // without stamping.
            EntryParseData Result = Parser.ParseLine(Text, ChatCode, ConversationThread);

            if (Result != null)
            {
                Result.Recorder = this.Recorder;
                Result.TypeHint = this._TypeHint;
            }

            return Result;
        }

        /// <summary>
        /// Passes straight through, so unlike the overload above it sets neither Recorder nor
        /// TypeHint on the result.
        /// </summary>
        public EntryParseData ParseLine(string Text, EntryParseData PreviousData, byte ChatCode, UInt32 ConversationThread)
        {
            return Parser.ParseLine(Text, PreviousData, ChatCode, ConversationThread);
        }
    }
}
