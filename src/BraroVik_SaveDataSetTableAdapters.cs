namespace BraroVik.BraroVik_SaveDataSetTableAdapters {
    
    
    /// <summary>
    /// The common part of the save file's TableAdapters: reads one table of the file into the DataSet
    /// and writes the DataSet's inserts, updates and deletes of that table back.
    /// </summary>
    public abstract class SaveFileTableAdapter<TDataTable> : global::System.ComponentModel.Component
        where TDataTable : global::System.Data.DataTable {
        
        private global::System.Data.SqlServerCe.SqlCeDataAdapter _adapter;
        
        private global::System.Data.SqlServerCe.SqlCeConnection _connection;
        
        private string _tableName;
        
        /// <summary>
        /// Builds the connection and the SELECT but opens nothing. Fill and Update open and close
        /// the connection as needed. TableName is reused in ClearTable's DELETE, so it names the
        /// same table for reads, writes and clearing.
        /// </summary>
        protected SaveFileTableAdapter(string TableName, string FilePath) {
            this._tableName = TableName;
            this._connection = new global::System.Data.SqlServerCe.SqlCeConnection("Data Source = \"" + FilePath + "\"");
            // SELECT * takes its columns from the table in the file. The generated insert, update
            // and delete commands are derived from this query.
            this._adapter = new global::System.Data.SqlServerCe.SqlCeDataAdapter(new global::System.Data.SqlServerCe.SqlCeCommand("SELECT * FROM [" + TableName + "]", this._connection));
            // The builder is kept in no field. Constructing it hooks it to the adapter, which is
            // what gives Update its insert, update and delete commands. Updates and deletes need
            // the table to have a primary or unique key.
            new global::System.Data.SqlServerCe.SqlCeCommandBuilder(this._adapter);
        }
        
        /// <summary>
        /// The connection to the save file.
        /// </summary>
        internal global::System.Data.SqlServerCe.SqlCeConnection Connection {
            // This is the same connection the adapter uses. A caller that opens it first keeps it
            // open across Fill, Update and ClearTable, since each of them leaves an already open
            // connection open.
            get {
                return this._connection;
            }
        }
        
        /// <summary>
        /// Replaces the rows of the DataTable with the rows of the table in the save file.
        /// </summary>
        public virtual int Fill(TDataTable dataTable) {
            // Fill merges into rows already present (by primary key) or appends to them. Clearing
            // first makes the DataTable hold only what the file holds.
            dataTable.Clear();
            // Returns the number of rows added, which is 0 for an empty table.
            int returnValue = this._adapter.Fill(dataTable);
            return returnValue;
        }
        
        /// <summary>
        /// Writes the DataTable's inserts, updates and deletes to the save file.
        /// </summary>
        public virtual int Update(TDataTable dataTable) {
            // Only rows with pending changes are sent, and on success they are accepted. A second
            // call with no new edits therefore writes nothing and returns 0.
            return this._adapter.Update(dataTable);
        }
        
        /// <summary>
        /// Deletes all rows of the table in the save file.
        /// </summary>
        public virtual int ClearTable() {
            using (global::System.Data.SqlServerCe.SqlCeCommand command = new global::System.Data.SqlServerCe.SqlCeCommand("DELETE FROM [" + this._tableName + "]", this._connection)) {
                // The state is saved so that a connection the caller opened is not closed under
                // them.
                global::System.Data.ConnectionState previousConnectionState = this._connection.State;
                if ((previousConnectionState != global::System.Data.ConnectionState.Open)) {
                    this._connection.Open();
                }
                try {
                    // Returns the number of rows deleted, which is 0 when the table is already
                    // empty.
                    return command.ExecuteNonQuery();
                }
                finally {
                    // Closes only a connection that was Closed on entry. One that was already open
                    // is left as it was.
                    if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                        this._connection.Close();
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Reads and writes the ParseSettings table of a save file.
    /// </summary>
    public partial class ParseSettingsTableAdapter : SaveFileTableAdapter<BraroVik_SaveDataSet.ParseSettingsDataTable> {
        
        /// <summary>
        /// The name passed must match a table in the save file. It is used in the SELECT and DELETE
        /// text.
        /// </summary>
        public ParseSettingsTableAdapter(string FilePath) : base("ParseSettings", FilePath) {
        }
    }
    
    /// <summary>
    /// Reads and writes the AttackNames table of a save file.
    /// </summary>
    public partial class AttackNamesTableAdapter : SaveFileTableAdapter<BraroVik_SaveDataSet.AttackNamesDataTable> {
        
        public AttackNamesTableAdapter(string FilePath) : base("AttackNames", FilePath) {
        }
    }
    
    /// <summary>
    /// Reads and writes the PhysicalAttackData table of a save file.
    /// </summary>
    public partial class PhysicalAttackDataTableAdapter : SaveFileTableAdapter<BraroVik_SaveDataSet.PhysicalAttackDataDataTable> {
        
        public PhysicalAttackDataTableAdapter(string FilePath) : base("PhysicalAttackData", FilePath) {
        }
    }
    
    /// <summary>
    /// Reads and writes the Battles table of a save file.
    /// </summary>
    public partial class BattlesTableAdapter : SaveFileTableAdapter<BraroVik_SaveDataSet.BattlesDataTable> {
        
        public BattlesTableAdapter(string FilePath) : base("Battles", FilePath) {
        }
    }
    
    /// <summary>
    /// Reads and writes the ChatLog table of a save file.
    /// </summary>
    public partial class ChatLogTableAdapter : SaveFileTableAdapter<BraroVik_SaveDataSet.ChatLogDataTable> {
        
        public ChatLogTableAdapter(string FilePath) : base("ChatLog", FilePath) {
        }
    }
    
    /// <summary>
    /// Reads and writes the Enemies table of a save file.
    /// </summary>
    public partial class EnemiesTableAdapter : SaveFileTableAdapter<BraroVik_SaveDataSet.EnemiesDataTable> {
        
        public EnemiesTableAdapter(string FilePath) : base("Enemies", FilePath) {
        }
    }
    
    /// <summary>
    /// Reads and writes the Items table of a save file.
    /// </summary>
    public partial class ItemsTableAdapter : SaveFileTableAdapter<BraroVik_SaveDataSet.ItemsDataTable> {
        
        public ItemsTableAdapter(string FilePath) : base("Items", FilePath) {
        }
    }
    
    /// <summary>
    /// Reads and writes the LootData table of a save file.
    /// </summary>
    public partial class LootDataTableAdapter : SaveFileTableAdapter<BraroVik_SaveDataSet.LootDataDataTable> {
        
        public LootDataTableAdapter(string FilePath) : base("LootData", FilePath) {
        }
    }
    
    /// <summary>
    /// Reads and writes the NamedAttackData table of a save file.
    /// </summary>
    public partial class NamedAttackDataTableAdapter : SaveFileTableAdapter<BraroVik_SaveDataSet.NamedAttackDataDataTable> {
        
        public NamedAttackDataTableAdapter(string FilePath) : base("NamedAttackData", FilePath) {
        }
    }
    
    /// <summary>
    /// Reads and writes the Players table of a save file.
    /// </summary>
    public partial class PlayersTableAdapter : SaveFileTableAdapter<BraroVik_SaveDataSet.PlayersDataTable> {
        
        public PlayersTableAdapter(string FilePath) : base("Players", FilePath) {
        }
    }
    
    /// <summary>
    /// Reads and writes the LootDug table of a save file.
    /// </summary>
    public partial class LootDugTableAdapter : SaveFileTableAdapter<BraroVik_SaveDataSet.LootDugDataTable> {
        
        public LootDugTableAdapter(string FilePath) : base("LootDug", FilePath) {
        }
    }
    
    /// <summary>
    /// Reads and writes the LootMined table of a save file.
    /// </summary>
    public partial class LootMinedTableAdapter : SaveFileTableAdapter<BraroVik_SaveDataSet.LootMinedDataTable> {
        
        public LootMinedTableAdapter(string FilePath) : base("LootMined", FilePath) {
        }
    }
}
