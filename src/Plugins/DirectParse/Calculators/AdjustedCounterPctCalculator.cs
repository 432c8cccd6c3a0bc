using BraroVik.Serialization;

namespace BraroVik.Calculators
{
    /// <summary>
    /// Share of the melee attacks received that the player countered, leaving out those no counter can follow: absorbed by shadows, anticipated, parried or evaded.
    /// </summary>
    class AdjustedCounterPctCalculator : PctStatCalculator
    {
        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            DataStore db = Parse.Database;
            int Counter = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Melee, DamageModifier.Counterattack);
            int Total = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived) + Counter;
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Absorbed);
            int Anticipate = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Anticipated);
            int Guard = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Parried);
            int Duck = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Evaded);
            Total = Total - Absorb - Anticipate - Guard - Duck;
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
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Absorbed, EnemyName);
            int Anticipate = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Anticipated, EnemyName);
            int Guard = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Parried, EnemyName);
            int Duck = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Evaded, EnemyName);
            Total = Total - Absorb - Anticipate - Guard - Duck;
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
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Absorbed);
            int Anticipate = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Anticipated);
            int Guard = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Parried);
            int Duck = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Evaded);
            Total = Total - Absorb - Anticipate - Guard - Duck;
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
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Absorbed, EnemyName);
            int Anticipate = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Anticipated, EnemyName);
            int Guard = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Parried, EnemyName);
            int Duck = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Evaded, EnemyName);
            Total = Total - Absorb - Anticipate - Guard - Duck;
            if (Total != 0)
                return (double)Counter / (double)Total;
            else
                return 0.0;
        }
    }
}
