/*
 * All four overloads return 0 without reading the parse, the player or the enemy name. The
 * statistic therefore reads zero in every scope.
 */
using BraroVik.Serialization;

namespace BraroVik.Calculators
{
    class MagicDmgReceivedCalculator : IntStatCalculator
    {
        public override int TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            return 0;
        }

        public override int TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            return 0;
        }

        public override int TypedCalculateTotal(ParseInstance Parse)
        {
            return 0;
        }

        public override int TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            return 0;
        }
    }
}
