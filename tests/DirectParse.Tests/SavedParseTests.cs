/*
 * Runs saved parses the way the File menu does through ParserApp. SaveParse starts a parse that
 * writes into a temporary folder, feeds it lines, stops it and returns the path of the ".dpd"
 * file. Each test then reopens that file with Continue, Reparse or UpgradeParse and checks that
 * totals, flags and raw chat come back. The active parse is shared static state, so each test
 * reads it only after its own reopen call.
 */
using System.IO;
using BraroVik;
using BraroVik.Serialization;
using BraroVik.Settings;
using Xunit;

namespace DirectParse.Tests
{
    /// <summary>
    /// Continue, view and upgrade of saved parses, as the File menu runs them through ParserApp.
    /// </summary>
    public class SavedParseTests
    {
        /// <summary>
        /// Starts a parse that saves under the given name in a shared temporary folder, feeds the
        /// lines, stops it and returns the expected file path.
        /// </summary>
        private static string SaveParse(string Name, ParseType Flags, params string[] Lines)
        {
            string Folder = Path.Combine(Path.GetTempPath(), "DirectParseTests");
            Directory.CreateDirectory(Folder);
            LocalSettings Settings = new LocalSettings(DataStore.FileMode.Create);
            Settings.OutputDirectory = Folder;
            Settings.ParseName = Name;
            Settings.ParseFlags = Flags;
            TestApp.Start(Settings);
            TestApp.Feed(Lines);
            ParserApp.Stop(true);
            return Path.Combine(Folder, Name + ".dpd");
        }

        private static int MeleeTotal()
        {
            return ParserApp.ActiveParse.Database.PhysAtkCalculateDamageTotal(TestApp.Player("Abc"), DamageType.Melee);
        }

        [Fact]
        public void ContinuedParseKeepsItsDataAndSettingsAndAddsNewLines()
        {
            string File = SaveParse("continued", ParseType.Battle | ParseType.RawChat, "20,Abc hits the Goblin Thug for 35 points of damage.");

            ParserApp.Continue(File);
            // The continued parse gets back the flags it was saved with, not defaults.
            Assert.Equal(ParseType.Battle | ParseType.RawChat, ParserApp.ActiveParse.Settings.ParseFlags);
            TestApp.Feed("20,Abc hits the Goblin Thug for 20 points of damage.");
            Assert.Equal(55, MeleeTotal());
            // Two raw chat lines: the saved one plus the one fed after continuing.
            Assert.Equal(2, ParserApp.ActiveParse.Database.RawChatCountLines());
        }

        [Fact]
        public void ContinuedParseSavesTheNewCountOfAKnownDugItem()
        {
            string File = SaveParse("dug", ParseType.All, "127,Abc digs and finds a pebble.");

            ParserApp.Continue(File);
            TestApp.Feed("127,Abc digs and finds a pebble.");
            // Stopping and continuing again checks that the new count of 2 reached the file and
            // does not just live in memory.
            ParserApp.Stop(true);
            ParserApp.Continue(File);
            Assert.Equal(2, ParserApp.ActiveParse.Database.LootCountTotalDug("pebble"));
        }

        [Fact]
        public void ViewedParseRecomputesItsStatisticsFromItsChat()
        {
            string File = SaveParse("viewed", ParseType.All, "20,Abc hits the Goblin Thug for 35 points of damage.", "21,Abc misses the Goblin Thug.");

            ParserApp.Reparse(File);
            // A viewed parse does not monitor new chat.
            Assert.False(ParserApp.IsMonitoring);
            Assert.Equal(35, MeleeTotal());
            // Two uses, the hit and the miss, are rebuilt from the saved chat, but only the hit
            // adds to the 35 total.
            Assert.Equal(2, ParserApp.ActiveParse.Database.PhysAtkCalculateDamageTimesUsed(TestApp.Player("Abc"), DamageType.Melee));
        }

        [Fact]
        public void UpgradedLegacyParseHasTheStatisticsOfItsChat()
        {
            string Saved = SaveParse("legacy", ParseType.All, "20,Abc hits the Goblin Thug for 35 points of damage.");
            string Legacy = Path.ChangeExtension(Saved, ".dvsd");
            File.Copy(Saved, Legacy, true);
            // Only the ".dvsd" copy is left, so Continue at the ".dpd" path can only succeed if
            // UpgradeParse writes that file.
            File.Delete(Saved);

            ParserApp.UpgradeParse(Legacy);
            ParserApp.Continue(Saved);
            Assert.Equal(35, MeleeTotal());
            Assert.Equal(1, ParserApp.ActiveParse.Database.RawChatCountLines());
        }
    }
}
