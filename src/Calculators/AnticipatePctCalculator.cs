using BraroVik.Serialization;

namespace BraroVik.Calculators
{
    class AnticipatePctCalculator : PctStatCalculator
    {
        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            DataStore db = Parse.Database;
            int Stand = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.StandsBack);
            int Duck = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Evaded);
            int Block = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Intimidated);
            int Final = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.AbsorbsDamage);
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Absorbed);
            int Total = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived);
            int Guard = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Parried);
            Total = Total - Absorb - Block - Stand - Duck - Final - Guard;
            int Resist = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Damage, DamageModifier.Critical);
            int MultiResist = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Damage, DamageModifier.Noncritical);
            Total += Resist + MultiResist;
            int Counter = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Anticipated);
            if (Total != 0)
                return (double)Counter / (double)Total;
            else
                return 0.0;
        }

        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            DataStore db = Parse.Database;
            int Stand = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.StandsBack, EnemyName);
            int Duck = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Evaded, EnemyName);
            int Block = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Intimidated, EnemyName);
            int Final = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.AbsorbsDamage, EnemyName);
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Absorbed, EnemyName);
            int Total = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, EnemyName);
            int Guard = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Parried, EnemyName);
            Total = Total - Absorb - Block - Stand - Duck - Final - Guard;
            int Resist = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Damage, DamageModifier.Critical, EnemyName);
            int MultiResist = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Damage, DamageModifier.Noncritical, EnemyName);
            Total += Resist + MultiResist;
            int Counter = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Anticipated, EnemyName);
            if (Total != 0)
                return (double)Counter / (double)Total;
            else
                return 0.0;
        }

        public override double TypedCalculateTotal(ParseInstance Parse)
        {
            DataStore db = Parse.Database;
            int Stand = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.StandsBack);
            int Duck = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Evaded);
            int Block = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Intimidated);
            int Final = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.AbsorbsDamage);
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Absorbed);
            int Total = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived);
            int Guard = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Parried);
            Total = Total - Absorb - Block - Stand - Duck - Final - Guard;
            int Resist = db.PhysAtkCalculateDamageTimesUsed(DamageType.Damage, DamageModifier.Critical);
            int MultiResist = db.PhysAtkCalculateDamageTimesUsed(DamageType.Damage, DamageModifier.Noncritical);
            Total += Resist + MultiResist;
            int Counter = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Anticipated);
            if (Total != 0)
                return (double)Counter / (double)Total;
            else
                return 0.0;
        }

        public override double TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            DataStore db = Parse.Database;
            int Stand = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.StandsBack, EnemyName);
            int Duck = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Evaded, EnemyName);
            int Block = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Intimidated, EnemyName);
            int Final = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.AbsorbsDamage, EnemyName);
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Absorbed, EnemyName);
            int Total = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, EnemyName);
            int Guard = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Parried, EnemyName);
            Total = Total - Absorb - Block - Stand - Duck - Final - Guard;
            int Resist = db.PhysAtkCalculateDamageTimesUsed(DamageType.Damage, DamageModifier.Critical, EnemyName);
            int MultiResist = db.PhysAtkCalculateDamageTimesUsed(DamageType.Damage, DamageModifier.Noncritical, EnemyName);
            Total += Resist + MultiResist;
            int Counter = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Anticipated, EnemyName);
            if (Total != 0)
                return (double)Counter / (double)Total;
            else
                return 0.0;
        }
    }
}
