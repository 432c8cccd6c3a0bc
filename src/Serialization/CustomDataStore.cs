/*
 * Keeps all of one ParseInstance's data in memory behind IDataStore. That data is player and enemy
 * names with Guids, typed settings, physical and named attack records, raw chat history, per-name
 * kill counts and enemy statistics. Physical damage registration and enemy deaths first call
 * RecordEntity, so names become known and can later clarify ambiguous entity types. A death
 * increments the kill count and is passed to the EnemyDropCollector. When the collector raises
 * OnLootTableCompleted, the enemy Guid is mapped back to a name and the table goes to
 * EnemyStatisticsManager. Clear resets entities, counts, chat and the managers but keeps the
 * settings and the drop collector.
 */
namespace BraroVik.Serialization
{
    using System;
    using System.Collections.Generic;

    using BraroVik.Serialization;

    /// <summary>
    /// A name paired with the Guid RecordEntity gave it; the public fields and the properties read
    /// and write the same values.
    /// </summary>
    internal class UniqueNamedObject
    {
        public String _Name;
        public Guid _Guid;

        public UniqueNamedObject(String Name, Guid Guid)
        {
            _Name = Name;
            _Guid = Guid;
        }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        public System.Guid Guid
        {
            get
            {
                return _Guid;
            }
            set
            {
                _Guid = value;
            }
        }
    }

    internal class CustomDataStore : IDataStore
    {
        /// <summary>
        /// Players, enemies and items are plain lists searched linearly by exact name, in the order
        /// they were first recorded.
        /// </summary>
        List<UniqueNamedObject> _Players;
        List<UniqueNamedObject> _Enemies;
        List<UniqueNamedObject> _Items;
        ParseInstance _Parse;

        Dictionary<String, Boolean> _BoolSettings;
        Dictionary<String, String> _StringSettings;
        Dictionary<String, Int32> _IntSettings;

        PhysicalAttackInfoManager _PhysicalAttackInfoManager;
        NamedAttackInfoManager _NamedAttackInfoManager;
        ChatHistory _ChatHistory;

        EnemyDropCollector _DropCollector;
        EnemyStatisticsManager _EnemyStatistics;

        /// <summary>
        /// Kill counts are keyed by enemy name, not Guid, and are bumped for every reported death.
        /// </summary>
        Dictionary<String, Int32> _EnemyKillCount;

        public CustomDataStore(ParseInstance Instance)
        {
            _Parse = Instance;
            _Players = new List<UniqueNamedObject>();
            _Enemies = new List<UniqueNamedObject>();
            _Items = new List<UniqueNamedObject>();
            _IntSettings = new Dictionary<String, Int32>();
            _StringSettings = new Dictionary<String, String>();
            _BoolSettings = new Dictionary<string, bool>();
            _PhysicalAttackInfoManager = new PhysicalAttackInfoManager();
            _NamedAttackInfoManager = new NamedAttackInfoManager();
            _EnemyStatistics = new EnemyStatisticsManager();

            _DropCollector = new EnemyDropCollector(_Parse);
            // The collector reports loot by Guid, and the handler below turns that Guid back into
            // an enemy name.
            _DropCollector.OnLootTableCompleted += _DropCollector_OnLootTableCompleted;

            _ChatHistory = new ChatHistory();
            _EnemyKillCount = new Dictionary<String, Int32>();
        }

        private void _DropCollector_OnLootTableCompleted(Guid EnemyID, LootTable Table)
        {
            // RecordEntity issues each Guid from Guid.NewGuid, so at most one enemy matches. After
            // Clear empties _Enemies, a late table finds no match and is dropped.
            foreach (UniqueNamedObject Enemy in _Enemies)
            {
                if (Enemy.Guid.Equals(EnemyID))
                {
                    _EnemyStatistics.RegisterBattleResults(Enemy.Name, Table);
                }
            }
        }


        /// <summary>
        /// Flush members have no effect: both rates always read 0, assignments are ignored and
        /// FlushNow does nothing.
        /// </summary>
        public Int32 StatFlushRate
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public Int32 RawChatFlushRate
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public void FlushNow()
        {
        }

        public void Clear()
        {
            _Players.Clear();
            _Enemies.Clear();
            _Items.Clear();
            _EnemyKillCount.Clear();
            _ChatHistory.Clear();
            // The managers are replaced rather than cleared, so any reference held to an old
            // manager keeps its old data.
            _PhysicalAttackInfoManager = new PhysicalAttackInfoManager();
            _NamedAttackInfoManager = new NamedAttackInfoManager();
            _EnemyStatistics = new EnemyStatisticsManager();
        }

        /// <summary>
        /// Turns ClarifyEntityType's KeyNotFoundException into a false return. ClearType is then
        /// Enemy only as a filler value, so callers must check the result first.
        /// </summary>
        public Boolean TryClarifyEntityType(AmbiguousEntityType UnclearType, String EntityName, out EntityType ClearType)
        {
            try
            {
                ClearType = ClarifyEntityType(UnclearType, EntityName);
                return true;
            }
            catch
            {
                ClearType = EntityType.Enemy;
                return false;
            }
        }

        /// <summary>
        /// This function may throw an exception. Please use the Try- version instead.
        /// </summary>
        private EntityType ClarifyEntityType(AmbiguousEntityType UnclearType, String EntityName)
        {

            // Definite Player or Enemy hints are returned unchanged; only Either needs a name
            // lookup.
            if (UnclearType == AmbiguousEntityType.Player)
            {
                return EntityType.Player;
            }
            if (UnclearType == AmbiguousEntityType.Enemy)
            {
                return EntityType.Enemy;
            }
            // Must be Either
            if (LookupGuidForEnemy(EntityName) != Guid.Empty)
            {
                return EntityType.Enemy;
            }

            if (LookupGuidForPlayer(EntityName) != Guid.Empty)
            {
                return EntityType.Player;
            }
            throw new KeyNotFoundException();
        }

        /// <summary>
        /// The two names are assumed to be on opposite sides. If either name is already known, the
        /// other gets that entity's OppositeType. E.g. with A known as Player, "A hits B" makes B
        /// FirstInfo.OppositeType even if B is unknown.
        /// </summary>
        public void ResolveOpposingEntityTypes(String FirstEntity, String SecondEntity, out EntityInfo FirstInfo, out EntityInfo SecondInfo)
        {
            EntityType FirstClearType;
            bool FirstKnownType= TryClarifyEntityType(AmbiguousEntityType.Either, FirstEntity, out FirstClearType);
            if (FirstKnownType)
            {
                FirstInfo = new EntityInfo(_Parse, FirstEntity, FirstClearType);
                SecondInfo= new EntityInfo(_Parse, SecondEntity, FirstInfo.OppositeType);
                return;
            }

            // Reached only when the first name is in neither list.
            EntityType SecondClearType;
            bool SecondKnownType = TryClarifyEntityType(AmbiguousEntityType.Either, SecondEntity, out SecondClearType);
            if (SecondKnownType)
            {
                SecondInfo= new EntityInfo(_Parse, SecondEntity, SecondClearType);
                FirstInfo = new EntityInfo(_Parse, FirstEntity, SecondInfo.OppositeType);
                return;
            }

            // If both EntityTypes are unknown, we cannot determine the opposing type. Try player first and enemy second.
            FirstInfo = new EntityInfo(_Parse, FirstEntity, EntityType.Player);
            SecondInfo = new EntityInfo(_Parse, SecondEntity, EntityType.Enemy);
        }

        /// <summary>
        /// Exact, case-sensitive string equality; Guid.Empty is returned when no player has the
        /// name, and callers treat it as not found.
        /// </summary>
        private Guid LookupGuidForPlayer(String PlayerName)
        {
            foreach (UniqueNamedObject Player in _Players)
            {
                if (Player.Name == PlayerName)
                {
                    return Player.Guid;
                }
            }
            return Guid.Empty;
        }


        private Guid LookupGuidForEnemy(String EnemyName)
        {
            foreach (UniqueNamedObject Enemy in _Enemies)
            {
                if (Enemy.Name == EnemyName)
                {
                    return Enemy.Guid;
                }
            }
            return Guid.Empty;
        }

        private Guid LookupGuidForItem(String ItemName)
        {
            foreach (UniqueNamedObject Item in _Items)
            {
                if (Item.Name == ItemName)
                {
                    return Item.Guid;
                }
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Returns the existing Guid for a known name, or adds the name with a fresh Guid. For a
        /// ClearType other than Player or Enemy nothing is stored and Guid.Empty is returned.
        /// </summary>
        public Guid RecordEntity(EntityInfo Entity)
        {
            Guid EntityGuid = Guid.Empty;

            if (Entity.ClearType == EntityType.Player)
            {
                // The assignment inside the condition both tests for a hit and keeps the Guid to
                // return.
                if ((EntityGuid = LookupGuidForPlayer(Entity.EntityName)) != Guid.Empty)
                {
                    return EntityGuid;
                }
                _Players.Add(new UniqueNamedObject(Entity.EntityName, EntityGuid = Guid.NewGuid()));
            }
            else if (Entity.ClearType == EntityType.Enemy)
            {
                if ((EntityGuid = LookupGuidForEnemy(Entity.EntityName)) != Guid.Empty)
                {
                    return EntityGuid;
                }
                _Enemies.Add(new UniqueNamedObject(Entity.EntityName, EntityGuid = Guid.NewGuid()));
            }

            return EntityGuid;
        }

        #region Startup/Shutdown/Settings/Validation

        /// <summary>
        /// Each value type has its own dictionary, so a name written as Boolean is invisible to
        /// SettingReadInt and SettingReadString. Writes overwrite.
        /// </summary>
        public void SettingWriteSetting(String SettingName, Boolean Value)
        {
            _BoolSettings[SettingName]= Value;
        }

        public void SettingWriteSetting(String SettingName, String Value)
        {
            _StringSettings[SettingName] = Value;
        }

        public void SettingWriteSetting(String SettingName, Int32 Value)
        {
            _IntSettings[SettingName] = Value;
        }

        /// <summary>
        /// The return value tells whether the setting existed; Value falls back to Default when it
        /// did not, e.g. reading a missing name with Default true gives Value true and returns
        /// false.
        /// </summary>
        public Boolean SettingReadBool(String SettingName, out Boolean Value, Boolean Default)
        {
            Boolean Result;
            Boolean Existed= _BoolSettings.TryGetValue(SettingName, out Result);

            Value = Existed ? Result : Default;

            return Existed;
        }

        public Boolean SettingReadInt(String SettingName, out Int32 Value, Int32 Default)
        {
            Int32 Result;
            Boolean Existed = _IntSettings.TryGetValue(SettingName, out Result);

            Value = Existed ? Result : Default;

            return Existed;
        }

        public Boolean SettingReadString(String SettingName, out String Value, String Default)
        {
            String Result;
            Boolean Existed= _StringSettings.TryGetValue(SettingName, out Result);

            Value = Existed ? Result : Default;

            return Existed;
        }


        #endregion

        #region Player Data

        /// <summary>
        /// Players
        /// </summary>
        public UniqueNamedObject PlayerLookup(Int32 Index)
        {
            // Indexes follow the order players were first recorded; an index outside 0 to
            // PlayerGetCount()-1 makes List<T> throw ArgumentOutOfRangeException.
            return _Players[Index];
        }

        /// <summary>
        /// Returns -1 when no player has this exact name.
        /// </summary>
        public Int32 PlayerGetIndex(String PlayerName)
        {
            for (int i = 0; i < _Players.Count; ++i)
            {
                if (_Players[i].Name == PlayerName)
                {
                    return i;
                }
            }
            return -1;
        }


        public Int32 PlayerGetCount()
        {
            return _Players.Count;
        }

        #endregion // Player Data


        #region Physical Attack Database

        #region Write
        public void PhysAtkRegisterDamage(EntityInfo Player, EntityInfo Enemy, DamageType Type, DamageModifier Modifier, Int16 Amount)
        {
            // Both sides are recorded before the attack is stored, so their names and Guids exist
            // for later lookups and ClarifyEntityType.
            RecordEntity(Player);
            RecordEntity(Enemy);

            _PhysicalAttackInfoManager.RegisterAttack(Player, Enemy, Type, Modifier, Amount);
        }
        #endregion

        #region Read
        /// <summary>
        /// Reads pass straight to PhysicalAttackInfoManager, with Type and Modifier forwarded as
        /// given, null included.
        /// </summary>
        public Int32 PhysAtkCalculateDamageTotal(EntityInfo Player, DamageType? Type, DamageModifier? Modifier)
        {
            return _PhysicalAttackInfoManager.CalculateDamageTotal(Player, Type, Modifier);
        }

        public Int32 PhysAtkCalculateDamageTimesUsed(EntityInfo Player, DamageType? Type, DamageModifier? Modifier)
        {
            return _PhysicalAttackInfoManager.CalculateDamageTimesUsed(Player, Type, Modifier);
        }

        public object[] PhysAtkCalculateDamageLowAvgHigh(EntityInfo Player, DamageType? Type, DamageModifier? Modifier)
        {
            return  _PhysicalAttackInfoManager.CalculateDamageLowAvgHigh(Player, Type, Modifier);
        }
        #endregion // Read

        #endregion // Physical Attack Database

        #region Named Attack Database
        #region Write
        /// <summary>
        /// Goes straight to NamedAttackInfoManager without calling RecordEntity for either side.
        /// </summary>
        public void NamedAtkRegisterDamage(EntityInfo Player, EntityInfo Enemy, NamedDamageType DamageType, String AttackName, Int16 Amount)
        {
            _NamedAttackInfoManager.RegisterAttack(Player, Enemy, DamageType, AttackName, Amount);
        }
        #endregion

        #region Read
        public object[] NamedAtkCalculateLowAvgHigh(EntityInfo Player, NamedDamageType? DamageType, String AttackName)
        {
            return _NamedAttackInfoManager.CalculateDamageLowAvgHigh(Player, DamageType, AttackName);
        }
        
        public Int32 NamedAtkCalculateDamageTotal(EntityInfo Player, NamedDamageType? DamageType, String AttackName)
        {
            return _NamedAttackInfoManager.CalculateDamageTotal(Player, DamageType, AttackName);
        }
        #endregion

        #endregion // Named Attack Database

        #region Raw Chat Interface

        /// <summary>
        /// FullHeader is accepted but not passed to the chat history; only time, chat code, text,
        /// line number and thread are kept.
        /// </summary>
        public void RawChatAddLine(String FullHeader, DateTime Time, byte ChatCode, string Text, uint LineNumber, uint ConversationThread)
        {
            _ChatHistory.LineIncoming(Time, ChatCode, Text, LineNumber, ConversationThread);
        }


        /// <summary>
        /// Index is the row position RawChatLogPanel asks for in virtual mode.
        /// </summary>
        public ChatHistoryLine RawChatGetLine(int Index)
        {
            return _ChatHistory[Index];
        }


        public int RawChatCountLines()
        {
            return _ChatHistory.GetLineCount();
        }

        public void RawChatScanLines(ParseInstance.ReparseLineDelegate Callback)
        {
        }

        #endregion

        #region Enemy Battle History Interface

        /// <summary>
        /// Called. by the parsing code to let us know that one or many enemies have died.
        /// </summary>
        public Guid BtlRegisterEnemyDeath(EntityInfo Enemy, UInt32 ConversationThread)
        {
            // Records the enemy first so a previously unseen name gets a Guid before its death is
            // counted.
            Guid EntityGuid = RecordEntity(Enemy);

            Int32 prevCount;
            // On a miss TryGetValue leaves prevCount at 0. The first death adds 0 then stores 1,
            // and a second death stores 2.
            Boolean Existed = _EnemyKillCount.TryGetValue(Enemy.EntityName, out prevCount);
            if (!Existed)
            {
                _EnemyKillCount.Add(Enemy.EntityName, prevCount = 0);
            }
            _EnemyKillCount[Enemy.EntityName] = prevCount + 1;

            // Only register this death if we recorded the entity. We do not keep named results for entities the program is unaware of
            if (EntityGuid != Guid.Empty)
            {
                _DropCollector.RegisterEnemyDeath(Enemy, EntityGuid, ConversationThread);
            }

            return EntityGuid;
        }


        /// <summary>
        /// Sum of every name's kill count, e.g. 3 kills of one enemy and 2 of another give 5.
        /// </summary>
        public Int32 BtlCountBattles()
        {
            Int32 battleCount = 0;
            foreach (KeyValuePair<string, int> pair in _EnemyKillCount)
            {
                battleCount += pair.Value;
            }
            return battleCount;
        }

        /// <summary>
        /// Maps the Guid back to a name and reads that name's count. An unknown Guid or a name with
        /// no recorded death gives 0.
        /// </summary>
        public Int32 BtlCountBattles(Guid EnemyID)
        {
            foreach (UniqueNamedObject Enemy in _Enemies)
            {
                if (Enemy.Guid.Equals(EnemyID))
                {
                    Int32 killCount;
                    _EnemyKillCount.TryGetValue(Enemy.Name, out killCount);
                    return killCount;
                }
            }
            return 0;
        }

        #endregion
        #region Item Database Interface

        public Int32 ItemGetCount()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public BraroVik_SaveDataSet.ItemsRow ItemLookup(Int32 Index)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region Loot Database Interface

        public Int32 LootCountTotalDrops(Guid ItemID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public Int32 LootCountTotalDrops(Guid ItemID, Guid EnemyID)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        public Int32 LootCountDropEvents(Guid ItemID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public Int32 LootCountDropEvents(Guid ItemID, Guid EnemyID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void LootRegisterItemDrop(EntityInfo Enemy, String ItemName, uint ConversationThread)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion // Loot Interface
    }
}
