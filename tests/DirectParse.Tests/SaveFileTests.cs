/*
 * Checks that table adapters write rows to a save file and read them back. Each test first creates
 * the file from the template resource embedded in the save data set's assembly. Rows are added,
 * changed or deleted in one data set and written with Update. Fresh adapters on the same path then
 * Fill a second data set, and the results are compared. Each test deletes its temporary file at
 * the end.
 */
using System;
using System.IO;
using System.Reflection;
using BraroVik;
using BraroVik.BraroVik_SaveDataSetTableAdapters;
using Xunit;

namespace DirectParse.Tests
{
    public class SaveFileTests
    {
        // A save file as DataStore makes it: the template resource written byte for byte.
        private static string NewSaveFile()
        {
            // Reads the resource property through reflection and a non-public binding, because the
            // property is not reachable from this assembly.
            byte[] Template = (byte[])typeof(BraroVik_SaveDataSet).Assembly.GetType("BraroVik.Properties.Resources")
                .GetProperty("BraroVik_Save", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null, null);
            string FilePath = Path.GetTempFileName();
            File.WriteAllBytes(FilePath, Template);
            return FilePath;
        }

        [Fact]
        public void RowsReachTheFileAndComeBackThroughNewAdapters()
        {
            string FilePath = NewSaveFile();
            BraroVik_SaveDataSet Saved = new BraroVik_SaveDataSet();
            BraroVik_SaveDataSet.PlayersRow Braro = Saved.Players.AddPlayersRow(Guid.NewGuid(), "Braro");
            BraroVik_SaveDataSet.PlayersRow Vik = Saved.Players.AddPlayersRow(Guid.NewGuid(), "Vik");
            BraroVik_SaveDataSet.PhysicalAttackDataRow Melee = Saved.PhysicalAttackData.AddPhysicalAttackDataRow(Braro, 1, 2, 5, 80, 300, 6, "Crab", 1, 5);
            DateTime Time = new DateTime(2008, 5, 6, 7, 8, 9, 123);
            Saved.ChatLog.AddChatLogRow(Time, 20, 1, 7, "[07:08:09]", "Braro hits the Crab for 80 points of damage.");
            PlayersTableAdapter Players = new PlayersTableAdapter(FilePath);
            PhysicalAttackDataTableAdapter Physical = new PhysicalAttackDataTableAdapter(FilePath);
            // Players are written before attack rows, so the attack row's player is already in the
            // file.
            Players.Update(Saved.Players);
            Physical.Update(Saved.PhysicalAttackData);
            new ChatLogTableAdapter(FilePath).Update(Saved.ChatLog);
            // A second pass sends a changed Total and a deleted player through the same adapters,
            // checking updates and deletes as well as inserts.
            Melee.Total = 380;
            Vik.Delete();
            Physical.Update(Saved.PhysicalAttackData);
            Players.Update(Saved.Players);

            BraroVik_SaveDataSet Loaded = new BraroVik_SaveDataSet();
            // Fill returns 1 because the deleted player is gone from the file.
            Assert.Equal(1, new PlayersTableAdapter(FilePath).Fill(Loaded.Players));
            new PhysicalAttackDataTableAdapter(FilePath).Fill(Loaded.PhysicalAttackData);
            new ChatLogTableAdapter(FilePath).Fill(Loaded.ChatLog);
            // The PlayerID from the first data set still finds the row, so the Guid key survives
            // the round trip through the file.
            BraroVik_SaveDataSet.PhysicalAttackDataRow Row = Loaded.PhysicalAttackData.FindByPlayerIDDamageModifierDamageTypeEnemyName(Braro.PlayerID, 1, 2, "Crab");
            Assert.Equal(380, Row.Total);
            Assert.Equal("Braro", Row.PlayersRow.PlayerName);
            Assert.Null(Loaded.Players.FindByPlayerName("Vik"));
            BraroVik_SaveDataSet.ChatLogRow Line = (BraroVik_SaveDataSet.ChatLogRow)Loaded.ChatLog.Rows[0];
            // The time, including its milliseconds, is expected back unchanged.
            Assert.Equal(Time, Line.DateTime);
            Assert.Equal("Braro hits the Crab for 80 points of damage.", Line.Text);
            File.Delete(FilePath);
        }

        [Fact]
        public void UpgradeReadsTheChatLogOfAnotherFileAndClearTableEmptiesIt()
        {
            string Legacy = NewSaveFile();
            BraroVik_SaveDataSet Old = new BraroVik_SaveDataSet();
            Old.ChatLog.AddChatLogRow(DateTime.Now, 20, 1, 1, "[00:00:01]", "Braro hits the Crab.");
            Old.ChatLog.AddChatLogRow(DateTime.Now, 20, 2, 2, "[00:00:02]", "The Crab is defeated.");
            new ChatLogTableAdapter(Legacy).Update(Old.ChatLog);

            // DataStore passes Windows paths; the legacy file is read through its own adapter.
            ChatLogTableAdapter Upgrade = new ChatLogTableAdapter(Legacy.Replace('/', '\\'));
            BraroVik_SaveDataSet Database = new BraroVik_SaveDataSet();
            // Both chat rows written through the first adapter are read through the second one.
            Assert.Equal(2, Upgrade.Fill(Database.ChatLog));

            Upgrade.ClearTable();
            Assert.Equal(0, Upgrade.Fill(Database.ChatLog));
            // The data set's chat table is empty after the second Fill, so the two rows loaded
            // earlier do not remain.
            Assert.Equal(0, Database.ChatLog.Count);
            File.Delete(Legacy);
        }
    }
}
