/*
 * Imports a generated card through MainForm and checks the per-day statistics against the card's
 * own session and event lines. It then checks that the stored copy in the database and data folder
 * brings the same data back after a restart. The checks read static state (MainForm.analysis,
 * SummaryGraphicsData.DayStatisticForDrawingPub), which they clear themselves to mimic a new
 * start. Two more tests check refusals: a folder that is no card, and a card with a locked file. A
 * timer closes their message boxes so Import can return.
 */
using System;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelteTia.EDFFile;
using BelteTia.EDFFile.StatisticLoad;
using Xunit;

namespace BelteTia.Tests
{
    [Collection("Database")]
    public class ImportTests
    {
        [Fact]
        public void ImportStoresTheCardAndAReopenBringsItBack()
        {
            Assert.True(Database.Prepare());
            // Write returns the lines it wrote: "session <start> <end>" and "event <type> <time>",
            // with times in the sortable "s" format.
            string card = TestCard.NewFolder("import14");
            string[] written = TestCard.Write(card, "--days 14 --start 20240301 --model 58 --mode APAP --rate 6 --seed 3");
            string cardConfig = Path.Combine(card, "CONFIG", "config.bin");
            using (var form = new MainForm())
            {
                Assert.True(form.Import(card));
                Assert.Equal(cardConfig, form.ConfigBinPath());
            }
            var imported = MainForm.analysis;
            // Copied into a new dictionary because the static collection is cleared before the
            // restart below.
            var days = SummaryGraphicsData.DayStatisticForDrawingPub.ToDictionary(kv => kv.Key, kv => kv.Value);

            // What the stand-in wrote: a day's use runs noon to noon; its AHI = apneas and hypopneas per hour of use.
            Func<string, DateTime> time = s => DateTime.ParseExact(s, "s", CultureInfo.InvariantCulture);
            var sessions = written.Where(l => l.StartsWith("session ")).Select(l => l.Split(' ')).Select(p => Tuple.Create(time(p[1]), time(p[2]))).ToList();
            var apneas = written.Where(l => l.StartsWith("event Ai ") || l.StartsWith("event Hi ")).Select(l => time(l.Split(' ')[2])).ToList();
            DateTime first = new DateTime(2024, 3, 1);
            // The 14-day card yields 15 consecutive day keys, starting from its first day.
            Assert.Equal(Enumerable.Range(0, 15).Select(i => first.AddDays(i)), days.Keys);
            foreach (var day in days)
            {
                DateTime noon = day.Key.AddHours(12), next = noon.AddDays(1);
                // Each session is clipped to [noon, next noon), and negative overlaps count as
                // zero; a session from 22:00 to 06:00 adds 28800 s to the day whose noon precedes
                // it.
                double seconds = sessions.Sum(s => Math.Max(0, ((s.Item2 < next ? s.Item2 : next) - (s.Item1 > noon ? s.Item1 : noon)).TotalSeconds));
                Assert.Equal(Math.Round(seconds), day.Value.Useseconds);
                // E.g. 16 events in 28800 s of use give 2 per hour; the comparison is to six
                // decimals.
                Assert.Equal(apneas.Count(t => t >= noon && t < next) / (seconds / 3600), imported.Graphics.AhiForDrawing[day.Key].End, 6);
            }
            Assert.Equal(15, imported.Summary.DayCount);
            Assert.Equal(15, imported.Summary.DayUsedCout);
            // The selected period ends on the last day key.
            Assert.Equal(new DateTime(2024, 3, 15), MainForm.SelectedDate.End);

            ImportRecordInfo row = ImportStore.Latest();
            Assert.Equal(2, row.DataVersion);
            Assert.True(File.Exists(row.StatisticsDataPath));
            // One folder per day of the card is copied under the stored data root.
            Assert.Equal(15, Directory.GetDirectories(Path.Combine(row.GetDataRootPath(), "DATAFILE")).Length);

            // A restart: the same day statistics and summary from storage, and the last night still has its data.
            // The treatment settings edit the card's config.bin, and the stored copy once the card is gone.
            SummaryGraphicsData.DayStatisticForDrawingPub.Clear();
            MainForm.analysis = null;
            using (var form = new MainForm())
            {
                // SetPeriod narrows the summary to seven days, which is checked below.
                Assert.True(form.Reopen());
                form.SetPeriod(first, first.AddDays(6));
                Assert.Equal(cardConfig, form.ConfigBinPath());
                // With the card moved away, ConfigBinPath falls back to the copy under the data
                // root. Moving the card back keeps it for the V1 check at the end.
                Directory.Move(card, card + "-moved");
                Assert.Equal(Path.Combine(row.GetDataRootPath(), "CONFIG", "config.bin"), form.ConfigBinPath());
                Directory.Move(card + "-moved", card);
            }
            Assert.Equal(days.Keys, SummaryGraphicsData.DayStatisticForDrawingPub.Keys);
            // The joined strings compare five fields per day at once, in key order.
            Assert.Equal(days.Values.Select(d => d.Useseconds + "/" + d.Ai + "/" + d.Hi + "/" + d.Leak90 + "/" + d.InhalePress90),
                SummaryGraphicsData.DayStatisticForDrawingPub.Values.Select(d => d.Useseconds + "/" + d.Ai + "/" + d.Hi + "/" + d.Leak90 + "/" + d.InhalePress90));
            Assert.Equal(7, MainForm.analysis.Summary.DayCount);
            // A second load into the same summary (a refresh) replaces its days.
            Assert.True(HybridDataLoadStrategy.LoadStatisticsJson(row.GetDataRootPath(), MainForm.analysis.Graphics));
            // All fifteen days come back again, not doubled and not limited to the seven-day
            // period.
            Assert.Equal(days.Keys, MainForm.analysis.Graphics.UseTimeForDrawing.Keys);
            var night = new DetailGraphicsData();
            night.GetDetailsByDay(new DateTime(2024, 3, 14), MainForm.analysis.Files);
            Assert.NotEmpty(night.UsetimeDateList);
            Assert.NotEmpty(night.FlowDictionaryPub);
            // Each flow segment has its sampling period under the same key.
            Assert.Equal(night.FlowDictionaryPub.Keys, night.FlowPeriod.Keys);

            // A V1 row (the whole card at DictionaryPath) is reopened by reading the card.
            using (var conn = new SQLiteConnection("Data Source=" + Database.DbPath + ";Version=3;"))
            using (var cmd = new SQLiteCommand("INSERT INTO ImportRecond (PatientID, RecondDate, StartDate, EndDate, DictionaryPath, DataVersion) "
                + "VALUES ('', @d, @d, @d, @card, 1);", conn))
            {
                conn.Open();
                cmd.Parameters.AddWithValue("@d", DateTime.Now);
                cmd.Parameters.AddWithValue("@card", card);
                cmd.ExecuteNonQuery();
            }
            SummaryGraphicsData.DayStatisticForDrawingPub.Clear();
            using (var form = new MainForm())
                Assert.True(form.Reopen());
            Assert.Equal(days.Values.Select(d => d.Useseconds), SummaryGraphicsData.DayStatisticForDrawingPub.Values.Select(d => d.Useseconds));
            // A RootPath equal to the card shows that the reopen used this V1 row and read the
            // card itself.
            Assert.Equal(card, MainForm.analysis.Files.RootPath);
        }

        [Fact]
        public void AFolderThatIsNoCardIsRefused()
        {
            string folder = TestCard.NewFolder("nocard");
            // A DATAFILE folder alone is not enough to count as a card.
            Directory.CreateDirectory(Path.Combine(folder, "DATAFILE"));
            using (var form = new MainForm())
            using (var closer = new Timer { Interval = 300 })
            {
                // The refusal's message box is closed as soon as it shows.
                closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != form).ToList().ForEach(f => f.Close());
                closer.Start();
                Assert.False(form.Import(folder));
            }
        }

        [Theory]
        [InlineData("CONFIG")]
        [InlineData("DATAFILE/20240301")]
        public void ACardWhoseFileCannotBeCopiedIsNotStored(string folder)
        {
            Assert.True(Database.Prepare());
            string card = TestCard.NewFolder("locked");
            TestCard.Write(card, "--days 1 --start 20240301");
            Func<int> rows = () => Database.Run(cmd => new SQLiteHelper(cmd).Select("SELECT * FROM ImportRecond;")).Rows.Count;
            int before = rows();
            // A locked file of the card fails its copy: the import ends with its message and stores no row.
            using (var form = new MainForm())
            using (var closer = new Timer { Interval = 300 })
            using (new FileStream(Path.Combine(card, folder, "other.bin"), FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            {
                closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != form).ToList().ForEach(f => f.Close());
                closer.Start();
                // The FileStream opened with FileShare.None keeps other.bin in that folder locked,
                // so the import's copy of it fails.
                Assert.False(form.Import(card));
            }
            // An unchanged row count means the failed import stored no record.
            Assert.Equal(before, rows());
        }
    }
}
