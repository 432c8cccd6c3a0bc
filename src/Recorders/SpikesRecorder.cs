namespace BraroVik.Recorders
{
    class SpikesRecorder : DatabaseLogEntryRecorder
    {
        public SpikesRecorder()
        {
            // Empty Constructor
        }

        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, uint ConversationThread)
        {
            short amount1 = short.Parse(ParamValues[1]);

            EntityInfo player = Entities[0];
            EntityInfo enemy = Entities[1];

            if (player.ClearType == EntityType.Player)
                Parse.Database.PhysAtkRegisterDamage(player, enemy, DamageType.Special, DamageModifier.Spikes, amount1);
            else if (enemy.ClearType == EntityType.Player)
                Parse.Database.PhysAtkRegisterDamage(enemy, player, DamageType.MeleeReceived, DamageModifier.Spikes, amount1);

        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo info1, info2;

            if (TypeHint == AmbiguousEntityType.Either)
            {
                Parse.Database.ResolveOpposingEntityTypes(ParamValues[0], ParamValues[2], out info1, out info2);

                return new EntityInfo[] { info1, info2 };
            }

            info1 = new EntityInfo(Parse, ParamValues[0], TypeHint);
            info2 = new EntityInfo(Parse, ParamValues[2], info1.OppositeType);

            return new EntityInfo[] { info1, info2 };
        }
    }
}
