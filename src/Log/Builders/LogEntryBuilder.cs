/*
 * Gathers the variants of one named log entry and turns them into LogEntry objects. Each
 * EntryManifestation pairs a chat code with an entity type hint and a status, and the builder adds
 * one Parser and one Recorder that every variant shares. Callers set Parser and Recorder, add
 * manifestations, then call ToEntry, which makes one LogEntry per manifestation in the order they
 * were added.
 */
namespace BraroVik.Log.Builders
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BraroVik.Log;
    using BraroVik.Log.Parsers;
    using BraroVik.Recorders;

    internal class LogEntryBuilder
    {
        public enum LineStructure
        {
            Simple,
            Multi,
            Complex
        }

        /// <summary>
        /// Its properties are read-only, but EntryCode is a public field that Code reads back, so
        /// writing the field changes the code that later ToEntry calls use.
        /// </summary>
        public class EntryManifestation
        {
            private AmbiguousEntityType _TypeHint = AmbiguousEntityType.Either;
            private LogEntry.EntryStatus eStatus = LogEntry.EntryStatus.Enabled;
            public byte EntryCode = 0;

            public EntryManifestation(byte CodeVal, AmbiguousEntityType TypeHint, LogEntry.EntryStatus Status)
            {
                EntryCode = CodeVal;
                _TypeHint = TypeHint;
                eStatus = Status;
            }

            public AmbiguousEntityType TypeHint
            {
                get
                {
                    return _TypeHint;
                }
            }

            public LogEntry.EntryStatus Status
            {
                get
                {
                    return eStatus;
                }
            }

            public byte Code
            {
                get
                {
                    return EntryCode;
                }
            }
        }

        private LineStructure eLineStructure = LineStructure.Simple;
        private List<EntryManifestation> Manifestations = null;
        private string StrEntryName = null;
        private ILogEntryRecorder StatRecorder = null;
        public ILogEntryParser Parser = null;

        public LogEntryBuilder(string EntryName)
        {
            Manifestations = new List<EntryManifestation>();
            StrEntryName = EntryName;
        }

        public ILogEntryRecorder Recorder
        {
            get
            {
                return StatRecorder;
            }

            set
            {
                StatRecorder = value;
            }
        }

        public LineStructure Structure
        {
            get
            {
                return eLineStructure;
            }

            set
            {
                eLineStructure = value;
            }
        }

        public void AddManifestation(EntryManifestation Manifestation)
        {
            Manifestations.Add(Manifestation);
        }

        public string EntryName
        {
            get
            {
                return StrEntryName;
            }
        }

        public int NumManifestations
        {
            get
            {
                return Manifestations.Count;
            }
        }

        /// <summary>
        /// Parser and StatRecorder are read when this runs, so set them first; assigning them
        /// afterwards does not reach entries already made. With no manifestations the result is an
        /// empty array. Manifestations with codes 0x24 and 0x28 give two entries that share the
        /// name, parser and recorder.
        /// </summary>
        public LogEntry[] ToEntry()
        {
            return Array.ConvertAll(Manifestations.ToArray(), Manifestation => new LogEntry(Manifestation.Code, EntryName, Manifestation.Status, Manifestation.TypeHint, Parser, StatRecorder));
        }
    }
}
