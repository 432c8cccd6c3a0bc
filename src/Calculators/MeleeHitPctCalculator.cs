/*
 * Turns the hit and miss counts of a MeleeHitsMissesCalculator into the fraction of melee swings
 * that connected; each overload forwards its arguments to the matching overload of that
 * calculator.
 */
namespace BraroVik.Calculators {
	internal class MeleeHitPctCalculator : PctStatCalculator {

		public MeleeHitPctCalculator()
			: base() {
			_Calc = new MeleeHitsMissesCalculator();
		}

		#region ITypedStatCalculator<double> Members

		private double Calculate(int[] HitsMisses) {
			int hits = HitsMisses[0];
			int misses = HitsMisses[1];

			// No swings would mean dividing by zero, so 0.0 is returned; e.g. 18 hits and 2 misses
			// give 18 / 20 = 0.9.
			if ((hits + misses) == 0)
				return 0.0;

			return (double)hits / (double)(hits + misses);
		}

		public override double TypedCalculate(ParseInstance Parse, EntityInfo Player) {
			return Calculate(_Calc.TypedCalculate(Parse, Player));
		}

		public override double TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName) {
			return Calculate(_Calc.TypedCalculate(Parse, Player, EnemyName));
		}

		public override double TypedCalculateTotal(ParseInstance Parse) {
			return Calculate(_Calc.TypedCalculateTotal(Parse));
		}

		public override double TypedCalculateTotal(ParseInstance Parse, string EnemyName) {
			return Calculate(_Calc.TypedCalculateTotal(Parse, EnemyName));
		}

		#endregion

		MeleeHitsMissesCalculator _Calc;
	}
}
