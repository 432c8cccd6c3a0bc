using System;

namespace BraroVik.Calculators
{
	/// <summary>
	/// NullCalculator exists to be used in place of a regular calculator so that the
    /// data can't accidentally be written out, such as in the statistic checkbox
    /// handlers for toggled checkboxes being set to false.
    /// </summary>
	internal class NullCalculator : IStatCalculator
	{
        /// <summary>
        /// Returns the string "N/A", which stands for not available.
        /// </summary>
        /// <param name="Parse">The ParseInstance this calculation uses</param>
        /// <param name="Player">The EntityInfo instance describing the player this
        /// calculation uses</param>
        /// <returns>The string "N/A"</returns>
		public String Calculate(ParseInstance Parse, EntityInfo Player)
		{
			// No argument is read, so null inputs are accepted and the result never depends on
			// parse data.
			return "N/A";
		}
		/// <summary>
		/// Returns the string "N/A", which stands for not available.
		/// </summary>
		/// <param name="Parse">The ParseInstance this calculation uses</param>
		/// <param name="Player">The EntityInfo instance describing the player this
		/// calculation uses</param>
		/// <param name="EnemyName">The name of the enemy this calculation involves.  May
		/// be an empty string.</param>
		/// <returns>The string "N/A"</returns>
		public String Calculate(ParseInstance Parse, EntityInfo Player, String EnemyName)
		{
			// The per-player result stays "N/A" for any enemy name, including an empty one.
			return "N/A";
		}
		/// <summary>
		/// Returns an empty string.
		/// </summary>
		/// <param name="Parse">The ParseInstance this calculation uses</param>
		/// <returns>An empty string</returns>
		public String CalculateTotal(ParseInstance Parse)
		{
			// Totals return an empty string rather than "N/A", so a disabled statistic's total is
			// empty while each player's value reads "N/A".
			return String.Empty;
		}
		/// <summary>
        /// Returns an empty string.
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
