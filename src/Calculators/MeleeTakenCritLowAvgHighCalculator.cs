/*
 * Reports the low, average and high damage of critical melee hits received. The array comes
 * directly from PhysAtkCalculateDamageLowAvgHigh, and the four overloads differ only in the player
 * and enemy-name filters they pass.
 */
using System;
using BraroVik.Serialization;

namespace BraroVik.Calculators
{
    class MeleeTakenCritLowAvgHighCalculator : ListStatCalculator<Object>
    {
        /// <summary>
        /// The format expects three elements in low, average, high order, with the average at index
        /// 1 printed to one decimal place.
        /// </summary>
        public MeleeTakenCritLowAvgHighCalculator() 
            : base("{0} / {1:F1} / {2}")
        {
        }

        public override Object[] TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(Player, DamageType.MeleeReceived, DamageModifier.Critical);
        }

        public override Object[] TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(Player, DamageType.MeleeReceived, DamageModifier.Critical, EnemyName);
        }

        /// <summary>
        /// The total overloads pass no player, so the figures cover critical melee received by
        /// every entity.
        /// </summary>
        public override Object[] TypedCalculateTotal(ParseInstance Parse)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(DamageType.MeleeReceived, DamageModifier.Critical);
        }

        public override Object[] TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            return Parse.Database.PhysAtkCalculateDamageLowAvgHigh(DamageType.MeleeReceived, DamageModifier.Critical, EnemyName);
        }
    }
}
