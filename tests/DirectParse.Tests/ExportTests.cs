/*
 * xUnit tests that drive the export and report-field code through the shared TestApp. One feeds
 * chat lines to a parse and presses the export dialog's OK by reflection. Another builds a summary
 * for a battle parse with no battles. The last round-trips chosen report columns through saved
 * settings into the battle view. Field reads private fields by name, so a renamed field makes
 * GetField return null and the test throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BraroVik;
using BraroVik.Interface;
using BraroVik.Settings;
using Xunit;

namespace DirectParse.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// GetField returns null for an unknown name, so a mistyped name fails here with a
        /// NullReferenceException.
        /// </summary>
        private static T Field<T>(object Owner, string Name)
        {
            return (T)Owner.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Owner);
        }

        [Fact]
        public void ExportWritesPlayerStatisticsAndDroppedItems()
        {
            TestApp.StartParse(ParseType.All);
            // Each line is a chat code, a comma and the text, the format the ChatMonitor stub
            // reads.
            TestApp.Feed("20,Abc hits the Goblin Thug for 35 points of damage.", "36,Abc defeats the Goblin Thug.", "121,You find a beastcoin on the Goblin Thug.");
            TestApp.Feed("36,Abc defeats the Bat.");
            // Gives the fed lines time to reach the parse before exporting.
            Thread.Sleep(1500);
            string Folder = Path.Combine(Path.GetTempPath(), "DirectParseTests");
            // The dialog is given a '\' path, while the test reads the result back through
            // Path.Combine.
            string Target = Folder + "\\export.html";
            // File.Delete does not throw for a missing file, and removing any earlier export keeps
            // a stale file from passing the asserts.
            File.Delete(Path.Combine(Folder, "export.html"));

            using (ExportOptionsDialog Dialog = new ExportOptionsDialog())
            {
                Field<TextBox>(Dialog, "textBoxExportFileName").Text = Target;
                foreach (string Check in new[] { "checkBoxBattleStats", "checkBoxItemSummary", "checkBoxItemSortedItem", "checkBoxItemSortedEnemy" })
                    Field<CheckBox>(Dialog, Check).Checked = true;
                // Calls the private OK handler directly, with a null sender, instead of showing
                // the dialog.
                typeof(ExportOptionsDialog).GetMethod("buttonOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Dialog, new object[] { null, EventArgs.Empty });
            }

            string Html = File.ReadAllText(Path.Combine(Folder, "export.html"));
            Assert.StartsWith("<html>", Html.TrimStart());
            Assert.Contains("Abc", Html);
            // Matches 35 as the whole content of a cell, not as part of a larger number.
            Assert.Contains(">35<", Html);
            Assert.Contains("beastcoin", Html);
            Assert.Contains("Goblin Thug", Html);
            Assert.DoesNotContain("rowspan=\"0\"", Html);
        }

        [Fact]
        public void SummaryWithoutBattlesHasAnEmptyCellForEachChosenColumn()
        {
            TestApp.StartParse(ParseType.Battle);
            Dictionary<Guid, bool> Chosen = new Dictionary<Guid, bool>();
            // Exactly one column is chosen, and with no battles the summary should hold exactly
            // one empty cell, one per chosen column.
            Chosen[ParserApp.StatManager.GetDisplayStatisticInfo("checkBoxSkillTtl").Guid] = true;
            string Html = new AllMeleeHtmlSummaryBuilder(ParserApp.ActiveParse, Chosen).BuildSummary();
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(Html, "<td></td>"));
        }

        [Fact]
        public void DefaultColumnsSavedComeBackAsTheBattleViewsColumns()
        {
            GC.KeepAlive(TestApp.Form);
            Dictionary<Guid, bool> Chosen = new Dictionary<Guid, bool>();
            Chosen[ParserApp.StatManager.GetDisplayStatisticInfo("checkBoxSkillTtl").Guid] = true;
            // A column set to false checks that unchosen entries come back as false rather than
            // being dropped.
            Chosen[ParserApp.StatManager.GetDisplayStatisticInfo("checkBoxRangedTtl").Guid] = false;
            using (ReportFieldSelector Selector = new ReportFieldSelector())
            {
                Selector.Options = Chosen;
                ParserApp.SaveOptions(Selector.Options);
            }

            // A fresh Settings object is loaded from storage, so the asserts cover what
            // SaveOptions persisted rather than in-memory state.
            BraroVik.Settings.Settings Loaded = new BraroVik.Settings.Settings();
            Loaded.Load();
            Assert.True(Loaded.ReportFields[ParserApp.StatManager.GetDisplayStatisticInfo("checkBoxSkillTtl").Guid]);
            Assert.False(Loaded.ReportFields[ParserApp.StatManager.GetDisplayStatisticInfo("checkBoxRangedTtl").Guid]);

            TestApp.Form.ReportFields = Loaded.ReportFields;
            // Searches all child controls, and Single fails unless exactly one list view has that
            // name.
            ListView Battle = Field<Control>(TestApp.Form, "_BattleParseForm").Controls.Find("listViewStatParse", true).OfType<ListView>().Single();
            Assert.Contains(Battle.Columns.Cast<ColumnHeader>(), Column => Column.Text == ParserApp.StatManager.GetDisplayStatisticInfo("checkBoxSkillTtl").DisplayInfo.ColumnText);
            Assert.DoesNotContain(Battle.Columns.Cast<ColumnHeader>(), Column => Column.Text == ParserApp.StatManager.GetDisplayStatisticInfo("checkBoxRangedTtl").DisplayInfo.ColumnText);
        }
    }
}
