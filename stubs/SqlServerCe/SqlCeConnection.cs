// Stands in for System.Data.SqlServerCe.SqlCeConnection of SQL Server Compact, the engine of the .dpd save file:
// SQL Server Compact is native Windows code and cannot be had here. This opens the same file with SQLite
// (Mono.Data.Sqlite); native SQLite needs full '/' paths, so the '\' paths the program passes are turned into them.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe {
    /// <summary>
    /// A connection to a save file, e.g. "Data Source = Dumps\Parse.dpd".
    /// </summary>
    public sealed class SqlCeConnection {
        internal readonly SqliteConnection Connection;

        public SqlCeConnection(string ConnectionString) {
            DbConnectionStringBuilder Given = new DbConnectionStringBuilder();
            Given.ConnectionString = ConnectionString;
            SqliteConnectionStringBuilder Sqlite = new SqliteConnectionStringBuilder();
            Sqlite.DataSource = Path.GetFullPath(((string)Given["Data Source"]).Replace('\\', '/'));
            Sqlite.FailIfMissing = true;
            Connection = new SqliteConnection(Sqlite.ConnectionString);
        }

        public ConnectionState State {
            get { return Connection.State; }
        }

        public void Open() {
            Connection.Open();
        }

        public void Close() {
            Connection.Close();
        }
    }
}
