namespace BraroVik.Calculators
{
    /// <summary>
    /// Share of the melee attacks received that the player parried.
    /// </summary>
    class ParryPctCalculator : MeleeReceivedPctCalculator
    {
        /// <summary>
        /// No modifiers are excluded, so the total is every received attack plus the counters.
        /// </summary>
        public ParryPctCalculator()
            : base(DamageType.MeleeReceived, DamageModifier.Parried)
        {
        }
    }
}
