// A stand-in for SQL Server's client and server together: it hands every call on to PostgreSQL (Npgsql).
// It holds the rows that SqlCommand.ExecuteReader read; SQL NULL reads as DBNull.Value.
using System;
using System.Collections.Generic;

namespace System.Data.SqlClient
{
    public class SqlDataReader : IDisposable
    {
        private readonly string[] names;
        private readonly List<object[]> rows;
        private int current = -1;

        internal SqlDataReader(string[] names, List<object[]> rows)
        {
            this.names = names;
            this.rows = rows;
        }

        public object this[string name]
        {
            get
            {
                int i = Array.FindIndex(names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
                if (i < 0)
                    throw new IndexOutOfRangeException(name);
                return rows[current][i];
            }
        }

        public bool Read()
        {
            current++;
            return current < rows.Count;
        }

        public void Dispose()
        {
        }
    }
}
