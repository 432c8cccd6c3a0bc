/*
 * Converts a parsed combat-log line about a physical action, such as a counter, retaliation,
 * critical hit, miss, parry or intimidation, into database records. EntryParseData.Commit calls
 * ResolveEntities first and then RecordEntry with the same parameter strings and the array it got
 * back, so the slot order of that array is a contract between the two methods of each class. Most
 * recorders register from the player's side. A player actor gets the outgoing type (Melee, Ranged
 * or Special), a player on the other side gets the Received type with the roles swapped, and when
 * neither party is a player nothing is registered.
 */
namespace BraroVik.Recorders
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Only one name is parsed, from ParamValues[0]. A player actor gets a MeleeReceived entry with
    /// no opponent, zero damage and the Anticipated modifier.
    /// </summary>
    internal class AnticipateRecorder : DatabaseLogEntryRecorder
    {
        /// <summary>
        /// Initializes a new instance of the AnticipateRecorder class.
        /// </summary>
        public AnticipateRecorder()
        {
        }

        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, uint ConversationThread)
        {
            EntityInfo Actor = Entities[0];
            Parse.Database.RecordEntity(Actor);
            if (Actor.ClearType == EntityType.Player)
            {
                Parse.Database.PhysAtkRegisterDamage(Actor, null, DamageType.MeleeReceived, DamageModifier.Anticipated, 0);
            }
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            // TypeHint is applied directly because there is no second name to resolve against.
            return new EntityInfo[] { new EntityInfo(Parse, ParamValues[0], TypeHint) };
        }
    }

    internal class CounterHitRecorder : DatabaseLogEntryRecorder
    {
        /// <summary>
        /// Initializes a new instance of the CounterHitRecorder class.
        /// </summary>
        public CounterHitRecorder()
        {
        }

        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, uint ConversationThread)
        {
            // The damage amount is the fourth parameter. short.Parse throws FormatException on
            // non-numeric text and OverflowException above 32767; the throw happens before
            // anything is registered, and Commit then never sets its committed flag.
            short DamageDealt = short.Parse(ParamValues[3]);
            EntityInfo Attacker = Entities[0];
            EntityInfo Counterer = Entities[1];
            Parse.Database.RecordEntity(Attacker);
            Parse.Database.RecordEntity(Counterer);

            // The counterer is checked first, so when both parties are players the entry is
            // credited to the counterer as outgoing Melee damage. An enemy countering a player
            // attacker becomes MeleeReceived for that player.
            if (Counterer.ClearType == EntityType.Player)
            {
                Parse.Database.PhysAtkRegisterDamage(Counterer, Attacker, DamageType.Melee, DamageModifier.Counterattack, DamageDealt);
            }
            else if (Attacker.ClearType == EntityType.Player)
            {
                Parse.Database.PhysAtkRegisterDamage(Attacker, Counterer, DamageType.MeleeReceived, DamageModifier.Counterattack, DamageDealt);
            }
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo Attacker = null;
            EntityInfo Counterer = null;

            if (TypeHint == AmbiguousEntityType.Either)
            {
                // With no hint, the database decides both types together and writes the attacker
                // and then the counterer through the out parameters.
                Parse.Database.ResolveOpposingEntityTypes(ParamValues[0], ParamValues[1], out Attacker, out Counterer);
            }
            else
            {
                // Unlike the other two-party recorders, the hint applies to the second name here,
                // the counterer. The attacker in ParamValues[0] gets Counterer.OppositeType.
                Counterer = new EntityInfo(Parse, ParamValues[1], TypeHint);
                Attacker = new EntityInfo(Parse, ParamValues[0], Counterer.OppositeType);
            }

            // Slot 0 holds the attacker and slot 1 the counterer, which is how RecordEntry reads
            // them.
            return new EntityInfo[] { Attacker, Counterer };
        }
    }

    internal class RetaliateRecorder : DatabaseLogEntryRecorder
    {
        public RetaliateRecorder()
        {
        }

        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, uint ConversationThread)
        {
            EntityInfo Retaliator = Entities[0];
            EntityInfo Target = Entities[1];
            // Damage is the third parameter, after the two names, and it is parsed before any
            // registration.
            short DamageDealt = short.Parse(ParamValues[2]);

            // The retaliator is checked first. A player retaliator is credited outgoing Melee
            // damage, while a player target with a non-player retaliator receives it as
            // MeleeReceived.
            if (Retaliator.ClearType == EntityType.Player)
            {
                Parse.Database.PhysAtkRegisterDamage(Retaliator, Target, DamageType.Melee, DamageModifier.Retaliation, DamageDealt);
            }
            else if (Target.ClearType == EntityType.Player)
            {
                Parse.Database.PhysAtkRegisterDamage(Target, Retaliator, DamageType.MeleeReceived, DamageModifier.Retaliation, DamageDealt);
            }
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo Retaliator = null;
            EntityInfo Target = null;

            if (TypeHint == AmbiguousEntityType.Either)
            {
                Parse.Database.ResolveOpposingEntityTypes(ParamValues[0], ParamValues[1], out Retaliator, out Target);
            }
            else
            {
                Retaliator = new EntityInfo(Parse, ParamValues[0], TypeHint);
                Target = new EntityInfo(Parse, ParamValues[1], Retaliator.OppositeType);
            }

            return new EntityInfo[] { Retaliator, Target };
        }
    }

    internal class MeleeCritRecorder : DatabaseLogEntryRecorder
    {
        public MeleeCritRecorder()
        {
        }

        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, uint ConversationThread)
        {
            EntityInfo Attacker = Entities[0];
            EntityInfo Defender = Entities[1];
            Parse.Database.RecordEntity(Attacker);
            Parse.Database.RecordEntity(Defender);
            short DamageDealt = short.Parse(ParamValues[2]);

            // The attacker is tested first, so a player-versus-player hit counts only as the
            // attacker's Critical Melee damage and is not also recorded as damage the defender
            // received.
            if (Attacker.ClearType == EntityType.Player)
            {
                Parse.Database.PhysAtkRegisterDamage(Attacker, Defender, DamageType.Melee, DamageModifier.Critical, DamageDealt);
            }
            else if (Defender.ClearType == EntityType.Player)
            {
                Parse.Database.PhysAtkRegisterDamage(Defender, Attacker, DamageType.MeleeReceived, DamageModifier.Critical, DamageDealt);
            }
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo Attacker = null;
            EntityInfo Defender = null;

            if (TypeHint == AmbiguousEntityType.Either)
            {
                // With TypeHint Either the types come jointly from both names. Otherwise the
                // attacker takes the hint and the defender is given the attacker's OppositeType.
                Parse.Database.ResolveOpposingEntityTypes(ParamValues[0], ParamValues[1], out Attacker, out Defender);
            }
            else
            {
                Attacker = new EntityInfo(Parse, ParamValues[0], TypeHint);
                Defender = new EntityInfo(Parse, ParamValues[1], Attacker.OppositeType);
            }

            return new EntityInfo[] { Attacker, Defender };
        }
    }

    internal class MeleeMissRecorder : DatabaseLogEntryRecorder
    {
        public MeleeMissRecorder()
        {
        }

        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, uint ConversationThread)
        {
            EntityInfo Attacker = Entities[0];
            EntityInfo Defender = Entities[1];
            Parse.Database.RecordEntity(Attacker);
            Parse.Database.RecordEntity(Defender);

            if (Attacker.ClearType == EntityType.Player)
            {
                // A miss is stored as an Evaded entry with zero damage, so it adds an event while
                // contributing 0 to any sum of damage.
                Parse.Database.PhysAtkRegisterDamage(Attacker, Defender, DamageType.Melee, DamageModifier.Evaded, 0);
            }
            else if (Defender.ClearType == EntityType.Player)
            {
                Parse.Database.PhysAtkRegisterDamage(Defender, Attacker, DamageType.MeleeReceived, DamageModifier.Evaded, 0);
            }
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo Attacker = null;
            EntityInfo Defender = null;

            if (TypeHint == AmbiguousEntityType.Either)
            {
                Parse.Database.ResolveOpposingEntityTypes(ParamValues[0], ParamValues[1], out Attacker, out Defender);
            }
            else
            {
                Attacker = new EntityInfo(Parse, ParamValues[0], TypeHint);
                Defender = new EntityInfo(Parse, ParamValues[1], Attacker.OppositeType);
            }

            return new EntityInfo[] { Attacker, Defender };
        }
    }

    internal class RangedNoncritRecorder : DatabaseLogEntryRecorder
    {
        public RangedNoncritRecorder()
        {
        }

        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, uint ConversationThread)
        {
            EntityInfo Attacker = Entities[0];
            EntityInfo Defender = Entities[1];
            Parse.Database.RecordEntity(Attacker);
            Parse.Database.RecordEntity(Defender);
            short DamageDealt = short.Parse(ParamValues[2]);

            if (Attacker.ClearType == EntityType.Player)
            {
                Parse.Database.PhysAtkRegisterDamage(Attacker, Defender, DamageType.Ranged, DamageModifier.Noncritical, DamageDealt);
            }
            else if (Defender.ClearType == EntityType.Player)
            {
                // A player defender is stored under RangedReceived, the received counterpart of
                // Ranged, with the non-player attacker as the opponent.
                Parse.Database.PhysAtkRegisterDamage(Defender, Attacker, DamageType.RangedReceived, DamageModifier.Noncritical, DamageDealt);
            }
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo Attacker = null;
            EntityInfo Defender = null;

            if (TypeHint == AmbiguousEntityType.Either)
            {
                Parse.Database.ResolveOpposingEntityTypes(ParamValues[0], ParamValues[1], out Attacker, out Defender);
            }
            else
            {
                Attacker = new EntityInfo(Parse, ParamValues[0], TypeHint);
                Defender = new EntityInfo(Parse, ParamValues[1], Attacker.OppositeType);
            }

            return new EntityInfo[] { Attacker, Defender };
        }
    }

    internal class RangedCritRecorder : DatabaseLogEntryRecorder
    {
        public RangedCritRecorder()
        {
        }

        /// <summary>
        /// This has the same shape as RangedNoncritRecorder but uses DamageModifier.Critical.
        /// Ranged/Critical entries of this kind are what the ranged critical calculators query.
        /// </summary>
        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, uint ConversationThread)
        {
            EntityInfo Attacker = Entities[0];
            EntityInfo Defender = Entities[1];
            Parse.Database.RecordEntity(Attacker);
            Parse.Database.RecordEntity(Defender);
            short DamageDealt = short.Parse(ParamValues[2]);

            if (Attacker.ClearType == EntityType.Player)
            {
                Parse.Database.PhysAtkRegisterDamage(Attacker, Defender, DamageType.Ranged, DamageModifier.Critical, DamageDealt);
            }
            else if (Defender.ClearType == EntityType.Player)
            {
                Parse.Database.PhysAtkRegisterDamage(Defender, Attacker, DamageType.RangedReceived, DamageModifier.Critical, DamageDealt);
            }
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo Attacker = null;
            EntityInfo Defender = null;

            if (TypeHint == AmbiguousEntityType.Either)
            {
                Parse.Database.ResolveOpposingEntityTypes(ParamValues[0], ParamValues[1], out Attacker, out Defender);
            }
            else
            {
                Attacker = new EntityInfo(Parse, ParamValues[0], TypeHint);
                Defender = new EntityInfo(Parse, ParamValues[1], Attacker.OppositeType);
            }

            return new EntityInfo[] { Attacker, Defender };
        }
    }

    internal class RangedMissRecorder : DatabaseLogEntryRecorder
    {
        public RangedMissRecorder()
        {
        }

        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, uint ConversationThread)
        {
            EntityInfo Attacker = Entities[0];
            Parse.Database.RecordEntity(Attacker);

            if (Attacker.ClearType == EntityType.Player)
            {
                // Only the attacker's name is parsed, so the entry has no opponent. A miss by a
                // non-player only records the entity and registers no damage.
                Parse.Database.PhysAtkRegisterDamage(Attacker, null, DamageType.Ranged, DamageModifier.Evaded, 0);
            }
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            return new EntityInfo[] { new EntityInfo(Parse, ParamValues[0], TypeHint) };
        }
    }

    internal class AddtlEffectRecorder : DatabaseLogEntryRecorder
    {
        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, uint ConversationThread)
        {
            EntityInfo Attacker = Entities[0];
            EntityInfo Target = Entities[1];
            // The line carries only the damage, in ParamValues[0]; both parties come from
            // ResolveEntities, not from the text.
            short DamageDealt = short.Parse(ParamValues[0]);

            // A player attacker's bonus damage is stored as Special, not Melee. When the attacker
            // is an enemy, the target is put in the player slot and receives the damage as
            // MeleeReceived. Any other ClearType registers nothing.
            if (Attacker.ClearType == EntityType.Player)
            {
                Parse.Database.PhysAtkRegisterDamage(Attacker, Target, DamageType.Special, DamageModifier.AdditionalEffect, DamageDealt);
            }
            else if (Attacker.ClearType == EntityType.Enemy)
            {
                Parse.Database.PhysAtkRegisterDamage(Target, Attacker, DamageType.MeleeReceived, DamageModifier.AdditionalEffect, DamageDealt);
            }
        }

        /// <summary>
        /// TypeHint is ignored. The pair is the database's most recent successful melee hitter and
        /// that hit's target, so this line has to be processed after the melee hit it follows.
        /// </summary>
        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo Attacker = null;
            EntityInfo Target = null;

            // pretty much guaranteed to be thereyou have to have been
            // attacking the target until now!
            // this would be much more complex if there were more addtl dmg 
            // action types and also such longer waits like enspells
            Attacker = Parse.Database.DvsLastSuccessfulMeleeHit;
            Target = Parse.Database.DvsLastSuccessfulMeleeTarget;

            return new EntityInfo[] { Attacker, Target };
        }
    }

    internal class EnspellRecorder : DatabaseLogEntryRecorder
    {
        /// <summary>
        /// Initializes a new instance of the EnspellRecorder class.
        /// </summary>
        public EnspellRecorder()
        {
        }

        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, uint ConversationThread)
        {
            EntityInfo Enspeller = Entities[0];
            EntityInfo Target = Entities[1];
            // Damage is the second parameter; the first is the target's name.
            short DamageDealt = short.Parse(ParamValues[1]);

            if (Enspeller.ClearType == EntityType.Player)
            {
                Parse.Database.PhysAtkRegisterDamage(Enspeller, Target, DamageType.Special, DamageModifier.AdditionalEffect, DamageDealt);
            }
            else if (Target.ClearType == EntityType.Player)
            {
                Parse.Database.PhysAtkRegisterDamage(Target, Enspeller, DamageType.MeleeReceived, DamageModifier.AdditionalEffect, DamageDealt);
            }
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo Enspeller = null;
            EntityInfo Target = null;

            // pretty much guaranteed to be there - you have to have been attacking
            // the target until now!
            Enspeller = Parse.Database.DvsLastSuccessfulMeleeHit;
            // Only the target is named on the line. The enspeller is the last successful melee
            // hitter, and the target is typed as its opposite.
            Target = new EntityInfo(Parse, ParamValues[0], Enspeller.OppositeType);

            return new EntityInfo[] { Enspeller, Target };
        }
    }

    internal class ParryRecorder : DatabaseLogEntryRecorder
    {
        public ParryRecorder()
        {
        }

        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, uint ConversationThread)
        {
            // Slot 0 is the entity that parried and slot 1 the attacker, the reverse of the melee
            // recorders, so the attacker is read from Entities[1].
            EntityInfo Parryer = Entities[0];
            EntityInfo Attacker = Entities[1];

            Parse.Database.RecordEntity(Attacker);
            Parse.Database.RecordEntity(Parryer);

            // The attacker is tested first. A player whose blow was parried logs a Parried Melee
            // entry, and a player who parried logs a Parried MeleeReceived entry against the
            // attacker.
            if (Attacker.ClearType == EntityType.Player)
            {
                Parse.Database.PhysAtkRegisterDamage(Attacker, Parryer, DamageType.Melee, DamageModifier.Parried, 0);
            }
            else if (Parryer.ClearType == EntityType.Player)
            {
                Parse.Database.PhysAtkRegisterDamage(Parryer, Attacker, DamageType.MeleeReceived, DamageModifier.Parried, 0);
            }
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo Parryer = null;
            EntityInfo Attacker = null;

            if (TypeHint == AmbiguousEntityType.Either)
            {
                Parse.Database.ResolveOpposingEntityTypes(ParamValues[0], ParamValues[1], out Parryer, out Attacker);
            }
            else
            {
                Parryer = new EntityInfo(Parse, ParamValues[0], TypeHint);
                Attacker = new EntityInfo(Parse, ParamValues[1], Parryer.OppositeType);
            }

            return new EntityInfo[] { Parryer, Attacker };
        }
    }

    internal class IntimidateRecorder : DatabaseLogEntryRecorder
    {
        /// <summary>
        /// Initializes a new instance of the IntimidateRecorder class.
        /// </summary>
        public IntimidateRecorder()
        {
        }

        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, uint ConversationThread)
        {
            // The defender is read from slot 1 and the attacker from slot 0. This matches the
            // array ResolveEntities returns, even though that method hands the names to the
            // resolver the other way round.
            EntityInfo Defender = Entities[1];
            EntityInfo Attacker = Entities[0];

            // Only an enemy intimidating a player is kept, and both entities are recorded only in
            // that case. Any other pairing leaves the database untouched.
            if (Defender.ClearType == EntityType.Player && Attacker.ClearType == EntityType.Enemy)
            {
                Parse.Database.RecordEntity(Attacker);
                Parse.Database.RecordEntity(Defender);
                Parse.Database.PhysAtkRegisterDamage(Defender, Attacker, DamageType.MeleeReceived, DamageModifier.Intimidated, 0);
            }
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo Attacker = null;
            EntityInfo Defender = null;

            // ParamValues[1] is passed as the defender's name and ParamValues[0] as the
            // attacker's, and TypeHint is not used. The database's intimidate-specific resolution
            // decides both types.
            Parse.Database.ResolveIntimidateEntityTypes(ParamValues[1], ParamValues[0], out Defender, out Attacker);

            return new EntityInfo[] { Attacker, Defender };
        }
    }
}
