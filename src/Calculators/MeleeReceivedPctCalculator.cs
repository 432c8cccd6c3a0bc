/*
 * Computes one outcome's share of the melee attacks aimed at the player, for subclasses that pass
 * a damage type, a modifier and a list of excluded modifiers to the constructor. Each overload
 * adds the received melee count to the player's counterattacks, subtracts the received count of
 * each excluded modifier, then divides the count for the chosen type and modifier by that total.
 * The overloads differ only in narrowing the queries to a player, an enemy name, both or neither.
 */
using BraroVik.Serialization;

namespace BraroVik.Calculators
{
    /// <summary>
    /// Share of the melee attacks received that end one way (a damage type and modifier), less the
    /// attacks with the excluded modifiers. The player's counters count as attacks received: a
    /// countered attack is logged only as the counter.
    /// </summary>
    abstract class MeleeReceivedPctCalculator : PctStatCalculator
    {
        private DamageType _Type;
        private DamageModifier _Modifier;
        /// <summary>
        /// Modifiers whose received attacks leave the denominator; empty when the subclass passes
        /// none, so nothing is subtracted.
        /// </summary>
        private DamageModifier[] _Excluded;

        protected MeleeReceivedPctCalculator(DamageType Type, DamageModifier Modifier, params DamageModifier[] Excluded)
        {
            _Type = Type;
            _Modifier = Modifier;
            _Excluded = Excluded;
        }

        /// <summary>
        /// A zero total returns 0.0 instead of dividing, e.g. when nothing was received or every
        /// attack fell under an excluded modifier.
        /// </summary>
        private static double Calculate(int Share, int Total)
        {
            if (Total != 0)
                return (double)Share / (double)Total;
            else
                return 0.0;
        }

        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            DataStore db = Parse.Database;
            // Counters are added because a countered attack is logged only as the counter; e.g. 40
            // received plus 10 counters, less 5 parried and 3 evaded, gives 42, and 10 counters
            // over it yield about 0.238.
            int Total = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived)
                + db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Melee, DamageModifier.Counterattack);
            foreach (DamageModifier Modifier in _Excluded)
                Total -= db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, Modifier);
            // The numerator's type comes from the subclass: Melee for counters, MeleeReceived for
            // parries and evades.
            return Calculate(db.PhysAtkCalculateDamageTimesUsed(Player, _Type, _Modifier), Total);
        }

        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            DataStore db = Parse.Database;
            int Total = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, EnemyName)
                + db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Melee, DamageModifier.Counterattack, EnemyName);
            foreach (DamageModifier Modifier in _Excluded)
                Total -= db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, Modifier, EnemyName);
            return Calculate(db.PhysAtkCalculateDamageTimesUsed(Player, _Type, _Modifier, EnemyName), Total);
        }

        public override double TypedCalculateTotal(ParseInstance Parse)
        {
            DataStore db = Parse.Database;
            int Total = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived)
                + db.PhysAtkCalculateDamageTimesUsed(DamageType.Melee, DamageModifier.Counterattack);
            foreach (DamageModifier Modifier in _Excluded)
                Total -= db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, Modifier);
            return Calculate(db.PhysAtkCalculateDamageTimesUsed(_Type, _Modifier), Total);
        }

        public override double TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            DataStore db = Parse.Database;
            int Total = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, EnemyName)
                + db.PhysAtkCalculateDamageTimesUsed(DamageType.Melee, DamageModifier.Counterattack, EnemyName);
            foreach (DamageModifier Modifier in _Excluded)
                Total -= db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, Modifier, EnemyName);
            return Calculate(db.PhysAtkCalculateDamageTimesUsed(_Type, _Modifier, EnemyName), Total);
        }
    }
}
