/*
 * Reports lowest, average and highest ability damage by returning the database's array for the
 * chosen scope unchanged. The base format prints its three entries in order as low / average to
 * one decimal place / high, so the array's order must match that.
 */
namespace BraroVik.Calculators
{
    internal class AbilityLowAvgHighCalculator : ListStatCalculator<object>
    {
        public AbilityLowAvgHighCalculator() : base("{0} / {1:F1} / {2}")
        {
        }

        public override object[] TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            return Parse.Database.NamedAtkCalculateLowAvgHigh(Player, NamedDamageType.Ability);
        }

        public override object[] TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            return Parse.Database.NamedAtkCalculateLowAvgHigh(Player, NamedDamageType.Ability, EnemyName);
        }

        /// <summary>
        /// No player is passed, so the figures span the whole parse.
        /// </summary>
        public override object[] TypedCalculateTotal(ParseInstance Parse)
        {
            return Parse.Database.NamedAtkCalculateLowAvgHigh(NamedDamageType.Ability);
        }

        public override object[] TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            return Parse.Database.NamedAtkCalculateLowAvgHigh(NamedDamageType.Ability, EnemyName);
        }
    }
}
