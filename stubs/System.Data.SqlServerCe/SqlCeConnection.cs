// Stand-in for SQL Server Compact: keeps the database in an SQLite file through Mono.Data.Sqlite.
// SQLite has no password: the Password of the connection string is ignored.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection connection;

        public SqlCeConnection(string connectionString)
        {
            connection = new SqliteConnection("Data Source=" + databasePath(connectionString));
        }

        public ConnectionState State
        {
            get { return connection.State; }
        }

        public void Open()
        {
            connection.Open();
        }

        public void Close()
        {
            connection.Close();
        }

        public void Dispose()
        {
            connection.Dispose();
        }

        //The file named by DataSource, with its backslashes turned into '/'
        internal static string databasePath(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            return ((string)builder["DataSource"]).Replace('\\', '/');
        }
    }
}
