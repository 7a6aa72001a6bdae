/*
 * Lays out one summary page of a PDF report as a single column of charts whose types, order, title
 * flag and page number come from a PageChartGroup. The constructor copies the chart list, title
 * flag and page number out of the configuration and reports an empty or overlong list.
 * DrawAnalysisPeriod draws nothing here, and DrawSpecificContent walks the list from the top down,
 * using IsChartDataAvailable to skip types whose data or device flags are missing, and DrawChart
 * to draw the rest. DrawChart hands use time and pressure to their own drawers. It sends every
 * other type to a private method that builds a ChartConfig of stacked-bar series, each reading one
 * half of a per-date NEsPair from the inherited summaryGraphics, and draws it through
 * EnhancedChartDrawer. A chart that throws is caught inside the loop, so the charts after it are
 * still drawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Data;
using System.Resources;
using BelteTia.EDFFile;

namespace BelteTia.PDFData
{
    /// <summary>
    /// 灵活的汇总页面构建器
    /// 支持自定义图表组合,实现YAML配置中的page1和page2定义
    /// </summary>
    public class FlexibleSummaryPageBuilder : SummaryPageBuilder
    {
        private readonly PageChartGroup pageConfig;
        /// <summary>
        /// Order in this list is the top-to-bottom order of the charts on the page;
        /// DrawSpecificContent reads it index by index.
        /// </summary>
        private readonly List<SummaryChartType> chartTypes;
        /// <summary>
        /// Read only by DrawAnalysisPeriod, where it has to be true together with pageNumber 1 for
        /// the period message to be produced; it has no effect on which charts are drawn.
        /// </summary>
        private readonly bool showTitle;
        /// <summary>
        /// Used in that same check and to label the page in the progress and error messages.
        /// </summary>
        private readonly int pageNumber;
        private readonly bool enableDebugLogging;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pageConfig">页面配置</param>
        /// <param name="summaryGraphics">汇总图形数据</param>
        /// <param name="dataAnalysis">数据分析助手</param>
        /// <param name="datePeriod">日期范围</param>
        /// <param name="labelText">标签文本</param>
        /// <param name="enableDebugLogging">是否启用调试日志</param>
        public FlexibleSummaryPageBuilder(
            PageChartGroup pageConfig,
            SummaryGraphicsData summaryGraphics,
            DataAnalysisHelper dataAnalysis,
            NEsPair<DateTime> datePeriod,
            PatientLableText labelText,
            bool enableDebugLogging)
            : base(summaryGraphics, dataAnalysis, datePeriod, labelText)
        {
            // Checked before any field is set, so a null configuration fails at construction with
            // the parameter name instead of failing at the read of pageConfig.Charts below.
            if (pageConfig == null)
            {
                throw new ArgumentNullException("pageConfig", "页面配置不能为null");
            }

            this.pageConfig = pageConfig;
            // This keeps a reference to the configured list itself, not a copy, so later changes
            // to pageConfig.Charts change what DrawSpecificContent draws; a null Charts is
            // replaced by a new empty list, so the loops and the count checks never meet null.
            this.chartTypes = pageConfig.Charts ?? new List<SummaryChartType>();
            this.showTitle = pageConfig.ShowTitle;
            this.pageNumber = pageConfig.PageNumber;
            this.enableDebugLogging = enableDebugLogging;

            // 验证配置
            ValidatePageConfiguration();
        }

        /// <summary>
        /// 构造函数 - 默认不启用调试日志
        /// </summary>
        public FlexibleSummaryPageBuilder(
            PageChartGroup pageConfig,
            SummaryGraphicsData summaryGraphics,
            DataAnalysisHelper dataAnalysis,
            NEsPair<DateTime> datePeriod,
            PatientLableText labelText)
            : this(pageConfig, summaryGraphics, dataAnalysis, datePeriod, labelText, false)
        {
        }

        /// <summary>
        /// 分析周期 - 不在此页绘制，直接返回原始Y坐标
        /// </summary>
        protected override double DrawAnalysisPeriod(double startY)
        {
            // Nothing is drawn on any page: the only effect is the debug message on page 1 with a
            // title, and returning startY unchanged leaves no vertical space taken by a period
            // section.
            if (showTitle && pageNumber == 1)
            {
                LogDebug("绘制分析周期 - Page1");
            }
            return startY; // 直接返回原始Y坐标
        }

        /// <summary>
        /// 绘制特定内容 - 根据页面配置绘制指定的图表
        /// </summary>
        protected override void DrawSpecificContent(double startY)
        {
            // Every chart on the page shares this X position, which gives the single column.
            const double leftPosX = 1.0;  // 左侧位置
            // Has to match the Height of 3.1 set in each ChartConfig below; with the spacing, each
            // chart moves the cursor down by 3.1 + 0.15 = 3.25 units.
            const double chartHeight = 3.1;  // 每个图表的高度
            const double chartSpacing = 0.15; // 图表间距

            // 图表开始的Y位置
            double currentY = startY + 0.2;
            // Counts only charts whose DrawChart call returned normally; skipped and failed charts
            // are left out, which is what the zero-charts check after the loop relies on.
            int chartsDrawn = 0;

            LogDebug($"开始绘制Page{pageNumber}，共{chartTypes.Count}个图表");

            // Y decreases down the page, so charts stack downward: with startY 20 the first chart
            // is drawn at 20.2, the second at 16.95 and the third at 13.7, provided none is
            // skipped.
            for (int i = 0; i < chartTypes.Count; i++)
            {
                var chartType = chartTypes[i];

                try
                {
                    LogDebug($"绘制图表 {i + 1}/{chartTypes.Count}: {chartType}");

                    // 检查图表数据是否可用
                    if (!IsChartDataAvailable(chartType))
                    {
                        // A skipped chart does not advance currentY, so the next available chart
                        // moves up into the slot it would have used.
                        LogDebug($"图表{chartType}数据不可用，跳过绘制");
                        continue;
                    }

                    // DrawChart rethrows anything that fails while drawing, so that exception
                    // lands in the catch below instead of escaping this method.
                    DrawChart(chartType, leftPosX, currentY);
                    chartsDrawn++;

                    // 更新Y位置，准备下一个图表
                    currentY -= (chartHeight + chartSpacing);
                    LogDebug($"图表{chartType}绘制完成，下一个位置Y={currentY:F2}");
                }
                catch (Exception ex)
                {
                    // Unlike the unavailable case above, a failed chart still moves the cursor
                    // down, so its slot stays blank and the charts after it keep the positions
                    // they would have had.
                    LogError($"绘制图表{chartType}时发生错误: {ex.Message}");
                    // 继续绘制其他图表，不要中断整个流程
                    currentY -= (chartHeight + chartSpacing);
                }
            }

            LogDebug($"Page{pageNumber}绘制完成，实际绘制了{chartsDrawn}个图表");

            // Reported only when the list was non-empty; an empty list is already reported by
            // ValidatePageConfiguration at construction.
            if (chartsDrawn == 0 && chartTypes.Count > 0)
            {
                LogError($"Page{pageNumber}警告：配置了{chartTypes.Count}个图表，但实际绘制了0个");
            }
        }

        /// <summary>
        /// 检查图表数据是否可用
        /// </summary>
        private bool IsChartDataAvailable(SummaryChartType chartType)
        {
            // Any exception thrown while reading the static flags or the dictionaries ends in the
            // catch below as false, so an error in the data is treated the same as missing data.
            try
            {
                switch (chartType)
                {
                    // Use time and pressure need only summaryGraphics, since their own drawers
                    // read the rest from summaryGraphics and dataAnalysis.
                    case SummaryChartType.UseTime:
                        return summaryGraphics != null;

                    case SummaryChartType.Pressure:
                        return summaryGraphics != null;

                    case SummaryChartType.ObstructiveAHI:
                        // Each event chart needs the dictionary its DataSource lambdas read, so a
                        // page configured for a chart with no data loses that chart and keeps its
                        // slot free.
                        return summaryGraphics != null && summaryGraphics.AhiForDrawing != null;

                    case SummaryChartType.CentralAHI:
                        return summaryGraphics != null && summaryGraphics.CsaForDrawing != null;

                    case SummaryChartType.CSREvent:
                        return summaryGraphics != null && summaryGraphics.CsrForDrawing != null;

                    case SummaryChartType.Leak:
                        return summaryGraphics != null && summaryGraphics.LeakForDrawing != null;

                    case SummaryChartType.TidalVolume:
                        // The four ventilation charts are turned off whenever the static IsModelCA
                        // flag is set, whatever data is present.
                        return !SummaryGraphicsData.IsModelCA &&
                               summaryGraphics != null && summaryGraphics.ChaoqiForDrawing != null;

                    case SummaryChartType.MinuteVolume:
                        return !SummaryGraphicsData.IsModelCA &&
                               summaryGraphics != null && summaryGraphics.FztqForDrawing != null;

                    case SummaryChartType.BreathRate:
                        return !SummaryGraphicsData.IsModelCA &&
                               summaryGraphics != null && summaryGraphics.BreathRateForDrawing != null;

                    case SummaryChartType.IERatio:
                        return !SummaryGraphicsData.IsModelCA &&
                               summaryGraphics != null && summaryGraphics.XihubiForDrawing != null;

                    case SummaryChartType.SpO2:
                        // SpO2 and heart rate also depend on a static flag, IsSummaryGraphShowSpo,
                        // not just on their dictionaries being non-null.
                        return SummaryGraphicsData.IsSummaryGraphShowSpo &&
                               summaryGraphics != null && summaryGraphics.XueyangForDrawing != null;

                    case SummaryChartType.HeartRate:
                        return SummaryGraphicsData.IsSummaryGraphShowSpo &&
                               summaryGraphics != null && summaryGraphics.MailuForDrawing != null;

                    // These are the twelve types DrawChart handles; anything else returns false,
                    // so DrawSpecificContent skips it before DrawChart is called.
                    default:
                        return false;
                }
            }
            catch
            {
                // The exception is swallowed here, so the caller counts the chart as unavailable
                // and moves the next chart up into its slot.
                return false;
            }
        }

        /// <summary>
        /// 绘制单个图表
        /// </summary>
        private void DrawChart(SummaryChartType chartType, double posX, double posY)
        {
            var resourceManager = MainForm.resourceManager;
            var cultureInfo = MainForm.cultureInfo;

            try
            {
                // Each case draws at the position it is given and returns nothing;
                // DrawSpecificContent, not the case, moves the cursor on to the next slot.
                switch (chartType)
                {
                    // Page 1's charts, with SummaryPage1Builder's drawers; the pressure chart has no
                    // max/min lines, which that page adds from the last day's settings.
                    case SummaryChartType.UseTime:
                        // DMode is read with null-conditional access, so a null dataAnalysis or
                        // Summary passes null to TryParseMachineModel instead of throwing at this
                        // point.
                        var useTimeDrawer = new UseTimeChartDrawer(summaryGraphics, dataAnalysis, datePeriod, currentLabelText,
                            UseTimeChartDrawer.TryParseMachineModel(dataAnalysis?.Summary?.DMode));
                        // Each drawer is given the inherited document, content stream and fonts
                        // before Draw, the same order every chart method below follows.
                        useTimeDrawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
                        useTimeDrawer.Draw(posX, posY);
                        break;

                    case SummaryChartType.Pressure:
                        // Unlike the use-time drawer, the pressure drawer is built without a
                        // machine model.
                        var pressureDrawer = new PressureChartDrawer(summaryGraphics, dataAnalysis, datePeriod, currentLabelText);
                        pressureDrawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
                        pressureDrawer.Draw(posX, posY);
                        break;

                    case SummaryChartType.ObstructiveAHI:
                        // The remaining ten types go to the private methods below, each of which
                        // builds a ChartConfig and draws it through EnhancedChartDrawer.
                        DrawObstructiveAHIChart(posX, posY);
                        break;

                    case SummaryChartType.CentralAHI:
                        DrawCentralAHIChart(posX, posY);
                        break;

                    case SummaryChartType.CSREvent:
                        DrawCSREventChart(posX, posY);
                        break;

                    case SummaryChartType.Leak:
                        DrawLeakChart(posX, posY);
                        break;

                    case SummaryChartType.TidalVolume:
                        DrawTidalVolumeChart(posX, posY);
                        break;

                    case SummaryChartType.MinuteVolume:
                        DrawMinuteVolumeChart(posX, posY);
                        break;

                    case SummaryChartType.BreathRate:
                        DrawBreathRateChart(posX, posY);
                        break;

                    case SummaryChartType.IERatio:
                        DrawIERatioChart(posX, posY);
                        break;

                    case SummaryChartType.SpO2:
                        DrawSpO2Chart(posX, posY);
                        break;

                    case SummaryChartType.HeartRate:
                        DrawHeartRateChart(posX, posY);
                        break;

                    default:
                        LogError($"未实现的图表类型: {chartType}");
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is reported and rethrown with a bare throw, which keeps its
                // original stack trace; the catch in DrawSpecificContent then handles it by
                // leaving the slot blank.
                LogError($"绘制{chartType}图表失败: {ex.Message}");
                throw;
            }
        }

        #region 图表绘制方法

        /// <summary>
        /// 绘制阻塞性AHI图表: OHI and OAHI, in the standard style also AHI (OAHI + CSA), with the
        /// 5 events/h line, as SummaryPage1Builder draws it.
        /// </summary>
        private void DrawObstructiveAHIChart(double posX, double posY)
        {
            // All titles, units and series names come from MainForm's static resource manager and
            // culture; ResourceManager.GetString returns null for a missing key, and only the
            // names with a ?? fallback replace that null with text.
            var rm = MainForm.resourceManager;
            var culture = MainForm.cultureInfo;
            // The limit label reuses the axis unit key, so it reads "5 " followed by whatever unit
            // the current culture supplies.
            string limitText = "5 " + rm.GetString("summaryGraph_ahi_unit", culture);

            // The Y axis runs from 0 to 40 in steps of 5, which gives eight marks.
            var ahiConfig = new ChartConfig
            {
                Title = rm.GetString(SummaryGraphicsData.IsUsedForDD ? "summaryGraph_ahi_title" : "summaryGraph_fensafen_ahi_title", culture),
                Unit = rm.GetString("summaryGraph_ahi_unit", culture),
                YMaxValue = 40,
                YMarkGap = 5,
                Height = 3.1,
                Series = new List<ChartSeriesConfig>
                {
                new ChartSeriesConfig
                {
                    // AhiForDrawing holds one pair per date, whose Begin feeds this OHI series and
                    // whose End feeds the OAHI series below; each series copies its value into
                    // both Begin and End, so every bar carries one number.
                    Name = rm.GetString("summaryGraph_ahi_ohi", culture) ?? "OHI",
                    Color = Color.FromArgb(255, 255, 165, 0),
                    Type = ChartType.StackedBar,
                    DataSource = (sg) => sg.AhiForDrawing.ToDictionary(k => k.Key,
                        v => new NEsPair<double>()
                        { Begin = v.Value.Begin, End = v.Value.Begin })
                },
                new ChartSeriesConfig
                {
                    Name = rm.GetString("summaryGraph_ahi_oai", culture) ?? "OAHI",
                    Color = Color.FromArgb(255, 255, 0, 0),
                    Type = ChartType.StackedBar,
                    DataSource = (sg) => sg.AhiForDrawing.ToDictionary(k => k.Key,
                        v => new NEsPair<double>()
                        { Begin = v.Value.End, End = v.Value.End })
                }
                }
            };
            // The third, AHI series is added only when IsUsedForDD is false, the same flag that
            // picks the title key above.
            if (!SummaryGraphicsData.IsUsedForDD)
            {
                // For each date found in both dictionaries, the AHI bar is OAHI plus the CSA
                // pair's End minus its Begin: an OAHI of 4 with a CSA pair of Begin 1 and End 3
                // gives 4 + 3 − 1 = 6; dates missing from CsaForDrawing are filtered out first, so
                // the indexer is only used on keys that exist.
                ahiConfig.Series.Add(new ChartSeriesConfig
                {
                    Name = rm.GetString("summaryGraph_ahi_ahi", culture) ?? "AHI",
                    Color = Color.Green,
                    Type = ChartType.StackedBar,
                    DataSource = (sg) => sg.AhiForDrawing.Where(kvp => sg.CsaForDrawing.ContainsKey(kvp.Key)).ToDictionary(k => k.Key,
                        v => new NEsPair<double>()
                        {
                            Begin = v.Value.End + sg.CsaForDrawing[v.Key].End - sg.CsaForDrawing[v.Key].Begin,
                            End = v.Value.End + sg.CsaForDrawing[v.Key].End - sg.CsaForDrawing[v.Key].Begin
                        })
                });
            }

            // This chart and the leak chart pass a limit value with label text and a colour; here
            // they are 5, the "5 <unit>" text, used twice, and gold, while the other event and
            // vital-sign charts pass 0 and no text.
            var drawer = new EnhancedChartDrawer(ahiConfig, summaryGraphics, datePeriod, 5, limitText, Color.Gold, limitText);
            drawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            drawer.Draw(posX, posY);
        }

        /// <summary>
        /// 绘制中枢呼吸暂停图表
        /// </summary>
        private void DrawCentralAHIChart(double posX, double posY)
        {
            var rm = MainForm.resourceManager;
            var culture = MainForm.cultureInfo;

            var csaConfig = new ChartConfig
            {
                Title = rm.GetString("summaryGraph_csa_title", culture),
                Unit = rm.GetString("summaryGraph_csa_unit", culture),
                YMaxValue = 40,
                YMarkGap = 5,
                Height = 3.1,
                Series = new List<ChartSeriesConfig>
                {
                new ChartSeriesConfig
                {
                    // CsaForDrawing is split the same way as the AHI data: Begin feeds this CHI
                    // series and End feeds the CAHI series, each series copying its value into
                    // both fields of the pair.
                    Name = rm.GetString("summaryGraph_csa_chi", culture) ?? "CHI",
                    Color = Color.FromArgb(255, 0, 0, 255),
                    Type = ChartType.StackedBar,
                    DataSource = (sg) => sg.CsaForDrawing.ToDictionary(k => k.Key,
                        v => new NEsPair<double>()
                        { Begin = v.Value.Begin, End = v.Value.Begin })
                },
                new ChartSeriesConfig
                {
                    Name = rm.GetString("summaryGraph_csa_cai", culture) ?? "CAHI",
                    Color = Color.FromArgb(255, 0, 128, 0),
                    Type = ChartType.StackedBar,
                    DataSource = (sg) => sg.CsaForDrawing.ToDictionary(k => k.Key,
                        v => new NEsPair<double>()
                        { Begin = v.Value.End, End = v.Value.End })
                }
                }
            };

            // Drawn with 0 and no label text, unlike the obstructive chart's limit of 5.
            var drawer = new EnhancedChartDrawer(csaConfig, summaryGraphics, datePeriod, 0);
            drawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            drawer.Draw(posX, posY);
        }

        /// <summary>
        /// 绘制CSR事件图表
        /// </summary>
        private void DrawCSREventChart(double posX, double posY)
        {
            var rm = MainForm.resourceManager;
            var culture = MainForm.cultureInfo;

            var csrConfig = new ChartConfig
            {
                Title = rm.GetString("summaryGraph_csr_title", culture),
                Unit = rm.GetString("summaryGraph_csr_unit_pdf", culture),
                YMaxValue = 12,
                YMarkGap = 2,
                Height = 3.1,
                Series = new List<ChartSeriesConfig>
                {
                new ChartSeriesConfig
                {
                    // The series name comes from the patient label text, not from the resource
                    // manager, so it has no ?? fallback.
                    Name = currentLabelText.CSRText,
                    Color = Color.GreenYellow,
                    Type = ChartType.StackedBar,
                    DataSource = (sg) =>
                    {
                        // Each call builds a new dictionary; a date whose pair is null is left
                        // out, so that date has no entry at all rather than a zero bar.
                        var dict = new Dictionary<DateTime, NEsPair<double>>();
                        foreach (var kvp in sg.CsrForDrawing)
                        {
                            if (kvp.Value != null)
                            {
                                // The bar is the product of the pair's halves divided by 100: a
                                // Begin of 6 and an End of 25 give 6 × 25 / 100 = 1.5; only Begin
                                // is set here, and End is not assigned.
                                dict.Add(kvp.Key, new NEsPair<double>()
                                {
                                    Begin = (kvp.Value.End * kvp.Value.Begin) / 100.0
                                });
                            }
                        }
                        return dict;
                    }
                },
                new ChartSeriesConfig
                {
                    Name = currentLabelText.UseTimeTitleText,
                    Color = Color.MediumPurple,
                    Type = ChartType.StackedBar,
                    DataSource = (sg) => sg.CsrForDrawing.ToDictionary(k => k.Key,
                        v => new NEsPair<double>()
                        { Begin = v.Value.Begin, End = v.Value.Begin })
                }
                }
            };

            var drawer = new EnhancedChartDrawer(csrConfig, summaryGraphics, datePeriod, 0);
            drawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            drawer.Draw(posX, posY);
        }

        /// <summary>
        /// 绘制泄漏图表
        /// </summary>
        private void DrawLeakChart(double posX, double posY)
        {
            var rm = MainForm.resourceManager;
            var culture = MainForm.cultureInfo;

            var leakConfig = new ChartConfig
            {
                Title = rm.GetString("summaryGraph_leak_title", culture),
                Unit = rm.GetString("summaryGraph_leak_unit", culture),
                YMaxValue = 50,
                YMarkGap = 5,
                YMarkCount = 0.25,
                Height = 3.1,
                Series = new List<ChartSeriesConfig>
                {
                new ChartSeriesConfig
                {
                    Name = rm.GetString("summaryGraph_leak_50leak", culture),
                    Color = Color.FromArgb(255, 21, 96, 130),
                    Type = ChartType.StackedBar,
                    DataSource = (sg) =>
                    {
                        // In this first series only Begin is filled from the source pair; the
                        // second series fills only End, so each series stores its value in a
                        // different field, unlike the tidal-volume series where both fields are
                        // set alike.
                        var dict = new Dictionary<DateTime, NEsPair<double>>();
                        foreach (var kvp in sg.LeakForDrawing)
                        {
                            if (kvp.Value != null)
                            {
                                dict.Add(kvp.Key, new NEsPair<double>()
                                {
                                    Begin = kvp.Value.Begin
                                });
                            }
                        }
                        return dict;
                    }
                },
                new ChartSeriesConfig
                {
                    Name = rm.GetString("summaryGraph_leak_90leak", culture),
                    Color = Color.FromArgb(255, 233, 113, 50),
                    Type = ChartType.StackedBar,
                    DataSource = (sg) =>
                    {
                        var dict = new Dictionary<DateTime, NEsPair<double>>();
                        foreach (var kvp in sg.LeakForDrawing)
                        {
                            if (kvp.Value != null)
                            {
                                dict.Add(kvp.Key, new NEsPair<double>()
                                {
                                    End = kvp.Value.End
                                });
                            }
                        }
                        return dict;
                    }
                }
                }
            };

            // The limit is 20, its label is "20" followed by the leak unit, and a third string
            // from the summaryGraph_leak_limit90 key is passed as the last argument, the slot
            // where the AHI chart passes its limit text a second time.
            var drawer = new EnhancedChartDrawer(leakConfig, summaryGraphics, datePeriod,
                20, "20 " + rm.GetString("summaryGraph_leak_unit", culture),
                Color.FromArgb(255, 103, 157, 110),
                rm.GetString("summaryGraph_leak_limit90", culture));
            drawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            drawer.Draw(posX, posY);
        }

        /// <summary>
        /// 绘制潮气量图表
        /// </summary>
        private void DrawTidalVolumeChart(double posX, double posY)
        {
            var rm = MainForm.resourceManager;
            var culture = MainForm.cultureInfo;

            var tvConfig = new ChartConfig
            {
                Title = rm.GetString("summaryGraph_tv_title", culture),
                Unit = rm.GetString("summaryGraph_tv_unit", culture),
                YMaxValue = 2000,
                YMarkGap = 200,
                YMarkCount = 0.005,
                Height = 3.1,
                Series = new List<ChartSeriesConfig>
                {
                new ChartSeriesConfig
                {
                    Name = rm.GetString("summaryGraph_tv_50tv", culture),
                    Color = Color.Blue,
                    Type = ChartType.StackedBar,
                    DataSource = (sg) =>
                    {
                        // Same null-skipping pattern as the leak chart, but both Begin and End are
                        // set to the source Begin, so this series reads only the first half of
                        // each ChaoqiForDrawing pair.
                        var dict = new Dictionary<DateTime, NEsPair<double>>();
                        foreach (var kvp in sg.ChaoqiForDrawing)
                        {
                            if (kvp.Value != null)
                            {
                                dict.Add(kvp.Key, new NEsPair<double>()
                                {
                                    Begin = kvp.Value.Begin,
                                    End = kvp.Value.Begin
                                });
                            }
                        }
                        return dict;
                    }
                },
                new ChartSeriesConfig
                {
                    Name = rm.GetString("summaryGraph_tv_90tv", culture),
                    Color = Color.LightBlue,
                    Type = ChartType.StackedBar,
                    DataSource = (sg) =>
                    {
                        // The second tidal-volume series reads only the End half of each pair,
                        // again copying it into both fields.
                        var dict = new Dictionary<DateTime, NEsPair<double>>();
                        foreach (var kvp in sg.ChaoqiForDrawing)
                        {
                            if (kvp.Value != null)
                            {
                                dict.Add(kvp.Key, new NEsPair<double>()
                                {
                                    Begin = kvp.Value.End,
                                    End = kvp.Value.End
                                });
                            }
                        }
                        return dict;
                    }
                }
                }
            };

            var drawer = new EnhancedChartDrawer(tvConfig, summaryGraphics, datePeriod, 0);
            drawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            drawer.Draw(posX, posY);
        }

        /// <summary>
        /// 绘制分钟通气量图表
        /// </summary>
        private void DrawMinuteVolumeChart(double posX, double posY)
        {
            var rm = MainForm.resourceManager;
            var culture = MainForm.cultureInfo;

            var mvConfig = new ChartConfig
            {
                Title = rm.GetString("summaryGraph_mv_title", culture),
                Unit = rm.GetString("summaryGraph_mv_unit", culture),
                YMaxValue = 30,
                YMarkGap = 3,
                Height = 3.1,
                Series = new List<ChartSeriesConfig>
                {
                new ChartSeriesConfig
                {
                    Name = rm.GetString("summaryGraph_mv_50mv", culture),
                    Color = Color.Blue,
                    Type = ChartType.StackedBar,
                    DataSource = (sg) =>
                    {
                        var dict = new Dictionary<DateTime, NEsPair<double>>();
                        foreach (var kvp in sg.FztqForDrawing)
                        {
                            if (kvp.Value != null)
                            {
                                dict.Add(kvp.Key, new NEsPair<double>()
                                {
                                    Begin = kvp.Value.Begin,
                                    End = kvp.Value.Begin
                                });
                            }
                        }
                        return dict;
                    }
                },
                new ChartSeriesConfig
                {
                    Name = rm.GetString("summaryGraph_mv_90mv", culture),
                    Color = Color.FromArgb(255, 255, 131, 65),
                    Type = ChartType.StackedBar,
                    DataSource = (sg) =>
                    {
                        var dict = new Dictionary<DateTime, NEsPair<double>>();
                        foreach (var kvp in sg.FztqForDrawing)
                        {
                            if (kvp.Value != null)
                            {
                                dict.Add(kvp.Key, new NEsPair<double>()
                                {
                                    Begin = kvp.Value.End,
                                    End = kvp.Value.End
                                });
                            }
                        }
                        return dict;
                    }
                }
                }
            };

            var drawer = new EnhancedChartDrawer(mvConfig, summaryGraphics, datePeriod, 0);
            drawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            drawer.Draw(posX, posY);
        }

        /// <summary>
        /// 绘制呼吸率图表
        /// </summary>
        private void DrawBreathRateChart(double posX, double posY)
        {
            var rm = MainForm.resourceManager;
            var culture = MainForm.cultureInfo;

            var brConfig = new ChartConfig
            {
                Title = rm.GetString("summaryGraph_br_title", culture),
                Unit = rm.GetString("summaryGraph_br_unit", culture),
                YMaxValue = 50,
                YMarkGap = 5,
                Height = 3.1,
                Series = new List<ChartSeriesConfig>
                {
                new ChartSeriesConfig
                {
                    Name = rm.GetString("summaryGraph_br_50br", culture),
                    Color = Color.Blue,
                    Type = ChartType.StackedBar,
                    DataSource = (sg) =>
                    {
                        var dict = new Dictionary<DateTime, NEsPair<double>>();
                        foreach (var kvp in sg.BreathRateForDrawing)
                        {
                            if (kvp.Value != null)
                            {
                                dict.Add(kvp.Key, new NEsPair<double>()
                                {
                                    Begin = kvp.Value.Begin,
                                    End = kvp.Value.Begin
                                });
                            }
                        }
                        return dict;
                    }
                },
                new ChartSeriesConfig
                {
                    Name = rm.GetString("summaryGraph_br_90br", culture),
                    Color = Color.FromArgb(255, 103, 157, 110),
                    Type = ChartType.StackedBar,
                    DataSource = (sg) =>
                    {
                        var dict = new Dictionary<DateTime, NEsPair<double>>();
                        foreach (var kvp in sg.BreathRateForDrawing)
                        {
                            if (kvp.Value != null)
                            {
                                dict.Add(kvp.Key, new NEsPair<double>()
                                {
                                    Begin = kvp.Value.End,
                                    End = kvp.Value.End
                                });
                            }
                        }
                        return dict;
                    }
                }
                }
            };

            var drawer = new EnhancedChartDrawer(brConfig, summaryGraphics, datePeriod, 0);
            drawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            drawer.Draw(posX, posY);
        }

        /// <summary>
        /// 绘制吸呼比图表
        /// </summary>
        private void DrawIERatioChart(double posX, double posY)
        {
            var rm = MainForm.resourceManager;
            var culture = MainForm.cultureInfo;

            var ieConfig = new ChartConfig
            {
                Title = rm.GetString("summaryGraph_ieratio_title", culture),
                Unit = rm.GetString("summaryGraph_ieratio_unit", culture),
                YMaxValue = 100,
                YMarkGap = 10,
                YMarkCount = 1,
                Height = 3.1,
                Series = new List<ChartSeriesConfig>
                {
                new ChartSeriesConfig
                {
                    Name = rm.GetString("summaryGraph_ieratio_inhale", culture),
                    Color = Color.Brown,
                    Type = ChartType.StackedBar,
                    DataSource = (sg) =>
                    {
                        var dict = new Dictionary<DateTime, NEsPair<double>>();
                        foreach (var kvp in sg.XihubiForDrawing)
                        {
                            // NaN values are skipped in both series, so the inhale series and the
                            // constant series below cover exactly the same dates.
                            if (kvp.Value != null && !double.IsNaN(kvp.Value.Begin))
                            {
                                // 转换I:E比率为吸气时间占比百分比
                                var exhaleShare = (100.0 / (100.0 + kvp.Value.Begin)) * 100.0;
                                // The day's value is 100*Ti/Te (the statistics print it as
                                // 1 : 100/value), so exhaleShare above is the exhale share and
                                // inhaleShare the inhale share, which this inhale series
                                // carries. Drawn stacked against the constant 100 of the second
                                // series, the bar splits at the inhale percentage: 1:2, a value
                                // of 50, gives 33.3.
                                var inhaleShare = 100.0 - exhaleShare;

                                // Another worked value: a day value of 100 (1:1) gives an exhale
                                // share of 100 / 200 × 100 = 50 and an inhale share of 50.
                                dict.Add(kvp.Key, new NEsPair<double>()
                                {
                                    Begin = inhaleShare,
                                    End = inhaleShare
                                });
                            }
                        }
                        return dict;
                    }
                },
                new ChartSeriesConfig
                {
                    Name = rm.GetString("summaryGraph_ieratio_exhale", culture),
                    Color = Color.Orange,
                    Type = ChartType.StackedBar,
                    DataSource = (sg) =>
                    {
                        var dict = new Dictionary<DateTime, NEsPair<double>>();
                        foreach (var kvp in sg.XihubiForDrawing)
                        {
                            if (kvp.Value != null && !double.IsNaN(kvp.Value.Begin))
                            {
                                // Every date kept by the NaN check gets the constant 100, so each
                                // stacked bar reaches the top of the axis and the colour change
                                // marks the inhale share.
                                dict.Add(kvp.Key, new NEsPair<double>()
                                {
                                    Begin = 100.0, // 总时间比率
                                    End = 100.0
                                });
                            }
                        }
                        return dict;
                    }
                }
                }
            };

            // Drawn with 0 and no limit text, like the other vital-sign charts.
            var drawer = new EnhancedChartDrawer(ieConfig, summaryGraphics, datePeriod, 0);
            drawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            drawer.Draw(posX, posY);
        }

        /// <summary>
        /// 绘制血氧饱和度图表
        /// </summary>
        private void DrawSpO2Chart(double posX, double posY)
        {
            var rm = MainForm.resourceManager;
            var culture = MainForm.cultureInfo;

            var spo2Config = new ChartConfig
            {
                Title = rm.GetString("summaryGraph_spo2_title", culture),
                Unit = rm.GetString("summaryGraph_spo2_unit", culture),
                YMaxValue = 100,
                YMarkGap = 10,
                Height = 3.1,
                Series = new List<ChartSeriesConfig>
                {
                new ChartSeriesConfig
                {
                    Name = rm.GetString("summaryGraph_spo2_min", culture),
                    Color = Color.Blue,
                    Type = ChartType.StackedBar,
                    DataSource = (sg) =>
                    {
                        var dict = new Dictionary<DateTime, NEsPair<double>>();
                        foreach (var kvp in sg.XueyangForDrawing)
                        {
                            if (kvp.Value != null)
                            {
                                dict.Add(kvp.Key, new NEsPair<double>()
                                {
                                    Begin = kvp.Value.Begin,
                                    End = kvp.Value.Begin
                                });
                            }
                        }
                        return dict;
                    }
                },
                new ChartSeriesConfig
                {
                    Name = rm.GetString("summaryGraph_spo2_50", culture),
                    Color = Color.FromArgb(255, 103, 157, 110),
                    Type = ChartType.StackedBar,
                    DataSource = (sg) =>
                    {
                        var dict = new Dictionary<DateTime, NEsPair<double>>();
                        foreach (var kvp in sg.XueyangForDrawing)
                        {
                            if (kvp.Value != null)
                            {
                                dict.Add(kvp.Key, new NEsPair<double>()
                                {
                                    Begin = kvp.Value.End,
                                    End = kvp.Value.End
                                });
                            }
                        }
                        return dict;
                    }
                }
                }
            };

            var drawer = new EnhancedChartDrawer(spo2Config, summaryGraphics, datePeriod, 0);
            drawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            drawer.Draw(posX, posY);
        }

        /// <summary>
        /// 绘制心率图表
        /// </summary>
        private void DrawHeartRateChart(double posX, double posY)
        {
            var rm = MainForm.resourceManager;
            var culture = MainForm.cultureInfo;

            // 获取标题并处理换行符
            var heartRateTitle = rm.GetString("summaryGraph_pulse_title", culture)
                .Replace("\r\n", " ")  // 替换Windows换行符
                .Replace("\r", " ")    // 替换Mac换行符
                .Replace("\n", " ");   // 替换Unix换行符

            var hrConfig = new ChartConfig
            {
                Title = heartRateTitle,
                Unit = rm.GetString("summaryGraph_pulse_unit", culture),
                YMaxValue = 200,
                YMarkGap = 20,
                YMarkCount = 0.25,
                Height = 3.1,
                Series = new List<ChartSeriesConfig>
        {
            new ChartSeriesConfig
            {
                // The heart-rate chart has a single series, the Begin half of each MailuForDrawing
                // pair, and the End half is not drawn here.
                Name = rm.GetString("summaryGraph_pulse_50", culture),
                Color = Color.LightBlue,
                Type = ChartType.StackedBar,
                DataSource = (sg) =>
                {
                    var dict = new Dictionary<DateTime, NEsPair<double>>();
                    foreach (var kvp in sg.MailuForDrawing)
                    {
                        if (kvp.Value != null)
                        {
                            dict.Add(kvp.Key, new NEsPair<double>()
                            {
                                Begin = kvp.Value.Begin,
                                End = kvp.Value.Begin
                            });
                        }
                    }
                    return dict;
                }
            }
        }
            };

            var drawer = new EnhancedChartDrawer(hrConfig, summaryGraphics, datePeriod, 0);
            drawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            drawer.Draw(posX, posY);
        }
        #endregion

        #region 辅助方法

        /// <summary>
        /// 验证页面配置
        /// </summary>
        private void ValidatePageConfiguration()
        {
            // 验证图表数量
            if (chartTypes.Count == 0)
            {
                // Only reported, never thrown: construction completes and DrawSpecificContent then
                // loops over nothing.
                LogError($"Page{pageNumber}配置错误：没有图表");
            }

            // 验证图表数量是否合理
            if (chartTypes.Count > 3)
            {
                // Also only reported, and every configured chart is still drawn: at 3.25 units per
                // slot, a fourth chart would start 9.75 units below the first chart's Y, and the
                // method does not check whether that fits on the page.
                LogError($"Page{pageNumber}配置警告：图表数量({chartTypes.Count})可能过多，影响显示效果");
            }
        }

        private void LogDebug(string message)
        {
        }

        private void LogError(string message)
        {
        }
        #endregion
    }
}
