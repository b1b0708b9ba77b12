// A stand-in for SQL Server's client and server together: it hands every call on to PostgreSQL (Npgsql).
// A stored procedure runs as SELECT * FROM <name>(<param> => @<param>, ...); a parameter whose value
// is null is left out, so that the function's DEFAULT NULL applies, as SQL Server does.
using System;
using System.Collections.Generic;
using Npgsql;

namespace System.Data.SqlClient
{
    public class SqlCommand : IDisposable
    {
        private readonly string commandText;

        public SqlCommand(string commandText) : this(commandText, null)
        {
        }

        public SqlCommand(string commandText, SqlConnection connection)
        {
            this.commandText = commandText;
            Connection = connection;
        }

        public SqlConnection Connection { get; set; }
        public CommandType CommandType { get; set; } = CommandType.Text;
        public int CommandTimeout { get; set; } = 30;
        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        // Reads every row at once and closes the PostgreSQL reader, so that the connection can run
        // another command while this reader is still in use (SQL Server's MARS).
        public SqlDataReader ExecuteReader()
        {
            using (NpgsqlCommand cmd = ToNpgsql())
            using (NpgsqlDataReader dr = cmd.ExecuteReader())
            {
                string[] names = new string[dr.FieldCount];
                for (int i = 0; i < names.Length; i++)
                    names[i] = dr.GetName(i);

                List<object[]> rows = new List<object[]>();
                while (dr.Read())
                {
                    object[] row = new object[names.Length];
                    dr.GetValues(row);
                    rows.Add(row);
                }
                return new SqlDataReader(names, rows);
            }
        }

        public object ExecuteScalar()
        {
            using (NpgsqlCommand cmd = ToNpgsql())
                return cmd.ExecuteScalar();
        }

        public int ExecuteNonQuery()
        {
            using (NpgsqlCommand cmd = ToNpgsql())
                return cmd.ExecuteNonQuery();
        }

        public void Dispose()
        {
        }

        private NpgsqlCommand ToNpgsql()
        {
            NpgsqlCommand cmd = new NpgsqlCommand(commandText, Connection.Connection);
            cmd.CommandTimeout = CommandTimeout;
            List<string> args = new List<string>();
            foreach (KeyValuePair<string, object> p in Parameters.Items)
            {
                if (p.Value == null)
                    continue;
                cmd.Parameters.AddWithValue(p.Key, p.Value);
                args.Add(p.Key.TrimStart('@') + " => " + p.Key);
            }
            if (CommandType == CommandType.StoredProcedure)
                cmd.CommandText = "SELECT * FROM " + commandText + "(" + string.Join(", ", args) + ")";
            return cmd;
        }
    }

    public class SqlParameterCollection
    {
        internal readonly List<KeyValuePair<string, object>> Items = new List<KeyValuePair<string, object>>();

        public void AddWithValue(string parameterName, object value)
        {
            Items.Add(new KeyValuePair<string, object>(parameterName, value));
        }
    }
}
