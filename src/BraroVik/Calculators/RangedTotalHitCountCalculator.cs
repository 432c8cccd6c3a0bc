namespace BraroVik.Calculators {
	internal class RangedTotalHitCountCalculator : IntStatCalculator {

		public RangedTotalHitCountCalculator()
			: base() {
		}

		#region ITypedStatCalculator<int> Members

		public override int TypedCalculate(ParseInstance Parse, EntityInfo Player) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Physical, DamageModifier.Normal);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Physical, DamageModifier.Crit);

			return normal + crit;
		}

		public override int TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Physical, DamageModifier.Normal, EnemyName);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Physical, DamageModifier.Crit, EnemyName);

			return normal + crit;
		}

		public override int TypedCalculateTotal(ParseInstance Parse) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Physical, DamageModifier.Normal);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Physical, DamageModifier.Crit);

			return normal + crit;
		}

		public override int TypedCalculateTotal(ParseInstance Parse, string EnemyName) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Physical, DamageModifier.Normal, EnemyName);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Physical, DamageModifier.Crit, EnemyName);

			return normal + crit;
		}

		#endregion
	}
}
