/*
 * Base for calculators whose statistic is a single integer: subclasses implement the four typed
 * overloads, per player or for the whole parse, each optionally narrowed to one enemy name, and
 * every string method of IStatCalculator forwards to its typed counterpart and returns the
 * number's ToString text.
 */
namespace BraroVik.Calculators {
	public abstract class IntStatCalculator : ITypedStatCalculator<int>, IStatCalculator {

		public abstract int TypedCalculate(ParseInstance Parse, EntityInfo Player);
		public abstract int TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName);

		public abstract int TypedCalculateTotal(ParseInstance Parse);
		public abstract int TypedCalculateTotal(ParseInstance Parse, string EnemyName);

		protected IntStatCalculator() {
		}

		public string Calculate(ParseInstance Parse, EntityInfo Player) {
			return TypedCalculate(Parse, Player).ToString();
		}

		public string Calculate(ParseInstance Parse, EntityInfo Player, string EnemyName) {
			return TypedCalculate(Parse, Player, EnemyName).ToString();
		}

		public string CalculateTotal(ParseInstance Parse) {
			return TypedCalculateTotal(Parse).ToString();
		}

		public string CalculateTotal(ParseInstance Parse, string EnemyName) {
			return TypedCalculateTotal(Parse, EnemyName).ToString();
		}
	}
}
