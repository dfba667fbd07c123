// Stand-in for SQL Server Compact: keeps the database in an SQLite file through Mono.Data.Sqlite.
// Parameters bind by name.
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : IDisposable
    {
        private readonly SqliteCommand command;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            //SQLite numbers new rows by itself only in a column declared INTEGER PRIMARY KEY, as IDENTITY (1,1) does
            commandText = Regex.Replace(commandText, @"\bint\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)\s+PRIMARY\s+KEY", "INTEGER PRIMARY KEY", RegexOptions.IgnoreCase);
            command = new SqliteCommand(commandText, connection.connection);
            Parameters = new SqlCeParameterCollection(command.Parameters);
        }

        public SqlCeParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            return command.ExecuteNonQuery();
        }

        //Reads every row at once, so the set stays readable after the command is disposed
        public SqlCeResultSet ExecuteResultSet(ResultSetOptions options)
        {
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                return new SqlCeResultSet(reader);
            }
        }

        public void Dispose()
        {
            command.Dispose();
        }
    }

    public sealed class SqlCeParameterCollection
    {
        private readonly SqliteParameterCollection parameters;

        internal SqlCeParameterCollection(SqliteParameterCollection parameters)
        {
            this.parameters = parameters;
        }

        public DbParameter AddWithValue(string parameterName, object value)
        {
            return parameters.AddWithValue(parameterName, value);
        }

        //SQLite takes its type from the value that is set
        public DbParameter Add(string parameterName, SqlDbType dbType, int size)
        {
            return parameters.AddWithValue(parameterName, null);
        }
    }
}
