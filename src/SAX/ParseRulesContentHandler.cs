using System;
using System.Collections.Generic;

using BraroVik.Log;

namespace BraroVik.SAX
{
	/// <summary>
	/// Root handler of the parse rules document: hands each log entry element to a
	/// LogEntryContentHandler and files the entries it builds by chat code.
	/// </summary>
	internal class ParseRulesContentHandler : IContentHandler
	{
		private const string EntryElement = "log-entry";

		private SAXParser Parser;
		private LogEntryCollection Entries;
		private Dictionary<byte, List<LogEntry>> CodeEntries;

		public ParseRulesContentHandler(SAXParser Parser, LogEntryCollection Entries)
		{
			this.Parser = Parser;
			this.Entries = Entries;
			CodeEntries = new Dictionary<byte, List<LogEntry>>();
		}

		public void StartElement(string Name, SAXAttributes Attributes)
		{
			// Matched ignoring case, so "Log-Entry" also starts an entry; every other element is
			// passed over.
			if (Name.Equals(EntryElement, StringComparison.CurrentCultureIgnoreCase))
			{
				// From here the parser feeds the entry's handler, which is given this handler so
				// it can report back through AddLogEntry.
				Parser.ContentHandler = new LogEntryContentHandler(Parser, Attributes, this, Name);
			}
		}

		public void EndElement(string Name)
		{
		}

		/// <summary>
		/// Adds an enabled log entry to the entries of its chat code.
		/// </summary>
		public void AddLogEntry(LogEntry Entry)
		{
			if (Entry.Status != LogEntry.EntryStatus.Enabled)
			{
				return;
			}

			List<LogEntry> List;
			if (!CodeEntries.TryGetValue(Entry.Code, out List))
			{
				CodeEntries.Add(Entry.Code, List = new List<LogEntry>());
			}
			List.Add(Entry);
			// The collection gets a fresh copy of the whole list each time, e.g. the third enabled
			// entry of a code replaces a two-entry array with a three-entry one.
			Entries.SetCodeEntries(Entry.Code, List.ToArray());
		}
	}
}
