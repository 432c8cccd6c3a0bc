/*
 * Base for calculators whose statistic is an array of values rendered through one composite format
 * given to the constructor; each string method calls its matching typed overload and fills
 * placeholder {n} with element n of the result.
 */
using System;

namespace BraroVik.Calculators {
	public abstract class ListStatCalculator<T> : ITypedStatCalculator<T[]>, IStatCalculator {

		public abstract T[] TypedCalculate(ParseInstance Parse, EntityInfo Player);
		public abstract T[] TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName);

		public abstract T[] TypedCalculateTotal(ParseInstance Parse);
		public abstract T[] TypedCalculateTotal(ParseInstance Parse, string EnemyName);

		protected ListStatCalculator(string Format) {
			_Format = Format;
		}

		public string Calculate(ParseInstance Parse, EntityInfo Player) {
			T[] vals = TypedCalculate(Parse, Player);
			// Boxing into object[] gives String.Format one argument per element; an int[] passed
			// directly would count as one argument, so {1} would throw FormatException, as would
			// any array shorter than the format needs.
			return String.Format(_Format, Array.ConvertAll<T, object>(vals, delegate(T Value) { return Value; }));
		}

		public string Calculate(ParseInstance Parse, EntityInfo Player, string EnemyName) {
			T[] vals = TypedCalculate(Parse, Player, EnemyName);
			return String.Format(_Format, Array.ConvertAll<T, object>(vals, delegate(T Value) { return Value; }));
		}

		public string CalculateTotal(ParseInstance Parse) {
			T[] vals = TypedCalculateTotal(Parse); 
			return String.Format(_Format, Array.ConvertAll<T, object>(vals, delegate(T Value) { return Value; }));
		}

		public string CalculateTotal(ParseInstance Parse, string EnemyName) {
			T[] vals = TypedCalculateTotal(Parse, EnemyName); 
			return String.Format(_Format, Array.ConvertAll<T, object>(vals, delegate(T Value) { return Value; }));
		}

		private string _Format;
	}
}
