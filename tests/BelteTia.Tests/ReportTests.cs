using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using BelteTia.EDFFile;
using BelteTia.EDFFile.EdfFileStruct;
using BelteTia.FrmModel;
using BelteTia.PDFData;
using PdfFileWriter;
using Xunit;

namespace BelteTia.Tests
{
    [Collection("Database")]
    public class ReportTests
    {
        /// <summary>Builds the report with the flags (basic, statistics, summary graphs, detail graphs); the text of each page.</summary>
        private static string[] Report(bool dd, int days, params bool[] flags)
        {
            SummaryGraphicsData.IsUsedForDD = dd;
            PdfGenerator.DayCountNeed = days;
            PdfGenerator.IsBasicInfoPrinted = flags[0];
            PdfGenerator.IsSummaryInfoPrinted = flags[1];
            PdfGenerator.IsSummaryGraphicInfoPrinted = flags[2];
            PdfGenerator.IsDetailGraphicInfoPrinted = flags[3];
            string pdf = TestCard.NewFolder("report.pdf");
            int count = PdfGenerator.Build(pdf);
            string[] pages = Pages(pdf);
            Assert.Equal(count, pages.Length);
            for (int i = 0; i < count; i++)
                Assert.Contains((i + 1) + "/" + count, pages[i].Replace(" ", ""));
            return pages;
        }

        /// <summary>The text of each page of the PDF file pdf.</summary>
        private static string[] Pages(string pdf)
        {
            var info = new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(info))
                return p.StandardOutput.ReadToEnd().TrimEnd('\f').Split('\f');
        }

        /// <summary>
        /// Draws into a new document (on a first page, with the report's fonts) on a thread given
        /// the seconds and writes it to the file name; its path, or null when the drawing had not
        /// ended. A drawing that loops for ever fills a list, so it is stopped soon.
        /// </summary>
        private static string Drawn(string name, int seconds, Action<PdfDocument, PdfContents, PdfFont, PdfFont> draw)
        {
            string pdf = TestCard.NewFolder(name);
            var document = new PdfDocument(PaperType.A4, false, UnitOfMeasure.Inch, pdf);
            var fonts = new PdfFontManager(document, MainForm.cultureInfo);
            PdfFont normal = fonts.GetNormalFont(), bold = fonts.GetBoldFont();
            var contents = new PdfContents(new PdfPage(document));
            var thread = new Thread(() => draw(document, contents, normal, bold));
            thread.Start();
            if (!thread.Join(seconds * 1000))
            {
                thread.Abort();
                return null;
            }
            document.CreateFile();
            return pdf;
        }

        /// <summary>Writes a card with the DeviceCard arguments, reads it and analyses MainForm.SelectedDate into MainForm.analysis; the files read.</summary>
        private static EdfFiles Analysed(string name, string arguments)
        {
            string card = TestCard.NewFolder(name);
            TestCard.Write(card, arguments);
            var files = new EdfFiles();
            Assert.Equal(CardReadResult.Ok, EdfFileHelper.ReadCard(card, files));
            MainForm.analysis = ImportStore.Analyse(files);
            MainForm.analysis.Analyse(MainForm.SelectedDate);
            return files;
        }

        [Fact]
        public void ReportHasThePagesTheFlagsAskForAndTheirText()
        {
            MainForm.SelectedDate = new NEsPair<DateTime> { Begin = new DateTime(2024, 3, 2), End = new DateTime(2024, 3, 9) };
            Analysed("report", "--days 10 --start 20240301 --model 58 --mode APAP --rate 6 --seed 5");
            MainForm.Patient = new NewPatientInfo { LastName = "Doe", FirstName = "Jane", PatientID = "P-42" };
            MainForm.Treatment = new TreatMentInfo { HospitalName = "North Clinic", Diagnosis = "OSA" };
            bool dd = SummaryGraphicsData.IsUsedForDD;
            int days = PdfGenerator.DayCountNeed;
            CultureInfo culture = MainForm.cultureInfo;
            try
            {
                // DD style, all parts: basic info, statistics, 4 summary pages, and 4 pages for each of the last 3 nights.
                string[] pages = Report(true, 3, true, true, true, true);
                Assert.Equal(18, pages.Length);
                Assert.Contains("Basic Information", pages[0]);
                Assert.Contains("P-42", pages[0]);
                Assert.Contains("North Clinic", pages[0]);
                Assert.Contains("Statistics Report", pages[1]);
                Assert.Contains("03/02/2024", pages[1]);
                Assert.Contains("Summary Report", pages[2]);
                Assert.Contains("Usage", pages[2]);
                Assert.Contains("Central Apnea Index", pages[3]);
                Assert.Contains("Detailed Graphs", pages[6]);
                Assert.Contains("Pressure", pages[6]);
                // The first chart's title comes under the page title.
                Assert.True(pages[6].IndexOf("Detailed Graphs") < pages[6].IndexOf("Pressure"));
                // The nights of 03/07 to 03/09, each drawn noon to noon and dated by its morning.
                Assert.Contains("03/08/2024", pages[6]);
                Assert.Contains("03/10/2024", pages[14]);

                // The standard style has no central apnea chart; the summary graphs alone.
                pages = Report(false, 3, false, false, true, false);
                Assert.Equal(4, pages.Length);
                Assert.Contains("Summary Report", pages[0]);
                Assert.DoesNotContain(pages, p => p.Contains("Central Apnea Index"));

                // Detail graphs alone, 7 nights.
                pages = Report(false, 7, false, false, false, true);
                Assert.Equal(28, pages.Length);
                Assert.Contains("Detailed Graphs", pages[0]);

                // A period used around the clock: the basic information shows its 24:00 a day.
                MainForm.analysis.Summary.PerDayHours = "24:00";
                pages = Report(false, 3, true, false, false, false);
                Assert.Contains("24:00", pages[0]);

                // A zh-CN report: its labels in the installed family "黑体", the figures beside them.
                MainForm.cultureInfo = new CultureInfo("zh-CN");
                pages = Report(false, 3, true, true, false, false);
                Assert.Contains("基本信息", pages[0]);
                Assert.Contains("患者ID：P-42", pages[0].Replace(" ", ""));
                Assert.Contains("ST830W", pages[0]);
            }
            finally
            {
                MainForm.cultureInfo = culture;
                SummaryGraphicsData.IsUsedForDD = dd;
                PdfGenerator.IsBasicInfoPrinted = PdfGenerator.IsSummaryInfoPrinted = PdfGenerator.IsSummaryGraphicInfoPrinted = PdfGenerator.IsDetailGraphicInfoPrinted = true;
                PdfGenerator.DayCountNeed = days;
            }
        }

        /// <summary>The words of the first page of pdf with their boxes, in points from the top left (pdftotext -bbox).</summary>
        private static (string Text, double X0, double Y0, double X1, double Y1)[] Words(string pdf)
        {
            var info = new ProcessStartInfo("pdftotext", "-f 1 -l 1 -bbox \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(info))
            {
                Func<Match, int, double> at = (m, i) => double.Parse(m.Groups[i].Value, CultureInfo.InvariantCulture);
                return Regex.Matches(p.StandardOutput.ReadToEnd(), "xMin=\"(.*?)\" yMin=\"(.*?)\" xMax=\"(.*?)\" yMax=\"(.*?)\">(.*?)</word>").Cast<Match>()
                    .Select(m => (m.Groups[5].Value, at(m, 1), at(m, 2), at(m, 3), at(m, 4))).ToArray();
            }
        }

        /// <summary>
        /// The statistics page of APAP and the bilevel modes of an 8-series device, with iVOPS off and on: no
        /// two words are drawn over each other, the statistics title sits as far under the last settings row
        /// in every mode, and the compliance title as far with iVOPS on as off. A BPAP-S night, which has no
        /// pressure steps, draws its set pressures; a period without use has a statistics page.
        /// </summary>
        [Fact]
        public void StatisticsPageKeepsItsRowsApartInEveryMode()
        {
            MainForm.SelectedDate = new NEsPair<DateTime> { Begin = new DateTime(2024, 3, 1), End = new DateTime(2024, 3, 3) };
            MainForm.Patient = new NewPatientInfo { LastName = "Doe", FirstName = "Jane", PatientID = "P-42" };
            MainForm.Treatment = new TreatMentInfo();
            bool dd = SummaryGraphicsData.IsUsedForDD;
            int days = PdfGenerator.DayCountNeed;
            string pdf = TestCard.NewFolder("report.pdf");
            try
            {
                var gaps = new List<double>();
                double complianceGap = 0;
                foreach (string mode in new[] { "APAP", "BPAP-T", "BPAP-ST", "BPAP-S" })
                {
                    Analysed("modes", "--days 3 --start 20240301 --model 58 --mode " + mode + " --seed 5");
                    foreach (string ivops in mode == "APAP" ? new[] { "0" } : new[] { "0", "1" })
                    {
                        // The stand-in writes the switch off; the summary takes it on as from a card with it on.
                        MainForm.analysis.Summary.ASVand8CParameter.iVOPSSwitch = ivops;
                        Report(false, 3, false, true, false, false);
                        var words = Words(pdf);
                        Assert.Empty(words.SelectMany((a, i) => words.Skip(i + 1).Where(b => a.X0 < b.X1 - 1 && b.X0 < a.X1 - 1 && a.Y0 < b.Y1 - 1 && b.Y0 < a.Y1 - 1)
                            .Select(b => mode + " iVOPS " + ivops + ": " + a.Text + " over " + b.Text)));
                        double compliance = words.First(w => w.Text == "Compliance").Y0, lastSetting = words.Where(w => w.Y0 < compliance).Max(w => w.Y0);
                        gaps.Add(Math.Round(words.Last(w => w.Text == "Statistics").Y0 - lastSetting, 1));
                        // With the iVOPS rows the compliance title sits as far under the settings as without them.
                        if (ivops == "1")
                            Assert.Equal(complianceGap, Math.Round(compliance - lastSetting, 1));
                        complianceGap = Math.Round(compliance - lastSetting, 1);
                    }
                }
                Assert.Equal(Enumerable.Repeat(gaps[1], gaps.Count), gaps);

                Report(false, 1, false, false, false, true);
                var info = new ProcessStartInfo("pdftoppm", "-f 1 -l 1 -r 50 -png \"" + pdf + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
                using (var p = Process.Start(info))
                using (var image = new Bitmap(p.StandardOutput.BaseStream))
                {
                    // The pressure chart takes the top of the page; its IPAP line is blue.
                    Assert.Contains(Enumerable.Range(0, image.Height * 2 / 5).SelectMany(y => Enumerable.Range(0, image.Width).Select(x => image.GetPixel(x, y))),
                        c => c.B - c.R > 60 && c.B - c.G > 60);
                }

                // A period without use has no ventilation percentiles; its page is drawn without them.
                MainForm.SelectedDate = new NEsPair<DateTime> { Begin = new DateTime(2024, 3, 10), End = new DateTime(2024, 3, 12) };
                MainForm.analysis.Analyse(MainForm.SelectedDate);
                Assert.Contains("Total days used: 0", Report(false, 3, false, true, false, false)[0]);
            }
            finally
            {
                SummaryGraphicsData.IsUsedForDD = dd;
                PdfGenerator.IsBasicInfoPrinted = PdfGenerator.IsSummaryInfoPrinted = PdfGenerator.IsSummaryGraphicInfoPrinted = PdfGenerator.IsDetailGraphicInfoPrinted = true;
                PdfGenerator.DayCountNeed = days;
            }
        }

        [Fact]
        public void ReportChartsDrawTheirAxesLegendsAndFirstDay()
        {
            MainForm.SelectedDate = new NEsPair<DateTime> { Begin = new DateTime(2024, 3, 2), End = new DateTime(2024, 3, 9) };
            EdfFiles files = Analysed("charts", "--days 10 --start 20240301 --model 58 --mode APAP --rate 6 --seed 5");
            DataAnalysisHelper analysis = MainForm.analysis;
            PatientLableText labels = PatientLableText.GetPdfTextByCultureInfo(MainForm.cultureInfo);
            var period = new NEsPair<DateTime> { Begin = new DateTime(2024, 3, 1), End = new DateTime(2024, 3, 10) };
            var night = new DetailGraphicsData();
            night.GetDetailsByDay(new DateTime(2024, 3, 5), files);

            // A Y mark gap below 1 and an event timeline whose Y maximum is below 4 are drawn (their
            // mark loops stepped by 0 for ever).
            string pdf = Drawn("axes.pdf", 3, (document, contents, normal, bold) =>
            {
                var config = new ChartConfig { Title = "Half marks", YMaxValue = 2, YMarkGap = 0.5 };
                config.Series.Add(new ChartSeriesConfig { Name = "50% leak", Color = Color.Blue, Type = ChartType.StackedBar, DataSource = sg => sg.LeakForDrawing.ToDictionary(kv => kv.Key, kv => kv.Value) });
                var gapChart = new EnhancedChartDrawer(config, analysis.Graphics, period);
                gapChart.SetDrawingContext(document, contents, normal, bold);
                gapChart.Draw(1, 10.6);
                var timeline = new TimelineEventChartDrawer(night, new DateTime(2024, 3, 5), "Events", "", new ChartInfo { YMaxValue = 3 }, night.FlowPeriod);
                timeline.SetDrawingContext(document, contents, normal, bold);
                timeline.Draw(1, 7.2);
            });
            Assert.NotNull(pdf);
            string[] pages = Pages(pdf);
            Assert.Contains("Half marks", pages[0]);
            Assert.Contains("CSA", pages[0]);

            // A legend asked for without its text shows the title; page 1's charts on a configurable
            // summary page.
            pdf = Drawn("charts.pdf", 60, (document, contents, normal, bold) =>
            {
                var leak = new WaveformChartDrawer(night, new DateTime(2024, 3, 5), "Mask leak", "", Color.Orange, new ChartInfo { YMaxValue = 60, YMarkGap = 10 },
                    dg => dg.LeakDictionaryPub, dg => dg.LeakPeriod, WaveformDataType.Leak, true);
                leak.SetDrawingContext(document, contents, normal, bold);
                leak.Draw(1, 10.6);
                var page = new FlexibleSummaryPageBuilder(DynamicSummaryChartManager.GetDynamicPageGroups()[0], analysis.Graphics, analysis, period, labels)
                    { NormalFont = normal, BoldFont = bold, PageIndex = 1, PageCount = 1 };
                page.BuildPage(document);
            });
            pages = Pages(pdf);
            Assert.Equal(2, Regex.Matches(pages[0], "Mask leak").Count);
            Assert.Contains("Usage", pages[1]);
            Assert.Contains("Pressure", pages[1]);
            Assert.Contains("OHI", pages[1]);

            // The summary charts draw the first day of their period, which has the first slot of
            // their axis: as many bars as with a day more before it.
            Func<DateTime, int> bars = begin => Regex.Matches(File.ReadAllText(Drawn("page1.pdf", 60, (document, contents, normal, bold) =>
                new SummaryPage1Builder(analysis.Graphics, analysis, new NEsPair<DateTime> { Begin = begin, End = period.End }, labels)
                    { NormalFont = normal, BoldFont = bold, PageIndex = 1, PageCount = 1 }.BuildPage(document))), @" re\s+B\s").Count;
            Assert.Equal(bars(new DateTime(2024, 3, 1)), bars(new DateTime(2024, 3, 2)));
        }

        [Fact]
        public void PrintWithNoPartTickedIsRefused()
        {
            using (var printer = new FrmPrinter())
            {
                printer.Show();
                foreach (var box in new[] { "cBox_PatInfor", "cBox_LogStatic", "cBox_LogGraphic", "cBox_DetInfor" })
                    ((CheckBox)printer.Controls.Find(box, true).Single()).Checked = false;
                ((Button)printer.Controls.Find("Btn_Print", true).Single()).PerformClick();
                Assert.True(printer.Controls.Find("label_tip", true).Single().Visible);
                Assert.Equal(DialogResult.None, printer.DialogResult);
                Assert.True(PdfGenerator.IsBasicInfoPrinted);
            }
        }
    }
}
