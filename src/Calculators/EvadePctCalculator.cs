namespace BraroVik.Calculators
{
    /// <summary>
    /// Share of the melee attacks received that missed the player.
    /// </summary>
    class EvadePctCalculator : MeleeReceivedPctCalculator
    {
        /// <summary>
        /// Counts MeleeReceived entries, not Melee as the counter calculators do.
        /// </summary>
        public EvadePctCalculator()
            : base(DamageType.MeleeReceived, DamageModifier.Evaded)
        {
        }
    }
}
