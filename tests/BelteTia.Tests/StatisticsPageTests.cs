/*
 * Feeds a hand-built SummaryData into the statistics page inside MainForm and compares the shown
 * label texts in the standard and the DD style. Shown maps each control to its text, or to
 * "hidden" when it is not visible. IsModelCA, IsSummaryGraphShowSpo and IsUsedForDD are static
 * flags set here and not reset. The same summary object is edited between ShowAnalysis calls, so
 * each later section also sees the earlier edits.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BelteTia.EDFFile;
using BelteTia.EDFFile.EdfFileStruct;
using BelteTia.ViewModel;
using Xunit;

namespace BelteTia.Tests
{
    [Collection("Database")]
    public class StatisticsPageTests
    {
        [Fact]
        public void ShowAnalysisShowsTheSummaryInTheStandardAndTheDDStyle()
        {
            var summary = new SummaryData
            {
                DMode = "ST830W", WorkModel = "BPAP-ST", MaxPressure = "15.0 cmH2O", TotolHours = 1.9999, DayCount = 7, MoreThanFourCount = 4,
                TimeDuration_Pair = new NEsPair<DateTime> { Begin = new DateTime(2024, 3, 1), End = new DateTime(2024, 3, 7) },
                AHi_total = "5.5", AHi = "5", Ai = "1.5", Hi = "2.5", Csa = "1", Chi = "0.5", Is_ShowChiFlag = true, CsrPercent = "3.0%", Csr = " (0:10)",
                LeakPercent50 = "12.0", Xueyang50 = "95.0",
            };
            summary.STParameter.ChaoqiP5090 = new NEsPair<double> { Begin = 450, End = 520 };
            var analysis = new DataAnalysisHelper(new EdfFiles(), new SummaryGraphicsData());
            // Summary is assigned through reflection, and ShowAnalysis later reads it from
            // MainForm.analysis.
            typeof(DataAnalysisHelper).GetProperty("Summary").SetValue(analysis, summary);
            SummaryGraphicsData.IsModelCA = false;
            SummaryGraphicsData.IsSummaryGraphShowSpo = true;
            using (var form = new MainForm())
            {
                form.Show();
                // The page as the main window hosts it, fed by ShowAnalysis with the period line.
                var page = form.Controls.Find("panel_Data", true).Single().Controls.OfType<LongInfor_Data>().Single();
                page.ShowMode = "ST";
                MainForm.analysis = analysis;
                string[] Shown(params string[] names) => names.Select(n => form.Controls.Find(n, true).Single())
                    .Select(c => c.Visible ? c.Text : "hidden").ToArray();
                string[] pressureCaptions = { "CureParameter1CApap", "CureParameter2Apap", "CureParameter1Bpap", "CureParameter3Bpap", "CureParameter1", "CureParameter3", "Lab_CurePara3" };

                SummaryGraphicsData.IsUsedForDD = false;
                // In the standard style the AHI line uses AHi (5), not AHi_total.
                form.ShowAnalysis();
                Application.DoEvents();
                Assert.EndsWith("AHI 5/h", Shown("label_Analysis")[0]);
                Assert.Equal(new[] { "hidden", "hidden", "平均吸气压力：", "平均呼气压力：", "hidden", "hidden", "" }, Shown(pressureCaptions));
                // TotolHours 1.9999 is 119.99 minutes, shown rounded as "2:00", and "450.0 mL"
                // comes from ChaoqiP5090.Begin.
                Assert.Equal(new[] { "ST830W", "03/01/2024 - 03/07/2024", "15.0 cmH2O", "7", "2:00", "450.0 mL", "12.0 L/min", "95.0%" },
                    Shown("Lab_DeviceID", "Lab_UseTimer_Time", "Lab_WorkPara2", "Lab_TotalDays", "Lab_TotalTime", "Lab_50Tidai", "Lab_AvrLeak", "Lab_50xueyang"));
                // The expected AI of 2.5 is Ai 1.5 plus Csa 1, while HI is Hi alone; the
                // obstructive and central rows are hidden.
                Assert.Equal(new[] { "5", "2.5", "2.5", "1", "3.0% (0:10)", "hidden", "hidden", "hidden", "hidden", "hidden" },
                    Shown("Lab_AHI", "Lab_AI", "Lab_HI", "Lab_CSA", "Lab_CSR", "Lab_oahi", "Lab_oai", "Lab_ohi", "Lab_cahi", "Lab_chi"));
                // Hidden rows still carry their captions.
                Assert.Equal(new[] { "OAHI", "OAI" }, new[] { "Lab_oahi", "Lab_oai" }.Select(n => page.Controls.Find(n, true).Single().Text));
                // The I:E values sit in the value column of their row, beside their caption, as the rows above do.
                Control[] ie = new[] { "label_IE_Rate", "panel_IE_Rate", "panel_Respiratory_Rate" }.Select(n => page.Controls.Find(n, true).Single()).ToArray();
                // The I:E panel shares the left edge of the respiratory rate panel, and its
                // caption's vertical centre lies within the panel.
                Assert.Equal(ie[2].Left, ie[1].Left);
                Assert.InRange(ie[0].Top + ie[0].Height / 2, ie[1].Top, ie[1].Bottom);

                SummaryGraphicsData.IsUsedForDD = true;
                summary.WorkModel = "APAP";
                form.ShowAnalysis();
                Application.DoEvents();
                // The DD style takes AHi_total, 5.5.
                Assert.EndsWith("AHI 5.5/h", Shown("label_Analysis")[0]);
                Assert.Equal(new[] { "平均治疗压力：", "滴定压力：", "hidden", "hidden", "hidden", "hidden", "hidden" }, Shown(pressureCaptions));
                // In the DD style AI is still Ai + Csa = 2.5, while HI becomes Hi + Chi = 3, OAHI
                // is Ai + Hi = 4 and CAHI is Csa + Chi = 1.5.
                Assert.Equal(new[] { "5.5", "2.5", "3", "1", "3.0% (0:10)", "4", "1.5", "2.5", "1.5", "0.5" },
                    Shown("Lab_AHI", "Lab_AI", "Lab_HI", "Lab_CSA", "Lab_CSR", "Lab_oahi", "Lab_oai", "Lab_ohi", "Lab_cahi", "Lab_chi"));

                // An 8C ASV summary whose exhale sensitivity is "Conflict" shows it blank, as the Lab_WorkPara8 row does.
                summary.WorkModel = "ASV";
                summary.ASVand8CParameter.is8C = true;
                summary.Huqilingmin = "Conflict";
                form.ShowAnalysis();
                Application.DoEvents();
                // The work mode shows as "ASV", and the exhale sensitivity is blank.
                Assert.Equal(new[] { "ASV", "" }, Shown("Lab_WorkPara1", "Lab_asv_ExhaleSensity"));
            }
        }
    }
}
