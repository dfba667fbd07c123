// Stand-in for SQL Server Compact: keeps the database in an SQLite file through Mono.Data.Sqlite.
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeEngine : IDisposable
    {
        private readonly string connectionString;

        public SqlCeEngine(string connectionString)
        {
            this.connectionString = connectionString;
        }

        //Creates the empty database file
        public void CreateDatabase()
        {
            SqliteConnection.CreateFile(SqlCeConnection.databasePath(connectionString));
        }

        public void Dispose()
        {
        }
    }
}
