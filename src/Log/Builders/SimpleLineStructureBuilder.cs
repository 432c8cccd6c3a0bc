namespace BraroVik.Log.Builders
{
    using System;
    using System.Collections.Generic;
    using BraroVik.Log.Parsers;

    /// <summary>
    /// Collects the lines of a Simple or Multi line structure (one expression and its
    /// parameters a line) and builds the parser of the entry from them.
    /// </summary>
    internal class SimpleLineStructureBuilder
    {
        private LogEntryBuilder.LineStructure _Structure;
        private List<SingleLineParser> _Lines;
        private SingleLineParser.LineType _LineType;
        private string _Expression;
        private List<string> _Parameters;

        public SimpleLineStructureBuilder(LogEntryBuilder.LineStructure Structure)
        {
            _Structure = Structure;
            _Lines = new List<SingleLineParser>();
        }

        public string Expression
        {
            set { _Expression = value; }
        }

        /// <summary>
        /// Call this before AddParameter and EndLine of each line, since it creates the parameter
        /// list and clears any expression set earlier. Set Expression after this call.
        /// </summary>
        public void StartLine(SingleLineParser.LineType LineType)
        {
            _LineType = LineType;
            _Expression = null;
            _Parameters = new List<string>();
        }

        public void AddParameter(string ParamName)
        {
            _Parameters.Add(ParamName);
        }

        /// <summary>
        /// Each call appends a line, so calling it twice adds the same line again.
        /// </summary>
        public void EndLine()
        {
            _Lines.Add(new SingleLineParser(_LineType, _Expression, _Parameters.ToArray()));
        }

        /// <summary>
        /// The new parser sets itself as Parent of every line. With no lines ended, its ParseLine
        /// fails on Lines[0].
        /// </summary>
        public ILogEntryParser ToParser()
        {
            return new SimpleLogEntryParser(_Lines.ToArray());
        }
    }
}
