/*
 * Checks the typed save data set in memory only. The first test shows that a physical attack row
 * is found by its key of player, two numbers and enemy name, and that it links back to its player
 * row. The second shows that player and enemy names are matched without regard to case.
 */
using System;
using BraroVik;
using Xunit;

namespace DirectParse.Tests
{
    public class SaveDataSetTests
    {
        [Fact]
        public void PhysicalAttackRowIsFoundByItsFourPartKeyAndLeadsToItsPlayer()
        {
            BraroVik_SaveDataSet Data = new BraroVik_SaveDataSet();
            BraroVik_SaveDataSet.PlayersRow Player = Data.Players.AddPlayersRow(Guid.NewGuid(), "Braro");
            Data.PhysicalAttackData.AddPhysicalAttackDataRow(Player, 1, 1, 10, 20, 30, 2, "Goblin", 0, 10);
            // This row shares the player, enemy and one number with the first row but differs in
            // the other key number, so the lookup below must tell them apart.
            Data.PhysicalAttackData.AddPhysicalAttackDataRow(Player, 0, 1, 5, 5, 5, 1, "Goblin", 0, 5);

            BraroVik_SaveDataSet.PhysicalAttackDataRow Row =
                Data.PhysicalAttackData.FindByPlayerIDDamageModifierDamageTypeEnemyName(Player.PlayerID, 1, 1, "Goblin");

            Assert.Equal(30, Row.Total);
            Assert.Same(Player, Row.PlayersRow);
            // The same key with a different enemy name finds nothing and returns null.
            Assert.Null(Data.PhysicalAttackData.FindByPlayerIDDamageModifierDamageTypeEnemyName(Player.PlayerID, 1, 1, "Orc"));
        }

        [Fact]
        public void PlayersAndEnemiesAreKnownByNameWithoutRegardToCase()
        {
            BraroVik_SaveDataSet Data = new BraroVik_SaveDataSet();
            Data.Players.AddPlayersRow(Guid.NewGuid(), "Braro");
            Data.Enemies.AddEnemiesRow(Guid.NewGuid(), "Goblin Smithy", 0);

            Assert.True(Data.Players.PlayerExists("BRARO"));
            Assert.True(Data.Enemies.EnemyExists("goblin smithy"));
            // Players and enemies are kept in separate tables, so each name is only found in its
            // own table.
            Assert.False(Data.Players.PlayerExists("Goblin Smithy"));
            Assert.False(Data.Enemies.EnemyExists("Braro"));
        }
    }
}
