using System;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using BelteTia.SysConfig;

namespace BelteTia.EDFFile
{
    /// <summary>
    /// The program's SQLite file, Application.StartupPath + SystemSettings.m_DataBaseFile: its tables and its report rows.
    /// </summary>
    public static class Database
    {
        public static string DbPath => Path.Combine(Application.StartupPath, SystemSettings.m_DataBaseFile);

        /// <summary>
        /// Creates the file and its missing tables, then upgrades it; false when either failed. ImportRecond is created
        /// in its V1 form: DatabaseVersionManager adds the V2 columns and records version 2.
        /// </summary>
        public static bool Prepare()
        {
            try
            {
                Execute(@"
                    CREATE TABLE IF NOT EXISTS ImportRecond (RecondID INTEGER PRIMARY KEY AUTOINCREMENT, PatientID VARCHAR(64),
                        RecondDate DATETIME NOT NULL, StartDate DATETIME NOT NULL, EndDate DATETIME NOT NULL, DataSize INTEGER,
                        DictionaryPath VARCHAR(255));
                    CREATE TABLE IF NOT EXISTS Reporter (ReportID INTEGER PRIMARY KEY AUTOINCREMENT, PatientID VARCHAR(64),
                        LastName VARCHAR(64), FirstName VARCHAR(64), CreateDate DATETIME NOT NULL, ReportPath VARCHAR(255));
                    CREATE TABLE IF NOT EXISTS Patient (PatientID VARCHAR(64) PRIMARY KEY, LastName VARCHAR(64), FirstName VARCHAR(64),
                        BirthDay DATETIME, Sex INTEGER, Height REAL, HeightUnit INTEGER, Weight REAL, WeightUnit INTEGER, BMI REAL,
                        TelePhone VARCHAR(32), MobilePhone VARCHAR(32), Address VARCHAR(255), Email VARCHAR(128),
                        HospitalName VARCHAR(255), MainDoctor VARCHAR(64), SecDoctor VARCHAR(64), Diagnosis TEXT);");
            }
            catch (Exception)
            {
                return false;
            }
            return DatabaseVersionManager.CheckAndUpgradeDatabase(DbPath);
        }

        /// <summary>
        /// Lists a report file. CreateDate is stored as today's 'yyyy-MM-dd' text, so that the lists'
        /// "CreateDate Between 'yyyy-MM-dd' and 'yyyy-MM-dd'" finds it on the range's last day too.
        /// </summary>
        public static void AddReport(string patientID, string lastName, string firstName, string reportPath)
        {
            Execute("INSERT INTO Reporter (PatientID, LastName, FirstName, CreateDate, ReportPath) VALUES (@id, @last, @first, @date, @path);",
                cmd =>
                {
                    cmd.Parameters.AddWithValue("@id", patientID);
                    cmd.Parameters.AddWithValue("@last", lastName);
                    cmd.Parameters.AddWithValue("@first", firstName);
                    cmd.Parameters.AddWithValue("@date", DateTime.Today.ToString("yyyy-MM-dd"));
                    cmd.Parameters.AddWithValue("@path", reportPath);
                });
        }

        private static void Execute(string sql, Action<SQLiteCommand> bind = null)
        {
            using (var conn = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = DbPath }.ToString()))
            using (var cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                bind?.Invoke(cmd);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
