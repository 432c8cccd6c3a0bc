/*
 * Recorders for kill, loot, mining, digging and cell-use log lines. Each class pairs two steps.
 * ResolveEntities turns the parsed parameter strings into EntityInfo objects, using the entry's
 * type hint or letting the parse database decide. RecordEntry writes the event into
 * Parse.Database, reading the entities at the positions ResolveEntities put them. In kill entries
 * the killer comes first and the killed second. The dig, mine and mining-failure recorders resolve
 * no entities and return null, and the outside-kill variants write nothing unless the parse
 * settings include outside kills.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BraroVik.Salvage;

namespace BraroVik.Recorders
{
    class EnemyKilledRecorder : DatabaseLogEntryRecorder
    {
        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, UInt32 ConversationThread)
        {
            EntityInfo Killer = Entities[0];
            EntityInfo Killed = Entities[1];

            // Stores the killed entity and registers its death under the conversation thread
            // without checking its type, unlike the falls-to-the-ground recorder below.
            Parse.Database.RecordEntity(Killed);
            Parse.Database.BtlRegisterEnemyDeath(Killed, ConversationThread);
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo Killer = new EntityInfo(Parse, ParamValues[0], TypeHint);
            // The killed entity takes the opposite of the killer's first-resolved type, so the
            // rebuild below does not change it.
            EntityInfo Killed = new EntityInfo(Parse, ParamValues[1], Killer.OppositeType);

            //this is to clean up known instances in which entities are labeled wrong.
            //It fixes the insanely-long charm names and clan auras that join party members to the generic path
            if (Killer.ClearType == EntityType.Unknown)
            {
                // True when a space, digit or period appears after the first character; a match at
                // index 0 gives 0 and does not count, so "Foo Bar" matches at 3 while ".abc" does
                // not.
                bool StringHasSpaces = Killer.EntityName.IndexOfAny(new char[] { ' ', '1', '2', '3', '4', '5', '6', '7', '8', '9', '0', '.' }) > 0;
                bool NameIsVeryLong = (Killer.EntityName.Length > 20);
                if (StringHasSpaces || NameIsVeryLong)
                {
                    // Rebuilt from the same name with the opposite of the type first assigned.
                    Killer = new EntityInfo(Parse, ParamValues[0], Killer.OppositeType);
                }
            }

            return new EntityInfo[] { Killer, Killed };
        }
    }

    class EnemyFallsToTheGroundRecorder : DatabaseLogEntryRecorder
    {
        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, UInt32 ConversationThread)
        {
            EntityInfo Killed = Entities[0];

            Parse.Database.RecordEntity(Killed);

            // The entity is stored whatever its type, but only an enemy's fall is registered as a
            // death.
            if (Killed.ClearType == EntityType.Enemy)
            {
                Parse.Database.BtlRegisterEnemyDeath(Killed, ConversationThread);
            }
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo Killed = null;

            //Is the type of the Killed entity unknown?
            if (TypeHint == AmbiguousEntityType.Either)
            {
                // With no hint, the database decides the type of the single name and supplies the
                // entity through the out parameter.
                Parse.Database.ResolveOpposingEntityTypes(ParamValues[0], out Killed);
                return new EntityInfo[] { Killed };
            }

            //create the entity based on our hint
            Killed = new EntityInfo(Parse, ParamValues[0], TypeHint);
            return new EntityInfo[] { Killed };
        }

    }

    class OutsideEnemyKilledRecorder : DatabaseLogEntryRecorder
    {
        /// <summary>
        /// Records entry
        /// </summary>
        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, UInt32 ConversationThread)
        {
            EntityInfo Killer = Entities[0];
            EntityInfo Killed = Entities[1];

            //if this was "Killed by"...
            if (Killer.ClearType == EntityType.Unknown && Parse.Settings.IncludeOutsideKills)
            {
                // Only an enemy is stored as an entity, but the death below is registered for any
                // type once the outer condition holds.
                if (Killed.ClearType == EntityType.Enemy)
                {
                    Parse.Database.RecordEntity(Killed);
                }
                Parse.Database.BtlRegisterEnemyDeath(Killed, ConversationThread);
            }
        }

        /// <summary>
        /// Creates entity from parameters and hint
        /// </summary>
        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo Killer = null;
            EntityInfo Killed = null;

            //is there no type hint for either of the entities?
            if (TypeHint == AmbiguousEntityType.Either)
            {
                // Both names are resolved together by the database, which fills both out
                // parameters.
                Parse.Database.ResolveOpposingEntityTypes(ParamValues[0], ParamValues[1], out Killer, out Killed);

                return new EntityInfo[] { Killer, Killed };
            }

            //one of them is ambiguous, the other one is clear
            Killer = new EntityInfo(Parse, ParamValues[0], TypeHint);
            // Once the hint fixes the killer's type, the killed entity gets the opposite type.
            Killed = new EntityInfo(Parse, ParamValues[1], Killer.OppositeType);

            return new EntityInfo[] { Killer, Killed };
        }


    }

    class OutsideEnemyFallsToTheGroundRecorder : DatabaseLogEntryRecorder
    {
        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, UInt32 ConversationThread)
        {
            EntityInfo Killed = Entities[0];

            // With the setting off this entry writes nothing at all.
            if (Parse.Settings.IncludeOutsideKills)
            {
                if (Killed.ClearType == EntityType.Enemy)
                {
                    Parse.Database.RecordEntity(Killed);
                }
                Parse.Database.BtlRegisterEnemyDeath(Killed, ConversationThread);
            }
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo Killed = null;

            //Is the type of the Killed entity unknown?
            Parse.Database.ResolveOpposingEntityTypes(ParamValues[0], out Killed);

            return new EntityInfo[] { Killed };
        }
    }

    class ItemFoundRecorder : DatabaseLogEntryRecorder
    {
        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, UInt32 ConversationThread)
        {
            // Parameter 0 is the item name and parameter 1 the entity, which is why
            // ResolveEntities reads index 1.
            string ItemName = ParamValues[0];

            Parse.Database.RecordEntity(Entities[0]);
            Parse.Database.LootRegisterItemDrop(Entities[0], ItemName, ConversationThread);
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo Killed = new EntityInfo(Parse, ParamValues[1], TypeHint);

            return new EntityInfo[] { Killed };
        }
    }

    class LegacyItemFoundRecorder : DatabaseLogEntryRecorder
    {
        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, UInt32 ConversationThread)
        {
            string ItemName = ParamValues[0];
            // Drops the first two characters and then surrounding whitespace, so "ab Potion "
            // becomes "Potion"; a name shorter than two characters makes Remove throw
            // ArgumentOutOfRangeException.
            string Normalized = ItemName.Remove(0, 2).Trim();

            Parse.Database.RecordEntity(Entities[0]);
            Parse.Database.LootRegisterItemDrop(Entities[0], Normalized, ConversationThread);
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            EntityInfo Killed = new EntityInfo(Parse, ParamValues[1], TypeHint);

            return new EntityInfo[] { Killed };
        }
    }

    class ItemDugRecorder : DatabaseLogEntryRecorder
    {
        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, UInt32 ConversationThread)
        {
            string ItemName = ParamValues[0];

            // Only the item name is used, and no entity is involved, which matches the null
            // returned by ResolveEntities.
            Parse.Database.LootRegisterItemDug(ItemName);
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            return null;
        }
    }

    class ItemMinedRecorder : DatabaseLogEntryRecorder
    {
        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, UInt32 ConversationThread)
        {
            string ItemName = ParamValues[0];

            // Like digging, only the item name from parameter 0 is registered.
            Parse.Database.LootRegisterItemMined(ItemName);
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            return null;
        }
    }

    class MiningFailedRecorder: DatabaseLogEntryRecorder
    {
        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, UInt32 ConversationThread)
        {
            // A failed attempt is registered as a mined item named "nothing", so failures are
            // counted alongside real yields.
            Parse.Database.LootRegisterItemMined("nothing");
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            return null;
        }
    }

    class ItemUsedRecorder : DatabaseLogEntryRecorder
    {
        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, UInt32 ConversationThread)
        {
            EntityInfo User = Entities[0];
            string ItemType = ParamValues[1];

            Parse.Database.RecordEntity(User);

            // Compares the exact text with its article ("a" or "an"), and string switch matching
            // is case-sensitive. Any other item text registers nothing, though the user has
            // already been stored above.
            switch (ItemType)
            {
                case "a castellanus cell":
                    Parse.Database.SalvageRegisterCellObtained(User, SalvageInfo.Cell.Castellanus);
                    break;
                case "a cirrocumulus cell":
                    Parse.Database.SalvageRegisterCellObtained(User, SalvageInfo.Cell.Cirrocumulus);
                    break;
                case "a congestus cell":
                    Parse.Database.SalvageRegisterCellObtained(User, SalvageInfo.Cell.Congestus);
                    break;
                case "a cumulus cell":
                    Parse.Database.SalvageRegisterCellObtained(User, SalvageInfo.Cell.Cumulus);
                    break;
                case "a duplicatus cell":
                    Parse.Database.SalvageRegisterCellObtained(User, SalvageInfo.Cell.Duplicatus);
                    break;
                case "a fractus cell":
                    Parse.Database.SalvageRegisterCellObtained(User, SalvageInfo.Cell.Fractus);
                    break;
                case "a humilus cell":
                    Parse.Database.SalvageRegisterCellObtained(User, SalvageInfo.Cell.Humilus);
                    break;
                case "an incus cell":
                    Parse.Database.SalvageRegisterCellObtained(User, SalvageInfo.Cell.Incus);
                    break;
                case "a mediocris cell":
                    Parse.Database.SalvageRegisterCellObtained(User, SalvageInfo.Cell.Mediocris);
                    break;
                case "a nimbus cell":
                    Parse.Database.SalvageRegisterCellObtained(User, SalvageInfo.Cell.Nimbus);
                    break;
                case "an opacus cell":
                    Parse.Database.SalvageRegisterCellObtained(User, SalvageInfo.Cell.Opacus);
                    break;
                case "a pannus cell":
                    Parse.Database.SalvageRegisterCellObtained(User, SalvageInfo.Cell.Pannus);
                    break;
                case "a pileus cell":
                    Parse.Database.SalvageRegisterCellObtained(User, SalvageInfo.Cell.Pileus);
                    break;
                case "a praecipitatio cell":
                    Parse.Database.SalvageRegisterCellObtained(User, SalvageInfo.Cell.Praecipitatio);
                    break;
                case "a radiatus cell":
                    Parse.Database.SalvageRegisterCellObtained(User, SalvageInfo.Cell.Radiatus);
                    break;
                case "a spissatus cell":
                    Parse.Database.SalvageRegisterCellObtained(User, SalvageInfo.Cell.Spissatus);
                    break;
                case "a stratus cell":
                    Parse.Database.SalvageRegisterCellObtained(User, SalvageInfo.Cell.Stratus);
                    break;
                case "an undulatus cell":
                    Parse.Database.SalvageRegisterCellObtained(User, SalvageInfo.Cell.Undulatus);
                    break;
                case "a velum cell":
                    Parse.Database.SalvageRegisterCellObtained(User, SalvageInfo.Cell.Velum);
                    break;
                case "a virga cell":
                    Parse.Database.SalvageRegisterCellObtained(User, SalvageInfo.Cell.Virga);
                    break;
            }                                    
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            // Parameter 0 names the user, whose type comes straight from the hint.
            EntityInfo User = new EntityInfo(Parse, ParamValues[0], TypeHint);

            return new EntityInfo[] { User };
        }
    }
 }
