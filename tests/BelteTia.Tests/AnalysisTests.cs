/*
 * Checks the therapy-day statistics and the percentile helper using hand-made sessions. Sessions
 * go into an EdfFiles, and SummaryGraphicsData.CalculateObjectsFromEdffiles turns them into
 * per-day statistics and drawing series. DataAnalysisHelper then summarises a date range from
 * both. Each expected number below is traced by hand from the sessions that Session builds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTia.EDFFile;
using BelteTia.EDFFile.EdfFileStruct;
using Xunit;

namespace BelteTia.Tests
{
    public class AnalysisTests
    {
        /// <summary>
        /// Session hours count from this midnight, so 24 is the next midnight and 36 the next noon.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 3, 1);

        /// <summary>A session of the hours from..to after Day's midnight, with its apneas and its leak samples (tenths of L/min, one a second).</summary>
        private static UseTimeData Session(double from, double to, int apneas, short[] leak = null)
        {
            DateTime b = Day.AddHours(from), e = Day.AddHours(to);
            // Apneas begin one minute apart, starting a minute after the session begins, and last
            // 10 s each.
            var events = Enumerable.Range(0, apneas).Select(i => new EDFData { BeginDate = b.AddMinutes(1 + i), EndDate = b.AddMinutes(1 + i).AddSeconds(10), Duration = 10 }).ToList();
            // Pressure1 is in tenths, so 100 comes back as 10.0 in the APAP series.
            var u = new UseTimeData { BeginDate = b, EndDate = e, RecordDate = e, Model = CureMode.CPAP, Pressure1 = 100 };
            if (apneas > 0)
                u.AiEvent = new NEsPair<IndexCountStruct<EDFData>> { Begin = new IndexCountStruct<EDFData> { Source = events, Count = apneas, BeginDate = b, EndDate = e } };
            if (leak != null)
                u.LeakData = new NEsPair<IndexCountStruct<short>> { Begin = new IndexCountStruct<short> { Source = leak.ToList(), Count = leak.Length, BeginDate = b, EndDate = b.AddSeconds(leak.Length) } };
            return u;
        }

        [Fact]
        public void DaysRunNoonToNoonShortSessionsAndEmptyDaysAreLeftOut()
        {
            var files = new EdfFiles();
            files.UseTimeFile.DataList.AddRange(new[]
            {
                Session(22, 24, 4, Enumerable.Range(1, 10).Select(i => (short)(i * 10)).ToArray()),   // day 1
                Session(24, 36, 8),     // after midnight until noon: still day 1
                Session(36, 37, 2),     // from noon on: day 2
                Session(37.5, 37.5 + 4 / 60.0, 5),   // 4 minutes: left out
                Session(84, 85, 1),     // day 4; day 3 has no use
            });
            var sg = new SummaryGraphicsData();
            sg.CalculateObjectsFromEdffiles(files);

            // Read through the type name, so this static member is checked right after the
            // calculation above.
            var stats = SummaryGraphicsData.DayStatisticForDrawingPub;
            Assert.Equal(new[] { Day, Day.AddDays(1), Day.AddDays(3) }, stats.Keys.ToArray());
            // Day 1 is 22-24 plus 24-36, 2 h + 12 h = 14 h, with 4 + 8 = 12 apneas. The 4-minute
            // session adds nothing to day 2.
            Assert.Equal(14u * 3600, stats[Day].Useseconds);
            Assert.Equal(12u, stats[Day].Ai);
            Assert.Equal(1, stats[Day].Use4days);
            Assert.Equal(3600u, stats[Day.AddDays(1)].Useseconds);
            Assert.Equal(2u, stats[Day.AddDays(1)].Ai);
            // AHI is events per hour: 12 / 14 h on day 1 and 2 / 1 h on day 2. Day 3 has no entry
            // at all.
            Assert.Equal(12 / 14.0, sg.AhiForDrawing[Day].End, 6);
            Assert.Equal(2.0, sg.AhiForDrawing[Day.AddDays(1)].End, 6);
            Assert.False(sg.AhiForDrawing.ContainsKey(Day.AddDays(2)));
            // The leak samples 10..100 tenths are 1..10 L/min, so the 50th and 90th percentiles
            // are the 5th and 9th values and the maximum is 10.
            Assert.Equal(5, stats[Day].Leak50);
            Assert.Equal(9, stats[Day].Leak90);
            Assert.Equal(10, stats[Day].LeakMax);
            Assert.False(sg.LeakForDrawing.ContainsKey(Day.AddDays(2)));
            Assert.Equal(2, sg.UseTimeForDrawing[Day].Count);
            Assert.Equal(10.0, sg.ApapForDrawing[Day].Begin);

            var a = new DataAnalysisHelper(files, sg);
            a.Analyse(new NEsPair<DateTime> { Begin = Day, End = Day.AddDays(4) });
            // Day..Day+4 counts both ends, giving 5 days. Three are used: day 4 comes from the
            // 84-85 session, which starts at noon of Day+3. Two are unused, and only day 1 passes
            // four hours.
            Assert.Equal(5, a.Summary.DayCount);
            Assert.Equal(3, a.Summary.DayUsedCout);
            Assert.Equal(2, a.Summary.UnUseCount);
            Assert.Equal(1, a.Summary.MoreThanFourCount);
            // 16 h in all (14 + 1 + 1) with 15 apneas. 16 h over all 5 days, not only the used
            // ones, is 3.2 h, shown as 3:12.
            Assert.Equal(16.0, a.Summary.TotolHours, 6);
            Assert.Equal((15 / 16.0).ToString("f1"), a.Summary.Ai);
            Assert.Equal("3:12", a.Summary.PerDayHours);
            Assert.Equal(new[] { Day, Day.AddDays(1), Day.AddDays(3) }, a.UsedDatesForSummaryGraphic);
            // A day without any session reports its work model as "none".
            Assert.Equal("none", SummaryData.Calculate(new NEsPair<DateTime> { Begin = Day.AddDays(2), End = Day.AddDays(2) }, sg, null).WorkModel);
        }

        [Fact]
        public void PercentilesAreNearestRankAndWeighted()
        {
            // The expected values are nearest rank: the 50th percentile of 10 values is the
            // ceil(0.5 × 10) = 5th, and the 90th is the 9th. An empty list gives 0.
            var values = Enumerable.Range(1, 10).Select(i => (double)i).ToList();
            Assert.Equal(5, SummaryGraphicsData.Percentile(values, 50));
            Assert.Equal(9, SummaryGraphicsData.Percentile(values, 90));
            Assert.Equal(10, SummaryGraphicsData.Percentile(values, 100));
            Assert.Equal(0, SummaryGraphicsData.Percentile(new double[0], 50));
            // 12 cmH2O for 1 h, 8 cmH2O for 9 h (in tenths): the median is 8, the 95th percentile 12.
            Assert.Equal(80, SummaryGraphicsData.Percentile(new[] { 120.0, 80 }, 50, new[] { 3600.0, 32400 }));
            // The weights total 36000 s, so 95% is 34200. That is past the 32400 s carried by 80,
            // so the rank reaches 120.
            Assert.Equal(120, SummaryGraphicsData.Percentile(new[] { 120.0, 80 }, 95, new[] { 3600.0, 32400 }));
        }
    }
}
