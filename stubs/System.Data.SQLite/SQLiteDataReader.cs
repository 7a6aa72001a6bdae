// Stand-in for System.Data.SQLite: the NuGet package System.Data.SQLite.Core carries its native
// interop library for Windows only, so under Mono the first connection fails. This reader wraps
// Microsoft.Data.Sqlite's and, like System.Data.SQLite, gives DateTime for columns declared as
// dates (Microsoft.Data.Sqlite gives their text).
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace System.Data.SQLite
{
    /// <summary>Rows of a query, read forward with <see cref="Read"/>.</summary>
    public sealed class SQLiteDataReader : IDisposable
    {
        private readonly SqliteCommand _command;
        internal readonly SqliteDataReader Inner;

        internal SQLiteDataReader(SqliteCommand command, SqliteDataReader inner)
        {
            _command = command;
            Inner = inner;
        }

        public int FieldCount => Inner.FieldCount;

        public bool Read() => Inner.Read();

        public string GetName(int ordinal) => Inner.GetName(ordinal);

        /// <summary>The value, DBNull for NULL; text in a DATETIME/DATE/TIMESTAMP column as DateTime.</summary>
        public object GetValue(int ordinal)
        {
            if (Inner.IsDBNull(ordinal))
                return DBNull.Value;
            object value = Inner.GetValue(ordinal);
            if (value is string text && IsDateColumn(ordinal))
                return ParseDateTime(text);
            return value;
        }

        public object this[int ordinal] => GetValue(ordinal);

        public object this[string name] => GetValue(Inner.GetOrdinal(name));

        public void Close() => Dispose();

        public void Dispose()
        {
            Inner.Dispose();
            _command.Dispose();
        }

        /// <summary>Whether the column's declared type is a date type (as System.Data.SQLite maps them).</summary>
        internal bool IsDateColumn(int ordinal)
        {
            string declared;
            try
            {
                declared = Inner.GetDataTypeName(ordinal);
            }
            catch (InvalidOperationException)
            {
                return false;
            }
            switch ((declared ?? "").Trim().ToUpperInvariant())
            {
                case "DATETIME":
                case "DATE":
                case "TIMESTAMP":
                case "SMALLDATE":
                case "DATETIME2":
                    return true;
                default:
                    return false;
            }
        }

        private static readonly string[] DateFormats =
        {
            "yyyy-MM-dd HH:mm:ss",
            "yyyy-MM-dd HH:mm:ss.FFFFFFF",
            "yyyy-MM-dd HH:mm:ss.FFFFFFFK",
            "yyyy-MM-ddTHH:mm:ss",
            "yyyy-MM-ddTHH:mm:ss.FFFFFFF",
            "yyyy-MM-ddTHH:mm:ss.FFFFFFFK",
            "yyyy-MM-dd HH:mm",
            "yyyy-MM-dd",
        };

        /// <summary>Text such as 'yyyy-MM-dd HH:mm:ss' or 'yyyy-MM-dd' to DateTime (Kind Unspecified when no zone is written).</summary>
        internal static DateTime ParseDateTime(string text)
        {
            if (DateTime.TryParseExact(text.Trim(), DateFormats, CultureInfo.InvariantCulture,
                    DateTimeStyles.None, out DateTime date))
                return date;
            return DateTime.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
