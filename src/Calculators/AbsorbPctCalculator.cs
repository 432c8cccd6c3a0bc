using BraroVik.Serialization;

namespace BraroVik.Calculators
{
    class AbsorbPctCalculator : PctStatCalculator
    {
        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            DataStore db = Parse.Database;
            int Final = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.AbsorbsDamage);
            int Stand = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.StandsBack);
            int Duck = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Evaded);
            int Block = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Intimidated);
            int Total = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived);
            int Guard = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Parried);
            Total = Total - Block - Stand - Duck - Final - Guard;
            int Resist = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Damage, DamageModifier.Critical);
            int MultiResist = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Damage, DamageModifier.Noncritical);
            Total += Resist + MultiResist;
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Absorbed);
            if (Total != 0)
                return (double)Absorb / (double)Total;
            else
                return 0.0;
        }

        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            DataStore db = Parse.Database;
            int Final = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.AbsorbsDamage, EnemyName);
            int Stand = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.StandsBack, EnemyName);
            int Duck = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Evaded, EnemyName);
            int Block = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Intimidated, EnemyName);
            int Total = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, EnemyName);
            int Guard = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Parried, EnemyName);
            Total = Total - Block - Stand - Duck - Final - Guard;
            int Resist = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Damage, DamageModifier.Critical, EnemyName);
            int MultiResist = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Damage, DamageModifier.Noncritical, EnemyName);
            Total += Resist + MultiResist;
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.MeleeReceived, DamageModifier.Absorbed, EnemyName);
            if (Total != 0)
                return (double)Absorb / (double)Total;
            else
                return 0.0;
        }

        public override double TypedCalculateTotal(ParseInstance Parse)
        {
            DataStore db = Parse.Database;
            int Final = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.AbsorbsDamage);
            int Stand = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.StandsBack);
            int Duck = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Evaded);
            int Block = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Intimidated);
            int Total = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived);
            int Guard = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Parried);
            Total = Total - Block - Stand - Duck - Final - Guard;
            int Resist = db.PhysAtkCalculateDamageTimesUsed(DamageType.Damage, DamageModifier.Critical);
            int MultiResist = db.PhysAtkCalculateDamageTimesUsed(DamageType.Damage, DamageModifier.Noncritical);
            Total += Resist + MultiResist;
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Absorbed);
            if (Total != 0)
                return (double)Absorb / (double)Total;
            else
                return 0.0;
        }

        public override double TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            DataStore db = Parse.Database;
            int Final = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.AbsorbsDamage, EnemyName);
            int Stand = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.StandsBack, EnemyName);
            int Duck = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Evaded, EnemyName);
            int Block = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Intimidated, EnemyName);
            int Total = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, EnemyName);
            int Guard = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Parried, EnemyName);
            Total = Total - Block - Stand - Duck - Final - Guard;
            int Resist = db.PhysAtkCalculateDamageTimesUsed(DamageType.Damage, DamageModifier.Critical, EnemyName);
            int MultiResist = db.PhysAtkCalculateDamageTimesUsed(DamageType.Damage, DamageModifier.Noncritical, EnemyName);
            Total += Resist + MultiResist;
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(DamageType.MeleeReceived, DamageModifier.Absorbed, EnemyName);
            if (Total != 0)
                return (double)Absorb / (double)Total;
            else
                return 0.0;
        }
    }
}
