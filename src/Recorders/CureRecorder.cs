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
            if (Entities[0] == null)
                return;

            string spell1 = Parse.Database.DvsLastSuccessfulCure;
            short amount1 = short.Parse(ParamValues[1]);

            EntityInfo player = Entities[0];
            EntityInfo target = Entities[1];

            if (player.ClearType != EntityType.Player ||
                 target.ClearType != EntityType.Player ||
                 amount1 == 0)
                return;

            Parse.Database.NamedAtkRegisterDamage(player, target, NamedDamageType.Cure, spell1, amount1);
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo info1, info2;
            info1 = Parse.Database.DvsLastSuccessfulPlayerCure;
            info2 = null;

            if (TypeHint == AmbiguousEntityType.Either)
            {
                Parse.Database.ResolveEntityTypes(ParamValues[0], out info2);

                return new EntityInfo[] { info1, info2 };
            }

            info2 = new EntityInfo(Parse, ParamValues[0], EntityType.Player);

            return new EntityInfo[] { info1, info2 };
        }
    }
}
