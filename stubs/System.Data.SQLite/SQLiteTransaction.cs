// Stand-in for System.Data.SQLite: the NuGet package System.Data.SQLite.Core carries its native
// interop library for Windows only, so under Mono the first connection fails. This class wraps
// a Microsoft.Data.Sqlite transaction.
using Microsoft.Data.Sqlite;

namespace System.Data.SQLite
{
    /// <summary>
    /// A transaction begun by <see cref="SQLiteConnection.BeginTransaction"/>. While it is open,
    /// every command on its connection runs inside it, as with System.Data.SQLite (callers do not
    /// set a command's Transaction).
    /// </summary>
    public sealed class SQLiteTransaction : IDisposable
    {
        private readonly SQLiteConnection _connection;
        internal readonly SqliteTransaction Inner;

        internal SQLiteTransaction(SQLiteConnection connection, SqliteTransaction inner)
        {
            _connection = connection;
            Inner = inner;
        }

        public void Commit()
        {
            Inner.Commit();
            Detach();
        }

        public void Rollback()
        {
            Inner.Rollback();
            Detach();
        }

        /// <summary>Rolls back when neither Commit nor Rollback ran.</summary>
        public void Dispose()
        {
            Detach();
            Inner.Dispose();
        }

        private void Detach()
        {
            if (ReferenceEquals(_connection.ActiveTransaction, this))
                _connection.ActiveTransaction = null;
        }
    }
}
