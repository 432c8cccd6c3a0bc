/*
 * Handles the stat-recorder element inside a log entry: it creates the recorder class named by the
 * element's class attribute through reflection and hands it to the parent's entry builder, then
 * returns control to the parent handler when the base element closes.
 */
using System;

using BraroVik.Log.Builders;
using BraroVik.Recorders;

namespace BraroVik.SAX
{
    class StatRecorderContentHandler : ContentHandlerImpl<LogEntryContentHandler>
    {
        public StatRecorderContentHandler(SAXParser Parser, SAXAttributes Attributes, LogEntryContentHandler Parent, string BaseElement) :
            base(Parser, Parent, BaseElement)
        { }

        public LogEntryBuilder EntryBuilder
        { get { return this.Parent.EntryBuilder; } }

        public override void StartElement(string Name, SAXAttributes Attributes)
        {
            if (Name.Equals("stat-recorder", StringComparison.CurrentCultureIgnoreCase))
            {
                string strRecorderClass = Attributes.GetAttributeFromName("class");
                // The class must live in BraroVik.Recorders, have a public parameterless
                // constructor and implement ILogEntryRecorder, or creation fails.
                string fullClassName = string.Format("BraroVik.Recorders.{0}", strRecorderClass);

                Type t = Type.GetType(fullClassName);
                Type[] constructorTypes = new Type[0];
                var constructor = t.GetConstructor(constructorTypes);

                object[] constructorParams = new object[0];
                var statRecorder = (ILogEntryRecorder)constructor.Invoke(constructorParams);

                this.Parent.EntryBuilder.Recorder = statRecorder;
            }
        }

        public override void EndElement(string Name)
        {
            // Restoring the parent lets it receive the remaining elements.
            if (Name.Equals(this.BaseElement, StringComparison.CurrentCultureIgnoreCase))
                this.Parser.ContentHandler = this.Parent;
        }
    }
}
