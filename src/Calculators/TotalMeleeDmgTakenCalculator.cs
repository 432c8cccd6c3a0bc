/*
 * Returns the total melee damage received, excluding the amounts on entries marked Parried. Each
 * overload queries PhysAtkCalculateDamageTotal twice with the same player and enemy filters and
 * subtracts the parried part. For example, 1200 received with 150 on parried entries gives 1050.
 */
namespace BraroVik.Calculators
{
    class TotalMeleeDmgTakenCalculator : IntStatCalculator
    {
        public override int TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            int exDmgTtl = Parse.Database.PhysAtkCalculateDamageTotal(Player, DamageType.MeleeReceived, DamageModifier.Parried);
            int ttlDmg = Parse.Database.PhysAtkCalculateDamageTotal(Player, DamageType.MeleeReceived);

            // Both totals use identical filters, so the parried amount is a part of ttlDmg being
            // removed.
            return ttlDmg - exDmgTtl;
        }

        public override int TypedCalculate(ParseInstance Parse, EntityInfo Player, string EnemyName)
        {
            int exDmgTtl = Parse.Database.PhysAtkCalculateDamageTotal(Player, DamageType.MeleeReceived, DamageModifier.Parried, EnemyName);
            int ttlDmg = Parse.Database.PhysAtkCalculateDamageTotal(Player, DamageType.MeleeReceived, EnemyName);

            return ttlDmg - exDmgTtl;
        }

        /// <summary>
        /// Totals across every entity rather than one player.
        /// </summary>
        public override int TypedCalculateTotal(ParseInstance Parse)
        {
            int exDmgTtl = Parse.Database.PhysAtkCalculateDamageTotal(DamageType.MeleeReceived, DamageModifier.Parried);
            int ttlDmg = Parse.Database.PhysAtkCalculateDamageTotal(DamageType.MeleeReceived);

            return ttlDmg - exDmgTtl;
        }

        /// <summary>
        /// Database-wide totals restricted to EnemyName.
        /// </summary>
        public override int TypedCalculateTotal(ParseInstance Parse, string EnemyName)
        {
            int exDmgTtl = Parse.Database.PhysAtkCalculateDamageTotal(DamageType.MeleeReceived, DamageModifier.Parried, EnemyName);
            int ttlDmg = Parse.Database.PhysAtkCalculateDamageTotal(DamageType.MeleeReceived, EnemyName);

            return ttlDmg - exDmgTtl;
        }
    }
}
