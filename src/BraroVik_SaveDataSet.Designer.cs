namespace BraroVik {
    public partial class BraroVik_SaveDataSet : global::System.Data.DataSet {
        
        public partial class LootMinedDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LootMinedDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected LootMinedDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemNameColumn {
                get {
                    return this.columnItemName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MiningCountColumn {
                get {
                    return this.columnMiningCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LootMinedRow this[int index] {
                get {
                    return ((LootMinedRow)(this.Rows[index]));
                }
            }
            
            public event LootMinedRowChangeEventHandler LootMinedRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.lootMinedRowChanging += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.lootMinedRowChanging -= value;
                }
            }

            public event LootMinedRowChangeEventHandler LootMinedRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.lootMinedRowChanged += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.lootMinedRowChanged -= value;
                }
            }

            public event LootMinedRowChangeEventHandler LootMinedRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.lootMinedRowDeleting += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.lootMinedRowDeleting -= value;
                }
            }

            public event LootMinedRowChangeEventHandler LootMinedRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.lootMinedRowDeleted += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.lootMinedRowDeleted -= value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddLootMinedRow(LootMinedRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LootMinedRow AddLootMinedRow(string ItemName, short MiningCount) {
                LootMinedRow rowLootMinedRow = ((LootMinedRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ItemName,
                        MiningCount};
                rowLootMinedRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowLootMinedRow);
                return rowLootMinedRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LootMinedRow FindByItemName(string ItemName) {
                return ((LootMinedRow)(this.Rows.Find(new object[] {
                            ItemName})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LootMinedDataTable cln = ((LootMinedDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LootMinedDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnItemName = base.Columns["ItemName"];
                this.columnMiningCount = base.Columns["MiningCount"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnItemName = new global::System.Data.DataColumn("ItemName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemName);
                this.columnMiningCount = new global::System.Data.DataColumn("MiningCount", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMiningCount);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnItemName}, true));
                this.columnItemName.AllowDBNull = false;
                this.columnItemName.Unique = true;
                this.columnItemName.MaxLength = 50;
                this.columnMiningCount.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LootMinedRow NewLootMinedRow() {
                return ((LootMinedRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LootMinedRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LootMinedRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.lootMinedRowChanged != null)) {
                    this.lootMinedRowChanged(this, new LootMinedRowChangeEvent(((LootMinedRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.lootMinedRowChanging != null)) {
                    this.lootMinedRowChanging(this, new LootMinedRowChangeEvent(((LootMinedRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.lootMinedRowDeleted != null)) {
                    this.lootMinedRowDeleted(this, new LootMinedRowChangeEvent(((LootMinedRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.lootMinedRowDeleting != null)) {
                    this.lootMinedRowDeleting(this, new LootMinedRowChangeEvent(((LootMinedRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveLootMinedRow(LootMinedRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                BraroVik_SaveDataSet ds = new BraroVik_SaveDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "LootMinedDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class AttackNamesRow : global::System.Data.DataRow {
            
            private AttackNamesDataTable tableAttackNames;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AttackNamesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAttackNames = ((AttackNamesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid AttackNameID {
                get {
                    return ((global::System.Guid)(this[this.tableAttackNames.AttackNameIDColumn]));
                }
                set {
                    this[this.tableAttackNames.AttackNameIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AttackName {
                get {
                    return ((string)(this[this.tableAttackNames.AttackNameColumn]));
                }
                set {
                    this[this.tableAttackNames.AttackNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte AttackType {
                get {
                    return ((byte)(this[this.tableAttackNames.AttackTypeColumn]));
                }
                set {
                    this[this.tableAttackNames.AttackTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public NamedAttackDataRow[] GetNamedAttackDataRows() {
                if ((this.Table.ChildRelations["FK_NamedAttackData_AttackNames"] == null)) {
                    return new NamedAttackDataRow[0];
                }
                else {
                    return ((NamedAttackDataRow[])(base.GetChildRows(this.Table.ChildRelations["FK_NamedAttackData_AttackNames"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class BattlesRow : global::System.Data.DataRow {
            
            private BattlesDataTable tableBattles;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BattlesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableBattles = ((BattlesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid BattleID {
                get {
                    return ((global::System.Guid)(this[this.tableBattles.BattleIDColumn]));
                }
                set {
                    this[this.tableBattles.BattleIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid EnemyID {
                get {
                    return ((global::System.Guid)(this[this.tableBattles.EnemyIDColumn]));
                }
                set {
                    this[this.tableBattles.EnemyIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EnemiesRow EnemiesRow {
                get {
                    return ((EnemiesRow)(this.GetParentRow(this.Table.ParentRelations["FK_Battles_Enemies"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Battles_Enemies"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LootDataRow[] GetLootDataRows() {
                if ((this.Table.ChildRelations["FK_LootData_Battles"] == null)) {
                    return new LootDataRow[0];
                }
                else {
                    return ((LootDataRow[])(base.GetChildRows(this.Table.ChildRelations["FK_LootData_Battles"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ChatLogRow : global::System.Data.DataRow {
            
            private ChatLogDataTable tableChatLog;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ChatLogRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableChatLog = ((ChatLogDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateTime {
                get {
                    return ((global::System.DateTime)(this[this.tableChatLog.DateTimeColumn]));
                }
                set {
                    this[this.tableChatLog.DateTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ChatCode {
                get {
                    return ((byte)(this[this.tableChatLog.ChatCodeColumn]));
                }
                set {
                    this[this.tableChatLog.ChatCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LineNumber {
                get {
                    return ((int)(this[this.tableChatLog.LineNumberColumn]));
                }
                set {
                    this[this.tableChatLog.LineNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ConversationThread {
                get {
                    return ((int)(this[this.tableChatLog.ConversationThreadColumn]));
                }
                set {
                    this[this.tableChatLog.ConversationThreadColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RawHeader {
                get {
                    return ((string)(this[this.tableChatLog.RawHeaderColumn]));
                }
                set {
                    this[this.tableChatLog.RawHeaderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Text {
                get {
                    return ((string)(this[this.tableChatLog.TextColumn]));
                }
                set {
                    this[this.tableChatLog.TextColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LootDataRow : global::System.Data.DataRow {
            
            private LootDataDataTable tableLootData;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LootDataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLootData = ((LootDataDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid BattleID {
                get {
                    return ((global::System.Guid)(this[this.tableLootData.BattleIDColumn]));
                }
                set {
                    this[this.tableLootData.BattleIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid ItemID {
                get {
                    return ((global::System.Guid)(this[this.tableLootData.ItemIDColumn]));
                }
                set {
                    this[this.tableLootData.ItemIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short DropCount {
                get {
                    return ((short)(this[this.tableLootData.DropCountColumn]));
                }
                set {
                    this[this.tableLootData.DropCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BattlesRow BattlesRow {
                get {
                    return ((BattlesRow)(this.GetParentRow(this.Table.ParentRelations["FK_LootData_Battles"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_LootData_Battles"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemsRow ItemsRow {
                get {
                    return ((ItemsRow)(this.GetParentRow(this.Table.ParentRelations["FK_LootData_Items"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_LootData_Items"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PhysicalAttackDataRow : global::System.Data.DataRow {
            
            private PhysicalAttackDataDataTable tablePhysicalAttackData;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PhysicalAttackDataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePhysicalAttackData = ((PhysicalAttackDataDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid PlayerID {
                get {
                    return ((global::System.Guid)(this[this.tablePhysicalAttackData.PlayerIDColumn]));
                }
                set {
                    this[this.tablePhysicalAttackData.PlayerIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte DamageModifier {
                get {
                    return ((byte)(this[this.tablePhysicalAttackData.DamageModifierColumn]));
                }
                set {
                    this[this.tablePhysicalAttackData.DamageModifierColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte DamageType {
                get {
                    return ((byte)(this[this.tablePhysicalAttackData.DamageTypeColumn]));
                }
                set {
                    this[this.tablePhysicalAttackData.DamageTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Low {
                get {
                    return ((short)(this[this.tablePhysicalAttackData.LowColumn]));
                }
                set {
                    this[this.tablePhysicalAttackData.LowColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short High {
                get {
                    return ((short)(this[this.tablePhysicalAttackData.HighColumn]));
                }
                set {
                    this[this.tablePhysicalAttackData.HighColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Total {
                get {
                    return ((int)(this[this.tablePhysicalAttackData.TotalColumn]));
                }
                set {
                    this[this.tablePhysicalAttackData.TotalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short TimesUsed {
                get {
                    return ((short)(this[this.tablePhysicalAttackData.TimesUsedColumn]));
                }
                set {
                    this[this.tablePhysicalAttackData.TimesUsedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EnemyName {
                get {
                    return ((string)(this[this.tablePhysicalAttackData.EnemyNameColumn]));
                }
                set {
                    this[this.tablePhysicalAttackData.EnemyNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short ZeroCount {
                get {
                    return ((short)(this[this.tablePhysicalAttackData.ZeroCountColumn]));
                }
                set {
                    this[this.tablePhysicalAttackData.ZeroCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short NonZeroLow {
                get {
                    return ((short)(this[this.tablePhysicalAttackData.NonZeroLowColumn]));
                }
                set {
                    this[this.tablePhysicalAttackData.NonZeroLowColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PlayersRow PlayersRow {
                get {
                    return ((PlayersRow)(this.GetParentRow(this.Table.ParentRelations["FK_PhysicalAttackData_Players"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_PhysicalAttackData_Players"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class NamedAttackDataRow : global::System.Data.DataRow {
            
            private NamedAttackDataDataTable tableNamedAttackData;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal NamedAttackDataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableNamedAttackData = ((NamedAttackDataDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid AttackNameID {
                get {
                    return ((global::System.Guid)(this[this.tableNamedAttackData.AttackNameIDColumn]));
                }
                set {
                    this[this.tableNamedAttackData.AttackNameIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid PlayerID {
                get {
                    return ((global::System.Guid)(this[this.tableNamedAttackData.PlayerIDColumn]));
                }
                set {
                    this[this.tableNamedAttackData.PlayerIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Low {
                get {
                    return ((short)(this[this.tableNamedAttackData.LowColumn]));
                }
                set {
                    this[this.tableNamedAttackData.LowColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short High {
                get {
                    return ((short)(this[this.tableNamedAttackData.HighColumn]));
                }
                set {
                    this[this.tableNamedAttackData.HighColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short TimesUsed {
                get {
                    return ((short)(this[this.tableNamedAttackData.TimesUsedColumn]));
                }
                set {
                    this[this.tableNamedAttackData.TimesUsedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Total {
                get {
                    return ((int)(this[this.tableNamedAttackData.TotalColumn]));
                }
                set {
                    this[this.tableNamedAttackData.TotalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EnemyName {
                get {
                    return ((string)(this[this.tableNamedAttackData.EnemyNameColumn]));
                }
                set {
                    this[this.tableNamedAttackData.EnemyNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short ZeroCount {
                get {
                    return ((short)(this[this.tableNamedAttackData.ZeroCountColumn]));
                }
                set {
                    this[this.tableNamedAttackData.ZeroCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short NonZeroLow {
                get {
                    return ((short)(this[this.tableNamedAttackData.NonZeroLowColumn]));
                }
                set {
                    this[this.tableNamedAttackData.NonZeroLowColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AttackNamesRow AttackNamesRow {
                get {
                    return ((AttackNamesRow)(this.GetParentRow(this.Table.ParentRelations["FK_NamedAttackData_AttackNames"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_NamedAttackData_AttackNames"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PlayersRow PlayersRow {
                get {
                    return ((PlayersRow)(this.GetParentRow(this.Table.ParentRelations["FK_NamedAttackData_Players"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_NamedAttackData_Players"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EnemiesRow : global::System.Data.DataRow {
            
            private EnemiesDataTable tableEnemies;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EnemiesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEnemies = ((EnemiesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid EnemyID {
                get {
                    return ((global::System.Guid)(this[this.tableEnemies.EnemyIDColumn]));
                }
                set {
                    this[this.tableEnemies.EnemyIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EnemyName {
                get {
                    return ((string)(this[this.tableEnemies.EnemyNameColumn]));
                }
                set {
                    this[this.tableEnemies.EnemyNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short TimesKilled {
                get {
                    return ((short)(this[this.tableEnemies.TimesKilledColumn]));
                }
                set {
                    this[this.tableEnemies.TimesKilledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BattlesRow[] GetBattlesRows() {
                if ((this.Table.ChildRelations["FK_Battles_Enemies"] == null)) {
                    return new BattlesRow[0];
                }
                else {
                    return ((BattlesRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Battles_Enemies"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ItemsRow : global::System.Data.DataRow {
            
            private ItemsDataTable tableItems;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ItemsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableItems = ((ItemsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid ItemID {
                get {
                    return ((global::System.Guid)(this[this.tableItems.ItemIDColumn]));
                }
                set {
                    this[this.tableItems.ItemIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ItemName {
                get {
                    return ((string)(this[this.tableItems.ItemNameColumn]));
                }
                set {
                    this[this.tableItems.ItemNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LootDataRow[] GetLootDataRows() {
                if ((this.Table.ChildRelations["FK_LootData_Items"] == null)) {
                    return new LootDataRow[0];
                }
                else {
                    return ((LootDataRow[])(base.GetChildRows(this.Table.ChildRelations["FK_LootData_Items"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class PlayersRow : global::System.Data.DataRow {
            
            private PlayersDataTable tablePlayers;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PlayersRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePlayers = ((PlayersDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid PlayerID {
                get {
                    return ((global::System.Guid)(this[this.tablePlayers.PlayerIDColumn]));
                }
                set {
                    this[this.tablePlayers.PlayerIDColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
