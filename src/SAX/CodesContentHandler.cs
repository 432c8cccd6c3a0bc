/*
 * Reads the manifestation children of a manifestations element, turning each into an entry
 * manifestation on the parent's log entry builder, and hands the parser back to the parent when
 * the element closes.
 */
using System;

using BraroVik.Log;
using BraroVik.SAX;
using BraroVik.Log.Builders;

namespace BraroVik.SAX
{
	class CodesContentHandler : ContentHandlerImpl<LogEntryContentHandler>
	{
		public CodesContentHandler(SAXParser Parser, LogEntryContentHandler Parent, string BaseElement)
			: base(Parser, Parent, BaseElement)
		{
			ChildHandlers.Add("manifestation", null);
		}
		public LogEntryBuilder EntryBuilder { get { return Parent.EntryBuilder; } }

		public override void StartElement(string Name, SAXAttributes Attributes)
		{
			if (Name.Equals("manifestation", StringComparison.CurrentCultureIgnoreCase))
			{
				string Code = Attributes.GetAttributeFromName("code");
				AmbiguousEntityType TypeHint = Utility.Enum<AmbiguousEntityType>.AssertParse(Attributes.GetAttributeFromName("entity"));
				// byte.Parse accepts only 0 to 255, so code="300" throws an OverflowException. The
				// enabled attribute must parse as a bool, so "True" gives Enabled.
				LogEntry.EntryStatus Status = (bool.Parse(Attributes.GetAttributeFromName("enabled")) ?
					LogEntry.EntryStatus.Enabled : LogEntry.EntryStatus.Disabled);

				EntryBuilder.AddManifestation(new LogEntryBuilder.EntryManifestation(byte.Parse(Code), TypeHint, Status));
			}
		}
		public override void EndElement(string Name)
		{
			if (string.Compare(Name, BaseElement, true) == 0)
			{
				Parser.ContentHandler = Parent;
			}
		}
	}
}
