/*
 * Pairs a UserControl panel with a ContextMenuStrip so the two travel as one object. Both are set
 * once in the constructor and exposed through read-only properties.
 */
namespace BraroVik.Interface
{
    using System.Windows.Forms;

    internal class BraroVikTreeNodeInfo
    {
        private UserControl DynPanel;
        private ContextMenuStrip PopupMenu;

        public BraroVikTreeNodeInfo(UserControl Panel, ContextMenuStrip Popup)
        {
            this.DynPanel = Panel;
            this.PopupMenu = Popup;
        }

        public UserControl Panel
        {
            get
            {
                return DynPanel;
            }
        }

        public ContextMenuStrip Popup
        {
            get
            {
                return PopupMenu;
            }
        }
    }
}
