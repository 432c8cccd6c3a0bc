namespace BraroVik.Calculators {
	internal class RangedHitsMissesCalculator : ListStatCalculator<int> {

		public RangedHitsMissesCalculator()
			: base("{0} / {1}") {
		}

		#region ITypedStatCalculator<int[]> Members

		public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Physical, DamageModifier.Normal);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Physical, DamageModifier.Crit);
			int miss = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Physical, DamageModifier.Miss);

			return new int[] { normal + crit, miss };
		}

		public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Physical, DamageModifier.Normal, EnemyName);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Physical, DamageModifier.Crit, EnemyName);
			int miss = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Physical, DamageModifier.Miss, EnemyName);

			return new int[] { normal + crit, miss };
		}

		public override int[] TypedCalculateTotal(ParseInstance Parse) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Physical, DamageModifier.Normal);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Physical, DamageModifier.Crit);
			int miss = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Physical, DamageModifier.Miss);

			return new int[] { normal + crit, miss };
		}

		public override int[] TypedCalculateTotal(ParseInstance Parse, string EnemyName) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Physical, DamageModifier.Normal, EnemyName);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Physical, DamageModifier.Crit, EnemyName);
			int miss = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Physical, DamageModifier.Miss, EnemyName);

			return new int[] { normal + crit, miss };
		}

		#endregion
	}
}
