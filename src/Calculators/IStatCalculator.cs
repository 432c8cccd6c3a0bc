namespace BraroVik.Calculators
{
    /// <summary>
    /// Each scope comes in two forms: one against all enemies and an EnemyName overload against one
    /// enemy. The per-player forms take an EntityInfo, and the Total forms cover every player.
    /// Every result is a string.
    /// </summary>
    public interface IStatCalculator
    {
        /// <summary>
        /// Calculates all-types, all-modifiers stats for a given player, against any enemy.
        /// </summary>
        /// <param name="Parse">The ParseInstance in use.</param>
        /// <param name="Player">The player requiring processing.</param>
        /// <returns>The string result of the calculation.</returns>
        string Calculate(ParseInstance Parse, EntityInfo Player);

        /// <summary>
        /// Calculates all-types, all-modifiers stats for a given player, against ONLY a given enemy.
        /// </summary>
        /// <param name="Parse">The ParseInstance in use.</param>
        /// <param name="Player">The player requiring processing.</param>
        /// <param name="EnemyName">The enemy that damage will be calculated against.</param>
        /// <returns>The string result of the calculation.</returns>
        string Calculate(ParseInstance Parse, EntityInfo Player, string EnemyName);

        /// <summary>
        /// Calculates all-types, all-modifiers stats for every player, against all enemies.
        /// </summary>
        /// <param name="Parse">The ParseInstance in use.</param>
        /// <returns>The string result of the calculation.</returns>
        string CalculateTotal(ParseInstance Parse);

        /// <summary>
        /// Calculates all-types, all-modifiers stats for every player, against ONLY a given enemy.
        /// </summary>
        /// <param name="Parse">The ParseInstance in use.</param>
        /// <param name="EnemyName">The enemy that damage will be calculated against.</param>
        /// <returns>The string result of the calculation</returns>
        string CalculateTotal(ParseInstance Parse, string EnemyName);
    }

    /// <summary>
    /// This is the typed counterpart of IStatCalculator. An implementer supplies both the inherited
    /// string members and these T-returning ones, giving two result forms for the same four scopes.
    /// It has no access modifier, so it is internal while IStatCalculator is public. Only types in
    /// this assembly can see the typed form, though external code can still use the string members.
    /// </summary>
    interface ITypedStatCalculator<T> : IStatCalculator
    {
        /// <summary>
        /// Calculates the specific damage type stats for a given player, against any enemy.
        /// </summary>
        /// <param name="Parse">The ParseInstance in use.</param>
        /// <param name="Player">The player requiring processing.</param>
        /// <returns>The typed result of the calculation.</returns>
        T TypedCalculate(ParseInstance Parse, EntityInfo Player);

        /// <summary>
        /// Calculates the specific damage type stats for a given player, against only a given enemy.
        /// </summary>
        /// <param name="Parse">The ParseInstance in use.</param>
        /// <param name="Player">The player requiring processing.</param>
        /// <param name="EnemyName">The enemy that damage will be calculated against.</param>
        /// <returns>The typed result of the calculation.</returns>
        T TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName);

        /// <summary>
        /// Calculates the specific damage type stats for all players, against any enemy.
        /// </summary>
        /// <param name="Parse">The ParseInstance in use.</param>
        /// <returns>The typed result of the calculation.</returns>
        T TypedCalculateTotal(ParseInstance Parse);

        /// <summary>
        /// Calculates the specific damage type stats for all players, against only a given enemy.
        /// </summary>
        /// <param name="Parse">The ParseInstance in use.</param>
        /// <param name="EnemyName">The enemy that damage will be calculated against.</param>
        /// <returns>The typed result of the calculation.</returns>
        T TypedCalculateTotal(ParseInstance Parse, string EnemyName);
    }
}
