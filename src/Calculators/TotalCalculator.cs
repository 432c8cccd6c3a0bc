/*
 * Adds up damage from four sources: plain physical attacks, plus named attacks of the weaponskill,
 * ability and item-damage kinds. Each of the four overrides makes the same four database queries
 * and returns their sum. They differ only in how the queries are narrowed: to one player, to one
 * enemy name, to both, or to neither. TotalCalculator also feeds TotalPctCalculator and the TTL
 * DMG column of the HTML summary.
 */
using System;

namespace BraroVik.Calculators
{
    /// <summary>
    /// The summary builder calls the string-returning Calculate and CalculateTotal that this type
    /// gets from IntStatCalculator; only the integer overrides are defined here.
    /// </summary>
    internal class TotalCalculator : IntStatCalculator
    {
        public override Int32
            TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            // For example, 1200 physical, 800 weaponskill, 0 ability and 50 item damage give 2050.
            Int32 physAtkDmg = Parse.Database.PhysAtkCalculateDamageTotal(Player);
            Int32 skillDmg = Parse.Database.NamedAtkCalculateDamageTotal(
                Player, NamedDamageType.Weaponskill);
            Int32 abilityDmg = Parse.Database.NamedAtkCalculateDamageTotal(
                Player, NamedDamageType.Ability);
            Int32 itemDmg = Parse.Database.NamedAtkCalculateDamageTotal(
                Player, NamedDamageType.ItemDamage);

            return physAtkDmg + skillDmg + abilityDmg + itemDmg;
        }

        public override Int32
            TypedCalculate(ParseInstance Parse, EntityInfo Player, String EnemyName)
        {
            // Same four sources, each limited to damage this player dealt to enemies named
            // EnemyName.
            Int32 physAtkDmg = Parse.Database.PhysAtkCalculateDamageTotal(Player, EnemyName);
            Int32 skillDmg = Parse.Database.NamedAtkCalculateDamageTotal(
                Player, NamedDamageType.Weaponskill, EnemyName);
            Int32 abilityDmg = Parse.Database.NamedAtkCalculateDamageTotal(
                Player, NamedDamageType.Ability, EnemyName);
            Int32 itemDmg = Parse.Database.NamedAtkCalculateDamageTotal(
                Player, NamedDamageType.ItemDamage, EnemyName);

            return physAtkDmg + skillDmg + abilityDmg + itemDmg;
        }

        public override Int32
            TypedCalculateTotal(ParseInstance Parse)
        {
            // The same queries with no player give the pool total, which TotalPctCalculator
            // divides by.
            Int32 physAtkDmg = Parse.Database.PhysAtkCalculateDamageTotal();
            Int32 skillDmg = Parse.Database.NamedAtkCalculateDamageTotal(NamedDamageType.Weaponskill);
            Int32 abilityDmg = Parse.Database.NamedAtkCalculateDamageTotal(NamedDamageType.Ability);
            Int32 itemDmg = Parse.Database.NamedAtkCalculateDamageTotal(NamedDamageType.ItemDamage);

            return physAtkDmg + skillDmg + abilityDmg + itemDmg;
        }

        public override Int32 TypedCalculateTotal(
            ParseInstance Parse, String EnemyName)
        {
            // Pool total limited to one enemy name; it pairs with the per-player enemy overload
            // above.
            Int32 physAtkDmg = Parse.Database.PhysAtkCalculateDamageTotal(EnemyName);
            Int32 skillDmg = Parse.Database.NamedAtkCalculateDamageTotal(NamedDamageType.Weaponskill, EnemyName);
            Int32 abilityDmg = Parse.Database.NamedAtkCalculateDamageTotal(NamedDamageType.Ability, EnemyName);
            Int32 itemDmg = Parse.Database.NamedAtkCalculateDamageTotal(NamedDamageType.ItemDamage, EnemyName);

            return physAtkDmg + skillDmg + abilityDmg + itemDmg;
        }

    }
}
