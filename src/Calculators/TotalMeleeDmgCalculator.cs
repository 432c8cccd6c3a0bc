/*
 * Four stat calculators each pick a fixed damage type and modifier and turn them into a query on
 * Parse.Database. Every class overrides the same four entry points. Two work for a single player,
 * with or without an enemy name as a filter. The other two take no player, with or without the
 * enemy filter. Integer results come from IntStatCalculator subclasses. Multi-value results come
 * from ListStatCalculator subclasses, which hand a composite format string to their base so the
 * array elements can be shown in one cell.
 */
namespace BraroVik.Calculators
{
    using System.Linq;

    /// <summary>
    /// Melee damage total that passes no DamageModifier, so critical and non-critical hits are not
    /// split apart.
    /// </summary>
    internal class TotalMeleeDmgCalculator : IntStatCalculator
    {
        public TotalMeleeDmgCalculator()
        {
        }

        /// <summary>
        /// Per-player overload: the player is the only filter beside the damage type.
        /// </summary>
        public override int TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            return Parse.Database.PhysAtkCalculateDamageTotal(Player, DamageType.Melee);
        }

        /// <summary>
        /// Same query, narrowed to damage against the enemy with this name.
        /// </summary>
        public override int TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            return Parse.Database.PhysAtkCalculateDamageTotal(Player, DamageType.Melee, EnemyName);
        }

        /// <summary>
        /// The Total overloads drop the player argument and pass only the damage type, plus the
        /// enemy name in the next overload.
        /// </summary>
        public override int TypedCalculateTotal(ParseInstance Parse)
        {
            return Parse.Database.PhysAtkCalculateDamageTotal(DamageType.Melee);
        }

        public override int TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            return Parse.Database.PhysAtkCalculateDamageTotal(DamageType.Melee, EnemyName);
        }
    }

    /// <summary>
    /// Low, average and high melee damage restricted to critical hits; the database returns the
    /// three values as an object array.
    /// </summary>
    internal class MeleeCritLowAvgHighCalculator : ListStatCalculator<object>
    {
        /// <summary>
        /// Format slots 0, 1 and 2 take low, average and high, with the average fixed to one
        /// decimal place, e.g. 12 / 25.3 / 40.
        /// </summary>
        public MeleeCritLowAvgHighCalculator() :
            base("{0} / {1:F1} / {2}")
        {
        }

        public override object[] TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(Player, DamageType.Melee, DamageModifier.Critical);
        }

        public override object[] TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(Player, DamageType.Melee, DamageModifier.Critical, EnemyName);
        }

        public override object[] TypedCalculateTotal(ParseInstance Parse)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(DamageType.Melee, DamageModifier.Critical);
        }

        public override object[] TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(DamageType.Melee, DamageModifier.Critical, EnemyName);
        }
    }

    /// <summary>
    /// Puts critical and non-critical melee totals side by side by running two separate total
    /// queries that differ only in their DamageModifier.
    /// </summary>
    internal class MeleeCritNoncritDmgCalculator : ListStatCalculator<int>
    {
        /// <summary>
        /// Two slots, e.g. 1200 / 3400 for 1200 critical and 3400 non-critical damage.
        /// </summary>
        public MeleeCritNoncritDmgCalculator() :
            base("{0} / {1}")
        {
        }

        public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            int Crit = Parse.Database.PhysAtkCalculateDamageTotal(Player, DamageType.Melee, DamageModifier.Critical);
            int Noncrit = Parse.Database.PhysAtkCalculateDamageTotal(Player, DamageType.Melee, DamageModifier.Noncritical);
            // Element order must match the format string: index 0 is critical, index 1 is
            // non-critical.
            return new int[] { Crit, Noncrit };
        }

        public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            int Crit = Parse.Database.PhysAtkCalculateDamageTotal(Player, DamageType.Melee, DamageModifier.Critical, EnemyName);
            int Noncrit = Parse.Database.PhysAtkCalculateDamageTotal(Player, DamageType.Melee, DamageModifier.Noncritical, EnemyName);
            return new int[] { Crit, Noncrit };
        }

        public override int[] TypedCalculateTotal(ParseInstance Parse)
        {
            // The total overloads make the same pair of queries without a player, so both halves
            // cover the same set of attackers.
            int Crit = Parse.Database.PhysAtkCalculateDamageTotal(DamageType.Melee, DamageModifier.Critical);
            int Noncrit = Parse.Database.PhysAtkCalculateDamageTotal(DamageType.Melee, DamageModifier.Noncritical);
            return new int[] { Crit, Noncrit };
        }

        public override int[] TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            int Crit = Parse.Database.PhysAtkCalculateDamageTotal(DamageType.Melee, DamageModifier.Critical, EnemyName);
            int Noncrit = Parse.Database.PhysAtkCalculateDamageTotal(DamageType.Melee, DamageModifier.Noncritical, EnemyName);
            return new int[] { Crit, Noncrit };
        }
    }

    /// <summary>
    /// Mirror of MeleeCritLowAvgHighCalculator that passes DamageModifier.Noncritical, using the
    /// same three-slot format.
    /// </summary>
    internal class MeleeNoncritLowAvgHighCalculator : ListStatCalculator<object>
    {
        public MeleeNoncritLowAvgHighCalculator() :
            base("{0} / {1:F1} / {2}")
        {
        }

        public override object[] TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(Player, DamageType.Melee, DamageModifier.Noncritical);
        }

        public override object[] TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(Player, DamageType.Melee, DamageModifier.Noncritical, EnemyName);
        }

        public override object[] TypedCalculateTotal(ParseInstance Parse)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(DamageType.Melee, DamageModifier.Noncritical);
        }

        public override object[] TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(DamageType.Melee, DamageModifier.Noncritical, EnemyName);
        }
    }

    /// <summary>
    /// Totals damage recorded under DamageType.Special with the AdditionalEffect modifier, not
    /// melee, in the same four overload shapes.
    /// </summary>
    internal class AdditionalEffectCalculator : IntStatCalculator
    {
        public AdditionalEffectCalculator()
        {
        }

        public override int TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            return Parse.Database.PhysAtkCalculateDamageTotal(Player, DamageType.Special, DamageModifier.AdditionalEffect);
        }

        public override int TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            return Parse.Database.PhysAtkCalculateDamageTotal(Player, DamageType.Special, DamageModifier.AdditionalEffect, EnemyName);
        }

        public override int TypedCalculateTotal(ParseInstance Parse)
        {
            return Parse.Database.PhysAtkCalculateDamageTotal(DamageType.Special, DamageModifier.AdditionalEffect);
        }

        public override int TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            return Parse.Database.PhysAtkCalculateDamageTotal(DamageType.Special, DamageModifier.AdditionalEffect, EnemyName);
        }
    }
}
