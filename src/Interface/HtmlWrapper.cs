namespace BraroVik.Interface
{
    using System.Text;

    /// <summary>
    /// Makes a full HTML document of the summary builders' output.
    /// </summary>
    internal static class HtmlWrapper
    {
        /// <summary>
        /// Wraps an HTML fragment (tables styled in place) into html, head and body.
        /// </summary>
        /// <param name="Html">The fragment, as a summary builder returns it.</param>
        /// <returns>The whole document, for the summary view or the export file.</returns>
        public static string WrapHtml(string Html)
        {
            // The fragment is wrapped as it is given, with no escaping; markup in it stays markup.
            StringBuilder Builder = new StringBuilder();
            Builder.AppendLine("<html>");
            Builder.AppendLine("<head>");
            // The charset is declared so that non-ASCII text in the fragment shows correctly in
            // the summary view and in the export file.
            Builder.AppendLine("\t<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">");
            Builder.AppendLine("\t<title>DirectParse</title>");
            Builder.AppendLine("</head>");
            Builder.AppendLine("<body>");
            Builder.AppendLine(Html);
            Builder.AppendLine("</body>");
            Builder.AppendLine("</html>");
            return Builder.ToString();
        }
    }
}
