/*
 * Reports the low, average and high damage of noncritical melee hits received. The array comes
 * directly from PhysAtkCalculateDamageLowAvgHigh, and the four overloads differ only in the player
 * and enemy-name filters they pass.
 */
using System;
using BraroVik.Serialization;

namespace BraroVik.Calculators
{
    class MeleeTakenNoncritLowAvgHighCalculator : ListStatCalculator<Object>
    {
        /// <summary>
        /// The array is read by position: index 0 low, index 1 average shown with one decimal
        /// place, index 2 high.
        /// </summary>
        public MeleeTakenNoncritLowAvgHighCalculator() 
            : base("{0} / {1:F1} / {2}")
        {
        }

        public override Object[] TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(Player, DamageType.MeleeReceived, DamageModifier.Noncritical);
        }

        public override Object[] TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(Player, DamageType.MeleeReceived, DamageModifier.Noncritical, EnemyName);
        }

        /// <summary>
        /// The total overloads pass no player, so the figures cover noncritical melee received by
        /// every entity.
        /// </summary>
        public override Object[] TypedCalculateTotal(ParseInstance Parse)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(DamageType.MeleeReceived, DamageModifier.Noncritical);
        }

        public override Object[] TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(DamageType.MeleeReceived, DamageModifier.Noncritical, EnemyName);
        }
    }
}
