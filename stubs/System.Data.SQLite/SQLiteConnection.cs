// Stand-in for System.Data.SQLite: the NuGet package System.Data.SQLite.Core carries its native
// interop library for Windows only, so under Mono the first connection fails. This class keeps
// the members the program calls and hands the work on to Microsoft.Data.Sqlite over the
// machine's libsqlite3 (SQLitePCLRaw.bundle_sqlite3).
using System.Data.Common;
using System.IO;
using Microsoft.Data.Sqlite;

namespace System.Data.SQLite
{
    /// <summary>A connection to one SQLite file.</summary>
    public sealed class SQLiteConnection : IDisposable
    {
        static SQLiteConnection()
        {
            // bundle_sqlite3 binds the provider to the native library named "sqlite3"; Mono's own
            // /etc/mono/config maps that name to libsqlite3.so.0.
            SQLitePCL.Batteries_V2.Init();
        }

        internal readonly SqliteConnection Inner;

        /// <summary>The transaction begun on this connection and not yet ended, if any.</summary>
        internal SQLiteTransaction ActiveTransaction;

        /// <summary>
        /// Takes "Data Source=…;Version=3;" or the text of a <see cref="SQLiteConnectionStringBuilder"/>.
        /// Version is ignored; an empty Password means none.
        /// </summary>
        public SQLiteConnection(string connectionString)
        {
            Inner = new SqliteConnection(Translate(connectionString));
        }

        public ConnectionState State => Inner.State;

        public void Open() => Inner.Open();

        public void Close()
        {
            ActiveTransaction?.Dispose();
            Inner.Close();
        }

        public SQLiteTransaction BeginTransaction()
        {
            var transaction = new SQLiteTransaction(this, Inner.BeginTransaction());
            ActiveTransaction = transaction;
            return transaction;
        }

        public void Dispose()
        {
            ActiveTransaction?.Dispose();
            Inner.Dispose();
        }

        private static string Translate(string connectionString)
        {
            var given = new DbConnectionStringBuilder { ConnectionString = connectionString ?? "" };
            string dataSource = Get(given, "Data Source") ?? Get(given, "DataSource") ?? "";
            if (!string.IsNullOrEmpty(Get(given, "Password")))
                throw new NotSupportedException("This SQLite stand-in does not open encrypted (Password=) databases.");

            // The callers build paths with "\\" (StartupPath + "\\" + file); on Linux that would
            // name a file with a backslash in it, so it is turned into the path separator.
            if (Path.DirectorySeparatorChar == '/')
                dataSource = dataSource.Replace('\\', '/');

            return new SqliteConnectionStringBuilder
            {
                DataSource = dataSource,
                Mode = SqliteOpenMode.ReadWriteCreate,
                // System.Data.SQLite does not pool: Close releases the file (backups copy it).
                Pooling = false,
            }.ToString();
        }

        private static string Get(DbConnectionStringBuilder builder, string key) =>
            builder.TryGetValue(key, out object value) ? Convert.ToString(value) : null;
    }
}
