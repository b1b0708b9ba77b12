// A stand-in for SQL Server's client and server together: it hands every call on to PostgreSQL (Npgsql).
using System;
using Npgsql;

namespace System.Data.SqlClient
{
    public class SqlConnection : IDisposable
    {
        internal readonly NpgsqlConnection Connection;

        public SqlConnection(string connectionString)
        {
            // Connects to PostgreSQL through Npgsql, not to SQL Server.
            Connection = new NpgsqlConnection(connectionString);
        }

        public void Open()
        {
            Connection.Open();
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }
}
