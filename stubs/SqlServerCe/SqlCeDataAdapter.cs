// Stands in for System.Data.SqlServerCe.SqlCeDataAdapter of SQL Server Compact, the engine of the .dpd save file:
// SQL Server Compact is native Windows code and cannot be had here. This hands Fill and Update to SQLite's
// SqliteDataAdapter (Mono.Data.Sqlite); an Update runs in one transaction, so that a flush writes the file once.
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe {
    /// <summary>
    /// Reads a table of a save file into a DataTable and writes the table's changes back.
    /// </summary>
    public sealed class SqlCeDataAdapter {
        internal readonly SqliteDataAdapter Adapter;
        private readonly SqliteConnection Connection;

        public SqlCeDataAdapter(SqlCeCommand SelectCommand) {
            Adapter = new SqliteDataAdapter(SelectCommand.Command);
            Connection = SelectCommand.Command.Connection;
        }

        public int Fill(DataTable DataTable) {
            return Adapter.Fill(DataTable);
        }

        public int Update(DataTable DataTable) {
            bool WasClosed = Connection.State == ConnectionState.Closed;
            if (WasClosed)
                Connection.Open();
            try {
                using (SqliteTransaction Transaction = Connection.BeginTransaction()) {
                    int Count = Adapter.Update(DataTable);
                    Transaction.Commit();
                    return Count;
                }
            } finally {
                if (WasClosed)
                    Connection.Close();
            }
        }
    }
}
