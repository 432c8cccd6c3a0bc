using BraroVik.Serialization;

namespace BraroVik.Calculators
{
    class SeiganCounterPctCalculator : PctStatCalculator
    {
        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            DataStore db = Parse.Database;

            int FinalWCountered = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow, DamageModifier.Counters);
            int CounteredHits = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Miss, DamageModifier.IsCounteredBy);

            FinalWCountered += CounteredHits;

            if (CounteredHits != 0)
                return (double)CounteredHits / (double)FinalWCountered;
            else
                return 0.0;
        }

        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            DataStore db = Parse.Database;

            int FinalWCountered = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow, DamageModifier.Counters, EnemyName);
            int CounteredHits = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Miss, DamageModifier.IsCounteredBy, EnemyName);
            
            FinalWCountered += CounteredHits;

            if (CounteredHits != 0)
                return (double)CounteredHits / (double)FinalWCountered;
            else
                return 0.0;
        }

        public override double TypedCalculateTotal(ParseInstance Parse)
        {
            DataStore db = Parse.Database;

            int FinalWCountered = db.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow, DamageModifier.Counters);
            int CounteredHits = db.PhysAtkCalculateDamageTimesUsed(DamageType.Miss, DamageModifier.IsCounteredBy);

            FinalWCountered += CounteredHits;

            if (CounteredHits != 0)
                return (double)CounteredHits / (double)FinalWCountered;
            else
                return 0.0;
        }

        public override double TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            DataStore db = Parse.Database;

            int FinalWCountered = db.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow, DamageModifier.Counters, EnemyName);
            int CounteredHits = db.PhysAtkCalculateDamageTimesUsed(DamageType.Miss, DamageModifier.IsCounteredBy, EnemyName);

            FinalWCountered += CounteredHits;

            if (CounteredHits != 0)
                return (double)CounteredHits / (double)FinalWCountered;
            else
                return 0.0;
        }
    }
}
