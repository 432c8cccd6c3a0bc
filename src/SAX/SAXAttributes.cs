namespace BraroVik.SAX
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;

    /// <summary>
    /// Represents the attributes available for a given XML element.
    /// </summary>
    internal class SAXAttributes
    {
        /// <summary>
        /// Mapping from attribute names to attribute values.
        /// </summary>
        private Dictionary<string, string> AttributeMap;

        /// <summary>
        /// Initializes a new instance of the SAXAttributes class.
        /// </summary>
        /// <param name="Reader">XML reader instance to take attributes from.</param>
        public SAXAttributes(XmlReader Reader)
        {
            // Keys compare case-insensitively under the current culture, so "Type" and "type" name
            // the same attribute.
            AttributeMap = new Dictionary<string, string>(StringComparer.Create(System.Globalization.CultureInfo.CurrentCulture, true));
            // With no attributes the map stays empty. Otherwise the reader is left on the last
            // attribute, not on the element.
            if (!Reader.MoveToFirstAttribute())
                return;

            // Add throws if two attributes share a local name, e.g. the same name in two
            // namespaces or differing only by case.
            AttributeMap.Add(Reader.LocalName, Reader.Value);
            while (Reader.MoveToNextAttribute())
            {
                AttributeMap.Add(Reader.LocalName, Reader.Value);
            }
        }

        /// <summary>
        /// Gets the number of attributes in the current collection.
        /// </summary>
        public int Count { get { return AttributeMap.Count; } }

        /// <summary>
        /// Gets the value of an attribute by attribute name.
        /// </summary>
        public string GetAttributeFromName(string Name)
        {
            string Value;
            // return null if attribute is missing
            return AttributeMap.TryGetValue(Name, out Value) ? Value : null;
        }
    }
}
