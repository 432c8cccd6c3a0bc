using BraroVik.Serialization;

namespace BraroVik.Calculators
{
    class AbsorbPctCalculator : PctStatCalculator
    {
        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            DataStore db = Parse.Database;
            int Final = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow, DamageModifier.AbsorbsDamage);
            int Stand = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow, DamageModifier.StandsBack);
            int Duck = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow, DamageModifier.Duck);
            int Block = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow, DamageModifier.Blocks);
            int Total = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow);
            int Guard = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow, DamageModifier.GuardsFor);
            Total = Total - Block - Stand - Duck - Final - Guard;
            int Resist = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Damage, DamageModifier.ResistsSpell);
            int MultiResist = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Damage, DamageModifier.ResistsMultipleSpell);
            Total += Resist + MultiResist;
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow, DamageModifier.StrikesAbsorbs);
            if (Total != 0)
                return (double)Absorb / (double)Total;
            else
                return 0.0;
        }

        public override double TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            DataStore db = Parse.Database;
            int Final = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow, DamageModifier.AbsorbsDamage, EnemyName);
            int Stand = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow, DamageModifier.StandsBack, EnemyName);
            int Duck = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow, DamageModifier.Duck, EnemyName);
            int Block = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow, DamageModifier.Blocks, EnemyName);
            int Total = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow, EnemyName);
            int Guard = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow, DamageModifier.GuardsFor, EnemyName);
            Total = Total - Block - Stand - Duck - Final - Guard;
            int Resist = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Damage, DamageModifier.ResistsSpell, EnemyName);
            int MultiResist = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.Damage, DamageModifier.ResistsMultipleSpell, EnemyName);
            Total += Resist + MultiResist;
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow, DamageModifier.StrikesAbsorbs, EnemyName);
            if (Total != 0)
                return (double)Absorb / (double)Total;
            else
                return 0.0;
        }

        public override double TypedCalculateTotal(ParseInstance Parse)
        {
            DataStore db = Parse.Database;
            int Final = db.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow, DamageModifier.AbsorbsDamage);
            int Stand = db.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow, DamageModifier.StandsBack);
            int Duck = db.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow, DamageModifier.Duck);
            int Block = db.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow, DamageModifier.Blocks);
            int Total = db.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow);
            int Guard = db.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow, DamageModifier.GuardsFor);
            Total = Total - Block - Stand - Duck - Final - Guard;
            int Resist = db.PhysAtkCalculateDamageTimesUsed(DamageType.Damage, DamageModifier.ResistsSpell);
            int MultiResist = db.PhysAtkCalculateDamageTimesUsed(DamageType.Damage, DamageModifier.ResistsMultipleSpell);
            Total += Resist + MultiResist;
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow, DamageModifier.StrikesAbsorbs);
            if (Total != 0)
                return (double)Absorb / (double)Total;
            else
                return 0.0;
        }

        public override double TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            DataStore db = Parse.Database;
            int Final = db.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow, DamageModifier.AbsorbsDamage, EnemyName);
            int Stand = db.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow, DamageModifier.StandsBack, EnemyName);
            int Duck = db.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow, DamageModifier.Duck, EnemyName);
            int Block = db.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow, DamageModifier.Blocks, EnemyName);
            int Total = db.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow, EnemyName);
            int Guard = db.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow, DamageModifier.GuardsFor, EnemyName);
            Total = Total - Block - Stand - Duck - Final - Guard;
            int Resist = db.PhysAtkCalculateDamageTimesUsed(DamageType.Damage, DamageModifier.ResistsSpell, EnemyName);
            int MultiResist = db.PhysAtkCalculateDamageTimesUsed(DamageType.Damage, DamageModifier.ResistsMultipleSpell, EnemyName);
            Total += Resist + MultiResist;
            int Absorb = db.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow, DamageModifier.StrikesAbsorbs, EnemyName);
            if (Total != 0)
                return (double)Absorb / (double)Total;
            else
                return 0.0;
        }
    }
}
