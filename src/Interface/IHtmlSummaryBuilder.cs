namespace BraroVik.Interface
{
    /// <summary>
    /// It is internal by default and has a single call that returns the whole HTML string.
    /// </summary>
    interface IHtmlSummaryBuilder
    {
        /// <summary>
        /// Responsible for building the fully-realized HTML string for output.
        /// </summary>
        /// <returns>Valid HTML output when done.</returns>
        string BuildSummary();
    }
}
