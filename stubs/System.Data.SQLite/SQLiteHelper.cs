// Stand-in for the one-file SQLiteHelper that goes with System.Data.SQLite (its enum ColType is
// in the main project, src/System/Data/SQLite/ColType.cs, and is not declared here). It sits in
// this stand-in library because System.Data.SQLite.Core carries its native interop for Windows
// only, so under Mono the real library cannot open a connection.
using System.Collections.Generic;

namespace System.Data.SQLite
{
    /// <summary>Runs SQL through a command whose Connection is already set and open.</summary>
    public class SQLiteHelper
    {
        private readonly SQLiteCommand _command;

        public SQLiteHelper(SQLiteCommand command)
        {
            _command = command ?? throw new ArgumentNullException(nameof(command));
        }

        /// <summary>
        /// All rows of the query. A column's type is the type of its values (Int64, Double, String,
        /// byte[]; DateTime for a DATETIME column), Object when they differ or are all NULL.
        /// </summary>
        public DataTable Select(string sql)
        {
            _command.CommandText = sql;
            var table = new DataTable();
            using (var reader = _command.ExecuteReader())
            {
                int count = reader.FieldCount;
                var dateColumns = new bool[count];
                for (int i = 0; i < count; i++)
                    dateColumns[i] = reader.IsDateColumn(i);
                var rows = new List<object[]>();
                while (reader.Read())
                {
                    var values = new object[count];
                    for (int i = 0; i < count; i++)
                        values[i] = reader.GetValue(i);
                    rows.Add(values);
                }

                for (int i = 0; i < count; i++)
                {
                    Type type = null;
                    bool mixed = false;
                    foreach (var row in rows)
                    {
                        if (row[i] == DBNull.Value)
                            continue;
                        if (type == null)
                            type = row[i].GetType();
                        else if (type != row[i].GetType())
                            mixed = true;
                    }
                    if (type == null && dateColumns[i])
                        type = typeof(DateTime);
                    if (type == null || mixed)
                        type = typeof(object);

                    // "select *" over a join can repeat a name; DataTable needs unique ones.
                    string name = reader.GetName(i);
                    string unique = name;
                    for (int n = 1; table.Columns.Contains(unique); n++)
                        unique = name + n;
                    table.Columns.Add(unique, type);
                }

                table.BeginLoadData();
                foreach (var row in rows)
                    table.Rows.Add(row);
                table.EndLoadData();
            }
            return table;
        }

        /// <summary>Runs a statement that returns no rows (INSERT, UPDATE, DELETE, CREATE …).</summary>
        public void Execute(string sql)
        {
            _command.CommandText = sql;
            _command.ExecuteNonQuery();
        }
    }
}
