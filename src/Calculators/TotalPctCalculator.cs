/*
 * Gives a player's share of all damage as a fraction of two TotalCalculator sums, over the whole
 * parse or against one enemy name. The pool overloads return 1.0, since the pool is all of the
 * damage.
 */
using System;

namespace BraroVik.Calculators
{
    internal class TotalPctCalculator : PctStatCalculator
    {
        public override Double
            TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            TotalCalculator TotalsCalculator = new TotalCalculator();
            Int32 totalDamage = TotalsCalculator.TypedCalculateTotal(Parse);
            // The pool is checked before the player query, so a parse with no damage yields 0.0
            // instead of 0/0, which would be NaN in Double.
            if (totalDamage == 0)
            {
                return 0.0;
            }
            Int32 totalPlayerDamage = TotalsCalculator.TypedCalculate(Parse, Player);
            // The casts avoid integer division: 250 of 1000 gives 0.25, not 0.
            return (Double)totalPlayerDamage / (Double)totalDamage;
        }

        public override Double
            TypedCalculate(ParseInstance Parse, EntityInfo Player, String EnemyName)
        {
            TotalCalculator TotalsCalculator = new TotalCalculator();
            Int32 totalDamage = TotalsCalculator.TypedCalculateTotal(Parse, EnemyName);
            if (totalDamage == 0)
            {
                return 0.0;
            }
            Int32 totalPlayerDamage = TotalsCalculator.TypedCalculate(Parse, Player, EnemyName);
            return (Double)totalPlayerDamage / (Double)totalDamage;
 
        }

        public override Double
            TypedCalculateTotal(ParseInstance Parse)
        {
            // The whole pool is its own full share.
            return 1.0;
        }

        public override Double TypedCalculateTotal(
            ParseInstance Parse, String EnemyName)
        {
            return 1.0;
        }
    }
}
