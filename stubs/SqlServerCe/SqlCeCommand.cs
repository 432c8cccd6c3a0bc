// Stands in for System.Data.SqlServerCe.SqlCeCommand of SQL Server Compact, the engine of the .dpd save file:
// SQL Server Compact is native Windows code and cannot be had here. This runs the command with SQLite (Mono.Data.Sqlite).
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe {
    /// <summary>
    /// An SQL statement run on a save file.
    /// </summary>
    public sealed class SqlCeCommand : IDisposable {
        internal readonly SqliteCommand Command;

        /// <summary>
        /// A null Connection throws here; SqlCeCommand accepts it.
        /// </summary>
        public SqlCeCommand(string CommandText, SqlCeConnection Connection) {
            Command = new SqliteCommand(CommandText, Connection.Connection);
        }

        public int ExecuteNonQuery() {
            return Command.ExecuteNonQuery();
        }

        public void Dispose() {
            Command.Dispose();
        }
    }
}
