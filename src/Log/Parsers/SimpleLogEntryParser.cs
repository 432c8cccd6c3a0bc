/*
 * Parses a log entry that spans several chat lines by chaining a fixed array of SingleLineParser
 * stages. A new entry always starts at Lines[0]. Each later line is sent to the stage indexed by
 * the Stage of the previous result. A result becomes Complete once its Stage reaches the number of
 * stages, and stays Pending until then.
 */
namespace BraroVik.Log.Parsers
{
    public class SimpleLogEntryParser : ILogEntryParser
    {
        private SingleLineParser[] Lines;

        /// <summary>
        /// The array must not be null or empty: the loop and Lines[0] below index into it directly.
        /// Each stage is given this object as Parent.
        /// </summary>
        public SimpleLogEntryParser(SingleLineParser[] Lines)
        {
            this.Lines = Lines;

            foreach (SingleLineParser Parser in Lines)
            {
                Parser.Parent = this;
            }
        }

        #region ILogEntryParser Members

        public EntryParseData ParseLine(string Text, byte ChatCode, uint ConversationThread)
        {

            // Only the first stage can start an entry; a null result means this line does not
            // begin one.
            EntryParseData ResultInfo = Lines[0].ParseLine(Text, ChatCode, ConversationThread);
            if (ResultInfo == null)
            {
                return null;
            }

            // This is the exit case for the parser; We have reached the last expected line
            if (Lines.Length <= ResultInfo.Stage)
            {
                // With three stages, a result whose Stage is 3 or more is Complete, while Stage 1
                // or 2 is Pending and needs more lines.
                ResultInfo.Status = EntryParseData.ParseStatus.Complete;
            }
            else
            {
                ResultInfo.Status= EntryParseData.ParseStatus.Pending;
            }

            return ResultInfo;
        }

        public EntryParseData ParseLine(string Text, EntryParseData PreviousData, byte ChatCode, uint ConversationThread)
        {
            // An entry already past the last stage takes no more lines; returning null here also
            // keeps the index below in range.
            if (Lines.Length <= PreviousData.Stage)
            {
                return null;
            }

            // Stage works as the index into Lines, so the previous result decides which parser
            // reads this line.
            EntryParseData ResultInfo = Lines[PreviousData.Stage].ParseLine(Text, PreviousData, ChatCode, ConversationThread);
            if (ResultInfo == null)
            {
                return null;
            }

            // This is the exit case for the parser; We have reached the last expected line
            if (Lines.Length <= PreviousData.Stage)
            {
                ResultInfo.Status = EntryParseData.ParseStatus.Complete;
            }
            else
            {
                ResultInfo.Status = EntryParseData.ParseStatus.Pending;
            }

            return ResultInfo;
        }

        #endregion
    }
}
