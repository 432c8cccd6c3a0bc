/*
 * Records a skill that landed. Both entities are stored, the skill name selects an Ability or
 * Weaponskill category, and a player attacker's hit is registered with its damage. ParamValues
 * holds attacker, skill, receiver and damage at indexes 0 to 3, and ResolveEntities builds
 * attacker and receiver from indexes 0 and 2.
 */
namespace BraroVik.Recorders
{
    internal class SkillRecorder : DatabaseLogEntryRecorder
    {
        public SkillRecorder()
            : base()
        {
        }

        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, uint ConversationThread)
        {
            EntityInfo Attacker = Entities[0];
            EntityInfo Receiver = Entities[1];

            Parse.Database.RecordEntity(Attacker);
            Parse.Database.RecordEntity(Receiver);

            string Skill = ParamValues[1];
            // Int16.Parse throws FormatException for non-numeric text and OverflowException
            // outside -32768 to 32767, so "40000" stops the record before any damage is
            // registered, though both entities are already stored.
            short Damage = System.Int16.Parse(ParamValues[3]);

            NamedDamageType DamageType;
            // This list is kept separately from the one in SkillMissRecorder and the two differ,
            // so a name added here is not classified the same way on the miss side.
            switch (Skill)
            {
                case "Chi Blast":
                case "Shield Bash":
                case "Barrage":
                case "Sange":
                case "Jump":
                case "High Jump":
                case "Dark Shot":
                case "Light Shot":
                case "Fire Shot":
                case "Ice Shot":
                case "Wind Shot":
                case "Earth Shot":
                case "Thunder Shot":
                case "Water Shot":
                case "Eagle Eye Shot":
                case "Mijin Gakure":
                case "Weapon Bash":
                case "Blade Bash":
                case "Violent Flourish":
                    DamageType = NamedDamageType.Ability;
                    break;
                default:
                    DamageType = NamedDamageType.Weaponskill;
                    break;
            }

            if (Attacker.ClearType == EntityType.Player)
            {
                Parse.Database.NamedAtkRegisterDamage(Attacker, Receiver, DamageType, Skill, Damage);
            }
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo Attacker = null;
            EntityInfo Receiver = null;

            // Either lets the database choose the opposing types from both names; a concrete hint
            // goes to the attacker and the receiver gets the opposite.
            if (TypeHint == AmbiguousEntityType.Either)
            {
                Parse.Database.ResolveOpposingEntityTypes(ParamValues[0], ParamValues[2], out Attacker, out Receiver);
                return new EntityInfo[] { Attacker, Receiver };
            }
            else
            {
                Attacker = new EntityInfo(Parse, ParamValues[0], TypeHint);
                Receiver = new EntityInfo(Parse, ParamValues[2], Attacker.OppositeType);
                return new EntityInfo[] { Attacker, Receiver };
            }
        }
    }
}
