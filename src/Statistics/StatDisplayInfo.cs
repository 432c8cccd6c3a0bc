/*
 * Holds how a dependent statistic is shown: its column header text, the check box name that makes
 * it optional (null means a required column), and its position in load order from the statistics
 * XML.
 */
namespace BraroVik.Statistics
{
    public class StatDisplayInfo
    {
        private string _ColumnText;
        private string _CheckBoxName;
        private int _DisplayOrder;

        public StatDisplayInfo(string ColumnText, string CheckBoxName, int DisplayOrder)
        {
            _ColumnText = ColumnText;
            _CheckBoxName = CheckBoxName;
            _DisplayOrder = DisplayOrder;
        }

        public string ColumnText
        {
            get { return _ColumnText; }
        }

        public string CheckBoxName
        {
            get { return _CheckBoxName; }
        }

        public int DisplayOrder
        {
            get { return _DisplayOrder; }
        }
    }
}
