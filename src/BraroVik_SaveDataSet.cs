/*
 * Holds an in-memory relational store as a typed DataSet of twelve typed tables with typed column
 * accessors, row-adding methods that take typed values and parent rows, key lookups and name
 * scans, and typed row classes. The constructor runs InitClass, which creates the tables with
 * their keys and non-null rules, then adds six relations between Guid ID columns that create no
 * foreign-key constraints. Table and column references are cached in fields that must match the
 * Tables and Columns collections by name, so Clone re-reads them through InitVars. With
 * EnforceConstraints on, Rows.Add throws on a duplicate key or a missing required value instead of
 * storing it.
 */
namespace BraroVik {
    public partial class BraroVik_SaveDataSet : global::System.Data.DataSet {

        /// <summary>
        /// Cached reference to the table of this type that sits in base.Tables; InitClass fills it
        /// when the set is built, InitVars re-reads it by name, and the ParseSettings property
        /// returns it without any lookup. ParseSettings takes part in no relation.
        /// </summary>
        private ParseSettingsDataTable tableParseSettings;

        /// <summary>
        /// Cached AttackNames table; it is the parent side of FK_NamedAttackData_AttackNames,
        /// matched on AttackNameID.
        /// </summary>
        private AttackNamesDataTable tableAttackNames;

        /// <summary>
        /// Cached PhysicalAttackData table; child of Players through FK_PhysicalAttackData_Players
        /// on PlayerID.
        /// </summary>
        private PhysicalAttackDataDataTable tablePhysicalAttackData;

        /// <summary>
        /// Cached Battles table; it is both a child (of Enemies, on EnemyID) and a parent (of
        /// LootData, on BattleID).
        /// </summary>
        private BattlesDataTable tableBattles;

        /// <summary>
        /// Cached ChatLog table; it has no key and belongs to no relation, so its rows are reached
        /// only by enumeration.
        /// </summary>
        private ChatLogDataTable tableChatLog;

        /// <summary>
        /// Cached Enemies table; parent of Battles on EnemyID.
        /// </summary>
        private EnemiesDataTable tableEnemies;

        /// <summary>
        /// Cached Items table; parent of LootData on ItemID.
        /// </summary>
        private ItemsDataTable tableItems;

        /// <summary>
        /// Cached LootData table; child of two parents at once, Battles on BattleID and Items on
        /// ItemID.
        /// </summary>
        private LootDataDataTable tableLootData;

        /// <summary>
        /// Cached NamedAttackData table; child of AttackNames on AttackNameID and of Players on
        /// PlayerID.
        /// </summary>
        private NamedAttackDataDataTable tableNamedAttackData;

        /// <summary>
        /// Cached Players table; parent of both attack tables through PlayerID.
        /// </summary>
        private PlayersDataTable tablePlayers;

        /// <summary>
        /// Cached LootDug table, keyed by item name rather than by an ID and related to no other
        /// table.
        /// </summary>
        private LootDugDataTable tableLootDug;

        /// <summary>
        /// Cached LootMined table; InitClass adds it last and it belongs to none of the relations
        /// built there.
        /// </summary>
        private LootMinedDataTable tableLootMined;

        /// <summary>
        /// Builds the full schema, so every table, key and relation exists once the constructor
        /// returns, and all tables start empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public BraroVik_SaveDataSet() {
            // BeginInit and EndInit bracket the work in InitClass as one initialization, following
            // the ISupportInitialize pattern that DataSet implements.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// Returns the cached field rather than searching base.Tables, so it is only as current as
        /// the last InitClass or InitVars call.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ParseSettingsDataTable ParseSettings {
            get {
                return this.tableParseSettings;
            }
        }

        /// <summary>
        /// Rows from this table are what AddNamedAttackDataRow takes as its first parent argument.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public AttackNamesDataTable AttackNames {
            get {
                return this.tableAttackNames;
            }
        }

        /// <summary>
        /// Rows of this table carry the PlayerID of a Players row, copied in by
        /// AddPhysicalAttackDataRow.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PhysicalAttackDataDataTable PhysicalAttackData {
            get {
                return this.tablePhysicalAttackData;
            }
        }

        /// <summary>
        /// Battles rows take their EnemyID from an Enemies row and give their BattleID to LootData
        /// rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public BattlesDataTable Battles {
            get {
                return this.tableBattles;
            }
        }

        /// <summary>
        /// ChatLog rows are only appended and enumerated; the table offers no Find method because
        /// it has no primary key.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ChatLogDataTable ChatLog {
            get {
                return this.tableChatLog;
            }
        }

        /// <summary>
        /// Enemies rows can be looked up by ID through the primary key or by name through a full
        /// scan.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public EnemiesDataTable Enemies {
            get {
                return this.tableEnemies;
            }
        }

        /// <summary>
        /// Items offers a positional indexer and a name scan besides its ID key.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ItemsDataTable Items {
            get {
                return this.tableItems;
            }
        }

        /// <summary>
        /// LootData rows are identified by the pair BattleID and ItemID.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public LootDataDataTable LootData {
            get {
                return this.tableLootData;
            }
        }

        /// <summary>
        /// NamedAttackData rows are identified by attack, player and enemy name together.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public NamedAttackDataDataTable NamedAttackData {
            get {
                return this.tableNamedAttackData;
            }
        }

        /// <summary>
        /// Players rows are found by name through a full scan; PlayerID is the value the two attack
        /// tables copy.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PlayersDataTable Players {
            get {
                return this.tablePlayers;
            }
        }

        /// <summary>
        /// LootDug rows are found through the primary key on ItemName.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public LootDugDataTable LootDug {
            get {
                return this.tableLootDug;
            }
        }

        /// <summary>
        /// LootMined is returned from the cached field like the others and is refreshed by InitVars
        /// after cloning.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public LootMinedDataTable LootMined {
            get {
                return this.tableLootMined;
            }
        }

        /// <summary>
        /// Copies schema only, as DataSet.Clone does: tables, columns, constraints and relations
        /// are copied, rows are not.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            // The cast holds because the copy is created as this same type.
            BraroVik_SaveDataSet cln = ((BraroVik_SaveDataSet)(base.Clone()));
            // Re-reads the cached table and column fields by name from the copy, so the copy's
            // typed properties return its own tables and not those of this set.
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Short form used after cloning: rebinds the table fields and, through initTable true,
        /// each table's column fields too.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }

        /// <summary>
        /// Rebinds each cached table field by looking the table up by name. A name that is absent
        /// leaves the field null and that table's own InitVars is skipped; a table that exists
        /// under the name but is not of the typed class makes the cast throw InvalidCastException.
        /// With initTable false only the table fields are refreshed and the column fields inside
        /// each table keep their old values.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            // The name must equal the TableName the table's constructor assigns; a table under any
            // other name comes back as null here without an error.
            this.tableParseSettings = ((ParseSettingsDataTable)(base.Tables["ParseSettings"]));
            // The same check-then-rebind pattern repeats below for each of the twelve tables, in
            // the same order InitClass adds them.
            if ((initTable == true)) {
                // The null test covers a set whose Tables lacks this name, for instance after
                // tables were removed.
                if ((this.tableParseSettings != null)) {
                    this.tableParseSettings.InitVars();
                }
            }
            this.tableAttackNames = ((AttackNamesDataTable)(base.Tables["AttackNames"]));
            if ((initTable == true)) {
                if ((this.tableAttackNames != null)) {
                    this.tableAttackNames.InitVars();
                }
            }
            this.tablePhysicalAttackData = ((PhysicalAttackDataDataTable)(base.Tables["PhysicalAttackData"]));
            if ((initTable == true)) {
                if ((this.tablePhysicalAttackData != null)) {
                    this.tablePhysicalAttackData.InitVars();
                }
            }
            // Battles is rebound like the others; each lookup is independent, so the order of
            // these blocks does not change the result.
            this.tableBattles = ((BattlesDataTable)(base.Tables["Battles"]));
            if ((initTable == true)) {
                if ((this.tableBattles != null)) {
                    this.tableBattles.InitVars();
                }
            }
            this.tableChatLog = ((ChatLogDataTable)(base.Tables["ChatLog"]));
            if ((initTable == true)) {
                if ((this.tableChatLog != null)) {
                    this.tableChatLog.InitVars();
                }
            }
            this.tableEnemies = ((EnemiesDataTable)(base.Tables["Enemies"]));
            if ((initTable == true)) {
                if ((this.tableEnemies != null)) {
                    this.tableEnemies.InitVars();
                }
            }
            this.tableItems = ((ItemsDataTable)(base.Tables["Items"]));
            if ((initTable == true)) {
                if ((this.tableItems != null)) {
                    this.tableItems.InitVars();
                }
            }
            this.tableLootData = ((LootDataDataTable)(base.Tables["LootData"]));
            if ((initTable == true)) {
                if ((this.tableLootData != null)) {
                    this.tableLootData.InitVars();
                }
            }
            this.tableNamedAttackData = ((NamedAttackDataDataTable)(base.Tables["NamedAttackData"]));
            if ((initTable == true)) {
                if ((this.tableNamedAttackData != null)) {
                    this.tableNamedAttackData.InitVars();
                }
            }
            this.tablePlayers = ((PlayersDataTable)(base.Tables["Players"]));
            if ((initTable == true)) {
                if ((this.tablePlayers != null)) {
                    this.tablePlayers.InitVars();
                }
            }
            this.tableLootDug = ((LootDugDataTable)(base.Tables["LootDug"]));
            if ((initTable == true)) {
                if ((this.tableLootDug != null)) {
                    this.tableLootDug.InitVars();
                }
            }
            // LootMined is rebound last; after this call every table property reflects the current
            // Tables collection.
            this.tableLootMined = ((LootMinedDataTable)(base.Tables["LootMined"]));
            if ((initTable == true)) {
                if ((this.tableLootMined != null)) {
                    this.tableLootMined.InitVars();
                }
            }
        }

        /// <summary>
        /// Creates the schema for a fresh set: names it, turns on constraint checking, creates and
        /// adds each typed table, then adds the relations. Relations come last because their
        /// columns must already belong to tables of this set; Relations.Add rejects columns from
        /// tables outside it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName becomes the root element name when the set is written or read as XML.
            this.DataSetName = "BraroVik_SaveDataSet";
            // With EnforceConstraints on, each Rows.Add or value change is checked against the
            // unique keys and AllowDBNull rules set in the tables' InitClass methods, and a
            // violation throws instead of being stored.
            this.EnforceConstraints = true;
            // Each table is created by its own constructor, which already defines its columns and
            // keys, and then added to Tables; the add order fixes the index order of Tables.
            this.tableParseSettings = new ParseSettingsDataTable();
            base.Tables.Add(this.tableParseSettings);
            this.tableAttackNames = new AttackNamesDataTable();
            base.Tables.Add(this.tableAttackNames);
            this.tablePhysicalAttackData = new PhysicalAttackDataDataTable();
            base.Tables.Add(this.tablePhysicalAttackData);
            this.tableBattles = new BattlesDataTable();
            base.Tables.Add(this.tableBattles);
            this.tableChatLog = new ChatLogDataTable();
            base.Tables.Add(this.tableChatLog);
            this.tableEnemies = new EnemiesDataTable();
            base.Tables.Add(this.tableEnemies);
            this.tableItems = new ItemsDataTable();
            base.Tables.Add(this.tableItems);
            this.tableLootData = new LootDataDataTable();
            base.Tables.Add(this.tableLootData);
            this.tableNamedAttackData = new NamedAttackDataDataTable();
            base.Tables.Add(this.tableNamedAttackData);
            this.tablePlayers = new PlayersDataTable();
            base.Tables.Add(this.tablePlayers);
            this.tableLootDug = new LootDugDataTable();
            base.Tables.Add(this.tableLootDug);
            this.tableLootMined = new LootMinedDataTable();
            base.Tables.Add(this.tableLootMined);
            // Links Enemies.EnemyID as parent to Battles.EnemyID as child. The last argument false
            // means no ForeignKeyConstraint is created: a Battles row may hold an EnemyID that
            // matches no Enemies row, and deleting an Enemies row leaves its Battles rows in
            // place. The relation still supports GetChildRows and GetParentRow navigation.
            this.Relations.Add(new global::System.Data.DataRelation("FK_Battles_Enemies", new global::System.Data.DataColumn[] {
                        this.tableEnemies.EnemyIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableBattles.EnemyIDColumn}, false));
            // Links Battles.BattleID to LootData.BattleID with the same no-constraint setting, so
            // the LootData rows of a battle can be reached from its Battles row.
            this.Relations.Add(new global::System.Data.DataRelation("FK_LootData_Battles", new global::System.Data.DataColumn[] {
                        this.tableBattles.BattleIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLootData.BattleIDColumn}, false));
            // Links Items.ItemID to LootData.ItemID; LootData thus has two parents, and a row's
            // parent in one relation is independent of its parent in the other.
            this.Relations.Add(new global::System.Data.DataRelation("FK_LootData_Items", new global::System.Data.DataColumn[] {
                        this.tableItems.ItemIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLootData.ItemIDColumn}, false));
            // Links Players.PlayerID to PhysicalAttackData.PlayerID; parent and child columns are
            // both Guid, and a type mismatch would make creating the relation fail.
            this.Relations.Add(new global::System.Data.DataRelation("FK_PhysicalAttackData_Players", new global::System.Data.DataColumn[] {
                        this.tablePlayers.PlayerIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePhysicalAttackData.PlayerIDColumn}, false));
            // Links AttackNames.AttackNameID to NamedAttackData.AttackNameID without a foreign-key
            // check.
            this.Relations.Add(new global::System.Data.DataRelation("FK_NamedAttackData_AttackNames", new global::System.Data.DataColumn[] {
                        this.tableAttackNames.AttackNameIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableNamedAttackData.AttackNameIDColumn}, false));
            // Links Players.PlayerID to NamedAttackData.PlayerID, so a Players row is the parent
            // in two relations, one per attack table.
            this.Relations.Add(new global::System.Data.DataRelation("FK_NamedAttackData_Players", new global::System.Data.DataColumn[] {
                        this.tablePlayers.PlayerIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableNamedAttackData.PlayerIDColumn}, false));
        }

        /// <summary>
        /// Signature for handlers that receive a LootMinedRowChangeEvent carrying the affected
        /// LootMined row and its DataRowAction.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void LootMinedRowChangeEventHandler(object sender, LootMinedRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ParseSettingsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Text key of the table; InitClass makes it the primary key, so setting names are
            /// unique and never null.
            /// </summary>
            private global::System.Data.DataColumn columnSettingName;

            /// <summary>
            /// StringValue, IntValue and BoolValue keep the default AllowDBNull true and may hold
            /// DBNull, which is why their row getters wrap the cast in a try block.
            /// </summary>
            private global::System.Data.DataColumn columnStringValue;

            private global::System.Data.DataColumn columnIntValue;

            private global::System.Data.DataColumn columnBoolValue;

            /// <summary>
            /// Sets TableName before InitClass so the set-level InitVars can find this table under
            /// the name ParseSettings.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ParseSettingsDataTable() {
                this.TableName = "ParseSettings";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Column objects are exposed so callers can index rows or build expressions without
            /// repeating column names as strings.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SettingNameColumn {
                get {
                    return this.columnSettingName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StringValueColumn {
                get {
                    return this.columnStringValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IntValueColumn {
                get {
                    return this.columnIntValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BoolValueColumn {
                get {
                    return this.columnBoolValue;
                }
            }

            /// <summary>
            /// Adds one setting row. For example AddParseSettingsRow("A", "x", 5, false) stores
            /// SettingName A with all three values set; a second call with "A", or with "a" while
            /// the table's CaseSensitive is false (the DataSet default), throws ConstraintException
            /// from the primary key and adds nothing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ParseSettingsRow AddParseSettingsRow(string SettingName, string StringValue, int IntValue, bool BoolValue) {
                // NewRow yields a ParseSettingsRow because NewRowFromBuilder is overridden; the
                // row stays detached until Rows.Add.
                ParseSettingsRow rowParseSettingsRow = ((ParseSettingsRow)(this.NewRow()));
                // Values go in the order InitClass added the columns: SettingName, StringValue,
                // IntValue, BoolValue. Reordering the columns without reordering this array would
                // put values into the wrong columns or fail type conversion.
                object[] columnValuesArray = new object[] {
                        SettingName,
                        StringValue,
                        IntValue,
                        BoolValue};
                // Assigning ItemArray writes all four columns at once; a null entry leaves that
                // column at its default, DBNull here.
                rowParseSettingsRow.ItemArray = columnValuesArray;
                // Rows.Add checks the key and non-null rules; on a violation it throws and the row
                // is not added.
                this.Rows.Add(rowParseSettingsRow);
                return rowParseSettingsRow;
            }

            /// <summary>
            /// Uses the primary key index, not a scan, and returns null when no row matches; string
            /// matching follows the table's CaseSensitive and Locale settings.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ParseSettingsRow FindBySettingName(string SettingName) {
                return ((ParseSettingsRow)(this.Rows.Find(new object[] {
                            SettingName})));
            }

            /// <summary>
            /// Lets foreach run directly over the table; the items are ParseSettingsRow objects at
            /// run time, so a loop variable of that type works.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// base.Clone makes the copy through CreateInstance and copies columns and constraints
            /// but no rows; InitVars then re-reads the column fields from the copy so its typed
            /// column properties point at its own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ParseSettingsDataTable cln = ((ParseSettingsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets DataTable's copy methods create a ParseSettingsDataTable rather than a plain
            /// DataTable, keeping typed rows and accessors in the copy.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ParseSettingsDataTable();
            }

            /// <summary>
            /// Re-reads each column field by name; a name not present in Columns leaves its field
            /// null, and typed access through that field then fails.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnSettingName = base.Columns["SettingName"];
                this.columnStringValue = base.Columns["StringValue"];
                this.columnIntValue = base.Columns["IntValue"];
                this.columnBoolValue = base.Columns["BoolValue"];
            }

            /// <summary>
            /// Defines the columns in the order AddParseSettingsRow relies on, then the key and
            /// null rules.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // MappingType.Element writes the column as a child element in XML; the null
                // argument means the column has no computed expression.
                this.columnSettingName = new global::System.Data.DataColumn("SettingName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSettingName);
                this.columnStringValue = new global::System.Data.DataColumn("StringValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStringValue);
                this.columnIntValue = new global::System.Data.DataColumn("IntValue", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntValue);
                this.columnBoolValue = new global::System.Data.DataColumn("BoolValue", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBoolValue);
                // The true flag makes this UniqueConstraint the table's primary key, which is what
                // Rows.Find and FindBySettingName use.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnSettingName}, true));
                // Together with the key, a row without a setting name cannot be added, while the
                // three value columns stay optional.
                this.columnSettingName.AllowDBNull = false;
                // Unique restates the single-column uniqueness that the primary key constraint
                // already enforces.
                this.columnSettingName.Unique = true;
            }

            /// <summary>
            /// Called by NewRow to build each row; returning the typed row is what makes the casts
            /// in AddParseSettingsRow and the typed accessors valid.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ParseSettingsRow(builder);
            }

            /// <summary>
            /// Tells DataTable which row class this table holds, so row arrays it creates, such as
            /// Select results, are of this type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ParseSettingsRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class AttackNamesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Guid primary key; NamedAttackData rows copy it from their parent AttackNames row.
            /// </summary>
            private global::System.Data.DataColumn columnAttackNameID;

            /// <summary>
            /// Required but not unique: two rows may share an attack name, and FindByAttackName
            /// then returns whichever comes first in Rows.
            /// </summary>
            private global::System.Data.DataColumn columnAttackName;

            /// <summary>
            /// Stored as byte, so only values 0 to 255 fit; no meaning is attached to the values in
            /// this table.
            /// </summary>
            private global::System.Data.DataColumn columnAttackType;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AttackNamesDataTable() {
                this.TableName = "AttackNames";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// AttackNameIDColumn is also the parent column of FK_NamedAttackData_AttackNames.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AttackNameIDColumn {
                get {
                    return this.columnAttackNameID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AttackNameColumn {
                get {
                    return this.columnAttackName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AttackTypeColumn {
                get {
                    return this.columnAttackType;
                }
            }

            /// <summary>
            /// Adds one attack. All three values are required; a second row with the same
            /// AttackNameID throws ConstraintException, while a second row with the same AttackName
            /// is accepted, so checking FindByAttackName first is how a caller keeps one row per
            /// name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AttackNamesRow AddAttackNamesRow(System.Guid AttackNameID, string AttackName, byte AttackType) {
                AttackNamesRow rowAttackNamesRow = ((AttackNamesRow)(this.NewRow()));
                // Order matches the columns: AttackNameID, AttackName, AttackType.
                object[] columnValuesArray = new object[] {
                        AttackNameID,
                        AttackName,
                        AttackType};
                rowAttackNamesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowAttackNamesRow);
                return rowAttackNamesRow;
            }

            /// <summary>
            /// Finds the attack of this name, compared without regard to case (as DataStore.PlayerGetIndex compares names).
            /// </summary>
            /// <param name="AttackName">The name to look for.</param>
            /// <returns>The attack's row, or null if no attack of this name is on record.</returns>
            public AttackNamesRow FindByAttackName(string AttackName) {
                // Walks every row in Rows order and stops at the first match, so the cost grows
                // with the table size and no index is used. A null name never matches, since each
                // added row has a non-null AttackName, and the loop ends with null. Under
                // CurrentCultureIgnoreCase the outcome can depend on the culture of the calling
                // thread.
                foreach (AttackNamesRow Row in this.Rows) {
                    // Example: with a row named "Alpha", looking up "ALPHA" or "alpha" returns
                    // that row, but "Alpha " with a trailing space does not, since nothing is
                    // trimmed.
                    if (string.Equals(Row.AttackName, AttackName, global::System.StringComparison.CurrentCultureIgnoreCase))
                        return Row;
                }
                // Reached on an empty table as well as when no name matches.
                return null;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                AttackNamesDataTable cln = ((AttackNamesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new AttackNamesDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnAttackNameID = base.Columns["AttackNameID"];
                this.columnAttackName = base.Columns["AttackName"];
                this.columnAttackType = base.Columns["AttackType"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnAttackNameID = new global::System.Data.DataColumn("AttackNameID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAttackNameID);
                this.columnAttackName = new global::System.Data.DataColumn("AttackName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAttackName);
                this.columnAttackType = new global::System.Data.DataColumn("AttackType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAttackType);
                // Primary key on AttackNameID alone; attack names get no key or index, which is
                // why they are found by scanning.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnAttackNameID}, true));
                this.columnAttackNameID.AllowDBNull = false;
                this.columnAttackNameID.Unique = true;
                // Name and type are required on every row, unlike the optional values of
                // ParseSettings.
                this.columnAttackName.AllowDBNull = false;
                this.columnAttackType.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new AttackNamesRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(AttackNamesRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class PhysicalAttackDataDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Player the tallies belong to; first part of the four-column key and child column of
            /// FK_PhysicalAttackData_Players.
            /// </summary>
            private global::System.Data.DataColumn columnPlayerID;

            /// <summary>
            /// DamageModifier and DamageType are byte key parts, each 0 to 255; their codes are not
            /// interpreted in this table.
            /// </summary>
            private global::System.Data.DataColumn columnDamageModifier;

            private global::System.Data.DataColumn columnDamageType;

            /// <summary>
            /// Low, High, TimesUsed, ZeroCount and NonZeroLow are short, holding at most 32767,
            /// while Total is int.
            /// </summary>
            private global::System.Data.DataColumn columnLow;

            private global::System.Data.DataColumn columnHigh;

            private global::System.Data.DataColumn columnTotal;

            private global::System.Data.DataColumn columnTimesUsed;

            /// <summary>
            /// The enemy is stored by name, not by EnemyID, so these rows are linked to Enemies by
            /// no relation; the name is the last key part.
            /// </summary>
            private global::System.Data.DataColumn columnEnemyName;

            private global::System.Data.DataColumn columnZeroCount;

            private global::System.Data.DataColumn columnNonZeroLow;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PhysicalAttackDataDataTable() {
                this.TableName = "PhysicalAttackData";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PlayerIDColumn {
                get {
                    return this.columnPlayerID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DamageModifierColumn {
                get {
                    return this.columnDamageModifier;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DamageTypeColumn {
                get {
                    return this.columnDamageType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LowColumn {
                get {
                    return this.columnLow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HighColumn {
                get {
                    return this.columnHigh;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TotalColumn {
                get {
                    return this.columnTotal;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimesUsedColumn {
                get {
                    return this.columnTimesUsed;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnemyNameColumn {
                get {
                    return this.columnEnemyName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ZeroCountColumn {
                get {
                    return this.columnZeroCount;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NonZeroLowColumn {
                get {
                    return this.columnNonZeroLow;
                }
            }

            /// <summary>
            /// Adds one tally row for a player. The player comes in as a PlayersRow whose first
            /// column value becomes PlayerID; the other values are copied in parameter order. A
            /// second row with the same player, modifier, type and enemy name throws
            /// ConstraintException, so an existing row found through
            /// FindByPlayerIDDamageModifierDamageTypeEnemyName has to be updated instead.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PhysicalAttackDataRow AddPhysicalAttackDataRow(PlayersRow parentPlayersRowByFK_PhysicalAttackData_Players, byte DamageModifier, byte DamageType, short Low, short High, int Total, short TimesUsed, string EnemyName, short ZeroCount, short NonZeroLow) {
                PhysicalAttackDataRow rowPhysicalAttackDataRow = ((PhysicalAttackDataRow)(this.NewRow()));
                // The leading null is a placeholder for PlayerID, filled from the parent row just
                // below.
                object[] columnValuesArray = new object[] {
                        null,
                        DamageModifier,
                        DamageType,
                        Low,
                        High,
                        Total,
                        TimesUsed,
                        EnemyName,
                        ZeroCount,
                        NonZeroLow};
                // A null parent leaves the placeholder null, so PlayerID keeps no value and
                // Rows.Add refuses the row because PlayerID does not allow DBNull.
                if ((parentPlayersRowByFK_PhysicalAttackData_Players != null)) {
                    // Index 0 is the parent's first column, PlayerID, in the column order
                    // PlayersDataTable's InitClass sets.
                    columnValuesArray[0] = parentPlayersRowByFK_PhysicalAttackData_Players[0];
                }
                rowPhysicalAttackDataRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPhysicalAttackDataRow);
                return rowPhysicalAttackDataRow;
            }

            /// <summary>
            /// Key values must be passed in the key's column order: PlayerID, DamageModifier,
            /// DamageType, EnemyName. Example: the same player and enemy with DamageType 1 and 2
            /// are two separate rows, and looking up DamageType 3 for them returns null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PhysicalAttackDataRow FindByPlayerIDDamageModifierDamageTypeEnemyName(System.Guid PlayerID, byte DamageModifier, byte DamageType, string EnemyName) {
                return ((PhysicalAttackDataRow)(this.Rows.Find(new object[] {
                            PlayerID,
                            DamageModifier,
                            DamageType,
                            EnemyName})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PhysicalAttackDataDataTable cln = ((PhysicalAttackDataDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PhysicalAttackDataDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPlayerID = base.Columns["PlayerID"];
                this.columnDamageModifier = base.Columns["DamageModifier"];
                this.columnDamageType = base.Columns["DamageType"];
                this.columnLow = base.Columns["Low"];
                this.columnHigh = base.Columns["High"];
                this.columnTotal = base.Columns["Total"];
                this.columnTimesUsed = base.Columns["TimesUsed"];
                this.columnEnemyName = base.Columns["EnemyName"];
                this.columnZeroCount = base.Columns["ZeroCount"];
                this.columnNonZeroLow = base.Columns["NonZeroLow"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPlayerID = new global::System.Data.DataColumn("PlayerID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlayerID);
                this.columnDamageModifier = new global::System.Data.DataColumn("DamageModifier", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDamageModifier);
                this.columnDamageType = new global::System.Data.DataColumn("DamageType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDamageType);
                this.columnLow = new global::System.Data.DataColumn("Low", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLow);
                this.columnHigh = new global::System.Data.DataColumn("High", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHigh);
                this.columnTotal = new global::System.Data.DataColumn("Total", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotal);
                this.columnTimesUsed = new global::System.Data.DataColumn("TimesUsed", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimesUsed);
                this.columnEnemyName = new global::System.Data.DataColumn("EnemyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnemyName);
                this.columnZeroCount = new global::System.Data.DataColumn("ZeroCount", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZeroCount);
                this.columnNonZeroLow = new global::System.Data.DataColumn("NonZeroLow", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNonZeroLow);
                // Four-column primary key: each combination of player, modifier, type and enemy
                // name has at most one row.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPlayerID,
                                this.columnDamageModifier,
                                this.columnDamageType,
                                this.columnEnemyName}, true));
                // Every column is required, so a row can only be added with all ten values
                // present.
                this.columnPlayerID.AllowDBNull = false;
                this.columnDamageModifier.AllowDBNull = false;
                this.columnDamageType.AllowDBNull = false;
                this.columnLow.AllowDBNull = false;
                this.columnHigh.AllowDBNull = false;
                this.columnTotal.AllowDBNull = false;
                this.columnTimesUsed.AllowDBNull = false;
                this.columnEnemyName.AllowDBNull = false;
                this.columnZeroCount.AllowDBNull = false;
                this.columnNonZeroLow.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PhysicalAttackDataRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PhysicalAttackDataRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class BattlesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Guid primary key; LootData rows refer to it through FK_LootData_Battles.
            /// </summary>
            private global::System.Data.DataColumn columnBattleID;

            /// <summary>
            /// Required reference to an Enemies row; no foreign-key rule checks that such a row
            /// exists.
            /// </summary>
            private global::System.Data.DataColumn columnEnemyID;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BattlesDataTable() {
                this.TableName = "Battles";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BattleIDColumn {
                get {
                    return this.columnBattleID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnemyIDColumn {
                get {
                    return this.columnEnemyID;
                }
            }

            /// <summary>
            /// Row count of the table, hidden from property browsers by Browsable(false).
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Adds a battle with its own BattleID and the EnemyID taken from the given Enemies
            /// row. A duplicate BattleID throws ConstraintException; a null enemy row leaves
            /// EnemyID empty and Rows.Add refuses the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BattlesRow AddBattlesRow(System.Guid BattleID, EnemiesRow parentEnemiesRowByFK_Battles_Enemies) {
                BattlesRow rowBattlesRow = ((BattlesRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        BattleID,
                        null};
                if ((parentEnemiesRowByFK_Battles_Enemies != null)) {
                    // parent[0] is the Enemies row's first column, EnemyID.
                    columnValuesArray[1] = parentEnemiesRowByFK_Battles_Enemies[0];
                }
                rowBattlesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowBattlesRow);
                return rowBattlesRow;
            }

            /// <summary>
            /// Primary-key lookup on BattleID; returns null when there is no such battle.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BattlesRow FindByBattleID(System.Guid BattleID) {
                return ((BattlesRow)(this.Rows.Find(new object[] {
                            BattleID})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                BattlesDataTable cln = ((BattlesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new BattlesDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnBattleID = base.Columns["BattleID"];
                this.columnEnemyID = base.Columns["EnemyID"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnBattleID = new global::System.Data.DataColumn("BattleID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBattleID);
                this.columnEnemyID = new global::System.Data.DataColumn("EnemyID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnemyID);
                // Primary key on BattleID only, so any number of battles may share an EnemyID.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnBattleID}, true));
                this.columnBattleID.AllowDBNull = false;
                this.columnBattleID.Unique = true;
                this.columnEnemyID.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BattlesRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(BattlesRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ChatLogDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Timestamp of the line; like every ChatLog column it is required.
            /// </summary>
            private global::System.Data.DataColumn columnDateTime;

            /// <summary>
            /// Byte code of the chat line, 0 to 255; values are stored as given.
            /// </summary>
            private global::System.Data.DataColumn columnChatCode;

            /// <summary>
            /// LineNumber and ConversationThread are plain int values; no constraint makes either
            /// unique.
            /// </summary>
            private global::System.Data.DataColumn columnLineNumber;

            private global::System.Data.DataColumn columnConversationThread;

            /// <summary>
            /// Header text kept alongside Text; both strings are required and may not be DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnRawHeader;

            private global::System.Data.DataColumn columnText;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ChatLogDataTable() {
                this.TableName = "ChatLog";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateTimeColumn {
                get {
                    return this.columnDateTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ChatCodeColumn {
                get {
                    return this.columnChatCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LineNumberColumn {
                get {
                    return this.columnLineNumber;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConversationThreadColumn {
                get {
                    return this.columnConversationThread;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RawHeaderColumn {
                get {
                    return this.columnRawHeader;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TextColumn {
                get {
                    return this.columnText;
                }
            }

            /// <summary>
            /// Counts every entry in Rows, including rows marked deleted that have not yet been
            /// accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Appends a chat line. With no key and no uniqueness rule, adding the same values
            /// twice stores two rows; only a null RawHeader or Text can be refused by the non-null
            /// rules.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ChatLogRow AddChatLogRow(System.DateTime DateTime, byte ChatCode, int LineNumber, int ConversationThread, string RawHeader, string Text) {
                ChatLogRow rowChatLogRow = ((ChatLogRow)(this.NewRow()));
                // Order follows the columns: DateTime, ChatCode, LineNumber, ConversationThread,
                // RawHeader, Text.
                object[] columnValuesArray = new object[] {
                        DateTime,
                        ChatCode,
                        LineNumber,
                        ConversationThread,
                        RawHeader,
                        Text};
                rowChatLogRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowChatLogRow);
                return rowChatLogRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ChatLogDataTable cln = ((ChatLogDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ChatLogDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDateTime = base.Columns["DateTime"];
                this.columnChatCode = base.Columns["ChatCode"];
                this.columnLineNumber = base.Columns["LineNumber"];
                this.columnConversationThread = base.Columns["ConversationThread"];
                this.columnRawHeader = base.Columns["RawHeader"];
                this.columnText = base.Columns["Text"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime);
                this.columnChatCode = new global::System.Data.DataColumn("ChatCode", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChatCode);
                this.columnLineNumber = new global::System.Data.DataColumn("LineNumber", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLineNumber);
                this.columnConversationThread = new global::System.Data.DataColumn("ConversationThread", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConversationThread);
                this.columnRawHeader = new global::System.Data.DataColumn("RawHeader", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRawHeader);
                this.columnText = new global::System.Data.DataColumn("Text", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText);
                // All six columns are required; with no UniqueConstraint there is no primary key,
                // and Rows.Find on this table throws MissingPrimaryKeyException.
                this.columnDateTime.AllowDBNull = false;
                this.columnChatCode.AllowDBNull = false;
                this.columnLineNumber.AllowDBNull = false;
                this.columnConversationThread.AllowDBNull = false;
                this.columnRawHeader.AllowDBNull = false;
                this.columnText.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ChatLogRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ChatLogRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EnemiesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Guid primary key and parent column of FK_Battles_Enemies.
            /// </summary>
            private global::System.Data.DataColumn columnEnemyID;

            /// <summary>
            /// Required, not unique; name lookups scan and return the first match.
            /// </summary>
            private global::System.Data.DataColumn columnEnemyName;

            /// <summary>
            /// Short count, at most 32767; nothing in this table changes it on its own.
            /// </summary>
            private global::System.Data.DataColumn columnTimesKilled;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EnemiesDataTable() {
                this.TableName = "Enemies";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnemyIDColumn {
                get {
                    return this.columnEnemyID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnemyNameColumn {
                get {
                    return this.columnEnemyName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimesKilledColumn {
                get {
                    return this.columnTimesKilled;
                }
            }

            /// <summary>
            /// Adds an enemy. A duplicate EnemyID throws ConstraintException; a name already
            /// present under another ID is accepted, so EnemyExists or FindByEnemyName has to be
            /// checked first to keep one row per name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EnemiesRow AddEnemiesRow(System.Guid EnemyID, string EnemyName, short TimesKilled) {
                EnemiesRow rowEnemiesRow = ((EnemiesRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        EnemyID,
                        EnemyName,
                        TimesKilled};
                rowEnemiesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowEnemiesRow);
                return rowEnemiesRow;
            }

            /// <summary>
            /// Primary-key lookup; returns null when the ID is absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EnemiesRow FindByEnemyID(System.Guid EnemyID) {
                return ((EnemiesRow)(this.Rows.Find(new object[] {
                            EnemyID})));
            }

            /// <summary>
            /// Tells whether an enemy of this name is on record, compared without regard to case.
            /// </summary>
            /// <param name="EnemyName">The name to look for.</param>
            /// <returns>True if the name is on record as an enemy.</returns>
            public bool EnemyExists(string EnemyName) {
                // A miss walks the whole table, so calling this and then FindByEnemyName scans
                // twice; keeping the row FindByEnemyName returns needs only one scan.
                return this.FindByEnemyName(EnemyName) != null;
            }

            /// <summary>
            /// Finds the enemy of this name, compared without regard to case (as DataStore.PlayerGetIndex compares names).
            /// </summary>
            /// <param name="EnemyName">The name to look for.</param>
            /// <returns>The enemy's row, or null if no enemy of this name is on record.</returns>
            public EnemiesRow FindByEnemyName(string EnemyName) {
                // Linear scan in Rows order; the first match wins, and an empty table or a null
                // name returns null.
                foreach (EnemiesRow Row in this.Rows) {
                    if (string.Equals(Row.EnemyName, EnemyName, global::System.StringComparison.CurrentCultureIgnoreCase))
                        return Row;
                }
                return null;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                EnemiesDataTable cln = ((EnemiesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EnemiesDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEnemyID = base.Columns["EnemyID"];
                this.columnEnemyName = base.Columns["EnemyName"];
                this.columnTimesKilled = base.Columns["TimesKilled"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEnemyID = new global::System.Data.DataColumn("EnemyID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnemyID);
                this.columnEnemyName = new global::System.Data.DataColumn("EnemyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnemyName);
                this.columnTimesKilled = new global::System.Data.DataColumn("TimesKilled", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimesKilled);
                // Primary key on EnemyID only; names stay unindexed.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnEnemyID}, true));
                this.columnEnemyID.AllowDBNull = false;
                this.columnEnemyID.Unique = true;
                this.columnEnemyName.AllowDBNull = false;
                this.columnTimesKilled.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EnemiesRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EnemiesRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ItemsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Guid primary key and parent column of FK_LootData_Items.
            /// </summary>
            private global::System.Data.DataColumn columnItemID;

            /// <summary>
            /// Required, not unique; FindByItemName returns the first row with a matching name.
            /// </summary>
            private global::System.Data.DataColumn columnItemName;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemsDataTable() {
                this.TableName = "Items";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemIDColumn {
                get {
                    return this.columnItemID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemNameColumn {
                get {
                    return this.columnItemName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Positional access to Rows; an index outside 0 to Count - 1 throws
            /// IndexOutOfRangeException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemsRow this[int index] {
                get {
                    return ((ItemsRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Adds an item; a duplicate ItemID throws ConstraintException, while duplicate names
            /// are accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemsRow AddItemsRow(System.Guid ItemID, string ItemName) {
                ItemsRow rowItemsRow = ((ItemsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ItemID,
                        ItemName};
                rowItemsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowItemsRow);
                return rowItemsRow;
            }

            /// <summary>
            /// Finds the item of this name, compared without regard to case (as DataStore.PlayerGetIndex compares names).
            /// </summary>
            /// <param name="ItemName">The name to look for.</param>
            /// <returns>The item's row, or null if no item of this name is on record.</returns>
            public ItemsRow FindByItemName(string ItemName) {
                // Scans every row in order and returns the first match, or null for an empty table
                // or a null name; no index speeds this up.
                foreach (ItemsRow Row in this.Rows) {
                    if (string.Equals(Row.ItemName, ItemName, global::System.StringComparison.CurrentCultureIgnoreCase))
                        return Row;
                }
                return null;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ItemsDataTable cln = ((ItemsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ItemsDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnItemID = base.Columns["ItemID"];
                this.columnItemName = base.Columns["ItemName"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnItemID = new global::System.Data.DataColumn("ItemID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemID);
                this.columnItemName = new global::System.Data.DataColumn("ItemName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemName);
                // Primary key on ItemID alone.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnItemID}, true));
                this.columnItemID.AllowDBNull = false;
                this.columnItemID.Unique = true;
                this.columnItemName.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ItemsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ItemsRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LootDataDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// BattleID and ItemID together form the key; each is the child column of one relation.
            /// </summary>
            private global::System.Data.DataColumn columnBattleID;

            private global::System.Data.DataColumn columnItemID;

            /// <summary>
            /// Short count per battle and item pair, at most 32767.
            /// </summary>
            private global::System.Data.DataColumn columnDropCount;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LootDataDataTable() {
                this.TableName = "LootData";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BattleIDColumn {
                get {
                    return this.columnBattleID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemIDColumn {
                get {
                    return this.columnItemID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DropCountColumn {
                get {
                    return this.columnDropCount;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LootDataRow AddLootDataRow(BattlesRow parentBattlesRowByFK_LootData_Battles, ItemsRow parentItemsRowByFK_LootData_Items, short DropCount) {
                LootDataRow rowLootDataRow = ((LootDataRow)(this.NewRow()));
                // Two null placeholders for BattleID and ItemID, filled from the parents below; a
                // null parent leaves its column empty and Rows.Add refuses the row.
                object[] columnValuesArray = new object[] {
                        null,
                        null,
                        DropCount};
                if ((parentBattlesRowByFK_LootData_Battles != null)) {
                    // The Battles row's first column, BattleID.
                    columnValuesArray[0] = parentBattlesRowByFK_LootData_Battles[0];
                }
                if ((parentItemsRowByFK_LootData_Items != null)) {
                    // The Items row's first column, ItemID.
                    columnValuesArray[1] = parentItemsRowByFK_LootData_Items[0];
                }
                rowLootDataRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowLootDataRow);
                return rowLootDataRow;
            }

            /// <summary>
            /// Arguments follow the key order, BattleID then ItemID; swapping them still compiles,
            /// since both are Guids, but looks up a different key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LootDataRow FindByBattleIDItemID(System.Guid BattleID, System.Guid ItemID) {
                return ((LootDataRow)(this.Rows.Find(new object[] {
                            BattleID,
                            ItemID})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LootDataDataTable cln = ((LootDataDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LootDataDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnBattleID = base.Columns["BattleID"];
                this.columnItemID = base.Columns["ItemID"];
                this.columnDropCount = base.Columns["DropCount"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnBattleID = new global::System.Data.DataColumn("BattleID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBattleID);
                this.columnItemID = new global::System.Data.DataColumn("ItemID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemID);
                this.columnDropCount = new global::System.Data.DataColumn("DropCount", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDropCount);
                // Two-column primary key: one row per battle and item pair.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnBattleID,
                                this.columnItemID}, true));
                this.columnBattleID.AllowDBNull = false;
                this.columnItemID.AllowDBNull = false;
                this.columnDropCount.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LootDataRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LootDataRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class NamedAttackDataDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// AttackNameID, PlayerID and EnemyName form the key; the first two are child columns
            /// of relations.
            /// </summary>
            private global::System.Data.DataColumn columnAttackNameID;

            private global::System.Data.DataColumn columnPlayerID;

            /// <summary>
            /// Low, High, TimesUsed, ZeroCount and NonZeroLow are short and Total is int, as in
            /// PhysicalAttackData.
            /// </summary>
            private global::System.Data.DataColumn columnLow;

            private global::System.Data.DataColumn columnHigh;

            /// <summary>
            /// TimesUsed comes before Total in this table, the reverse of PhysicalAttackData, so
            /// copying values between the two by position lines them up wrongly.
            /// </summary>
            private global::System.Data.DataColumn columnTimesUsed;

            private global::System.Data.DataColumn columnTotal;

            private global::System.Data.DataColumn columnEnemyName;

            private global::System.Data.DataColumn columnZeroCount;

            private global::System.Data.DataColumn columnNonZeroLow;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public NamedAttackDataDataTable() {
                this.TableName = "NamedAttackData";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AttackNameIDColumn {
                get {
                    return this.columnAttackNameID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PlayerIDColumn {
                get {
                    return this.columnPlayerID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LowColumn {
                get {
                    return this.columnLow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HighColumn {
                get {
                    return this.columnHigh;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimesUsedColumn {
                get {
                    return this.columnTimesUsed;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TotalColumn {
                get {
                    return this.columnTotal;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnemyNameColumn {
                get {
                    return this.columnEnemyName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ZeroCountColumn {
                get {
                    return this.columnZeroCount;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NonZeroLowColumn {
                get {
                    return this.columnNonZeroLow;
                }
            }

            /// <summary>
            /// Adds one tally for an attack, a player and an enemy name. Both parents supply their
            /// first column: the AttackNames row gives AttackNameID and the Players row gives
            /// PlayerID. A repeat of the same three key values throws ConstraintException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public NamedAttackDataRow AddNamedAttackDataRow(AttackNamesRow parentAttackNamesRowByFK_NamedAttackData_AttackNames, PlayersRow parentPlayersRowByFK_NamedAttackData_Players, short Low, short High, short TimesUsed, int Total, string EnemyName, short ZeroCount, short NonZeroLow) {
                NamedAttackDataRow rowNamedAttackDataRow = ((NamedAttackDataRow)(this.NewRow()));
                // Value order follows this table's columns, with TimesUsed before Total; the first
                // two entries wait for the parent keys.
                object[] columnValuesArray = new object[] {
                        null,
                        null,
                        Low,
                        High,
                        TimesUsed,
                        Total,
                        EnemyName,
                        ZeroCount,
                        NonZeroLow};
                // A null attack row leaves AttackNameID empty and the add is refused, since the
                // column forbids DBNull.
                if ((parentAttackNamesRowByFK_NamedAttackData_AttackNames != null)) {
                    columnValuesArray[0] = parentAttackNamesRowByFK_NamedAttackData_AttackNames[0];
                }
                // Likewise a null PlayersRow leaves PlayerID empty and the add is refused.
                if ((parentPlayersRowByFK_NamedAttackData_Players != null)) {
                    columnValuesArray[1] = parentPlayersRowByFK_NamedAttackData_Players[0];
                }
                rowNamedAttackDataRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowNamedAttackDataRow);
                return rowNamedAttackDataRow;
            }

            /// <summary>
            /// Key order is AttackNameID, PlayerID, EnemyName; returns null when there is no row
            /// for that combination.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public NamedAttackDataRow FindByAttackNameIDPlayerIDEnemyName(System.Guid AttackNameID, System.Guid PlayerID, string EnemyName) {
                return ((NamedAttackDataRow)(this.Rows.Find(new object[] {
                            AttackNameID,
                            PlayerID,
                            EnemyName})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                NamedAttackDataDataTable cln = ((NamedAttackDataDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new NamedAttackDataDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnAttackNameID = base.Columns["AttackNameID"];
                this.columnPlayerID = base.Columns["PlayerID"];
                this.columnLow = base.Columns["Low"];
                this.columnHigh = base.Columns["High"];
                this.columnTimesUsed = base.Columns["TimesUsed"];
                this.columnTotal = base.Columns["Total"];
                this.columnEnemyName = base.Columns["EnemyName"];
                this.columnZeroCount = base.Columns["ZeroCount"];
                this.columnNonZeroLow = base.Columns["NonZeroLow"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnAttackNameID = new global::System.Data.DataColumn("AttackNameID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAttackNameID);
                this.columnPlayerID = new global::System.Data.DataColumn("PlayerID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlayerID);
                this.columnLow = new global::System.Data.DataColumn("Low", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLow);
                this.columnHigh = new global::System.Data.DataColumn("High", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHigh);
                this.columnTimesUsed = new global::System.Data.DataColumn("TimesUsed", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimesUsed);
                this.columnTotal = new global::System.Data.DataColumn("Total", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotal);
                this.columnEnemyName = new global::System.Data.DataColumn("EnemyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnemyName);
                this.columnZeroCount = new global::System.Data.DataColumn("ZeroCount", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZeroCount);
                this.columnNonZeroLow = new global::System.Data.DataColumn("NonZeroLow", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNonZeroLow);
                // Three-column primary key; the damage fields of PhysicalAttackData have no
                // counterpart here, so the attack name alone separates rows for one player and
                // enemy.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnAttackNameID,
                                this.columnPlayerID,
                                this.columnEnemyName}, true));
                // Every column is required, so each add must supply all nine values.
                this.columnAttackNameID.AllowDBNull = false;
                this.columnPlayerID.AllowDBNull = false;
                this.columnLow.AllowDBNull = false;
                this.columnHigh.AllowDBNull = false;
                this.columnTimesUsed.AllowDBNull = false;
                this.columnTotal.AllowDBNull = false;
                this.columnEnemyName.AllowDBNull = false;
                this.columnZeroCount.AllowDBNull = false;
                this.columnNonZeroLow.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new NamedAttackDataRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(NamedAttackDataRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class PlayersDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Guid primary key and parent column of both attack relations.
            /// </summary>
            private global::System.Data.DataColumn columnPlayerID;

            /// <summary>
            /// Required, not unique; FindByPlayerName returns the first match.
            /// </summary>
            private global::System.Data.DataColumn columnPlayerName;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PlayersDataTable() {
                this.TableName = "Players";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PlayerIDColumn {
                get {
                    return this.columnPlayerID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PlayerNameColumn {
                get {
                    return this.columnPlayerName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Adds a player; a duplicate PlayerID throws ConstraintException, while a repeated
            /// name is accepted, so PlayerExists is the check to run first when names must stay
            /// unique.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PlayersRow AddPlayersRow(System.Guid PlayerID, string PlayerName) {
                PlayersRow rowPlayersRow = ((PlayersRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        PlayerID,
                        PlayerName};
                rowPlayersRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPlayersRow);
                return rowPlayersRow;
            }

            /// <summary>
            /// Tells whether a player of this name is on record, compared without regard to case.
            /// </summary>
            /// <param name="PlayerName">The name to look for.</param>
            /// <returns>True if the name is on record as a player.</returns>
            public bool PlayerExists(string PlayerName) {
                // True exactly when FindByPlayerName finds a row; on a miss the whole table is
                // scanned.
                return this.FindByPlayerName(PlayerName) != null;
            }

            /// <summary>
            /// Finds the player of this name, compared without regard to case (as DataStore.PlayerGetIndex compares names).
            /// </summary>
            /// <param name="PlayerName">The name to look for.</param>
            /// <returns>The player's row, or null if no player of this name is on record.</returns>
            public PlayersRow FindByPlayerName(string PlayerName) {
                // Scans Rows in order and returns the first name match; an empty table or a null
                // name gives null.
                foreach (PlayersRow Row in this.Rows) {
                    if (string.Equals(Row.PlayerName, PlayerName, global::System.StringComparison.CurrentCultureIgnoreCase))
                        return Row;
                }
                return null;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PlayersDataTable cln = ((PlayersDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PlayersDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPlayerID = base.Columns["PlayerID"];
                this.columnPlayerName = base.Columns["PlayerName"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPlayerID = new global::System.Data.DataColumn("PlayerID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlayerID);
                this.columnPlayerName = new global::System.Data.DataColumn("PlayerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlayerName);
                // Primary key on PlayerID alone.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPlayerID}, true));
                this.columnPlayerID.AllowDBNull = false;
                this.columnPlayerID.Unique = true;
                this.columnPlayerName.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PlayersRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PlayersRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LootDugDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// String primary key, unlike the Guid keys elsewhere, with a 50-character limit.
            /// </summary>
            private global::System.Data.DataColumn columnItemName;

            /// <summary>
            /// Short count per item name, at most 32767.
            /// </summary>
            private global::System.Data.DataColumn columnDiggingCount;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LootDugDataTable() {
                this.TableName = "LootDug";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemNameColumn {
                get {
                    return this.columnItemName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiggingCountColumn {
                get {
                    return this.columnDiggingCount;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Positional access; an out-of-range index throws IndexOutOfRangeException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LootDugRow this[int index] {
                get {
                    return ((LootDugRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Adds a count for an item name. A name already present throws ConstraintException;
            /// whether names differing only in case collide follows the table's CaseSensitive
            /// setting, false by default in a DataSet. A name longer than 50 characters is rejected
            /// by MaxLength.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LootDugRow AddLootDugRow(string ItemName, short DiggingCount) {
                LootDugRow rowLootDugRow = ((LootDugRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ItemName,
                        DiggingCount};
                rowLootDugRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowLootDugRow);
                return rowLootDugRow;
            }

            /// <summary>
            /// Unlike FindByItemName on Items, this uses the primary key index rather than a scan;
            /// null is returned when the name is absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LootDugRow FindByItemName(string ItemName) {
                return ((LootDugRow)(this.Rows.Find(new object[] {
                            ItemName})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LootDugDataTable cln = ((LootDugDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LootDugDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnItemName = base.Columns["ItemName"];
                this.columnDiggingCount = base.Columns["DiggingCount"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnItemName = new global::System.Data.DataColumn("ItemName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemName);
                this.columnDiggingCount = new global::System.Data.DataColumn("DiggingCount", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiggingCount);
                // Primary key on ItemName; this table carries no ID column.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnItemName}, true));
                this.columnItemName.AllowDBNull = false;
                this.columnItemName.Unique = true;
                // MaxLength 50: assigning a longer string to ItemName throws ArgumentException.
                this.columnItemName.MaxLength = 50;
                this.columnDiggingCount.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LootDugRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LootDugRow);
            }
        }

        public partial class LootMinedDataTable {

            /// <summary>
            /// Item name column of the LootMined table, read and written by LootMinedRow.ItemName.
            /// </summary>
            private global::System.Data.DataColumn columnItemName;

            /// <summary>
            /// Count column read and written by LootMinedRow.MiningCount.
            /// </summary>
            private global::System.Data.DataColumn columnMiningCount;

            /// <summary>
            /// Fields holding delegates of type LootMinedRowChangeEventHandler, one each for
            /// changing, changed, deleting and deleted; each is null until a handler is stored in
            /// it.
            /// </summary>
            private LootMinedRowChangeEventHandler lootMinedRowChanging;

            private LootMinedRowChangeEventHandler lootMinedRowChanged;

            private LootMinedRowChangeEventHandler lootMinedRowDeleting;

            private LootMinedRowChangeEventHandler lootMinedRowDeleted;

            /// <summary>
            /// Sets TableName to LootMined, the name the set's InitVars looks up, then builds the
            /// table inside BeginInit and EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LootMinedDataTable() {
                this.TableName = "LootMined";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ParseSettingsRow : global::System.Data.DataRow {

            /// <summary>
            /// The owning table, cached so each accessor can reach its column objects without a
            /// lookup by name.
            /// </summary>
            private ParseSettingsDataTable tableParseSettings;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ParseSettingsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Table is already set by the DataRowBuilder when this body runs, so the cast
                // yields the ParseSettingsDataTable that created the row.
                this.tableParseSettings = ((ParseSettingsDataTable)(this.Table));
            }

            /// <summary>
            /// No try block here: SettingName is the non-null primary key, so rows in the table
            /// always have it; on a detached row still holding DBNull the cast throws a plain
            /// InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SettingName {
                get {
                    return ((string)(this[this.tableParseSettings.SettingNameColumn]));
                }
                set {
                    this[this.tableParseSettings.SettingNameColumn] = value;
                }
            }

            /// <summary>
            /// Reading DBNull through the cast to string raises InvalidCastException, which is
            /// rethrown as StrongTypingException naming the column and table, with the original as
            /// inner exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StringValue {
                get {
                    try {
                        return ((string)(this[this.tableParseSettings.StringValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StringValue\' in table \'ParseSettings\' is DBNull.", e);
                    }
                }
                // The setter adds no check of its own; the column accepts any string, and no
                // uniqueness or null rule applies to it.
                set {
                    this[this.tableParseSettings.StringValueColumn] = value;
                }
            }

            /// <summary>
            /// An int cannot be null, so a missing value shows up as StrongTypingException; callers
            /// that expect absent values have to test the column for DBNull through the row's
            /// indexer first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IntValue {
                get {
                    try {
                        return ((int)(this[this.tableParseSettings.IntValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IntValue\' in table \'ParseSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableParseSettings.IntValueColumn] = value;
                }
            }

            /// <summary>
            /// Same pattern as IntValue: a stored DBNull makes the unboxing cast fail and is
            /// rethrown as StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool BoolValue {
                get {
                    try {
                        return ((bool)(this[this.tableParseSettings.BoolValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BoolValue\' in table \'ParseSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableParseSettings.BoolValueColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LootDugRow : global::System.Data.DataRow {

            /// <summary>
            /// Owning table, cached at construction for the column accessors.
            /// </summary>
            private LootDugDataTable tableLootDug;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LootDugRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLootDug = ((LootDugDataTable)(this.Table));
            }

            /// <summary>
            /// Casts directly; ItemName is the non-null key, so rows in the table always return a
            /// string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ItemName {
                get {
                    return ((string)(this[this.tableLootDug.ItemNameColumn]));
                }
                // Assigning a name another row already holds throws ConstraintException, and more
                // than 50 characters throws ArgumentException.
                set {
                    this[this.tableLootDug.ItemNameColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes the stored short; DiggingCount is required, so rows in the table always have
            /// a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short DiggingCount {
                get {
                    return ((short)(this[this.tableLootDug.DiggingCountColumn]));
                }
                set {
                    this[this.tableLootDug.DiggingCountColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LootMinedRow : global::System.Data.DataRow {

            /// <summary>
            /// Owning table, typed so the accessors can use its column properties.
            /// </summary>
            private LootMinedDataTable tableLootMined;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LootMinedRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Casts the Table the builder set; the row belongs to the LootMinedDataTable that
                // created it.
                this.tableLootMined = ((LootMinedDataTable)(this.Table));
            }

            /// <summary>
            /// Casts the stored value straight to string with no StrongTypingException wrapping, so
            /// a DBNull value would surface as InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ItemName {
                get {
                    return ((string)(this[this.tableLootMined.ItemNameColumn]));
                }
                set {
                    this[this.tableLootMined.ItemNameColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes the stored value as short, with the same direct cast as ItemName.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short MiningCount {
                get {
                    return ((short)(this[this.tableLootMined.MiningCountColumn]));
                }
                set {
                    this[this.tableLootMined.MiningCountColumn] = value;
                }
            }
        }

        public partial class PlayersRow {

            /// <summary>
            /// The name FindByPlayerName compares; setting a name another row already has is
            /// accepted, since PlayerName carries no uniqueness rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PlayerName {
                get {
                    return ((string)(this[this.tablePlayers.PlayerNameColumn]));
                }
                set {
                    this[this.tablePlayers.PlayerNameColumn] = value;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LootMinedRowChangeEvent : global::System.EventArgs {

            /// <summary>
            /// Row and action are set once in the constructor and exposed read-only.
            /// </summary>
            private LootMinedRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and the action as given, without checking the row for null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LootMinedRowChangeEvent(LootMinedRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The row the event concerns, exactly as passed to the constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LootMinedRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// Which change happened, such as Add, Change or Delete, as a DataRowAction value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
