/*
 * Runs the database layer against a real SQLite file at Database.DbPath, covering creation,
 * upgrade of an older layout, failure reports, and the forms that list reports and edit the
 * patient. Each test starts and ends with that file deleted, along with every file whose name
 * begins with it, so each one sees a first start. Sql reads and writes the file directly through
 * SQLiteHelper rather than through Database, so tests can build old layouts and check what
 * Database stored. The "Database" collection stops xUnit from running these alongside other
 * classes in that collection, which share the file.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelteTia.EDFFile;
using BelteTia.FrmModel;
using BelteTia.PDFData;
using BelteTia.ViewModel;
using Xunit;

namespace BelteTia.Tests
{
    [Collection("Database")]
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// Clean-up runs in the constructor as well as in Dispose, so files left by an aborted run
        /// cannot reach the first test.
        /// </summary>
        public DatabaseTests() => Dispose();

        public void Dispose()
        {
            // The name-plus-"*" pattern also catches the ".backup_" copies made next to the file.
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(Database.DbPath), Path.GetFileName(Database.DbPath) + "*"))
                File.Delete(file);
        }

        private static DataTable Sql(string sql)
        {
            using (var conn = new SQLiteConnection("Data Source=" + Database.DbPath + ";Version=3;"))
            using (var cmd = new SQLiteCommand { Connection = conn })
            {
                conn.Open();
                var helper = new SQLiteHelper(cmd);
                // A statement starting with "select", in any case, returns a table; anything else
                // is executed and yields null.
                if (sql.StartsWith("select", StringComparison.OrdinalIgnoreCase))
                    return helper.Select(sql);
                helper.Execute(sql);
                return null;
            }
        }

        /// <summary>
        /// SQLite hands integers back as Int64, which is why the checks compare with 2L.
        /// </summary>
        private static object Version() => Sql("select max(Version) from DatabaseVersion").Rows[0][0];

        [Fact]
        public void FirstStartCreatesTheTablesAtVersion2AndASecondKeepsTheRows()
        {
            // Prepare returns true on success; the first call builds the tables in a missing file.
            Assert.True(Database.Prepare());
            var tables = Sql("select name from sqlite_master where type='table'").Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray();
            // Except keeps only the expected tables that are missing, so an empty result means all
            // four exist.
            Assert.Empty(new[] { "ImportRecond", "Reporter", "Patient", "DatabaseVersion" }.Except(tables));
            Assert.Equal(2L, Version());

            Database.AddReport("P1", "Zhang", "Wei", "/tmp/a.pdf");
            // A second Prepare on a current file must keep the tables' rows, so the report added
            // in between survives.
            Assert.True(Database.Prepare());
            var row = Sql("select * from Reporter").Rows.Cast<DataRow>().Single();
            // CreateDate holds today's date with no time part.
            Assert.Equal(DateTime.Today, row["CreateDate"]);
            Assert.Equal("Zhang", row["LastName"]);
        }

        [Fact]
        public void V1FileIsUpgradedAndKeepsItsImports()
        {
            // The older layout: ImportRecond without the later columns, and no DatabaseVersion
            // table.
            Sql("create table ImportRecond (RecondID INTEGER PRIMARY KEY, PatientID VARCHAR(20), RecondDate DATETIME, StartDate DATETIME, " +
                "EndDate DATETIME, DataSize INTEGER, DictionaryPath VARCHAR(255)); " +
                "insert into ImportRecond values (1, 'P1', '2024-01-01', '2023-12-01', '2023-12-31', 99, 'd');");
            Assert.True(Database.Prepare());
            Assert.Equal(2L, Version());
            var info = ImportRecordInfo.FromDataRow(Sql("select * from ImportRecond").Rows[0]);
            // Columns added by the upgrade read back with their defaults: DataVersion 1,
            // DetailDataDays 30 and no statistics path. DataSize comes back as a long.
            Assert.Equal(new object[] { "P1", 99L, 1, 30, null }, new object[] { info.PatientID, info.DataSize, info.DataVersion, info.DetailDataDays, info.StatisticsDataPath });
        }

        [Fact]
        public void AV1FileWhoseBackupFailsIsReportedAndKeepsItsImports()
        {
            // An older backup of the V1 file, then an import. Folders hold the new backup's name (and, as Mono copies into a
            // folder, the file's name within it), so that copy fails.
            Sql("create table ImportRecond (RecondID INTEGER PRIMARY KEY, DictionaryPath VARCHAR(255));");
            // This backup is taken before the insert; the final count shows the row is still in
            // the live file after the failed Prepare.
            File.Copy(Database.DbPath, Database.DbPath + ".backup_20200101000000");
            Sql("insert into ImportRecond values (1, 'd');");
            // Blocks the backup names for now and the next nine seconds, so a clock tick during
            // Prepare still lands on a blocked name.
            var blocked = Enumerable.Range(0, 10).Select(s => Database.DbPath + ".backup_" + DateTime.Now.AddSeconds(s).ToString("yyyyMMddHHmmss")).ToList();
            blocked.ForEach(d => Directory.CreateDirectory(Path.Combine(d, Path.GetFileName(Database.DbPath))));
            try
            {
                Assert.False(Database.Prepare());
            }
            finally
            {
                // Dispose deletes only files, so these folders must be removed here.
                blocked.ForEach(d => Directory.Delete(d, true));
            }
            Assert.Equal(1, Sql("select * from ImportRecond").Rows.Count);
        }

        [Fact]
        public void AFileThatIsNoDatabaseIsReported()
        {
            File.WriteAllText(Database.DbPath, "not a database, but long enough to be read as a header by sqlite");
            // Prepare must report the unreadable file by returning false rather than throwing.
            Assert.False(Database.Prepare());
        }

        [Theory]
        [InlineData(typeof(FrmReportList))]
        [InlineData(typeof(FrmReportList_Eng))]
        public void ListFormsQueryFilterAndDeleteReports(Type formType)
        {
            Database.Prepare();
            Database.AddReport("P1", "Zhang", "Wei", "/tmp/a.pdf");
            Database.AddReport("P2", "Smith", "Anna", "/tmp/b.pdf");
            // A third report, dated three days back, lies outside the default date range.
            Sql("insert into Reporter (PatientID, LastName, FirstName, CreateDate, ReportPath) values ('P3', 'Old', 'Report', '"
                + DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd") + "', '/tmp/c.pdf')");
            using (var form = (Form)Activator.CreateInstance(formType))
            {
                form.Show();
                T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();
                var grid = Find<DataGridView>("dataGridView_pi");
                // Reads the last-name column, keyed "姓", in display order.
                string[] Names() => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["姓"].Value).ToArray();

                // The default range shows only the two reports added today.
                Assert.Equal(new[] { "Zhang", "Smith" }, Names());
                // Typing filters at once, matching part of the last name case-insensitively.
                Find<TextBox>("textBox_lastname").Text = "smi";
                Assert.Equal(new[] { "Smith" }, Names());
                Find<TextBox>("textBox_lastname").Text = "";
                Find<TextBox>("textBox_Name").Text = "WEI";
                Assert.Equal(new[] { "Zhang" }, Names());
                // A first-name filter of only whitespace filters nothing.
                Find<TextBox>("textBox_Name").Text = " ";
                Assert.Equal(new[] { "Zhang", "Smith" }, Names());
                // Moving the start date five days back brings in the older report.
                Find<DateTimePicker>("datePicker_Start").Value = DateTime.Today.AddDays(-5);
                Assert.Equal(new[] { "Zhang", "Smith", "Old" }, Names());

                grid.Rows[1].Selected = true;
                // The delete asks for confirmation in a modal tip, which blocks PerformClick. The
                // timer's ticks run in that dialog's message loop and press its OK button.
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (var tip in Application.OpenForms.OfType<FrmTipInfor>().ToList())
                            ((Button)tip.Controls.Find("Btn_OKTip", true).Single()).PerformClick();
                    };
                    timer.Start();
                    Find<Button>("Btn_DeletePatient").PerformClick();
                }
                // The selected second row is gone from both the grid and the table.
                Assert.Equal(new[] { "Zhang", "Old" }, Names());
                Assert.Equal(2, Sql("select * from Reporter").Rows.Count);
            }
        }
    
        [Fact]
        public void PatientEditedOnThePanelIsSavedAndReadBackAtTheNextStart()
        {
            Assert.True(Database.Prepare());
            // Sex 2 is expected to show as "Female", and BMI is 60.5 / 1.65² = 22.2.
            Database.SavePatient(new NewPatientInfo { LastName = "Smith", FirstName = "Ann", PatientID = "P7", BirthDay = DateTime.Today.AddYears(-50),
                Sex = 2, Height = 165, Weight = 60.5 }, new TreatMentInfo { HospitalName = "City clinic" });
            string[] Shown(Form form) => new[] { "label_Name", "label_Age", "label_Sex", "label_High", "label_BMI" }
                .Select(name => form.Controls.Find(name, true).Single().Text).ToArray();
            // After the edit, the full name changes and, with no birthday, the age label is empty.
            var edited = new[] { "Ann Brown", "", "Female", "165.0 cm", "22.2" };
            using (var form = new MainForm())
            {
                form.Show();
                Assert.Equal(new[] { "Ann Smith", "50", "Female", "165.0 cm", "22.2" }, Shown(form));
                // The edit dialog: a new last name, no birthday, OK.
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (var dialog in Application.OpenForms.OfType<FrmPatientInfo>().ToList())
                        {
                            dialog.Controls[0].Controls.OfType<TextBox>().First().Text = "Brown";
                            dialog.Controls[0].Controls.OfType<DateTimePicker>().Single().Checked = false;
                            dialog.AcceptButton.PerformClick();
                        }
                    };
                    timer.Start();
                    // The patient panel is enabled before the edit button is clicked, which opens
                    // the dialog the timer fills in.
                    form.Controls.Find("panel_Patient", true).Single().Controls.OfType<UserInfor>().Single().SetEnabled(true);
                    ((Button)form.Controls.Find("btn_EditUserInfo", true).Single()).PerformClick();
                }
                Assert.Equal(edited, Shown(form));
            }
            // A second MainForm reads the patient and treatment back from the file, as a restart
            // does.
            using (var form = new MainForm())
            {
                form.Show();
                Assert.Equal(edited, Shown(form));
            }
            Assert.Equal("City clinic", MainForm.Treatment.HospitalName);
        }
    }
}
