/*
 * Builds the first summary page of a PDF report by drawing three charts one below another: a
 * usage-time bar chart, a pressure line chart and an apnea-index bar chart. Each chart is placed
 * by subtracting a fixed offset from the running vertical coordinate startY. A device model,
 * either passed in or parsed from the analysis summary, decides which UseTimeChartDrawer
 * constructor is used. The pressure chart gets max/min limit lines from the therapy mode of the
 * last day. The index chart's set of series depends on the static SummaryGraphicsData.IsUsedForDD
 * flag.
 */
using BelteTia.EDFFile;
using BelteTia.EDFFile.EdfFileStruct;
using BelteTia.Properties;
using PdfFileWriter;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Text;


namespace BelteTia.PDFData
{
    /// <summary>
    /// 统计页第一页构建类
    /// </summary>
    public class SummaryPage1Builder : SummaryPageBuilder
    {
        /// <summary>
        /// Null means no model is known, and DrawSpecificContent then uses the UseTimeChartDrawer
        /// constructor without a model argument.
        /// </summary>
        private MachineModel? deviceModel = null;

        public SummaryPage1Builder(SummaryGraphicsData summaryGraphics, DataAnalysisHelper dataAnalysis,
            NEsPair<DateTime> datePeriod, PatientLableText labelText)
            : base(summaryGraphics, dataAnalysis, datePeriod, labelText)
        {
            // This runs after the base constructor has stored the shared inputs. It leaves
            // deviceModel null when the analysis, its summary or its DMode text is missing or
            // empty. Otherwise it stores whatever UseTimeChartDrawer.TryParseMachineModel returns.
            TryGetDeviceModel(dataAnalysis);
        }
        
        // 带deviceModel参数的构造函数
        public SummaryPage1Builder(SummaryGraphicsData summaryGraphics, DataAnalysisHelper dataAnalysis,
            NEsPair<DateTime> datePeriod, PatientLableText labelText, MachineModel? deviceModel)
            : base(summaryGraphics, dataAnalysis, datePeriod, labelText)
        {
            // The caller's value is used as given and DMode is not parsed, so passing null here
            // chooses the same drawer constructor as a missing model.
            this.deviceModel = deviceModel;
        }

        // 尝试获取设备型号
        private void TryGetDeviceModel(DataAnalysisHelper dataAnalysis)
        {
            // Each link of the chain is checked, so a page can still be built when no summary or
            // device-mode text is present.
            if (dataAnalysis != null && dataAnalysis.Summary != null && 
                !string.IsNullOrEmpty(dataAnalysis.Summary.DMode))
            {
                // The parsing is delegated to the usage-time drawer so that the page and the chart
                // read DMode the same way.
                deviceModel = UseTimeChartDrawer.TryParseMachineModel(dataAnalysis.Summary.DMode);
            }
        }

        /// <summary>
        /// 取消分析周期显示，用空实现父类的方法
        /// </summary>
        /// <param name="startY"></param>
        /// <returns></returns>
        protected override double DrawAnalysisPeriod(double startY)
        {
            // 取消分析周期显示，直接返回startY
            return startY;
        }

        /// <summary>
        /// 绘制统计页具体内容
        /// </summary>
        /// <param name="startY"></param>
        protected override void DrawSpecificContent(double startY)
        {
            // All localized titles, units and limit-line labels below are looked up through the
            // main form's shared resource manager and culture.
            var resManager = MainForm.resourceManager;
            var cul = MainForm.cultureInfo;

            // 1. 绘制使用时间柱状图
            UseTimeChartDrawer useTimeChartDrawer;
            // With a model, the usage-time drawer gets it as an extra constructor argument;
            // without one, it is built from the shared data alone.
            if (deviceModel.HasValue)
            {
                useTimeChartDrawer = new UseTimeChartDrawer(summaryGraphics, dataAnalysis, datePeriod, currentLabelText, deviceModel);
            }
            else
            {
                useTimeChartDrawer = new UseTimeChartDrawer(summaryGraphics, dataAnalysis, datePeriod, currentLabelText);
            }
            
            // Each drawer must receive the document, contents and fonts before Draw is called,
            // because it has no other access to the page it paints on.
            useTimeChartDrawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            // The same first argument, 1, is passed to all three drawers, and each chart starts at
            // the current startY.
            useTimeChartDrawer.Draw(1, startY);
            // The pressure chart starts 2.65 below the usage chart, which is a smaller gap than
            // the 3.25 used after the pressure chart.
            startY -= 2.65; // 减小边距，让压力图更靠近使用时间图

            // 2. 绘制压力折线图（添加最大/最小压力线）
            var pressureChartDrawer = new PressureChartDrawer(summaryGraphics, dataAnalysis, datePeriod, currentLabelText);
            
            // 获取最后一天的压力参数配置并添加压力限制线
            if (summaryGraphics.UseTimeListEveryDay != null && summaryGraphics.UseTimeListEveryDay.Count > 0)
            {
                // 从临时分组数据获取配置（优先使用）
                var lastDayPair = summaryGraphics.UseTimeListEveryDay.Last();
                // Only the last pair of UseTimeListEveryDay in enumeration order is read. Its list
                // must be non-empty, or no limit lines are added.
                if (lastDayPair.Value != null && lastDayPair.Value.Count > 0)
                {
                    // The last entry of that day's list supplies both the mode and the pressure
                    // settings, so the limits come from that day's own configuration.
                    var lastDayConfig = lastDayPair.Value.Last();
                    if (lastDayConfig != null)
                    {
                        // CPAP模式添加压力限制线
                        if (lastDayConfig.Model == CureMode.AUTO_CPAP)
                        {
                            // For AUTO_CPAP, the Acpap maximum and minimum become the limit lines.
                            // Modes other than AUTO_CPAP and AUTO_S add no lines at all.
                            pressureChartDrawer.AddMaxPressureLine(lastDayConfig.Config.AcpapMaxPressure, null, resManager.GetString("summaryGraph_pressure_max", cul));
                            pressureChartDrawer.AddMinPressureLine(lastDayConfig.Config.AcpapMinPressure, null, resManager.GetString("summaryGraph_pressure_min", cul));
                        }
                        else if (lastDayConfig.Model == CureMode.AUTO_S)
                        {
                            // For AUTO_S, the Autos maximum and minimum are used instead of the
                            // Acpap pair.
                            pressureChartDrawer.AddMaxPressureLine(lastDayConfig.Config.AutosMaxPressure, null, resManager.GetString("summaryGraph_pressure_max", cul));
                            pressureChartDrawer.AddMinPressureLine(lastDayConfig.Config.AutosMinPressure, null, resManager.GetString("summaryGraph_pressure_min", cul));
                        }
                    }
                }
            }
            else if (summaryGraphics.ModelToUsetimeForDrawing != null && summaryGraphics.ModelToUsetimeForDrawing.Count > 0)
            {
                // 从使用时间绘图数据获取
                var lastDayPair = summaryGraphics.ModelToUsetimeForDrawing.Last();
                // This fallback runs only when UseTimeListEveryDay is null or empty. Here only the
                // mode of each day is known, so the limits come from the single ConfigBin, which
                // must exist for any line to be added.
                if (lastDayPair.Value != null && dataAnalysis.Files != null && dataAnalysis.Files.ConfigBin != null)
                {
                    var lastDayModels = lastDayPair.Value;
                    if (lastDayModels.Count > 0)
                    {
                        // The last mode in the last day's list decides which pair of ConfigBin
                        // limits applies.
                        var lastDayModel = lastDayModels.Last();
                        // CPAP模式添加压力限制线
                        if (lastDayModel == CureMode.AUTO_CPAP)
                        {
                            pressureChartDrawer.AddMaxPressureLine(dataAnalysis.Files.ConfigBin.AcpapMaxPressure, null, resManager.GetString("summaryGraph_pressure_max", cul));
                            pressureChartDrawer.AddMinPressureLine(dataAnalysis.Files.ConfigBin.AcpapMinPressure, null, resManager.GetString("summaryGraph_pressure_min", cul));
                        }
                        else if (lastDayModel == CureMode.AUTO_S)
                        {
                            pressureChartDrawer.AddMaxPressureLine(dataAnalysis.Files.ConfigBin.AutosMaxPressure, null, resManager.GetString("summaryGraph_pressure_max", cul));
                            pressureChartDrawer.AddMinPressureLine(dataAnalysis.Files.ConfigBin.AutosMinPressure, null, resManager.GetString("summaryGraph_pressure_min", cul));
                        }
                    }
                }
            }
            
            // Limit lines must be added before Draw so that they are painted with the chart.
            pressureChartDrawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            pressureChartDrawer.Draw(1, startY);
            // This moves the cursor below the pressure chart, so the index chart starts 2.65 +
            // 3.25 = 5.9 below the original startY.
            startY -= 3.25;
            
            // 3. 绘制呼吸暂停事件标记曲线图
            ChartConfig chartConfig;
            // Both branches configure a 40-unit Y axis with marks every 5 and a dashed reference
            // line at 5. They differ in title and in the number of series.
            EnhancedChartDrawer chartDrawer;
            
            // 根据IsUsedForDD标志选择图表配置
            if (SummaryGraphicsData.IsUsedForDD)
            {
                // DD模式：OHI和OAHI
                chartConfig = new ChartConfig()
                {
                    Title = resManager.GetString("summaryGraph_ahi_title", cul),
                    Unit = resManager.GetString("summaryGraph_ahi_unit", cul),
                    YMaxValue = 40,
                    YMarkGap = 5,
                    Height = 3.1,
                    Series = new List<ChartSeriesConfig>
                    {
                        new ChartSeriesConfig()
                        {
                            // If the resource is missing, the literal name is used so that the
                            // legend is never null.
                            Name = resManager.GetString("summaryGraph_ahi_ohi", cul) ?? "OHI",
                            Color = Color.FromArgb(255, 255, 165, 0), // Orange
                            Type = ChartType.StackedBar,
                            DataSource = (SummaryGraphicsData sg) => 
                            {
                                // Both ends of each OHI bar take AHI.Begin. For example, an entry
                                // with Begin 3.2 and End 7.5 gives an OHI value of 3.2.
                                return sg.AhiForDrawing.ToDictionary(
                                    k => k.Key, 
                                    v => new NEsPair<double>()  
                                    { 
                                        Begin = v.Value.Begin, 
                                        End = v.Value.Begin  // OHI基于AHI.Begin
                                    }
                                );
                            }
                        },
                        new ChartSeriesConfig()
                        {
                            Name = resManager.GetString("summaryGraph_ahi_oai", cul) ?? "OAHI",
                            Color = Color.FromArgb(255, 255, 0, 0), // Red
                            Type = ChartType.StackedBar,
                            DataSource = (SummaryGraphicsData sg) => 
                            {
                                // The OAHI series takes End for both ends, so the same entry gives
                                // 7.5. The two series are stacked bars over the same dates.
                                return sg.AhiForDrawing.ToDictionary(
                                    k => k.Key, 
                                    v => new NEsPair<double>()  
                                    { 
                                        Begin = v.Value.End, 
                                        End = v.Value.End 
                                    }
                                );
                            }
                        }
                    }
                };
                
                // 创建图表绘制器（带5.0背景虚线和Y轴标注）
                chartDrawer = new EnhancedChartDrawer(chartConfig, summaryGraphics, datePeriod, 
                    5, 
                    "5 " + resManager.GetString("summaryGraph_ahi_unit", cul),
                    Color.Gold,
                    "5 " + resManager.GetString("summaryGraph_ahi_unit", cul));
            }
            else
            {
                // 非DD模式：OHI、OAHI和AHI（OAHI+CSA）
                chartConfig = new ChartConfig()
                {
                    Title = resManager.GetString("summaryGraph_fensafen_ahi_title", cul),
                    Unit = resManager.GetString("summaryGraph_ahi_unit", cul),
                    YMaxValue = 40,
                    YMarkGap = 5,
                    Height = 3.1,
                    Series = new List<ChartSeriesConfig>
                    {
                        new ChartSeriesConfig()
                        {
                            // The non-DD variant uses its own title resource and adds a third,
                            // green AHI series to the same stacked chart.
                            Name = resManager.GetString("summaryGraph_ahi_ohi", cul) ?? "OHI",
                            Color = Color.FromArgb(255, 255, 165, 0), // Orange
                            Type = ChartType.StackedBar,
                            DataSource = (SummaryGraphicsData sg) => 
                            {
                                // Any exception while building a series yields an empty
                                // dictionary, so a bad data source removes that series rather than
                                // aborting the page.
                                try
                                {
                                    // A null AhiForDrawing also gives an empty series, the same
                                    // result as the catch.
                                    return sg.AhiForDrawing != null
                                        ? sg.AhiForDrawing.ToDictionary(
                                            k => k.Key, 
                                            v => new NEsPair<double>()  
                                            { 
                                                Begin = v.Value.Begin, 
                                                End = v.Value.Begin  // OHI基于AHI.Begin
                                            })
                                        : new Dictionary<DateTime, NEsPair<double>>();
                                }
                                catch
                                {
                                    // This empty result shares the key and value types of the
                                    // other series, so the drawer can handle it uniformly.
                                    return new Dictionary<DateTime, NEsPair<double>>();
                                }
                            }
                        },
                        new ChartSeriesConfig()
                        {
                            Name = resManager.GetString("summaryGraph_ahi_oai", cul) ?? "OAHI",
                            Color = Color.FromArgb(255, 255, 0, 0), // Red
                            Type = ChartType.StackedBar,
                            DataSource = (SummaryGraphicsData sg) => 
                            {
                                try
                                {
                                    // This is the same mapping as in the DD branch: End becomes
                                    // both ends of the OAHI bar.
                                    return sg.AhiForDrawing != null
                                        ? sg.AhiForDrawing.ToDictionary(
                                            k => k.Key, 
                                            v => new NEsPair<double>()  
                                            { 
                                                Begin = v.Value.End, 
                                                End = v.Value.End 
                                            })
                                        : new Dictionary<DateTime, NEsPair<double>>();
                                }
                                catch
                                {
                                    // An empty OAHI series still lets the OHI and AHI series draw.
                                    return new Dictionary<DateTime, NEsPair<double>>();
                                }
                            }
                        },
                        new ChartSeriesConfig()
                        {
                            Name = resManager.GetString("summaryGraph_ahi_ahi", cul) ?? "AHI",
                            Color = Color.Green, // 绿色
                            Type = ChartType.StackedBar,
                            DataSource = (SummaryGraphicsData sg) => 
                            {
                                try
                                {
                                    // The combined series is built date by date, and both source
                                    // dictionaries must be non-null or it stays empty.
                                    var ahiDict = new Dictionary<DateTime, NEsPair<double>>();
                                    if (sg.AhiForDrawing != null && sg.CsaForDrawing != null)
                                    {
                                        foreach (var kvp in sg.AhiForDrawing)
                                        {
                                            var date = kvp.Key;
                                            // Dates present in AhiForDrawing but absent from
                                            // CsaForDrawing are skipped, so no AHI bar appears on
                                            // those days.
                                            if (sg.CsaForDrawing.ContainsKey(date))
                                            {
                                                // AHI = OAHI + CSA
                                                double oahi = kvp.Value.End;
                                                // The CSA value is the width of the CSA pair, not
                                                // either endpoint. For example, AHI End 6 with a CSA
                                                // pair of 1 to 3 gives 6 + (3 − 1) = 8 for both
                                                // ends.
                                                double csa = sg.CsaForDrawing[date].End - sg.CsaForDrawing[date].Begin;
                                                ahiDict[date] = new NEsPair<double>()
                                                {
                                                    Begin = oahi + csa,
                                                    End = oahi + csa
                                                };
                                            }
                                        }
                                    }
                                    // This returns only the dates found in both sources.
                                    return ahiDict;
                                }
                                catch
                                {
                                    return new Dictionary<DateTime, NEsPair<double>>();
                                }
                            }
                        }
                    }
                };
                
                // 创建图表绘制器（带5.0背景虚线和Y轴标注）
                chartDrawer = new EnhancedChartDrawer(chartConfig, summaryGraphics, datePeriod, 
                    5, 
                    "5 " + resManager.GetString("summaryGraph_ahi_unit", cul),
                    Color.Gold,
                    "5 " + resManager.GetString("summaryGraph_ahi_unit", cul));
            }
            
            // The index chart gets the same drawing context as the other two charts before it is
            // drawn.
            chartDrawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            // The chart is drawn at the position reached after both offsets have been subtracted.
            chartDrawer.Draw(1, startY);
        }
    }

}
