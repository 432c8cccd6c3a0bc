/*
 * Pairs a display label with a ChatHistoryFilterMode, so a combo box shows the label while the
 * selected item still carries its mode.
 */
using BraroVik.Serialization;

namespace BraroVik.Interface
{
    internal class FilterModeComboBoxItem
    {
        private string _Text;
        private ChatHistoryFilterMode _Mode;

        public FilterModeComboBoxItem(string Text, ChatHistoryFilterMode Mode)
        {
            _Text = Text;
            _Mode = Mode;
        }

        /// <summary>
        /// Combo boxes display each item's ToString result, so this label is the text the user
        /// sees.
        /// </summary>
        public override string ToString()
        {
            return _Text;
        }

        public ChatHistoryFilterMode Mode
        {
            get { return _Mode; }
        }
    }
}
