/*
 * Shows which salvage cells each player of the active parse has obtained, and lets the user build
 * an ordered list of rule entries for each cell, kept in memory and loaded from or saved to a
 * file. The constructor seeds one empty DistributionRule and one rules row per Cell value, then
 * subscribes to active-parse changes. On each change the old parse's salvage event is unhooked,
 * the player list is rebuilt, and the new parse is hooked, so its events refresh one player row at
 * a time. Double-clicking a rules row opens an InPlaceEditor over the rule column; an accepted
 * entry is appended to that cell's rule and ShowRules redraws every row. Dispose unhooks both
 * events so that neither keeps calling into a disposed panel.
 */
namespace BraroVik.Salvage
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Salvage view: the cells each player of the active parse obtained, and the distribution rule of each cell.
    /// </summary>
    public class SalvageCellPanel : UserControl
    {
        /// <summary>
        /// Description and pattern pairs separated by '|', shared by both dialogs; the first pair,
        /// *.xml, is the one selected when a dialog opens.
        /// </summary>
        private const string RulesFileFilter = "Salvage rules (*.xml)|*.xml|All files (*.*)|*.*";
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStripMenu;
        private System.Windows.Forms.ToolStripButton toolStripButtonLoad;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;
        private System.Windows.Forms.ToolStripLabel toolStripLabelHint;
        private System.Windows.Forms.SplitContainer splitContainerLists;
        private System.Windows.Forms.ListView listViewPlayers;
        private System.Windows.Forms.ColumnHeader columnHeaderPlayer;
        private System.Windows.Forms.ColumnHeader columnHeaderCells;
        private System.Windows.Forms.ListView listViewRules;
        private System.Windows.Forms.ColumnHeader columnHeaderCell;
        private System.Windows.Forms.ColumnHeader columnHeaderRule;
        /// <summary>
        /// A single delegate instance, created in the constructor, is added to and removed from
        /// each parse's salvage event.
        /// </summary>
        private BraroVik.Serialization.DataStore.SalvageEntityChangedCallback SalvageEntityChangedCallback;
        /// <summary>
        /// Holds one rule for each Cell value. The constructor fills every key, and Delete and Load
        /// only replace values, so ShowRules and Save can index any Cell without checking.
        /// </summary>
        private Dictionary<SalvageInfo.Cell, DistributionRule> _Rules;
        /// <summary>
        /// Null whenever no edit is open; EndEdit returns at once in that case.
        /// </summary>
        private InPlaceEditor _Editor;
        /// <summary>
        /// The cell chosen at double-click; its rule receives the accepted entry even if the
        /// selection moves while the editor is open.
        /// </summary>
        private SalvageInfo.Cell _EditedCell;

        /// <summary>
        /// The unhooking runs even when disposing is false, because ParserApp's static event would
        /// otherwise keep reaching this panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            ParserApp.OnActiveParseChanged -= new ParserApp.ActiveParseChangedCallback(ParserApp_OnActiveParseChanged);
            // Only the current parse needs unhooking, because the change handler has already
            // unhooked every earlier parse.
            if (ParserApp.ActiveParse != null)
            {
                ParserApp.ActiveParse.Events.OnSalvageEntityChanged -= this.SalvageEntityChangedCallback;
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
            this.toolStripButtonLoad = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelHint = new System.Windows.Forms.ToolStripLabel();
            this.splitContainerLists = new System.Windows.Forms.SplitContainer();
            this.listViewPlayers = new System.Windows.Forms.ListView();
            this.columnHeaderPlayer = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCells = new System.Windows.Forms.ColumnHeader();
            this.listViewRules = new System.Windows.Forms.ListView();
            this.columnHeaderCell = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRule = new System.Windows.Forms.ColumnHeader();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStripMenu.SuspendLayout();
            this.splitContainerLists.Panel1.SuspendLayout();
            this.splitContainerLists.Panel2.SuspendLayout();
            this.splitContainerLists.SuspendLayout();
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
            this.splitContainer1.Panel2.Controls.Add(this.splitContainerLists);
            this.splitContainer1.Size = new System.Drawing.Size(672, 448);
            this.splitContainer1.SplitterDistance = 28;
            this.splitContainer1.TabIndex = 0;
            // 
            // toolStripMenu
            // 
            this.toolStripMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonLoad,
            this.toolStripButtonSave,
            this.toolStripLabelHint});
            this.toolStripMenu.Location = new System.Drawing.Point(0, 0);
            this.toolStripMenu.Name = "toolStripMenu";
            this.toolStripMenu.Size = new System.Drawing.Size(672, 25);
            this.toolStripMenu.TabIndex = 5;
            this.toolStripMenu.Text = "toolStrip1";
            // 
            // toolStripButtonLoad
            // 
            this.toolStripButtonLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonLoad.Name = "toolStripButtonLoad";
            this.toolStripButtonLoad.Text = "Load Rules...";
            this.toolStripButtonLoad.Click += new System.EventHandler(this.toolStripButtonLoad_Click);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Text = "Save Rules...";
            this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // toolStripLabelHint
            // 
            this.toolStripLabelHint.Name = "toolStripLabelHint";
            this.toolStripLabelHint.Text = "Double-click a cell to add jobs; Delete clears.";
            // 
            // splitContainerLists
            // 
            this.splitContainerLists.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerLists.Location = new System.Drawing.Point(0, 0);
            this.splitContainerLists.Name = "splitContainerLists";
            // 
            // splitContainerLists.Panel1
            // 
            this.splitContainerLists.Panel1.Controls.Add(this.listViewPlayers);
            // 
            // splitContainerLists.Panel2
            // 
            this.splitContainerLists.Panel2.Controls.Add(this.listViewRules);
            this.splitContainerLists.Size = new System.Drawing.Size(672, 416);
            this.splitContainerLists.SplitterDistance = 300;
            this.splitContainerLists.TabIndex = 0;
            // 
            // listViewPlayers
            // 
            this.listViewPlayers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderPlayer,
            this.columnHeaderCells});
            this.listViewPlayers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewPlayers.FullRowSelect = true;
            this.listViewPlayers.Location = new System.Drawing.Point(0, 0);
            this.listViewPlayers.Name = "listViewPlayers";
            this.listViewPlayers.Size = new System.Drawing.Size(300, 416);
            this.listViewPlayers.TabIndex = 0;
            this.listViewPlayers.UseCompatibleStateImageBehavior = false;
            this.listViewPlayers.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderPlayer
            // 
            this.columnHeaderPlayer.Text = "Player";
            this.columnHeaderPlayer.Width = 90;
            // 
            // columnHeaderCells
            // 
            this.columnHeaderCells.Text = "Cells Obtained";
            this.columnHeaderCells.Width = 200;
            // 
            // listViewRules
            // 
            this.listViewRules.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCell,
            this.columnHeaderRule});
            this.listViewRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewRules.FullRowSelect = true;
            this.listViewRules.Location = new System.Drawing.Point(0, 0);
            this.listViewRules.Name = "listViewRules";
            this.listViewRules.Size = new System.Drawing.Size(368, 416);
            this.listViewRules.TabIndex = 0;
            this.listViewRules.UseCompatibleStateImageBehavior = false;
            this.listViewRules.View = System.Windows.Forms.View.Details;
            this.listViewRules.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewRules_MouseDoubleClick);
            this.listViewRules.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewRules_KeyDown);
            // 
            // columnHeaderCell
            // 
            this.columnHeaderCell.Text = "Cell";
            this.columnHeaderCell.Width = 100;
            // 
            // columnHeaderRule
            // 
            this.columnHeaderRule.Text = "Distribution Rule";
            this.columnHeaderRule.Width = 260;
            // 
            // SalvageCellPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.DoubleBuffered = true;
            this.Name = "SalvageCellPanel";
            this.Size = new System.Drawing.Size(672, 448);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.splitContainerLists.Panel1.ResumeLayout(false);
            this.splitContainerLists.Panel2.ResumeLayout(false);
            this.splitContainerLists.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Creates the panel with an empty rule for every cell; it follows the active parse.
        /// </summary>
        public SalvageCellPanel()
        {
            // Runs first because the loop below adds rows to listViewRules, which is created here.
            InitializeComponent();

            _Rules = new Dictionary<SalvageInfo.Cell, DistributionRule>();
            // Rows follow the enum's declaration order; each Tag keeps its Cell, which ShowRules,
            // double-click and Delete cast back.
            foreach (SalvageInfo.Cell Cell in Enum.GetValues(typeof(SalvageInfo.Cell)))
            {
                _Rules[Cell] = new DistributionRule(Cell);
                ListViewItem Item = new ListViewItem(new string[] { Cell.ToString(), string.Empty });
                Item.Tag = Cell;
                listViewRules.Items.Add(Item);
            }

            this.SalvageEntityChangedCallback = new BraroVik.Serialization.DataStore.SalvageEntityChangedCallback(Salvage_OnEntityChanged);
            // Subscribed last, so that a change raised at once finds _Rules and the callback
            // ready.
            ParserApp.OnActiveParseChanged += new ParserApp.ActiveParseChangedCallback(ParserApp_OnActiveParseChanged);
        }

        private void ParserApp_OnActiveParseChanged(ParseInstance OldParse, ParseInstance NewParse)
        {
            // The same parse again needs nothing redone, so the list and the subscription stay as
            // they are.
            if (OldParse == NewParse)
            {
                return;
            }

            if (OldParse != null)
            {
                OldParse.Events.OnSalvageEntityChanged -= this.SalvageEntityChangedCallback;
            }

            // Old rows are dropped in every case; with a null new parse the list simply stays
            // empty.
            listViewPlayers.Items.Clear();

            if (NewParse != null)
            {
                int PlayerCount = NewParse.Database.PlayerGetCount();
                for (int Index = 0; Index < PlayerCount; Index++)
                {
                    // UpdatePlayer adds a row only when no row has that name, so a name returned
                    // twice yields one row.
                    UpdatePlayer(NewParse, NewParse.Database.PlayerLookup(Index).PlayerName);
                }
                NewParse.Events.OnSalvageEntityChanged += this.SalvageEntityChangedCallback;
            }
        }

        /// <summary>
        /// Updates the named player's row against ActiveParse, which is the parse that raised the
        /// event because only the active parse is subscribed. A name not yet listed gets a new row.
        /// </summary>
        private void Salvage_OnEntityChanged(string EntityName)
        {
            UpdatePlayer(ParserApp.ActiveParse, EntityName);
        }

        private void UpdatePlayer(ParseInstance Parse, string PlayerName)
        {
            List<string> Cells = new List<string>();
            // Cells are listed in enum order. For example, a player holding Virga and Incus shows
            // "Incus, Virga", and a player holding none shows an empty cell.
            foreach (SalvageInfo.Cell Cell in Enum.GetValues(typeof(SalvageInfo.Cell)))
            {
                if (Parse.Database.SalvageQueryCellObtained(PlayerName, Cell))
                {
                    Cells.Add(Cell.ToString());
                }
            }

            // The string indexer looks rows up by Name and returns null when none matches, which
            // is why new rows get Name set below.
            ListViewItem Item = listViewPlayers.Items[PlayerName];
            if (Item == null)
            {
                Item = new ListViewItem(new string[] { PlayerName, string.Empty });
                Item.Name = PlayerName;
                listViewPlayers.Items.Add(Item);
            }
            Item.SubItems[1].Text = string.Join(", ", Cells);
        }

        private void ShowRules()
        {
            foreach (ListViewItem Item in listViewRules.Items)
            {
                // Entries are joined in list order; two entries A and B show as "A > B".
                Item.SubItems[1].Text = string.Join(" > ", _Rules[(SalvageInfo.Cell)Item.Tag].Entries);
            }
        }

        private void listViewRules_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // GetItemAt returns null for the empty area below the last row.
            ListViewItem Item = listViewRules.GetItemAt(e.X, e.Y);
            if (Item == null)
            {
                return;
            }

            // Closes any open editor first, so at most one sits in the list view and _EditedCell
            // is not switched under it.
            EndEdit();
            _EditedCell = (SalvageInfo.Cell)Item.Tag;
            _Editor = new InPlaceEditor(_EditedCell);
            // Covers the rule column of the clicked row. Widths are read now, so resized columns
            // are followed; with the designer widths, a row at X 0 gets an editor at X 100 that is
            // 260 wide.
            _Editor.Bounds = new Rectangle(Item.Bounds.X + columnHeaderCell.Width, Item.Bounds.Y, columnHeaderRule.Width, _Editor.Height);
            _Editor.EditingAccepted += new InPlaceEditor.OnEditAcceptedHandler(Editor_EditingAccepted);
            _Editor.EditingCancelled += new InPlaceEditor.OnEditCancelledHandler(EndEdit);
            // Added as a child of the list view so that it draws over the row.
            listViewRules.Controls.Add(_Editor);
            _Editor.Focus();
        }

        private void Editor_EditingAccepted(RuleEntry Entry)
        {
            // EndEdit runs before ShowRules, so the redraw happens with the editor already
            // unhooked.
            _Rules[_EditedCell].AddEntry(Entry, false);
            EndEdit();
            ShowRules();
        }

        private void EndEdit()
        {
            if (_Editor == null)
            {
                return;
            }

            // Unhooked at once: the editor reports again when it loses the focus.
            InPlaceEditor Editor = _Editor;
            // Cleared before unhooking, so a re-entrant call stops at the null check.
            _Editor = null;
            Editor.EditingAccepted -= new InPlaceEditor.OnEditAcceptedHandler(Editor_EditingAccepted);
            Editor.EditingCancelled -= new InPlaceEditor.OnEditCancelledHandler(EndEdit);
            // Removal and disposal are posted for later because EndEdit usually runs inside one of
            // the editor's own event handlers. The captured local, not _Editor, is removed, so a
            // newer editor is left alone.
            this.BeginInvoke(new MethodInvoker(delegate
            {
                listViewRules.Controls.Remove(Editor);
                Editor.Dispose();
            }));
        }

        private void listViewRules_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete)
            {
                return;
            }

            // Every selected row is cleared; each gets a fresh empty rule, while the other cells
            // keep theirs.
            foreach (ListViewItem Item in listViewRules.SelectedItems)
            {
                SalvageInfo.Cell Cell = (SalvageInfo.Cell)Item.Tag;
                _Rules[Cell] = new DistributionRule(Cell);
            }
            ShowRules();
        }

        private void toolStripButtonLoad_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog RulesFileDialog = new OpenFileDialog())
            {
                RulesFileDialog.Filter = RulesFileFilter;
                RulesFileDialog.Title = "Load Salvage Rules";
                RulesFileDialog.RestoreDirectory = true;
                if (RulesFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                try
                {
                    // Parsing comes first, so a file that fails to load throws before any rule is
                    // reset and leaves _Rules unchanged.
                    List<DistributionRule> Rules = new RulesSerializer().Deserialize(RulesFileDialog.FileName);
                    // Resets every cell, then lets the file's rules overwrite theirs: cells absent
                    // from the file end up empty, and a cell listed twice keeps the later rule.
                    foreach (SalvageInfo.Cell Cell in Enum.GetValues(typeof(SalvageInfo.Cell)))
                    {
                        _Rules[Cell] = new DistributionRule(Cell);
                    }
                    foreach (DistributionRule Rule in Rules)
                    {
                        _Rules[Rule.CellType] = Rule;
                    }
                }
                catch (Exception Ex)
                {
                    MessageBox.Show("An error occured while loading the file.  " + Ex.Message);
                }
                // Also runs after an error, where it just redraws the unchanged rules.
                ShowRules();
            }
        }

        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog RulesFileDialog = new SaveFileDialog())
            {
                RulesFileDialog.Filter = RulesFileFilter;
                // Appended when the typed name has no extension.
                RulesFileDialog.DefaultExt = ".xml";
                RulesFileDialog.Title = "Save Salvage Rules";
                RulesFileDialog.OverwritePrompt = true;
                RulesFileDialog.RestoreDirectory = true;
                if (RulesFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // Writes one rule for each Cell in enum order, empty ones included, so loading a
                // saved file restores every cell.
                List<DistributionRule> Rules = new List<DistributionRule>();
                foreach (SalvageInfo.Cell Cell in Enum.GetValues(typeof(SalvageInfo.Cell)))
                {
                    Rules.Add(_Rules[Cell]);
                }

                try
                {
                    new RulesSerializer().Serialize(Rules, RulesFileDialog.FileName);
                }
                catch (Exception Ex)
                {
                    MessageBox.Show("An error occured while saving the file.  " + Ex.Message);
                }
            }
        }
    }
}
