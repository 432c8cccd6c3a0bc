/*
 * Counts landed and missed weaponskills and returns them as a two-element array, hits at index 0
 * and misses at index 1, the order SkillHitPctCalculator reads. Player overloads limit the count
 * to that player, the Total overloads pass no player and so count across the whole parse, and
 * EnemyName narrows either to one target. The base format renders a result such as 12 / 3.
 */
namespace BraroVik.Calculators
{
    class SkillHitsMissesCalculator : ListStatCalculator<int>
    {
        public SkillHitsMissesCalculator() : base("{0} / {1}")
        {
        }

        public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            int Hits = Parse.Database.NamedAtkCalculateDamageTimesUsed(Player, NamedDamageType.Weaponskill);
            int Misses = Parse.Database.NamedAtkCalculateDamageTimesUsed(Player, NamedDamageType.MissedWeaponskill);
            // Keep this order, since swapping the entries would make the hit ratio report the miss
            // ratio.
            return new int[] { Hits, Misses };
        }

        public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            int Hits = Parse.Database.NamedAtkCalculateDamageTimesUsed(Player, NamedDamageType.Weaponskill, EnemyName);
            int Misses = Parse.Database.NamedAtkCalculateDamageTimesUsed(Player, NamedDamageType.MissedWeaponskill, EnemyName);
            return new int[] { Hits, Misses };
        }

        public override int[] TypedCalculateTotal(ParseInstance Parse)
        {
            int Hits = Parse.Database.NamedAtkCalculateDamageTimesUsed(NamedDamageType.Weaponskill);
            int Misses = Parse.Database.NamedAtkCalculateDamageTimesUsed(NamedDamageType.MissedWeaponskill);
            return new int[] { Hits, Misses };
        }

        public override int[] TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            int Hits = Parse.Database.NamedAtkCalculateDamageTimesUsed(NamedDamageType.Weaponskill, EnemyName);
            int Misses = Parse.Database.NamedAtkCalculateDamageTimesUsed(NamedDamageType.MissedWeaponskill, EnemyName);
            return new int[] { Hits, Misses };
        }

    }
}
