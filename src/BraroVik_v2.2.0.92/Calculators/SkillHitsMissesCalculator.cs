namespace BraroVik.Calculators
{
    class SkillHitsMissesCalculator : ListStatCalculator<int>
    {
        public SkillHitsMissesCalculator() : base("{0} / {1}")
        {
        }

        public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            int Hits = Parse.Database.NamedAtkCalculateDamageTimesUsed(Player, NamedDamageType.Skill);
            int Misses = Parse.Database.NamedAtkCalculateDamageTimesUsed(Player, NamedDamageType.SkillMiss);
            return new int[] { Hits, Misses };
        }

        public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            int Hits = Parse.Database.NamedAtkCalculateDamageTimesUsed(Player, NamedDamageType.Skill, EnemyName);
            int Misses = Parse.Database.NamedAtkCalculateDamageTimesUsed(Player, NamedDamageType.SkillMiss, EnemyName);
            return new int[] { Hits, Misses };
        }

        public override int[] TypedCalculateTotal(ParseInstance Parse)
        {
            int Hits = Parse.Database.NamedAtkCalculateDamageTimesUsed(NamedDamageType.Skill);
            int Misses = Parse.Database.NamedAtkCalculateDamageTimesUsed(NamedDamageType.SkillMiss);
            return new int[] { Hits, Misses };
        }

        public override int[] TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            int Hits = Parse.Database.NamedAtkCalculateDamageTimesUsed(NamedDamageType.Skill, EnemyName);
            int Misses = Parse.Database.NamedAtkCalculateDamageTimesUsed(NamedDamageType.SkillMiss, EnemyName);
            return new int[] { Hits, Misses };
        }

    }
}
