/*
 * Keeps a parser's combat, loot, chat and settings data in one typed DataSet held in memory and,
 * when a save path is set, mirrors it to a database file through one table adapter per table. The
 * constructor builds the lazy flush counter and the enemy-drop collector, and for file logging it
 * creates, upgrades or reopens the file and loads every table. Register methods add or update
 * rows, bump the shared LazyUpdater counter and push the row's cumulative values into the
 * statistics cache; once the counter reaches its threshold, Flush writes every table back. Query
 * methods build DataTable filter expressions and aggregate with Compute or Select, turning "no
 * matching rows" into 0. Entity resolution decides player versus enemy from which index table
 * already holds a name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;

namespace BraroVik.Serialization {
    /// <summary>
    /// Owns _Database and, when logging to file, every adapter connection; Dispose must run so
    /// pending rows are written and the connections are closed.
    /// </summary>
    public class DataStore : IDisposable {
        /// <summary>
        /// Set once in the constructor from whether SaveFilePath is non-null. Every adapter call is
        /// guarded by it, because the adapters are only created in InitializeDatabaseFile and stay
        /// null otherwise.
        /// </summary>
        private bool _LogToFile;
        /// <summary>
        /// Counts row changes and calls Flush when the count reaches its threshold; created with a
        /// threshold of 100 and adjustable through StatFlushRate.
        /// </summary>
        private LazyUpdater _LazyUpdater;
        /// <summary>
        /// Receives enemy deaths and drops; its OnLootTableCompleted event is handled by
        /// _DropCollector_OnLootTableCompleted, which turns each finished table into LootData rows
        /// for one battle.
        /// </summary>
        private EnemyDropCollector _DropCollector;
        /// <summary>
        /// Set by PhysAtkRegisterDamage on critical or noncritical hits; for MeleeReceived the
        /// enemy is stored as the hitter and the player as the target, for every other damage type
        /// the roles are reversed.
        /// </summary>
        private EntityInfo _LastSuccessfulMeleeHit;
        private EntityInfo _LastSuccessfulMeleeTarget;
        /// <summary>
        /// Set only by Cure-type registrations in NamedAtkRegisterDamage: one of the seven listed
        /// area-cure names stores the player and the name, any other cure name resets both to null,
        /// and other damage types leave them unchanged.
        /// </summary>
        private EntityInfo _LastSuccessfulPlayerCure;
        private string _LastSuccessfulCure;

        /// <summary>
        /// Returns the entity that landed the most recent successful melee hit.
        /// </summary>
        public EntityInfo DvsLastSuccessfulMeleeHit {
            get { return _LastSuccessfulMeleeHit; }
        }
        /// <summary>
        /// Returns the entity that received the most recent successful melee hit.
        /// </summary>
        public EntityInfo DvsLastSuccessfulMeleeTarget {
            get { return _LastSuccessfulMeleeTarget; }
        }
        /// <summary>
        /// Returns the player that last used an area cure.
        /// </summary>
        public EntityInfo DvsLastSuccessfulPlayerCure {
            get { return _LastSuccessfulPlayerCure; }
        }

        /// <summary>
        /// Returns the name of the most recent area cure.
        /// </summary>
        public string DvsLastSuccessfulCure {
            get { return _LastSuccessfulCure; }
        }

        /// <summary>
        /// The in-memory copy that every query reads; it exists and collects data even when nothing
        /// is logged to file.
        /// </summary>
        private BraroVik_SaveDataSet _Database;
        private ParseInstance _Parse;
        /// <summary>
        /// Chat lines allowed between chat-log writes; 0 turns off automatic chat flushing. The
        /// constructor sets it to 50.
        /// </summary>
        private int _RawChatFlushRate;
        /// <summary>
        /// Receives the cumulative per-player values pushed by PhysAtkUpdateStatCache and
        /// NamedAtkUpdateStatCache.
        /// </summary>
        private Statistics.CacheManager _StatCache;

        /// <summary>
        /// One adapter per saved table, each opened on the save file path in
        /// InitializeDatabaseFile; all of them remain null when _LogToFile is false.
        /// </summary>
        private BraroVik_SaveDataSetTableAdapters.ParseSettingsTableAdapter settingsAdapter;
        private BraroVik_SaveDataSetTableAdapters.AttackNamesTableAdapter attackNamesAdapter;
        private BraroVik_SaveDataSetTableAdapters.PhysicalAttackDataTableAdapter physicalAttackDataAdapter;
        private BraroVik_SaveDataSetTableAdapters.BattlesTableAdapter battlesAdapter;
        private BraroVik_SaveDataSetTableAdapters.ChatLogTableAdapter chatLogAdapter;
        private BraroVik_SaveDataSetTableAdapters.EnemiesTableAdapter enemiesAdapter;
        private BraroVik_SaveDataSetTableAdapters.ItemsTableAdapter itemsAdapter;
        private BraroVik_SaveDataSetTableAdapters.LootDataTableAdapter lootDataAdapter;
        private BraroVik_SaveDataSetTableAdapters.NamedAttackDataTableAdapter namedAttackDataAdapter;
        private BraroVik_SaveDataSetTableAdapters.PlayersTableAdapter playersAdapter;
        private BraroVik_SaveDataSetTableAdapters.LootDugTableAdapter lootDugAdapter;
        private BraroVik_SaveDataSetTableAdapters.LootMinedTableAdapter lootMinedAdapter;

        /// <summary>
        /// Construction order matters: the LazyUpdater and DataSet must exist before
        /// InitializeDatabaseFile, because that method writes settings into
        /// _Database.ParseSettings.
        /// </summary>
        public DataStore(Statistics.CacheManager StatCache, ParseInstance Parse) {
            this._StatCache = StatCache;
            this._RawChatFlushRate = 50;
            this._LazyUpdater = new LazyUpdater(this, 100);
            this._Database = new BraroVik_SaveDataSet();
            this._Parse = Parse;
            this._DropCollector = new EnemyDropCollector(this._Parse);
            // The handler is attached before any enemy death or drop can be registered, so no
            // completed loot table is missed.
            _DropCollector.OnLootTableCompleted += new EnemyDropCollector.LootTableCompletedHandler(_DropCollector_OnLootTableCompleted);

            // The salvage dictionary only exists when the Salvage parse flag is set; the salvage
            // methods treat a null dictionary as "tracking off" and return early. It lives only in
            // memory, and Flush never writes it.
            if ((Parse.Settings.ParseFlags & BraroVik.Settings.ParseType.Salvage) != 0)
                _SalvageCells = new Dictionary<Guid, PlayerSalvageInfo>();

            // A null SaveFilePath means a memory-only session: no file is created and every
            // adapter call is skipped.
            this._LogToFile = Parse.Settings.SaveFilePath != null;

            if (this._LogToFile) {
                InitializeDatabaseFile();
            }
            
        }

        /// <summary>
        /// Wrapper function that performs the routine that initializes the file and loads all data.
        /// This is the function that enables seamless upgrading of old log files.
        /// </summary>
        private void InitializeDatabaseFile() {
            // In Upgrade mode the old chat rows are read from FileToUpgradePath first, because the
            // next step overwrites SaveFilePath with the empty template file.
            if (_Parse.Settings.FileMode == FileMode.Upgrade) {
                //Load old information from file
                chatLogAdapter = new BraroVik_SaveDataSetTableAdapters.ChatLogTableAdapter(_Parse.Settings.FileToUpgradePath);
                chatLogAdapter.Fill(_Database.ChatLog);
                //Create a new file with the new file structure
                using (FileStream Creator = File.Create(_Parse.Settings.SaveFilePath, Properties.Resources.BraroVik_Save.Length, FileOptions.None)) {
                    Creator.Write(Properties.Resources.BraroVik_Save, 0, Properties.Resources.BraroVik_Save.Length);
                }
            }
            // Create writes the same template; Append writes nothing and reopens the existing file
            // as it is.
            if (_Parse.Settings.FileMode == FileMode.Create) {
                using (FileStream Creator = File.Create(_Parse.Settings.SaveFilePath, Properties.Resources.BraroVik_Save.Length, FileOptions.None)) {
                    Creator.Write(Properties.Resources.BraroVik_Save, 0, Properties.Resources.BraroVik_Save.Length);
                }
            }
            // The adapters are built only after the file exists, each bound to the save path, so
            // in Upgrade mode the chat adapter created above is replaced by one on the new file.
            settingsAdapter = new BraroVik_SaveDataSetTableAdapters.ParseSettingsTableAdapter(_Parse.Settings.SaveFilePath);
            attackNamesAdapter = new BraroVik_SaveDataSetTableAdapters.AttackNamesTableAdapter(_Parse.Settings.SaveFilePath);
            physicalAttackDataAdapter = new BraroVik_SaveDataSetTableAdapters.PhysicalAttackDataTableAdapter(_Parse.Settings.SaveFilePath);
            battlesAdapter = new BraroVik_SaveDataSetTableAdapters.BattlesTableAdapter(_Parse.Settings.SaveFilePath);
            chatLogAdapter = new BraroVik_SaveDataSetTableAdapters.ChatLogTableAdapter(_Parse.Settings.SaveFilePath);
            enemiesAdapter = new BraroVik_SaveDataSetTableAdapters.EnemiesTableAdapter(_Parse.Settings.SaveFilePath);
            itemsAdapter = new BraroVik_SaveDataSetTableAdapters.ItemsTableAdapter(_Parse.Settings.SaveFilePath);
            lootDataAdapter = new BraroVik_SaveDataSetTableAdapters.LootDataTableAdapter(_Parse.Settings.SaveFilePath);
            namedAttackDataAdapter = new BraroVik_SaveDataSetTableAdapters.NamedAttackDataTableAdapter(_Parse.Settings.SaveFilePath);
            playersAdapter = new BraroVik_SaveDataSetTableAdapters.PlayersTableAdapter(_Parse.Settings.SaveFilePath);
            lootDugAdapter = new BraroVik_SaveDataSetTableAdapters.LootDugTableAdapter(_Parse.Settings.SaveFilePath);
            lootMinedAdapter = new BraroVik_SaveDataSetTableAdapters.LootMinedTableAdapter(_Parse.Settings.SaveFilePath);
            // Loads every table from the file into memory; the index tables are filled before the
            // data tables that point at them.
            settingsAdapter.Fill(_Database.ParseSettings);
            enemiesAdapter.Fill(_Database.Enemies);
            itemsAdapter.Fill(_Database.Items);
            playersAdapter.Fill(_Database.Players);
            attackNamesAdapter.Fill(_Database.AttackNames);
            //We don't fill the table here if we're upgrading because it has already been filled.
            if (_Parse.Settings.FileMode != FileMode.Upgrade) {
                chatLogAdapter.Fill(_Database.ChatLog);
            }
            lootDugAdapter.Fill(_Database.LootDug);
            lootMinedAdapter.Fill(_Database.LootMined);
            physicalAttackDataAdapter.Fill(_Database.PhysicalAttackData);
            battlesAdapter.Fill(_Database.Battles);
            namedAttackDataAdapter.Fill(_Database.NamedAttackData);
            lootDataAdapter.Fill(_Database.LootData);

            // Create and Upgrade produce fresh files, so the current live settings are stored.
            // Each SettingWriteSetting call goes straight to disk through settingsAdapter.
            if (_Parse.Settings.FileMode == FileMode.Create || _Parse.Settings.FileMode == FileMode.Upgrade) {
                SettingWriteSetting("ParseFlags", (int)_Parse.Settings.ParseFlags);
                SettingWriteSetting("IncludeOutsideKills", _Parse.Settings.IncludeOutsideKills);
                SettingWriteSetting("IncludeHitsForZero", _Parse.Settings.IncludeHitsForZero);
            }

            // Append trusts the file: the stored values replace the live settings. A value that is
            // missing, or stored in another type column, is replaced by the default and written
            // back, so the next append finds it.
            if (_Parse.Settings.FileMode == FileMode.Append) {
                //Restore settings from the file
                int Parsetype;
                Boolean Outsidekills, Zerohits;
                // Example: a file with no ParseFlags row makes SettingReadInt return false with
                // ParseType.All, which becomes the live value and is then stored.
                Boolean HadValue = SettingReadInt("ParseFlags", out Parsetype, (int)Settings.ParseType.All);
                _Parse.Settings.ParseFlags = (Settings.ParseType)Parsetype;
                if (!HadValue)
                    SettingWriteSetting("ParseFlags", (int)_Parse.Settings.ParseFlags);
                HadValue = SettingReadBool("IncludeOutsideKills", out Outsidekills, false);
                _Parse.Settings.IncludeOutsideKills = Outsidekills;
                if (!HadValue)
                    SettingWriteSetting("IncludeOutsideKills", _Parse.Settings.IncludeOutsideKills);
                HadValue = SettingReadBool("IncludeHitsForZero", out Zerohits, false);
                _Parse.Settings.IncludeHitsForZero = Zerohits;
                if (!HadValue)
                    SettingWriteSetting("IncludeHitsForZero", _Parse.Settings.IncludeHitsForZero);
            }
        }

        /// <summary>
        /// Gets or sets whether, and how frequently, to update statistics caches on disk.
        /// </summary>
        public int StatFlushRate {
            // Reads and writes go straight to the LazyUpdater. A value at or below the pending
            // count flushes at once, and 0 turns off flushing driven by the threshold.
            get { return _LazyUpdater.StatsPerFlush; }
            set { _LazyUpdater.StatsPerFlush = value; }
        }

        /// <summary>
        /// Gets or sets whether, and how frequently, to update the raw chat log on disk.
        /// </summary>
        public int RawChatFlushRate {
            get { return _RawChatFlushRate; }
            // Setting 0 turns chat flushing off without writing anything. Lowering the rate below
            // the lines already pending writes them at once; for example, 12 pending lines and a
            // new rate of 10 flush now and reset the count.
            set {
                _RawChatFlushRate = value;
                if (_RawChatFlushRate == 0)
                    return;
                if (_RawChatLinesSinceFlush >= _RawChatFlushRate)
                    RawChatFlush();
            }
        }

        /// <summary>
        /// Performs both a statistics cache flush, and a raw chat log flush. Generally,
        /// an OS error or physical cord disconnect will associate data loss with power off.
        /// Since an update rate of 1 is generally recommended, there is only one reason to
        /// frequently call Flush() - to support Windows Battery Save mode.
        /// </summary>
        public void Flush() {
            // Flush does nothing in a memory-only session.
            if (_LogToFile) {
                // Pending chat lines are written even when no counted statistics change is
                // pending.
                RawChatFlush();

                // Returns early when no counted change is pending. Flush itself does not reset
                // StatsUpdated; the LazyUpdater setters reset it after they call Flush.
                if (_LazyUpdater.StatsUpdated == 0)
                    return;

                // Runs before the adapter writes, so any loot rows it causes to be added during
                // this call are written in the same pass.
                _DropCollector.Flush();

                // Each index table is written before the tables whose rows point at it: Items and
                // Enemies before Battles, Battles before LootData, and Players and AttackNames
                // before the attack data tables.
                this.itemsAdapter.Update(_Database.Items);
                this.chatLogAdapter.Update(_Database.ChatLog);
                this.enemiesAdapter.Update(_Database.Enemies);
                this.playersAdapter.Update(_Database.Players);
                this.attackNamesAdapter.Update(_Database.AttackNames);
                this.lootDugAdapter.Update(_Database.LootDug);
                this.lootMinedAdapter.Update(_Database.LootMined);
                this.namedAttackDataAdapter.Update(_Database.NamedAttackData);
                this.physicalAttackDataAdapter.Update(_Database.PhysicalAttackData);
                this.battlesAdapter.Update(_Database.Battles);
                this.lootDataAdapter.Update(_Database.LootData);
            }
        }

        /// <summary>
        /// In file mode everything pending is written before the connections close. The DataSet is
        /// disposed in both modes.
        /// </summary>
        public void Dispose() {
            if (_LogToFile) {
                Flush();
                attackNamesAdapter.Connection.Close();
                physicalAttackDataAdapter.Connection.Close();
                battlesAdapter.Connection.Close();
                chatLogAdapter.Connection.Close();
                lootDugAdapter.Connection.Close();
                enemiesAdapter.Connection.Close();
                itemsAdapter.Connection.Close();
                lootDataAdapter.Connection.Close();
                namedAttackDataAdapter.Connection.Close();
                playersAdapter.Connection.Close();
                lootMinedAdapter.Connection.Close();
            }
            _Database.Dispose();
        }

        #region Lazy updating
        /// <summary>
        /// Shared change counter. The register methods add one or two per change, and crossing the
        /// threshold triggers a full DataStore.Flush.
        /// </summary>
        public class LazyUpdater {
            private int _StatsPerFlush;
            private DataStore _DataStore;
            private int _StatsUpdated;

            public LazyUpdater(DataStore Store, int StatsPerFlush) {
                _StatsPerFlush = StatsPerFlush;
                _DataStore = Store;
                _StatsUpdated = 0;
            }

            public int StatsPerFlush {
                get { return _StatsPerFlush; }
                set {
                    _StatsPerFlush = value;
                    // A new threshold at or below the pending count flushes now. Setting 0 always
                    // flushes, because any count is at least 0, which lets RawChatScanLines drain
                    // pending changes before it pauses flushing.
                    if (_StatsUpdated >= _StatsPerFlush) {
                        _DataStore.Flush();
                        _StatsUpdated = 0;
                    }
                }
            }

            public int StatsUpdated {
                get { return _StatsUpdated; }
                // In this file callers only increment it. With a threshold of 0 changes just
                // accumulate; otherwise reaching the threshold calls DataStore.Flush and resets
                // the count to 0. For example, with a threshold of 100 the 100th counted change
                // flushes.
                set {
                    _StatsUpdated = value;
                    if (_StatsPerFlush == 0)
                        return;
                    if (_StatsUpdated >= _StatsPerFlush) {
                        _DataStore.Flush();
                        _StatsUpdated = 0;
                    }
                }
            }
        }
        #endregion

        #region Convenience add enumerated table types to outside namespace
        /// <summary>
        /// Read from Settings.FileMode by InitializeDatabaseFile and RawChatScanLines. Create
        /// writes a fresh template file, Append reopens the file and restores its stored settings,
        /// and Upgrade carries the old file's chat log into a new file so it can be reparsed.
        /// </summary>
        public enum FileMode {
            Create,
            Append,
            Upgrade
        }

        /// <summary>
        /// Bit flags consumed by Clear and combinable with |. Everything (0xFFF) sets all twelve
        /// bits, from PhysicalAttackData through Salvage.
        /// </summary>
        [Flags]
        public enum DataType {
            None                    = 0x0000, ///<Don't clear anything.
            PhysicalAttackData      = 0x0001, ///<Cure/damage statistics for player melee, ranged, counter.
            Battles                 = 0x0002, ///<The index keeping track of all combat encounters for each enemy entry.
            RawChatLog              = 0x0004, ///<The plaintext chatlog of all checkparams and chats taken in by the program.
            Enemies                 = 0x0008, ///<Index containing all unique enemies.
            Items                   = 0x0010, ///<Index containing all unique items.
            LootData                = 0x0020, ///<Index containing all information about drops for all unique item/enemy combos.
            NamedAttackData         = 0x0040, ///<All cure/damage statistics for named abilities and conventional black/white magic.
            Players                 = 0x0080, ///<Index containing all unique players.
            AttackNames             = 0x0100, ///<Index containing all unique named attacks; has a reference flag so they may easily be differentiated.
            LootDug                 = 0x0200,
            LootMined               = 0x0400,
            Salvage                 = 0x0800,
            Everything              = 0xFFF
        }

        private enum StatisticType {
            Low,
            High,
            Average,
            Total
        }

        public delegate void EntityChangedCallback(string EntityName);
        public delegate void EntityCountChangedCallback(int NewCount);
        public delegate void ItemChangedCallback();
        public delegate void ItemCountChangedCallback();
        public delegate void ItemDugChangedCallback();
        public delegate void ItemDugCountChangedCallback();
        public delegate void ItemMinedChangedCallback();
        public delegate void ItemMinedCountChangedCallback();
        public delegate void RawChatLineCountChangedCallback(int NewCount);
        public delegate void SalvageEntityChangedCallback(string EntityName);
        #endregion

        #region Get row access
        /// <summary>
        /// These expose the typed tables of _Database itself rather than copies, so rows added by
        /// the register methods appear on the next enumeration.
        /// </summary>
        public IEnumerable Players {
            get {
                return _Database.Players;
            }
        }
        public IEnumerable Items {
            get {
                return _Database.Items;
            }
        }

        public IEnumerable Enemies {
            get {
                return _Database.Enemies;
            }
        }

        public IEnumerable LootDug {
            get {
                return _Database.LootDug;
            }
        }
        public IEnumerable LootMined {
            get {
                return _Database.LootMined;
            }
        }
        #endregion

        /// <summary>
        /// Clears the MSDB cache, disk file, and in-memory table.
        /// Data is specified with the DataType enumerated type. You can combine with Flags to clear
        /// more than one thing at once.
        /// EX: DataStore.Clear(DataStore.DataType.LootData) -- Clears all drop statistics.
        /// </summary>
        public void Clear(DataType Flags) {
            // Clearing an index table pulls in the data that refers to it. The checks run top to
            // bottom, so chains resolve in one pass: Enemies (0x8) adds Battles (0x2), which then
            // adds LootData (0x20), giving 0x2A.
            if ((Flags & DataType.Enemies) != 0)
                Flags |= DataType.Battles;
            if ((Flags & DataType.Battles) != 0)
                Flags |= DataType.LootData;
            if ((Flags & DataType.Items) != 0)
                Flags |= DataType.LootData;
            if ((Flags & DataType.AttackNames) != 0)
                Flags |= DataType.NamedAttackData;
            if ((Flags & DataType.Players) != 0)
                Flags |= DataType.PhysicalAttackData | DataType.NamedAttackData;

            // Tables holding references are cleared before the tables they refer to, so no
            // remaining row points at a parent row that has already been cleared.
            if ((Flags & DataType.LootData) == DataType.LootData) {
                _Database.LootData.Clear();
                if (_LogToFile) {
                    // When logging, the table is also emptied in the file through ClearTable, so
                    // the clear survives the next Flush and the next load.
                    lootDataAdapter.ClearTable();
                }
            }
            if ((Flags & DataType.NamedAttackData) == DataType.NamedAttackData) {
                _Database.NamedAttackData.Clear();
                if (_LogToFile) {
                    namedAttackDataAdapter.ClearTable();
                }
            }
            if ((Flags & DataType.PhysicalAttackData) == DataType.PhysicalAttackData) {
                _Database.PhysicalAttackData.Clear();
                if (_LogToFile) {
                    physicalAttackDataAdapter.ClearTable();
                }
            }
            if ((Flags & DataType.Battles) == DataType.Battles) {
                _Database.Battles.Clear();
                if (_LogToFile) {
                    battlesAdapter.ClearTable();
                }
            }
            if ((Flags & DataType.Enemies) == DataType.Enemies) {
                _Database.Enemies.Clear();
                if (_LogToFile) {
                    enemiesAdapter.ClearTable();
                }
            }
            if ((Flags & DataType.AttackNames) == DataType.AttackNames) {
                _Database.AttackNames.Clear();
                if (_LogToFile) {
                    attackNamesAdapter.ClearTable();
                }
            }
            if ((Flags & DataType.Items) == DataType.Items) {
                _Database.Items.Clear();
                if (_LogToFile) {
                    itemsAdapter.ClearTable();
                }
            }
            if ((Flags & DataType.Players) == DataType.Players) {
                _Database.Players.Clear();
                if (_LogToFile) {
                    playersAdapter.ClearTable();
                }
            }
            // The chat log is not linked to any other flag and is only cleared when RawChatLog is
            // passed explicitly.
            if ((Flags & DataType.RawChatLog) == DataType.RawChatLog) {
                _Database.ChatLog.Clear();
                if (_LogToFile) {
                    chatLogAdapter.ClearTable();
                }
            }
            if ((Flags & DataType.LootDug) == DataType.LootDug) {
                _Database.LootDug.Clear();
                if (_LogToFile) {
                    lootDugAdapter.ClearTable();
                }
            }
            if ((Flags & DataType.LootMined) == DataType.LootMined) {
                _Database.LootMined.Clear();
                if (_LogToFile) {
                    lootMinedAdapter.ClearTable();
                }
            }
            // Salvage data lives only in the dictionary, so clearing it touches no file; nothing
            // happens when salvage tracking is off.
            if ((Flags & DataType.Salvage) == DataType.Salvage && _SalvageCells != null) {
                _SalvageCells.Clear();
            }
        }

        /// <summary>
        /// Attempts to establish the true type of the entity given its initially ambiguious type.
        /// If the entity is not on record, it will guess from the options provided in AmbiguousEntityType.
        /// </summary>
        public bool TryClarifyEntityType(AmbiguousEntityType UnclearType, string EntityName, out EntityType ClearType) {
            // Turns ClarifyEntityType's KeyNotFoundException into a false return. ClearType is
            // then a placeholder Enemy that callers must ignore.
            try {
                ClearType = ClarifyEntityType(UnclearType, EntityName);
                return true;
            }
            catch {
                ClearType = EntityType.Enemy;
                return false;
            }
        }

        /// <summary>
        /// Treats the two names as opposite sides. Once either name's type is known, the other gets
        /// the opposite type.
        /// </summary>
        public void ResolveOpposingEntityTypes(string FirstEntity, string SecondEntity, out EntityInfo FirstInfo, out EntityInfo SecondInfo) {
            EntityType ResultType;
            //1. Check if either entity has an index -- If either one does, it's probably right, so trust it.
            if (TryClarifyEntityType(AmbiguousEntityType.Either, FirstEntity, out ResultType)) {
                FirstInfo = new EntityInfo(_Parse, FirstEntity, ResultType);
                SecondInfo = new EntityInfo(_Parse, SecondEntity, FirstInfo.OppositeType);
                return;
            }
            if (TryClarifyEntityType(AmbiguousEntityType.Either, SecondEntity, out ResultType)) {
                SecondInfo = new EntityInfo(_Parse, SecondEntity, ResultType);
                FirstInfo = new EntityInfo(_Parse, FirstEntity, SecondInfo.OppositeType);
                return;
            }

            //2. Default behavior: Assume there is only ever one whitelisted player and p1 was whitelisted.
            FirstInfo = new EntityInfo(_Parse, FirstEntity, EntityType.Player);
            SecondInfo = new EntityInfo(_Parse, SecondEntity, EntityType.Enemy);
        }

        /// <summary>
        /// Defaults to Enemy. A name found in both tables resolves as Player, because the player
        /// check runs last.
        /// </summary>
        public void ResolveOpposingEntityTypes(string FirstEntity, out EntityInfo FirstInfo) {
            EntityType ResultType = EntityType.Enemy;
            if (_Database.Enemies.EnemyExists(FirstEntity))
                ResultType = EntityType.Enemy;
            if (_Database.Players.PlayerExists(FirstEntity))
                ResultType = EntityType.Player;
            FirstInfo = new EntityInfo(_Parse, FirstEntity, ResultType);
        }

        /// <summary>
        /// The first entity defaults to Player and the second to Enemy; for each, a Players row
        /// overrides an Enemies row because it is checked last.
        /// </summary>
        public void ResolveIntimidateEntityTypes(string FirstEntity, string SecondEntity, out EntityInfo FirstInfo, out EntityInfo SecondInfo) {
            EntityType EnumVal = EntityType.Player;
            if (_Database.Enemies.EnemyExists(FirstEntity))
                EnumVal = EntityType.Enemy;
            if (_Database.Players.PlayerExists(FirstEntity))
                EnumVal = EntityType.Player;
            FirstInfo = new EntityInfo(_Parse, FirstEntity, EnumVal);
            EnumVal = EntityType.Enemy;
            if (_Database.Enemies.EnemyExists(SecondEntity))
                EnumVal = EntityType.Enemy;
            if (_Database.Players.PlayerExists(SecondEntity))
                EnumVal = EntityType.Player;
            SecondInfo = new EntityInfo(_Parse, SecondEntity, EnumVal);
        }

        /// <summary>
        /// Unlike the intimidate variant, both entities default to Player when unknown, so only a
        /// stored Enemies row without a matching Players row yields Enemy.
        /// </summary>
        public void ResolveEntityTypes(string FirstEntity, string SecondEntity, out EntityInfo FirstInfo, out EntityInfo SecondInfo) {
            EntityType EnumVal = EntityType.Player;
            if (_Database.Enemies.EnemyExists(FirstEntity))
                EnumVal = EntityType.Enemy;
            if (_Database.Players.PlayerExists(FirstEntity))
                EnumVal = EntityType.Player;
            FirstInfo = new EntityInfo(_Parse, FirstEntity, EnumVal);
            EnumVal = EntityType.Player;
            if (_Database.Enemies.EnemyExists(SecondEntity))
                EnumVal = EntityType.Enemy;
            if (_Database.Players.PlayerExists(SecondEntity))
                EnumVal = EntityType.Player;
            SecondInfo = new EntityInfo(_Parse, SecondEntity, EnumVal);
        }

        /// <summary>
        /// Same lookup for one name: Player unless only the Enemies table holds it.
        /// </summary>
        public void ResolveEntityTypes(string FirstEntity, out EntityInfo FirstInfo) {
            EntityType EnumVal = EntityType.Player;
            if (_Database.Enemies.EnemyExists(FirstEntity))
                EnumVal = EntityType.Enemy;
            if (_Database.Players.PlayerExists(FirstEntity))
                EnumVal = EntityType.Player;
            FirstInfo = new EntityInfo(_Parse, FirstEntity, EnumVal);
        }

        /// <summary>
        /// If the player is known to the parser, this just indicates what it is currently filed as.
        /// If the player has not been defeated yet, the guess must be made based on the information
        /// passed in through "UnclearType".
        /// </summary>
        /// <param name="UnclearType">If the enemy is known to the parser, this argument is ignored.</param>
        /// <param name="EntityName">Name of the entity in question.</param>
        /// <returns>The true type of this entity.</returns>
        private EntityType ClarifyEntityType(AmbiguousEntityType UnclearType, string EntityName) {

            // An explicit Player or Enemy hint is returned without any lookup; only Either
            // consults the tables.
            if (UnclearType == AmbiguousEntityType.Player)
                return EntityType.Player;
            else if (UnclearType == AmbiguousEntityType.Enemy)
                return EntityType.Enemy;

            // For Either, Enemies is checked before Players, so a name in both tables clarifies as
            // Enemy, the opposite of the precedence used by the Resolve methods.
            if (_Database.Enemies.EnemyExists(EntityName))
                return EntityType.Enemy;
            else if (_Database.Players.PlayerExists(EntityName))
                return EntityType.Player;
            else
                throw new KeyNotFoundException();
        }

        /// <summary>
        /// Returns the stored ID for a resolved player or enemy, adding the index row on first
        /// sight. Repeat calls for the same name return the same ID without counting another
        /// change.
        /// </summary>
        public Guid RecordEntity(EntityInfo Entity) {
            if (Entity.ClearType == EntityType.Enemy && Entity.Resolved) {
                BraroVik_SaveDataSet.EnemiesRow NewEnemy = _Database.Enemies.FindByEnemyName(Entity.EntityName);
                if (NewEnemy == null) {
                    // A new Guid becomes the enemy's permanent key. The third column starts at 0
                    // and is the one BtlRegisterEnemyDeath increments.
                    NewEnemy = _Database.Enemies.AddEnemiesRow(Guid.NewGuid(), Entity.EntityName, 0);
                    _LazyUpdater.StatsUpdated++;
                }
                return NewEnemy.EnemyID;
            } else if (Entity.ClearType == EntityType.Player && Entity.Resolved) {
                BraroVik_SaveDataSet.PlayersRow NewPlayer = _Database.Players.FindByPlayerName(Entity.EntityName);
                if (NewPlayer == null) {
                    NewPlayer = _Database.Players.AddPlayersRow(Guid.NewGuid(), Entity.EntityName);
                    _LazyUpdater.StatsUpdated++;
                    // Only new players raise the count event, passing the new Players row count;
                    // new enemies raise nothing.
                    if (_Parse.Events.OnEntityCountChanged != null)
                        _Parse.Events.OnEntityCountChanged(_Database.Players.Rows.Count);
                }
                return NewPlayer.PlayerID;
            } else {
                // Unresolved entities, and any type other than Player or Enemy, get Guid.Empty,
                // and no row is written.
                return Guid.Empty; 
            }
        }

        /// <summary>
        /// Upserts a bool setting; an existing row is reused by name and its type columns are
        /// rewritten.
        /// </summary>
        private void SettingWriteSetting(string SettingName, bool Value) {
            BraroVik_SaveDataSet.ParseSettingsRow Setting = _Database.ParseSettings.FindBySettingName(SettingName);
            if (Setting == null)
                Setting = _Database.ParseSettings.AddParseSettingsRow(SettingName, null, 0, Value);
            Setting.BoolValue = Value;
            Setting["IntValue"] = DBNull.Value;
            Setting["StringValue"] = DBNull.Value;
            // The settings table is written at once instead of waiting for Flush, so settings
            // persist even if the flush counter never fills.
            if (_LogToFile)
                settingsAdapter.Update(_Database.ParseSettings);
        }

        /// <summary>
        /// String variant with the same one-typed-column rule; StringValue is kept and the int and
        /// bool columns are nulled.
        /// </summary>
        private void SettingWriteSetting(string SettingName, string Value) {
            BraroVik_SaveDataSet.ParseSettingsRow Setting = _Database.ParseSettings.FindBySettingName(SettingName);
            if (Setting == null)
                Setting = _Database.ParseSettings.AddParseSettingsRow(SettingName, Value, 0, false);
            Setting.StringValue = Value;
            Setting["IntValue"] = DBNull.Value;
            Setting["BoolValue"] = DBNull.Value;
            if (_LogToFile)
                settingsAdapter.Update(_Database.ParseSettings);
        }

        /// <summary>
        /// Int variant; ParseFlags is stored through this overload as the integer value of the
        /// flags.
        /// </summary>
        private void SettingWriteSetting(string SettingName, int Value) {
            BraroVik_SaveDataSet.ParseSettingsRow Setting = _Database.ParseSettings.FindBySettingName(SettingName);
            if (Setting == null)
                Setting = _Database.ParseSettings.AddParseSettingsRow(SettingName, null, Value, false);
            Setting.IntValue = Value;
            Setting["BoolValue"] = DBNull.Value;
            Setting["StringValue"] = DBNull.Value;
            if (_LogToFile)
                settingsAdapter.Update(_Database.ParseSettings);
        }
        
        /// <summary>
        /// Reads a value from the stable settings table. Returns true if this setting was read, false
        /// if it was not read or if the setting type is not of type bool.
        /// </summary>
        /// <param name="SettingName">The name of the setting to retrieve.</param>
        /// <param name="Value">The value of the setting, if any is determinable.</param>
        /// <returns>True if this setting was read. If this returns false, the value of Value is undefined
        /// and should not be used.</returns>
        private bool SettingReadBool(string SettingName, out bool Value, bool Default) {
            // A missing setting makes FindBySettingName return null, so the property access
            // throws; a setting stored through another overload has a null BoolValue, and typed
            // row accessors throw on null columns. Both cases land in the catch.
            try {
                BraroVik_SaveDataSet.ParseSettingsRow Setting = _Database.ParseSettings.FindBySettingName(SettingName);
                Value = Setting.BoolValue;
                return true;
            }
            catch {
                // The fallback goes into Value, and false tells the caller to write it back.
                Value = Default;
                return false;
            }
        }

        /// <summary>
        /// Same pattern for IntValue: a missing row or a null IntValue yields Default and false.
        /// </summary>
        private bool SettingReadInt(string SettingName, out int Value, int Default) {
            try {
                BraroVik_SaveDataSet.ParseSettingsRow Setting = _Database.ParseSettings.FindBySettingName(SettingName);
                Value = Setting.IntValue;
                return true;
            }
            catch {
                Value = Default;
                return false;
            }
        }

        /// <summary>
        /// Same pattern for StringValue; no code in this file calls it.
        /// </summary>
        private bool SettingReadString(string SettingName, out string Value, string Default) {
            try {
                BraroVik_SaveDataSet.ParseSettingsRow Setting = _Database.ParseSettings.FindBySettingName(SettingName);
                Value = Setting.StringValue;
                return true;
            }
            catch {
                Value = Default;
                return false;
            }
        }
        #region PlayerLookup
        /// <summary>
        /// The index is a position in Players.Rows, which matches the order used by PlayerGetIndex;
        /// an out-of-range index throws.
        /// </summary>
        public BraroVik_SaveDataSet.PlayersRow PlayerLookup(int Index) {
            return (BraroVik_SaveDataSet.PlayersRow)_Database.Players.Rows[Index];
        }
        /// <summary>
        /// Linear scan with a culture-aware comparison that ignores case, returning the row
        /// position or -1 when no player matches; for example, "ABC" finds a row stored as "abc".
        /// </summary>
        public int PlayerGetIndex(string PlayerName) {
            int Index = 0;

            foreach(BraroVik_SaveDataSet.PlayersRow Row in _Database.Players) {
                if (String.Equals(Row.PlayerName, PlayerName, StringComparison.CurrentCultureIgnoreCase))
                    return Index;
                Index++;
            }

            return -1;
        }
        public int PlayerGetCount() {
            return _Database.Players.Count;
        }
        #endregion

        /// <summary>
        /// Updates one aggregate row per player, modifier, type and enemy name, then counts the
        /// change and pushes the row's running values to the stat cache.
        /// </summary>
        public void PhysAtkRegisterDamage(EntityInfo Player, EntityInfo Enemy, DamageType Type, DamageModifier Modifier, short Amount) {
            //Set last successful target if this hit was successful
            if (Modifier == DamageModifier.Critical || Modifier == DamageModifier.Noncritical) {
                if (Type == DamageType.MeleeReceived) {
                    _LastSuccessfulMeleeHit = Enemy;
                    _LastSuccessfulMeleeTarget = Player;
                }
                else {
                    _LastSuccessfulMeleeHit = Player;
                    _LastSuccessfulMeleeTarget = Enemy;
                }
            }

            // A hit whose player has no Players row is ignored for statistics; the player has to
            // be recorded through RecordEntity first.
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            if (PlayerRow == null)
                return;
            
            if (Enemy != null) {
                // Find-or-add on the four-part key keeps a single running row per player,
                // modifier, type and enemy.
                BraroVik_SaveDataSet.PhysicalAttackDataRow QueryRow = _Database.PhysicalAttackData.FindByPlayerIDDamageModifierDamageTypeEnemyName(PlayerRow.PlayerID, (byte)Modifier, (byte)Type, Enemy.EntityName);
                if (QueryRow == null) {
                    // A first hit of 0 starts ZeroCount at 1 and NonZeroLow at 9999, a value
                    // meaning "no non-zero hit yet" that the readers map back to 0; any other
                    // first hit starts ZeroCount at 0 and NonZeroLow at the amount.
                    if (Amount == 0)
                        QueryRow = _Database.PhysicalAttackData.AddPhysicalAttackDataRow(PlayerRow, (byte)Modifier, (byte)Type, Amount, Amount, Amount, 1, Enemy.EntityName, 1, 9999);
                    else
                        QueryRow = _Database.PhysicalAttackData.AddPhysicalAttackDataRow(PlayerRow, (byte)Modifier, (byte)Type, Amount, Amount, Amount, 1, Enemy.EntityName, 0, Amount);
                }
                else {
                    // Trace for hits of 0, 35 and 20: Low 0, High 35, Total 55, TimesUsed 3,
                    // ZeroCount 1, NonZeroLow falls from 9999 to 35 and then to 20.
                    QueryRow.Low = Math.Min(QueryRow.Low, Amount);
                    QueryRow.High = Math.Max(QueryRow.High, Amount);
                    QueryRow.Total += Amount;
                    QueryRow.TimesUsed++;
                    if (Amount == 0)
                        QueryRow.ZeroCount++;
                    else
                        QueryRow.NonZeroLow = Math.Min(QueryRow.NonZeroLow, Amount);
                }
                // One counted change per hit, whether the row is new or updated.
                _LazyUpdater.StatsUpdated++;
                PhysAtkUpdateStatCache(PlayerRow.PlayerID, Type, Modifier, QueryRow);
            }
            else {
                // Without an enemy, the row is keyed by the literal enemy name "null" and only
                // TimesUsed grows; Low, High and Total keep the first amount.
                BraroVik_SaveDataSet.PhysicalAttackDataRow QueryRow = _Database.PhysicalAttackData.FindByPlayerIDDamageModifierDamageTypeEnemyName(PlayerRow.PlayerID, (byte)Modifier, (byte)Type, "null");
                if (QueryRow == null) {
                    QueryRow = _Database.PhysicalAttackData.AddPhysicalAttackDataRow(PlayerRow, (byte)Modifier, (byte)Type, Amount, Amount, Amount, 1, "null", 0, 0);
                }
                else {
                    QueryRow.TimesUsed++;
                }
                _LazyUpdater.StatsUpdated++;
                PhysAtkUpdateStatCache(PlayerRow.PlayerID, Type, Modifier, QueryRow);
            }
            
        }

        private Guid[] LookupBasicStatGuid(DamageType DamageType, DamageModifier DamageModifier) {
            return null;
        }

        
        /// <summary>
        /// Maps the damage type and modifier to stat-cache entries and passes the row's running
        /// totals, not the amount of this single hit.
        /// </summary>
        private void PhysAtkUpdateStatCache(Guid PlayerGuid, DamageType DamageType, DamageModifier Modifier, BraroVik_SaveDataSet.PhysicalAttackDataRow AttackInfoRow) {
            Guid[] Guids = null;
            // Hits taken in melee: avoidance modifiers update their own counters, while landed
            // hits update the hits-received counter plus total, low, high and count entries.
            if (DamageType == DamageType.MeleeReceived) {
                if (Modifier == DamageModifier.Absorbed) {
                    _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.MeleeHitsAbsorbed, AttackInfoRow.TimesUsed);
                }
                else if (Modifier == DamageModifier.Anticipated) {
                    _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.MeleeHitsAnticipated, AttackInfoRow.TimesUsed);
                }
                else if (Modifier == DamageModifier.Evaded) {
                    _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.MeleeHitsEvaded, AttackInfoRow.TimesUsed);
                }
                else if (Modifier == DamageModifier.Critical) {
                    _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.MeleeHitsReceived, AttackInfoRow.TimesUsed);
                    // The four GUIDs are always ordered as total, low, high and count, matching
                    // the ModifyStat calls that follow.
                    Guids = new Guid[] {
                        Statistics.RawStatisticGuids.MeleeCritTakenTtl, Statistics.RawStatisticGuids.MeleeCritTakenLow,
                        Statistics.RawStatisticGuids.MeleeCritTakenHigh, Statistics.RawStatisticGuids.MeleeCritTakenCount
                    };
                    _StatCache.ModifyStat<int>(PlayerGuid, Guids[0], AttackInfoRow.Total);
                    _StatCache.ModifyStat<int>(PlayerGuid, Guids[1], AttackInfoRow.Low);
                    _StatCache.ModifyStat<int>(PlayerGuid, Guids[2], AttackInfoRow.High);
                    _StatCache.ModifyStat<int>(PlayerGuid, Guids[3], AttackInfoRow.TimesUsed);
                }
                else if (Modifier == DamageModifier.Noncritical) {
                    _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.MeleeHitsReceived, AttackInfoRow.TimesUsed);
                    Guids = new Guid[] {
                        Statistics.RawStatisticGuids.MeleeNoncritTakenTtl, Statistics.RawStatisticGuids.MeleeNoncritTakenLow,
                        Statistics.RawStatisticGuids.MeleeNoncritTakenHigh, Statistics.RawStatisticGuids.MeleeNoncritTakenCount
                    };
                    _StatCache.ModifyStat<int>(PlayerGuid, Guids[0], AttackInfoRow.Total);
                    _StatCache.ModifyStat<int>(PlayerGuid, Guids[1], AttackInfoRow.Low);
                    _StatCache.ModifyStat<int>(PlayerGuid, Guids[2], AttackInfoRow.High);
                    _StatCache.ModifyStat<int>(PlayerGuid, Guids[3], AttackInfoRow.TimesUsed);
                }
                else if (Modifier == DamageModifier.Parried) {
                    _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.MeleeHitsParried, AttackInfoRow.TimesUsed);
                }
                else if (Modifier == DamageModifier.Intimidated) {
                    _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.MeleeHitsIntimidated, AttackInfoRow.TimesUsed);
                }
            }
            else if (DamageType == DamageType.RangedReceived) {
                if (Modifier == DamageModifier.Critical || Modifier == DamageModifier.Noncritical) {
                    _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.RangedHitsReceived, AttackInfoRow.TimesUsed);
                }
            }
            else if (Modifier == DamageModifier.Counterattack) {
                if (DamageType == DamageType.Melee)
                    _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.MeleeHitCountered, AttackInfoRow.TimesUsed);
            }
            else {
                if (Modifier == DamageModifier.Critical) {
                    if (DamageType == DamageType.Melee)
                        Guids = new Guid[] {Statistics.RawStatisticGuids.MeleeCritDmgTtl, Statistics.RawStatisticGuids.MeleeCritLow, Statistics.RawStatisticGuids.MeleeCritHigh, Statistics.RawStatisticGuids.MeleeCritCount};
                    else if (DamageType == DamageType.Ranged)
                        Guids = new Guid[] { Statistics.RawStatisticGuids.RangedCritDmgTtl, Statistics.RawStatisticGuids.RangedCritLow, Statistics.RawStatisticGuids.RangedCritHigh, Statistics.RawStatisticGuids.RangedCritCount};
                            
                }
                else if (Modifier == DamageModifier.Noncritical) {
                    if (DamageType == DamageType.Melee)
                        Guids = new Guid[] { Statistics.RawStatisticGuids.MeleeNoncritDmgTtl, Statistics.RawStatisticGuids.MeleeNoncritLow, Statistics.RawStatisticGuids.MeleeNoncritHigh, Statistics.RawStatisticGuids.MeleeNoncritCount};
                    else if (DamageType == DamageType.Ranged)
                        Guids = new Guid[] { Statistics.RawStatisticGuids.RangedNoncritDmgTtl, Statistics.RawStatisticGuids.RangedNoncritLow, Statistics.RawStatisticGuids.RangedNoncritHigh, Statistics.RawStatisticGuids.RangedNoncritCount};
                }
                else if (Modifier == DamageModifier.Evaded && DamageType == DamageType.Melee)
                    _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.MeleeMissCount, AttackInfoRow.TimesUsed);
                else if (Modifier == DamageModifier.Evaded && DamageType == DamageType.Ranged)
                    _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.RangedMissCount, AttackInfoRow.TimesUsed);
                if (DamageType == DamageType.Special) {
                    if (Modifier == DamageModifier.AdditionalEffect)
                        _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.AddlEffDmgTtl, AttackInfoRow.TimesUsed);
                    else if (Modifier == DamageModifier.Spikes)
                        _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.SpellDmgTtl, AttackInfoRow.Total);
                }
                // Guids stays null for modifier and type pairs that have no four-part set, so
                // nothing more is written for them.
                if (Guids != null) {
                    _StatCache.ModifyStat<int>(PlayerGuid, Guids[0], AttackInfoRow.Total);
                    _StatCache.ModifyStat<int>(PlayerGuid, Guids[1], AttackInfoRow.Low);
                    _StatCache.ModifyStat<int>(PlayerGuid, Guids[2], AttackInfoRow.High);
                    _StatCache.ModifyStat<int>(PlayerGuid, Guids[3], AttackInfoRow.TimesUsed);
                }
            }
        }

        #region Physical Attack Data Retrieval
        /// <summary>
        /// Sums Total over the rows matching the filter through PhysAtkComputeColumn. Expects the
        /// player to have a Players row, because PlayerID is read from the lookup without a null
        /// check.
        /// </summary>
        public int PhysAtkCalculateDamageTotal(EntityInfo Player, DamageType Type, DamageModifier Modifier) {
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            String Sum = String.Format("SUM({0})", _Database.PhysicalAttackData.TotalColumn.ColumnName);
            // The GUID is quoted as a string literal in the filter, while enum values are written
            // as plain integers through the Int16 casts.
            String Filter = String.Format("({0}='{1}') AND ({2}={3}) AND ({4}={5})",
                _Database.PhysicalAttackData.PlayerIDColumn.ColumnName, PlayerRow.PlayerID,
                _Database.PhysicalAttackData.DamageModifierColumn.ColumnName, (Int16)Modifier,
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)Type);
            int Total = this.PhysAtkComputeColumn(Sum, Filter);
            if (Total != 0) return Total;
            else return 0;
        }

        public int PhysAtkCalculateDamageTotal(EntityInfo Player, DamageType Type, DamageModifier Modifier, String EnemyName) {
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            String Sum = String.Format("SUM({0})", _Database.PhysicalAttackData.TotalColumn.ColumnName);
            // Single quotes in enemy names are doubled, as the filter syntax requires; for
            // example, A'b becomes A''b inside the quoted literal.
            String Filter = String.Format("({0}='{1}') AND ({2}={3}) AND ({4}={5}) AND ({6}='{7}')",
                _Database.PhysicalAttackData.PlayerIDColumn.ColumnName, PlayerRow.PlayerID,
                _Database.PhysicalAttackData.DamageModifierColumn.ColumnName, (Int16)Modifier,
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)Type,
                _Database.PhysicalAttackData.EnemyNameColumn.ColumnName, EnemyName.Replace("'", "''"));
            int Total = this.PhysAtkComputeColumn(Sum, Filter);
            if (Total != 0) return Total;
            else return 0;
        }

        /// <summary>
        /// Every modifier of one damage type for the player, summed across all enemies.
        /// </summary>
        public int PhysAtkCalculateDamageTotal(EntityInfo Player, DamageType Type) {
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            String Sum = String.Format("SUM({0})", _Database.PhysicalAttackData.TotalColumn.ColumnName);
            String Filter = String.Format("({0}='{1}') AND ({2}={3})",
                _Database.PhysicalAttackData.PlayerIDColumn.ColumnName, PlayerRow.PlayerID,
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)Type);
            int Total = this.PhysAtkComputeColumn(Sum, Filter);
            if (Total != 0) return Total;
            else return 0;
        }

        public int PhysAtkCalculateDamageTotal(EntityInfo Player, DamageType Type, String EnemyName) {
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            String Sum = String.Format("SUM({0})", _Database.PhysicalAttackData.TotalColumn.ColumnName);
            String Filter = String.Format("({0}='{1}') AND ({2}={3}) AND ({4}='{5}')",
                _Database.PhysicalAttackData.PlayerIDColumn.ColumnName, PlayerRow.PlayerID,
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)Type,
                _Database.PhysicalAttackData.EnemyNameColumn.ColumnName, EnemyName.Replace("'", "''"));
            int Total = this.PhysAtkComputeColumn(Sum, Filter);
            if (Total != 0) return Total;
            else return 0;
        }

        /// <summary>
        /// Damage of all players, counting only the Melee, Ranged and RangedReceived types; other
        /// types, such as Special, are left out.
        /// </summary>
        public int PhysAtkCalculateDamageTotal() {
            String Sum = String.Format("SUM({0})", _Database.PhysicalAttackData.TotalColumn.ColumnName);
            String Filter = String.Format("({0}={1}) OR ({0}={2}) OR ({0}={3})",
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)DamageType.Melee,
                (Int16)DamageType.Ranged, (Int16)DamageType.RangedReceived);
            int Total = this.PhysAtkComputeColumn(Sum, Filter);
            if (Total != 0) return Total;
            else return 0;
        }

        /// <summary>
        /// Same three-type total, limited to rows that name the given enemy.
        /// </summary>
        public int PhysAtkCalculateDamageTotal(String EnemyName) {
            String Sum = String.Format("SUM({0})", _Database.PhysicalAttackData.TotalColumn.ColumnName);
            String Filter = String.Format("(({0}={1}) OR ({0}={2}) OR ({0}={3})) AND ({4}='{5}')",
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)DamageType.Melee,
                (Int16)DamageType.Ranged, (Int16)DamageType.RangedReceived,
                _Database.PhysicalAttackData.EnemyNameColumn.ColumnName, EnemyName.Replace("'", "''"));
            int Total = this.PhysAtkComputeColumn(Sum, Filter);
            if (Total != 0) return Total;
            else return 0;
        }

        /// <summary>
        /// Same three-type total for a single player across all enemies.
        /// </summary>
        public int PhysAtkCalculateDamageTotal(EntityInfo Player) {
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            String Sum = String.Format("SUM({0})", _Database.PhysicalAttackData.TotalColumn.ColumnName);
            String Filter = String.Format("({0}='{1}') AND (({2}={3}) OR ({2}={4}) OR ({2}={5}))",
                _Database.PhysicalAttackData.PlayerIDColumn.ColumnName, PlayerRow.PlayerID,
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)DamageType.Melee,
                (Int16)DamageType.Ranged, (Int16)DamageType.RangedReceived);
            int Total = this.PhysAtkComputeColumn(Sum, Filter);
            if (Total != 0) return Total;
            else return 0;
        }

        public int PhysAtkCalculateDamageTotal(EntityInfo Player, String EnemyName) {
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            String Sum = String.Format("SUM({0})", _Database.PhysicalAttackData.TotalColumn.ColumnName);
            String Filter = String.Format("({0}='{1}') AND (({2}={3}) OR ({2}={4}) OR ({2}={5})) AND ({6}='{7}')",
                _Database.PhysicalAttackData.PlayerIDColumn.ColumnName, PlayerRow.PlayerID,
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)DamageType.Melee,
                (Int16)DamageType.Ranged, (Int16)DamageType.RangedReceived,
                _Database.PhysicalAttackData.EnemyNameColumn.ColumnName, EnemyName.Replace("'", "''"));
            int Total = this.PhysAtkComputeColumn(Sum, Filter);
            if (Total != 0) return Total;
            else return 0;
        }

        /// <summary>
        /// Overloads without a player sum over every player's rows.
        /// </summary>
        public int PhysAtkCalculateDamageTotal(DamageType Type) {
            String Sum = String.Format("SUM({0})", _Database.PhysicalAttackData.TotalColumn.ColumnName);
            String Filter = String.Format("({0}={1})",
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)Type);
            int Total = this.PhysAtkComputeColumn(Sum, Filter);
            if (Total != 0) return Total;
            else return 0;
        }

        public int PhysAtkCalculateDamageTotal(DamageType Type, String EnemyName) {
            String Sum = String.Format("SUM({0})", _Database.PhysicalAttackData.TotalColumn.ColumnName);
            String Filter = String.Format("({0}={1}) AND ({2}='{3}')",
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)Type,
                _Database.PhysicalAttackData.EnemyNameColumn.ColumnName, EnemyName.Replace("'", "''"));
            int Total = this.PhysAtkComputeColumn(Sum, Filter);
            if (Total != 0) return Total;
            else return 0;
        }

        public int PhysAtkCalculateDamageTotal(DamageType Type, DamageModifier Modifier) {
            String Sum = String.Format("SUM({0})", _Database.PhysicalAttackData.TotalColumn.ColumnName);
            String Filter = String.Format("({0}={1}) AND ({2}={3})",
                _Database.PhysicalAttackData.DamageModifierColumn.ColumnName, (Int16)Modifier,
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)Type);
            int Total = this.PhysAtkComputeColumn(Sum, Filter);
            if (Total != 0) return Total;
            else return 0;
        }

        public int PhysAtkCalculateDamageTotal(DamageType Type, DamageModifier Modifier, String EnemyName) {
            String Sum = String.Format("SUM({0})", _Database.PhysicalAttackData.TotalColumn.ColumnName);
            String Filter = String.Format("({0}={1}) AND ({2}={3}) AND ({4}='{5}')",
                _Database.PhysicalAttackData.DamageModifierColumn.ColumnName, (Int16)Modifier,
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)Type,
                _Database.PhysicalAttackData.EnemyNameColumn.ColumnName, EnemyName.Replace("'", "''"));
            int Total = this.PhysAtkComputeColumn(Sum, Filter);
            if (Total != 0) return Total;
            else return 0;
        }

        /// <summary>
        /// The TimesUsed family mirrors the Total overloads but sums the TimesUsed column, giving
        /// usage counts instead of damage.
        /// </summary>
        public int PhysAtkCalculateDamageTimesUsed(EntityInfo Player, DamageType Type) {
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            String Sum = String.Format("SUM({0})", _Database.PhysicalAttackData.TimesUsedColumn.ColumnName);
            String Filter = String.Format("({0}='{1}') AND ({2}={3})",
                _Database.PhysicalAttackData.PlayerIDColumn.ColumnName, PlayerRow.PlayerID,
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)Type);
            int Total = this.PhysAtkComputeColumn(Sum, Filter);
            if (Total != 0) return Total;
            else return 0;
        }

        public int PhysAtkCalculateDamageTimesUsed(EntityInfo Player, DamageType Type, String EnemyName) {
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            String Sum = String.Format("SUM({0})", _Database.PhysicalAttackData.TimesUsedColumn.ColumnName);
            String Filter = String.Format("({0}='{1}') AND ({2}={3}) AND ({4}='{5}')",
                _Database.PhysicalAttackData.PlayerIDColumn.ColumnName, PlayerRow.PlayerID,
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)Type,
                _Database.PhysicalAttackData.EnemyNameColumn.ColumnName, EnemyName.Replace("'", "''"));
            int Total = this.PhysAtkComputeColumn(Sum, Filter);
            if (Total != 0) return Total;
            else return 0;
        }

        public int PhysAtkCalculateDamageTimesUsed(EntityInfo Player, DamageType Type, DamageModifier Modifier) {
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            String Sum = String.Format("SUM({0})", _Database.PhysicalAttackData.TimesUsedColumn.ColumnName);
            String Filter = String.Format("({0}='{1}') AND ({2}={3}) AND ({4}={5})",
                _Database.PhysicalAttackData.PlayerIDColumn.ColumnName, PlayerRow.PlayerID,
                _Database.PhysicalAttackData.DamageModifierColumn.ColumnName, (Int16)Modifier,
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)Type);
            int Total = this.PhysAtkComputeColumn(Sum, Filter);
            if (Total != 0) return Total;
            else return 0;
        }

        public int PhysAtkCalculateDamageTimesUsed(EntityInfo Player, DamageType Type, DamageModifier Modifier, String EnemyName) {
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            String Sum = String.Format("SUM({0})", _Database.PhysicalAttackData.TimesUsedColumn.ColumnName);
            String Filter = String.Format("({0}='{1}') AND ({2}={3}) AND ({4}={5}) AND ({6}='{7}')",
                _Database.PhysicalAttackData.PlayerIDColumn.ColumnName, PlayerRow.PlayerID,
                _Database.PhysicalAttackData.DamageModifierColumn.ColumnName, (Int16)Modifier,
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)Type,
                _Database.PhysicalAttackData.EnemyNameColumn.ColumnName, EnemyName.Replace("'", "''"));
            int Total = this.PhysAtkComputeColumn(Sum, Filter);
            if (Total != 0) return Total;
            else return 0;
        }

        /// <summary>
        /// Usage count of one damage type across all players and enemies.
        /// </summary>
        public int PhysAtkCalculateDamageTimesUsed(DamageType Type) {
            String Sum = String.Format("SUM({0})", _Database.PhysicalAttackData.TimesUsedColumn.ColumnName);
            String Filter = String.Format("({0}={1})",
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)Type);
            int Total = this.PhysAtkComputeColumn(Sum, Filter);
            if (Total != 0) return Total;
            else return 0;
        }

        public int PhysAtkCalculateDamageTimesUsed(DamageType Type, String EnemyName) {
            String Sum = String.Format("SUM({0})", _Database.PhysicalAttackData.TimesUsedColumn.ColumnName);
            String Filter = String.Format("({0}={1}) AND ({2}='{3}')",
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)Type,
                _Database.PhysicalAttackData.EnemyNameColumn.ColumnName, EnemyName.Replace("'", "''"));
            int Total = this.PhysAtkComputeColumn(Sum, Filter);
            if (Total != 0) return Total;
            else return 0;
        }

        public int PhysAtkCalculateDamageTimesUsed(DamageType Type, DamageModifier Modifier) {
            String Sum = String.Format("SUM({0})", _Database.PhysicalAttackData.TimesUsedColumn);
            String Filter = String.Format("({0}={1}) AND ({2}={3})",
                _Database.PhysicalAttackData.DamageModifierColumn.ColumnName, (Int16)Modifier,
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)Type);
            int Total = this.PhysAtkComputeColumn(Sum, Filter);
            if (Total != 0) return Total;
            else return 0;
        }

        public int PhysAtkCalculateDamageTimesUsed(DamageType Type, DamageModifier Modifier, String EnemyName) {
            String Sum = String.Format("SUM({0})", _Database.PhysicalAttackData.TimesUsedColumn);
            String Filter = String.Format("({0}={1}) AND ({2}={3}) AND ({4}='{5}')",
                _Database.PhysicalAttackData.DamageModifierColumn.ColumnName, (Int16)Modifier,
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)Type,
                _Database.PhysicalAttackData.EnemyNameColumn.ColumnName, EnemyName.Replace("'", "''"));
            int Total = this.PhysAtkComputeColumn(Sum, Filter);
            if (Total != 0) return Total;
            else return 0;
        }

        /// <summary>
        /// Compute returns DBNull for SUM, MIN or MAX when no row matches the filter; that case
        /// becomes 0, and any other result is converted to int.
        /// </summary>
        private int PhysAtkComputeColumn(String Expression, String Filter) {
            //Get the value from the SQL Database.
            Object Result = _Database.PhysicalAttackData.Compute(Expression, Filter);
            
            //If the database returned null, give a low, average and high of 0.
            if (Result.Equals(DBNull.Value))
                return 0;

            //Otherwise, return what we got.
            else
                return Convert.ToInt32(Result);
        }
        #endregion

        #region Physical Attack Low/Avg/High Parsing
        /// <summary>
        /// Returns { low, average, high }. With zero hits included, the average is Total over
        /// TimesUsed; otherwise the zero hits are dropped from both the count and the low.
        /// </summary>
        public object[] PhysAtkCalculateDamageLowAvgHigh(EntityInfo Player, DamageType Type, DamageModifier Modifier) {
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            String Filter = String.Format("({0}='{1}') AND ({2}={3}) AND ({4}={5})",
                _Database.PhysicalAttackData.PlayerIDColumn.ColumnName, PlayerRow.PlayerID,
                _Database.PhysicalAttackData.DamageModifierColumn.ColumnName, (Int16)Modifier,
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)Type);
            int Times = this.PhysAtkComputeColumn(String.Format("SUM({0})", (_Database.PhysicalAttackData.TimesUsedColumn.ColumnName)), Filter);
            Int32 Low, High, Total;
            if (_Parse.Settings.IncludeHitsForZero) {
                // MIN over Low keeps zero hits; for the trace 0, 35, 20 this gives Low 0 and an
                // average of 55/3, about 18.33.
                Low = this.PhysAtkComputeColumn(String.Format("MIN({0})", (_Database.PhysicalAttackData.LowColumn.ColumnName)), Filter);
            }
            else {
                // MIN over NonZeroLow skips zero hits; for the same trace Low is 20, Times becomes
                // 3 - 1 = 2, and the average is 27.5.
                Low = this.PhysAtkComputeColumn(String.Format("MIN({0})", (_Database.PhysicalAttackData.NonZeroLowColumn.ColumnName)), Filter);
                // 9999 is the value left when every matching hit was 0, so it is reported as 0.
                if (Low == 9999)
                    Low = 0;
                Times -= this.PhysAtkComputeColumn(String.Format("SUM({0})", (_Database.PhysicalAttackData.ZeroCountColumn.ColumnName)), Filter);
            }
            High = this.PhysAtkComputeColumn(String.Format("MAX({0})", (_Database.PhysicalAttackData.HighColumn.ColumnName)), Filter);
            Total = this.PhysAtkComputeColumn(String.Format("SUM({0})", (_Database.PhysicalAttackData.TotalColumn.ColumnName)), Filter);
            // Times of 0 gives an average of 0 rather than a division by zero; the middle element
            // is a boxed float.
            return new Object[] { Low, (Times == 0) ? 0 : ((Single)Total) / ((Single)Times), High };
        }

        /// <summary>
        /// Same calculation with the enemy name added to the filter.
        /// </summary>
        public object[] PhysAtkCalculateDamageLowAvgHigh(EntityInfo Player, DamageType Type, DamageModifier Modifier, String EnemyName) {
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            String Filter = String.Format("({0}='{1}') AND ({2}={3}) AND ({4}={5}) AND ({6}='{7}')",
                _Database.PhysicalAttackData.PlayerIDColumn.ColumnName, PlayerRow.PlayerID,
                _Database.PhysicalAttackData.DamageModifierColumn.ColumnName, (Int16)Modifier,
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)Type,
                _Database.PhysicalAttackData.EnemyNameColumn.ColumnName, EnemyName.Replace("'", "''"));
            int Times = this.PhysAtkComputeColumn(String.Format("SUM({0})", (_Database.PhysicalAttackData.TimesUsedColumn.ColumnName)), Filter);
            Int32 Low, High, Total;
            if (_Parse.Settings.IncludeHitsForZero) {
                Low = this.PhysAtkComputeColumn(String.Format("MIN({0})", (_Database.PhysicalAttackData.LowColumn.ColumnName)), Filter);
            }
            else {
                Low = this.PhysAtkComputeColumn(String.Format("MIN({0})", (_Database.PhysicalAttackData.NonZeroLowColumn.ColumnName)), Filter);
                if (Low == 9999)
                    Low = 0;
                Times -= this.PhysAtkComputeColumn(String.Format("SUM({0})", (_Database.PhysicalAttackData.ZeroCountColumn.ColumnName)), Filter);
            }
            High = this.PhysAtkComputeColumn(String.Format("MAX({0})", (_Database.PhysicalAttackData.HighColumn.ColumnName)), Filter);
            Total = this.PhysAtkComputeColumn(String.Format("SUM({0})", (_Database.PhysicalAttackData.TotalColumn.ColumnName)), Filter);
            return new Object[] { Low, (Times == 0) ? 0 : ((Single)Total) / ((Single)Times), High };
        }

        /// <summary>
        /// Low/average/high across all players for one type and modifier.
        /// </summary>
        public object[] PhysAtkCalculateDamageLowAvgHigh(DamageType Type, DamageModifier Modifier) {
            String Filter = String.Format("({0}='{1}') AND ({2}={3})",
                _Database.PhysicalAttackData.DamageModifierColumn.ColumnName, (Int16)Modifier,
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)Type);
            int Times = this.PhysAtkComputeColumn(String.Format("SUM({0})", (_Database.PhysicalAttackData.TimesUsedColumn.ColumnName)), Filter);
            Int32 Low, High, Total;
            if (_Parse.Settings.IncludeHitsForZero) {
                Low = this.PhysAtkComputeColumn(String.Format("MIN({0})", (_Database.PhysicalAttackData.LowColumn.ColumnName)), Filter);
            }
            else {
                Low = this.PhysAtkComputeColumn(String.Format("MIN({0})", (_Database.PhysicalAttackData.NonZeroLowColumn.ColumnName)), Filter);
                if (Low == 9999)
                    Low = 0;
                Times -= this.PhysAtkComputeColumn(String.Format("SUM({0})", (_Database.PhysicalAttackData.ZeroCountColumn.ColumnName)), Filter);
            }
            High = this.PhysAtkComputeColumn(String.Format("MAX({0})", (_Database.PhysicalAttackData.HighColumn.ColumnName)), Filter);
            Total = this.PhysAtkComputeColumn(String.Format("SUM({0})", (_Database.PhysicalAttackData.TotalColumn.ColumnName)), Filter);
            return new Object[] { Low, (Times == 0) ? 0 : ((float)Total) / ((float)Times), High };
        }

        /// <summary>
        /// Same across all players, limited to one enemy.
        /// </summary>
        public object[] PhysAtkCalculateDamageLowAvgHigh(DamageType Type, DamageModifier Modifier, String EnemyName) {
            String Filter = String.Format("({0}='{1}') AND ({2}={3}) AND ({4}='{5}')",
                _Database.PhysicalAttackData.DamageModifierColumn.ColumnName, (Int16)Modifier,
                _Database.PhysicalAttackData.DamageTypeColumn.ColumnName, (Int16)Type,
                _Database.PhysicalAttackData.EnemyNameColumn.ColumnName, EnemyName.Replace("'", "''"));
            int Times = this.PhysAtkComputeColumn(String.Format("SUM({0})", (_Database.PhysicalAttackData.TimesUsedColumn.ColumnName)), Filter);
            Int32 Low, High, Total;
            if (_Parse.Settings.IncludeHitsForZero) {
                Low = this.PhysAtkComputeColumn(String.Format("MIN({0})", (_Database.PhysicalAttackData.LowColumn.ColumnName)), Filter);
            } else {
                Low = this.PhysAtkComputeColumn(String.Format("MIN({0})", (_Database.PhysicalAttackData.NonZeroLowColumn.ColumnName)), Filter);
                if (Low == 9999)
                    Low = 0;
                Times -= this.PhysAtkComputeColumn(String.Format("SUM({0})", (_Database.PhysicalAttackData.ZeroCountColumn.ColumnName)), Filter);
            }
            High = this.PhysAtkComputeColumn(String.Format("MAX({0})", (_Database.PhysicalAttackData.HighColumn.ColumnName)), Filter);
            Total = this.PhysAtkComputeColumn(String.Format("SUM({0})", (_Database.PhysicalAttackData.TotalColumn.ColumnName)), Filter);
            return new Object[] { Low, (Times == 0) ? 0 : ((Single)Total) / ((Single)Times), High };
        }
        #endregion

        #region Named Attack Info Registration/Retrieval Functions

        /// <summary>
        /// Registers an attack that has a unique name, such as Huraton, Foxcall, or Chapuln.
        /// Breaks down information on each ability/spell/weaponskill by player and enemy.
        /// </summary>
        /// <param name="Player">Player managed by this instance of the parser.</param>
        /// <param name="Enemy">The enemy or enemies targeted by the attack(s).</param>
        /// <param name="DamageType">Ability (native or treasure hunter), spell (or blood pact), 
        /// weaponskill, reflex heal, or total cure.</param>
        /// <param name="AttackName">The string specifying the exact name of the ability or spell.</param>
        /// <param name="Amount">Amount of HP or MP the entity recovered or lost.</param>
        public void NamedAtkRegisterDamage(EntityInfo Player, EntityInfo Enemy, NamedDamageType DamageType, string AttackName, short Amount) {
            //Set last successful target if this hit was successful
            if (DamageType == NamedDamageType.Cure) {
                // Only Cure-type registrations touch the last-cure fields; membership in this
                // fixed list of names decides between recording and clearing.
                if (AttackName == "Curaga" || AttackName == "Curaga II" || AttackName == "Curaga III" || AttackName == "Curaga IV"
                    || AttackName == "Benediction" || AttackName == "Divine Waltz" || AttackName == "Healing Breeze") {
                    _LastSuccessfulPlayerCure = Player;
                    _LastSuccessfulCure = AttackName;
                }
                else {
                    _LastSuccessfulPlayerCure = null;
                    _LastSuccessfulCure = null;
                }
            }

            // As with physical hits, an unknown player ends the call after the last-cure fields
            // have been updated.
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            if (PlayerRow == null)
                return;
            BraroVik_SaveDataSet.AttackNamesRow NamedAttack = _Database.AttackNames.FindByAttackName(AttackName);
            // The attack type is fixed by the first registration of a name, because later calls
            // reuse the existing AttackNames row without checking its type.
            if (NamedAttack == null)
                NamedAttack = _Database.AttackNames.AddAttackNamesRow(Guid.NewGuid(), AttackName, (byte)DamageType);

            // Keyed by attack, player and enemy name, so Enemy must be non-null, since its
            // EntityName is read here.
            BraroVik_SaveDataSet.NamedAttackDataRow QueryRow = _Database.NamedAttackData.FindByAttackNameIDPlayerIDEnemyName(NamedAttack.AttackNameID, PlayerRow.PlayerID, Enemy.EntityName);
            if (QueryRow == null) {
                // The zero-hit handling matches the physical rows: a first 0 starts ZeroCount at 1
                // with 9999 as the non-zero low.
                if (Amount == 0)
                    QueryRow = _Database.NamedAttackData.AddNamedAttackDataRow(NamedAttack, PlayerRow, Amount, Amount, 1, Amount, Enemy.EntityName, 1, 9999);
                else
                    QueryRow = _Database.NamedAttackData.AddNamedAttackDataRow(NamedAttack, PlayerRow, Amount, Amount, 1, Amount, Enemy.EntityName, 0, Amount);
            }
            else {
                QueryRow.Low = Math.Min(QueryRow.Low, Amount);
                QueryRow.High = Math.Max(QueryRow.High, Amount);
                QueryRow.Total += Amount;
                QueryRow.TimesUsed++;
                if (Amount == 0)
                    QueryRow.ZeroCount++;
                else
                    QueryRow.NonZeroLow = Math.Min(QueryRow.NonZeroLow, Amount);
            }

            // Each named registration counts as two changes toward the flush threshold.
            _LazyUpdater.StatsUpdated += 2;
            NamedAtkUpdateStatCache(PlayerRow.PlayerID, DamageType, QueryRow);
        }

        /// <summary>
        /// Pushes running row values by named type: abilities and weaponskills send total, high,
        /// low and count; magic sends total and usage; cures send only the total; misses send only
        /// the count.
        /// </summary>
        private void NamedAtkUpdateStatCache(Guid PlayerGuid, NamedDamageType DamageType, BraroVik_SaveDataSet.NamedAttackDataRow AttackInfoRow) {
            if (DamageType == NamedDamageType.Ability) {
                _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.AbilityDmgTtl, AttackInfoRow.Total);
                _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.AbilityHigh, AttackInfoRow.High);
                _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.AbilityLow, AttackInfoRow.Low);
                _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.AbilityCount, AttackInfoRow.TimesUsed);
            }
            else if (DamageType == NamedDamageType.Magic) {
                _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.SpellDmgTtl, AttackInfoRow.Total);
                _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.SpellUsageCount, AttackInfoRow.TimesUsed);
            }
            else if (DamageType == NamedDamageType.Weaponskill) {
                _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.SkillDmgTtl, AttackInfoRow.Total);
                _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.SkillHigh, AttackInfoRow.High);
                _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.SkillLow, AttackInfoRow.Low);
                _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.SkillCount, AttackInfoRow.TimesUsed);
            }
            else if(DamageType == NamedDamageType.MissedWeaponskill) {
                _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.SkillMissCount, AttackInfoRow.TimesUsed);
            }
            else if (DamageType == NamedDamageType.Cure) {
                _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.CureTtl, AttackInfoRow.Total);
            }
            else if (DamageType == NamedDamageType.MissedAbility) {
                _StatCache.ModifyStat<int>(PlayerGuid, Statistics.RawStatisticGuids.AbilityMissCount, AttackInfoRow.TimesUsed);
            }
        }

        #region Named Attack Data Retrieval
        /// <summary>
        /// Low/average/high for one player over every attack name of the given type; an unknown
        /// player or a type with no attack names returns { 0, 0.0, 0 }.
        /// </summary>
        public object[] NamedAtkCalculateLowAvgHigh(EntityInfo Player, NamedDamageType DamageType) {
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            if (PlayerRow == null)
                return new object[] { 0, 0.0, 0 };
            Object[] Result = new object[] { 0, 0.0, 0 };
            string Filter = String.Format("{0}={1}", _Database.AttackNames.AttackTypeColumn.ColumnName, (byte)DamageType);
            DataRow[] AttackNames = _Database.AttackNames.Select(Filter);
            if (AttackNames.Length == 0)
                return Result;
            // Low starts as null so the first value seen sets it; High, Total and Times start at
            // 0.
            int? Low = null; 
            int High = 0; int Total = 0; int Times = 0;
            foreach (DataRow AttackRow in AttackNames) {
                Guid ID = (Guid)AttackRow["AttackNameID"];
                Filter = String.Format("{0}='{1}' AND ({2}='{3}')", 
                    _Database.NamedAttackData.AttackNameIDColumn.ColumnName, ID, 
                    _Database.Players.PlayerIDColumn.ColumnName, PlayerRow.PlayerID);
                // Rows matching the attack ID and player are fetched; each pass over one of them
                // runs the SUM, MIN and MAX aggregates against the same filter and folds them into
                // the running values.
                DataRow[] Rows = _Database.NamedAttackData.Select(Filter);
                foreach (BraroVik_SaveDataSet.NamedAttackDataRow Row in Rows) {
                    string Statistic;
                    int NewLow;
                    Statistic = string.Format("SUM({0})", _Database.NamedAttackData.TimesUsedColumn.ColumnName);
                    Times += NamedAtkComputeColumn(Statistic, Filter);
                    if (_Parse.Settings.IncludeHitsForZero) {
                        Statistic = string.Format("MIN({0})", _Database.NamedAttackData.LowColumn.ColumnName);
                        NewLow = NamedAtkComputeColumn(Statistic, Filter);
                    }
                    else {
                        Statistic = string.Format("MIN({0})", _Database.NamedAttackData.NonZeroLowColumn.ColumnName);
                        NewLow = NamedAtkComputeColumn(Statistic, Filter);
                        Times -= NamedAtkComputeColumn(String.Format("SUM({0})", _Database.NamedAttackData.ZeroCountColumn.ColumnName), Filter);
                    }
                    // Takes the smaller of the running low and this attack's low.
                    Low = Low == null ? NewLow : Math.Min(Low.Value, NewLow);
                    Statistic = string.Format("MAX({0})", _Database.NamedAttackData.HighColumn.ColumnName);
                    High = Math.Max(NamedAtkComputeColumn(Statistic, Filter), High);
                    Statistic = string.Format("SUM({0})", _Database.NamedAttackData.TotalColumn.ColumnName);
                    Total += NamedAtkComputeColumn(Statistic, Filter);
                }
            }
            // A combined low still at 9999 means only zero hits were seen while they were
            // excluded, so 0 is reported.
            if (Low == 9999)
                Low = 0;
            // Low stays null when no data row matched, and 0 is reported. The middle element is a
            // boxed double 0.0 on the early returns and a boxed float here, so callers should
            // convert it rather than cast it.
            return new Object[] { Low == null ? 0 : Low.Value, (Times == 0) ? 0 : ((Single)Total) / ((Single)Times), High };
        }

        /// <summary>
        /// Same per-player aggregation, limited to one enemy name.
        /// </summary>
        public object[] NamedAtkCalculateLowAvgHigh(EntityInfo Player, NamedDamageType DamageType, String EnemyName) {
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            if (PlayerRow == null)
                return new Object[] { 0, 0.0, 0 };
            Object[] Result = new Object[] { 0, 0.0, 0 };
            String Filter = String.Format("{0}={1}", _Database.AttackNames.AttackTypeColumn.ColumnName, (Byte)DamageType);
            DataRow[] AttackNames = _Database.AttackNames.Select(Filter);
            if (AttackNames.Length == 0)
                return Result;
            int? Low = null; 
            int High = 0; int Total = 0; int Times = 0;
            foreach (DataRow AttackRow in AttackNames) {
                Guid ID = (Guid)AttackRow["AttackNameID"];
                Filter = String.Format("{0}='{1}' AND ({2}='{3}') AND ({4}='{5}')", 
                    _Database.NamedAttackData.AttackNameIDColumn.ColumnName, ID, 
                    _Database.Players.PlayerIDColumn.ColumnName, PlayerRow.PlayerID,
                    _Database.NamedAttackData.EnemyNameColumn.ColumnName, EnemyName.Replace("'", "''"));
                DataRow[] Rows = _Database.NamedAttackData.Select(Filter);
                foreach (BraroVik_SaveDataSet.NamedAttackDataRow Row in Rows) {
                    string Statistic;
                    int NewLow;
                    Statistic = String.Format("SUM({0})", _Database.NamedAttackData.TimesUsedColumn.ColumnName);
                    Times += NamedAtkComputeColumn(Statistic, Filter);
                    if (_Parse.Settings.IncludeHitsForZero) {
                        Statistic = String.Format("MIN({0})", _Database.NamedAttackData.LowColumn.ColumnName);
                        NewLow = NamedAtkComputeColumn(Statistic, Filter);
                    }
                    else {
                        Statistic = String.Format("MIN({0})", _Database.NamedAttackData.NonZeroLowColumn.ColumnName);
                        NewLow = NamedAtkComputeColumn(Statistic, Filter);
                        Times -= NamedAtkComputeColumn(String.Format("SUM({0})", _Database.NamedAttackData.ZeroCountColumn.ColumnName), Filter);
                    }
                    Low = Low == null ? NewLow : Math.Min(Low.Value, NewLow);
                    Statistic = String.Format("MAX({0})", _Database.NamedAttackData.HighColumn.ColumnName);
                    High = Math.Max(NamedAtkComputeColumn(Statistic, Filter), High);
                    Statistic = String.Format("SUM({0})", _Database.NamedAttackData.TotalColumn.ColumnName);
                    Total += NamedAtkComputeColumn(Statistic, Filter);
                }
            }
            if (Low == 9999)
                Low = 0;
            return new Object[] { Low == null ? 0 : Low.Value, (Times == 0) ? 0 : ((Single)Total) / ((Single)Times), High };
        }

        /// <summary>
        /// All-player version that reads each matching row's columns directly instead of calling
        /// Compute.
        /// </summary>
        public object[] NamedAtkCalculateLowAvgHigh(NamedDamageType DamageType) {
            string Filter = String.Format("{0}={1}", _Database.AttackNames.AttackTypeColumn.ColumnName, (byte)DamageType);
            DataRow[] AttackNames = _Database.AttackNames.Select(Filter);
            if (AttackNames.Length == 0)
                return new Object[] { 0, 0.0, 0 };
            int? Low = null;
            int High = 0; int Total = 0; int Times = 0;
            foreach (DataRow AttackRow in AttackNames) {
                Guid ID = (Guid)AttackRow["AttackNameID"];
                Filter = String.Format("{0}='{1}'", _Database.NamedAttackData.AttackNameIDColumn.ColumnName, ID);
                DataRow[] Rows = _Database.NamedAttackData.Select(Filter);
                foreach (DataRow Row in Rows) {
                    Times += Convert.ToInt32(Row["TimesUsed"]);
                    if (_Parse.Settings.IncludeHitsForZero) {
                        Low = Low == null ? Convert.ToInt32(Row["Low"]) : Math.Min(Low.Value, Convert.ToInt32(Row["Low"]));
                    }
                    else {
                        Low = Low == null ? Convert.ToInt32(Row["NonZeroLow"]) : Math.Min(Low.Value, Convert.ToInt32(Row["NonZeroLow"]));
                        // With zero hits excluded, each row's ZeroCount is taken off the hit
                        // count, as in the Compute-based readers.
                        Times -= Convert.ToInt32(Row["ZeroCount"]);
                    }
                    High = Math.Max(Convert.ToInt32(Row["High"]), High);
                    Total += Convert.ToInt32(Row["Total"]);
                }
            }
            // Covers both "no data rows" (null) and "only zero hits" (9999).
            if (Low == 9999 || Low == null)
                Low = 0;
            return new Object[] { Low.Value, (Times == 0) ? 0 : ((float)Total) / ((float)Times), High };
        }

        /// <summary>
        /// Same direct row reading, limited to one enemy name.
        /// </summary>
        public object[] NamedAtkCalculateLowAvgHigh(NamedDamageType DamageType, String EnemyName) {
            string Filter = String.Format("{0}={1}", _Database.AttackNames.AttackTypeColumn.ColumnName, (byte)DamageType);
            DataRow[] AttackNames = _Database.AttackNames.Select(Filter);
            if (AttackNames.Length == 0)
                return new Object[] { 0, 0.0, 0 };
            int? Low = null;
            int High = 0; int Total = 0; int Times = 0;
            foreach (DataRow AttackRow in AttackNames) {
                Guid ID = (Guid)AttackRow["AttackNameID"];
                Filter = String.Format("({0}='{1}') AND ({2}='{3}')", 
                    _Database.NamedAttackData.AttackNameIDColumn.ColumnName, ID,
                    _Database.NamedAttackData.EnemyNameColumn.ColumnName, EnemyName.Replace("'", "''"));
                DataRow[] Rows = _Database.NamedAttackData.Select(Filter);
                foreach (DataRow Row in Rows) {
                    Times += Convert.ToInt32(Row["TimesUsed"]);
                    if (_Parse.Settings.IncludeHitsForZero) {
                        Low = Low == null ? Convert.ToInt32(Row["Low"]) : Math.Min(Low.Value, Convert.ToInt32(Row["Low"]));
                    }
                    else {
                        Low = Low == null ? Convert.ToInt32(Row["NonZeroLow"]) : Math.Min(Low.Value, Convert.ToInt32(Row["NonZeroLow"]));
                        Times -= Convert.ToInt32(Row["ZeroCount"]);
                    }
                    High = Math.Max(Convert.ToInt32(Row["High"]), High);
                    Total += Convert.ToInt32(Row["Total"]);
                }
            }
            if (Low == 9999 || Low == null)
                Low = 0;
            // Here a count of 0 becomes 1, so the average is Total / 1 instead of the 0 returned
            // by the other overloads.
            if (Times == 0)
                Times = 1;
            return new object[] { Low.Value, ((float)Total) / ((float)Times), High };
        }

        /// <summary>
        /// Sums Total for one player over every attack name of the type; the player must have a
        /// Players row, because PlayerID is read without a check.
        /// </summary>
        public int NamedAtkCalculateDamageTotal(EntityInfo Player, NamedDamageType DamageType) {
            string Filter = String.Format("{0}={1}", _Database.AttackNames.AttackTypeColumn.ColumnName, (byte)DamageType);
            DataRow[] AttackNames = _Database.AttackNames.Select(Filter);
            if (AttackNames.Length == 0)
                return 0;
            int Total = 0;
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            foreach (DataRow AttackRow in AttackNames) {
                Guid ID = (Guid)AttackRow["AttackNameID"];
                string Statistic = String.Format("SUM({0})", _Database.NamedAttackData.TotalColumn.ColumnName);
                Filter = String.Format("{0}='{1}' AND ({2}='{3}')", 
                    _Database.NamedAttackData.AttackNameIDColumn.ColumnName, ID, 
                    _Database.Players.PlayerIDColumn.ColumnName, PlayerRow.PlayerID);
                Total += NamedAtkComputeColumn(Statistic, Filter);
            }
            return Total;
        }

        public int NamedAtkCalculateDamageTotal(EntityInfo Player, NamedDamageType DamageType, String EnemyName) {
            string Filter = String.Format("{0}={1}", _Database.AttackNames.AttackTypeColumn.ColumnName, (byte)DamageType);
            DataRow[] AttackNames = _Database.AttackNames.Select(Filter);
            if (AttackNames.Length == 0)
                return 0;
            int Total = 0;
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            foreach (DataRow AttackRow in AttackNames) {
                Guid ID = (Guid)AttackRow["AttackNameID"];
                String Statistic = String.Format("SUM({0})", _Database.NamedAttackData.TotalColumn.ColumnName);
                Filter = String.Format("{0}='{1}' AND ({2}='{3}') AND ({4}='{5}')", 
                    _Database.NamedAttackData.AttackNameIDColumn.ColumnName, ID,
                    _Database.Players.PlayerIDColumn.ColumnName, PlayerRow.PlayerID,
                    _Database.NamedAttackData.EnemyNameColumn.ColumnName, EnemyName.Replace("'", "''"));
                Total += NamedAtkComputeColumn(Statistic, Filter);
            }
            return Total;
        }

        /// <summary>
        /// Total named damage for one player across all types and enemies, in a single Compute call
        /// with no attack-name lookup.
        /// </summary>
        public int NamedAtkCalculateDamageTotal(EntityInfo Player) {
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            String Statistic = String.Format("SUM({0})", _Database.NamedAttackData.TotalColumn.ColumnName);
            String Filter = String.Format("({0}='{1}')", 
                _Database.NamedAttackData.PlayerIDColumn.ColumnName, PlayerRow.PlayerID);
            return NamedAtkComputeColumn(Statistic, Filter);
        }

        public int NamedAtkCalculateDamageTotal(EntityInfo Player, String EnemyName) {
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            String Statistic = String.Format("SUM({0})", _Database.NamedAttackData.TotalColumn.ColumnName);
            String Filter = String.Format("({0}='{1}') AND ({2}='{3}')", 
                _Database.NamedAttackData.PlayerIDColumn.ColumnName, PlayerRow.PlayerID,
                _Database.NamedAttackData.EnemyNameColumn.ColumnName, EnemyName.Replace("'", "''"));
            return NamedAtkComputeColumn(Statistic, Filter);
        }

        /// <summary>
        /// Sums Total over every attack name of the type for all players.
        /// </summary>
        public int NamedAtkCalculateDamageTotal(NamedDamageType DamageType) {
            string Filter = String.Format("{0}={1}", _Database.AttackNames.AttackTypeColumn.ColumnName, (byte)DamageType);
            DataRow[] AttackNames = _Database.AttackNames.Select(Filter);
            if (AttackNames.Length == 0)
                return 0;
            int Total = 0;
            foreach (DataRow AttackRow in AttackNames) {
                Guid ID = (Guid)AttackRow["AttackNameID"];
                String Statistic = String.Format("SUM({0})", _Database.NamedAttackData.TotalColumn.ColumnName);
                Filter = String.Format("{0}='{1}'", _Database.NamedAttackData.AttackNameIDColumn.ColumnName, ID);
                Total += NamedAtkComputeColumn(Statistic, Filter);
            }
            return Total;
        }

        public int NamedAtkCalculateDamageTotal(NamedDamageType DamageType, String EnemyName) { 
            string Filter = String.Format("{0}={1}", _Database.AttackNames.AttackTypeColumn.ColumnName, (byte)DamageType);
            DataRow[] AttackNames = _Database.AttackNames.Select(Filter);
            if (AttackNames.Length == 0)
                return 0;
            int Total = 0;
            foreach (DataRow AttackRow in AttackNames) {
                Guid ID = (Guid)AttackRow["AttackNameID"];
                String Statistic = String.Format("SUM({0})", _Database.NamedAttackData.TotalColumn.ColumnName);
                Filter = String.Format("({0}='{1}') AND ({2}='{3}')", 
                    _Database.NamedAttackData.AttackNameIDColumn.ColumnName, ID,
                    _Database.NamedAttackData.EnemyNameColumn.ColumnName, EnemyName.Replace("'", "''"));
                Total += NamedAtkComputeColumn(Statistic, Filter);
            }
            return Total;
        }

        /// <summary>
        /// Usage count for one player and type; unlike the total overloads, an unknown player
        /// returns 0.
        /// </summary>
        public int NamedAtkCalculateDamageTimesUsed(EntityInfo Player, NamedDamageType DamageType) {
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            if (PlayerRow == null)
                return 0;
            string Filter = String.Format("{0}={1}", _Database.AttackNames.AttackTypeColumn.ColumnName, (byte)DamageType);
            DataRow[] AttackNames = _Database.AttackNames.Select(Filter);
            if (AttackNames.Length == 0)
                return 0;
            int Total = 0;
            foreach (DataRow AttackRow in AttackNames) {
                Guid ID = (Guid)AttackRow["AttackNameID"];
                String Statistic = String.Format("SUM({0})", _Database.NamedAttackData.TimesUsedColumn.ColumnName);
                Filter = String.Format("{0}='{1}' AND ({2}='{3}')", 
                    _Database.NamedAttackData.AttackNameIDColumn.ColumnName, ID,
                    _Database.Players.PlayerIDColumn.ColumnName, PlayerRow.PlayerID);
                Total += NamedAtkComputeColumn(Statistic, Filter);
            }
            return Total;
        }

        public int NamedAtkCalculateDamageTimesUsed(EntityInfo Player, NamedDamageType DamageType, String EnemyName) {
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            if (PlayerRow == null)
                return 0;
            string Filter = String.Format("{0}={1}", _Database.AttackNames.AttackTypeColumn.ColumnName, (byte)DamageType);
            DataRow[] AttackNames = _Database.AttackNames.Select(Filter);
            if (AttackNames.Length == 0)
                return 0;
            int Total = 0;
            foreach (DataRow AttackRow in AttackNames) {
                Guid ID = (Guid)AttackRow["AttackNameID"];
                String Statistic = String.Format("SUM({0})", _Database.NamedAttackData.TimesUsedColumn.ColumnName);
                Filter = String.Format("{0}='{1}' AND ({2}='{3}') AND ({4}='{5}')", 
                    _Database.NamedAttackData.AttackNameIDColumn.ColumnName, ID,
                    _Database.Players.PlayerIDColumn.ColumnName, PlayerRow.PlayerID,
                    _Database.NamedAttackData.EnemyNameColumn.ColumnName, EnemyName.Replace("'", "''"));
                Total += NamedAtkComputeColumn(Statistic, Filter);
            }
            return Total;
        }

        /// <summary>
        /// All-player usage count, adding TimesUsed row by row.
        /// </summary>
        public int NamedAtkCalculateDamageTimesUsed(NamedDamageType DamageType) {
            string Filter = String.Format("{0}={1}", _Database.AttackNames.AttackTypeColumn.ColumnName, (byte)DamageType);
            DataRow[] AttackNames = _Database.AttackNames.Select(Filter);
            if (AttackNames.Length == 0)
                return 0;
            int Times = 0;
            foreach (DataRow AttackRow in AttackNames) {
                Guid ID = (Guid)AttackRow["AttackNameID"];
                Filter = String.Format("{0}='{1}'", _Database.NamedAttackData.AttackNameIDColumn.ColumnName, ID);
                DataRow[] Rows = _Database.NamedAttackData.Select(Filter);
                foreach (DataRow Row in Rows) {
                    Times += Convert.ToInt32(Row["TimesUsed"]);
                }
            }
            return Times;
        }

        public int NamedAtkCalculateDamageTimesUsed(NamedDamageType DamageType, String EnemyName) {
            string Filter = String.Format("{0}={1}", _Database.AttackNames.AttackTypeColumn.ColumnName, (byte)DamageType);
            DataRow[] AttackNames = _Database.AttackNames.Select(Filter);
            if (AttackNames.Length == 0)
                return 0;
            int Times = 0;
            foreach (DataRow AttackRow in AttackNames) {
                Guid ID = (Guid)AttackRow["AttackNameID"];
                Filter = String.Format("({0}='{1}') AND ({2}='{3}')", 
                    _Database.NamedAttackData.AttackNameIDColumn.ColumnName, ID,
                    _Database.NamedAttackData.EnemyNameColumn.ColumnName, EnemyName.Replace("'", "''"));
                DataRow[] Rows = _Database.NamedAttackData.Select(Filter);
                foreach (DataRow Row in Rows) {
                    Times += Convert.ToInt32(Row["TimesUsed"]);
                }
            }
            return Times;
        }

        /// <summary>
        /// Same DBNull-to-0 mapping as PhysAtkComputeColumn, applied to NamedAttackData.
        /// </summary>
        private int NamedAtkComputeColumn(string Expression, string Filter) {
            //Get the value from the SQL Database.
            Object Result = _Database.NamedAttackData.Compute(Expression, Filter);

            //If the database returned null, give a low, average and high of 0.
            if (Result.Equals(DBNull.Value))
                return 0;

            //Otherwise, return what we got.
            else
                return Convert.ToInt32(Result);
        }
        #endregion
        #endregion

        #region RawChatLog
        private int _RawChatLinesSinceFlush;
        /// <summary>
        /// The counter is reset even in memory-only mode, so RawChatAddLine keeps its cadence
        /// without writing anything.
        /// </summary>
        private void RawChatFlush() {
            _RawChatLinesSinceFlush = 0;
            if (_LogToFile)
                this.chatLogAdapter.Update(_Database.ChatLog);
        }

        /// <summary>
        /// Appends one chat line in memory, reports the new line count, and writes the chat table
        /// once the lines since the last write reach the flush rate.
        /// </summary>
        public void RawChatAddLine(string FullHeader, DateTime Time, byte ChatCode, string Text, uint LineNumber, uint ConversationThread) {
            // The unsigned line number and thread are stored as int columns and cast back to uint
            // in RawChatGetLine.
            _Database.ChatLog.AddChatLogRow(Time, ChatCode, (int)LineNumber, (int)ConversationThread, FullHeader, Text);
            this._RawChatLinesSinceFlush++;
            if (_Parse.Events.OnRawChatLineCountChanged != null)
                _Parse.Events.OnRawChatLineCountChanged(_Database.ChatLog.Count);
            // With a rate of 50, the 50th line since the last write calls RawChatFlush, which
            // resets the counter to 0.
            if (_RawChatFlushRate == 0)
                return;
            if (_RawChatLinesSinceFlush >= _RawChatFlushRate)
                this.RawChatFlush();
        }

        /// <summary>
        /// The index is a position in ChatLog.Rows; out-of-range indexes throw.
        /// </summary>
        public ChatHistoryLine RawChatGetLine(int Index) {
            BraroVik_SaveDataSet.ChatLogRow SelectedRow = (BraroVik_SaveDataSet.ChatLogRow)_Database.ChatLog.Rows[Index];
            return new ChatHistoryLine(SelectedRow.DateTime, SelectedRow.ChatCode, SelectedRow.Text, (uint)SelectedRow.LineNumber, (uint)SelectedRow.ConversationThread);
        }

        public int RawChatCountLines() {
            return _Database.ChatLog.Count;
        }

        /// <summary>
        /// Replays stored chat lines through the callback with threshold flushing paused, then
        /// flushes once and restores the previous threshold.
        /// </summary>
        public void RawChatScanLines(ParseInstance.ReparseLineDelegate Callback) {
            int StatsPerFlush = _LazyUpdater.StatsPerFlush;
            // Setting 0 first flushes anything pending, then lets changes made during the replay
            // accumulate without writes.
            _LazyUpdater.StatsPerFlush = 0;
            // In Upgrade mode the old lines already in memory are copied before the new file's
            // chat table is loaded, and the replay runs over the copy.
            if (_Parse.Settings.FileMode == FileMode.Upgrade) {
                //We need to load up the old database here. We can't have it in two places at once, though.
                BraroVik_SaveDataSet OldDataSet = (BraroVik_SaveDataSet)_Database.Copy();
                //Fill in the datatable with the new information.
                this.chatLogAdapter.Fill(_Database.ChatLog);
                //Parse 'em all!
                foreach (BraroVik_SaveDataSet.ChatLogRow Row in OldDataSet.ChatLog) {
                    Callback(Row.RawHeader, Row.DateTime, Row.ChatCode, Row.Text, (uint)Row.LineNumber, (uint)Row.ConversationThread);
                }
                OldDataSet.Dispose();
            } else {
                //Fill in the datatable with the new information.
                this.chatLogAdapter.Fill(_Database.ChatLog);
                // Other modes load the file's chat table into memory and replay it in row order.
                foreach (BraroVik_SaveDataSet.ChatLogRow Row in _Database.ChatLog) {
                    Callback(Row.RawHeader, Row.DateTime, Row.ChatCode, Row.Text, (uint)Row.LineNumber, (uint)Row.ConversationThread);
                }
            }
            // One full write for everything the replay produced.
            this.Flush();
            // Restoring the saved threshold flushes again if the count still pending has already
            // reached it.
            _LazyUpdater.StatsPerFlush = StatsPerFlush;
        }
        #endregion

        #region Battles
        /// <summary>
        /// Records a kill and opens a new battle for the enemy, returning the battle ID under which
        /// its drops are later stored.
        /// </summary>
        public Guid BtlRegisterEnemyDeath(EntityInfo Enemy, uint ConversationThread) {
            // The enemy must be resolved as an Enemy; otherwise RecordEntity returns Guid.Empty
            // and the row lookup below finds nothing.
            Guid EnemyID = RecordEntity(Enemy);

            BraroVik_SaveDataSet.EnemiesRow EnemyRow = _Database.Enemies.FindByEnemyID(EnemyID);
            // Each death adds 1 to the enemy's kill column and adds a Battles row with a new Guid.
            EnemyRow.TimesKilled++;
            BraroVik_SaveDataSet.BattlesRow NewEncounter = _Database.Battles.AddBattlesRow(Guid.NewGuid(), EnemyRow);

            // The kill update and the new battle row count as two changes.
            _LazyUpdater.StatsUpdated += 2;
            // The collector gets the battle ID and conversation thread, so drops reported later
            // can be grouped under this battle.
            _DropCollector.RegisterEnemyDeath(Enemy, NewEncounter.BattleID, ConversationThread);

            return NewEncounter.BattleID;
        }

        public int BtlCountBattles() {
            return _Database.Battles.Count;
        }

        /// <summary>
        /// Battles for one enemy, counted by selecting the rows whose EnemyID matches.
        /// </summary>
        public int BtlCountBattles(Guid EnemyID) {
            string Filter = String.Format("{0}='{1}'", 
                _Database.Battles.EnemyIDColumn.ColumnName, EnemyID);
            return _Database.Battles.Select(Filter).Length;
        }

        private int BtlComputeColumn(string Expression, string Filter) {
            //Get the value from the SQL Database.
            Object Result = _Database.Battles.Compute(Expression, Filter);

            //If the database returned null, give a low, average and high of 0.
            if (Result.Equals(DBNull.Value))
                return 0;

            //Otherwise, return what we got.
            else
                return Convert.ToInt32(Result);
        }
        #endregion

        #region Loot
        public int ItemGetCount() {
            return _Database.Items.Count;
        }
        public int ItemsDugGetCount() {
            return _Database.LootDug.Count;
        }
        public int ItemsMinedGetCount() {
            return _Database.LootMined.Count;
        }
        /// <summary>
        /// These index into the typed tables by row position, so positions shift when rows are
        /// cleared.
        /// </summary>
        public BraroVik_SaveDataSet.ItemsRow ItemLookup(int Index) {
            return _Database.Items[Index];
        }
        public BraroVik_SaveDataSet.LootDugRow ItemDugLookup(int Index) {
            return _Database.LootDug[Index];
        }
        public BraroVik_SaveDataSet.LootMinedRow ItemMinedLookup(int Index) {
            return _Database.LootMined[Index];
        }

        /// <summary>
        /// Total item count across all battles and enemies; a battle that dropped 2 and another
        /// that dropped 1 give 3.
        /// </summary>
        public int LootCountTotalDrops(Guid ItemID) {
            string Expression = String.Format("SUM({0})", _Database.LootData.DropCountColumn.ColumnName);
            string Filter = String.Format("{0}='{1}'", _Database.LootData.ItemIDColumn.ColumnName, ItemID);
            return this.LootComputeColumn(Expression, Filter);
        }
        /// <summary>
        /// Visits each battle of the enemy and adds the DropCount of that battle's LootData row for
        /// the item, when there is one.
        /// </summary>
        public int LootCountTotalDrops(Guid ItemID, Guid EnemyID) {
            string Filter = String.Format("{0}='{1}'", _Database.Battles.EnemyIDColumn.ColumnName, EnemyID);
            DataRow[] Rows = _Database.Battles.Select(Filter);
            int DropCount = 0;
            foreach (DataRow Row in Rows) {
                BraroVik_SaveDataSet.BattlesRow BRow = (BraroVik_SaveDataSet.BattlesRow)Row;
                BraroVik_SaveDataSet.LootDataRow DRow = _Database.LootData.FindByBattleIDItemID(BRow.BattleID, ItemID);
                if (DRow != null)
                    DropCount += DRow.DropCount;
            }
            return DropCount;
        }

        /// <summary>
        /// A null item name becomes an empty string in the filter, so it only matches rows with an
        /// empty name.
        /// </summary>
        public int LootCountTotalDug(string ItemName) {
            string Expression = String.Format("SUM({0})", _Database.LootDug.DiggingCountColumn.ColumnName);
            string Filter = String.Format("{0}='{1}'", _Database.LootDug.ItemNameColumn.ColumnName, ItemName == null ? null : ItemName.Replace("'", "''"));
            return this.LootDugComputeColumn(Expression, Filter);
        }
        public int LootCountTotalMined(string ItemName) {
            string Expression = String.Format("SUM({0})", _Database.LootMined.MiningCountColumn.ColumnName);
            string Filter = String.Format("{0}='{1}'", _Database.LootMined.ItemNameColumn.ColumnName, ItemName == null ? null : ItemName.Replace("'", "''"));
            return this.LootMinedComputeColumn(Expression, Filter);
        }

        /// <summary>
        /// A null filter makes Compute aggregate every row in the table.
        /// </summary>
        public int CountTotalDug() {
            string Expression = String.Format("SUM({0})", _Database.LootDug.DiggingCountColumn.ColumnName);
            return this.LootDugComputeColumn(Expression, null);
        }
        public int CountTotalMined() {
            string Expression = String.Format("SUM({0})", _Database.LootMined.MiningCountColumn.ColumnName);
            return this.LootMinedComputeColumn(Expression, null);
        }

        /// <summary>
        /// COUNT gives the number of LootData rows for the item, one per battle in which it
        /// dropped, so the example above yields 2.
        /// </summary>
        public int LootCountDropEvents(Guid ItemID) {
            string Expression = String.Format("COUNT({0})", _Database.LootData.DropCountColumn.ColumnName);
            string Filter = String.Format("{0}='{1}'", _Database.LootData.ItemIDColumn.ColumnName, ItemID);
            return this.LootComputeColumn(Expression, Filter);
        }
        /// <summary>
        /// Counts the enemy's battles that have a LootData row for the item, ignoring how many
        /// dropped in each.
        /// </summary>
        public int LootCountDropEvents(Guid ItemID, Guid EnemyID) {
            string Filter = String.Format("{0}='{1}'", _Database.Battles.EnemyIDColumn.ColumnName, EnemyID);
            DataRow[] Rows = _Database.Battles.Select(Filter);
            int DropCount = 0;
            foreach (DataRow Row in Rows) {
                BraroVik_SaveDataSet.BattlesRow BRow = (BraroVik_SaveDataSet.BattlesRow)Row;
                BraroVik_SaveDataSet.LootDataRow DRow = _Database.LootData.FindByBattleIDItemID(BRow.BattleID, ItemID);
                if (DRow != null)
                    DropCount++;
            }
            return DropCount;
        }

        /// <summary>
        /// These helpers share the DBNull-to-0 mapping, each on its own table.
        /// </summary>
        private int LootComputeColumn(string Expression, string Filter) {
            //Get the value from the SQL Database.
            Object Result = _Database.LootData.Compute(Expression, Filter);

            //If the database returned null, give a low, average and high of 0.
            if (Result.Equals(DBNull.Value))
                return 0;

            //Otherwise, return what we got.
            else
                return Convert.ToInt32(Result);
        }

        private int LootDugComputeColumn(string Expression, string Filter) {
            //Get the value from the SQL Database.
            Object Result = _Database.LootDug.Compute(Expression, Filter);

            //If the database returned null, give a low, average and high of 0.
            if (Result.Equals(DBNull.Value))
                return 0;

            //Otherwise, return what we got.
            else
                return Convert.ToInt32(Result);
        }
        private int LootMinedComputeColumn(string Expression, string Filter) {
            //Get the value from the SQL Database.
            Object Result = _Database.LootMined.Compute(Expression, Filter);

            //If the database returned null, give a low, average and high of 0.
            if (Result.Equals(DBNull.Value))
                return 0;

            //Otherwise, return what we got.
            else
                return Convert.ToInt32(Result);
        }

        /// <summary>
        /// Turns one finished loot table into LootData rows for the given battle, counting one
        /// change per item and raising OnItemsChanged once afterwards, even when the table is
        /// empty.
        /// </summary>
        void _DropCollector_OnLootTableCompleted(Guid BattleID, LootTable Table) {
            foreach (KeyValuePair<string, short> TableEntry in Table) {
                string ItemName = TableEntry.Key;
                short DropCount = TableEntry.Value;
                // The item row is expected to exist already, added by LootRegisterItemDrop when
                // the drop was first reported.
                BraroVik_SaveDataSet.ItemsRow FileItem = _Database.Items.FindByItemName(ItemName);
                BraroVik_SaveDataSet.BattlesRow Row = _Database.Battles.FindByBattleID(BattleID);
                _Database.LootData.AddLootDataRow(Row, FileItem, DropCount);
                _LazyUpdater.StatsUpdated++;
            }
            if (_Parse.Events.OnItemsChanged != null)
                _Parse.Events.OnItemsChanged();
        }

        /// <summary>
        /// Makes sure the item has an index row, then passes the drop to the collector, which
        /// groups it by enemy and conversation thread.
        /// </summary>
        public void LootRegisterItemDrop(EntityInfo Enemy, string ItemName, uint ConversationThread) {
            BraroVik_SaveDataSet.ItemsRow FileItem = _Database.Items.FindByItemName(ItemName);
            if (FileItem == null) {
                // Only a new item counts as a change here; the LootData row is counted later, when
                // the loot table completes.
                FileItem = _Database.Items.AddItemsRow(Guid.NewGuid(), ItemName);
                _LazyUpdater.StatsUpdated++;
            }
            _DropCollector.RegisterEnemyDrop(Enemy, ItemName, ConversationThread);
        }

        /// <summary>
        /// Digging results are kept per item name without enemies or battles: a new name starts at
        /// 1, and later finds add 1.
        /// </summary>
        public void LootRegisterItemDug(string ItemName) {
            BraroVik_SaveDataSet.LootDugRow FileItem = _Database.LootDug.FindByItemName(ItemName);
            if (FileItem == null) {
                FileItem = _Database.LootDug.AddLootDugRow(ItemName, 1);
            } else
                FileItem.DiggingCount++;
            _LazyUpdater.StatsUpdated++;
            if (_Parse.Events.OnItemsDugChanged != null)
                _Parse.Events.OnItemsDugChanged();
        }

        /// <summary>
        /// Mining follows the same count-per-name pattern as digging, with its own table and change
        /// event.
        /// </summary>
        public void LootRegisterItemMined(string ItemName) {
            BraroVik_SaveDataSet.LootMinedRow FileItem = _Database.LootMined.FindByItemName(ItemName);
            if (FileItem == null) {
                FileItem = _Database.LootMined.AddLootMinedRow(ItemName, 1);
            } else
                FileItem.MiningCount++;
            _LazyUpdater.StatsUpdated++;
            if (_Parse.Events.OnItemsMinedChanged != null)
                _Parse.Events.OnItemsMinedChanged();
        }
        #endregion

        #region Salvage
        /// <summary>
        /// Player ID to obtained cells; null when salvage tracking is off.
        /// </summary>
        Dictionary<Guid, PlayerSalvageInfo> _SalvageCells;

        /// <summary>
        /// Holds the set of cells one player has obtained.
        /// </summary>
        class PlayerSalvageInfo {
            private Guid _PlayerGuid;
            private List<Salvage.SalvageInfo.Cell> _ObtainedCells;

            public PlayerSalvageInfo(Guid PlayerGuid) {
                _PlayerGuid = PlayerGuid;
                _ObtainedCells = new List<Salvage.SalvageInfo.Cell>();
            }

            public void RegisterCellObtained(Salvage.SalvageInfo.Cell CellType) {
                // Duplicates are ignored, so each cell type appears at most once per player.
                if (!_ObtainedCells.Contains(CellType))
                    _ObtainedCells.Add(CellType);
            }

            public bool HasObtainedCell(Salvage.SalvageInfo.Cell CellType) {
                return _ObtainedCells.Contains(CellType);
            }

            public IEnumerable<Salvage.SalvageInfo.Cell> Cells {
                get { return _ObtainedCells; }
            }
        }

        /// <summary>
        /// Records a cell for a known player, creating that player's entry on first use; it does
        /// nothing when tracking is off or the player has no Players row.
        /// </summary>
        public void SalvageRegisterCellObtained(EntityInfo Player, Salvage.SalvageInfo.Cell CellType) {
            if (_SalvageCells == null)
                return;

            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(Player.EntityName);
            if (PlayerRow == null)
                return;


            PlayerSalvageInfo SalvageData;
            bool PlayerAlreadyExists = _SalvageCells.TryGetValue(PlayerRow.PlayerID, out SalvageData);
            if (!PlayerAlreadyExists)
                _SalvageCells.Add(PlayerRow.PlayerID, SalvageData = new PlayerSalvageInfo(PlayerRow.PlayerID));

            SalvageData.RegisterCellObtained(CellType);
            // The change event passes the player's name, which is raised even when the cell was
            // already recorded.
            if (_Parse.Events.OnSalvageEntityChanged != null)
                _Parse.Events.OnSalvageEntityChanged(Player.EntityName);
        }

        /// <summary>
        /// False covers every missing case: unknown player, tracking off, or no cells recorded for
        /// the player.
        /// </summary>
        public bool SalvageQueryCellObtained(string PlayerName, Salvage.SalvageInfo.Cell Cell) {
            BraroVik_SaveDataSet.PlayersRow PlayerRow = _Database.Players.FindByPlayerName(PlayerName);
            if (PlayerRow == null)
                return false;

            if (_SalvageCells == null)
                return false;

            PlayerSalvageInfo SalvageData;
            bool PlayerDataExists = _SalvageCells.TryGetValue(PlayerRow.PlayerID, out SalvageData);
            if (!PlayerDataExists)
                return false;

            return SalvageData.HasObtainedCell(Cell);
        }
        #endregion
    }
}
