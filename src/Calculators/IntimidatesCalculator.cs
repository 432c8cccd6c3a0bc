/*
 * Produces a two-element pair of intimidated hits over hits that landed, for one player or
 * everyone, optionally against one enemy name. The base format "{0} / {1}" prints the pair as a
 * fraction.
 */
using BraroVik.Serialization;

namespace BraroVik.Calculators
{
    class IntimidatesCalculator : ListStatCalculator<int>
    {
        /// <summary>
        /// The format places element 0 before element 1, so each overload must return the
        /// intimidate count first and the strike count second.
        /// </summary>
        public IntimidatesCalculator() 
            : base("{0} / {1}")
        {
        }

        public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            int miss = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Evaded);
            int strikes = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived);
            int parried = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Parried);
            // Strikes are received melee entries minus evaded and parried ones. Intimidated
            // entries are not removed, so they stay inside the strike count. For example, 30
            // received minus 4 evaded and 6 parried gives 20, and 3 intimidates display as "3 /
            // 20".
            strikes = strikes - miss - parried;
            int intimidates = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Intimidated);
            return new int[2] { intimidates, strikes };
        }

        /// <summary>
        /// Same pair as the per-player overload, with every query restricted to EnemyName.
        /// </summary>
        public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            int miss = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Evaded, EnemyName);
            int strikes = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, EnemyName);
            int parried = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Parried, EnemyName);
            strikes = strikes - miss - parried;
            int intimidates = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Intimidated, EnemyName);
            return new int[2] { intimidates, strikes };
        }

        /// <summary>
        /// Counts across every entity in the database instead of one player.
        /// </summary>
        public override int[] TypedCalculateTotal(ParseInstance Parse)
        {
            int miss = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Evaded);
            int strikes = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived);
            int parried = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Parried);
            strikes = strikes - miss - parried;
            int intimidates = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Intimidated);
            return new int[2] { intimidates, strikes };
        }

        /// <summary>
        /// Database-wide pair restricted to EnemyName.
        /// </summary>
        public override int[] TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            int miss = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Evaded, EnemyName);
            int strikes = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, EnemyName);
            int parried = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Parried, EnemyName);
            strikes = strikes - miss - parried;
            int intimidates = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Intimidated, EnemyName);
            return new int[2] { intimidates, strikes };
        }
    }
}
