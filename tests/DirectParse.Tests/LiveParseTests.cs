/*
 * Each test starts a fresh parse with TestApp.StartParse and feeds it "code,text" chat lines. It
 * then checks what the active parse's database or the display statistics report for the player
 * "Abc". The parse, its database and the statistic manager are static state on ParserApp, so every
 * test must start its own parse before feeding or reading anything. Lines passed in one Feed call
 * share a conversation thread. That is how a "scores a critical hit!" line and the following
 * "takes N points" line are fed as one event. Times reads usage counts from the database, and
 * Column reads the text a statistic column would show.
 */
using System;
using System.Threading;
using BraroVik;
using BraroVik.Salvage;
using BraroVik.Serialization;
using BraroVik.Settings;
using BraroVik.Statistics;
using Xunit;

namespace DirectParse.Tests
{
    /// <summary>
    /// Lines through the shipped parse rules, ParseInstance and the recorders, one test a group of recorders.
    /// </summary>
    public class LiveParseTests
    {
        /// <summary>
        /// Returns how often the player "Abc" used one damage type and modifier pair in the active
        /// parse's database. A new EntityInfo for the name is built on each call.
        /// </summary>
        private static int Times(DamageType Type, DamageModifier Modifier)
        {
            return ParserApp.ActiveParse.Database.PhysAtkCalculateDamageTimesUsed(TestApp.Player("Abc"), Type, Modifier);
        }

        [Fact]
        public void MeleeEventsAreRecordedForThePlayer()
        {
            // Stops any earlier parse and starts one with only the Battle flag and no output
            // directory, so nothing is written to disk.
            TestApp.StartParse(ParseType.Battle);
            TestApp.Feed(
                "20,Abc hits the Goblin Thug for 35 points of damage.",
                "20,Abc scores a critical hit!", "20,The Goblin Thug takes 70 points of damage.",
                "21,Abc misses the Goblin Thug.",
                "29,Abc parries the Goblin Thug's attack with his weapon.",
                "28,The Goblin Thug's attack is countered by Abc. The Goblin Thug takes 35 points of damage.",
                "28,Abc retaliates. The Goblin Thug takes 40 points of damage.",
                "29,1 of Abc's shadows absorbs the damage and disappears.",
                "29,Abc anticipates the attack.",
                "29,The Goblin Thug is intimidated by Abc's presence.",
                "28,Abc's spikes deal 15 points of damage to the Goblin Thug.",
                "20,Abc hits the Goblin Thug for 20 points of damage.",
                "20,Additional effect: 12 points of damage.",
                "20,Additional effect: The Goblin Thug takes 15 points of damage.");

            // The two noncritical hits are the 35 and the 20 lines. The critical line pair counts
            // once under Critical, not as a third noncritical hit.
            Assert.Equal(2, Times(DamageType.Melee, DamageModifier.Noncritical));
            Assert.Equal(1, Times(DamageType.Melee, DamageModifier.Critical));
            Assert.Equal(1, Times(DamageType.Melee, DamageModifier.Evaded));
            // Parry, shadow absorb, anticipate and intimidate are expected under MeleeReceived.
            // Counter and retaliation are expected under Melee, and spikes under Special.
            Assert.Equal(1, Times(DamageType.MeleeReceived, DamageModifier.Parried));
            Assert.Equal(1, Times(DamageType.Melee, DamageModifier.Counterattack));
            Assert.Equal(1, Times(DamageType.Melee, DamageModifier.Retaliation));
            Assert.Equal(1, Times(DamageType.MeleeReceived, DamageModifier.Absorbed));
            Assert.Equal(1, Times(DamageType.MeleeReceived, DamageModifier.Anticipated));
            Assert.Equal(1, Times(DamageType.MeleeReceived, DamageModifier.Intimidated));
            Assert.Equal(1, Times(DamageType.Special, DamageModifier.Spikes));
            // 27 = 12 + 15. Both phrasings of an additional effect add to the same Special total.
            Assert.Equal(27, ParserApp.ActiveParse.Database.PhysAtkCalculateDamageTotal(TestApp.Player("Abc"), DamageType.Special, DamageModifier.AdditionalEffect));
            // Only one player is recorded, although the enemy appears in every line.
            Assert.Equal(1, ParserApp.ActiveParse.Database.PlayerGetCount());
            // The column text puts criticals first: 1 critical, 2 noncritical.
            Assert.Equal("1 / 2", Column("checkBoxMeleeCritNoncrit"));
        }

        [Fact]
        public void RangedHitsCritsAndMissesAreRecorded()
        {
            TestApp.StartParse(ParseType.Battle);
            TestApp.Feed(
                "20,Abc's ranged attack hits the Goblin Thug for 40 points of damage.",
                "20,Abc's ranged attack hits the Goblin Thug for 30 points of damage.",
                "20,Abc's ranged attack scores a critical hit!", "20,The Goblin Thug takes 80 points of damage.");
            // Three hits and no misses give 100%. Building the expected text with String.Format
            // "P" keeps the test tied to the current culture's percent format.
            Assert.Equal(String.Format("{0:P}", 1.0), Column("checkBoxRangedAcc"));
            TestApp.Feed("21,Abc's ranged attack misses.");
            // After one miss, 3 hits out of 4 attempts = 75%.
            Assert.Equal(String.Format("{0:P}", 0.75), Column("checkBoxRangedAcc"));
            Assert.Equal("1 / 2", Column("checkBoxRangedCritNoncrit"));

            Assert.Equal(2, Times(DamageType.Ranged, DamageModifier.Noncritical));
            Assert.Equal(1, Times(DamageType.Ranged, DamageModifier.Critical));
            Assert.Equal(1, Times(DamageType.Ranged, DamageModifier.Evaded));
            // 150 = 40 + 30 + 80, with the critical damage included in the ranged total.
            Assert.Equal(150, ParserApp.ActiveParse.Database.PhysAtkCalculateDamageTotal(TestApp.Player("Abc"), DamageType.Ranged));
            Guid CritPct = ParserApp.StatManager.GetDisplayStatisticInfo("checkBoxRangedCritPct").Guid;
            // One critical out of three hits is 33.33...%, so only the leading digits are checked
            // and the decimal format does not matter.
            Assert.StartsWith("33", ParserApp.StatManager.GetDisplayStatisticInstance(TestApp.Player("Abc"), CritPct).Calculate(ParserApp.ActiveParse));
        }

        [Fact]
        public void WeaponSkillsAbilitiesSpellsDrainAndCuresAreRecorded()
        {
            TestApp.StartParse(ParseType.Battle);
            DataStore Db = ParserApp.ActiveParse.Database;
            TestApp.Feed("101,Abc uses Fast Blade.", "101,The Goblin Thug takes 120 points of damage.");
            // A one-line missed weapon skill is counted in times used, with no damage.
            TestApp.Feed("101,Abc uses Fast Blade, but misses the Goblin Thug.");
            TestApp.Feed("101,Abc uses Jump.", "101,The Goblin Thug takes 60 points of damage.");
            TestApp.Feed("101,Abc casts Fire.", "101,The Goblin Thug takes 50 points of damage.");
            TestApp.Feed("101,Abc casts Drain.", "101,40 HP drained from the Goblin Thug.");
            TestApp.Feed("101,Abc casts Cure.", "101,Abc recovers 50 HP.");

            Assert.Equal(120, Db.NamedAtkCalculateDamageTotal(TestApp.Player("Abc"), NamedDamageType.Weaponskill));
            Assert.Equal(1, Db.NamedAtkCalculateDamageTimesUsed(TestApp.Player("Abc"), NamedDamageType.MissedWeaponskill));
            Assert.Equal(60, Db.NamedAtkCalculateDamageTotal(TestApp.Player("Abc"), NamedDamageType.Ability));
            // 90 = Fire's 50 + Drain's 40, so drained HP counts as magic damage.
            Assert.Equal(90, Db.NamedAtkCalculateDamageTotal(TestApp.Player("Abc"), NamedDamageType.Magic));
            Assert.Equal(50, Db.NamedAtkCalculateDamageTotal(TestApp.Player("Abc"), NamedDamageType.Cure));
        }

        [Fact]
        public void AreaCuresCountEachTargetForTheCaster()
        {
            TestApp.StartParse(ParseType.Battle);
            // The player first shows up here through a melee hit, before any cure is cast.
            TestApp.Feed("101,Abc hits the Goblin Thug for 1 point of damage.");
            TestApp.Feed("101,Abc casts Curaga.", "101,Abc recovers 40 HP.");
            // The other player's recovery line has no cast line of its own. The expected 85 = 40 +
            // 45 shows it credited to the caster's Curaga.
            TestApp.Feed("110,Def recovers 45 HP.");

            Assert.Equal(85, ParserApp.ActiveParse.Database.NamedAtkCalculateDamageTotal(TestApp.Player("Abc"), NamedDamageType.Cure));
        }

        [Fact]
        public void KillsAreBattlesAndOutsideKillsCountOnlyWhenSet()
        {
            TestApp.StartParse(ParseType.Battle);
            // Two of these three kill lines make battles. The third, under a different chat code,
            // is left out while IncludeOutsideKills is off.
            TestApp.Feed("36,Abc defeats the Goblin Thug.");
            TestApp.Feed("36,The Goblin Mugger falls to the ground.");
            TestApp.Feed("44,The Goblin Smithy falls to the ground.");
            Assert.Equal(2, ParserApp.ActiveParse.Database.BtlCountBattles());

            LocalSettings Settings = new LocalSettings(DataStore.FileMode.Create);
            Settings.OutputDirectory = null;
            Settings.ParseFlags = ParseType.Battle;
            Settings.IncludeOutsideKills = true;
            // Starting again with IncludeOutsideKills set makes that same outside-kill line count
            // as one battle in a fresh parse.
            TestApp.Start(Settings);
            TestApp.Feed("44,The Goblin Smithy falls to the ground.");
            Assert.Equal(1, ParserApp.ActiveParse.Database.BtlCountBattles());
        }

        [Fact]
        public void DropsAreCountedPerItemAfterTheCollectorsWait()
        {
            TestApp.StartParse(ParseType.Loot);
            TestApp.Feed("36,Abc defeats the Goblin Thug.", "121,You find a beastcoin on the Goblin Thug.", "121,You find a beastcoin on the Goblin Thug.");
            // The drops are read only after this wait, since the test expects them recorded after
            // the collector's delay.
            Thread.Sleep(1500);

            DataStore Db = ParserApp.ActiveParse.Database;
            Assert.Equal(1, Db.ItemGetCount());
            // One distinct item with two drops: identical drop lines are added up per item, not
            // kept as separate items.
            Assert.Equal(2, Db.LootCountTotalDrops(Db.ItemLookup(0).ItemID));
        }

        [Fact]
        public void DiggingMiningAndSalvageCellsAreRecorded()
        {
            TestApp.StartParse(ParseType.All);
            // The failed mining line is expected to add nothing, so only the chunk is counted as
            // mined.
            TestApp.Feed("127,Abc digs and finds a pebble.", "127,You successfully dig up a chunk of iron ore.", "127,You were unable to mine anything.");
            TestApp.Feed("20,Abc hits the Goblin Thug for 10 points of damage.", "127,Abc obtains a castellanus cell.");

            DataStore Db = ParserApp.ActiveParse.Database;
            Assert.Equal(1, Db.LootCountTotalDug("pebble"));
            Assert.Equal(1, Db.LootCountTotalMined("chunk of iron ore"));
            Assert.True(Db.SalvageQueryCellObtained("Abc", SalvageInfo.Cell.Castellanus));
            // Only the cell named in the chat is marked; every other cell stays unobtained.
            Assert.False(Db.SalvageQueryCellObtained("Abc", SalvageInfo.Cell.Incus));
        }
    
        [Fact]
        public void StatisticColumnFollowsNewLinesThroughTheCache()
        {
            TestApp.StartParse(ParseType.Battle);
            TestApp.Feed("20,Abc hits the Goblin Thug for 35 points of damage.");
            Guid MeleeTotal = ParserApp.StatManager.GetDisplayStatisticInfo("checkBoxMeleeTtl").Guid;
            // The column instance comes from the statistic manager's cache and is recalculated on
            // each Calculate call.
            DependentStatInstance Column = ParserApp.StatManager.GetDisplayStatisticInstance(TestApp.Player("Abc"), MeleeTotal);
            Assert.Equal("35", Column.Calculate(ParserApp.ActiveParse));

            TestApp.Feed("20,Abc scores a critical hit!", "20,The Goblin Thug takes 70 points of damage.");
            // The same instance now gives 105 = 35 + 70, so it follows new lines instead of
            // keeping its first value.
            Assert.Equal("105", Column.Calculate(ParserApp.ActiveParse));
            // A differently cased name returns the same cached instance, so the cache lookup
            // ignores case.
            Assert.Same(Column, ParserApp.StatManager.GetDisplayStatisticInstance(TestApp.Player("ABC"), MeleeTotal));

            // A player whose always-shown Name column is cached before the checked one.
            EntityInfo Def = TestApp.Player("Def");
            // Puts another column for this player into the cache first, so the lookup below is not
            // the player's first entry.
            ParserApp.StatManager.GetDisplayStatisticInstance(Def, new Guid("{6BA1D292-AFCE-4D80-87B9-B06DEE9560A0}"));
            DependentStatInstance DefColumn = ParserApp.StatManager.GetDisplayStatisticInstance(Def, MeleeTotal);
            // The lookup by Guid and the lookup by checkbox name return the same instance.
            Assert.Same(DefColumn, ParserApp.StatManager.GetDisplayStatisticInstance(Def, "checkBoxMeleeTtl"));
        }

        [Fact]
        public void AbilityColumnFollowsAnAbilityAfterASpellOfTheSameDamage()
        {
            TestApp.StartParse(ParseType.Battle);
            TestApp.Feed("101,Abc casts Fire.", "101,The Goblin Thug takes 50 points of damage.");
            // Calculates the ability column once while only a spell has been recorded, so it is
            // already cached before the ability is used.
            Column("checkBoxAbilityTtl");
            TestApp.Feed("101,Abc uses Jump.", "101,The Goblin Thug takes 50 points of damage.");
            // The ability's 50 damage shows up even though it equals the earlier spell's damage
            // line.
            Assert.Equal("50", Column("checkBoxAbilityTtl"));
        }

        [Fact]
        public void MeleeHitAndCritRatesFollowEachLineInTheBattleView()
        {
            TestApp.StartParse(ParseType.Battle);
            TestApp.Feed("20,Abc hits the Goblin Thug for 35 points of damage.");
            TestApp.Feed("20,Abc scores a critical hit!", "20,The Goblin Thug takes 70 points of damage.");
            // Both swings landed, so accuracy is 100%.
            Assert.Equal(String.Format("{0:P}", 1.0), Column("checkBoxMeleeAcc"));

            TestApp.Feed("21,Abc misses the Goblin Thug.");
            // One miss out of three swings gives 2/3.
            Assert.Equal(String.Format("{0:P}", 2.0 / 3.0), Column("checkBoxMeleeAcc"));
            // One critical out of the two landed hits gives 50%, so the miss is not in the
            // critical rate's base.
            Assert.Equal(String.Format("{0:P}", 0.5), Column("checkBoxCritPct"));
        }

        [Fact]
        public void DefensiveRatesShareTheAttacksReceived()
        {
            TestApp.StartParse(ParseType.Battle);
            TestApp.Feed("28,The Goblin Thug hits Abc for 20 points of damage.");
            TestApp.Feed("29,The Goblin Thug misses Abc.", "29,The Goblin Thug misses Abc.");
            TestApp.Feed("29,Abc parries the Goblin Thug's attack with his weapon.", "29,Abc parries the Goblin Thug's attack with his weapon.", "29,Abc parries the Goblin Thug's attack with his weapon.");
            TestApp.Feed("28,The Goblin Thug's attack is countered by Abc. The Goblin Thug takes 35 points of damage.");
            TestApp.Feed("29,1 of Abc's shadows absorbs the damage and disappears.", "29,Abc anticipates the attack.");

            // Nine attacks received: 1 hit, 2 misses, 3 parries, 1 counter, 1 shadow absorb and 1
            // anticipate. Parry is 3 of these 9.
            Assert.Equal(String.Format("{0:P}", 3.0 / 9.0), Column("checkBoxParryPct"));
            Assert.Equal(String.Format("{0:P}", 2.0 / 9.0), Column("checkBoxEvadePct"));
            Assert.Equal(String.Format("{0:P}", 1.0 / 9.0), Column("checkBoxCounterPct"));
            // The adjusted counter rate divides the one counter by 2, a smaller base than the nine
            // received attacks.
            Assert.Equal(String.Format("{0:P}", 0.5), Column("checkBoxAdjustedCounterPct"));
        }

        /// <summary>
        /// Finds the display statistic by its checkbox name and takes its Guid. It then calculates
        /// that column for the player against the active parse and returns the text shown.
        /// </summary>
        private static string Column(string Check)
        {
            Guid Stat = ParserApp.StatManager.GetDisplayStatisticInfo(Check).Guid;
            return ParserApp.StatManager.GetDisplayStatisticInstance(TestApp.Player("Abc"), Stat).Calculate(ParserApp.ActiveParse);
        }
    }
}
