/*
 * Records a missed skill. Both entities are stored, the skill name picks a missed-ability or
 * missed-weaponskill category, and a player attacker's miss is registered under the name with
 * "miss" appended. ResolveEntities builds the Entities array that RecordEntry reads, from
 * parameters 0 and 2.
 */
namespace BraroVik.Recorders
{
    internal class SkillMissRecorder : DatabaseLogEntryRecorder
    {
        public SkillMissRecorder()
            : base()
        {
        }

        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, uint ConversationThread)
        {
            string Skill = ParamValues[1];
            EntityInfo Attacker = Entities[0];
            EntityInfo Receiver = Entities[1];
            Parse.Database.RecordEntity(Attacker);
            Parse.Database.RecordEntity(Receiver);

            NamedDamageType DamageType;
            // Only the listed names count as abilities; any other name, including an unknown one,
            // falls to MissedWeaponskill.
            switch (Skill)
            {
                case "Box Step":
                case "Quickstep":
                case "Stutter Step":
                case "Desperate Flourish":
                case "Violent Flourish":
                case "Jump":
                case "High Jump":
                case "Barrage":
                case "Sange":
                case "Light Shot":
                case "Fire Shot":
                case "Ice Shot":
                case "Wind Shot":
                case "Earth Shot":
                case "Thunder Shot":
                case "Water Shot":
                case "Eagle Eye Shot":
                    DamageType = NamedDamageType.MissedAbility;
                    break;
                default:
                    DamageType = NamedDamageType.MissedWeaponskill;
                    break;
            }

            // No space is added, so "Jump" is stored as "Jumpmiss", apart from the plain name that
            // SkillRecorder uses for hits.
            Skill = Skill + "miss";
            // Non-player attackers are still stored as entities above but register no damage.
            if (Attacker.ClearType == EntityType.Player)
            {
                Parse.Database.NamedAtkRegisterDamage(Attacker, Receiver, DamageType, Skill, -1);
            }
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo Attacker = null;
            EntityInfo Receiver = null;

            // With an Either hint the database decides from both names which side is which;
            // otherwise the attacker takes the hint and the receiver takes its opposite.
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
