/*
 * A user control that lists the active parse's players in a virtual list view, one row per player
 * and one column per statistic, and can swap the list for an HTML summary. It follows ParserApp's
 * active-parse changes, moving its two entity callbacks from the old parse's events to the new one
 * and setting the row count to the new player count. Rows are never stored: when the list needs
 * row i, RetrieveVirtualItem looks the player up by index and computes every shown column's
 * statistic on demand. The column set comes from the stat manager, and SelectedOptions decides
 * which optional columns are shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using static BraroVik.Serialization.DataStore;
using BraroVik.Statistics;

namespace BraroVik.Interface
{
    internal class BattleParseForm : UserControl
    {
        #region Private Fields
        /// <summary>
        /// Columns the user can switch on or off; each Tag is read as a DependentStatTemplate whose
        /// Guid keys _OptionLookup.
        /// </summary>
        private ColumnHeader[] OptionalColumns;

        /// <summary>
        /// Columns always shown; filled together with OptionalColumns by ManufactureColumns, and
        /// their Tag is also cast to DependentStatTemplate when rows are built.
        /// </summary>
        private ColumnHeader[] RequiredColumns;

        /// <summary>
        /// HTML panel moved into the lower split pane in summary mode; this control creates it and
        /// disposes it.
        /// </summary>
        private SummaryForm _SummaryPanel;

        /// <summary>
        /// Maps an optional column's template Guid to whether it is shown; a missing key counts as
        /// off. Also handed to the summary builder.
        /// </summary>
        private Dictionary<Guid, bool> _OptionLookup;

        //These need to be rooted or they'll be garbage collected
        //since the OnEntityCountChanged and OnEntityChanged are just delegates.
        private EntityCountChangedCallback CountChangedCallback;

        private EntityChangedCallback ChangedCallback;

        /// <summary>
        /// Owning form, used here to start column selection through SelectReportFields.
        /// </summary>
        private ParseDisplayForm _Parent;

        /// <summary>
        /// Releases the designer components and the summary panel, disposes every column header
        /// whether or not it is currently in the list, then removes the handlers from the active
        /// parse and from ParserApp's events so they no longer hold a reference to this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            if (disposing) {
                _SummaryPanel.Dispose();
            }

            foreach (var h in OptionalColumns) {
                h.Dispose();
            }

            foreach (var h in RequiredColumns) {
                h.Dispose();
            }

            // Handlers are only ever attached to the current parse, because the active-parse
            // handler detaches them from the old one, so only the active parse needs
            // unsubscribing.
            if (ParserApp.ActiveParse != null) {
                if (CountChangedCallback != null) {
                    ParserApp.ActiveParse.Events.OnEntityCountChanged -= this.CountChangedCallback;
                }

                if (ChangedCallback != null) {
                    ParserApp.ActiveParse.Events.OnEntityChanged -= this.ChangedCallback;
                }
            }

            CountChangedCallback = null;
            ChangedCallback = null;
            // A new delegate for the same method and target compares equal to the one added in the
            // constructor, so this removal finds it.
            ParserApp.OnActiveParseChanged -= new ParserApp.ActiveParseChangedCallback(ParserApp_OnActiveParseChanged);
            ParserApp.OnDisplaySettingsChanged -= new ParserApp.DisplaySettingsChangedCallback(BattleParseForm_DisplaySettingsChanged);


            base.Dispose(disposing);
        }
        #endregion

        #region Designer Generated Code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Virtual list: VirtualListSize sets the row count and RetrieveVirtualItem supplies each
        /// row when it is drawn.
        /// </summary>
        private ListViewEx listViewStatParse;

        /// <summary>
        /// Designer layout: toolstrip in the fixed top pane, list view filling the bottom pane,
        /// with the combo box, button, virtual-item and Load handlers wired up.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BattleParseForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxViewMode = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonSelectFields = new System.Windows.Forms.ToolStripButton();
            this.listViewStatParse = new BraroVik.Interface.ListViewEx();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripComboBoxViewMode,
            this.toolStripButtonSelectFields});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(708, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(58, 22);
            this.toolStripLabel1.Text = "View Mode";
            // 
            // toolStripComboBoxViewMode
            // 
            this.toolStripComboBoxViewMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxViewMode.Name = "toolStripComboBoxViewMode";
            this.toolStripComboBoxViewMode.Size = new System.Drawing.Size(121, 25);
            this.toolStripComboBoxViewMode.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxViewMode_SelectedIndexChanged);
            // 
            // toolStripButtonSelectFields
            // 
            this.toolStripButtonSelectFields.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonSelectFields.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSelectFields.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSelectFields.Image")));
            this.toolStripButtonSelectFields.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSelectFields.Name = "toolStripButtonSelectFields";
            this.toolStripButtonSelectFields.Size = new System.Drawing.Size(119, 22);
            this.toolStripButtonSelectFields.Text = "Select Report Columns";
            this.toolStripButtonSelectFields.Click += new System.EventHandler(this.toolStripButtonSelectFields_Click);
            // 
            // listViewStatParse
            // 
            this.listViewStatParse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewStatParse.FullRowSelect = true;
            this.listViewStatParse.Location = new System.Drawing.Point(0, 0);
            this.listViewStatParse.Name = "listViewStatParse";
            this.listViewStatParse.Size = new System.Drawing.Size(708, 476);
            this.listViewStatParse.TabIndex = 3;
            this.listViewStatParse.UseCompatibleStateImageBehavior = false;
            this.listViewStatParse.View = System.Windows.Forms.View.Details;
            this.listViewStatParse.VirtualMode = true;
            this.listViewStatParse.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listViewStatParse_RetrieveVirtualItem);
            this.listViewStatParse.CacheVirtualItems += new System.Windows.Forms.CacheVirtualItemsEventHandler(this.listViewStatParse_CacheVirtualItems);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.listViewStatParse);
            this.splitContainer1.Size = new System.Drawing.Size(708, 508);
            this.splitContainer1.SplitterDistance = 28;
            this.splitContainer1.TabIndex = 5;
            // 
            // BattleParseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.DoubleBuffered = true;
            this.Name = "BattleParseForm";
            this.Size = new System.Drawing.Size(708, 508);
            this.Load += new System.EventHandler(this.BattleParseForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxViewMode;
        private System.Windows.Forms.ToolStripButton toolStripButtonSelectFields;
        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;

        #region Construction, Destruction, Loading
        /// <summary>
        /// InitializeComponent must run first because later steps use the combo box and list view
        /// it creates. Setting SelectedIndex to 0 raises SelectedIndexChanged and so enters detail
        /// mode. The callbacks are kept in fields before any subscription so the same instances can
        /// be removed later.
        /// </summary>
        public BattleParseForm(ParseDisplayForm Parent) : base()
        {
            _Parent = Parent;
            InitializeComponent();

            _SummaryPanel = new SummaryForm();

            toolStripComboBoxViewMode.Items.Add(new ViewModeComboBoxItem("Detail", new ViewModeComboBoxItem.SetViewModeDelegate(SetDetailMode)));
            toolStripComboBoxViewMode.Items.Add(new ViewModeComboBoxItem("Summary", new ViewModeComboBoxItem.SetViewModeDelegate(SetSummaryMode)));
            toolStripComboBoxViewMode.SelectedIndex = 0;

            _OptionLookup = new Dictionary<Guid,bool>();

            CountChangedCallback = new EntityCountChangedCallback(OnEntityCountChanged);
            ChangedCallback = new EntityChangedCallback(OnEntityChanged);

            ParserApp.OnActiveParseChanged += new ParserApp.ActiveParseChangedCallback(ParserApp_OnActiveParseChanged);

            this.HandleCreated += new EventHandler(BattleParseForm_HandleCreated);
            ParserApp.OnDisplaySettingsChanged += new ParserApp.DisplaySettingsChangedCallback(BattleParseForm_DisplaySettingsChanged);

            InitializeColumnHeaders();
        }

        /// <summary>
        /// Returns early when nothing changed. The list is emptied before anything else so no row
        /// of the old parse stays shown, then sized to the new parse's player count and subscribed;
        /// with a null new parse it stays at zero rows.
        /// </summary>
        private void ParserApp_OnActiveParseChanged(ParseInstance OldParse, ParseInstance NewParse)
        {
            if (object.ReferenceEquals(OldParse, NewParse)) {
                return;
            }

            if (OldParse != null) {
                OldParse.Events.OnEntityChanged -= this.ChangedCallback;
                OldParse.Events.OnEntityCountChanged -= this.CountChangedCallback;
            }

            listViewStatParse.VirtualListSize = 0;

            if (NewParse != null) {
                //Update the listview.
                listViewStatParse.VirtualListSize = NewParse.Database.PlayerGetCount();

                NewParse.Events.OnEntityChanged += this.ChangedCallback;
                NewParse.Events.OnEntityCountChanged += this.CountChangedCallback;
            }
        }

        /// <summary>
        /// Redraws every row so cells are recomputed under the new settings; skipped when the list
        /// is hidden or has no rows, where there is nothing to redraw.
        /// </summary>
        void BattleParseForm_DisplaySettingsChanged()
        {
            if (listViewStatParse.Visible && (listViewStatParse.Items.Count > 0)) {
                listViewStatParse.RedrawItems(0, listViewStatParse.Items.Count - 1, false);
            }
        }

        void BattleParseForm_HandleCreated(object sender, EventArgs e)
        {

        }
        #endregion

        #region Show Form
        private void BattleParseForm_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region IStatColumnGenerator Members

        /// <summary>
        /// The getter returns a copy, so callers cannot change the lookup behind the list. The
        /// setter copies the map, rebuilds the columns as all required ones followed by the enabled
        /// optional ones in their original order, then resizes them. Example: with optional
        /// templates A, B and C and the map {A: true, C: false}, only A is added, and B, having no
        /// entry, is treated as off.
        /// </summary>
        public Dictionary<Guid, bool> SelectedOptions
        {
            get
            {
                return new Dictionary<Guid, bool>(_OptionLookup);
            }
            set
            {
                _OptionLookup = new Dictionary<Guid, bool>(value);

                listViewStatParse.Columns.Clear();
                foreach (var h in RequiredColumns) {
                    listViewStatParse.Columns.Add(h);
                }

                for (int i = 0; i < OptionalColumns.Length; ++i) {
                    var Template = OptionalColumns[i].Tag as DependentStatTemplate;
                    bool IsOn = false;
                    if (_OptionLookup.TryGetValue(Template.Guid, out IsOn)) {
                        if (IsOn) {
                            listViewStatParse.Columns.Add(OptionalColumns[i]);
                        }
                    }
                }

                AutosizeAllColumns();
            }
        }

        #endregion

        /// <summary>
        /// Has the stat manager fill both column arrays but shows only the required columns;
        /// optional ones appear once SelectedOptions is set.
        /// </summary>
        public void InitializeColumnHeaders()
        {
            ParserApp.StatManager.ManufactureColumns(ref RequiredColumns, ref OptionalColumns);
            
            foreach (var head in RequiredColumns) {
                listViewStatParse.Columns.Add(head);
            }

            AutosizeAllColumns();
        }

        /// <summary>
        /// Widths depend on header text only, not cell contents: a header measuring 40 pixels in
        /// the list's font gets width 40 + 12 = 52.
        /// </summary>
        private void AutosizeAllColumns()
        {
            for (int i = 0; i < listViewStatParse.Columns.Count; ++i) {
                listViewStatParse.Columns[i].Width = TextRenderer.MeasureText(listViewStatParse.Columns[i].Text, listViewStatParse.Font).Width + 12;
            }
        }

        #region Event Handlers

        /// <summary>
        /// Raised by the parse when one player's data changes; only that player's row is redrawn,
        /// found by name, and an index of -1 is treated as not found and skipped.
        /// </summary>
        public void OnEntityChanged(string EntityName)
        {
            int index = ParserApp.ActiveParse.Database.PlayerGetIndex(EntityName);
            if (index != -1) {
                listViewStatParse.RedrawItems(index, index, false);
            }
        }

        /// <summary>
        /// Changing the virtual size makes the list request the new rows through
        /// RetrieveVirtualItem.
        /// </summary>
        public void OnEntityCountChanged(int NewCount)
        {
            listViewStatParse.VirtualListSize = NewCount;
        }
        #endregion

        #region
        /// <summary>
        /// Puts the list back in the lower pane and takes the summary panel out.
        /// </summary>
        private void SetDetailMode()
        {
            splitContainer1.Panel2.Controls.Add(listViewStatParse);
            listViewStatParse.Visible = true;

            splitContainer1.Panel2.Controls.Remove(_SummaryPanel);
        }

        /// <summary>
        /// Does the same steps as SetSummaryMode, rebuilding the HTML from the current parse.
        /// </summary>
        private void SetReportMode()
        {
            splitContainer1.Panel2.Controls.Add(_SummaryPanel);
            _SummaryPanel.HtmlText = BuildHtmlSummary();
            _SummaryPanel.Visible = true;

            splitContainer1.Panel2.Controls.Remove(listViewStatParse);
        }

        /// <summary>
        /// The HTML is built once on entry; later parse events only redraw the list, so the summary
        /// shows the state at that moment until this mode is entered again.
        /// </summary>
        private void SetSummaryMode()
        {
            splitContainer1.Panel2.Controls.Add(_SummaryPanel);
            _SummaryPanel.HtmlText = BuildHtmlSummary();
            _SummaryPanel.Visible = true;

            splitContainer1.Panel2.Controls.Remove(listViewStatParse);
        }
        #endregion

        #region Build Summary
        /// <summary>
        /// Uses the active parse and the current column choices, so the summary follows the same
        /// optional fields as the list; the builder's output goes through HtmlWrapper.WrapHtml.
        /// </summary>
        private string BuildHtmlSummary()
        {
            AllMeleeHtmlSummaryBuilder SumBuilder = new AllMeleeHtmlSummaryBuilder(ParserApp.ActiveParse, _OptionLookup);
            return HtmlWrapper.WrapHtml(SumBuilder.BuildSummary());
        }
        #endregion

        /// <summary>
        /// Keeps a column no narrower than its widest text plus padding on both sides. Example:
        /// header text 50 px, widest cell 70 px, padding p: any width below 70 + 2p is raised to 70
        /// + 2p. In virtual mode, reading Items[i] goes through RetrieveVirtualItem, so every cell
        /// of every row is rebuilt here.
        /// </summary>
        private void listViewStatParse_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            ColumnHeader head = listViewStatParse.Columns[e.ColumnIndex];

            int minWidth = 0;

            minWidth = TextRenderer.MeasureText(head.Text, listViewStatParse.Font).Width;
                
            for(int i = 0; i < listViewStatParse.Items.Count; ++i) {
                ListViewItem.ListViewSubItem item = listViewStatParse.Items[i].SubItems[e.ColumnIndex];
                minWidth = Math.Max(TextRenderer.MeasureText(item.Text, item.Font).Width, minWidth);
            }

            if (head.Width < minWidth + (2*Constants.ColumnHeaderPixelPadding)) {
                head.Width = minWidth + (2*Constants.ColumnHeaderPixelPadding);
            }
        }

        private void toolStripButtonSelectFields_Click(object sender, EventArgs e)
        {
            _Parent.SelectReportFields();
        }

        /// <summary>
        /// Each combo item carries its own mode delegate, so a selection change runs SetDetailMode
        /// or SetSummaryMode directly.
        /// </summary>
        private void toolStripComboBoxViewMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ViewModeComboBoxItem item = (ViewModeComboBoxItem)toolStripComboBoxViewMode.SelectedItem;
            item.PerformAction();
        }

        private void listViewStatParse_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
            
        }

        /// <summary>
        /// Builds row e.ItemIndex on demand: looks the player up by index, then for each shown
        /// column, in column order, asks the stat manager for that column's statistic for this
        /// player and formats it against the active parse, showing "---" where no instance exists.
        /// </summary>
        private void listViewStatParse_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            var row = ParserApp.ActiveParse.Database.PlayerLookup(e.ItemIndex);

            List<string> SubItems = new List<string>();

            foreach (ColumnHeader ch in listViewStatParse.Columns) {
                var info = new EntityInfo(ParserApp.ActiveParse,row.PlayerName, EntityType.Player);
                var template = (DependentStatTemplate)ch.Tag;

                var instance = ParserApp.StatManager.GetDisplayStatisticInstance(info, template.Guid);
                if (instance != null) {
                    SubItems.Add(instance.Calculate(ParserApp.ActiveParse));
                }
                else {
                    SubItems.Add("---");
                }
            }

            // There is one string per column, so the first becomes the item text and the rest its
            // sub-items.
            e.Item = new ListViewItem(SubItems.ToArray());
            
        }
    }
}
