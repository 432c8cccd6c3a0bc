/*
 * Counts ranged attempts as hits and misses, for one player or the whole parse, optionally only
 * against a named enemy. Each call makes three database queries: non-critical and critical counts
 * are summed as hits, and evaded attacks count as misses. The pair renders as "hits / misses"
 * through the inherited format and feeds RangedHitPctCalculator, which reads index 0 as hits.
 */
namespace BraroVik.Calculators {
	internal class RangedHitsMissesCalculator : ListStatCalculator<int> {

		public RangedHitsMissesCalculator()
			: base("{0} / {1}") {
		}

		#region ITypedStatCalculator<int[]> Members

		public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Ranged, DamageModifier.Noncritical);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Ranged, DamageModifier.Critical);
			int miss = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Ranged, DamageModifier.Evaded);

			// For 10 normal, 4 critical and 6 evaded attacks this returns {14, 6}, shown as "14 /
			// 6"; only Evaded counts as a miss, so any other modifier is left out of both numbers.
			return new int[] { normal + crit, miss };
		}

		public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Ranged, DamageModifier.Noncritical, EnemyName);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Ranged, DamageModifier.Critical, EnemyName);
			int miss = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Ranged, DamageModifier.Evaded, EnemyName);

			return new int[] { normal + crit, miss };
		}

		public override int[] TypedCalculateTotal(ParseInstance Parse) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Ranged, DamageModifier.Noncritical);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Ranged, DamageModifier.Critical);
			int miss = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Ranged, DamageModifier.Evaded);

			return new int[] { normal + crit, miss };
		}

		public override int[] TypedCalculateTotal(ParseInstance Parse, string EnemyName) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Ranged, DamageModifier.Noncritical, EnemyName);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Ranged, DamageModifier.Critical, EnemyName);
			int miss = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Ranged, DamageModifier.Evaded, EnemyName);

			return new int[] { normal + crit, miss };
		}

		#endregion
	}
}
