using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelteTia.EDFFile;
using BelteTia.SysConfig;
using PdfFileWriter;

namespace BelteTia.PDFData
{
    /// <summary>
    /// 报告生成: builds the PDF report of a period from the parts FrmPrinter chose, in the order
    /// of its boxes (basic info, statistics, summary graphs, detail graphs).
    /// </summary>
    public static class PdfGenerator
    {
        public static bool IsBasicInfoPrinted = true;

        public static bool IsSummaryInfoPrinted = true;

        public static bool IsSummaryGraphicInfoPrinted = true;

        public static bool IsDetailGraphicInfoPrinted = true;

        /// <summary>Detail pages are made for this many last days of use in the period (3, 7 or 14).</summary>
        public static int DayCountNeed = SystemSettings.DrawReportDayCount == "14" ? 14 : SystemSettings.DrawReportDayCount == "7" ? 7 : 3;

        public static string ReportFolder => Path.Combine(Application.StartupPath, "Reports");

        /// <summary>
        /// Writes the report of MainForm.SelectedDate for the current patient into the reports
        /// folder, lists it in Reporter and opens it with the system's viewer; returns its path.
        /// </summary>
        public static string Print()
        {
            NewPatientInfo patient = MainForm.Patient;
            Directory.CreateDirectory(ReportFolder);
            string path = Path.Combine(ReportFolder, "Report_" + patient.PatientID + DateTime.Now.ToString("_yyyyMMdd_HHmmss") + ".pdf");
            Build(path);
            Database.AddReport(patient.PatientID, patient.LastName, patient.FirstName, path);
            Process.Start(ControlHelper.ViewerStartInfo(path));
            return path;
        }

        /// <summary>
        /// Writes the report of MainForm.analysis (its Summary is that of MainForm.SelectedDate, which
        /// the pages and the drawers read too) for MainForm.Patient and MainForm.Treatment to
        /// fileName; returns its page count. The builders share static state (the first summary
        /// page, the night loaded into the detail data), so the pages are built one after the other.
        /// </summary>
        public static int Build(string fileName)
        {
            NewPatientInfo patient = MainForm.Patient;
            TreatMentInfo treat = MainForm.Treatment;
            DataAnalysisHelper analysis = MainForm.analysis;
            NEsPair<DateTime> period = MainForm.SelectedDate;
            PatientLableText labels = PatientLableText.GetPdfTextByCultureInfo(MainForm.cultureInfo)
                ?? PatientLableText.GetPdfTextByCultureInfo(new CultureInfo("en-US"));
            var document = new PdfDocument(PaperType.A4, false, UnitOfMeasure.Inch, fileName);
            var fonts = new PdfFontManager(document, MainForm.cultureInfo);
            PdfFont normalFont = fonts.GetNormalFont(), boldFont = fonts.GetBoldFont();
            SummaryPageBuilder.ResetFirstPageIndex();

            // The chart drawers leave out the day their period ends on, so it gets a day more at
            // the end; the day more at the start keeps the first bar off the Y axis.
            var chartPeriod = new NEsPair<DateTime> { Begin = period.Begin.Date.AddDays(-1), End = period.End.Date.AddDays(1) };
            var pages = new List<IPageBuilder>();
            if (IsBasicInfoPrinted)
                pages.Add(new BasicInfoPageBuilder(patient, treat, labels, analysis, analysis.Summary));
            if (IsSummaryInfoPrinted)
                pages.Add(new StatisticsReportPageBuilder(patient, treat, labels, analysis, analysis.Summary));
            if (IsSummaryGraphicInfoPrinted)
            {
                // Page 1 of the groups (usage, pressure, AHI) is SummaryPage1Builder's.
                pages.Add(new SummaryPage1Builder(analysis.Graphics, analysis, chartPeriod, labels));
                pages.AddRange(DynamicSummaryChartManager.GetDynamicPageGroups().Skip(1)
                    .Select(g => new FlexibleSummaryPageBuilder(g, analysis.Graphics, analysis, chartPeriod, labels)));
            }
            if (IsDetailGraphicInfoPrinted)
                pages.AddRange(DetailPages(analysis, labels));

            for (int i = 0; i < pages.Count; i++)
            {
                pages[i].NormalFont = normalFont;
                pages[i].BoldFont = boldFont;
                pages[i].PageIndex = i + 1;
                pages[i].PageCount = pages.Count;
                pages[i].BuildPage(document);
            }
            document.CreateFile();
            return pages.Count;
        }

        /// <summary>
        /// Three charts a page for each of the last DayCountNeed days of use in the period; the
        /// charts follow the same flags as the summary pages; only the first detail page has the title.
        /// </summary>
        private static IEnumerable<IPageBuilder> DetailPages(DataAnalysisHelper analysis, PatientLableText labels)
        {
            var charts = new List<WaveformDataType> { WaveformDataType.Pressure, WaveformDataType.Leak, WaveformDataType.Event, WaveformDataType.Flow };
            if (!SummaryGraphicsData.IsModelCA)
                charts.AddRange(new[] { WaveformDataType.Chaoqi, WaveformDataType.Fztq, WaveformDataType.BreathRate, WaveformDataType.IERatio });
            charts.Add(WaveformDataType.FlmIndex);
            if (SummaryGraphicsData.IsSummaryGraphShowSpo)
                charts.AddRange(new[] { WaveformDataType.SpO2, WaveformDataType.BPM });

            var detailGraphics = new DetailGraphicsData();
            var days = analysis.UsedDatesForSummaryGraphic.OrderBy(d => d).ToList();
            bool title = true;
            foreach (DateTime day in days.Skip(Math.Max(0, days.Count - DayCountNeed)))
            {
                for (int i = 0; i < charts.Count; i += 3)
                {
                    yield return new FlexibleDetailPageBuilder(detailGraphics, analysis.Files, day, charts.Skip(i).Take(3).ToList(), title, labels);
                    title = false;
                }
            }
        }
    }
}
