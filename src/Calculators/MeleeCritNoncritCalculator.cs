/*
 * Counts the player's melee swings that landed as criticals and as non-criticals, as a two-element
 * array shown through the "{0} / {1}" format and read by MeleeCritPctCalculator. Each of the four
 * overloads makes two database counts for DamageType.Melee and differs only in narrowing them to
 * one player, one enemy name, both or neither.
 */
namespace BraroVik.Calculators {
	internal class MeleeCritNoncritCalculator : ListStatCalculator<int> {

		public MeleeCritNoncritCalculator()
			: base("{0} / {1}") {
		}

		#region ITypedStatCalculator<int[]> Members

		public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Melee, DamageModifier.Noncritical);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Melee, DamageModifier.Critical);

			// Crits come first and non-crits second; MeleeCritPctCalculator reads index 0 as
			// crits, so swapping them would invert its ratio.
			return new int[] { crit, normal };
		}

		public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Melee, DamageModifier.Noncritical, EnemyName);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Melee, DamageModifier.Critical, EnemyName);

			return new int[] { crit, normal };
		}

		public override int[] TypedCalculateTotal(ParseInstance Parse) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Melee, DamageModifier.Noncritical);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Melee, DamageModifier.Critical);

			return new int[] { crit, normal };
		}

		public override int[] TypedCalculateTotal(ParseInstance Parse, string EnemyName) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Melee, DamageModifier.Noncritical, EnemyName);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Melee, DamageModifier.Critical, EnemyName);

			return new int[] { crit, normal };
		}

		#endregion
	}
}
