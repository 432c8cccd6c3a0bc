/*
 * Parses text, chat code and thread into EntryParseData, optionally building on PreviousData.
 */
namespace BraroVik.Log.Parsers
{
    public interface ILogEntryParser
    {
        EntryParseData ParseLine(string Text, byte ChatCode, uint ConversationThread);
        EntryParseData ParseLine(string Text, EntryParseData PreviousData, byte ChatCode, uint ConversationThread);
    }
}
