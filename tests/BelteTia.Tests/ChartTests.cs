/*
 * Paints chart rows from the drawing library into bitmaps, then checks pixels, tick positions and
 * hover texts against the data fed in. Summary rows get a fixed three-day window through
 * Paint(DrawItemBase), whose month entry puts the first day at x = 210. Detail rows get a time
 * window through the second Paint overload, which calls SetTime before drawing. Column looks for
 * an exact colour in one pixel column, so colour checks rely on the settings' colours and on at
 * least some pixels being drawn in that exact colour. The two probe subclasses expose protected
 * members: CsaProbe the Y mapping and tick table, ChartsProbe the mouse-enter handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTia.DrawItem;
using BelteTia.DrawItem.DrawingItems;
using BelteTia.EDFFile;
using BelteTia.EDFFile.EdfFileStruct;
using Xunit;

namespace BelteTia.Tests
{
    /// <summary>
    /// A CSA row whose tick positions and bar Y the tests can read.
    /// </summary>
    class CsaProbe : CSADrawing
    {
        /// <summary>
        /// Forwards to GetYPosition so a value's bar height can be compared with the tick the axis
        /// drew for the same value.
        /// </summary>
        public float Y(float v) => GetYPosition(v);
        /// <summary>
        /// Keys are tick labels and values their Y pixels; AxisMatchesBars parses the keys back
        /// into numbers.
        /// </summary>
        public Dictionary<string, float> Axis => DrawingYAxisList;
    }

    /// <summary>
    /// ChartsView with the pointer's entering at hand (Mono raises no MouseEnter for a warped pointer).
    /// </summary>
    class ChartsProbe : ChartsView
    {
        public void Enter() => OnMouseEnter(EventArgs.Empty);
    }

    public class ChartTests
    {
        static readonly DateTime Day = new DateTime(2024, 3, 1);

        /// <summary>
        /// Pairs the values up per day from Day on: Days(2, 4, NaN, 1) gives Day → (2, 4) and Day +
        /// 1 → (NaN, 1). An odd last value is dropped by the integer division.
        /// </summary>
        static SortedList<DateTime, NEsPair<double>> Days(params double[] values) =>
            new SortedList<DateTime, NEsPair<double>>(Enumerable.Range(0, values.Length / 2).ToDictionary(i => Day.AddDays(i), i => new NEsPair<double> { Begin = values[2 * i], End = values[2 * i + 1] }));

        /// <summary>
        /// Paints a summary row over Day .. Day + 2 at top 0, day 1 at x = 210.
        /// </summary>
        static Bitmap Paint(DrawItemBase row)
        {
            row.ShowYMDList = new List<YearMonthDay> { new YearMonthDay { Year = 2024, Month = 3, DayCount = 31, Left = 210 } };
            row.startShowDate = Day;
            row.endShowDate = Day.AddDays(2);
            var bmp = new Bitmap(400, 210);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                row.Drawing(g, 0, 400);
            }
            return bmp;
        }

        /// <summary>
        /// True when any pixel in column x from y0 to y1 inclusive has exactly colour c; the
        /// default range 0..159 covers the 160-pixel height of the detail bitmaps.
        /// </summary>
        static bool Column(Bitmap bmp, int x, Color c, int y0 = 0, int y1 = 159) =>
            Enumerable.Range(y0, y1 - y0 + 1).Any(y => bmp.GetPixel(x, y).ToArgb() == c.ToArgb());

        /// <summary>
        /// Every tick inside the plot sits where the bars put its value (GetYPosition's MarkBottom is
        /// one pixel below the "0.0" tick).
        /// </summary>
        static void AxisMatchesBars(CsaProbe row)
        {
            // Only ticks between Top + 6.5 and Top + 193.5 are checked. Each remaining label,
            // parsed back into a number, must map through GetYPosition to about one pixel below
            // its tick.
            var shown = row.Axis.Where(kv => kv.Value >= row.Top + 6.5 && kv.Value <= row.Top + 193.5).ToList();
            Assert.NotEmpty(shown);
            foreach (var kv in shown)
                Assert.InRange(row.Y(float.Parse(kv.Key)) - kv.Value, 0.9f, 1.1f);
        }

        [Fact]
        public void SummaryRowDrawsTheDaysOfItsWindowAndTellsTheirValues()
        {
            var row = new CsaProbe();
            // Four days: the first two lie inside the window, the third is 0/0, and the fourth
            // (30, 35) lies past the window's end but still sets the data maximum.
            row.SetData(null, Days(2, 4, double.NaN, 1, 0, 0, 30, 35));
            using (var bmp = Paint(row))
            {
                // The hover text puts End above Begin. A NaN Begin is expected as "0.0", and a day
                // past the window gives an empty string.
                Assert.Equal("4.0\r\n2.0", row.GetCurContext(Day));
                Assert.Equal("1.0\r\n0.0", row.GetCurContext(Day.AddDays(1)));
                Assert.Equal("", row.GetCurContext(Day.AddDays(3)));
                // The data max 35 already fills over 70 % of the plot: no zoom, 2 fills 1/20 of it.
                Assert.InRange(row.Y(2), 184, 185.5);
                // Day one starts at x = 210, so column 218 must hold the CSA colour just above the
                // bottom, where a value of 2 ends.
                Assert.True(Column(bmp, 218, ColorTranslator.FromHtml(SysConfig.SystemSettings.Color_CSA), 186, 192));
                // The column 48 pixels further right must hold no black within the plot height.
                Assert.False(Column(bmp, 218 + 48, Color.Black));
            }
            // With only (2, 4) the maximum is small, so the row zooms in: 4 must then reach 69–72
            // % of UnitHeight above MarkBottom.
            row.SetData(null, Days(2, 4));
            Assert.InRange((row.MarkBottom - row.Y(4)) / row.UnitHeight, 0.69, 0.72);
        }

        [Fact]
        public void AhiRowStacksCsaOverOahiOutsideDdMode()
        {
            // IsUsedForDD is static and shared by all tests, so it is saved here and restored in
            // finally.
            bool dd = SummaryGraphicsData.IsUsedForDD;
            SummaryGraphicsData.IsUsedForDD = false;
            try
            {
                var row = new AHIAIDrewing();
                row.SetData(null, Days(2, 5), Days(1, 4));
                Paint(row).Dispose();
                // Outside DD mode the hover text gives three labelled lines built from both series
                // passed to SetData.
                Assert.Equal("AHI: 8.0\r\nOAHI: 5.0\r\nOHI: 2.0", row.GetCurContext(Day));
            }
            finally
            {
                SummaryGraphicsData.IsUsedForDD = dd;
            }
        }

        [Fact]
        public void APickedColourIsKeptInTheRowsOwnSetting()
        {
            // Color_Usage is set first so the check below can show that SetColor leaves it
            // untouched.
            SysConfig.SystemSettings.Color_Usage = "#123456";
            new BreathRateDrawing().SetColor(Color.FromArgb(0x20, 0x40, 0x60));
            Assert.Equal("#123456", SysConfig.SystemSettings.Color_Usage);
            // The next start's row reads it: the 50 % legend box, 18 px under the 90 % one.
            using (var bmp = Paint(new BreathRateDrawing()))
                Assert.True(Column(bmp, 70, Color.FromArgb(0x20, 0x40, 0x60), 101, 117));
        }

        [Fact]
        public void ZoomOutMovingAndNewDataKeepTicksWithTheBars()
        {
            // With Top = 0, tick positions are absolute pixel rows, so the band in AxisMatchesBars
            // starts at 6.5.
            var row = new CsaProbe { Top = 0 };
            row.AdjustScaleFactor(1);
            // Zooming in by 1 and back out by 0.5 is expected to end on a factor of exactly 1.
            row.AdjustScaleFactor(-0.5f);
            Assert.Equal(1, row.ScaleFactor);
            AxisMatchesBars(row);

            row.AdjustScaleFactor(1);
            // True means the plot moved; a factor above 1 leaves room to shift.
            Assert.True(row.AdjustScalePosOffset(50));
            // Moving the row to Top = 300 after the shift checks that the ticks follow the row.
            row.Top = 300;
            AxisMatchesBars(row);

            // New data refits the zoom: with a maximum of 4 the factor becomes about 7.
            row.SetData(null, Days(2, 4));
            AxisMatchesBars(row);
            Assert.InRange(row.ScaleFactor, 7, 7.2);
            Assert.True(row.AdjustScalePosOffset(100));
            AxisMatchesBars(row);

            row.SetScaleToMin();
            // At the minimum scale there is nothing to shift, so the offset call returns false,
            // and the ticks must still match.
            Assert.False(row.AdjustScalePosOffset(10));
            AxisMatchesBars(row);
        }

        static Bitmap Paint(DrawingBase row, DateTime b, DateTime e)
        {
            row.SetTime(b, e);
            var bmp = new Bitmap(400, 160);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                row.Drawing(g, 0, 400);
            }
            return bmp;
        }

        [Fact]
        public void DetailCurveFollowsTheWindowAndShowsValuesForHalfAnHour()
        {
            // The night starts at 22:00 on Day; its 10-minute segment holds the 60 values i / 4.
            var night = Day.AddHours(22);
            var row = new FztqDrawing();
            var segment = new NEsPair<DateTime> { Begin = night, End = night.AddMinutes(10) };
            row.SetData(new Dictionary<NEsPair<DateTime>, IEnumerable<double>> { { segment, Enumerable.Range(0, 60).Select(i => (double)i / 4).ToList() } },
                new Dictionary<NEsPair<DateTime>, double> { { segment, 10000 } }, Day);
            // In a 20-minute window the curve covers x = 250 but not x = 350, while in a 5-minute
            // window it reaches x = 350. With the event check below, these columns fit a plot from
            // x = 200 to 400: 10 of 20 minutes ends at x = 300.
            using (var bmp = Paint(row, night, night.AddMinutes(20)))
            {
                Assert.True(Column(bmp, 250, row.WaveBrush.Color));
                Assert.False(Column(bmp, 350, row.WaveBrush.Color));
            }
            Assert.Equal("0.3", row.GetValue(night.AddSeconds(22)));
            // Thirty minutes in lies past the segment's end, so there is no value.
            Assert.Null(row.GetValue(night.AddMinutes(30)));
            using (var bmp = Paint(row, night, night.AddMinutes(5)))
                Assert.True(Column(bmp, 350, row.WaveBrush.Color));
            // After a two-hour window GetValue gives null even inside the segment, because values
            // are shown only for short windows.
            Paint(row, night.AddHours(-1), night.AddHours(1)).Dispose();
            Assert.Null(row.GetValue(night.AddSeconds(22)));
        }

        [Fact]
        public void EventsAndCsrOfTheWindowShow()
        {
            var night = Day.AddHours(22);
            // Builds a list holding one event at night + min minutes that lasts s seconds.
            Func<int, float, List<EDFData>> at = (min, s) => new List<EDFData> { new EDFData { RecordDate = night.AddMinutes(min), Duration = s } };
            var events = new EventDrawing();
            events.SetData(at(30, 20), Day, (int)SleepEventType.Ai);
            // The Hi event at 90 minutes lies outside the one-hour window painted below, and the
            // Csa list is empty.
            events.SetData(at(90, 20), Day, (int)SleepEventType.Hi);
            events.SetData(new List<EDFData>(), Day, (int)SleepEventType.Csa);
            using (var bmp = Paint(events, night, night.AddHours(1)))
            {
                // The event at 30 minutes of a 60-minute window lands at x = 300.
                Assert.True(Column(bmp, 300, Color.FromArgb(231, 65, 26)));
                // The second colour must not appear in any plot column from x = 200 to 399.
                Assert.DoesNotContain(Enumerable.Range(200, 200), x => Column(bmp, x, Color.FromArgb(29, 74, 159)));
            }

            var flow = new FlowDrawing();
            var segment = new NEsPair<DateTime> { Begin = night, End = night.AddMinutes(10) };
            // 600 samples of i % 40 over 10 minutes make one sample a second: the value at 5 s is
            // 5, and at 190 s it is 190 % 40 = 30.
            flow.SetData(new Dictionary<NEsPair<DateTime>, IEnumerable<short>> { { segment, Enumerable.Range(0, 600).Select(i => (short)(i % 40)).ToList() } },
                new Dictionary<NEsPair<DateTime>, double> { { segment, 1000 } }, Day);
            // The CSR event's RecordDate is 22:05 and it lasts 120 s, yet the expected text spans
            // 22:03 to 22:05. The label therefore runs from RecordDate minus the duration up to
            // RecordDate, and 190 s (22:03:10) falls inside it.
            flow.SetData(at(5, 120), Day, (int)SleepEventType.Csr);
            Paint(flow, night, night.AddMinutes(10)).Dispose();
            Assert.Equal("30.0\r\nCSR:22:03 - 22:05", flow.GetValue(night.AddSeconds(190)));
            // No CSR span covers 5 s, so only the value is shown.
            Assert.Equal("5.0", flow.GetValue(night.AddSeconds(5)));
        }

        [Fact]
        public void ThePointerOverTheChartsGivesThemTheWheelWithoutAClick()
        {
            using (var form = new Form())
            {
                var box = new TextBox();
                var view = new ChartsProbe();
                form.Controls.Add(box);
                form.Controls.Add(view);
                form.Show();
                form.Activate();
                Application.DoEvents();
                // The text box takes focus first, so the assertion proves that entering the charts
                // moves focus to them without a click.
                box.Focus();
                view.Enter();
                Assert.True(view.ContainsFocus);
            }
        }
    }
}
