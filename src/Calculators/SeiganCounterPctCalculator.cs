/*
 * Computes the fraction of counterattacks among anticipated hits plus counterattacks.
 * Counterattacks are counted as Miss entries with the Counterattack modifier, and anticipations as
 * MeleeReceived entries marked Anticipated. The four overloads share the same steps and differ
 * only in the player and enemy-name filters. For example, 6 anticipated and 2 countered give 2 / 8
 * = 0.25.
 */
using BraroVik.Serialization;

namespace BraroVik.Calculators
{
    class SeiganCounterPctCalculator : PctStatCalculator
    {
        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            DataStore db = Parse.Database;

            int AnticipatedAndCountered = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Anticipated);
            int CounteredHits = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Miss, DamageModifier.Counterattack);

            // After this line the variable holds the denominator, anticipated plus countered, even
            // though its name describes both parts.
            AnticipatedAndCountered += CounteredHits;

            // With no counterattacks the result is 0.0 directly. This also covers an empty scope,
            // where the denominator would be zero.
            if (CounteredHits != 0)
                return (double)CounteredHits / (double)AnticipatedAndCountered;
            else
                return 0.0;
        }

        /// <summary>
        /// Same ratio as the per-player overload, restricted to EnemyName.
        /// </summary>
        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            DataStore db = Parse.Database;

            int AnticipatedAndCountered = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Anticipated, EnemyName);
            int CounteredHits = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Miss, DamageModifier.Counterattack, EnemyName);
            
            AnticipatedAndCountered += CounteredHits;

            if (CounteredHits != 0)
                return (double)CounteredHits / (double)AnticipatedAndCountered;
            else
                return 0.0;
        }

        /// <summary>
        /// Ratio over every entity's entries, built from summed counts.
        /// </summary>
        public override double TypedCalculateTotal(ParseInstance Parse)
        {
            DataStore db = Parse.Database;

            int AnticipatedAndCountered = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Anticipated);
            int CounteredHits = db.PhysAtkCalculateDamageTimesUsed(DamageType.Miss, DamageModifier.Counterattack);

            AnticipatedAndCountered += CounteredHits;

            if (CounteredHits != 0)
                return (double)CounteredHits / (double)AnticipatedAndCountered;
            else
                return 0.0;
        }

        /// <summary>
        /// Database-wide ratio restricted to EnemyName.
        /// </summary>
        public override double TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            DataStore db = Parse.Database;

            int AnticipatedAndCountered = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Anticipated, EnemyName);
            int CounteredHits = db.PhysAtkCalculateDamageTimesUsed(DamageType.Miss, DamageModifier.Counterattack, EnemyName);

            AnticipatedAndCountered += CounteredHits;

            if (CounteredHits != 0)
                return (double)CounteredHits / (double)AnticipatedAndCountered;
            else
                return 0.0;
        }
    }
}
