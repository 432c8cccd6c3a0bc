/*
 * Sorts ListView rows by one column. A base class holds the column index and an ascending or
 * descending flag that Toggle flips. Three subclasses compare by a DateTime stored in the
 * sub-item's Tag, by the sub-item text parsed as a byte, or by plain text. Each Compare casts both
 * arguments to ListViewItem and reads the sub-item at Column. Descending order swaps the operands
 * or the signs, so no extra negation is needed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace BraroVik.Interface
{
    public abstract class ListComparer : IComparer
    {
        protected int Column;
        public int Col { get { return Column; } }

        protected bool Ascending = true;
        /// <summary>
        /// Flipping the flag changes nothing on screen until the list is sorted again, because only
        /// later Compare calls read it.
        /// </summary>
        public void Toggle() { Ascending = !Ascending; }

        protected ListComparer(int ColIndex)
        {
            Column = ColIndex;
        }
        
        public abstract int Compare(object x, object y);
    }

    public class TimeComparer : ListComparer
    {
        public TimeComparer(int ColIndex)
            : base(ColIndex) { }

        public override int Compare(object x, object y)
        {
            ListViewItem _x = (ListViewItem)x;
            ListViewItem _y = (ListViewItem)y;
            // Each row's sub-item Tag must hold a boxed DateTime; any other Tag makes the unboxing
            // cast throw during the sort.
            if (Ascending)
                return DateTime.Compare((DateTime)_x.SubItems[Column].Tag, (DateTime)_y.SubItems[Column].Tag);
            else
                return DateTime.Compare((DateTime)_y.SubItems[Column].Tag, (DateTime)_x.SubItems[Column].Tag);
        }
    }

    public class NumberComparer : ListComparer
    {
        public NumberComparer(int ColIndex)
            : base(ColIndex) { }
        
        public override int Compare(object x, object y)
        {
            ListViewItem _x = (ListViewItem)x;
            ListViewItem _y = (ListViewItem)y;
            try
            {
                // byte.Parse accepts only whole numbers from 0 to 255, so text such as "300", "-1"
                // or "" throws and falls to the catch below. For "12" against "7" in ascending
                // order, b < a holds and the result is 1.
                byte a = byte.Parse(_x.SubItems[Column].Text);
                byte b = byte.Parse(_y.SubItems[Column].Text);

                if (a < b)
                    return Ascending ? -1 : 1;
                else if (b < a)
                    return Ascending ? 1 : -1;
                else
                    return 0;
            }
            catch (Exception)
            {
                // Any row whose text fails to parse compares equal to whatever it is paired with,
                // so such rows get no defined place in the order.
                return 0;
            }
        }
    }

    public class TextComparer : ListComparer
    {
        public TextComparer(int ColIndex)
            : base(ColIndex) { }

        public override int Compare(object x, object y)
        {
            ListViewItem _x = (ListViewItem)x;
            ListViewItem _y = (ListViewItem)y;
            // string.Compare here uses the current culture's rules, and a null Text sorts before
            // any non-null text.
            if (Ascending)
                return string.Compare(_x.SubItems[Column].Text, _y.SubItems[Column].Text);
            else
                return string.Compare(_y.SubItems[Column].Text, _x.SubItems[Column].Text);
        }
    }
}
