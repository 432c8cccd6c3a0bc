/*
 * Turns the crit and non-crit counts of a MeleeCritNoncritCalculator into the fraction of melee
 * hits that were critical; each overload forwards its arguments to the matching overload of that
 * calculator.
 */
namespace BraroVik.Calculators {
	internal class MeleeCritPctCalculator : PctStatCalculator {

		public MeleeCritPctCalculator()
			: base() {
			_Calc = new MeleeCritNoncritCalculator();
		}

		#region ITypedStatCalculator<double> Members

		public double Calculate(int[] CritsNoncrits) {
			int crits = CritsNoncrits[0];
			int noncrits = CritsNoncrits[1];

			// With no hits at all the division would be by zero, so 0.0 is returned; e.g. 3 crits
			// and 9 non-crits give 3 / 12 = 0.25.
			if ((crits + noncrits) == 0)
				return 0.0;

			return (double)crits / (double)(crits + noncrits);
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

		MeleeCritNoncritCalculator _Calc;
	}
}
