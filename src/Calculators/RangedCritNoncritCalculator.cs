/*
 * Counts ranged attacks split into critical and non-critical hits, for one player or for the whole
 * parse, optionally only against a named enemy, by querying the parse's database twice per call.
 * The pair is returned critical count first, so the inherited "{0} / {1}" format reads crits /
 * non-crits, and RangedCritPctCalculator relies on that order.
 */
namespace BraroVik.Calculators {
	internal class RangedCritNoncritCalculator : ListStatCalculator<int> {

		public RangedCritNoncritCalculator()
			: base("{0} / {1}") {
		}

		#region ITypedStatCalculator<int[]> Members

		public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Ranged, DamageModifier.Noncritical);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Ranged, DamageModifier.Critical);

			// Crit comes first even though it is computed second; for 3 crits and 12 normal hits
			// the string is "3 / 12".
			return new int[] { crit, normal };
		}

		public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Ranged, DamageModifier.Noncritical, EnemyName);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Ranged, DamageModifier.Critical, EnemyName);

			return new int[] { crit, normal };
		}

		public override int[] TypedCalculateTotal(ParseInstance Parse) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Ranged, DamageModifier.Noncritical);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Ranged, DamageModifier.Critical);

			return new int[] { crit, normal };
		}

		public override int[] TypedCalculateTotal(ParseInstance Parse, string EnemyName) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Ranged, DamageModifier.Noncritical, EnemyName);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Ranged, DamageModifier.Critical, EnemyName);

			return new int[] { crit, normal };
		}

		#endregion
	}
}
