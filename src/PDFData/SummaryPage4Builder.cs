/*
 * Draws a summary page with a single stacked-bar chart of the XihubiForDrawing data, placed at the
 * same fixed top as SummaryPage3Builder's first chart. The title, unit and both series names come
 * from resource strings. Each non-null pair is split into a Begin-only series and an End-only
 * series before an EnhancedChartDrawer draws the chart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTia.EDFFile;
using System.Globalization;
using System.Resources;

namespace BelteTia.PDFData
{
    public class SummaryPage4Builder : SummaryPageBuilder
    {
        public SummaryPage4Builder(SummaryGraphicsData summaryGraphics, DataAnalysisHelper dataAnalysis,
            NEsPair<DateTime> datePeriod, PatientLableText labelText)
            : base(summaryGraphics, dataAnalysis, datePeriod, labelText) { }

        /// <summary>
        /// Returns startY untouched, so no analysis-period block is drawn.
        /// </summary>
        protected override double DrawAnalysisPeriod(double startY)
        {
            return startY;
        }

        protected override void DrawSpecificContent(double startY)
        {
            // Only one chart is placed from this fixed top, so Y is never moved afterwards.
            double currentY = 10.69; // 当Y从顶部开始记忆吗：11.69 - 1 = 10.69
            ResourceManager resourceManager = MainForm.resourceManager;
            CultureInfo cultureInfo = MainForm.cultureInfo;

            // 吸气呼气比
            var ieratioConfig = new ChartConfig
            {
                Title = resourceManager.GetString("summaryGraph_ieratio_title", cultureInfo),
                Unit = resourceManager.GetString("summaryGraph_ieratio_unit", cultureInfo),
                YMaxValue = 100,
                YMarkGap = 10,
                YMarkCount = 1,
                Height = 3.1,
                Series = new List<ChartSeriesConfig>
                {
                    new ChartSeriesConfig
                    {
                        // The series labelled with the exhale resource takes each pair's Begin and
                        // the inhale one takes End; swapping the projections would swap which
                        // value each legend entry describes. The scale runs from 0 to 100, marked
                        // every 10.
                        Name = resourceManager.GetString("summaryGraph_ieratio_exhale", cultureInfo),
                        Color = System.Drawing.Color.Orange,
                        Type = ChartType.StackedBar,
                        DataSource = sg => sg.XihubiForDrawing
                            .Where(k => k.Value != null)
                            .ToDictionary(k => k.Key, v => new NEsPair<double>
                            {
                                Begin = v.Value.Begin
                            })
                    },
                    new ChartSeriesConfig
                    {
                        Name = resourceManager.GetString("summaryGraph_ieratio_inhale", cultureInfo),
                        Color = System.Drawing.Color.Brown,
                        Type = ChartType.StackedBar,
                        DataSource = sg => sg.XihubiForDrawing
                            .Where(k => k.Value != null)
                            .ToDictionary(k => k.Key, v => new NEsPair<double>
                            {
                                End = v.Value.End
                            })
                    }
                }
            };
            // The drawer gets the base class's document, contents and fonts before drawing at x =
            // 1 and the top Y.
            var ieRatioDrawer = new EnhancedChartDrawer(ieratioConfig, summaryGraphics, datePeriod);
            ieRatioDrawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            ieRatioDrawer.Draw(1, currentY);
        }
    }
}
