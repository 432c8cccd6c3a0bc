/*
 * Shared numeric limits for live parse fields and column header padding.
 */
namespace BraroVik
{
    public static class Constants
    {
        public static readonly uint MaxLiveParseFields = 13;

        public static readonly int ColumnHeaderPixelPadding = 8;
    }
}
