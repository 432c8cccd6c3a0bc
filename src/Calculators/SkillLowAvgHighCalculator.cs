/*
 * Reports lowest, average and highest weaponskill damage by returning the database's array for the
 * chosen scope unchanged. The base format prints its three entries in order as low / average to
 * one decimal place / high, so the array's order must match that.
 */
namespace BraroVik.Calculators
{
    internal class SkillLowAvgHighCalculator : ListStatCalculator<object>
    {
        public SkillLowAvgHighCalculator() : base("{0} / {1:F1} / {2}")
        {
        }

        public override object[] TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            return Parse.Database.NamedAtkCalculateLowAvgHigh(Player, NamedDamageType.Weaponskill);
        }

        public override object[] TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            return Parse.Database.NamedAtkCalculateLowAvgHigh(Player, NamedDamageType.Weaponskill, EnemyName);
        }

        /// <summary>
        /// No player is passed, so the figures span the whole parse.
        /// </summary>
        public override object[] TypedCalculateTotal(ParseInstance Parse)
        {
            return Parse.Database.NamedAtkCalculateLowAvgHigh(NamedDamageType.Weaponskill);
        }

        public override object[] TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            return Parse.Database.NamedAtkCalculateLowAvgHigh(NamedDamageType.Weaponskill, EnemyName);
        }
    }
}
