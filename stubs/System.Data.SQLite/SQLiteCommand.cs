// Stand-in for System.Data.SQLite: the NuGet package System.Data.SQLite.Core carries its native
// interop library for Windows only, so under Mono the first connection fails. Each execution
// runs as a Microsoft.Data.Sqlite command on the connection's underlying connection.
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace System.Data.SQLite
{
    /// <summary>One SQL text (it may hold several statements) run on a connection.</summary>
    public sealed class SQLiteCommand : IDisposable
    {
        public SQLiteCommand()
        {
        }

        public SQLiteCommand(string commandText, SQLiteConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public SQLiteConnection Connection { get; set; }

        public string CommandText { get; set; }

        public SQLiteParameterCollection Parameters { get; } = new SQLiteParameterCollection();

        /// <summary>The number of rows changed by INSERT, UPDATE and DELETE.</summary>
        public int ExecuteNonQuery()
        {
            using (var command = CreateInner())
                return command.ExecuteNonQuery();
        }

        /// <summary>The first column of the first row (DATETIME columns as DateTime), or null without rows.</summary>
        public object ExecuteScalar()
        {
            using (var reader = ExecuteReader())
                return reader.Read() ? reader[0] : null;
        }

        public SQLiteDataReader ExecuteReader()
        {
            var command = CreateInner();
            try
            {
                return new SQLiteDataReader(command, command.ExecuteReader());
            }
            catch
            {
                command.Dispose();
                throw;
            }
        }

        public void Dispose()
        {
        }

        private SqliteCommand CreateInner()
        {
            if (Connection == null)
                throw new InvalidOperationException("SQLiteCommand has no Connection.");

            var command = Connection.Inner.CreateCommand();
            command.CommandText = CommandText;
            // Microsoft.Data.Sqlite refuses a command without the connection's open transaction.
            command.Transaction = Connection.ActiveTransaction?.Inner;
            foreach (var parameter in Parameters.Items)
                command.Parameters.AddWithValue(parameter.Key, ToStored(parameter.Value));
            return command;
        }

        /// <summary>
        /// DateTime is stored as text 'yyyy-MM-dd HH:mm:ss' (System.Data.SQLite's usual format, to the
        /// second); null is stored as NULL.
        /// </summary>
        private static object ToStored(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is DateTime date)
                return date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return value;
        }
    }

    /// <summary>The values bound to a command's @names.</summary>
    public sealed class SQLiteParameterCollection
    {
        internal readonly List<KeyValuePair<string, object>> Items = new List<KeyValuePair<string, object>>();

        public int Count => Items.Count;

        public void AddWithValue(string parameterName, object value)
        {
            Items.Add(new KeyValuePair<string, object>(parameterName, value));
        }

        public void Clear() => Items.Clear();
    }
}
