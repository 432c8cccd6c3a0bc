namespace BraroVik
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Data.SqlServerCe;
    using Sax = BraroVik.SAX;
    using Parsers = BraroVik.Log.Parsers;
    using System.Text.RegularExpressions;
    using System.Xml.XPath;
    using BraroVik.Recorders;
    using BraroVik.Log;

    /// <summary>
    /// Stores all the relevant information about a single message pattern, grabbed from
    /// the log-structure file.
    /// </summary>
    internal class MessageCodeInfo
    {
        /// <summary>
        /// The chat log instance type code that these format patterns match.
        /// </summary>
        private byte MessageTypeCode;

        /// <summary>
        /// List of message formats this code might encompass.
        /// </summary>
        private List<MessageFormatInfo> FormatList;

        /// <summary>
        /// Initializes a new instance of the MessageCodeInfo class.
        /// </summary>
        /// <param name="Code"></param>
        public MessageCodeInfo(byte Code)
        {
            MessageTypeCode = Code;
            FormatList = new List<MessageFormatInfo>();
        }

        /// <summary>
        /// Tries to match a given message with one of the default formats.
        /// </summary>
        /// <param name="Message"></param>
        /// <returns></returns>
        public FormatMatchInfo Match(string Message)
        {
            FormatMatchInfo Match;

            // Formats are tried in the order they were added and the first success wins, so more
            // specific patterns must be added before broader ones.
            foreach (MessageFormatInfo Format in FormatList)
            {
                Match = null;
                if ((Match = Format.Match(Message)) != null)
                    return Match;
            }

            // Null when no format matches, including when no patterns were ever added.
            return null;
        }

        /// <summary>
        /// Add a format pattern to the formats this code can return.
        /// </summary>
        public void AddPattern(string Name, string Pattern)
        {
            // The pattern is compiled here, so an invalid regex throws at load time rather than
            // when a line is matched.
            FormatList.Add(new MessageFormatInfo(Name, Pattern));
        }

        #region accessors

        /// <summary>
        /// Gets the chat log code this instance is assigned to.
        /// </summary>
        public byte Code
        {
            get { return MessageTypeCode; }
        }

        #endregion
    }

    /// <summary>
    /// One named regex pattern belonging to a message code.
    /// </summary>
    internal class MessageFormatInfo
    {
        /// <summary>
        /// Name of the message format - as stored in memory, thus, short.
        /// </summary>
        private string Name;

        /// <summary>
        /// Message pattern - full format, a regex.
        /// </summary>
        private string Pattern;

        /// <summary>
        /// Formal regex instance for pattern matching
        /// </summary>
        private Regex Expression;

        /// <summary>
        /// Initializes a new instance of the MessageFormatInfo class.
        /// </summary>
        public MessageFormatInfo(string Name, string Pattern)
        {
            this.Name = Name;
            this.Pattern = Pattern;
            // A null pattern leaves Expression null, so this format never matches instead of
            // throwing.
            if (Pattern != null)
            {
                // Compiled regexes cost more to build but match faster, which pays off when every
                // log line is tested.
                Expression = new Regex(Pattern, RegexOptions.Compiled);
            }
        }

        /// <summary>
        /// Attempts to match a given message to this format.
        /// </summary>
        /// <param name="Message"></param>
        /// <returns></returns>
        public FormatMatchInfo Match(string Message)
        {
            if (Expression == null)
                return null;

            Match ResultMatch = Expression.Match(Message);
            if (ResultMatch == null)
                return null;

            // A failed regex match comes back as a Match with Success false, not as null.
            if (!ResultMatch.Success)
                return null;

            return new FormatMatchInfo(ResultMatch, Name);
        }

        #region accessors

        public string MessagePattern
        {
            get { return Pattern; }
        }

        public string MessageName
        {
            get { return Name; }
        }

        #endregion
    }

    /// <summary>
    /// Pairs a successful match with its format name so callers can read the groups by format.
    /// </summary>
    internal class FormatMatchInfo
    {
        public Match Match;
        public string Name;

        public FormatMatchInfo(Match Match, string Name)
        {
            this.Match = Match;
            this.Name = Name;
        }
    }
}
