/*
 * Sums the magic damage recorded for named attacks as one integer; each overload asks the parse's
 * database for the NamedDamageType.Magic total, narrowed to one player, one enemy name, both or
 * neither.
 */
namespace BraroVik.Calculators
{
    internal class SpellTotalDmgCalculator : IntStatCalculator
    {
        public override int TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            return Parse.Database.NamedAtkCalculateDamageTotal(Player, NamedDamageType.Magic);
        }

        public override int TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            return Parse.Database.NamedAtkCalculateDamageTotal(Player, NamedDamageType.Magic, EnemyName);
        }

        /// <summary>
        /// No player is passed here, so the sum is not limited to one player.
        /// </summary>
        public override int TypedCalculateTotal(ParseInstance Parse)
        {
            return Parse.Database.NamedAtkCalculateDamageTotal(NamedDamageType.Magic);
        }

        public override int TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            return Parse.Database.NamedAtkCalculateDamageTotal(NamedDamageType.Magic, EnemyName);
        }

    }
}
