using BraroVik.Serialization;

namespace BraroVik.Calculators
{
    /// <summary>
    /// Share of the melee attacks received (countered ones included) that the player parried.
    /// </summary>
    class ParryPctCalculator : PctStatCalculator
    {
        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            DataStore db = Parse.Database;
            int Counter = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Melee, DamageModifier.Counterattack);
            int Total = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived) + Counter;
            int Guard = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Parried);
            if (Total != 0)
                return (double)Guard / (double)Total;
            else
                return 0.0;
        }

        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            DataStore db = Parse.Database;
            int Counter = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Melee, DamageModifier.Counterattack, EnemyName);
            int Total = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, EnemyName) + Counter;
            int Guard = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Parried, EnemyName);
            if (Total != 0)
                return (double)Guard / (double)Total;
            else
                return 0.0;
        }

        public override double TypedCalculateTotal(ParseInstance Parse)
        {
            DataStore db = Parse.Database;
            int Counter = db.PhysAtkCalculateDamageTimesUsed(DamageType.Melee, DamageModifier.Counterattack);
            int Total = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived) + Counter;
            int Guard = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Parried);
            if (Total != 0)
                return (double)Guard / (double)Total;
            else
                return 0.0;
        }

        public override double TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            DataStore db = Parse.Database;
            int Counter = db.PhysAtkCalculateDamageTimesUsed(DamageType.Melee, DamageModifier.Counterattack, EnemyName);
            int Total = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, EnemyName) + Counter;
            int Guard = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Parried, EnemyName);
            if (Total != 0)
                return (double)Guard / (double)Total;
            else
                return 0.0;
        }
    }
}
