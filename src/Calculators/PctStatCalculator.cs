/*
 * Base for calculators whose statistic is a fraction held as a double: subclasses implement the
 * four typed overloads, and each string method formats the result with the standard P specifier,
 * which multiplies by 100 and appends the current culture's percent sign, so 0.25 shows as 25
 * percent with two decimals.
 */
using System;

namespace BraroVik.Calculators {
	public abstract class PctStatCalculator : ITypedStatCalculator<double>, IStatCalculator {

		public abstract double TypedCalculate(ParseInstance Parse, EntityInfo Player);
		public abstract double TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName);

		public abstract double TypedCalculateTotal(ParseInstance Parse);
		public abstract double TypedCalculateTotal(ParseInstance Parse, string EnemyName);

		protected PctStatCalculator() {
		}

		#region IStatCalculator Members

		public string Calculate(ParseInstance Parse, EntityInfo Player) {
			return String.Format("{0:P}", TypedCalculate(Parse, Player));
		}

		public string Calculate(ParseInstance Parse, EntityInfo Player, string EnemyName) {
			return String.Format("{0:P}", TypedCalculate(Parse, Player, EnemyName));
		}

		public string CalculateTotal(ParseInstance Parse) {
			return String.Format("{0:P}", TypedCalculateTotal(Parse));
		}

		public string CalculateTotal(ParseInstance Parse, string EnemyName) {
			return String.Format("{0:P}", TypedCalculateTotal(Parse, EnemyName));
		}

		#endregion
	}
}
