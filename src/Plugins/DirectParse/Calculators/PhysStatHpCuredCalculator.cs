namespace BraroVik.Calculators
{
    class HpCuredCalculator : IntStatCalculator
    {
        public override int TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            return Parse.Database.NamedAtkCalculateDamageTotal(Player, NamedDamageType.Cured);
        }

        public override int TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            return Parse.Database.NamedAtkCalculateDamageTotal(Player, NamedDamageType.Cured, EnemyName);
        }

        public override int TypedCalculateTotal(ParseInstance Parse)
        {
            return Parse.Database.NamedAtkCalculateDamageTotal(NamedDamageType.Cured);
        }

        public override int TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            return Parse.Database.NamedAtkCalculateDamageTotal(NamedDamageType.Cured, EnemyName);
        }
    }
}
