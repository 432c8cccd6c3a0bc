/*
 * Turns one XmlReader pass over a text stream into SAX-style callbacks: each element start and end
 * goes to the assigned content handler, and whitespace and comments are skipped. ContentHandler
 * must be set before Parse is called.
 */
using System;
using System.IO;
using System.Xml;

namespace BraroVik.SAX
{
    class SAXParser
    {
        private bool Parsing = false;
        private IContentHandler m_ContentHandler;
        public IContentHandler ContentHandler
        {
            get { return m_ContentHandler; }
            set { m_ContentHandler = value; }
        }


        public void Parse(TextReader TextReader)
        {
            Parsing = true;

            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ConformanceLevel = ConformanceLevel.Document;
            settings.IgnoreWhitespace = true;
            settings.IgnoreComments = true;

            // The using block disposes the caller's reader when parsing ends, so the reader cannot
            // be reused afterwards.
            using (TextReader)
            {
                using (XmlReader xmlreader = XmlReader.Create(TextReader, settings))
                {
                    while (xmlreader.Read())
                    {
                        if (xmlreader.NodeType == XmlNodeType.Element)
                        {
                            // IsEmptyElement and LocalName are read before the handler receives
                            // the live reader through SAXAttributes. A self-closing element such
                            // as <a/> produces no EndElement node, so its end is reported right
                            // after its start.
                            bool isEmptyElement = xmlreader.IsEmptyElement;
                            String ElementName = xmlreader.LocalName;
                            m_ContentHandler.StartElement(ElementName, new SAXAttributes(xmlreader));

                            if (isEmptyElement)
                            {
                                m_ContentHandler.EndElement(ElementName);
                            }
                        }
                        else if (xmlreader.NodeType == XmlNodeType.EndElement)
                        {
                            m_ContentHandler.EndElement(xmlreader.LocalName);
                        }
                    }
                }
            }
            Parsing = false;
        }
    }
}
