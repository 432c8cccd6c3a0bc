namespace BraroVik.Calculators
{
    internal class SkillTotalDmgCalculator : IntStatCalculator
    {
        public override int TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            return Parse.Database.NamedAtkCalculateDamageTotal(Player, NamedDamageType.Skill);
        }

        public override int TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            return Parse.Database.NamedAtkCalculateDamageTotal(Player, NamedDamageType.Skill, EnemyName);
        }

        public override int TypedCalculateTotal(ParseInstance Parse)
        {
            return Parse.Database.NamedAtkCalculateDamageTotal(NamedDamageType.Skill);
        }

        public override int TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            return Parse.Database.NamedAtkCalculateDamageTotal(NamedDamageType.Skill, EnemyName);
        }

    }
}
