/*
 * Writes test cards with TestCard, reads them back with EdfFileHelper and compares the two.
 * TestCard.Write returns the lines it reports ("cfg", "session", "signal", "event"). The tests
 * look up the matching values in the EdfFiles the reader fills. Other tests damage or remove parts
 * of a card and check the CardReadResult, and one checks how a period past noon is split by
 * subtraction.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using BelteTia.EDFFile;
using BelteTia.EDFFile.EdfFileStruct;
using Xunit;

namespace BelteTia.Tests
{
    public class CardReadingTests
    {
        /// <summary>
        /// Follows a dotted path from owner, trying a public field and then a public property for
        /// each name. A name that is neither throws.
        /// </summary>
        internal static object Member(object owner, string path)
        {
            foreach (string name in path.Split('.'))
            {
                Type type = owner.GetType();
                owner = (object)type.GetField(name)?.GetValue(owner) ?? type.GetProperty(name).GetValue(owner);
            }
            return owner;
        }

        /// <summary>
        /// Each model number is expected to select its config family. The family is read from the
        /// static ConfigDataBase.Family after ReadConfigBin.
        /// </summary>
        [Theory]
        [InlineData(1, ConfigFamily.Model6)]
        [InlineData(6, ConfigFamily.Model6AddST)]
        [InlineData(22, ConfigFamily.Model7)]
        [InlineData(58, ConfigFamily.Model8)]
        [InlineData(80, ConfigFamily.Model5)]
        public void ConfigBinReadsBackWhatWasWritten(int model, ConfigFamily family)
        {
            string card = TestCard.NewFolder("config" + model);
            // Each written "cfg <path> <value>" line names a member path under files.ConfigBin and
            // the value written there.
            string[] written = TestCard.Write(card, "--days 1 --model " + model + " --mode CPAP");
            var files = new EdfFiles();

            Assert.True(EdfFileHelper.ReadConfigBin(new FileInfo(Path.Combine(card, "CONFIG", "config.bin")), files));
            Assert.Equal(family, ConfigDataBase.Family);
            foreach (string line in written.Where(l => l.StartsWith("cfg ")))
            {
                string[] parts = line.Split(' ');
                object value = Member(files.ConfigBin, parts[1]);
                // Lists compare as comma-joined items, and enums and chars as their integer value.
                // Everything else compares as invariant-culture text.
                string read = value is IEnumerable list && !(value is string)
                    ? string.Join(",", list.Cast<object>())
                    : value is Enum || value is char ? Convert.ToInt32(value).ToString() : Convert.ToString(value, CultureInfo.InvariantCulture);
                Assert.True(parts[2] == read, parts[1] + ": written " + parts[2] + ", read " + read);
            }
        }

        [Fact]
        public void ConfigBinWithABadChecksumIsRefused()
        {
            string card = TestCard.NewFolder("badconfig");
            TestCard.Write(card, "--days 1 --model 58");
            string bin = Path.Combine(card, "CONFIG", "config.bin");
            byte[] data = File.ReadAllBytes(bin);
            // XOR with 0xFF flips every bit, so the byte always changes and the file no longer
            // passes the reader's check.
            data[5] ^= 0xFF;
            File.WriteAllBytes(bin, data);
            var files = new EdfFiles();

            Assert.False(EdfFileHelper.ReadConfigBin(new FileInfo(bin), files));
            // A refused file leaves ConfigBin null, and reading the whole card reports
            // BadConfigBin.
            Assert.Null(files.ConfigBin);
            Assert.Equal(CardReadResult.BadConfigBin, EdfFileHelper.ReadCard(card, new EdfFiles()));
        }

        [Fact]
        public void CardReadsBackItsSessionsSignalsAndEvents()
        {
            string card = TestCard.NewFolder("card3");
            string[] written = TestCard.Write(card, "--days 3 --model 58 --mode APAP --rate 8 --seed 3");
            var files = new EdfFiles();

            Assert.Equal(CardReadResult.Ok, EdfFileHelper.ReadCard(card, files));

            // Sessions: the nap across noon after the last night becomes two therapy days.
            var sessions = written.Where(l => l.StartsWith("session ")).Select(l => l.Split(' ')).ToList();
            var read = files.UseTimeFile.DataList;
            // One more session is read than written, because the nap crossing noon after the last
            // night is split in two.
            Assert.Equal(sessions.Count + 1, read.Count);
            DateTime Time(string s) => DateTime.ParseExact(s, "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            // Split halves begin exactly at 12:00, so leaving those out pairs read begins with
            // written ones. This holds only while no written session starts at 12:00 itself.
            Assert.Equal(sessions.Select(s => Time(s[1])), read.Where(u => u.BeginDate.Hour != 12 || u.BeginDate.Minute != 0).Select(u => u.BeginDate));
            // APAP written on the card is read as CureMode.AUTO_CPAP.
            Assert.All(read, u => Assert.Equal(CureMode.AUTO_CPAP, u.Model));
            var nap = read.Skip(read.Count - 2).ToList();
            // The first half ends at noon of its begin day, and the second begins there and counts
            // as the next therapy day.
            Assert.Equal(new DateTime(nap[0].BeginDate.Year, nap[0].BeginDate.Month, nap[0].BeginDate.Day, 12, 0, 0), nap[0].EndDate);
            Assert.Equal(nap[0].EndDate, nap[1].BeginDate);
            Assert.Equal(nap[0].Date.AddDays(1), nap[1].Date);

            // Signals: every sample written is read.
            foreach (var line in written.Where(l => l.StartsWith("signal ")).Select(l => l.Split(' ')))
            {
                // Each "signal <name> <count>" line is checked against the sample counts summed
                // over all files of that signal. Names other than these three go unchecked.
                int count = int.Parse(line[2]);
                switch (line[1])
                {
                    case "Pressure": Assert.Equal(count, files.PressureFiles.Sum(f => f.DataList.Count)); break;
                    case "Flow": Assert.Equal(count, files.FlowFiles.Sum(f => f.DataList.Count)); break;
                    case "Xueyang": Assert.Equal(count, files.XueyangFiles.Sum(f => f.XueyangDataList.Count)); break;
                }
            }

            // Events: the count and times of each kind.
            var events = written.Where(l => l.StartsWith("event ")).Select(l => l.Split(' ')).ToList();
            var ai = events.Where(e => e[1] == "Ai").ToList();
            // Apnea events must match in count and in begin times, in order, while Hi and Apcp
            // events match in count only.
            var readAi = files.EventFiles.SelectMany(f => f.AiList).ToList();
            Assert.Equal(ai.Count, readAi.Count);
            Assert.Equal(ai.Select(e => Time(e[2])), readAi.Select(e => e.BeginDate));
            Assert.Equal(events.Count(e => e[1] == "Hi"), files.EventFiles.Sum(f => f.HiList.Count));
            Assert.Equal(events.Count(e => e[1] == "Apcp"), files.EventFiles.Sum(f => f.ApcpList.Count));
        }

        [Fact]
        public void PeriodFromTheEveningPastTheNextNoonIsSplitAtThatNoon()
        {
            // 22:00 to 14:00 the next day, split as the reader does: the part before is 22:00-12:00, the part after 12:00-14:00.
            DateTime begin = new DateTime(2024, 3, 1, 22, 0, 0), noon = begin.AddHours(14), end = noon.AddHours(2);
            var period = new UseTimeData { BeginDate = begin, EndDate = end, RecordDate = end, Duration = 16 * 3600 };
            // 22:00 plus 14 h is noon. Subtracting the part up to noon leaves period ending at
            // noon and returns the rest, 12:00-14:00.
            UseTimeData after = period - new UseTimeData { BeginDate = begin, RecordDate = noon, Duration = 14 * 3600 };
            Assert.Equal(new[] { begin, noon, noon, end }, new[] { period.BeginDate, period.EndDate, after.BeginDate, after.EndDate });
        }

        [Fact]
        public void FolderThatIsNoCardIsReported()
        {
            string card = TestCard.NewFolder("nocard");
            TestCard.Write(card, "--days 1");
            Directory.Delete(Path.Combine(card, "DATAFILE"), true);
            // Without DATAFILE the card is NoDataFile. With config.bin gone as well, the missing
            // config.bin is what gets reported.
            Assert.Equal(CardReadResult.NoDataFile, EdfFileHelper.ReadCard(card, new EdfFiles()));
            File.Delete(Path.Combine(card, "CONFIG", "config.bin"));
            Assert.Equal(CardReadResult.NoConfigBin, EdfFileHelper.ReadCard(card, new EdfFiles()));
        }
    }
}
