/*
 * Counts the melee swings that landed and those that were evaded, as a two-element array shown
 * through the "{0} / {1}" format and read by MeleeHitPctCalculator. Each overload makes three
 * database counts for DamageType.Melee with the non-critical, critical and evaded modifiers,
 * narrowed to a player, an enemy name, both or neither.
 */
namespace BraroVik.Calculators {
	internal class MeleeHitsMissesCalculator : ListStatCalculator<int> {

		public MeleeHitsMissesCalculator()
			: base("{0} / {1}") {
		}

		#region ITypedStatCalculator<int[]> Members

		public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Melee, DamageModifier.Noncritical);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Melee, DamageModifier.Critical);
			int miss = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Melee, DamageModifier.Evaded);

			// Hits are non-critical plus critical swings, e.g. 15 + 3 = 18 with 2 evaded gives
			// {18, 2}; index 0 must stay the hits, since MeleeHitPctCalculator divides it by the
			// sum of both.
			return new int[] { normal + crit, miss };
		}

		public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Melee, DamageModifier.Noncritical, EnemyName);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Melee, DamageModifier.Critical, EnemyName);
			int miss = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Melee, DamageModifier.Evaded, EnemyName);

			return new int[] { normal + crit, miss };
		}

		/// <summary>
		/// Unlike the overloads above, these pass no EntityInfo to the queries, so the counts are
		/// not narrowed to one player.
		/// </summary>
		public override int[] TypedCalculateTotal(ParseInstance Parse) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Melee, DamageModifier.Noncritical);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Melee, DamageModifier.Critical);
			int miss = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Melee, DamageModifier.Evaded);

			return new int[] { normal + crit, miss };
		}

		public override int[] TypedCalculateTotal(ParseInstance Parse, string EnemyName) {
			int normal = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Melee, DamageModifier.Noncritical, EnemyName);
			int crit = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Melee, DamageModifier.Critical, EnemyName);
			int miss = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.Melee, DamageModifier.Evaded, EnemyName);

			return new int[] { normal + crit, miss };
		}

		#endregion
	}
}
