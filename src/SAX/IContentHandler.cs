/*
 * SAX-style callbacks invoked as each element opens and closes.
 */
namespace BraroVik.SAX
{
    interface IContentHandler
    {
        void StartElement(string Name, SAXAttributes Attributes);
        void EndElement(string Name);
    }
}
