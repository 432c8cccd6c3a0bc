/*
 * Records heals whose line does not name the spell: the caster and spell come from the database's
 * last successful cure, and only nonzero player-to-player amounts are counted.
 */
namespace BraroVik.Recorders
{
    class CureRecorder : DatabaseLogEntryRecorder
    {
        public CureRecorder()
        {
            // Empty Constructor
        }

        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, uint ConversationThread)
        {
            // Without a caster there is nobody to credit, so nothing is recorded.
            if (Entities[0] == null)
                return;

            string spell = Parse.Database.DvsLastSuccessfulCure;
            // ParamValues[1] holds the amount; short.Parse throws on text that is not a number or
            // exceeds 32767.
            short amount = short.Parse(ParamValues[1]);

            EntityInfo caster = Entities[0];
            EntityInfo target = Entities[1];

            if (caster.ClearType != EntityType.Player ||
                 target.ClearType != EntityType.Player ||
                 amount == 0)
                return;

            Parse.Database.NamedAtkRegisterDamage(caster, target, NamedDamageType.Cure, spell, amount);
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo caster, target;
            caster = Parse.Database.DvsLastSuccessfulPlayerCure;
            target = null;

            // For an ambiguous hint the database resolves the target's type; otherwise the target
            // is always built as a player.
            if (TypeHint == AmbiguousEntityType.Either)
            {
                Parse.Database.ResolveEntityTypes(ParamValues[0], out target);

                return new EntityInfo[] { caster, target };
            }

            target = new EntityInfo(Parse, ParamValues[0], EntityType.Player);

            return new EntityInfo[] { caster, target };
        }
    }
}
