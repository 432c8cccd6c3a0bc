using System;

namespace BraroVik.Calculators
{
    internal class TotalCalculator : IntStatCalculator
    {
        public override Int32
            TypedCalculate(ParseInstance Parse, EntityInfo Player)
        {
            Int32 physAtkDmg = Parse.Database.PhysAtkCalculateDamageTotal(Player);
            Int32 skillDmg = Parse.Database.NamedAtkCalculateDamageTotal(
                Player, NamedDamageType.SkillDamage);
            Int32 abilityDmg = Parse.Database.NamedAtkCalculateDamageTotal(
                Player, NamedDamageType.AbilityDamage);
            Int32 itemDmg = Parse.Database.NamedAtkCalculateDamageTotal(
                Player, NamedDamageType.ItemDamage);

            return physAtkDmg + skillDmg + abilityDmg + itemDmg;
        }

        public override Int32
            TypedCalculate(ParseInstance Parse, EntityInfo Player, String EnemyName)
        {
            Int32 physAtkDmg = Parse.Database.PhysAtkCalculateDamageTotal(Player, EnemyName);
            Int32 skillDmg = Parse.Database.NamedAtkCalculateDamageTotal(
                Player, NamedDamageType.SkillDamage, EnemyName);
            Int32 abilityDmg = Parse.Database.NamedAtkCalculateDamageTotal(
                Player, NamedDamageType.AbilityDamage, EnemyName);
            Int32 itemDmg = Parse.Database.NamedAtkCalculateDamageTotal(
                Player, NamedDamageType.ItemDamage, EnemyName);

            return physAtkDmg + skillDmg + abilityDmg + itemDmg;
        }

        public override Int32
            TypedCalculateTotal(ParseInstance Parse)
        {
            Int32 physAtkDmg = Parse.Database.PhysAtkCalculateDamageTotal();
            Int32 skillDmg = Parse.Database.NamedAtkCalculateDamageTotal(NamedDamageType.SkillDamage);
            Int32 abilityDmg = Parse.Database.NamedAtkCalculateDamageTotal(NamedDamageType.AbilityDamage);
            Int32 itemDmg = Parse.Database.NamedAtkCalculateDamageTotal(NamedDamageType.ItemDamage);

            return physAtkDmg + skillDmg + abilityDmg + itemDmg;
        }

        public override Int32 TypedCalculateTotal(
            ParseInstance Parse, String EnemyName)
        {
            Int32 physAtkDmg = Parse.Database.PhysAtkCalculateDamageTotal(EnemyName);
            Int32 skillDmg = Parse.Database.NamedAtkCalculateDamageTotal(NamedDamageType.SkillDamage, EnemyName);
            Int32 abilityDmg = Parse.Database.NamedAtkCalculateDamageTotal(NamedDamageType.AbilityDamage, EnemyName);
            Int32 itemDmg = Parse.Database.NamedAtkCalculateDamageTotal(NamedDamageType.ItemDamage, EnemyName);

            return physAtkDmg + skillDmg + abilityDmg + itemDmg;
        }

    }
}
