/*
 * Counts ranged hits, critical and non-critical together, as one integer for a player or the whole
 * parse, optionally only against a named enemy; the inherited string methods return it as plain
 * ToString text.
 */
namespace BraroVik.Calculators {
	internal class RangedTotalHitCountCalculator : IntStatCalculator {

		public RangedTotalHitCountCalculator()
			: base() {
		}

		#region ITypedStatCalculator<int> Members

		public override int TypedCalculate(ParseInstance Parse, EntityInfo Player) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Ranged, DamageModifier.Noncritical);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Ranged, DamageModifier.Critical);

			// Two queries summed: 10 normal and 4 critical hits give 14, the same figure as the
			// hits element of RangedHitsMissesCalculator, while evaded attacks are not counted.
			return normal + crit;
		}

		public override int TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Ranged, DamageModifier.Noncritical, EnemyName);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Ranged, DamageModifier.Critical, EnemyName);

			return normal + crit;
		}

		public override int TypedCalculateTotal(ParseInstance Parse) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Ranged, DamageModifier.Noncritical);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Ranged, DamageModifier.Critical);

			return normal + crit;
		}

		/// <summary>
		/// The enemy name is passed to both queries, so critical and normal hits are narrowed the
		/// same way before being added.
		/// </summary>
		public override int TypedCalculateTotal(ParseInstance Parse, string EnemyName) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Ranged, DamageModifier.Noncritical, EnemyName);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Ranged, DamageModifier.Critical, EnemyName);

			return normal + crit;
		}

		#endregion
	}
}
