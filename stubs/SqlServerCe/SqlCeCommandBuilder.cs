// Stands in for System.Data.SqlServerCe.SqlCeCommandBuilder of SQL Server Compact, the engine of the .dpd save file:
// SQL Server Compact is native Windows code and cannot be had here. SQLite's SqliteCommandBuilder (Mono.Data.Sqlite)
// makes the adapter's INSERT, UPDATE and DELETE commands from the table's primary key.
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe {
    /// <summary>
    /// Gives a data adapter the commands that write a DataTable's inserts, updates and deletes.
    /// </summary>
    public sealed class SqlCeCommandBuilder {
        private readonly SqliteCommandBuilder Builder;

        public SqlCeCommandBuilder(SqlCeDataAdapter DataAdapter) {
            Builder = new SqliteCommandBuilder(DataAdapter.Adapter);
        }
    }
}
