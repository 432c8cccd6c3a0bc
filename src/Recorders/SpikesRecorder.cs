/*
 * Records spikes damage on whichever side is the player: parameter 0 is the spikes owner, 1 the
 * amount and 2 the target.
 */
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
            short amount = short.Parse(ParamValues[1]);

            EntityInfo owner = Entities[0];
            EntityInfo target = Entities[1];

            // A player owner deals the damage as special; an enemy owner hitting a player is
            // stored with the player first as melee damage received; two non-players record
            // nothing.
            if (owner.ClearType == EntityType.Player)
                Parse.Database.PhysAtkRegisterDamage(owner, target, DamageType.Special, DamageModifier.Spikes, amount);
            else if (target.ClearType == EntityType.Player)
                Parse.Database.PhysAtkRegisterDamage(target, owner, DamageType.MeleeReceived, DamageModifier.Spikes, amount);

        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo owner, target;

            // Ambiguous hints resolve as opposing types in the database; otherwise the target
            // takes the owner's opposite.
            if (TypeHint == AmbiguousEntityType.Either)
            {
                Parse.Database.ResolveOpposingEntityTypes(ParamValues[0], ParamValues[2], out owner, out target);

                return new EntityInfo[] { owner, target };
            }

            owner = new EntityInfo(Parse, ParamValues[0], TypeHint);
            target = new EntityInfo(Parse, ParamValues[2], owner.OppositeType);

            return new EntityInfo[] { owner, target };
        }
    }
}
