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
			object[] vals2 = Array.ConvertAll<T, object>(vals, delegate(T Thing) { return Thing; });
			return String.Format(_Format, vals2);
		}

		public string Calculate(ParseInstance Parse, EntityInfo Player, string EnemyName) {
			T[] vals = TypedCalculate(Parse, Player, EnemyName);
			object[] vals2 = Array.ConvertAll<T, object>(vals, delegate(T Thing) { return Thing; });
			return String.Format(_Format, vals2);
		}

		public string CalculateTotal(ParseInstance Parse) {
			T[] vals = TypedCalculateTotal(Parse); 
			object[] vals2 = Array.ConvertAll<T, object>(vals, delegate(T Thing) { return Thing; });
			return String.Format(_Format, vals2);
		}

		public string CalculateTotal(ParseInstance Parse, string EnemyName) {
			T[] vals = TypedCalculateTotal(Parse, EnemyName); 
			object[] vals2 = Array.ConvertAll<T, object>(vals, delegate(T Thing) { return Thing; });
			return String.Format(_Format, vals2);
		}

		private string _Format;
	}
}
