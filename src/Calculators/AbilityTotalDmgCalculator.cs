/*
 * Sums ability damage by handing each scope straight to the database: one player or the whole
 * parse, optionally limited to one enemy by name. No constructor is declared, so
 * IntStatCalculator's parameterless one runs.
 */
namespace BraroVik.Calculators
{
    internal class AbilityTotalDmgCalculator : IntStatCalculator
    {
        public override int TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            return Parse.Database.NamedAtkCalculateDamageTotal(Player, NamedDamageType.Ability);
        }

        public override int TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            return Parse.Database.NamedAtkCalculateDamageTotal(Player, NamedDamageType.Ability, EnemyName);
        }

        public override int TypedCalculateTotal(ParseInstance Parse)
        {
            return Parse.Database.NamedAtkCalculateDamageTotal(NamedDamageType.Ability);
        }

        /// <summary>
        /// EnemyName restricts the sum to damage against that target.
        /// </summary>
        public override int TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            return Parse.Database.NamedAtkCalculateDamageTotal(NamedDamageType.Ability, EnemyName);
        }

    }
}
