/*
 * Draws a summary page of three stacked-bar charts stacked top to bottom: tidal volume, minute
 * ventilation and breathing rate. Each chart's ChartConfig takes its title and unit from resource
 * strings. Its two series read the same keyed pair collection from SummaryGraphicsData, one
 * keeping Begin and one keeping End. An EnhancedChartDrawer then draws each chart with the base
 * class's document, contents and fonts, at a running Y that starts at a fixed top and drops by
 * each chart's height plus a gap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTia.EDFFile;
using System.Globalization;
using System.Resources;

namespace BelteTia.PDFData
{
    public class SummaryPage3Builder : SummaryPageBuilder
    {
        /// <summary>
        /// Holds no state of its own; every input is passed straight to the SummaryPageBuilder
        /// constructor.
        /// </summary>
        public SummaryPage3Builder(SummaryGraphicsData summaryGraphics, DataAnalysisHelper dataAnalysis, 
            NEsPair<DateTime> datePeriod, PatientLableText labelText) 
            : base(summaryGraphics, dataAnalysis, datePeriod, labelText) { }

        /// <summary>
        /// Returns startY unchanged, so this page draws no analysis-period block and uses no
        /// vertical space for one.
        /// </summary>
        protected override double DrawAnalysisPeriod(double startY)
        {
            return startY;
        }

        protected override void DrawSpecificContent(double startY)
        {
            // Charts are placed downward from this fixed value, and each one takes Height below
            // currentY before the next begins.
            double currentY = 10.69; // 当Y从顶部开始记忆吗：11.69 - 1 = 10.69
            // Titles, units and some series names are looked up through the resource manager and
            // culture held on MainForm.
            ResourceManager resourceManager = MainForm.resourceManager;
            CultureInfo cultureInfo = MainForm.cultureInfo;

            // 潮气量
            var cqConfig = new ChartConfig
            {
                Title = resourceManager.GetString("summaryGraph_tv_title", cultureInfo),
                Unit = resourceManager.GetString("summaryGraph_tv_unit", cultureInfo),
                YMaxValue = 2000,
                YMarkGap = 200,
                YMarkCount = 25 / 1000.0,
                Height = 3.1,
                Series = new List<ChartSeriesConfig>
                {
                    new ChartSeriesConfig
                    {
                        // Both series project the non-null ChaoqiForDrawing entries. This one
                        // copies only Begin into a new pair and the next copies only End, so each
                        // stacked bar shows the two values as separate segments. YMarkCount above
                        // is 0.025 because 1000.0 forces floating-point division; 25 / 1000 would
                        // give 0.
                        Name = currentLabelText.Cql50Text,
                        Color = System.Drawing.Color.LightBlue,
                        Type = ChartType.StackedBar,
                        DataSource = sg => sg.ChaoqiForDrawing
                            .Where(k => k.Value != null)
                            .ToDictionary(k => k.Key, v => new NEsPair<double>
                            {
                                Begin = v.Value.Begin
                            })
                    },
                    new ChartSeriesConfig
                    {
                        Name = currentLabelText.Cql90Text,
                        Color = System.Drawing.Color.DarkBlue,
                        Type = ChartType.StackedBar,
                        DataSource = sg => sg.ChaoqiForDrawing
                            .Where(k => k.Value != null)
                            .ToDictionary(k => k.Key, v => new NEsPair<double>
                            {
                                End = v.Value.End
                            })
                    }
                }
            };

            // Each chart gets its own drawer, which receives the document, content stream and
            // fonts from the base class before Draw is called at x = 1 and the current Y.
            var cqDrawer = new EnhancedChartDrawer(cqConfig, summaryGraphics, datePeriod);
            cqDrawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            cqDrawer.Draw(1, currentY);
            // Moves down by chart height plus a 0.15 gap: 10.69 - (3.1 + 0.15) = 7.44 for the next
            // chart, then 4.19 for the third.
            currentY -= cqConfig.Height + 0.15;

            // 每分钟通气量
            var xqConfig = new ChartConfig
            {
                Title = resourceManager.GetString("summaryGraph_mv_title", cultureInfo),
                Unit = resourceManager.GetString("summaryGraph_mv_unit", cultureInfo),
                YMaxValue = 35,
                YMarkGap = 5,
                YMarkCount = 1,
                Height = 3.1,
                Series = new List<ChartSeriesConfig>
                {
                    new ChartSeriesConfig
                    {
                        // Same Begin/End split as the first chart, applied to FztqForDrawing, on a
                        // 0 to 35 scale marked every 5.
                        Name = currentLabelText.FztqT50Text,
                        Color = System.Drawing.Color.LightGreen,
                        Type = ChartType.StackedBar,
                        DataSource = sg => sg.FztqForDrawing
                            .Where(k => k.Value != null)
                            .ToDictionary(k => k.Key, v => new NEsPair<double>
                            {
                                Begin = v.Value.Begin
                            })
                    },
                    new ChartSeriesConfig
                    {
                        Name = currentLabelText.FztqT90Text,
                        Color = System.Drawing.Color.DarkGreen,
                        Type = ChartType.StackedBar,
                        DataSource = sg => sg.FztqForDrawing
                            .Where(k => k.Value != null)
                            .ToDictionary(k => k.Key, v => new NEsPair<double>
                            {
                                End = v.Value.End
                            })
                    }
                }
            };
            var xqDrawer = new EnhancedChartDrawer(xqConfig, summaryGraphics, datePeriod);
            xqDrawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            xqDrawer.Draw(1, currentY);
            currentY -= xqConfig.Height + 0.15;

            // 呼吸率
            var hxConfig = new ChartConfig
            {
                Title = resourceManager.GetString("summaryGraph_br_title", cultureInfo),
                Unit = resourceManager.GetString("summaryGraph_br_unit", cultureInfo),
                YMaxValue = 40,
                YMarkGap = 4,
                YMarkCount = 1,
                Height = 3.1,
                Series = new List<ChartSeriesConfig>
                {
                    new ChartSeriesConfig
                    {
                        // Unlike the two charts above, these series names come from resource
                        // strings rather than the patient label text; the data split is the same,
                        // over BreathRateForDrawing.
                        Name = resourceManager.GetString("summaryGraph_br_50br", cultureInfo),
                        Color = System.Drawing.Color.Violet,
                        Type = ChartType.StackedBar,
                        DataSource = sg => sg.BreathRateForDrawing
                            .Where(k => k.Value != null)
                            .ToDictionary(k => k.Key, v => new NEsPair<double>
                            {
                                Begin = v.Value.Begin
                            })
                    },
                    new ChartSeriesConfig
                    {
                        Name = resourceManager.GetString("summaryGraph_br_90br", cultureInfo),
                        Color = System.Drawing.Color.Purple,
                        Type = ChartType.StackedBar,
                        DataSource = sg => sg.BreathRateForDrawing
                            .Where(k => k.Value != null)
                            .ToDictionary(k => k.Key, v => new NEsPair<double>
                            {
                                End = v.Value.End
                            })
                    }
                }
            };
            // Last chart on the page, so currentY is not lowered after it.
            var hxDrawer = new EnhancedChartDrawer(hxConfig, summaryGraphics, datePeriod);
            hxDrawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            hxDrawer.Draw(1, currentY);
        }
    }
}
