using BraroVik.Serialization;

namespace BraroVik.Calculators
{
    /// <summary>
    /// Share of the melee attacks received (countered ones included) that missed the player.
    /// </summary>
    class EvadePctCalculator : PctStatCalculator
    {
        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            DataStore db = Parse.Database;
            int Counter = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Melee, DamageModifier.Counterattack);
            int Total = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived) + Counter;
            int Duck = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Evaded);
            if (Total != 0)
                return (double)Duck / (double)Total;
            else
                return 0.0;
        }

        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            DataStore db = Parse.Database;
            int Counter = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Melee, DamageModifier.Counterattack, EnemyName);
            int Total = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, EnemyName) + Counter;
            int Duck = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Evaded, EnemyName);
            if (Total != 0)
                return (double)Duck / (double)Total;
            else
                return 0.0;
        }

        public override double TypedCalculateTotal(ParseInstance Parse)
        {
            DataStore db = Parse.Database;
            int Counter = db.PhysAtkCalculateDamageTimesUsed(DamageType.Melee, DamageModifier.Counterattack);
            int Total = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived) + Counter;
            int Duck = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Evaded);
            if (Total != 0)
                return (double)Duck / (double)Total;
            else
                return 0.0;
        }

        public override double TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            DataStore db = Parse.Database;
            int Counter = db.PhysAtkCalculateDamageTimesUsed(DamageType.Melee, DamageModifier.Counterattack, EnemyName);
            int Total = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, EnemyName) + Counter;
            int Duck = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Evaded, EnemyName);
            if (Total != 0)
                return (double)Duck / (double)Total;
            else
                return 0.0;
        }
    }
}
