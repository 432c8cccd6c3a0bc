using System;

namespace BraroVik.Calculators
{
	/// <summary>
	/// NameCalculator returns an entity or monster's name as a formated string
	/// </summary>
	internal class NameCalculator : IStatCalculator
	{
		/// <summary>
		/// Calculate returns an entity or monster's name as a formated string.
        /// The NameCalculator.Calculate overloads both do the same thing.
		/// </summary>
		/// <param name="Parse">The ParseInstance this calculation uses</param>
		/// <param name="Player">The EntityInfo instance describing the player this
		/// calculation uses</param>
		/// <returns>The player's name as a string</returns>
		public String Calculate(ParseInstance Parse, EntityInfo Player)
		{
			// Parse is never read; the name comes only from Player, so a null Player throws here.
			return Player.EntityName;
		}

		/// <summary>
		/// Calculate returns an entity or monster's name as a formated string.
		/// The NameCalculator.Calculate overloads both do the same thing.
		/// </summary>
		/// <param name="Parse">The ParseInstance this calculation uses</param>
		/// <param name="Player">The EntityInfo instance describing the player this
		/// calculation uses</param>
        /// <param name="EnemyName">The name of the enemy this calculation involves.  May
        /// be an empty string.</param>
		/// <returns>The player's name as a string</returns>
		public String Calculate(ParseInstance Parse, EntityInfo Player, String EnemyName)
		{
			// EnemyName is ignored, so filtering by enemy gives the same name as the two-argument
			// overload, including for an empty enemy name.
			return Player.EntityName;
		}

		/// <summary>
		/// CalculateTotal returns an empty string, since pool-based statistics
        /// have no sense of a name.  The NameCalculator.CalculateTotal 
        /// overloads both return an empty string.
		/// </summary>
		/// <param name="Parse">The ParseInstance this calculation uses</param>
		/// <returns>An empty string</returns>
		public String CalculateTotal(ParseInstance Parse)
		{
			// Neither overload reads its arguments, so the pooled row's name is always empty
			// whatever Parse holds.
			return String.Empty;
		}

		/// <summary>
		/// CalculateTotal returns an empty string, since pool-based statistics
		/// have no sense of a name.  The NameCalculator.CalculateTotal
        /// overloads both return an empty string.
		/// </summary>
		/// <param name="Parse">The ParseInstance this calculation uses</param>
        /// <param name="EnemyName">The name of the enemy this calculation involves.  May
        /// be an empty string.</param>
		/// <returns>An empty string</returns>
		public String CalculateTotal(ParseInstance Parse, String EnemyName)
		{
			return String.Empty;
		}
	}
}
