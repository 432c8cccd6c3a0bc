/*
 * Computes the share of hits that were anticipated, for one player or for everyone, and optionally
 * only against one enemy name. Each overload asks the parse's DataStore for counts through
 * PhysAtkCalculateDamageTimesUsed and divides the Anticipated MeleeReceived count by a built
 * denominator. The denominator starts from all MeleeReceived entries and removes six outcome
 * categories, including Absorbed. It then adds the critical and noncritical counts of the Damage
 * type. The queries are independent of each other. A zero denominator returns 0.0.
 */
using BraroVik.Serialization;

namespace BraroVik.Calculators
{
    /// <summary>
    /// Returns a fraction between counts; its denominator differs from the absorb ratio's because
    /// absorbed hits are removed here as well.
    /// </summary>
    class AnticipatePctCalculator : PctStatCalculator
    {
        /// <summary>
        /// Per-player overload: every query is filtered by Player only.
        /// </summary>
        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            DataStore db = Parse.Database;
            int StandsBack = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.StandsBack);
            int Evaded = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Evaded);
            int Intimidated = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Intimidated);
            int AbsorbsDamage = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.AbsorbsDamage);
            // Absorbed is queried only to be subtracted; unlike the absorb ratio, this denominator
            // excludes absorbed hits.
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Absorbed);
            int Total = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived);
            int Parried = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Parried);
            // Anticipated entries are not subtracted, so they remain part of the denominator they
            // are divided by. For example, 30 received minus 4 absorbed, 2 intimidated, 1 stands
            // back, 3 evaded, 2 absorbs-damage and 3 parried leaves 15.
            Total = Total - Absorb - Intimidated - StandsBack - Evaded - AbsorbsDamage - Parried;
            int DamageCrits = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Damage, DamageModifier.Critical);
            int DamageNoncrits = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Damage, DamageModifier.Noncritical);
            // Continuing the example, 1 crit and 4 noncrits bring Total to 20, so 5 anticipated
            // hits give 0.25.
            Total += DamageCrits + DamageNoncrits;
            int Anticipated = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Anticipated);
            // The zero check covers empty scopes. The check is on Total alone, so a negative Total
            // would still be divided.
            if (Total != 0)
                return (double)Anticipated / (double)Total;
            else
                return 0.0;
        }

        /// <summary>
        /// Same computation as the per-player overload, with each query also restricted to
        /// EnemyName.
        /// </summary>
        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            DataStore db = Parse.Database;
            int StandsBack = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.StandsBack, EnemyName);
            int Evaded = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Evaded, EnemyName);
            int Intimidated = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Intimidated, EnemyName);
            int AbsorbsDamage = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.AbsorbsDamage, EnemyName);
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Absorbed, EnemyName);
            int Total = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, EnemyName);
            int Parried = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Parried, EnemyName);
            Total = Total - Absorb - Intimidated - StandsBack - Evaded - AbsorbsDamage - Parried;
            int DamageCrits = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Damage, DamageModifier.Critical, EnemyName);
            int DamageNoncrits = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Damage, DamageModifier.Noncritical, EnemyName);
            Total += DamageCrits + DamageNoncrits;
            int Anticipated = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Anticipated, EnemyName);
            if (Total != 0)
                return (double)Anticipated / (double)Total;
            else
                return 0.0;
        }

        /// <summary>
        /// Overall ratio across all entities in the database, computed from the summed counts
        /// rather than by averaging per-player ratios.
        /// </summary>
        public override double TypedCalculateTotal(ParseInstance Parse)
        {
            DataStore db = Parse.Database;
            int StandsBack = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.StandsBack);
            int Evaded = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Evaded);
            int Intimidated = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Intimidated);
            int AbsorbsDamage = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.AbsorbsDamage);
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Absorbed);
            int Total = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived);
            int Parried = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Parried);
            Total = Total - Absorb - Intimidated - StandsBack - Evaded - AbsorbsDamage - Parried;
            int DamageCrits = db.PhysAtkCalculateDamageTimesUsed(DamageType.Damage, DamageModifier.Critical);
            int DamageNoncrits = db.PhysAtkCalculateDamageTimesUsed(DamageType.Damage, DamageModifier.Noncritical);
            Total += DamageCrits + DamageNoncrits;
            int Anticipated = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Anticipated);
            if (Total != 0)
                return (double)Anticipated / (double)Total;
            else
                return 0.0;
        }

        /// <summary>
        /// Overall ratio with each query restricted to EnemyName.
        /// </summary>
        public override double TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            DataStore db = Parse.Database;
            int StandsBack = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.StandsBack, EnemyName);
            int Evaded = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Evaded, EnemyName);
            int Intimidated = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Intimidated, EnemyName);
            int AbsorbsDamage = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.AbsorbsDamage, EnemyName);
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Absorbed, EnemyName);
            int Total = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, EnemyName);
            int Parried = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Parried, EnemyName);
            Total = Total - Absorb - Intimidated - StandsBack - Evaded - AbsorbsDamage - Parried;
            int DamageCrits = db.PhysAtkCalculateDamageTimesUsed(DamageType.Damage, DamageModifier.Critical, EnemyName);
            int DamageNoncrits = db.PhysAtkCalculateDamageTimesUsed(DamageType.Damage, DamageModifier.Noncritical, EnemyName);
            Total += DamageCrits + DamageNoncrits;
            int Anticipated = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Anticipated, EnemyName);
            if (Total != 0)
                return (double)Anticipated / (double)Total;
            else
                return 0.0;
        }
    }
}
