/*
 * Runs the main window: a menu strip, a tree of views on the left, the panel for the selected node
 * on the right, and a status strip below. Each tree node's Tag holds a BraroVikTreeNodeInfo whose
 * Panel is shown when that node is selected. ParserApp is driven from the menu handlers, and its
 * active-parse event adds or removes view nodes to match the parse flags. ParserApp never calls
 * SetParserStatus and SetLogFileName from this class, so they must be called from outside to keep
 * the menu and labels in step with the parser. The hover tooltips come from a lookup keyed by the
 * menu item objects and are shown in the status strip.
 */
namespace BraroVik.Interface
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;
    using BraroVik;
    using DvsChatmon;
    using BraroVik.Salvage;

    /// <summary>
    /// Main DirectParse display form.
    /// </summary>
    public class ParseDisplayForm : Form
    {
        /// <summary>
        /// Form used to display battle-related parse information.
        /// </summary>
        private BattleParseForm _BattleParseForm;

        /// <summary>
        /// Form used to display loot-related parse information (including salvaging).
        /// </summary>
        private LootParseForm _LootParseForm;

        /// <summary>
        /// Panel used to display raw chat log data.
        /// </summary>
        private RawChatLogPanel _RawChatPanel;


        /// <summary>
        /// Panel for salvage data, created in the constructor and attached only through
        /// _SalvageNode.
        /// </summary>
        private SalvageCellPanel _SalvagePanel;

        /// <summary>
        /// Node used to display raw chat log data.
        /// </summary>
        private TreeNode _RawChatNode;

        /// <summary>
        /// Node used to house parse information for battle-related events.
        /// </summary>
        private TreeNode _BattleNode;

        /// <summary>
        /// Node used to house parse information for loot-related events.
        /// </summary>
        private TreeNode _LootNode;

        /// <summary>
        /// Node used to house parse information for digging-related events.
        /// </summary>
        private TreeNode _DiggingNode;

        /// <summary>
        /// Tree node used as a container for all other nodes.
        /// </summary>
        private TreeNode _RootNode;

        /// <summary>
        /// Salvage view node; it is built in the constructor but only added under _RootNode when
        /// the parse flags include Salvage.
        /// </summary>
        private TreeNode _SalvageNode;

        /// <summary>
        /// Stores tool-tips for use in main menu
        /// </summary>
        private Dictionary<object, string> _MenuItemToolTipLookup;

        #region Interface controls

        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private SplitContainer splitContainer1;
        private TreeView treeView1;
        private ToolStripMenuItem startParsingToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItemPauseParsing;
        private ToolStripMenuItem toolStripMenuItemClearParse;
        private ToolStripMenuItem toolStripMenuItemContinueParse;
        private StatusStrip statusStripParserInfo;
        private ToolStripStatusLabel toolStripStatusLabelToolTip;
        private ToolStripStatusLabel toolStripStatusLabelParserStatus;
        private ToolStripStatusLabel toolStripStatusLabelLogFile;
        private ToolStripMenuItem exportParseToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemViewParse;
        private ToolStripMenuItem toolStripMenuItemUpgradeParses;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem editCurrentParseSettingsToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemResumeParsing;
        private ToolStripMenuItem toolStripMenuItemStopParsing;

        #endregion

        /// <summary>
        /// Releases all resources being used by the <see cref="ParseDisplayForm"/>.
        /// </summary>
        /// <param name="disposing">Indicates whether managed resources should be released as well.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is only disposed when it exists and only on an explicit
            // dispose, not during finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The tree starts with "Parse Views" (holding Battle and Loot) and "Raw
        /// Chat Log" at the top level. Their Name values are the keys the constructor and
        /// ReportFields use to find them, so renaming a node here breaks those lookups. Resume,
        /// Pause and Stop start hidden until SetParserStatus shows them. Resume, Stop and About get
        /// no hover handlers, so they never show a status tip.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Battle");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Loot");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Parse Views", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Raw Chat Log");
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startParsingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemContinueParse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemViewParse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUpgradeParses = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemResumeParsing = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPauseParsing = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStopParsing = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemClearParse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exportParseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editCurrentParseSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.statusStripParserInfo = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelParserStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelLogFile = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelToolTip = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.statusStripParserInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1023, 24);
            this.menuStrip1.TabIndex = 9;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startParsingToolStripMenuItem,
            this.toolStripMenuItemContinueParse,
            this.toolStripMenuItemViewParse,
            this.toolStripMenuItemUpgradeParses,
            this.toolStripMenuItemResumeParsing,
            this.toolStripMenuItemPauseParsing,
            this.toolStripMenuItemStopParsing,
            this.toolStripMenuItemClearParse,
            this.toolStripSeparator2,
            this.exportParseToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // startParsingToolStripMenuItem
            // 
            this.startParsingToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.startParsingToolStripMenuItem.Name = "startParsingToolStripMenuItem";
            this.startParsingToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.startParsingToolStripMenuItem.Text = "Start new parse";
            this.startParsingToolStripMenuItem.MouseLeave += new System.EventHandler(this.parseMenuToolStripItem_MouseLeave);
            this.startParsingToolStripMenuItem.MouseEnter += new System.EventHandler(this.parseMenuToolStripMenuItem_MouseEnter);
            this.startParsingToolStripMenuItem.Click += new System.EventHandler(this.startParsingToolStripMenuItem_Click);
            // 
            // toolStripMenuItemContinueParse
            // 
            this.toolStripMenuItemContinueParse.Name = "toolStripMenuItemContinueParse";
            this.toolStripMenuItemContinueParse.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItemContinueParse.Text = "Continue saved parse";
            this.toolStripMenuItemContinueParse.MouseLeave += new System.EventHandler(this.parseMenuToolStripItem_MouseLeave);
            this.toolStripMenuItemContinueParse.MouseEnter += new System.EventHandler(this.parseMenuToolStripMenuItem_MouseEnter);
            this.toolStripMenuItemContinueParse.Click += new System.EventHandler(this.toolStripMenuItemContinueParse_Click);
            // 
            // toolStripMenuItemViewParse
            // 
            this.toolStripMenuItemViewParse.Name = "toolStripMenuItemViewParse";
            this.toolStripMenuItemViewParse.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItemViewParse.Text = "View saved parse";
            this.toolStripMenuItemViewParse.MouseLeave += new System.EventHandler(this.parseMenuToolStripItem_MouseLeave);
            this.toolStripMenuItemViewParse.MouseEnter += new System.EventHandler(this.parseMenuToolStripMenuItem_MouseEnter);
            this.toolStripMenuItemViewParse.Click += new System.EventHandler(this.toolStripMenuItemReparseLog_Click);
            // 
            // toolStripMenuItemUpgradeParses
            // 
            this.toolStripMenuItemUpgradeParses.Name = "toolStripMenuItemUpgradeParses";
            this.toolStripMenuItemUpgradeParses.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItemUpgradeParses.Text = "Upgrade legacy parses";
            this.toolStripMenuItemUpgradeParses.MouseLeave += new System.EventHandler(this.parseMenuToolStripItem_MouseLeave);
            this.toolStripMenuItemUpgradeParses.MouseEnter += new System.EventHandler(this.parseMenuToolStripMenuItem_MouseEnter);
            this.toolStripMenuItemUpgradeParses.Click += new System.EventHandler(this.toolStripMenuItemUpgradeParses_Click);
            // 
            // toolStripMenuItemResumeParsing
            // 
            this.toolStripMenuItemResumeParsing.Enabled = false;
            this.toolStripMenuItemResumeParsing.Name = "toolStripMenuItemResumeParsing";
            this.toolStripMenuItemResumeParsing.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItemResumeParsing.Text = "Resume Parsing";
            this.toolStripMenuItemResumeParsing.Visible = false;
            this.toolStripMenuItemResumeParsing.Click += new System.EventHandler(this.toolStripMenuItemResumeParsing_Click);
            // 
            // toolStripMenuItemPauseParsing
            // 
            this.toolStripMenuItemPauseParsing.Enabled = false;
            this.toolStripMenuItemPauseParsing.Name = "toolStripMenuItemPauseParsing";
            this.toolStripMenuItemPauseParsing.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItemPauseParsing.Text = "Pause Parsing";
            this.toolStripMenuItemPauseParsing.Visible = false;
            this.toolStripMenuItemPauseParsing.MouseLeave += new System.EventHandler(this.parseMenuToolStripItem_MouseLeave);
            this.toolStripMenuItemPauseParsing.MouseEnter += new System.EventHandler(this.parseMenuToolStripMenuItem_MouseEnter);
            this.toolStripMenuItemPauseParsing.Click += new System.EventHandler(this.toolStripMenuItemPauseParsing_Click);
            // 
            // toolStripMenuItemStopParsing
            // 
            this.toolStripMenuItemStopParsing.Name = "toolStripMenuItemStopParsing";
            this.toolStripMenuItemStopParsing.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItemStopParsing.Text = "Stop Parsing";
            this.toolStripMenuItemStopParsing.Visible = false;
            this.toolStripMenuItemStopParsing.Click += new System.EventHandler(this.toolStripMenuItemStopParsing_Click);
            // 
            // toolStripMenuItemClearParse
            // 
            this.toolStripMenuItemClearParse.Name = "toolStripMenuItemClearParse";
            this.toolStripMenuItemClearParse.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItemClearParse.Text = "Clear Data";
            this.toolStripMenuItemClearParse.MouseLeave += new System.EventHandler(this.parseMenuToolStripItem_MouseLeave);
            this.toolStripMenuItemClearParse.MouseEnter += new System.EventHandler(this.parseMenuToolStripMenuItem_MouseEnter);
            this.toolStripMenuItemClearParse.Click += new System.EventHandler(this.toolStripMenuItemClearParse_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(181, 6);
            // 
            // exportParseToolStripMenuItem
            // 
            this.exportParseToolStripMenuItem.Name = "exportParseToolStripMenuItem";
            this.exportParseToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.exportParseToolStripMenuItem.Text = "Export parse";
            this.exportParseToolStripMenuItem.MouseLeave += new System.EventHandler(this.parseMenuToolStripItem_MouseLeave);
            this.exportParseToolStripMenuItem.MouseEnter += new System.EventHandler(this.parseMenuToolStripMenuItem_MouseEnter);
            this.exportParseToolStripMenuItem.Click += new System.EventHandler(this.exportParseToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editCurrentParseSettingsToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // editCurrentParseSettingsToolStripMenuItem
            // 
            this.editCurrentParseSettingsToolStripMenuItem.Enabled = false;
            this.editCurrentParseSettingsToolStripMenuItem.Name = "editCurrentParseSettingsToolStripMenuItem";
            this.editCurrentParseSettingsToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.editCurrentParseSettingsToolStripMenuItem.Text = "Current parse settings";
            this.editCurrentParseSettingsToolStripMenuItem.MouseLeave += new System.EventHandler(this.parseMenuToolStripItem_MouseLeave);
            this.editCurrentParseSettingsToolStripMenuItem.MouseEnter += new System.EventHandler(this.parseMenuToolStripMenuItem_MouseEnter);
            this.editCurrentParseSettingsToolStripMenuItem.Click += new System.EventHandler(this.editCurrentParseSettingsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            this.splitContainer1.Size = new System.Drawing.Size(1023, 532);
            this.splitContainer1.SplitterDistance = 188;
            this.splitContainer1.TabIndex = 10;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "NodeBattleParse";
            treeNode1.Text = "Battle";
            treeNode2.Name = "NodeLootParse";
            treeNode2.Text = "Loot";
            treeNode3.Name = "ParseRoot";
            treeNode3.Text = "Parse Views";
            treeNode4.Name = "NodeRawChat";
            treeNode4.Text = "Raw Chat Log";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode4});
            this.treeView1.Size = new System.Drawing.Size(188, 532);
            this.treeView1.TabIndex = 0;
            this.treeView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseUp);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // statusStripParserInfo
            // 
            this.statusStripParserInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelParserStatus,
            this.toolStripStatusLabelLogFile,
            this.toolStripStatusLabelToolTip});
            this.statusStripParserInfo.Location = new System.Drawing.Point(0, 559);
            this.statusStripParserInfo.Name = "statusStripParserInfo";
            this.statusStripParserInfo.Size = new System.Drawing.Size(1023, 22);
            this.statusStripParserInfo.TabIndex = 11;
            // 
            // toolStripStatusLabelParserStatus
            // 
            this.toolStripStatusLabelParserStatus.AutoSize = false;
            this.toolStripStatusLabelParserStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabelParserStatus.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.toolStripStatusLabelParserStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelParserStatus.Name = "toolStripStatusLabelParserStatus";
            this.toolStripStatusLabelParserStatus.Size = new System.Drawing.Size(260, 17);
            this.toolStripStatusLabelParserStatus.Text = "Parser Status: Inactive";
            this.toolStripStatusLabelParserStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelLogFile
            // 
            this.toolStripStatusLabelLogFile.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabelLogFile.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.toolStripStatusLabelLogFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelLogFile.Name = "toolStripStatusLabelLogFile";
            this.toolStripStatusLabelLogFile.Size = new System.Drawing.Size(260, 17);
            this.toolStripStatusLabelLogFile.Text = "Logging to file: ChatDump--06_11_2006--2335.dvsr";
            this.toolStripStatusLabelLogFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelToolTip
            // 
            this.toolStripStatusLabelToolTip.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.toolStripStatusLabelToolTip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelToolTip.Name = "toolStripStatusLabelToolTip";
            this.toolStripStatusLabelToolTip.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusLabelToolTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ParseDisplayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1023, 581);
            this.Controls.Add(this.statusStripParserInfo);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "ParseDisplayForm";
            this.Text = "DirectParse 2.2.92";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ParseDisplayForm_FormClosing);
            this.Resize += new System.EventHandler(this.ParseDisplayForm_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.statusStripParserInfo.ResumeLayout(false);
            this.statusStripParserInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Creates the views and connects them to the tree. Tags must be set before SelectedNode is
        /// assigned, because that assignment raises AfterSelect, which reads the Tag to place the
        /// battle panel. ReportFields is also assigned after the tags, since its setter finds the
        /// battle form through the node's Tag.
        /// </summary>
        public ParseDisplayForm()
        {
            //Required to support the designer.
            InitializeComponent();

            //Set up sub-form protocols for processing lines
            _BattleParseForm = new BattleParseForm(this);
            // Unlike the battle form, the loot form, raw chat panel and salvage panel get no
            // reference to this window.
            _LootParseForm = new LootParseForm();
            _RawChatPanel = new RawChatLogPanel();
            _SalvagePanel = new SalvageCellPanel();

            //Set-up tooltips for menu items
            _MenuItemToolTipLookup = new Dictionary<object, string>();
            // Keys are the menu item objects themselves, so parseMenuToolStripMenuItem_MouseEnter
            // can look up its sender directly. There are eight entries; items without one show no
            // tip.
            _MenuItemToolTipLookup[toolStripMenuItemClearParse] = "Clear all parse data.";
            _MenuItemToolTipLookup[toolStripMenuItemPauseParsing] = "Stop processing incoming lines.";
            _MenuItemToolTipLookup[toolStripMenuItemViewParse] = "Reparse an entire saved chatlog, calculating new statistics.";
            _MenuItemToolTipLookup[startParsingToolStripMenuItem] = "Clear existing parse data, and begins parsing incoming lines.";
            _MenuItemToolTipLookup[toolStripMenuItemContinueParse] = "Load historical parse data from a file, and appends incoming lines.";
            _MenuItemToolTipLookup[editCurrentParseSettingsToolStripMenuItem] = "Edit settings for the currently active parse.";
            _MenuItemToolTipLookup[exportParseToolStripMenuItem] = "Save current parse results to disk.";
            _MenuItemToolTipLookup[toolStripMenuItemUpgradeParses] = "Convert legacy BraroVik or DirectParse save files (*.dvsd) to the current format.";

            // Keyed lookups return null for a missing name, so these depend on the names set in
            // InitializeComponent.
            _RootNode = treeView1.Nodes["ParseRoot"];
            _RawChatNode = treeView1.Nodes["NodeRawChat"];
            _BattleNode = _RootNode.Nodes["NodeBattleParse"];
            _LootNode = _RootNode.Nodes["NodeLootParse"];

            _RawChatNode.Tag = new BraroVikTreeNodeInfo(_RawChatPanel, null);
            _BattleNode.Tag = new BraroVikTreeNodeInfo(_BattleParseForm, null);
            _LootNode.Tag = new BraroVikTreeNodeInfo(_LootParseForm, null);
            // The salvage node is not attached to the tree here; SetParseFlags adds it when the
            // Salvage flag is set.
            _SalvageNode = new TreeNode("Salvage") { Name = "NodeSalvage", Tag = new BraroVikTreeNodeInfo(_SalvagePanel, null) };

            treeView1.SelectedNode = _BattleNode;

            //Load options and track changes of the active parse.
            this.ReportFields = ParserApp.AppSettings.ReportFields;
            // From here on, every change of active parse re-filters which view nodes are in the
            // tree.
            ParserApp.OnActiveParseChanged += new ParserApp.ActiveParseChangedCallback(ParserApp_OnActiveParseChanged);

            // Expands the nodes present now; a node added later by SetNodeStatus is not expanded
            // by this call.
            treeView1.ExpandAll();
        }

        /// <summary>
        /// Maps the new active parse to a set of visible views. With no new parse, Battle, Loot and
        /// RawChat are shown, while Digging and Salvage stay out of the tree. With a parse but null
        /// settings, the flags stay None and every view node is removed. Example: flags
        /// Battle|Salvage keep Battle, add Salvage, and remove Loot and Raw Chat. OldParse is not
        /// read.
        /// </summary>
        private void ParserApp_OnActiveParseChanged(ParseInstance OldParse, ParseInstance NewParse)
        {
            BraroVik.Settings.ParseType parseflags = BraroVik.Settings.ParseType.None;
            if (NewParse != null)
            {
                BraroVik.Settings.LocalSettings settings = NewParse.Settings;
                if (settings != null)
                {
                    parseflags = settings.ParseFlags;
                }
                this.SetParseFlags(parseflags);
            }
            else
            {
                parseflags = BraroVik.Settings.ParseType.Battle | BraroVik.Settings.ParseType.Loot | BraroVik.Settings.ParseType.RawChat;
                this.SetParseFlags(parseflags);
            }
        }

        /// <summary>
        /// Tests one flag bit per view and shows or hides that node. Raw Chat is toggled at the top
        /// level (null parent); the rest go under _RootNode. Digging and Salvage are only touched
        /// when their node objects exist.
        /// </summary>
        private void SetParseFlags(BraroVik.Settings.ParseType ParseFlags)
        {
            bool b = false;

            b = (ParseFlags & BraroVik.Settings.ParseType.Battle) != 0;
            this.SetNodeStatus(this._BattleNode, this._RootNode, b);

            b = (ParseFlags & BraroVik.Settings.ParseType.Loot) != 0;
            this.SetNodeStatus(this._LootNode, this._RootNode, b);

            if (this._DiggingNode != null)
            {
                b = (ParseFlags & BraroVik.Settings.ParseType.Digging) != 0;
                this.SetNodeStatus(this._DiggingNode, this._RootNode, b);
            }

            b = (ParseFlags & BraroVik.Settings.ParseType.RawChat) != 0;
            this.SetNodeStatus(this._RawChatNode, null, b);

            if (this._SalvageNode != null)
            {
                b = (ParseFlags & BraroVik.Settings.ParseType.Salvage) != 0;
                this.SetNodeStatus(this._SalvageNode, this._RootNode, b);
            }
        }

        /// <summary>
        /// Treats a node as shown when it belongs to a TreeView. If the current state already
        /// matches Visible, it does nothing, so repeated calls cannot add the same node twice. A
        /// removed node keeps its Tag, so re-adding it restores its panel. Re-added nodes go to the
        /// end of their parent's list. Example: Battle hidden and then shown again now sits after
        /// Loot.
        /// </summary>
        private void SetNodeStatus(TreeNode Node, TreeNode ParentNode, bool Visible)
        {
            bool isShown = (Node.TreeView != null);

            if (isShown == Visible)
            {
                return;
            }

            if (isShown)
            {
                Node.Remove();
            }
            else if (ParentNode != null)
            {
                ParentNode.Nodes.Add(Node);
            }
            else
            {
                treeView1.Nodes.Add(Node);
            }
        }

        private void listViewLines_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            this.ListViewClickHandler(sender, e);
        }

        private void listViewUnrecognized_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            this.ListViewClickHandler(sender, e);
        }

        /// <summary>
        /// A click on the column that is already sorted flips the direction and re-sorts. A click
        /// on a different column replaces the sorter: column 0 sorts by time, 1 by number, and 2 by
        /// text. Any other column leaves the current sorter as it is. The cast to ListComparer
        /// requires every sorter on this list to derive from it.
        /// </summary>
        private void ListViewClickHandler(object sender, ColumnClickEventArgs e)
        {
            ListView lv = (ListView)sender;
            ListComparer comparer = (ListComparer)lv.ListViewItemSorter;
            if (comparer != null && comparer.Col == e.Column)
            {
                comparer.Toggle();
                lv.Sort();
                return;
            }
            if (e.Column == 0)
            {
                lv.ListViewItemSorter = new TimeComparer(0);
            }
            else if (e.Column == 1)
            {
                lv.ListViewItemSorter = new NumberComparer(1);
            }
            else if (e.Column == 2)
            {
                lv.ListViewItemSorter = new TextComparer(2);
            }
        }

        /// <summary>
        /// Loads the correct panel when a selection on the tre view is changed.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A node with a null Tag, such as the "Parse Views" root, passes the cast as null. In
            // that case Panel2 is left empty, because it was cleared first.
            BraroVikTreeNodeInfo nodeInfo = (BraroVikTreeNodeInfo)e.Node.Tag;

            // Clear only removes the previous panel without disposing it, so each view keeps its
            // state while another one is shown.
            splitContainer1.Panel2.Controls.Clear();

            if (nodeInfo == null || nodeInfo.Panel == null) return;

            nodeInfo.Panel.Dock = DockStyle.Fill;
            splitContainer1.Panel2.Controls.Add(nodeInfo.Panel);
        }

        /// <summary>
        /// flags that indicate which fields to report on in battle events
        /// </summary>
        public Dictionary<Guid, bool> ReportFields
        {
            get
            {
                // Finds the battle node by name on every call rather than through _BattleNode.
                // When that node has been removed from the tree by the parse flags, the getter
                // returns a new empty dictionary.
                TreeNode tn = treeView1.Nodes["ParseRoot"].Nodes["NodeBattleParse"];
                if (tn == null) return new Dictionary<Guid, bool>();
                BraroVikTreeNodeInfo nodeInfo = tn.Tag as BraroVikTreeNodeInfo;
                if (nodeInfo == null) return new Dictionary<Guid, bool>();
                BattleParseForm bpf = nodeInfo.Panel as BattleParseForm;
                if (bpf == null) return new Dictionary<Guid, bool>();
                return bpf.SelectedOptions;
            }

            set
            {
                // Does nothing while the battle node is out of the tree. Otherwise it stores a
                // copy of value, so later changes to the caller's dictionary do not reach the
                // form. A null value makes the Dictionary constructor throw.
                TreeNode tn = treeView1.Nodes["ParseRoot"].Nodes["NodeBattleParse"];
                if (tn == null) return;
                BraroVikTreeNodeInfo nodeInfo = tn.Tag as BraroVikTreeNodeInfo;
                if (nodeInfo == null) return;
                BattleParseForm bpf = nodeInfo.Panel as BattleParseForm;
                if (bpf == null) return;
                bpf.SelectedOptions = new Dictionary<Guid, bool>(value);
            }
        }

        /// <summary>
        /// shows the select variables dialog
        /// </summary>
        public void SelectReportFields()
        {
            // Requires the selected node to be the battle view. Any other selection fails this
            // cast or the next one.
            BraroVikTreeNodeInfo nodeInfo = (BraroVikTreeNodeInfo)treeView1.SelectedNode.Tag;
            BattleParseForm form = (BattleParseForm)nodeInfo.Panel;

            using (ReportFieldSelector rfs = new ReportFieldSelector())
            {
                rfs.Options = form.SelectedOptions;

                DialogResult dr = rfs.ShowDialog();

                // Options are read back whatever the dialog result is, but they are only applied
                // on OK. They are saved through ParserApp.SaveOptions only when the dialog's
                // SetDefault is also set.
                Dictionary<Guid, bool> newOptions = rfs.Options;

                if (dr == DialogResult.OK)
                {
                    form.SelectedOptions = newOptions;

                    if (rfs.SetDefault)
                    {
                        ParserApp.SaveOptions(newOptions);
                    }
                }
            }
        }

        /// <summary>
        /// The Edit item reads "&lt;parse name&gt; settings", for example "Current parse settings"
        /// while inactive.
        /// </summary>
        private void SetLocalSettingsMenuItem(string ParseName, bool Enabled)
        {
            editCurrentParseSettingsToolStripMenuItem.Enabled = Enabled;
            editCurrentParseSettingsToolStripMenuItem.Text = ParseName + " settings";
        }

        /// <summary>
        /// Sets what labels are visible in the file-menu to match the selected parser status.
        /// </summary>
        /// <param name="Status">Status of the parser.</param>
        public void SetParserStatus(ParserStatus Status)
        {
            // Each case sets Visible and Enabled for all nine File items, then the status text and
            // the Edit item. Export is always visible but disabled only when Inactive. Resume is
            // visible only when Paused, Pause only during a new or continued parse, and Clear Data
            // only while viewing. Every case except Inactive reads ParserApp.ActiveParse.Settings,
            // so an active parse must exist before those statuses are set. A status without a case
            // changes nothing.
            switch (Status)
            {
                case ParserStatus.Continuation:
                    this.SetMenuItemState(this.startParsingToolStripMenuItem, true, false);
                    this.SetMenuItemState(this.toolStripMenuItemContinueParse, true, false);
                    this.SetMenuItemState(this.toolStripMenuItemViewParse, true, false);
                    this.SetMenuItemState(this.toolStripMenuItemUpgradeParses, true, false);
                    this.SetMenuItemState(this.toolStripMenuItemResumeParsing, false, false);
                    this.SetMenuItemState(this.toolStripMenuItemPauseParsing, true, true);
                    this.SetMenuItemState(this.toolStripMenuItemStopParsing, true, true);
                    this.SetMenuItemState(this.toolStripMenuItemClearParse, false, false);
                    this.SetMenuItemState(this.exportParseToolStripMenuItem, true, true);
                    this.toolStripStatusLabelParserStatus.Text = "Parser Status: Parsing (Continuation)";
                    this.SetLocalSettingsMenuItem(ParserApp.ActiveParse.Settings.ParseName, true);
                   break;
                case ParserStatus.Inactive:
                    this.SetMenuItemState(this.startParsingToolStripMenuItem, true, true);
                    this.SetMenuItemState(this.toolStripMenuItemContinueParse, true, true);
                    this.SetMenuItemState(this.toolStripMenuItemViewParse, true, true);
                    this.SetMenuItemState(this.toolStripMenuItemUpgradeParses, true, true);
                    this.SetMenuItemState(this.toolStripMenuItemResumeParsing, false, false);
                    this.SetMenuItemState(this.toolStripMenuItemPauseParsing, false, false);
                    this.SetMenuItemState(this.toolStripMenuItemStopParsing, false, false);
                    this.SetMenuItemState(this.toolStripMenuItemClearParse, false, false);
                    this.SetMenuItemState(this.exportParseToolStripMenuItem, true, false);
                    this.toolStripStatusLabelParserStatus.Text = "Parser Status: Inactive";
                    this.SetLocalSettingsMenuItem("Current parse", false);
                    break;
                case ParserStatus.NewParse:
                    this.SetMenuItemState(this.startParsingToolStripMenuItem, true, false);
                    this.SetMenuItemState(this.toolStripMenuItemContinueParse, true, false);
                    this.SetMenuItemState(this.toolStripMenuItemViewParse, true, false);
                    this.SetMenuItemState(this.toolStripMenuItemUpgradeParses, true, false);
                    this.SetMenuItemState(this.toolStripMenuItemResumeParsing, false, false);
                    this.SetMenuItemState(this.toolStripMenuItemPauseParsing, true, true);
                    this.SetMenuItemState(this.toolStripMenuItemStopParsing, true, true);
                    this.SetMenuItemState(this.toolStripMenuItemClearParse, false, false);
                    this.SetMenuItemState(this.exportParseToolStripMenuItem, true, true);
                    this.toolStripStatusLabelParserStatus.Text = "Parser Status: Parsing (New)";
                    this.SetLocalSettingsMenuItem(ParserApp.ActiveParse.Settings.ParseName, true);
                    break;
                case ParserStatus.Paused:
                    this.SetMenuItemState(this.startParsingToolStripMenuItem, true, false);
                    this.SetMenuItemState(this.toolStripMenuItemContinueParse, true, false);
                    this.SetMenuItemState(this.toolStripMenuItemViewParse, true, false);
                    this.SetMenuItemState(this.toolStripMenuItemUpgradeParses, true, false);
                    this.SetMenuItemState(this.toolStripMenuItemResumeParsing, true, true);
                    this.SetMenuItemState(this.toolStripMenuItemPauseParsing, false, false);
                    this.SetMenuItemState(this.toolStripMenuItemStopParsing, true, true);
                    this.SetMenuItemState(this.toolStripMenuItemClearParse, false, false);
                    this.SetMenuItemState(this.exportParseToolStripMenuItem, true, true);
                    this.toolStripStatusLabelParserStatus.Text = "Parser Status: Paused";
                    this.SetLocalSettingsMenuItem(ParserApp.ActiveParse.Settings.ParseName, true);
                   break;
                case ParserStatus.Viewing:
                    this.SetMenuItemState(this.startParsingToolStripMenuItem, true, true);
                    this.SetMenuItemState(this.toolStripMenuItemContinueParse, true, true);
                    this.SetMenuItemState(this.toolStripMenuItemViewParse, true, true);
                    this.SetMenuItemState(this.toolStripMenuItemUpgradeParses, true, true);
                    this.SetMenuItemState(this.toolStripMenuItemResumeParsing, false, false);
                    this.SetMenuItemState(this.toolStripMenuItemPauseParsing, false, false);
                    this.SetMenuItemState(this.toolStripMenuItemStopParsing, false, false);
                    this.SetMenuItemState(this.toolStripMenuItemClearParse, true, true);
                    this.SetMenuItemState(this.exportParseToolStripMenuItem, true, true);
                    toolStripStatusLabelParserStatus.Text = "Parser Status: Viewing Parse";
                    this.SetLocalSettingsMenuItem(ParserApp.ActiveParse.Settings.ParseName, true);
                    break;
            }
        }

        private void SetMenuItemState(ToolStripMenuItem Item, bool Visible, bool Enabled)
        {
            Item.Visible = Visible;
            Item.Enabled = Enabled;
        }

        /// <summary>
        /// Updates the status bar label to show what save files are being used.
        /// </summary>
        /// <param name="LogFileName">Name to display on the status bar.</param>
        public void SetLogFileName(string LogFileName)
        {
            // A null name means no output file. Otherwise, only the text after the last backslash
            // is kept; for example, "Dumps\\run.dpd" is shown as "run.dpd".
            if (LogFileName == null)
            {
                toolStripStatusLabelLogFile.Text = "Not saving to file";
            }
            else
            {
                int n = LogFileName.LastIndexOf('\\');
                if (n != -1)
                {
                    LogFileName = LogFileName.Substring(n + 1);
                }
                toolStripStatusLabelLogFile.Text = "Saving to file: " + LogFileName;
            }
        }

        /// <summary>
        /// A right-click selects the node under the cursor, which raises AfterSelect and switches
        /// the panel. A right-click on empty space leaves the selection unchanged.
        /// </summary>
        private void treeView1_MouseUp(object sender, MouseEventArgs e)
        {
            TreeNode node = null;
            if (e.Button == MouseButtons.Right)
            {
                // pop the node at the cursor as the selected node
                node = this.treeView1.GetNodeAt(e.Location);
            }
            if (node != null)
            {
                this.treeView1.SelectedNode = node;
            }
        }

        private void ParseDisplayForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window for any reason shuts down ParserApp; the close is never cancelled
            // here.
            ParserApp.Shutdown();
        }

        /// <summary>
        /// Opens in a Dumps folder under the current working directory, creating it first if
        /// needed. It returns null on cancel and otherwise every chosen path, which is one path
        /// when Multiselect is false.
        /// </summary>
        private string[] RequestLoadParseFileName(string DialogTitle, string FileFilter, bool Multiselect)
        {
            using (OpenFileDialog f = new OpenFileDialog())
            {
                string dumpsDirectory = Environment.CurrentDirectory + "\\Dumps";
                if (!Directory.Exists(dumpsDirectory))
                {
                    Directory.CreateDirectory(dumpsDirectory);
                }
                f.InitialDirectory = dumpsDirectory;
                f.Filter = FileFilter;
                f.FilterIndex = 1;
                f.Title = DialogTitle;
                f.Multiselect = Multiselect;
                f.RestoreDirectory = true;
                if (f.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                return f.FileNames;
            }
        }

        /// <summary>
        /// Sets the text in the tooltip.
        /// </summary>
        /// <param name="Text">Text to display.</param>
        private void SetToolstripStatusText(string Text)
        {
            toolStripStatusLabelToolTip.Text = Text;
        }

        private void toolStripMenuItemReparseLog_Click(object sender, EventArgs e)
        {
            // A fresh loot form is built before the file dialog opens, so even a cancelled dialog
            // replaces it. The old one is disposed here only when it is not placed in a parent
            // control.
            if (_LootParseForm.Parent == null)
            {
                _LootParseForm.Dispose();
            }
            _LootParseForm = new LootParseForm();
            // When the loot node has been removed from the tree, the lookup returns null and the
            // existing field is kept, so the new Tag still lands on the same node object.
            _LootNode = _RootNode.Nodes["NodeLootParse"] ?? _LootNode;
            _LootNode.Tag = new BraroVikTreeNodeInfo(_LootParseForm, null);
            SetToolstripStatusText(string.Empty);
            string[] logFileNames = RequestLoadParseFileName("View Saved Parse", "Saved Parse Database (*.dpd)|*.dpd", false);
            if (logFileNames == null || logFileNames.Length == 0)
            {
                return;
            }
            ParserApp.Reparse(logFileNames[0]);
        }

        private void toolStripMenuItemStopParse_Click(object sender, EventArgs e)
        {
            toolStripMenuItemClearParse.Click += new EventHandler(toolStripMenuItemClearParse_Click);
            toolStripMenuItemClearParse.Text = "Clear parse";
            ParserApp.Stop(false);
        }

        private void toolStripMenuItemContinueParse_Click(object sender, EventArgs e)
        {
            // Stopping happens only after a file is chosen, so cancelling leaves the current parse
            // running. Stop(true) is the same call that Clear Data makes.
            SetToolstripStatusText(string.Empty);
            string[] logFileNames = this.RequestLoadParseFileName("Continue Parse", "Saved Parse (*.dpd)|*.dpd", false);
            if (logFileNames == null || logFileNames.Length == 0)
            {
                return;
            }
            ParserApp.Stop(true);
            ParserApp.Continue(logFileNames[0]);
        }

        private void startParsingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cancelling the features dialog leaves the current parse untouched.
            ParseFeaturesDialog dialog = new ParseFeaturesDialog();
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                dialog.Dispose();
                return;
            }
            BraroVik.Settings.LocalSettings ls = dialog.Settings;
            dialog.Dispose();

            // The null check comes second because Directory.Exists(null) returns false without
            // throwing. Without it, a null directory would still prompt the user and then pass
            // null to CreateDirectory.
            if (!Directory.Exists(ls.OutputDirectory) && ls.OutputDirectory != null)
            {
                string message = "The specified directory does not exist. Click 'OK' to create it.";
                // Declining to create the directory reopens the features dialog, which starts the
                // whole handler again. Each further refusal adds another nested call.
                if (new BasicDialog(message) { Text = "No Directory Found" }.ShowDialog() != DialogResult.OK)
                {
                    startParsingToolStripMenuItem_Click(null, null);
                    return;
                }
                Directory.CreateDirectory(ls.OutputDirectory);
            }
            // The previous parse is stopped only after the settings and output folder are settled.
            ParserApp.Stop(true);
            ParserApp.Start(ls);
        }

        private void toolStripMenuItemPauseParsing_Click(object sender, EventArgs e)
        {
            // Checking IsMonitoring first makes a second Pause a no-op; Resume below uses the
            // opposite test in the same way.
            if (ParserApp.ActiveParse == null)
            {
                return;
            }
            if (ParserApp.IsMonitoring)
            {
                ParserApp.Pause();
            }
        }

        private void toolStripMenuItemResumeParsing_Click(object sender, EventArgs e)
        {
            if (ParserApp.ActiveParse == null)
            {
                return;
            }
            if (!ParserApp.IsMonitoring)
            {
                ParserApp.Resume();
            }
        }

        private void toolStripMenuItemStopParsing_Click(object sender, EventArgs e)
        {
            if (ParserApp.ActiveParse == null)
            {
                return;
            }
            // Stop passes false here, whereas Clear Data passes true.
            ParserApp.Stop(false);
        }

        private void toolStripMenuItemClearParse_Click(object sender, EventArgs e)
        {
            ParserApp.Stop(true);
        }

        private void parseMenuToolStripItem_MouseLeave(object sender, EventArgs e)
        {
            this.SetToolstripStatusText(string.Empty);
        }

        private void parseMenuToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            string tip;
            // Items without an entry in the lookup leave the current status text unchanged.
            if (_MenuItemToolTipLookup.TryGetValue(sender, out tip))
            {
                this.SetToolstripStatusText(tip);
            }
        }

        private void ParseDisplayForm_Resize(object sender, EventArgs e)
        {
            // Makes the split container fill the space between the menu and the status strip,
            // minus 3 pixels. Example: with the strip top at 559 and the split top at 24, the
            // height is 559 − 24 − 3 = 532, which is the size set in InitializeComponent.
            this.splitContainer1.Height = this.statusStripParserInfo.Top - this.splitContainer1.Top - 3;
        }

        private void exportParseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ExportOptionsDialog eod = new ExportOptionsDialog())
            {
                // The export dialog's result is ignored; this handler only shows it and then
                // clears the tip.
                eod.ShowDialog();
            }
            this.SetToolstripStatusText(string.Empty);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (AboutBox about = new AboutBox())
            {
                about.ShowDialog();
            }
            this.SetToolstripStatusText(string.Empty);
        }

        private void toolStripMenuItemUpgradeParses_Click(object sender, EventArgs e)
        {
            SetToolstripStatusText(string.Empty);
            string[] logFileNames = this.RequestLoadParseFileName("Upgraded Saved Parses", "Legacy Saved Parse (*.dvsd)|*.dvsd", true);
            if (logFileNames == null || logFileNames.Length == 0)
            {
                return;
            }
            // Timing starts before the confirmation box, so the reported seconds include the time
            // the user spends reading it.
            DateTime dt = DateTime.Now;
            string message = string.Format("This operation will result in reparsing {0} saved chatlog(s).  It is strongly advised that you back up the existing files before performing this operation. Are you sure you want to continue?",
                logFileNames.Length
                );
            DialogResult dres = MessageBox.Show(
                message,
                "Upgrade Chatlogs",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Warning);
            if (dres == DialogResult.OK)
            {
                // Files are upgraded one at a time, in the order the dialog returned them, on the
                // UI thread.
                foreach (string filename in logFileNames)
                {
                    ParserApp.UpgradeParse(filename);
                }
            }
            else
            {
                return;
            }
            TimeSpan ts = DateTime.Now.Subtract(dt);
            message = string.Format("{0} file(s) successfully upgraded in {1} seconds.", logFileNames.Length, ts.TotalSeconds);
            MessageBox.Show(message, "Upgrade Chatlogs", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Returns the menu to the Inactive layout after upgrading.
            this.SetParserStatus(ParserStatus.Inactive);
        }

        private void editCurrentParseSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Requires an active parse. This item is disabled while inactive, and SetParserStatus
            // enables it only when a parse exists.
            ParseFeaturesDialog pfd = new ParseFeaturesDialog(ParserApp.ActiveParse.Settings);
            if (pfd.ShowDialog() != DialogResult.OK)
            {
                pfd.Dispose();
                return;
            }
            BraroVik.Settings.LocalSettings newSettings = pfd.Settings;
            pfd.Dispose();

            // The existing settings object is updated one field at a time rather than replaced, so
            // code holding a reference to it sees the new values. Only these five fields are
            // copied from the dialog.
            this.SetLocalSettingsMenuItem(newSettings.ParseName, true);
            ParserApp.ActiveParse.Settings.IncludeOutsideKills = newSettings.IncludeOutsideKills;
            ParserApp.ActiveParse.Settings.IncludeHitsForZero = newSettings.IncludeHitsForZero;
            ParserApp.ActiveParse.Settings.OutputDirectory = newSettings.OutputDirectory;
            ParserApp.ActiveParse.Settings.ParseFlags = newSettings.ParseFlags;
            ParserApp.ActiveParse.Settings.ParseName = newSettings.ParseName;
        }

    }
}
