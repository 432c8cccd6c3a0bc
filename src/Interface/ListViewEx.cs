/*
 * Extends the list view so that double-clicking a column divider in the header resizes that
 * column, by intercepting header notifications in the window procedure. Every other message and
 * notification goes on to the base handler.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace BraroVik.Interface
{
    class ListViewEx : ListView
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct NMHDR
        {
            public IntPtr hwndFrom;
            public IntPtr idFrom;
            public Int32 code;
        }// NMHDR

        [StructLayout(LayoutKind.Sequential)]
        private struct NMHEADER
        {
            public NMHDR hdr;
            public Int32 iItem;
            public Int32 iButton;
            public IntPtr pitem;
        }// NMHEADER

        //constant decleration
        private const Int32 WM_NOTIFY = 0x004E;
        /// <summary>
        /// Header notification codes are negative offsets from this base. The A and W codes are the
        /// ANSI and Unicode forms of the divider double-click, so both are matched.
        /// </summary>
        private const Int32 HDN_FIRST = (0 - 300);
        private const Int32 HDN_DIVIDERDBLCLICKA = (HDN_FIRST - 5);
        private const Int32 HDN_DIVIDERDBLCLICKW = (HDN_FIRST - 25);

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_NOTIFY) {
                // Every WM_NOTIFY lParam begins with an NMHDR, so only that part is read until the
                // code shows it is a header notification.
                NMHDR nmhdr = (NMHDR)m.GetLParam(typeof(NMHDR));

                //look for the divider double click notifications
                if ((nmhdr.code == HDN_DIVIDERDBLCLICKA) || (nmhdr.code == HDN_DIVIDERDBLCLICKW))
                {
                    // iItem is the index of the column whose divider was clicked. Returning
                    // without calling the base handler replaces the default response.
                    NMHEADER nmheader = (NMHEADER)m.GetLParam(typeof(NMHEADER));

                    //fit the column to the content
                    Columns[nmheader.iItem].Width = -2;

                    //done processing
                    return;
                }
            }

            //call the default window procedure handler
            base.WndProc(ref m);
        }
    }
}
