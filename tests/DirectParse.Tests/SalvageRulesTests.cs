/*
 * Checks salvage rules. A rule entry's job list must survive a round trip through its text form.
 * The in-place editor must cancel rather than accept an entry whose text holds an unknown job. A
 * list of distribution rules must load back equal after RulesSerializer writes it to a temporary
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BraroVik.Salvage;
using Xunit;

namespace DirectParse.Tests
{
    public class SalvageRulesTests
    {
        [Fact]
        public void RuleEntryTextReadsBack()
        {
            RuleEntry Entry = new RuleEntry(new[] { PlayerInfo.Job.Warrior, PlayerInfo.Job.DarkKnight });

            // The text form joins the display names of the jobs with ", ", and parsing that text
            // gives back the same jobs.
            Assert.Equal("Warrior, Dark Knight", Entry.ToString());
            Assert.Equal(Entry.Jobs, new RuleEntry(Entry.ToString()).Jobs);
            // A job name that is not known makes the text constructor throw ArgumentException.
            Assert.Throws<ArgumentException>(() => new RuleEntry("Warrior, Chef"));
        }

        [Fact]
        public void EditorLeftWithAnInvalidEntryCancelsTheEdit()
        {
            using (InPlaceEditor Editor = new InPlaceEditor(SalvageInfo.Cell.Incus))
            {
                bool Cancelled = false;
                Editor.EditingAccepted += Entry => Assert.Fail("An invalid entry is accepted.");
                Editor.EditingCancelled += () => Cancelled = true;
                Editor.Text = "Warrior, Chef";
                // Calls the private Leave handler through reflection, standing in for the editor
                // losing focus with invalid text.
                typeof(InPlaceEditor).GetMethod("InPlaceEditor_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Editor, new object[] { Editor, EventArgs.Empty });
                Assert.True(Cancelled);
            }
        }

        [Fact]
        public void SavedRulesLoadBackEqual()
        {
            DistributionRule Incus = new DistributionRule(SalvageInfo.Cell.Incus);
            Incus.AddEntry(new RuleEntry("Monk, Samurai"), false);
            Incus.AddEntry(new RuleEntry("White Mage"), false);
            List<DistributionRule> Rules = new List<DistributionRule> { Incus, new DistributionRule(SalvageInfo.Cell.Virga) };
            string FileName = Path.GetTempFileName();

            new RulesSerializer().Serialize(Rules, FileName);
            List<DistributionRule> Loaded = new RulesSerializer().Deserialize(FileName);
            // The temporary file is deleted before the asserts, so it is removed even when a check
            // fails.
            File.Delete(FileName);

            // Renders each rule as its cell type plus its entries joined by " / ". A rule with no
            // entries renders as "Virga: ".
            Func<List<DistributionRule>, string[]> Text = List => List.Select(Rule => Rule.CellType + ": " + string.Join(" / ", Rule.Entries)).ToArray();
            Assert.Equal(new[] { "Incus: Monk, Samurai / White Mage", "Virga: " }, Text(Loaded));
        }
    }
}
