/*
 * Reads a line-structure section of the log-structure XML and turns it into a parser for the
 * parent's entry builder. Child "line" elements open lines on one shared
 * SimpleLineStructureBuilder, and "expression" and "parameter" elements fill in the current line.
 * Closing the base element returns control to the parent handler and installs the built parser.
 */
namespace BraroVik.SAX
{
    using System;
    using BraroVik.Log.Builders;
    using Parsers = BraroVik.Log.Parsers;
    using BraroVik.Utility;

    internal class SimpleLineStructureContentHandler : ContentHandlerImpl<LogEntryContentHandler>
    {
        private SimpleLineStructureBuilder LineBuilder;
        private LogEntryBuilder.LineStructure _Structure;

        public SimpleLineStructureContentHandler(LogEntryBuilder.LineStructure Structure, SAXParser Parser, LogEntryContentHandler Parent, string BaseElement)
            : base(Parser, Parent, BaseElement)
        {
            _Structure = Structure;
            ChildHandlers.Add("line", null);
            ChildHandlers.Add("expression", null);
            ChildHandlers.Add("parameter", null);
        }

        public override void StartElement(string Name, SAXAttributes Attributes)
        {
            if (Name.Equals("line", StringComparison.CurrentCultureIgnoreCase))
            {
                // word through!
                if (LineBuilder == null)
                {
                    // The builder is created only once, on the first line, so every line in this
                    // section accumulates into the same parser.
                    LineBuilder = new SimpleLineStructureBuilder(_Structure);
                }

                string TypeString = Attributes.GetAttributeFromName("type");
                Parsers.SingleLineParser.LineType LineType = Enum<Parsers.SingleLineParser.LineType>.AssertParse(TypeString);
                LineBuilder.StartLine(LineType);
            }
            else if (Name.Equals("expression", StringComparison.CurrentCultureIgnoreCase))
            {
                // Expression and parameter elements need an earlier line element, because
                // LineBuilder stays null until one is seen.
                string Pattern = Attributes.GetAttributeFromName("pattern");
                LineBuilder.Expression = Pattern;
            }
            else if (Name.Equals("parameter", StringComparison.CurrentCultureIgnoreCase))
            {
                string ParamName = Attributes.GetAttributeFromName("name");
                LineBuilder.AddParameter(ParamName);
            }
        }

        public override void EndElement(string Name)
        {
            if (Name.Equals(this.BaseElement, StringComparison.CurrentCultureIgnoreCase))
            {
                // word through!
                this.Parser.ContentHandler = Parent;
                // ToParser runs when the section closes, after the last line's EndLine.
                Parent.EntryBuilder.Parser = LineBuilder.ToParser();
            }
            else if (Name.Equals("line", StringComparison.CurrentCultureIgnoreCase))
            {
                LineBuilder.EndLine();
            }
        }
    }
}
