namespace BraroVik.Interface
{
    using System;

    /// <summary>
    /// Encapsulates a single text combobox selection.
    /// </summary>
    internal class ViewModeComboBoxItem
    {
        /// <summary>
        /// Represents an action related to the selection of a given view mode.
        /// </summary>
        public delegate void SetViewModeDelegate();

        /// <summary>
        /// Actual physical text of the combo box item.
        /// </summary>
        string _Text;

        /// <summary>
        /// The action to perform if the combo box item is selected.
        /// </summary>
        SetViewModeDelegate _Action;

        /// <summary>
        /// Initializes a new instance of the ViewModeComboBoxItem class.
        /// </summary>
        public ViewModeComboBoxItem(string Text, SetViewModeDelegate Action)
        {
            _Text = Text;
            _Action = Action;
        }

        /// <summary>
        /// Override to display correct ComboBox text.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The combo box shows items through ToString, so this text is what the user sees.
            return _Text;
        }

        /// <summary>
        /// Performs the action associated with this ViewMode selection.
        /// </summary>
        public void PerformAction()
        {
            // Runs the action synchronously. A null action given to the constructor only fails
            // here, when the item is chosen.
            _Action();
        }
    }
}
