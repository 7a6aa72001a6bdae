// Stand-in for System.Data.SQLite: the NuGet package System.Data.SQLite.Core carries its native
// interop library for Windows only, so under Mono the first connection fails. Only the
// properties the program sets are here.
using System.Data.Common;

namespace System.Data.SQLite
{
    /// <summary>Builds the text that <see cref="SQLiteConnection"/> takes (ToString or ConnectionString).</summary>
    public sealed class SQLiteConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string DataSource
        {
            get => TryGetValue("Data Source", out object value) ? Convert.ToString(value) : "";
            set => this["Data Source"] = value;
        }

        /// <summary>An empty password means an unencrypted file.</summary>
        public string Password
        {
            get => TryGetValue("Password", out object value) ? Convert.ToString(value) : "";
            set => this["Password"] = value;
        }
    }
}
