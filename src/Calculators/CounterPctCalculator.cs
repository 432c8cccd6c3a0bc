namespace BraroVik.Calculators
{
    /// <summary>
    /// Share of the melee attacks received that the player countered.
    /// </summary>
    class CounterPctCalculator : MeleeReceivedPctCalculator
    {
        /// <summary>
        /// No modifiers follow Counterattack, so no received attack is left out.
        /// </summary>
        public CounterPctCalculator()
            : base(DamageType.Melee, DamageModifier.Counterattack)
        {
        }
    }
}
