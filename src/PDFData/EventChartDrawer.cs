/*
 * Draws the event section of a detail chart in the PDF: a framed legend row, the axes, a marker
 * for each event, and the time labels. A color table is built once in the constructor and drives
 * both the legend and the data pass. The CHA entry is added only when
 * SummaryGraphicsData.IsUsedForDD is true, and DrawEventData draws the CHA list only if that entry
 * exists. Each event that falls inside the dynamic time window is drawn as a small filled dot on
 * top of a vertical line whose height scales with the event's duration.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PdfFileWriter;
using BelteTia.EDFFile;

namespace BelteTia.PDFData
{
    /// <summary>
    /// 事件绘制器
    /// </summary>
    public class EventChartDrawer : DetailChartDrawerBase
    {
        /// <summary>
        /// Maps each event label to its drawing color. The legend loop enumerates it, and
        /// DrawEventData looks entries up by key, so any key indexed there must have been added in
        /// InitializeEventColors.
        /// </summary>
        private readonly Dictionary<string, Color> eventColors;

        /// <summary>
        /// Convenience overload that forwards a null period dictionary to the base constructor.
        /// </summary>
        public EventChartDrawer(
            DetailGraphicsData detailGraphics,
            DateTime date,
            string title,
            string unit,
            ChartInfo chartInfo)
            : this(detailGraphics, date, title, unit, chartInfo, null)
        { }

        /// <summary>
        /// 完整构造函数，动态初始化颜色表
        /// </summary>
        public EventChartDrawer(
            DetailGraphicsData detailGraphics,
            DateTime date,
            string title,
            string unit,
            ChartInfo chartInfo,
            Dictionary<NEsPair<DateTime>, double> periodDict)
            : base(detailGraphics, date, title, unit, chartInfo, periodDict)
        {
            eventColors = InitializeEventColors();
        }

        /// <summary>
        /// Gives three legend entries, or four when the IsUsedForDD flag adds CHA.
        /// </summary>
        private Dictionary<string, Color> InitializeEventColors()
        {
            // 初始化默认事件类型
            var colors = new Dictionary<string, Color>
            {
                { "OSA", Color.Red },
                { "OHA", Color.Orange },
                { "CSA", Color.Green }
            };

            // 如果判断CHA需要，动态添加
            if (SummaryGraphicsData.IsUsedForDD)
            {
                colors.Add("CHA", Color.Blue);
            }

            return colors;
        }

        /// <summary>
        /// 绘制事件详细图表
        /// </summary>
        protected override void DrawDetailChartContent()
        {
            double posX = chartInfo.Origin.X;
            double posY = chartInfo.Origin.Y;

            // The header frame starts 0.265 left of the origin and is 0.4 wider than the X axis,
            // so it reaches past both axis ends. It sits 1.93 above the origin.
            DrawHeader(posX - 0.265, posY + 1.93, chartInfo.XAxisLength + 0.4, 0.28);
            DrawYAxis(chartInfo, null);
            // The dynamic axis, data and time labels read dynamicBegin, dynamicEnd and totalHours,
            // which must already be set when this runs.
            DrawDynamicDetailXAxis(chartInfo);
            DrawData(chartInfo);
            DrawDynamicTime(chartInfo, date);
        }

        protected override double GetChartHeight() => 2.82;

        protected override double GetPositionOffset() => 2.6;

        protected override bool ShouldShowLegend() => true;

        /// <summary>
        /// 绘制事件数据
        /// </summary>
        protected override void DrawData(ChartInfo info)
        {
            DrawEventData(info);
        }

        /// <summary>
        /// 绘制事件图例头部
        /// </summary>
        protected override void DrawHeader(double posX, double posY, double width, double height)
        {
            Contents.SaveGraphicsState();

            Contents.Translate(posX, posY);
            Contents.SetLineWidth(0.005);
            Contents.SetColorStroking(Color.LightGray);
            Contents.DrawRectangle(0, 0, width, height, PaintOp.Stroke);
            // Legend entries start 0.7 in from the frame's left edge and advance 1.2 each, so the
            // third entry sits at 3.1.
            double eventOffsetX = 0.7;

            // 动态绘制所有事件类型
            foreach (var eventType in eventColors)
            {
                DrawEventLegend(eventOffsetX, rectWidth, eventType.Key, eventType.Value);
                eventOffsetX += 1.2;
            }

            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 绘制单个事件图例
        /// </summary>
        private void DrawEventLegend(double x, double y, string eventName, Color color)
        {
            // The label sits 0.15 to the right of the dot. The fill color is reset to black
            // afterwards so that later fills and text are not tinted.
            Contents.DrawText(normalFont, 8, x + 0.15, y, eventName);
            Contents.SetColorNonStroking(color);
            Contents.DrawOval(x, y, rectWidth, rectWidth, PaintOp.Fill);
            Contents.SetColorNonStroking(Color.Black);
        }

        /// <summary>
        /// 绘制事件数据点
        /// </summary>
        private void DrawEventData(ChartInfo info)
        {
            Contents.SaveGraphicsState();
            Contents.Translate(info.Origin);

            var selectedBegin = dynamicBegin;
            var selectedEnd = dynamicEnd;
            // Xgap is drawing units per hour and is written into info. For example, an axis length
            // of 18 over 24 hours gives 0.75 per hour.
            info.Xgap = info.XAxisLength / totalHours;

            // 绘制各事件类型数据点
            DrawSpecificEventData(info, detailGraphics.AiDateList, eventColors["OSA"], selectedBegin, selectedEnd);
            DrawSpecificEventData(info, detailGraphics.HiDateList, eventColors["OHA"], selectedBegin, selectedEnd);
            DrawSpecificEventData(info, detailGraphics.CsaDateList, eventColors["CSA"], selectedBegin, selectedEnd);
            if (eventColors.ContainsKey("CHA"))
            {
                DrawSpecificEventData(info, detailGraphics.ChyDateList, eventColors["CHA"], selectedBegin, selectedEnd);
            }

            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 绘制指定类型的事件数据
        /// </summary>
        private void DrawSpecificEventData(
            ChartInfo info,
            List<BelteTia.EDFFile.EdfFileStruct.EDFData> eventList,
            Color color,
            DateTime begin,
            DateTime end)
        {
            // Both colors are set because the dot is filled and the vertical line is stroked.
            Contents.SetColorNonStroking(color);
            Contents.SetColorStroking(color);

            foreach (var eventData in eventList)
            {
                // Both window ends are inclusive, so an event exactly at dynamicEnd is still drawn
                // at the right edge.
                if (eventData.RecordDate >= begin && eventData.RecordDate <= end)
                {
                    // Example: begin 12:00, event at 15:00, Xgap 0.75 gives x = 2.25. A Duration
                    // of 30 with YMaxValue 120 and YAxisHeight 2 gives y = 0.5.
                    double x = (eventData.RecordDate - begin).TotalHours * info.Xgap;
                    double y = eventData.Duration / info.YMaxValue * info.YAxisHeight;

                    // Clamping keeps the dot and line inside the plot. The line runs from the axis
                    // to the dot's lower edge at y - 0.02.
                    if (y > info.YAxisHeight) y = info.YAxisHeight;
                    if (y < 0) y = 0;

                    // 绘制事件点（填充椭圆）
                    Contents.DrawOval(x - 0.02, y - 0.02, 0.04, 0.04, PaintOp.Fill);

                    // 绘制垂直线
                    Contents.DrawLine(x, 0, x, y - 0.02, 0.012);
                }
            }
        }
    }
}
