/*
 * Builds the second summary page of the PDF report as three stacked bar charts for CSA, CSR and
 * leak. The class overrides two hooks of SummaryPageBuilder. The analysis-period hook draws
 * nothing. The content hook builds a ChartConfig for each graph, binds an EnhancedChartDrawer to
 * the page's document, contents and fonts, and draws it. Each series reads SummaryGraphicsData
 * through a lambda that reshapes per-key pairs into NEsPair<double> values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BelteTia.EDFFile;
using System.Drawing;
using System.Resources;
using System.Globalization;

namespace BelteTia.PDFData
{
    public class SummaryPage2Builder : SummaryPageBuilder
    {
        /// <summary>
        /// All inputs pass straight to the base builder, which keeps them as the summaryGraphics,
        /// datePeriod and currentLabelText fields used below.
        /// </summary>
        public SummaryPage2Builder(SummaryGraphicsData summaryGraphics, DataAnalysisHelper dataAnalysis, NEsPair<DateTime> datePeriod, PatientLableText labelText)
            : base(summaryGraphics, dataAnalysis, datePeriod, labelText)
        {
        }

        protected override double DrawAnalysisPeriod(double startY)
        {
            // Returns startY unchanged, so this page uses no vertical space for a period line and
            // the charts start at the caller's height.
            return startY;
        }

        protected override void DrawSpecificContent(double startY)
        {
            // Adding 0.2 moves the first chart up, and each chart then moves y down by 3.25. With
            // startY 10, the charts are drawn at 10.2, 6.95 and 3.7.
            double y = startY + 0.2;

            //graph csa
            ResourceManager rm = MainForm.resourceManager;
            // All titles, units and series names below are looked up in MainForm's shared resource
            // manager using this culture.
            CultureInfo ci = MainForm.cultureInfo;

            // The CSA axis runs to 40 with marks every 5. Both series read the same CsaForDrawing
            // pairs.
            var csaConfig = new ChartConfig
            {
                Title = rm.GetString("summaryGraph_csa_title", ci),
                Unit = rm.GetString("summaryGraph_csa_unit", ci),
                YMaxValue = 40,
                YMarkGap = 5,
                Height = 3.1,
                Series = new List<ChartSeriesConfig>
                {
                    new ChartSeriesConfig
                    {
                        // If the resource is missing, the name falls back to a fixed label. This
                        // series copies each pair's Begin into both fields, and the next series
                        // does the same with End.
                        Name = rm.GetString("summaryGraph_csa_chi", ci) ?? "CHI",
                        Color = Color.FromArgb(255, 0, 0, 255),
                        Type = ChartType.StackedBar,
                        DataSource = sg => sg.CsaForDrawing.ToDictionary(k => k.Key, v => new NEsPair<double> { Begin = v.Value.Begin, End = v.Value.Begin })
                    },
                    new ChartSeriesConfig
                    {
                        Name = rm.GetString("summaryGraph_csa_cai", ci) ?? "CAHI",
                        Color = Color.FromArgb(255, 0, 128, 0),
                        Type = ChartType.StackedBar,
                        DataSource = sg => sg.CsaForDrawing.ToDictionary(k => k.Key, v => new NEsPair<double> { Begin = v.Value.End, End = v.Value.End })
                    }
                }
            };

            // A new drawer is created for each chart, and the same drawing context is set on each
            // one.
            var csaDrawer = new EnhancedChartDrawer(csaConfig, summaryGraphics, datePeriod);
            csaDrawer.SetDrawingContext(this.Document, this.Contents, this.normalFont, this.boldFont);
            csaDrawer.Draw(1, y);
            // Steps down by the chart height of 3.1 plus 0.15 of spacing before the next chart.
            y -= 3.25;

            //graph csr
            var csrConfig = new ChartConfig
            {
                Title = rm.GetString("summaryGraph_csr_title", ci),
                Unit = rm.GetString("summaryGraph_csr_unit_pdf", ci),
                YMaxValue = 12,
                YMarkGap = 2,
                Height = 3.1,
                Series = new List<ChartSeriesConfig>
                {
                    new ChartSeriesConfig
                    {
                        // Entries with null values are skipped before ToDictionary. Begin is End
                        // times Begin divided by 100, so End 30 and Begin 8 give 2.4. End keeps
                        // its default of 0.
                        Name = currentLabelText.CSRText,
                        Color = Color.GreenYellow,
                        Type = ChartType.StackedBar,
                        DataSource = sg => sg.CsrForDrawing
                            .Where(k => k.Value != null)
                            .ToDictionary(k => k.Key, v => new NEsPair<double> { 
                                Begin = v.Value.End * v.Value.Begin / 100
                            })
                    },
                    new ChartSeriesConfig
                    {
                        Name = currentLabelText.UseTimeTitleText,
                        Color = Color.MediumPurple,
                        Type = ChartType.StackedBar,
                        DataSource = sg => sg.CsrForDrawing
                            .Where(k => k.Value != null)
                            .ToDictionary(k => k.Key, v => new NEsPair<double> { 
                            Begin = v.Value.Begin, End = v.Value.Begin 
                        })
                    }
                }
            };

            var csrDrawer = new EnhancedChartDrawer(csrConfig, summaryGraphics, datePeriod);
            csrDrawer.SetDrawingContext(this.Document, this.Contents, this.normalFont, this.boldFont);
            csrDrawer.Draw(1, y);
            y -= 3.25;

            //graph leak
            var leakConfig = new ChartConfig
            {
                Title = rm.GetString("summaryGraph_leak_title", ci),
                Unit = rm.GetString("summaryGraph_leak_unit", ci),
                YMaxValue = 50,
                YMarkGap = 5,
                YMarkCount = 0.25,
                Height = 3.1,
                Series = new List<ChartSeriesConfig>
                {
                    new ChartSeriesConfig
                    {
                        // The two leak series split each pair. This one keeps only Begin and the
                        // next keeps only End, leaving the other field at 0.
                        Name = rm.GetString("summaryGraph_leak_50leak", ci),
                        Color = Color.FromArgb(255, 21, 96, 130),
                        Type = ChartType.StackedBar,
                        DataSource = sg => sg.LeakForDrawing
                            .Where(k => k.Value != null)
                            .ToDictionary(k => k.Key, v => new NEsPair<double> { Begin = v.Value.Begin })
                    },
                    new ChartSeriesConfig
                    {
                        Name = rm.GetString("summaryGraph_leak_90leak", ci),
                        Color = Color.FromArgb(255, 233, 113, 50),
                        Type = ChartType.StackedBar,
                        DataSource = sg => sg.LeakForDrawing
                            .Where(k => k.Value != null)
                            .ToDictionary(k => k.Key, v => new NEsPair<double> { End = v.Value.End })
                    }
                }
            };

            // Only the leak chart gets a limit line, at 20. Its label joins "20 " with the
            // localized unit.
            var leakDrawer = new EnhancedChartDrawer(leakConfig, summaryGraphics, datePeriod, 
                limitValue: 20, 
                limitLabel: "20 " + rm.GetString("summaryGraph_leak_unit", ci),
                limitLineColor: Color.FromArgb(255, 103, 157, 110), 
                limitLineText: rm.GetString("summaryGraph_leak_limit90", ci));
            
            leakDrawer.SetDrawingContext(this.Document, this.Contents, this.normalFont, this.boldFont);
            // This is the last chart. Its y is not advanced afterwards because nothing further is
            // drawn on the page.
            leakDrawer.Draw(1, y);
        }
    }
}
