/*
 * Turns weaponskill hit and miss counts into a hit ratio between 0 and 1. Each overload asks the
 * held SkillHitsMissesCalculator for a {hits, misses} pair over the same scope (one player or the
 * whole parse, optionally one enemy) and passes it to Calculate.
 */
namespace BraroVik.Calculators
{
    internal class SkillHitPctCalculator : PctStatCalculator
    {
        private SkillHitsMissesCalculator _Calc;

        public SkillHitPctCalculator()
            : base()
        {
            _Calc = new SkillHitsMissesCalculator();
        }

        private double Calculate(int[] HitsMisses)
        {
            int Hits = HitsMisses[0];
            int Misses = HitsMisses[1];

            // With no attempts the ratio would be 0/0, so 0.0 is returned instead; otherwise 3
            // hits and 1 miss give 3 / (3 + 1) = 0.75.
            if (Misses + Hits == 0) {
                return 0.0;
            }
            else {
                return ((double)Hits / (Hits + Misses));
            }
        }

        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            return Calculate(_Calc.TypedCalculate(Parse, Player));
        }

        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            return Calculate(_Calc.TypedCalculate(Parse, Player, EnemyName));
        }

        public override double TypedCalculateTotal(ParseInstance Parse)
        {
            return Calculate(_Calc.TypedCalculateTotal(Parse));
        }

        public override double TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            return Calculate(_Calc.TypedCalculateTotal(Parse, EnemyName));
        }
    }
}
