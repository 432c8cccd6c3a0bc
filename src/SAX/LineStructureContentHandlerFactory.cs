/*
 * Picks the content handler for a line-structure element from its type attribute. Simple and Multi
 * both get a SimpleLineStructureContentHandler that is told which type it is, while Complex only
 * writes a trace line.
 */
using System;
using System.Diagnostics;

using BraroVik.Log.Builders;

namespace BraroVik.SAX
{
	static class LineStructureContentHandlerFactory
	{
		public static ContentHandlerImpl<LogEntryContentHandler> Manufacture(SAXParser Parser, SAXAttributes Attributes, LogEntryContentHandler Parent, string BaseElement)
		{
			string strLineStructureType = Attributes.GetAttributeFromName("type");
			LogEntryBuilder.LineStructure LSType = Utility.Enum<LogEntryBuilder.LineStructure>.AssertParse(strLineStructureType);

			switch (LSType)
			{
				case LogEntryBuilder.LineStructure.Simple:
					return new SimpleLineStructureContentHandler(LSType, Parser, Parent, BaseElement);
				case LogEntryBuilder.LineStructure.Multi:
					return new SimpleLineStructureContentHandler(LSType, Parser, Parent, BaseElement);
				case LogEntryBuilder.LineStructure.Complex:
					Trace.WriteLine("No handler for Complex Line Structure");
					break;
			}
			// Reached for Complex and for any enum value without a case, so the caller receives
			// null.
			return null;
		}
	}
}
