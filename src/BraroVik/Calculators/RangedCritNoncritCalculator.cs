namespace BraroVik.Calculators {
	internal class RangedCritNoncritCalculator : ListStatCalculator<int> {

		public RangedCritNoncritCalculator()
			: base("{0} / {1}") {
		}

		#region ITypedStatCalculator<int[]> Members

		public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Physical, DamageModifier.Normal);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Physical, DamageModifier.Crit);

			return new int[] { normal, crit };
		}

		public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Physical, DamageModifier.Normal, EnemyName);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Physical, DamageModifier.Crit, EnemyName);

			return new int[] { normal, crit };
		}

		public override int[] TypedCalculateTotal(ParseInstance Parse) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Physical, DamageModifier.Normal);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Physical, DamageModifier.Crit);

			return new int[] { normal, crit };
		}

		public override int[] TypedCalculateTotal(ParseInstance Parse, string EnemyName) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Physical, DamageModifier.Normal, EnemyName);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Physical, DamageModifier.Crit, EnemyName);

			return new int[] { normal, crit };
		}

		#endregion
	}
}
