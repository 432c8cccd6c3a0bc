using System;

using BraroVik.Log;
using BraroVik.Log.Builders;

namespace BraroVik.SAX
{
	/// <summary>
	/// Builds one LogEntryBuilder per entry element, named by its name attribute. Parsing of its
	/// child sections is delegated to child handlers.
	/// </summary>
	internal class LogEntryContentHandler : ContentHandlerImpl<ParseRulesContentHandler>
	{
		#region- Private Members -

		private LogEntryBuilder Builder;

		#endregion

		#region- Public Properties -
		public LogEntryBuilder EntryBuilder { get { return Builder; } }
		#endregion

		public LogEntryContentHandler(SAXParser Parser, SAXAttributes Attributes, ParseRulesContentHandler Parent, string BaseElement)
			: base(Parser, Parent, BaseElement)
		{
			ChildHandlers.Add("line-structure", null);
			ChildHandlers.Add("stat-recorder", null);
			ChildHandlers.Add("manifestations", null);

			string EntryName = Attributes.GetAttributeFromName("name");
			// The builder exists from the opening tag, so child handlers can reach it through
			// EntryBuilder until the closing tag.
			Builder = new LogEntryBuilder(EntryName);
		}

		public override void StartElement(string Name, SAXAttributes Attributes)
		{
			// Check if it is the Line Structure.
			// This requires special handling due to the type of Line Structure
			if (Name.Equals("line-structure", StringComparison.CurrentCultureIgnoreCase) == true)
			{
				// The factory picks the handler from the attributes, because line structures come
				// in different types.
				Parser.ContentHandler = LineStructureContentHandlerFactory.Manufacture(Parser, Attributes, this, Name);
			}
			// Check if the code is to record a statistic.
			else if (Name.Equals("stat-recorder", StringComparison.CurrentCultureIgnoreCase) == true)
			{
				Parser.ContentHandler = new StatRecorderContentHandler(Parser, Attributes, this, Name);
				// The new handler is switched in after this opening tag has already been
				// dispatched, so it is forwarded explicitly to let the handler read it.
				Parser.ContentHandler.StartElement(Name, Attributes);
			}
			// Check if it is the "Entity Manifestations element".
			// Manifestations specify which entity the Log Entry applies to, and what byte code indicates it
			else if (Name.Equals("manifestations", StringComparison.CurrentCultureIgnoreCase) == true)
			{
				Parser.ContentHandler = new CodesContentHandler(Parser, this, Name);
			}
		}
		public override void EndElement(string Name)
		{
			// On the closing tag, every entry produced by the builder is handed to the parent. The
			// builder is then dropped and control is given back to the parent.
			if (Name.Equals(BaseElement, StringComparison.CurrentCultureIgnoreCase) == true)
			{
				EntryBuilder.ToEntry();
				foreach (var Entry in EntryBuilder.ToEntry())
					Parent.AddLogEntry(Entry);
				
				// Destroy the instance
				Builder = null;

				// Go back to the parent
				Parser.ContentHandler = this.Parent;
			}
		}
	}
}
