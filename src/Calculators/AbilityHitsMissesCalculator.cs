/*
 * Counts landed and missed abilities and returns them as a two-element array, hits at index 0 and
 * misses at index 1, the order AbilityHitPctCalculator reads. Player overloads limit the count to
 * that player, the Total overloads pass no player and so count across the whole parse, and
 * EnemyName narrows either to one target. The base format renders a result such as 12 / 3.
 */
namespace BraroVik.Calculators
{
    internal class AbilityHitsMissesCalculator : ListStatCalculator<int>
    {
        public AbilityHitsMissesCalculator() : base("{0} / {1}")
        {
        }

        public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            int Hits = Parse.Database.NamedAtkCalculateDamageTimesUsed(Player, NamedDamageType.Ability);
            int Misses = Parse.Database.NamedAtkCalculateDamageTimesUsed(Player, NamedDamageType.MissedAbility);
            // Keep this order, since swapping the entries would make the hit ratio report the miss
            // ratio.
            return new int[] { Hits, Misses };
        }

        public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            int Hits = Parse.Database.NamedAtkCalculateDamageTimesUsed(Player, NamedDamageType.Ability, EnemyName);
            int Misses = Parse.Database.NamedAtkCalculateDamageTimesUsed(Player, NamedDamageType.MissedAbility, EnemyName);
            return new int[] { Hits, Misses };
        }

        public override int[] TypedCalculateTotal(ParseInstance Parse)
        {
            int Hits = Parse.Database.NamedAtkCalculateDamageTimesUsed(NamedDamageType.Ability);
            int Misses = Parse.Database.NamedAtkCalculateDamageTimesUsed(NamedDamageType.MissedAbility);
            return new int[] { Hits, Misses };
        }

        public override int[] TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            int Hits = Parse.Database.NamedAtkCalculateDamageTimesUsed(NamedDamageType.Ability, EnemyName);
            int Misses = Parse.Database.NamedAtkCalculateDamageTimesUsed(NamedDamageType.MissedAbility, EnemyName);
            return new int[] { Hits, Misses };
        }

    }
}
