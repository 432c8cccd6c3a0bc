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

            string spell1 = ParamValues[1];
            short amount1 = short.Parse(ParamValues[3]);

            // Our reactive skills are not going to be counted on the normal scale
            if (caster.ClearType != EntityType.Player ||
                target.ClearType != EntityType.Player ||
                amount1 == 0 ||
                spell1 == "Spirit Link")
                return;

            Parse.Database.RecordEntity(Entities[0]);
            Parse.Database.NamedAtkRegisterDamage(caster, target, NamedDamageType.Cure, spell1, amount1);
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo info1, info2;

            if (TypeHint == AmbiguousEntityType.Either)
            {
                Parse.Database.ResolveEntityTypes(ParamValues[0], ParamValues[2], out info1, out info2);

                return new EntityInfo[] { info1, info2 };
            }

            info1 = new EntityInfo(Parse, ParamValues[0], TypeHint);
            info2 = new EntityInfo(Parse, ParamValues[2], EntityType.Player);

            return new EntityInfo[] { info1, info2 };
        }
    }
}
