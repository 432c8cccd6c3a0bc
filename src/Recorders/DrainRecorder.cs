/*
 * Credits drain spells as magic damage: parameter 0 is the caster, 1 the spell, 2 the amount and 3
 * the target, and only player casters add to damage totals.
 */
namespace BraroVik.Recorders
{
    class DrainRecorder : DatabaseLogEntryRecorder
    {
        public DrainRecorder()
        {
            // Empty Constructor
        }

        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, uint ConversationThread)
        {
            string spell = ParamValues[1];
            short amount = short.Parse(ParamValues[2]);

            // Both entities are stored before the player check, so enemy casters still enter the
            // database.
            Parse.Database.RecordEntity(Entities[0]);
            Parse.Database.RecordEntity(Entities[1]);

            EntityInfo caster = Entities[0];
            EntityInfo target = Entities[1];

            if (caster.ClearType != EntityType.Player)
                return;

            Parse.Database.NamedAtkRegisterDamage(caster, target, NamedDamageType.Magic, spell, amount);
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo caster, target;

            // With an ambiguous hint the database assigns opposing types to the two names;
            // otherwise the caster takes the hint and the target the opposite type.
            if (TypeHint == AmbiguousEntityType.Either)
            {
                Parse.Database.ResolveOpposingEntityTypes(ParamValues[0], ParamValues[3], out caster, out target);

                return new EntityInfo[] { caster, target };
            }

            caster = new EntityInfo(Parse, ParamValues[0], TypeHint);
            target = new EntityInfo(Parse, ParamValues[3], caster.OppositeType);

            return new EntityInfo[] { caster, target };
        }
    }
}
