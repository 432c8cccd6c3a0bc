/*
 * Returns the summed Cure amounts from NamedAtkCalculateDamageTotal. The four overloads differ
 * only in the scope they pass: one player or everyone, optionally narrowed to one enemy name.
 */
namespace BraroVik.Calculators
{
    class HpCuredCalculator : IntStatCalculator
    {
        public override int TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            return Parse.Database.NamedAtkCalculateDamageTotal(Player, NamedDamageType.Cure);
        }

        public override int TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            return Parse.Database.NamedAtkCalculateDamageTotal(Player, NamedDamageType.Cure, EnemyName);
        }

        /// <summary>
        /// Without a Player argument, the total covers cures by every entity in the database.
        /// </summary>
        public override int TypedCalculateTotal(ParseInstance Parse)
        {
            return Parse.Database.NamedAtkCalculateDamageTotal(NamedDamageType.Cure);
        }

        public override int TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            return Parse.Database.NamedAtkCalculateDamageTotal(NamedDamageType.Cure, EnemyName);
        }
    }
}
