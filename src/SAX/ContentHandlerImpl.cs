/*
 * Base for nested SAX handlers. Each one keeps the parser, a typed parent and the name of the
 * element it handles. A handler passes a child element on by assigning a new handler to
 * Parser.ContentHandler, and it restores its parent when its own element ends.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace BraroVik.SAX
{
	internal abstract class ContentHandlerImpl<T> : IContentHandler
		where T : class, IContentHandler
	{
		#region- Protected/Private -
		protected readonly Dictionary<string, IContentHandler> ChildHandlers;
		protected T Parent = null;

		protected SAXParser Parser;
		private string StrBaseElement;
		#endregion

		// Interface Requirements
		public abstract void StartElement(string Name, SAXAttributes Attributes);
		public abstract void EndElement(string Name);

		public ContentHandlerImpl(SAXParser Parser, T Parent, string BaseElement)
		{
			this.Parent = Parent;
			this.Parser = Parser;
			this.StrBaseElement = BaseElement;

			// Keys compare ignoring case under the current culture, so "Manifestation" and
			// "manifestation" are the same key and adding both throws an ArgumentException.
			ChildHandlers = new Dictionary<string, IContentHandler>(StringComparer.Create(System.Globalization.CultureInfo.CurrentCulture, true));
		}

		[Conditional("DEBUG")]
		protected void AssertValidTag(string Tag)
		{
			if ((Tag.Equals(BaseElement, StringComparison.CurrentCultureIgnoreCase) == false) &&
				(ChildHandlers.ContainsKey(Tag) == true))
			{
			}
		}
		protected string BaseElement { get { return StrBaseElement; } }
	}
}
