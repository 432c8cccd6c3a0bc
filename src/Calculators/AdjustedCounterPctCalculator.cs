namespace BraroVik.Calculators
{
    /// <summary>
    /// Share of the melee attacks received that the player countered, leaving out those no counter can follow: absorbed by shadows, anticipated, parried or evaded.
    /// </summary>
    class AdjustedCounterPctCalculator : MeleeReceivedPctCalculator
    {
        /// <summary>
        /// This differs from CounterPctCalculator only by the four trailing modifiers, which are
        /// the outcomes the summary lists as left out.
        /// </summary>
        public AdjustedCounterPctCalculator()
            : base(DamageType.Melee, DamageModifier.Counterattack,
                DamageModifier.Absorbed, DamageModifier.Anticipated, DamageModifier.Parried, DamageModifier.Evaded)
        {
        }
    }
}
