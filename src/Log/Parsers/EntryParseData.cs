namespace BraroVik.Log.Parsers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Diagnostics.CodeAnalysis;
    using BraroVik.Recorders;

    /// <summary>
    /// Contains all relevant information parsed from a given line of input, so subsequent
    /// parsers don't have to attempt to parse the line again ... and the line can be
    /// identified by its chat code, should subsequent parsers wish to use more information.
    /// </summary>
    public class EntryParseData : ILogEntryParser
    {
        /// <summary>
        /// Describes the various states the parse route can take on - pending or done.
        /// </summary>
        public enum ParseStatus
        {
            /// <summary>
            /// The parser instance is still waiting for a required secondary line for disambiguation.
            /// </summary>
            Pending,

            /// <summary>
            /// The parser instance can now be sent the parameters as they are recieved.
            /// </summary>
            Complete
        }

        private List<string> ParamOrder;

        /// <summary>
        /// Mapping of parameter names to values, as given in the original line.
        /// </summary>
        private Dictionary<string, string> ParamLookup;

        /// <summary>
        /// Current status of the parse.
        /// </summary>
        private ParseStatus eStatus;

        /// <summary>
        /// Reference to the builder to use.
        /// 
        /// The builder passes the line on for evaluation to the parser;
        /// the parser returns the collection back with its values.
        /// </summary>
        private ILogEntryParser Parser;

        /// <summary>
        /// Relevant "stage" of the parse.  Cleared towards zero at the terminal
        /// of a successful parse.
        /// </summary>
        private ushort ParseStage;

        private bool Commited;

        private ILogEntryRecorder StatRecorder;
        private uint _ConversationThread;

        private AmbiguousEntityType _TypeHint = AmbiguousEntityType.Either;

        private byte _ChatCode;

        /// <summary>
        /// Initializes a new instance of the BraroVik.Log.Parsers.EntryParseData class.
        /// </summary>
        public EntryParseData(ILogEntryParser Parser, string[] ParamNames, ushort Stage, byte ChatCode, uint ConversationThread)
        {
            // Names compare case-insensitively under the current culture, so "Target" and "target"
            // are one parameter.
            ParamLookup = new Dictionary<string, string>(StringComparer.Create(System.Globalization.CultureInfo.CurrentCulture, true));
            _ChatCode = ChatCode;
            _ConversationThread = ConversationThread;

            // Duplicate names keep one lookup slot, but ParamOrder below keeps every copy, so
            // Commit emits a value per copy. For example, names {"a", "A", "b"} give two keys and
            // three committed values, and the first two values are equal.
            foreach (string ParamName in ParamNames)
            {
                if (!ParamLookup.ContainsKey(ParamName))
                {
                    ParamLookup.Add(ParamName, null);
                }
            }

            ParamOrder = new List<string>(ParamNames);

            this.Parser = Parser;
            ParseStage = Stage;
            eStatus = ParseStatus.Pending;

            _TypeHint = AmbiguousEntityType.Either;
        }

        public AmbiguousEntityType TypeHint { set { _TypeHint = value; } }

        public ILogEntryParser EntryParser
        {
            get { return Parser; }
        }

        /// <summary>
        /// Gets the current stage of the parse.
        /// </summary>
        public ushort Stage
        {
            get { return ParseStage; }
            set { ParseStage = value; }
        }

        /// <summary>
        /// Gets the current status of the parser.
        /// </summary>
        public ParseStatus Status
        {
            get { return eStatus; }
            set { eStatus = value; }
        }

        /// <summary>
        /// Shortcut to set the value of a parameter in the parameter collection
        /// with less syntax.
        /// </summary>
        /// <param name="Param">Parameter name.</param>
        /// <param name="Value">Value to set the parameter to.</param>
        public void SetParamValue(string Param, string Value)
        {
            // The indexer adds a name not yet registered. Such a name is absent from ParamOrder
            // and never reaches Commit.
            ParamLookup[Param] = Value;
        }

        /// <summary>
        /// True as soon as the name is registered, even while its value is still null.
        /// </summary>
        public bool IsParamValueSet(string ParamName)
        {
            return this.ParamLookup.ContainsKey(ParamName);
        }

        /// <summary>
        /// Only names new to the lookup are appended to ParamOrder, after the existing ones, so
        /// committed values keep the earlier order.
        /// </summary>
        public void RealizeParameterNames(string[] Parameters)
        {
            foreach (string Param in Parameters)
            {
                if (!ParamLookup.ContainsKey(Param))
                {
                    ParamLookup.Add(Param, null);
                    this.ParamOrder.Add(Param);
                }
            }
        }

        public ILogEntryRecorder Recorder { get { return StatRecorder; } set { StatRecorder = value; } }

        /// <summary>
        /// Records at most once. Without a recorder it returns without marking itself committed, so
        /// a later call after Recorder is set still records.
        /// </summary>
        public void Commit(ParseInstance Parse)
        {
            if (this.Commited)
                return;

            if (this.StatRecorder == null)
                return;

            // Values follow ParamOrder, and parameters never set are passed as null.
            var Values = new List<string>(this.ParamOrder.Count);
            foreach (string PName in this.ParamOrder)
            {
                Values.Add(this.ParamLookup[PName]);
            }

            string[] ParamValues = Values.ToArray();
            EntityInfo[] Entities = this.StatRecorder.ResolveEntities(Parse, ParamValues, this._TypeHint);
            this.StatRecorder.RecordEntry(Parse, ParamValues, Entities, this._ConversationThread);
            this.Commited = true;
        }

        /// <summary>
        /// Throws KeyNotFoundException for a name that was never registered.
        /// </summary>
        public string GetParamValue(string Param)
        {
            return ParamLookup[Param];
        }

        /// <summary>
        /// A handy bit of duck-typing handed to us direct by C# - the basic
        /// builder interface.  Defers messages to the real recipient.
        /// </summary>
        /// <param name="Text"></param>
        /// <returns></returns>
        public EntryParseData ParseLine(string Text, byte ChatCode, uint ConversationThread)
        {
            // Only lines with the same conversation thread and chat code as this entry can
            // continue it. Anything else returns null, so the caller goes on to the other pending
            // entries.
            if (ConversationThread != this._ConversationThread)
            {
                return null;
            }

            if (ChatCode != this._ChatCode)
            {
                return null;
            }

            // Passes itself as the previous data. SimpleLogEntryParser picks the line to apply
            // from its Stage.
            return Parser.ParseLine(Text, this, ChatCode, ConversationThread);
        }

        public EntryParseData ParseLine(string Text, EntryParseData PreviousData, byte ChatCode, uint ConversationThread)
        {
            return Parser.ParseLine(Text, PreviousData, ChatCode, ConversationThread);
        }
    }
}
