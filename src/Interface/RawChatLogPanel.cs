/*
 * Shows the active parse's raw chat lines in a virtual-mode ListView with time, chat code, line
 * number, thread and text columns. Rows are never stored in the control. VirtualListSize tracks
 * the line count, and each row is fetched from ParserApp.ActiveParse.Database on demand in
 * RetrieveVirtualItem. The panel listens to the static ParserApp active-parse event. When the
 * parse changes, it moves its line-count subscription from the old parse to the new one. Dispose
 * removes both subscriptions. A filter-mode combo box feeds CurrentFilterMode.
 */
namespace BraroVik.Interface
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class RawChatLogPanel : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStripMenu;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxViewMode;
        private System.Windows.Forms.ListView listViewChat;
        private System.Windows.Forms.ColumnHeader columnHeaderTime;
        private System.Windows.Forms.ColumnHeader columnHeaderChatCode;
        private System.Windows.Forms.ColumnHeader columnHeaderLine;
        private System.Windows.Forms.ColumnHeader columnHeaderThread;
        private System.Windows.Forms.ColumnHeader columnHeaderText;
        /// <summary>
        /// One delegate instance, created in the constructor, is both added to and removed from
        /// each parse's OnRawChatLineCountChanged, so subscribe and unsubscribe always refer to the
        /// same handler.
        /// </summary>
        private BraroVik.Serialization.DataStore.RawChatLineCountChangedCallback RawChatLineCountChangedCallback;
        /// <summary>
        /// Only written through the CurrentFilterMode setter, from the combo box selection.
        /// </summary>
        private BraroVik.Serialization.ChatHistoryFilterMode _CurrentFilterMode;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // ParserApp's event is static, so without this removal it would keep a reference to
            // the disposed panel and keep calling into it.
            ParserApp.OnActiveParseChanged -= new ParserApp.ActiveParseChangedCallback(ParserApp_OnActiveParseChanged);
            // The line-count subscription lives on whichever parse is active now; with no active
            // parse there is nothing to detach.
            if (ParserApp.ActiveParse != null)
            {
                ParserApp.ActiveParse.Events.OnRawChatLineCountChanged -= this.RawChatLineCountChangedCallback;
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxViewMode = new System.Windows.Forms.ToolStripComboBox();
            this.listViewChat = new System.Windows.Forms.ListView();
            this.columnHeaderTime = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderChatCode = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLine = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderThread = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderText = new System.Windows.Forms.ColumnHeader();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStripMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.toolStripMenu);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.listViewChat);
            this.splitContainer1.Size = new System.Drawing.Size(672, 448);
            this.splitContainer1.SplitterDistance = 28;
            this.splitContainer1.TabIndex = 0;
            // 
            // toolStripMenu
            // 
            this.toolStripMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripComboBoxViewMode});
            this.toolStripMenu.Location = new System.Drawing.Point(0, 0);
            this.toolStripMenu.Name = "toolStripMenu";
            this.toolStripMenu.Size = new System.Drawing.Size(672, 25);
            this.toolStripMenu.TabIndex = 5;
            this.toolStripMenu.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(60, 22);
            this.toolStripLabel1.Text = "Filter Mode";
            // 
            // toolStripComboBoxViewMode
            // 
            this.toolStripComboBoxViewMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxViewMode.Name = "toolStripComboBoxViewMode";
            this.toolStripComboBoxViewMode.Size = new System.Drawing.Size(140, 25);
            this.toolStripComboBoxViewMode.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxViewMode_SelectedIndexChanged);
            // 
            // listViewChat
            // 
            this.listViewChat.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTime,
            this.columnHeaderChatCode,
            this.columnHeaderLine,
            this.columnHeaderThread,
            this.columnHeaderText});
            this.listViewChat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewChat.FullRowSelect = true;
            this.listViewChat.Location = new System.Drawing.Point(0, 0);
            this.listViewChat.Name = "listViewChat";
            this.listViewChat.Size = new System.Drawing.Size(672, 416);
            this.listViewChat.TabIndex = 0;
            this.listViewChat.UseCompatibleStateImageBehavior = false;
            this.listViewChat.View = System.Windows.Forms.View.Details;
            this.listViewChat.VirtualMode = true;
            this.listViewChat.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listViewChat_RetrieveVirtualItem);
            // 
            // columnHeaderTime
            // 
            this.columnHeaderTime.Text = "Time";
            // 
            // columnHeaderChatCode
            // 
            this.columnHeaderChatCode.Text = "Chat Code";
            this.columnHeaderChatCode.Width = 85;
            // 
            // columnHeaderLine
            // 
            this.columnHeaderLine.Text = "Line Number";
            this.columnHeaderLine.Width = 86;
            // 
            // columnHeaderThread
            // 
            this.columnHeaderThread.Text = "Thread Number";
            this.columnHeaderThread.Width = 106;
            // 
            // columnHeaderText
            // 
            this.columnHeaderText.Text = "Text";
            this.columnHeaderText.Width = 330;
            // 
            // RawChatLogPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.DoubleBuffered = true;
            this.Name = "RawChatLogPanel";
            this.Size = new System.Drawing.Size(672, 448);
            this.Load += new System.EventHandler(this.RawChatLogPanel_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public RawChatLogPanel()
        {
            InitializeComponent();

            // Created before any parse is attached so ParserApp_OnActiveParseChanged has a handler
            // ready to add.
            this.RawChatLineCountChangedCallback += new BraroVik.Serialization.DataStore.RawChatLineCountChangedCallback(OnRawChatLineCountChanged);
            // The combo box holds only FilterModeComboBoxItem objects, which the cast in the
            // selection handler depends on.
            toolStripComboBoxViewMode.Items.Add(new FilterModeComboBoxItem("All Messages", Serialization.ChatHistoryFilterMode.All));
            // Setting the index raises SelectedIndexChanged, because InitializeComponent already
            // wired it, so CurrentFilterMode is set from the first item right away.
            toolStripComboBoxViewMode.SelectedIndex = 0;
            // The list size is set from a parse only when ParserApp reports an active-parse
            // change.
            ParserApp.OnActiveParseChanged += new ParserApp.ActiveParseChangedCallback(ParserApp_OnActiveParseChanged);
            this.HandleCreated += new EventHandler(RawChatLogPanel_HandleCreated);
        }

        private void ParserApp_OnActiveParseChanged(ParseInstance OldParse, ParseInstance NewParse)
        {
            // Re-reporting the same parse would otherwise detach and reattach the handler and
            // reset the list for nothing.
            if (OldParse == NewParse)
            {
                return;
            }

            if (OldParse != null)
            {
                OldParse.Events.OnRawChatLineCountChanged -= this.RawChatLineCountChangedCallback;
            }

            // Dropping to zero first clears the old parse's rows even when NewParse is null and
            // the size stays at zero.
            listViewChat.VirtualListSize = 0;

            if (NewParse != null)
            {
                // The size is read before subscribing, so later line additions arrive as events
                // carrying the new count.
                listViewChat.VirtualListSize = NewParse.Database.RawChatCountLines();
                NewParse.Events.OnRawChatLineCountChanged += this.RawChatLineCountChangedCallback;
            }
        }

        private void RawChatLogPanel_Load(object sender, EventArgs e)
        {
        }

        private void RawChatLogPanel_HandleCreated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The event passes the full new count, not a delta; e.g. 120 lines plus 5 arrive as 125.
        /// </summary>
        private void OnRawChatLineCountChanged(Int32 NewLineCount)
        {
            this.listViewChat.VirtualListSize = NewLineCount;
        }

        private BraroVik.Serialization.ChatHistoryFilterMode CurrentFilterMode
        {
            get
            {
                return _CurrentFilterMode;
            }
            set
            {
                // Assigning the current mode again is a no-op.
                if (_CurrentFilterMode == value)
                {
                    return;
                }
                _CurrentFilterMode = value;
            }
        }

        private void toolStripComboBoxViewMode_SelectedIndexChanged(object sender, EventArgs e)
        {

            FilterModeComboBoxItem Item = (FilterModeComboBoxItem)toolStripComboBoxViewMode.SelectedItem;
            CurrentFilterMode = Item.Mode;
        }

        private void listViewChat_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // Virtual mode asks for any index below VirtualListSize, and the row is read from the
            // current active parse at that moment.
            Serialization.ChatHistoryLine Line = ParserApp.ActiveParse.Database.RawChatGetLine(e.ItemIndex);
            if (Line == null)
            {
                // Five empty strings match the five columns, so a missing line still gives the
                // ListView the item it requires.
                e.Item = new ListViewItem(new string[5]);
                return;
            }

            // Order must follow the column order set in InitializeComponent: Time, Chat Code, Line
            // Number, Thread Number, Text.
            string[] lineTexts = new string[]
            {
                Line.Time.ToString(),
                Line.ChatCode.ToString(),
                Line.LineNumber.ToString(),
                Line.ConversationThread.ToString(),
                Line.Text
            };

            e.Item = new ListViewItem(lineTexts);
        }
    }
}
