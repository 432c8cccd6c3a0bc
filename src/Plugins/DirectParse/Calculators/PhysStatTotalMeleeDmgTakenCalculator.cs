namespace BraroVik.Calculators
{
    class TotalMeleeDmgTakenCalculator : IntStatCalculator
    {
        public override int TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            int exDmgTtl = Parse.Database.PhysAtkCalculateDamageTotal(Player, DamageType.FinalBlow, DamageModifier.GuardsFor);
            int ttlDmg = Parse.Database.PhysAtkCalculateDamageTotal(Player, DamageType.FinalBlow);

            return ttlDmg - exDmgTtl;
        }

        public override int TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            int exDmgTtl = Parse.Database.PhysAtkCalculateDamageTotal(Player, DamageType.FinalBlow, DamageModifier.GuardsFor, EnemyName);
            int ttlDmg = Parse.Database.PhysAtkCalculateDamageTotal(Player, DamageType.FinalBlow, EnemyName);

            return ttlDmg - exDmgTtl;
        }

        public override int TypedCalculateTotal(ParseInstance Parse)
        {
            int exDmgTtl = Parse.Database.PhysAtkCalculateDamageTotal(DamageType.FinalBlow, DamageModifier.GuardsFor);
            int ttlDmg = Parse.Database.PhysAtkCalculateDamageTotal(DamageType.FinalBlow);

            return ttlDmg - exDmgTtl;
        }

        public override int TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            int exDmgTtl = Parse.Database.PhysAtkCalculateDamageTotal(DamageType.FinalBlow, DamageModifier.GuardsFor, EnemyName);
            int ttlDmg = Parse.Database.PhysAtkCalculateDamageTotal(DamageType.FinalBlow, EnemyName);

            return ttlDmg - exDmgTtl;
        }
    }
}
