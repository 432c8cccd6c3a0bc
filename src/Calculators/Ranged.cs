/*
 * Supplies ranged-attack statistics, and each calculator answers four queries: one player overall,
 * one player against a named enemy, all entities combined, and all entities against a named enemy.
 * Every method forwards to a physical-attack query on Parse.Database with DamageType.Ranged,
 * adding a critical or noncritical modifier where the class needs one. The list calculators give
 * the base class a format string whose placeholders line up, in order, with the elements of the
 * array they return.
 */
namespace BraroVik.Calculators
{
    /// <summary>
    /// The four overrides differ only in which arguments they pass on: the player, the enemy name,
    /// both, or neither. None of them filters by critical or noncritical.
    /// </summary>
    internal class TotalRangedDmgCalculator : IntStatCalculator
    {
        public override int TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            return Parse.Database.PhysAtkCalculateDamageTotal(Player, DamageType.Ranged);
        }
        
        public override int TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            return Parse.Database.PhysAtkCalculateDamageTotal(Player, DamageType.Ranged, EnemyName);
        }
        
        public override int TypedCalculateTotal(ParseInstance Parse)
        {
            return Parse.Database.PhysAtkCalculateDamageTotal(DamageType.Ranged);
        }
        
        public override int TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            return Parse.Database.PhysAtkCalculateDamageTotal(DamageType.Ranged, EnemyName);
        }
    }

    internal class RangedCritLowAvgHighCalculator : ListStatCalculator<object>
    {
        /// <summary>
        /// The three placeholders take the returned array's elements in order, and F1 prints the
        /// middle value with one decimal place, so 12, 30.24 and 58 would read 12 / 30.2 / 58.
        /// </summary>
        public RangedCritLowAvgHighCalculator()
            : base("{0} / {1:F1} / {2}")
        {
        }

        public override object[] TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(Player, DamageType.Ranged, DamageModifier.Critical);
        }

        public override object[] TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(Player, DamageType.Ranged, DamageModifier.Critical, EnemyName);
        }

        public override object[] TypedCalculateTotal(ParseInstance Parse)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(DamageType.Ranged, DamageModifier.Critical);
        }

        public override object[] TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(DamageType.Ranged, DamageModifier.Critical, EnemyName);
        }
    }

    internal class RangedCritNoncritDmgCalculator : ListStatCalculator<int>
    {
        /// <summary>
        /// This shows two separate totals, not a ratio or a sum. Element 0 is critical ranged
        /// damage and element 1 is noncritical, matching {0} and {1}, so 300 critical and 1200
        /// noncritical read 300 / 1200.
        /// </summary>
        public RangedCritNoncritDmgCalculator()
            : base("{0} / {1}")
        {
        }

        public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            // Two independent database queries run, one per modifier. Swapping the assignments or
            // the array order would swap the two numbers on screen.
            int Crit, Noncrit;

            Crit = Parse.Database.PhysAtkCalculateDamageTotal(Player, DamageType.Ranged, DamageModifier.Critical);
            Noncrit = Parse.Database.PhysAtkCalculateDamageTotal(Player, DamageType.Ranged, DamageModifier.Noncritical);

            return new[] { Crit, Noncrit };
        }

        public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            int Crit, Noncrit;

            Crit = Parse.Database.PhysAtkCalculateDamageTotal(Player, DamageType.Ranged, DamageModifier.Critical, EnemyName);
            Noncrit = Parse.Database.PhysAtkCalculateDamageTotal(Player, DamageType.Ranged, DamageModifier.Noncritical, EnemyName);

            return new[] { Crit, Noncrit };
        }

        public override int[] TypedCalculateTotal(ParseInstance Parse)
        {
            int Crit, Noncrit;

            Crit = Parse.Database.PhysAtkCalculateDamageTotal(DamageType.Ranged, DamageModifier.Critical);
            Noncrit = Parse.Database.PhysAtkCalculateDamageTotal(DamageType.Ranged, DamageModifier.Noncritical);

            return new[] { Crit, Noncrit };
        }

        /// <summary>
        /// EnemyName goes to both queries, so both halves of the pair cover the same enemy.
        /// </summary>
        public override int[] TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            int Crit, Noncrit;

            Crit = Parse.Database.PhysAtkCalculateDamageTotal(DamageType.Ranged, DamageModifier.Critical, EnemyName);
            Noncrit = Parse.Database.PhysAtkCalculateDamageTotal(DamageType.Ranged, DamageModifier.Noncritical, EnemyName);

            return new[] { Crit, Noncrit };
        }
    }

    /// <summary>
    /// This mirrors RangedCritLowAvgHighCalculator with DamageModifier.Noncritical, so the same
    /// format string and three-element array layout apply.
    /// </summary>
    internal class RangedNoncritLowAvgHighCalculator : ListStatCalculator<object>
    {
        public RangedNoncritLowAvgHighCalculator()
            : base("{0} / {1:F1} / {2}")
        {
        }

        public override object[] TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(Player, DamageType.Ranged, DamageModifier.Noncritical);
        }

        public override object[] TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(Player, DamageType.Ranged, DamageModifier.Noncritical, EnemyName);
        }

        public override object[] TypedCalculateTotal(ParseInstance Parse)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(DamageType.Ranged, DamageModifier.Noncritical);
        }

        public override object[] TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(DamageType.Ranged, DamageModifier.Noncritical, EnemyName);
        }
    }
}
