/*
 * Records cures whose line names the spell: parameter 0 is the caster, 1 the spell, 2 the target
 * and 3 the amount.
 */
namespace BraroVik.Recorders
{
    class FinishCureRecorder : DatabaseLogEntryRecorder
    {
        public FinishCureRecorder()
        {
            // Empty Constructor
        }

        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, uint ConversationThread)
        {
            EntityInfo caster = Entities[0];
            EntityInfo target = Entities[1];

            string spell = ParamValues[1];
            // short.Parse throws on a non-numeric amount or one above 32767.
            short amount = short.Parse(ParamValues[3]);

            // Our reactive skills are not going to be counted on the normal scale
            if (caster.ClearType != EntityType.Player ||
                target.ClearType != EntityType.Player ||
                amount == 0 ||
                spell == "Spirit Link")
                return;

            // Only the caster is stored, and only once the filter above has passed.
            Parse.Database.RecordEntity(Entities[0]);
            Parse.Database.NamedAtkRegisterDamage(caster, target, NamedDamageType.Cure, spell, amount);
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo caster, target;

            if (TypeHint == AmbiguousEntityType.Either)
            {
                // The names are resolved without forcing opposing types; in the other branch the
                // target is always a player, as the filter in RecordEntry requires.
                Parse.Database.ResolveEntityTypes(ParamValues[0], ParamValues[2], out caster, out target);

                return new EntityInfo[] { caster, target };
            }

            caster = new EntityInfo(Parse, ParamValues[0], TypeHint);
            target = new EntityInfo(Parse, ParamValues[2], EntityType.Player);

            return new EntityInfo[] { caster, target };
        }
    }
}
