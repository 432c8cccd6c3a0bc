using BraroVik.Serialization;

namespace BraroVik.Calculators
{
    /// <summary>
    /// Share of the melee attacks received that the player countered.
    /// </summary>
    class CounterPctCalculator : PctStatCalculator
    {
        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            DataStore db = Parse.Database;
            int Counter = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Melee, DamageModifier.Counterattack);
            int Total = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived) + Counter;
            if (Total != 0)
                return (double)Counter / (double)Total;
            else
                return 0.0;
        }

        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            DataStore db = Parse.Database;
            int Counter = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Melee, DamageModifier.Counterattack, EnemyName);
            int Total = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, EnemyName) + Counter;
            if (Total != 0)
                return (double)Counter / (double)Total;
            else
                return 0.0;
        }

        public override double TypedCalculateTotal(ParseInstance Parse)
        {
            DataStore db = Parse.Database;
            int Counter = db.PhysAtkCalculateDamageTimesUsed(DamageType.Melee, DamageModifier.Counterattack);
            int Total = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived) + Counter;
            if (Total != 0)
                return (double)Counter / (double)Total;
            else
                return 0.0;
        }

        public override double TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            DataStore db = Parse.Database;
            int Counter = db.PhysAtkCalculateDamageTimesUsed(DamageType.Melee, DamageModifier.Counterattack, EnemyName);
            int Total = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, EnemyName) + Counter;
            if (Total != 0)
                return (double)Counter / (double)Total;
            else
                return 0.0;
        }
    }
}
