/*
 * Computes the share of hits that were absorbed, for one player or for everyone, and optionally
 * only against one enemy name. Each of the four overloads asks the parse's DataStore for counts
 * through PhysAtkCalculateDamageTimesUsed and builds the same fraction from them. The numerator is
 * MeleeReceived entries marked Absorbed. The denominator is all MeleeReceived entries, minus five
 * outcome categories, plus the critical and noncritical counts of the Damage type. The queries are
 * independent, so their order does not matter. A zero denominator yields 0.0 rather than a
 * division result.
 */
using BraroVik.Serialization;

namespace BraroVik.Calculators
{
    /// <summary>
    /// Returns a fraction between counts rather than a scaled percentage; any display scaling is
    /// left to the PctStatCalculator base.
    /// </summary>
    class AbsorbPctCalculator : PctStatCalculator
    {
        /// <summary>
        /// Per-player overload: every query is filtered by Player, and no enemy filter is applied.
        /// </summary>
        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            DataStore db = Parse.Database;
            int AbsorbsDamage = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.AbsorbsDamage);
            int StandsBack = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.StandsBack);
            int Evaded = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Evaded);
            int Intimidated = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Intimidated);
            int Total = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived);
            int Parried = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Parried);
            // Intimidated, StandsBack, Evaded, AbsorbsDamage and Parried entries leave the
            // denominator, but Absorbed entries stay in it. For example, 20 received minus 2, 1,
            // 3, 1 and 3 leaves 10.
            Total = Total - Intimidated - StandsBack - Evaded - AbsorbsDamage - Parried;
            int DamageCrits = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Damage, DamageModifier.Critical);
            int DamageNoncrits = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Damage, DamageModifier.Noncritical);
            // Adds the Damage entries for the same scope. Continuing the example, 2 crits and 8
            // noncrits bring Total to 20, so 5 absorbed hits give 0.25.
            Total += DamageCrits + DamageNoncrits;
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Absorbed);
            // Guards against dividing by zero when the scope has no matching entries at all, for
            // example an empty parse or an unknown enemy name.
            if (Total != 0)
                return (double)Absorb / (double)Total;
            else
                return 0.0;
        }

        /// <summary>
        /// Same steps as the per-player overload, with every query also restricted to EnemyName.
        /// </summary>
        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            DataStore db = Parse.Database;
            int AbsorbsDamage = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.AbsorbsDamage, EnemyName);
            int StandsBack = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.StandsBack, EnemyName);
            int Evaded = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Evaded, EnemyName);
            int Intimidated = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Intimidated, EnemyName);
            int Total = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, EnemyName);
            int Parried = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Parried, EnemyName);
            Total = Total - Intimidated - StandsBack - Evaded - AbsorbsDamage - Parried;
            int DamageCrits = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Damage, DamageModifier.Critical, EnemyName);
            int DamageNoncrits = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Damage, DamageModifier.Noncritical, EnemyName);
            Total += DamageCrits + DamageNoncrits;
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Absorbed, EnemyName);
            if (Total != 0)
                return (double)Absorb / (double)Total;
            else
                return 0.0;
        }

        /// <summary>
        /// Overload with no player argument: the queries cover every entity in the database, so the
        /// result is an overall ratio rather than a sum of per-player ratios.
        /// </summary>
        public override double TypedCalculateTotal(ParseInstance Parse)
        {
            DataStore db = Parse.Database;
            int AbsorbsDamage = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.AbsorbsDamage);
            int StandsBack = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.StandsBack);
            int Evaded = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Evaded);
            int Intimidated = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Intimidated);
            int Total = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived);
            int Parried = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Parried);
            Total = Total - Intimidated - StandsBack - Evaded - AbsorbsDamage - Parried;
            int DamageCrits = db.PhysAtkCalculateDamageTimesUsed(DamageType.Damage, DamageModifier.Critical);
            int DamageNoncrits = db.PhysAtkCalculateDamageTimesUsed(DamageType.Damage, DamageModifier.Noncritical);
            Total += DamageCrits + DamageNoncrits;
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Absorbed);
            if (Total != 0)
                return (double)Absorb / (double)Total;
            else
                return 0.0;
        }

        /// <summary>
        /// Overall ratio, with every query restricted to EnemyName.
        /// </summary>
        public override double TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            DataStore db = Parse.Database;
            int AbsorbsDamage = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.AbsorbsDamage, EnemyName);
            int StandsBack = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.StandsBack, EnemyName);
            int Evaded = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Evaded, EnemyName);
            int Intimidated = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Intimidated, EnemyName);
            int Total = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, EnemyName);
            int Parried = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Parried, EnemyName);
            Total = Total - Intimidated - StandsBack - Evaded - AbsorbsDamage - Parried;
            int DamageCrits = db.PhysAtkCalculateDamageTimesUsed(DamageType.Damage, DamageModifier.Critical, EnemyName);
            int DamageNoncrits = db.PhysAtkCalculateDamageTimesUsed(DamageType.Damage, DamageModifier.Noncritical, EnemyName);
            Total += DamageCrits + DamageNoncrits;
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Absorbed, EnemyName);
            if (Total != 0)
                return (double)Absorb / (double)Total;
            else
                return 0.0;
        }
    }
}
