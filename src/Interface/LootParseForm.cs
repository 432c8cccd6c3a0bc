using BraroVik.Serialization;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BraroVik.Interface
{
    /// <summary>
    /// Shows the loot, dig and mine lists of the active parse, and the HTML summaries, in the lower
    /// panel. Only one view is in the panel at a time.
    /// </summary>
    public class LootParseForm : UserControl
    {
        /// <summary>
        /// A reference to the summary panel
        /// </summary>
        /// <remarks>This only needs to be instantiated once, since we can just call
        /// SummaryForm.HtmlText to refresh it (instant as opposed to the normal
        /// web Navigate() mode)</remarks>
        private SummaryForm _SummaryPanel;

        /// <summary>
        /// A flag indicating whether or not the window handle has been created
        /// </summary>
        /// <remarks>This is used because the 'Begin...Invoke' functions called
        /// from event handlers as a quick and dirty way to make sure we're in 
        /// the correct thread context will only run after the window handle
        /// is established.  While this should never be a problem since events
        /// will only fire once the handle is established, Application.Exit
        /// for some reason ends up firing multiple events after the handle is
        /// destroyed, which wouldn't necessarily be a problem because we 
        /// check IsHandleCreated, but BeginInvoke doesn't fire the events
        /// at all if IsHandleCreated is false anyway, which means that they
        /// run multiple times at program shutdown, which against an ex-database
        /// causes a runtime exception to fire.</remarks>
        private bool _HandleCreated = false;

        /// <summary>
        /// The delegates are kept in fields so that the same instances can be removed in
        /// ParserApp_OnActiveParseChanged and in Dispose.
        /// </summary>
        private DataStore.ItemCountChangedCallback ItemCountChangedHandler;
        private DataStore.ItemChangedCallback ItemChangedHandler;
        private DataStore.ItemCountChangedCallback ItemDugCountChangedHandler;
        private DataStore.ItemChangedCallback ItemDugChangedHandler;
        private DataStore.ItemCountChangedCallback ItemMinedCountChangedHandler;
        private DataStore.ItemChangedCallback ItemMinedChangedHandler;


        public LootParseForm()
        {
            // This must come first. Setting SelectedIndex below raises SelectedIndexChanged, which
            // InitializeComponent wires up, and so runs SetDetailMode at once.
            InitializeComponent();
            
            toolStripComboBoxViewMode.Items.Add(new ViewModeComboBoxItem(
                "Live View",
                SetDetailMode
                ));
            toolStripComboBoxViewMode.Items.Add(new ViewModeComboBoxItem(
                "By Item (Html)",
                SetByItemMode
                ));
            toolStripComboBoxViewMode.Items.Add(new ViewModeComboBoxItem(
                "By Enemy (Html)",
                SetByEnemyMode
                ));
            toolStripComboBoxViewMode.Items.Add(new ViewModeComboBoxItem(
                "Summary (Html)",
                SetSummaryMode
                ));
            toolStripComboBoxViewMode.Items.Add(new ViewModeComboBoxItem(
                "Digging (Live View)",
                SetDiggingMode
                )); 
            toolStripComboBoxViewMode.Items.Add(new ViewModeComboBoxItem(
                "Mining (Live View)",
                SetMiningMode
                ));
            // The order of the items above sets their indexes, so index 0 is "Live View" and that
            // is the starting mode. Every item must be a ViewModeComboBoxItem, because the
            // selection handler casts to it.
            toolStripComboBoxViewMode.SelectedIndex = 0;

            _SummaryPanel = new SummaryForm();

            this.ItemCountChangedHandler = new DataStore.ItemCountChangedCallback(
                this.LootStats_OnItemCountChanged);
            this.ItemChangedHandler = new DataStore.ItemChangedCallback(
                this.LootStats_OnItemsChanged);

            this.ItemDugCountChangedHandler = new DataStore.ItemCountChangedCallback(
                this.LootStats_OnItemDugCountChanged);
            this.ItemDugChangedHandler = new DataStore.ItemChangedCallback(
                this.LootStats_OnItemsDugChanged);

            this.ItemMinedCountChangedHandler = new DataStore.ItemCountChangedCallback(
                this.LootStats_OnItemMinedCountChanged);
            this.ItemMinedChangedHandler = new DataStore.ItemChangedCallback(
                this.LootStats_OnItemsMinedChanged);

            // ParserApp keeps a reference to this control through this handler until Dispose
            // removes it.
            ParserApp.OnActiveParseChanged += ParserApp_OnActiveParseChanged;


            // _HandleCreated follows the handle's whole lifetime, so the event handlers below do
            // nothing before the handle exists or after it is destroyed.
            this.HandleCreated += new EventHandler(LootParseForm_HandleCreated);
            this.HandleDestroyed += delegate(object sender, EventArgs e) { _HandleCreated = false; };
        }

        void ParserApp_OnActiveParseChanged(ParseInstance OldParse, ParseInstance NewParse)
        {
            // If the same parse is set again, this returns early so the handlers are not removed
            // and added again.
            if (OldParse == NewParse)
            {
                return;
            }

            if (OldParse != null)
            {
                OldParse.Events.OnItemCountChanged -= ItemCountChangedHandler;
                OldParse.Events.OnItemsChanged -= ItemChangedHandler;

                OldParse.Events.OnItemDugCountChanged -= ItemDugCountChangedHandler;
                OldParse.Events.OnItemsDugChanged -= ItemDugChangedHandler;

                OldParse.Events.OnItemMinedCountChanged -= ItemMinedCountChangedHandler;
                OldParse.Events.OnItemsMinedChanged -= ItemMinedChangedHandler;
            }

            // The lists are emptied so they never ask the new parse for rows by the old parse's
            // counts. They stay empty until the new parse raises a change event.
            this.listViewLootParse.VirtualListSize = 0;
            this.listViewDigParse.VirtualListSize = 0;
            this.listViewMineParse.VirtualListSize = 0;

            if (NewParse != null)
            {

                NewParse.Events.OnItemCountChanged += ItemCountChangedHandler;
                NewParse.Events.OnItemsChanged += ItemChangedHandler;

                NewParse.Events.OnItemDugCountChanged += ItemDugCountChangedHandler;
                NewParse.Events.OnItemsDugChanged += ItemDugChangedHandler;

                NewParse.Events.OnItemMinedCountChanged += ItemMinedCountChangedHandler;
                NewParse.Events.OnItemsMinedChanged += ItemMinedChangedHandler;
            }
        }

        void LootParseForm_HandleCreated(object sender, EventArgs e)
        {
            _HandleCreated = true;
        }

        //This sort of stuff probably shouldn't be in the UI code...
        void LootParseForm_DisplaySettingsChanged()
        {
            //Since the displayed item name changes when certain display options are
            //set, we need to refresh all visible rows
            if (this.listViewLootParse.Visible && this.listViewLootParse.Items.Count > 0)
            {
                // The Count > 0 check is needed because an empty list would give RedrawItems a
                // last index of -1. In virtual mode Items.Count is the VirtualListSize.
                this.listViewLootParse.RedrawItems(
                    0,
                    this.listViewLootParse.Items.Count - 1,
                    false);
            }

            if (this.listViewDigParse.Visible && this.listViewDigParse.Items.Count > 0)
            {
                this.listViewDigParse.RedrawItems(
                    0,
                    this.listViewDigParse.Items.Count - 1,
                    false);
            }

            if (this.listViewMineParse.Visible && this.listViewMineParse.Items.Count > 0)
            {
                this.listViewMineParse.RedrawItems(
                    0,
                    this.listViewMineParse.Items.Count - 1,
                    false);
            }
        }

        /// <summary>
        /// Performs some initial data loading
        /// </summary>
        private void LootParseForm_Load(object sender, EventArgs e)
        {
            // This covers a parse that was already active before the control loaded; later parses
            // are handled by ParserApp_OnActiveParseChanged.
            if (ParserApp.ActiveParse != null)
            {
                this.listViewLootParse.VirtualListSize = ParserApp.ActiveParse.Database.ItemGetCount();
            }

            if (ParserApp.ActiveParse != null)
            {
                this.listViewDigParse.VirtualListSize = ParserApp.ActiveParse.Database.ItemsDugGetCount();
            }

            if (ParserApp.ActiveParse != null)
            {
                this.listViewMineParse.VirtualListSize = ParserApp.ActiveParse.Database.ItemsMinedGetCount();
            }
        }

        /// <summary>
        /// Event handler for when the enemies list changes
        /// </summary>
        /// <remarks>This event handler covers just about every possibility, since
        /// next to anything (represented by ANY mob) can drop any of those items,
        /// and the stats for those items will need to be updated</remarks>
        private void LootStats_OnItemsChanged()
        {
            if(!_HandleCreated) return;

            // BeginInvoke queues the update on the UI thread. ActiveParse is read when the
            // delegate runs, not when the event fires.
            listViewLootParse.BeginInvoke(new System.EventHandler(
                delegate(object sender, EventArgs e)
                {
                    this.listViewLootParse.VirtualListSize =
                        ParserApp.ActiveParse.Database.ItemGetCount();
                }));
        }

        /// <summary>
        /// Event handler for when the items dug enemies list changes
        /// </summary>
        /// <remarks>This event handler covers just about every possibility, since
        /// next to anything (represented by ANY mob) can drop any of those items,
        /// and the stats for those items will need to be updated</remarks>
        private void LootStats_OnItemsDugChanged()
        {
            if (!_HandleCreated) return;

            listViewDigParse.BeginInvoke(new System.EventHandler(
                delegate(object sender, EventArgs e)
                {
                    this.listViewDigParse.VirtualListSize =
                        ParserApp.ActiveParse.Database.ItemsDugGetCount();
                }));
        }

        /// <summary>
        /// Event handler for when the items mined enemies list changes
        /// </summary>
        /// <remarks>This event handler covers just about every possibility, since
        /// next to anything (represented by ANY mob) can drop any of those items,
        /// and the stats for those items will need to be updated</remarks>
        private void LootStats_OnItemsMinedChanged()
        {
            if (!_HandleCreated) return;

            listViewMineParse.BeginInvoke(new System.EventHandler(
                delegate(object sender, EventArgs e)
                {
                    this.listViewMineParse.VirtualListSize =
                        ParserApp.ActiveParse.Database.ItemsMinedGetCount();
                }));
        }

        /// <summary>
        /// Event handler for when the enemies list changes
        /// </summary>
        /// <remarks>This event handler covers just about every possibility, since
        /// next to anything (represented by ANY mob) can drop any of those items,
        /// and the stats for those items will need to be updated</remarks>
        private void LootStats_OnItemCountChanged()
        {
            if (!_HandleCreated) return;

            // This handler sets the size on the thread that raises the event; the handlers above
            // marshal through BeginInvoke.
            this.listViewLootParse.VirtualListSize =
                ParserApp.ActiveParse.Database.ItemGetCount();
        }

        /// <summary>
        /// Event handler for when the Items Dug list changes
        /// </summary>
        /// <remarks>This event handler covers just about every possibility, since
        /// next to anything (represented by ANY mob) can drop any of those items,
        /// and the stats for those items will need to be updated</remarks>
        private void LootStats_OnItemDugCountChanged()
        {
            if (!_HandleCreated)
                return;

            this.listViewDigParse.VirtualListSize =
                ParserApp.ActiveParse.Database.ItemsDugGetCount();
        }

        /// <summary>
        /// Event handler for when the Items Mined list changes
        /// </summary>
        /// <remarks>This event handler covers just about every possibility, since
        /// next to anything (represented by ANY mob) can drop any of those items,
        /// and the stats for those items will need to be updated</remarks>
        private void LootStats_OnItemMinedCountChanged()
        {
            if (!_HandleCreated)
                return;

            this.listViewMineParse.VirtualListSize =
                ParserApp.ActiveParse.Database.ItemsMinedGetCount();
        }

        /// <summary>
        /// Changes the view mode to 'Detail' (default)
        /// </summary>
        private void SetDetailMode()
        {
            // The chosen view is added before the others are removed. The designer docks only the
            // dig and mine lists, not this one.
            this.splitContainer1.Panel2.Controls.Add(this.listViewLootParse);
            this.listViewLootParse.Visible = true;

            this.splitContainer1.Panel2.Controls.Remove(_SummaryPanel);
            this.splitContainer1.Panel2.Controls.Remove(this.listViewDigParse);
            this.DiggingLabel.Text = "";
            this.splitContainer1.Panel2.Controls.Remove(this.listViewMineParse);
        }

        /// <summary>
        /// Changes the view mode to 'By Item'
        /// </summary>
        private void SetByItemMode()
        {
            // The summary is built once each time this mode is chosen. It is a snapshot and does
            // not follow later changes the way the live lists do.
            LootSummaryBuilder summaryBuilder = new LootSummaryBuilder(ParserApp.ActiveParse,
                LootSummaryBuilder.HtmlBuildMode.ByItem);

            this.splitContainer1.Panel2.Controls.Add(_SummaryPanel);

            // HtmlText is set on the one SummaryForm instance; no new panel is made per mode.
            _SummaryPanel.HtmlText = HtmlWrapper.WrapHtml(summaryBuilder.BuildSummary());
            _SummaryPanel.Visible = true;

            // Controls removed from the panel are not disposed. They keep their state for when
            // their mode is chosen again.
            this.splitContainer1.Panel2.Controls.Remove(this.listViewLootParse);
            this.splitContainer1.Panel2.Controls.Remove(this.listViewDigParse);
            this.DiggingLabel.Text = "";
            this.splitContainer1.Panel2.Controls.Remove(this.listViewMineParse);
        }

        /// <summary>
        /// Changes the view mode to 'By Enemy'
        /// </summary>
        private void SetByEnemyMode()
        {
            LootSummaryBuilder summaryBuilder = new LootSummaryBuilder(ParserApp.ActiveParse,
                LootSummaryBuilder.HtmlBuildMode.ByEnemy);

            this.splitContainer1.Panel2.Controls.Add(_SummaryPanel);

            _SummaryPanel.HtmlText = HtmlWrapper.WrapHtml(summaryBuilder.BuildSummary());
            _SummaryPanel.Visible = true;

            this.splitContainer1.Panel2.Controls.Remove(this.listViewLootParse);
            this.splitContainer1.Panel2.Controls.Remove(this.listViewDigParse);
            this.DiggingLabel.Text = "";
            this.splitContainer1.Panel2.Controls.Remove(this.listViewMineParse);
        }

        /// <summary>
        /// Changes the view mode to 'Summary'
        /// </summary>
        private void SetSummaryMode()
        {
            LootSummaryBuilder summaryBuilder = new LootSummaryBuilder(ParserApp.ActiveParse, 
                LootSummaryBuilder.HtmlBuildMode.GlobalSummary);

            this.splitContainer1.Panel2.Controls.Add(_SummaryPanel);

            _SummaryPanel.HtmlText = HtmlWrapper.WrapHtml(summaryBuilder.BuildSummary());
            _SummaryPanel.Visible = true;

            this.splitContainer1.Panel2.Controls.Remove(this.listViewLootParse);
            this.splitContainer1.Panel2.Controls.Remove(this.listViewDigParse);
            this.DiggingLabel.Text = "";
            this.splitContainer1.Panel2.Controls.Remove(this.listViewMineParse);
        }
        /// <summary>
        /// Changes the view mode to 'Digging'
        /// </summary>
        private void SetDiggingMode()
        {
            this.splitContainer1.Panel2.Controls.Add(this.listViewDigParse);
            this.listViewDigParse.Visible = true;

            this.splitContainer1.Panel2.Controls.Remove(_SummaryPanel);
            this.splitContainer1.Panel2.Controls.Remove(this.listViewLootParse);
            this.splitContainer1.Panel2.Controls.Remove(this.listViewMineParse);
        }

        /// <summary>
        /// Changes the view mode to 'Mining'
        /// </summary>
        private void SetMiningMode()
        {
            this.splitContainer1.Panel2.Controls.Add(this.listViewMineParse);
            this.listViewMineParse.Visible = true;

            this.splitContainer1.Panel2.Controls.Remove(_SummaryPanel);
            this.splitContainer1.Panel2.Controls.Remove(this.listViewLootParse);
            this.splitContainer1.Panel2.Controls.Remove(this.listViewDigParse);
            this.DiggingLabel.Text = "";
        }

        /// <summary>
        /// Adjusts column widths when one of the columns is changed
        /// </summary>
        private void listViewLootParse_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            ColumnHeader column = this.listViewLootParse.Columns[e.ColumnIndex];
            int maxWidthKnown = 0;

            // The header text sets the lowest width, so a list with no rows still fits its header.
            maxWidthKnown = TextRenderer.MeasureText(column.Text, this.listViewLootParse.Font).Width;

            // In virtual mode, Items[row] raises RetrieveVirtualItem, so each resize queries the
            // database for every row.
            for (int row = 0; row < this.listViewLootParse.Items.Count; row++)
            {
                ListViewItem.ListViewSubItem subItem = this.listViewLootParse.Items[row].SubItems[e.ColumnIndex];
                maxWidthKnown = Math.Max(TextRenderer.MeasureText(subItem.Text, subItem.Font).Width, maxWidthKnown);
            }

            // For example, a header of 60 px and a widest cell of 90 px give a minimum of 90 plus
            // twice the padding. The column only grows here. Setting Width raises this event
            // again, but the second pass finds the width large enough and stops.
            if (column.Width < maxWidthKnown + 2 * Constants.ColumnHeaderPixelPadding)
            {
                column.Width = maxWidthKnown +
                    2 * Constants.ColumnHeaderPixelPadding;
            }
        }

        /// <summary>
        /// Adjusts column widths when one of the columns is changed
        /// </summary>
        private void listViewDigParse_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            ColumnHeader column = this.listViewDigParse.Columns[e.ColumnIndex];
            int maxWidthKnown = 0;

            maxWidthKnown = TextRenderer.MeasureText(column.Text, this.listViewDigParse.Font).Width;

            for (int row = 0; row < this.listViewDigParse.Items.Count; row++)
            {
                ListViewItem.ListViewSubItem subItem = this.listViewDigParse.Items[row].SubItems[e.ColumnIndex];
                maxWidthKnown = Math.Max(TextRenderer.MeasureText(subItem.Text, subItem.Font).Width, maxWidthKnown);
            }

            if (column.Width < maxWidthKnown + 2 * Constants.ColumnHeaderPixelPadding)
            {
                column.Width = maxWidthKnown +
                    2 * Constants.ColumnHeaderPixelPadding;
            }
        }

        /// <summary>
        /// Adjusts column widths when one of the columns is changed
        /// </summary>
        private void listViewMineParse_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            ColumnHeader column = this.listViewMineParse.Columns[e.ColumnIndex];
            int maxWidthKnown = 0;

            maxWidthKnown = TextRenderer.MeasureText(column.Text, this.listViewMineParse.Font).Width;

            for (int row = 0; row < this.listViewMineParse.Items.Count; row++)
            {
                ListViewItem.ListViewSubItem subItem = this.listViewMineParse.Items[row].SubItems[e.ColumnIndex];
                maxWidthKnown = Math.Max(TextRenderer.MeasureText(subItem.Text, subItem.Font).Width, maxWidthKnown);
            }

            if (column.Width < maxWidthKnown + 2 * Constants.ColumnHeaderPixelPadding)
            {
                column.Width = maxWidthKnown +
                    2 * Constants.ColumnHeaderPixelPadding;
            }
        }

        /// <summary>
        /// Handler for view mode combo box selection change
        /// </summary>
        private void toolStripComboBoxViewMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast holds because the constructor adds only ViewModeComboBoxItem entries.
            ViewModeComboBoxItem selected = (ViewModeComboBoxItem)toolStripComboBoxViewMode.SelectedItem;
            selected.PerformAction();
        }

        /// <summary>
        /// Handler for when the logic needs to retrieve an item from the ItemsRow
        /// </summary>
        /// <remarks>.NET likes to assume that this is actually doing something intelligent.
        /// It is not.  Just sticks the item values in a grid.  According to it's logic it
        /// should be able to figure out for itself when the VirtualListSize changes and request
        /// a new item if the index is outside the list, but from the looks of things it doesn't
        /// seem to do this correctly, so we have to take VirtualListSize and make sure it keeps
        /// track of the size of the ItemsRow or we can expect to get AsskedforItemnotloadedinCacheExceptions.
        /// I also have no actual idea what the 'Cache' in that exception refers to, since it doesn't seem like
        /// it actually assumes responsibility for doing anything in particular.</remarks>
        private void listViewLootParse_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // e.ItemIndex runs from 0 to VirtualListSize - 1. VirtualListSize must track
            // ItemGetCount, or the lookup is asked for a row that does not exist.
            BraroVik_SaveDataSet.ItemsRow itemRow =
                ParserApp.ActiveParse.Database.ItemLookup(e.ItemIndex);

            int numDrops = ParserApp.ActiveParse.Database.LootCountTotalDrops(itemRow.ItemID);
            int totalBattles = ParserApp.ActiveParse.Database.BtlCountBattles();
            int battlesWithDrops = ParserApp.ActiveParse.Database.LootCountDropEvents(itemRow.ItemID);
            // For example, 5 of 20 battles with a drop give 0.25, shown as 25.00 % by "P" (its
            // form depends on the culture). These are doubles, so a zero divisor gives NaN or
            // infinity, not an exception.
            double dropPct = (double)battlesWithDrops / (double)totalBattles;
            // This is the average number of drops per battle that had any. For example, 8 drops
            // over 5 battles give 1.60.
            double dropAvg = (double)numDrops / (double)battlesWithDrops;
                

            // These values must stay in the same order as the columns: Item, Num. Drops, Drop %,
            // Avg. Drops.
            String[] subItems = new string[]
            { 
                itemRow.ItemName,
                (numDrops).ToString(),
                dropPct.ToString("P"),
                dropAvg.ToString("F2")
            };

            e.Item = new ListViewItem(subItems);
        }

        /// <summary>
        /// Digging version of listViewLootParse_RetrieveVirtualItem
        /// </summary>
        /// <remarks>Not a big deal to make two competsable pieces of code compatable into one functional method,
        /// so we'll just duplicate it with different Row types and the Dug(x) operations.  Both could be changed
        /// at once if the backend is changed.</remarks>
        private void listViewDigParse_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            BraroVik_SaveDataSet.LootDugRow itemRow =
                ParserApp.ActiveParse.Database.ItemDugLookup(e.ItemIndex);

            // Dug items are counted by name, while loot is counted by ItemID.
            int numDrops = ParserApp.ActiveParse.Database.LootCountTotalDug(itemRow.ItemName);
            int totalDug = ParserApp.ActiveParse.Database.CountTotalDug();
            // The label is refreshed each time a row is requested, so the total shows once the
            // list draws at least one row.
            this.DiggingLabel.Text = "Total Items Dug: " + totalDug;
            // For example, 3 of 12 dug items give 25.00 %.
            double dropPct = (double)numDrops / (double)totalDug;
            
                

            String[] subItems = new string[]
            { 
                itemRow.ItemName,
                (numDrops).ToString(),
                dropPct.ToString("P"),
            };

            e.Item = new ListViewItem(subItems);
        }

        /// <summary>
        /// Mining version of listViewLootParse_RetrieveVirtualItem
        /// </summary>
        /// <remarks>Not a big deal to make two competsable pieces of code compatable into one functional method,
        /// so we'll just duplicate it with different Row types and the Dug(x) operations.  Both could be changed
        /// at once if the backend is changed.</remarks>
        private void listViewMineParse_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            BraroVik_SaveDataSet.LootMinedRow itemRow =
                ParserApp.ActiveParse.Database.ItemMinedLookup(e.ItemIndex);

            int numDrops = ParserApp.ActiveParse.Database.LootCountTotalMined(itemRow.ItemName);
            int totalMined = ParserApp.ActiveParse.Database.CountTotalMined();

            // For example, 4 of 16 mined items give 25.00 %. With nothing mined yet, the double
            // division gives NaN, not an exception.
            double dropPct = (double)numDrops / (double)totalMined;



            String[] subItems = new string[]
            { 
                itemRow.ItemName,
                (numDrops).ToString(),
                dropPct.ToString("P"),
            };

            e.Item = new ListViewItem(subItems);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing)
            {
                // The summary panel is disposed here because it is not in components. It is only
                // in the control tree while an HTML mode is shown.
                _SummaryPanel.Dispose();
            }

            // The handlers are removed from the current parse so that it stops calling into a
            // disposed control.
            if (ParserApp.ActiveParse != null)
            {
                ParserApp.ActiveParse.Events.OnItemCountChanged -= ItemCountChangedHandler;
                ParserApp.ActiveParse.Events.OnItemsChanged -= ItemChangedHandler;

                ParserApp.ActiveParse.Events.OnItemDugCountChanged -= ItemDugCountChangedHandler;
                ParserApp.ActiveParse.Events.OnItemsDugChanged -= ItemDugChangedHandler;

                ParserApp.ActiveParse.Events.OnItemMinedCountChanged -= ItemMinedCountChangedHandler;
                ParserApp.ActiveParse.Events.OnItemsMinedChanged -= ItemMinedChangedHandler;
            }
            // This removes the reference ParserApp holds to this control, taken in the
            // constructor.
            ParserApp.OnActiveParseChanged -= ParserApp_OnActiveParseChanged;

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private SplitContainer splitContainer1;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripComboBox toolStripComboBoxViewMode;
        private ListViewEx listViewLootParse;
        private ColumnHeader columnHeaderNumDrops;
        private ColumnHeader columnHeaderDropPct;
        private ColumnHeader columnHeaderAvgDrops;
        private ColumnHeader columnHeaderItemName;
        private ListViewEx listViewDigParse;
        private ColumnHeader columnHeaderDigNumDrops;
        private ColumnHeader columnHeaderDigPct;
        private ColumnHeader columnHeaderDigItemName;
        private ToolStripLabel DiggingLabel;
        private ListViewEx listViewMineParse;
        private ColumnHeader columnHeaderMineNumDrops;
        private ColumnHeader columnHeaderMinePct;
        private ColumnHeader columnHeaderMineItemName;

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxViewMode = new System.Windows.Forms.ToolStripComboBox();
            this.DiggingLabel = new System.Windows.Forms.ToolStripLabel();
            this.listViewLootParse = new BraroVik.Interface.ListViewEx();
            this.columnHeaderItemName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderNumDrops = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderDropPct = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderAvgDrops = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.listViewDigParse = new BraroVik.Interface.ListViewEx();
            this.columnHeaderDigItemName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderDigNumDrops = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderDigPct = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.listViewMineParse = new BraroVik.Interface.ListViewEx();
            this.columnHeaderMineItemName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderMineNumDrops = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderMinePct = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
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
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.listViewLootParse);
            this.splitContainer1.Size = new System.Drawing.Size(708, 508);
            this.splitContainer1.SplitterDistance = 28;
            this.splitContainer1.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripComboBoxViewMode,
            this.DiggingLabel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(708, 25);
            this.toolStrip1.TabIndex = 5;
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
            // DiggingLabel
            // 
            this.DiggingLabel.Name = "DiggingLabel";
            this.DiggingLabel.Size = new System.Drawing.Size(78, 22);
            this.DiggingLabel.Text = "toolStripLabel2";
            // 
            // listViewLootParse
            // 
            this.listViewLootParse.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderItemName,
            this.columnHeaderNumDrops,
            this.columnHeaderDropPct,
            this.columnHeaderAvgDrops});
            this.listViewLootParse.FullRowSelect = true;
            this.listViewLootParse.Location = new System.Drawing.Point(0, 0);
            this.listViewLootParse.Name = "listViewLootParse";
            this.listViewLootParse.Size = new System.Drawing.Size(708, 476);
            this.listViewLootParse.TabIndex = 4;
            this.listViewLootParse.UseCompatibleStateImageBehavior = false;
            this.listViewLootParse.View = System.Windows.Forms.View.Details;
            this.listViewLootParse.VirtualMode = true;
            this.listViewLootParse.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listViewLootParse_ColumnWidthChanged);
            this.listViewLootParse.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listViewLootParse_RetrieveVirtualItem);
            // 
            // columnHeaderItemName
            // 
            this.columnHeaderItemName.Text = "Item";
            this.columnHeaderItemName.Width = 116;
            // 
            // columnHeaderNumDrops
            // 
            this.columnHeaderNumDrops.Text = "Num. Drops";
            this.columnHeaderNumDrops.Width = 71;
            // 
            // columnHeaderDropPct
            // 
            this.columnHeaderDropPct.Text = "Drop %";
            this.columnHeaderDropPct.Width = 49;
            // 
            // columnHeaderAvgDrops
            // 
            this.columnHeaderAvgDrops.Text = "Avg. Drops";
            this.columnHeaderAvgDrops.Width = 584;
            // 
            // listViewDigParse
            // 
            this.listViewDigParse.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDigItemName,
            this.columnHeaderDigNumDrops,
            this.columnHeaderDigPct});
            this.listViewDigParse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewDigParse.FullRowSelect = true;
            this.listViewDigParse.Location = new System.Drawing.Point(0, 0);
            this.listViewDigParse.Name = "listViewDigParse";
            this.listViewDigParse.Size = new System.Drawing.Size(708, 476);
            this.listViewDigParse.TabIndex = 3;
            this.listViewDigParse.UseCompatibleStateImageBehavior = false;
            this.listViewDigParse.View = System.Windows.Forms.View.Details;
            this.listViewDigParse.VirtualMode = true;
            this.listViewDigParse.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listViewDigParse_ColumnWidthChanged);
            this.listViewDigParse.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listViewDigParse_RetrieveVirtualItem);
            // 
            // columnHeaderDigItemName
            // 
            this.columnHeaderDigItemName.Text = "Item";
            this.columnHeaderDigItemName.Width = 116;
            // 
            // columnHeaderDigNumDrops
            // 
            this.columnHeaderDigNumDrops.Text = "Num. Dug";
            this.columnHeaderDigNumDrops.Width = 71;
            // 
            // columnHeaderDigPct
            // 
            this.columnHeaderDigPct.Text = "Dig %";
            this.columnHeaderDigPct.Width = 49;
            // 
            // listViewMineParse
            // 
            this.listViewMineParse.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderMineItemName,
            this.columnHeaderMineNumDrops,
            this.columnHeaderMinePct});
            this.listViewMineParse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewMineParse.FullRowSelect = true;
            this.listViewMineParse.Location = new System.Drawing.Point(0, 0);
            this.listViewMineParse.Name = "listViewMineParse";
            this.listViewMineParse.Size = new System.Drawing.Size(708, 476);
            this.listViewMineParse.TabIndex = 3;
            this.listViewMineParse.UseCompatibleStateImageBehavior = false;
            this.listViewMineParse.View = System.Windows.Forms.View.Details;
            this.listViewMineParse.VirtualMode = true;
            this.listViewMineParse.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listViewMineParse_ColumnWidthChanged);
            this.listViewMineParse.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listViewMineParse_RetrieveVirtualItem);
            // 
            // columnHeaderMineItemName
            // 
            this.columnHeaderMineItemName.Text = "Item";
            this.columnHeaderMineItemName.Width = 116;
            // 
            // columnHeaderMineNumDrops
            // 
            this.columnHeaderMineNumDrops.Text = "Num. Mined";
            this.columnHeaderMineNumDrops.Width = 71;
            // 
            // columnHeaderMinePct
            // 
            this.columnHeaderMinePct.Text = "Mine %";
            this.columnHeaderMinePct.Width = 49;
            // 
            // LootParseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.DoubleBuffered = true;
            this.Name = "LootParseForm";
            this.Size = new System.Drawing.Size(708, 508);
            this.Load += new System.EventHandler(this.LootParseForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
