namespace BraroVik.Recorders
{
    /// <summary>
    /// Represents a line such as:
    /// 
    /// [attacker] hits [target] for 130 points of damage.
    /// </summary>
    class MeleeNoncritRecorder : DatabaseLogEntryRecorder
    {
        public MeleeNoncritRecorder() { }

        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, uint ConversationThread)
        {
            EntityInfo hitter = Entities[0];
            EntityInfo hittie = Entities[1];

            // Damage is parameter 2. For example, "hits X for 130 points of damage" yields 130.
            // Values above 32767 throw.
            short hitAmt = short.Parse(ParamValues[2]);

            Parse.Database.RecordEntity(hitter);
            Parse.Database.RecordEntity(hittie);

            // The player is always passed first. An enemy hitting a player is stored as
            // MeleeReceived for that player. If neither is a player, only the entities are
            // recorded.
            if (hitter.ClearType == EntityType.Player)
            {
                Parse.Database.PhysAtkRegisterDamage(hitter, hittie, DamageType.Melee, DamageModifier.Noncritical, hitAmt);
            }
            else if (hittie.ClearType == EntityType.Player)
            {
                Parse.Database.PhysAtkRegisterDamage(hittie, hitter, DamageType.MeleeReceived, DamageModifier.Noncritical, hitAmt);
            }
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo hitter = null, hittie = null;

            /* GetEntityTypes deductions have taken place already, go ahead and resolve the typeless hitter/hittie.  */
            if (TypeHint == AmbiguousEntityType.Either)
            {
                // Both names are untyped here. They are resolved together so that they end up as
                // opposing types.
                Parse.Database.ResolveOpposingEntityTypes(ParamValues[0], ParamValues[1], out hitter, out hittie);

                return new EntityInfo[] { hitter, hittie };
            }

            /* GetEntityTypes deductions have taken place already, with our assumption that the one
             * we're defining explicitly is the opposite of the type we know already.                
             */
            hitter = new EntityInfo(Parse, ParamValues[0], TypeHint);
            // The hinted type applies to the hitter (parameter 0), and the target always gets the
            // opposite type.
            hittie = new EntityInfo(Parse, ParamValues[1], hitter.OppositeType);

            return new EntityInfo[] { hitter, hittie };
        }
    }
}
