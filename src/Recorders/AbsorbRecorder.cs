namespace BraroVik.Recorders
{
    /// <summary>
    /// Represents a line such as:
    /// 
    /// [player] has absorbed the impact.
    /// 
    /// Only handled when we can bind it to a single player.
    /// </summary>
    class AbsorbRecorder : DatabaseLogEntryRecorder
    {
        public AbsorbRecorder() { }

        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, uint ConversationThread)
        {
            EntityInfo player = Entities[0];
            Parse.Database.RecordEntity(player);

            // The player has absorbed the hit; no attacker is passed here.
            if (player.ClearType == EntityType.Player && player.Resolved)
            {
                Parse.Database.PhysAtkRegisterDamage(player, null, DamageType.MeleeReceived, DamageModifier.Absorbed, 0);
            }
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            // The player's name is the second parameter; the first is not used.
            return new EntityInfo[] { new EntityInfo(Parse, ParamValues[1], TypeHint) };
        }
    }
}
