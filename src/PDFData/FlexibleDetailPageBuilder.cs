/*
 * Lays out a detail report page with up to three charts stacked top to bottom, plus an optional
 * centered page title. DrawContent picks the first chart's top according to whether a title is
 * drawn, then walks the requested types in order, calling DrawChart for each and moving 3.25 down
 * after each one. DrawChart dispatches to one method per chart type. Each of those methods builds
 * a ChartInfo with its own Y range and fixed 5.3 by 1.8 axes, and resolves a localized title
 * through MainForm's resource manager and culture. It then creates a drawer bound to a series and
 * a period from detailGraphics, gives it this page's document, contents and fonts, and draws at
 * the slot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BelteTia.EDFFile;

namespace BelteTia.PDFData
{
    /// <summary>
    /// 灵活详细页生成器 - 支持1-3个图表
    /// </summary>
    public class FlexibleDetailPageBuilder : DetailPageBuilder
    {
        /// <summary>
        /// 图表列表
        /// </summary>
        private List<WaveformDataType> chartTypes;
        
        /// <summary>
        /// 构造函数
        /// </summary>
        public FlexibleDetailPageBuilder(
            DetailGraphicsData detailGraphics,
            BelteTia.EDFFile.EdfFileStruct.EdfFiles files,
            DateTime date,
            List<WaveformDataType> chartTypes,
            bool drawTitle,
            PatientLableText labelText) : base(detailGraphics, files, date, drawTitle, labelText)
        {
            // A null list is replaced by an empty one. DrawContent then draws no charts, so with
            // drawTitle set the page holds only its title.
            this.chartTypes = chartTypes ?? new List<WaveformDataType>();
        }

        /// <summary>
        /// 绘制页面内容
        /// </summary>
        protected override void DrawContent()
        {
            // currentY holds the top of the next chart slot and shrinks as the loop moves down the
            // page.
            double currentY;
            
            // Both branches leave the first chart at a fixed top: 10.14 under a title, or 10.49
            // without one.
            if (drawTitle)
            {
                // 绘制标题
                currentY = 10.24;
                // Saving and restoring the graphics state around the title keeps any state it sets
                // from carrying over to the charts drawn next; 4.135 is the x the title is
                // centered on.
                Contents.SaveGraphicsState();
                Contents.DrawText(boldFont, fontSizeTitle, 4.135, currentY,
                    PdfFileWriter.TextJustify.Center, currentLabelText.DetailReportText);
                Contents.RestoreGraphicsState();
                // 10.14 sits 0.1 under the title baseline (Y grows upward), so the first chart's
                // title and frame come below the page title; changing it shifts all three charts
                // together.
                currentY = 10.14; // 标题下的起始位置
            }
            else
            {
                // Without a title the three tops fall at 10.49, 7.24 and 3.99, each 0.35 higher
                // than in the titled layout.
                currentY = 10.49; // 无标题时的起始位置（10.34 + 代替首图间距 0.15 = 10.49）
            }

            // 绘制图表
            int chartCount = Math.Min(chartTypes.Count, 3);
            // At most three charts are drawn, and any extra entries are ignored. Each chart takes
            // 3.25 of height, so from 10.14 the tops fall at 10.14, 6.89 and 3.64.
            for (int i = 0; i < chartCount; i++)
            {
                // Every chart is placed at x = 1 and only Y changes between slots, so list order
                // is top-to-bottom order; for example, [Flow, SpO2] puts flow on top.
                DrawChart(chartTypes[i], 1, currentY);
                // The step runs even when DrawChart drew nothing for an unhandled type, so such an
                // entry leaves an empty slot instead of pulling later charts up.
                currentY -= 3.25;
            }
        }

        /// <summary>
        /// 根据图表类型绘制图表
        /// </summary>
        private void DrawChart(WaveformDataType chartType, double posX, double posY)
        {
            // Each case maps one WaveformDataType to its draw method, and there is no default, so
            // a type not listed here returns without drawing. A type listed twice in chartTypes is
            // drawn twice.
            switch (chartType)
            {
                case WaveformDataType.Pressure:
                    DrawPressureChart(posX, posY);
                    break;
                case WaveformDataType.Leak:
                    DrawLeakChart(posX, posY);
                    break;
                case WaveformDataType.Flow:
                    DrawFlowChart(posX, posY);
                    break;
                case WaveformDataType.Event:
                    DrawEventChart(posX, posY);
                    break;
                case WaveformDataType.Chaoqi:
                    DrawTidalVolumeChart(posX, posY);
                    break;
                case WaveformDataType.Fztq:
                    DrawMinuteVolumeChart(posX, posY);
                    break;
                case WaveformDataType.BreathRate:
                    DrawBreathRateChart(posX, posY);
                    break;
                case WaveformDataType.IERatio:
                    DrawIERatioChart(posX, posY);
                    break;
                case WaveformDataType.SpO2:
                    DrawSpO2Chart(posX, posY);
                    break;
                case WaveformDataType.BPM:
                    DrawPulseRateChart(posX, posY);
                    break;
                case WaveformDataType.FlmIndex:
                    DrawFlmIndexChart(posX, posY);
                    break;
            }
        }

        /// <summary>
        /// Unlike the WaveformChartDrawer charts, pressure passes no color or series selector: the
        /// drawer gets all of detailGraphics plus PressurePeriod, and the Y maximum follows
        /// SummaryGraphicsData.AllowedMaxPressureShow instead of a literal.
        /// </summary>
        private void DrawPressureChart(double posX, double posY)
        {
            // Resource manager and culture are read from MainForm's static fields on every call,
            // so titles follow whatever culture is set there at drawing time.
            var resourceManager = MainForm.resourceManager;
            var cultureInfo = MainForm.cultureInfo;
            
            // 获取国际化字符串
            string titleBase = resourceManager.GetString("detailGraph_pressure_title", cultureInfo);
            // GetString returns null for a missing key, and the IsNullOrEmpty check below treats
            // that like an empty unit. In that case the title is the base text alone; otherwise
            // base B and unit U become "B (U)". Every chart in this class builds its title this
            // way.
            string unit = resourceManager.GetString("detailGraph_pressure_unit", cultureInfo);
            
            // 创建图表配置
            ChartInfo chart = new ChartInfo()
            {
                YMaxValue = SummaryGraphicsData.AllowedMaxPressureShow, // 使用条件常量
                YMarkGap = 5,
                XAxisLength = 5.3,  // 标准详细报表图表X轴长度
                YAxisHeight = 1.8   // 标准详细报表图表Y轴高度
            };
            
            // 使用PressureTitrationDrawer绘制压力图表（支持压力调整标记）
            string title = string.IsNullOrEmpty(unit) ? titleBase : $"{titleBase} ({unit})";
            // The subtitle argument is an empty string here, as it is for every chart in this
            // class.
            var drawer = new PressureTitrationDrawer(
                detailGraphics,
                date,
                title,
                "", // 副标题
                chart,
                detailGraphics.PressurePeriod);
                
            // Every draw method here ends this way: the drawer is handed this page's Document,
            // Contents and both fonts before Draw, so it writes into the same Contents as the page
            // title.
            drawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            drawer.Draw(posX, posY);
        }

        /// <summary>
        /// The WaveformChartDrawer charts follow one pattern and vary by Y scale, color, resource
        /// keys and the two selectors that pick a series dictionary and a period out of
        /// detailGraphics.
        /// </summary>
        private void DrawLeakChart(double posX, double posY)
        {
            var resourceManager = MainForm.resourceManager;
            var cultureInfo = MainForm.cultureInfo;
            
            ChartInfo chart = new ChartInfo()
            {
                YMaxValue = 60,
                YMarkGap = 10,
                XAxisLength = 5.3,  // 标准详细报表图表X轴长度
                YAxisHeight = 1.8   // 标准详细报表图表Y轴高度
            };
            
            string titleBase = resourceManager.GetString("detailGraph_leak_title", cultureInfo);
            string unit = resourceManager.GetString("detailGraph_leak_unit", cultureInfo);
            string title = string.IsNullOrEmpty(unit) ? titleBase : $"{titleBase} ({unit})";
            
            // The selectors are passed as lambdas, not values: given a detail-data object, they
            // return its leak dictionary and leak period. The last argument tags the series type.
            var drawer = new WaveformChartDrawer(
                detailGraphics,
                date,
                title,
                "",
                Color.Orange,
                chart,
                dg => dg.LeakDictionaryPub,
                dg => dg.LeakPeriod,
                WaveformDataType.Leak);
                
            drawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            drawer.Draw(posX, posY);
        }

        private void DrawFlowChart(double posX, double posY)
        {
            var resourceManager = MainForm.resourceManager;
            var cultureInfo = MainForm.cultureInfo;
            
            ChartInfo chart = new ChartInfo()
            {
                YMaxValue = 100,
                YMarkGap = 10,
                XAxisLength = 5.3,  // 标准详细报表图表X轴长度
                YAxisHeight = 1.8   // 标准详细报表图表Y轴高度
            };
            
            string titleBase = resourceManager.GetString("detailGraph_flow_title", cultureInfo);
            string unit = resourceManager.GetString("detailGraph_flow_unit", cultureInfo);
            string title = string.IsNullOrEmpty(unit) ? titleBase : $"{titleBase} ({unit})";
            
            // Flow uses a 0 to 100 range with marks every 10. Its FlowPeriod is also the period
            // the event chart is given.
            var drawer = new WaveformChartDrawer(
                detailGraphics,
                date,
                title,
                "",
                Color.Green,
                chart,
                dg => dg.FlowDictionaryPub,
                dg => dg.FlowPeriod,
                WaveformDataType.Flow);
                
            drawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            drawer.Draw(posX, posY);
        }

        /// <summary>
        /// Events are drawn by TimelineEventChartDrawer, which takes no color or series selector,
        /// only detailGraphics and a period; it is given FlowPeriod, so the event timeline shares
        /// the flow chart's period.
        /// </summary>
        private void DrawEventChart(double posX, double posY)
        {
            var resourceManager = MainForm.resourceManager;
            var cultureInfo = MainForm.cultureInfo;

            // 获取国际化字符串
            string titleBase = resourceManager.GetString("detailGraph_event_title", cultureInfo);
            string unit = resourceManager.GetString("detailGraph_event_unit", cultureInfo);
            string title = string.IsNullOrEmpty(unit) ? titleBase : $"{titleBase} ({unit})";

            // 创建图表配置
            ChartInfo chart = new ChartInfo()
            {
                YMaxValue = 60,
                YMarkGap = 10,
                XAxisLength = 5.3,
                YAxisHeight = 1.8
            };

            // 使用 TimelineEventChartDrawer 绘制时间轴事件图表
            var drawer = new TimelineEventChartDrawer(
                detailGraphics,
                date,
                title,
                "",
                chart,
                detailGraphics.FlowPeriod);

            drawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            drawer.Draw(posX, posY);
        }

        private void DrawTidalVolumeChart(double posX, double posY)
        {
            var resourceManager = MainForm.resourceManager;
            var cultureInfo = MainForm.cultureInfo;
            
            // This is the only chart that sets YmarkCount (0.01); all the others leave it unset.
            // The 0 to 2000 range has marks every 200.
            ChartInfo chart = new ChartInfo()
            {
                YMaxValue = 2000,
                YMarkGap = 200,
                YmarkCount = 0.01,
                XAxisLength = 5.3,  // 标准详细报表图表X轴长度
                YAxisHeight = 1.8   // 标准详细报表图表Y轴高度
            };
            
            string titleBase = resourceManager.GetString("detailGraph_tv_title", cultureInfo);
            string unit = resourceManager.GetString("detailGraph_tv_unit", cultureInfo);
            string title = string.IsNullOrEmpty(unit) ? titleBase : $"{titleBase} ({unit})";
            
            var drawer = new WaveformChartDrawer(
                detailGraphics,
                date,
                title,
                "",
                Color.DarkBlue,
                chart,
                dg => dg.ChaoqiDictionaryPub,
                dg => dg.ChaoqiPeriod,
                WaveformDataType.Chaoqi);
                
            drawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            drawer.Draw(posX, posY);
        }

        /// <summary>
        /// Minute volume, breath rate and I:E ratio each pair their own dictionary with
        /// ChaoqiPeriod, the period DrawTidalVolumeChart uses, so these four charts share one
        /// period.
        /// </summary>
        private void DrawMinuteVolumeChart(double posX, double posY)
        {
            var resourceManager = MainForm.resourceManager;
            var cultureInfo = MainForm.cultureInfo;
            
            ChartInfo chart = new ChartInfo()
            {
                YMaxValue = 35,
                YMarkGap = 5,
                XAxisLength = 5.3,
                YAxisHeight = 1.8
            };
            
            string titleBase = resourceManager.GetString("detailGraph_mv_title", cultureInfo);
            string unit = resourceManager.GetString("detailGraph_mv_unit", cultureInfo);
            string title = string.IsNullOrEmpty(unit) ? titleBase : $"{titleBase} ({unit})";
            
            var drawer = new WaveformChartDrawer(
                detailGraphics,
                date,
                title,
                "",
                Color.DarkGreen,
                chart,
                dg => dg.FztqDictionaryPub,
                dg => dg.ChaoqiPeriod,
                WaveformDataType.Fztq);
                
            drawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            drawer.Draw(posX, posY);
        }

        private void DrawBreathRateChart(double posX, double posY)
        {
            var resourceManager = MainForm.resourceManager;
            var cultureInfo = MainForm.cultureInfo;
            
            // Breath rate runs from 0 to 40 with marks every 4, which gives ten gaps.
            ChartInfo chart = new ChartInfo()
            {
                YMaxValue = 40,
                YMarkGap = 4,
                XAxisLength = 5.3,  // 标准详细报表图表X轴长度
                YAxisHeight = 1.8   // 标准详细报表图表Y轴高度
            };
            
            string titleBase = resourceManager.GetString("detailGraph_br_title", cultureInfo);
            string unit = resourceManager.GetString("detailGraph_br_unit", cultureInfo);
            string title = string.IsNullOrEmpty(unit) ? titleBase : $"{titleBase} ({unit})";
            
            var drawer = new WaveformChartDrawer(
                detailGraphics,
                date,
                title,
                "",
                Color.Purple,
                chart,
                dg => dg.BreathRateDictionaryPub,
                dg => dg.ChaoqiPeriod,
                WaveformDataType.BreathRate);
                
            drawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            drawer.Draw(posX, posY);
        }

        private void DrawIERatioChart(double posX, double posY)
        {
            var resourceManager = MainForm.resourceManager;
            var cultureInfo = MainForm.cultureInfo;
            
            ChartInfo chart = new ChartInfo()
            {
                YMaxValue = 100,
                YMarkGap = 10,
                XAxisLength = 5.3,  // 标准详细报表图表X轴长度
                YAxisHeight = 1.8   // 标准详细报表图表Y轴高度
            };
            
            string titleBase = resourceManager.GetString("detailGraph_ieratio_title", cultureInfo);
            string unit = resourceManager.GetString("detailGraph_ieratio_unit", cultureInfo);
            string legend = resourceManager.GetString("detailGraph_ieratio_legend", cultureInfo);
            string title = string.IsNullOrEmpty(unit) ? titleBase : $"{titleBase} ({unit})";
            
            // I:E ratio is the only chart that passes the two extra arguments: isPercentage set to
            // true and a legend read from detailGraph_ieratio_legend. The legend is passed as
            // returned, so a missing key passes null.
            var drawer = new WaveformChartDrawer(
                detailGraphics,
                date,
                title,
                "",
                Color.Brown,
                chart,
                dg => dg.XihubiDictionaryPub,  // 使用XihubiDictionaryPub
                dg => dg.ChaoqiPeriod,
                WaveformDataType.IERatio,
                true,  // isPercentage = true
                legend);
                
            drawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            drawer.Draw(posX, posY);
        }

        private void DrawSpO2Chart(double posX, double posY)
        {
            var resourceManager = MainForm.resourceManager;
            var cultureInfo = MainForm.cultureInfo;
            
            ChartInfo chart = new ChartInfo()
            {
                YMaxValue = 100,
                YMarkGap = 10,
                XAxisLength = 5.3,  // 标准详细报表图表X轴长度
                YAxisHeight = 1.8   // 标准详细报表图表Y轴高度
            };
            
            string titleBase = resourceManager.GetString("detailGraph_spo2_title", cultureInfo);
            string unit = resourceManager.GetString("detailGraph_spo2_unit", cultureInfo);
            string title = string.IsNullOrEmpty(unit) ? titleBase : $"{titleBase} ({unit})";
            
            // SpO2 reads XueyangDictionaryPub against XueyangPeriod on a 0 to 100 axis, drawn in
            // red.
            var drawer = new WaveformChartDrawer(
                detailGraphics,
                date,
                title,
                "",
                Color.Red,
                chart,
                dg => dg.XueyangDictionaryPub,  // 使用XueyangDictionaryPub
                dg => dg.XueyangPeriod,
                WaveformDataType.SpO2);
                
            drawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            drawer.Draw(posX, posY);
        }

        private void DrawPulseRateChart(double posX, double posY)
        {
            var resourceManager = MainForm.resourceManager;
            var cultureInfo = MainForm.cultureInfo;
            
            ChartInfo chart = new ChartInfo()
            {
                YMaxValue = 100,
                YMarkGap = 10,
                XAxisLength = 5.3,  // 标准详细报表图表X轴长度
                YAxisHeight = 1.8   // 标准详细报表图表Y轴高度
            };
            
            string titleBase = resourceManager.GetString("detailGraph_pulse_title", cultureInfo);
            string unit = resourceManager.GetString("detailGraph_pulse_unit", cultureInfo);
            string title = string.IsNullOrEmpty(unit) ? titleBase : $"{titleBase} ({unit})";
            
            // Pulse rate uses the same 0 to 100 scale as SpO2 but its own dictionary and color.
            var drawer = new WaveformChartDrawer(
                detailGraphics,
                date,
                title,
                "",
                Color.DarkRed,
                chart,
                dg => dg.MailuDictionaryPub,  // 使用MailuDictionaryPub（脉率数据）
                dg => dg.XueyangPeriod,  // 使用XueyangPeriod（脉率与血氧同一数据集合）
                WaveformDataType.BPM);
                
            drawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            drawer.Draw(posX, posY);
        }

        private void DrawFlmIndexChart(double posX, double posY)
        {
            var resourceManager = MainForm.resourceManager;
            var cultureInfo = MainForm.cultureInfo;
            
            // With YMaxValue 1 and YMarkGap 1 the axis has a single gap, from 0 to 1.
            ChartInfo chart = new ChartInfo()
            {
                YMaxValue = 1,  // FLM指数范围0-1
                YMarkGap = 1,
                XAxisLength = 5.3,  // 标准详细报表图表X轴长度
                YAxisHeight = 1.8   // 标准详细报表图表Y轴高度
            };
            
            string titleBase = resourceManager.GetString("detailGraph_flm_title", cultureInfo);
            string unit = resourceManager.GetString("detailGraph_flm_unit", cultureInfo);
            string title = string.IsNullOrEmpty(unit) ? titleBase : $"{titleBase} ({unit})";

            // 创建从byte转换为double的适配器，转换为0-1范围
            var flmData = new System.Collections.Generic.Dictionary<NEsPair<DateTime>, System.Collections.Generic.IEnumerable<double>>();
            // Each FlmIndexDictionaryPub value is divided by 100.0 into a new dictionary of double
            // lists that keeps the same keys. The copy is rebuilt on every call, and nothing is
            // written back to detailGraphics.
            foreach (var kvp in detailGraphics.FlmIndexDictionaryPub)
            {
                // For example, values 0, 50 and 100 become 0.0, 0.5 and 1.0, spanning the 0 to 1
                // axis set above.
                var doubleValues = new System.Collections.Generic.List<double>();
                foreach (var byteValue in kvp.Value)
                {
                    // 将byte转换为0-1的double值
                    doubleValues.Add(byteValue / 100.0);
                }
                flmData[kvp.Key] = doubleValues;
            }

            // The data selector ignores its argument and returns the captured flmData, so the
            // drawer plots the converted copy; the period still comes from FlmIndexPeriod.
            var drawer = new WaveformChartDrawer(
                detailGraphics,
                date,
                title,
                "",
                Color.Blue,
                chart,
                dg => flmData,  // 使用转换后的double数据
                dg => dg.FlmIndexPeriod,
                WaveformDataType.FlmIndex);
                
            drawer.SetDrawingContext(Document, Contents, normalFont, boldFont);
            drawer.Draw(posX, posY);
        }
    }
}
