using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using BelteTia.PDFData;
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

        /// <summary>
        /// Saves the patient and its treatment as the Patient row of its PatientID. The row saved last is the
        /// current patient, which ReadPatient reads back.
        /// </summary>
        public static void SavePatient(NewPatientInfo p, TreatMentInfo t)
        {
            var values = new Dictionary<string, object>
            {
                ["PatientID"] = p.PatientID, ["LastName"] = p.LastName, ["FirstName"] = p.FirstName,
                ["BirthDay"] = (object)p.BirthDay?.ToString("yyyy-MM-dd") ?? DBNull.Value, ["Sex"] = p.Sex,
                ["Height"] = p.Height, ["HeightUnit"] = p.HeightUnit, ["Weight"] = p.Weight, ["WeightUnit"] = p.WeightUnit, ["BMI"] = p.BMI,
                ["TelePhone"] = p.TelePhone, ["MobilePhone"] = p.MobilePhone, ["Address"] = p.Address, ["Email"] = p.Email,
                ["HospitalName"] = t.HospitalName, ["MainDoctor"] = t.MainDoctor, ["SecDoctor"] = t.SecDoctor, ["Diagnosis"] = t.Diagnosis,
            };
            Execute("INSERT OR REPLACE INTO Patient (" + string.Join(", ", values.Keys) + ") VALUES (@" + string.Join(", @", values.Keys) + ");",
                cmd =>
                {
                    foreach (var value in values)
                        cmd.Parameters.AddWithValue("@" + value.Key, value.Value);
                });
        }

        /// <summary>
        /// Fills p and t from the Patient row saved last; false, leaving them as they are, without one or without a
        /// readable database.
        /// </summary>
        public static bool ReadPatient(NewPatientInfo p, TreatMentInfo t)
        {
            if (!File.Exists(DbPath))
                return false;
            try
            {
                return Run(cmd =>
                {
                    cmd.CommandText = "SELECT * FROM Patient ORDER BY rowid DESC LIMIT 1;";
                    using (var r = cmd.ExecuteReader())
                    {
                        if (!r.Read())
                            return false;
                        Func<string, string> text = c => r[c] as string ?? "";
                        Func<string, double> number = c => r[c] is DBNull ? 0 : Convert.ToDouble(r[c]);
                        p.PatientID = text("PatientID");
                        p.LastName = text("LastName");
                        p.FirstName = text("FirstName");
                        p.BirthDay = r["BirthDay"] as DateTime?;
                        p.Sex = (int)number("Sex");
                        p.Height = number("Height");
                        p.HeightUnit = (int)number("HeightUnit");
                        p.Weight = number("Weight");
                        p.WeightUnit = (int)number("WeightUnit");
                        p.TelePhone = text("TelePhone");
                        p.MobilePhone = text("MobilePhone");
                        p.Address = text("Address");
                        p.Email = text("Email");
                        t.HospitalName = text("HospitalName");
                        t.MainDoctor = text("MainDoctor");
                        t.SecDoctor = text("SecDoctor");
                        t.Diagnosis = text("Diagnosis");
                        return true;
                    }
                });
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static void Execute(string sql, Action<SQLiteCommand> bind = null)
        {
            Run(cmd =>
            {
                cmd.CommandText = sql;
                bind?.Invoke(cmd);
                return cmd.ExecuteNonQuery();
            });
        }

        /// <summary>
        /// Runs work with a command on an open connection to the file, which is closed after it.
        /// </summary>
        public static T Run<T>(Func<SQLiteCommand, T> work)
        {
            using (var conn = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = DbPath }.ToString()))
            using (var cmd = new SQLiteCommand { Connection = conn })
            {
                conn.Open();
                return work(cmd);
            }
        }
    }
}
