/*
 * Parses one chat line with a single compiled regex, copying capture group i+1 into the parameter
 * named Parameters[i]. The first ParseLine overload starts a new EntryParseData at stage 1. The
 * second overload adds its values to data from an earlier line and raises its Stage by one, so
 * several of these can be chained across consecutive lines. A line that does not match returns
 * null and leaves any earlier data untouched.
 */
using System;
using System.Text.RegularExpressions;

namespace BraroVik.Log.Parsers
{
    public class SingleLineParser : ILogEntryParser
    {
        public enum LineType { Required = 1, Optional = 0 }

        private LineType Type;
        private ILogEntryParser ParentParser;

        private Regex Expression;
        private string[] Parameters;

        public SingleLineParser(LineType Type, string Expression, string[] Parameters)
        {
            ParentParser = null;
            this.Parameters = Parameters;
            this.Type = Type;
            // The pattern is compiled once, here. Its groups must follow the order of Parameters,
            // because the values are taken by position, not by group name.
            this.Expression = new Regex(Expression, RegexOptions.Compiled);

        }

        #region ILogEntryParser Members

        public ILogEntryParser Parent { set { ParentParser = value; } }

        public EntryParseData ParseLine(string Text, byte ChatCode, uint ConversationThread)
        {
            Match m = Expression.Match(Text);
            if (m == null || !m.Success)
                return null;

            EntryParseData d = new EntryParseData(ParentParser, Parameters, 1, ChatCode, ConversationThread);
            for (int idx = 0; idx < Parameters.Length; idx++)
                d.SetParamValue(Parameters[idx], m.Groups[idx + 1].Value);

            return d;
        }

        public EntryParseData ParseLine(string Text, EntryParseData PreviousData, byte ChatCode, uint ConversationThread)
        {
            Match m = Expression.Match(Text);
            if (m == null || !m.Success)
                return null;

            // The names must be known to the earlier data before SetParamValue is called with
            // them.
            PreviousData.RealizeParameterNames(Parameters);
            for (int idx = 0; idx < Parameters.Length; idx++)
                PreviousData.SetParamValue(Parameters[idx], m.Groups[idx + 1].Value);

            // The stage is only raised after every value has been copied, so a failed match never
            // moves the stage forward.
            PreviousData.Stage++;

            return PreviousData;
        }

        #endregion
    }
}
