using BraroVik.Serialization;

namespace BraroVik.Calculators
{
    class IntimidatesCalculator : ListStatCalculator<int>
    {
        public IntimidatesCalculator() 
            : base("{0} / {1}")
        {
        }

        public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            int miss = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow, DamageModifier.Duck);
            int strikes = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow);
            int dmg_modded = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow, DamageModifier.GuardsFor);
            strikes = strikes - miss - dmg_modded;
            int intimidates = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow, DamageModifier.Blocks);
            return new int[2] { intimidates, strikes };
        }

        public override int[] TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            int miss = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow, DamageModifier.Duck, EnemyName);
            int strikes = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow, EnemyName);
            int dmg_modded = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow, DamageModifier.GuardsFor, EnemyName);
            strikes = strikes - miss - dmg_modded;
            int intimidates = Parse.Database.PhysAtkCalculateDamageTimesUsed(Player, DamageType.FinalBlow, DamageModifier.Blocks, EnemyName);
            return new int[2] { intimidates, strikes };
        }

        public override int[] TypedCalculateTotal(ParseInstance Parse)
        {
            int miss = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow, DamageModifier.Duck);
            int strikes = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow);
            int dmg_modded = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow, DamageModifier.GuardsFor);
            strikes = strikes - miss - dmg_modded;
            int intimidates = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow, DamageModifier.Blocks);
            return new int[2] { intimidates, strikes };
        }

        public override int[] TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            int miss = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow, DamageModifier.Duck, EnemyName);
            int strikes = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow, EnemyName);
            int dmg_modded = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow, DamageModifier.GuardsFor, EnemyName);
            strikes = strikes - miss - dmg_modded;
            int intimidates = Parse.Database.PhysAtkCalculateDamageTimesUsed(DamageType.FinalBlow, DamageModifier.Blocks, EnemyName);
            return new int[2] { intimidates, strikes };
        }
    }
}
