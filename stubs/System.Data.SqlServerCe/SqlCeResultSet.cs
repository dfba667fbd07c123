// Stand-in for SQL Server Compact: keeps the database in an SQLite file through Mono.Data.Sqlite.
// A result set holds all of its rows in memory; as a data source it shows them as a table.
using System.Collections;
using System.ComponentModel;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Copies all the reader's rows into a DataTable; ReadFirst picks the row that GetInt32 reads,
    /// and GetList shows the table's view.
    /// </summary>
    [Flags]
    public enum ResultSetOptions
    {
        None = 0,
        Scrollable = 2
    }

    public sealed class SqlCeResultSet : IListSource, IDisposable
    {
        private readonly DataTable table = new DataTable();
        private int position = -1;

        internal SqlCeResultSet(IDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                table.Columns.Add(reader.GetName(i), typeof(object));
            }
            while (reader.Read())
            {
                object[] values = new object[reader.FieldCount];
                reader.GetValues(values);
                table.Rows.Add(values);
            }
        }

        public bool HasRows
        {
            get { return table.Rows.Count > 0; }
        }

        public bool ReadFirst()
        {
            position = 0;
            return HasRows;
        }

        public int GetOrdinal(string name)
        {
            int ordinal = table.Columns.IndexOf(name);
            if (ordinal < 0)
            {
                throw new IndexOutOfRangeException(name);
            }
            return ordinal;
        }

        public int GetInt32(int ordinal)
        {
            return Convert.ToInt32(table.Rows[position][ordinal]);
        }

        bool IListSource.ContainsListCollection
        {
            get { return false; }
        }

        IList IListSource.GetList()
        {
            return table.DefaultView;
        }

        /// <summary>
        /// This stub's Close does nothing, unlike SQL Server Compact, where Close closes the result
        /// set.
        /// </summary>
        public void Close()
        {
        }

        public void Dispose()
        {
            table.Dispose();
        }
    }
}
