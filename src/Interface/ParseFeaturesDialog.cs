/*
 * Collects the options for a parse and hands them back as a LocalSettings. The parameterless
 * constructor prepares a new parse in Create mode, with the Dumps folder, a timestamped name and
 * Battle, Loot, Digging and RawChat checked. The other constructor fills the controls from an
 * existing LocalSettings and uses Append mode. SetParseFlagChecks turns ParseType bits into
 * checkbox states, and ParseFlags builds the bits back from the checkboxes. Settings builds its
 * result from the controls at the moment it is read. OK will not close the dialog while no
 * statistic is checked.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BraroVik.Serialization;
using BraroVik.Settings;

namespace BraroVik.Interface
{
    public partial class ParseFeaturesDialog : Form
    {
        /// <summary>
        /// Chosen by whichever constructor ran, and passed into every LocalSettings that Settings
        /// creates.
        /// </summary>
        private DataStore.FileMode _FileMode;

        public ParseFeaturesDialog()
        {
            InitializeComponent();

            _FileMode = DataStore.FileMode.Create;

            // The designer leaves this box unchecked, so setting it to true raises CheckedChanged,
            // and the handler enables the path controls that start out disabled.
            checkBoxSaveParse.Checked = true;
            textBoxOutputDir.Text = Environment.CurrentDirectory + @"\Dumps";

            DateTime _now = DateTime.Now;
            // The fields run year, month, day, hour, minute, zero-padded. For a time of 9:05 the
            // name ends in "--0905". LocalSettings builds its default name with day and month
            // first.
            textBoxParseName.Text = string.Format("{0}--{1:D4}_{2:D2}_{3:D2}--{4:D2}{5:D2}",
                "ChatDump",
                _now.Year,
                _now.Month,
                _now.Day,
                _now.Hour,
                _now.Minute);

            // The whole name is selected so that typing replaces it rather than adding to it.
            textBoxParseName.Select();
            textBoxParseName.SelectionStart = 0;
            textBoxParseName.SelectionLength = textBoxParseName.Text.Length;

            // The Digging checkbox is hidden by the designer, yet it is checked here, so
            // ParseFlags still includes Digging. Salvage is not in the set, so its box starts
            // unchecked.
            SetParseFlagChecks(ParseType.Battle | ParseType.Loot | ParseType.Digging | ParseType.RawChat);
        }

        public ParseFeaturesDialog(LocalSettings SettingsTemplate)
        {
            InitializeComponent();

            _FileMode = DataStore.FileMode.Append;

            // If the template has no output directory, the box is already false and CheckedChanged
            // does not fire, so the path controls stay disabled.
            checkBoxSaveParse.Checked = SettingsTemplate.OutputDirectory != null;
            textBoxParseName.Text = SettingsTemplate.ParseName;
            textBoxOutputDir.Text = SettingsTemplate.OutputDirectory;

            textBoxParseName.Select();
            textBoxParseName.SelectionStart = 0;
            // This guards the .Length call below: when ParseName is null the text box is empty,
            // and the selection length is left alone.
            if (textBoxParseName.TextLength != 0)
                textBoxParseName.SelectionLength = SettingsTemplate.ParseName.Length;

            SetParseFlagChecks(SettingsTemplate.ParseFlags);

            checkBoxOutsideKills.Checked = SettingsTemplate.IncludeOutsideKills;
            checkBoxZeroHits.Checked = SettingsTemplate.IncludeHitsForZero;
        }

        /// <summary>
        /// Every read builds a new LocalSettings from the controls as they are now, so two reads
        /// return separate objects.
        /// </summary>
        public LocalSettings Settings
        {
            get
            {
                LocalSettings ParseSettings = new LocalSettings(_FileMode);
                SaveSettings(ParseSettings);
                return ParseSettings;
            }
        }

        /// <summary>
        /// Each checkbox tests its own bit. Bits outside these five have no checkbox, so they are
        /// lost when the flags are read back through ParseFlags.
        /// </summary>
        private void SetParseFlagChecks(ParseType ParseFlags)
        {
            checkBoxBattleStats.Checked = (ParseFlags & ParseType.Battle) != 0;
            checkBoxChocobo.Checked = (ParseFlags & ParseType.Digging) != 0;
            checkBoxLoot.Checked = (ParseFlags & ParseType.Loot) != 0;
            checkBoxRawChat.Checked = (ParseFlags & ParseType.RawChat) != 0;
            checkBoxSalvage.Checked = (ParseFlags & ParseType.Salvage) != 0;
        }

        private void SaveSettings(LocalSettings ParseSettings)
        {
            ParseSettings.IncludeOutsideKills = checkBoxOutsideKills.Checked;
            ParseSettings.IncludeHitsForZero = checkBoxZeroHits.Checked;
            
            ParseSettings.ParseFlags = ParseFlags;

            // When saving is off, both values are nulled. That makes LocalSettings.SaveFilePath
            // return null, which means no file is written.
            if (checkBoxSaveParse.Checked)
            {
                ParseSettings.OutputDirectory = textBoxOutputDir.Text;
                ParseSettings.ParseName = textBoxParseName.Text;
            }
            else
            {
                ParseSettings.OutputDirectory = null;
                ParseSettings.ParseName = null;
            }
        }

        /// <summary>
        /// A value with no boxes checked stays ParseType.None, and buttonOK_Click tests for exactly
        /// that value.
        /// </summary>
        private ParseType ParseFlags
        {
            get
            {
                ParseType flags = ParseType.None;
                if (checkBoxBattleStats.Checked) flags |= ParseType.Battle;
                if (checkBoxChocobo.Checked) flags |= ParseType.Digging;
                if (checkBoxLoot.Checked) flags |= ParseType.Loot;
                if (checkBoxRawChat.Checked) flags |= ParseType.RawChat;
                if (checkBoxSalvage.Checked) flags |= ParseType.Salvage;

                return flags;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The message is shown and the method returns without setting DialogResult, so the
            // dialog stays open for the user to tick a box.
            if (ParseFlags == ParseType.None)
            {
                System.Windows.Forms.MessageBox.Show("Please select at least one type of statistic to parse for this session.");
                return;
            }

            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void checkBoxSaveParse_CheckedChanged(object sender, EventArgs e)
        {
            // The Browse button is not in this list, so it keeps the disabled state the designer
            // gave it.
            bool enabled = checkBoxSaveParse.Checked;
            labelFileName.Enabled = enabled;
            labelOutputDir.Enabled = enabled;
            textBoxOutputDir.Enabled = enabled;
            textBoxParseName.Enabled = enabled; 
        }
    }
}
