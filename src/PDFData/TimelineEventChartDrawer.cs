/*
 * Draws a timeline chart with one horizontal band per event type (OSA, OHA, CSA, plus CHA when
 * IsUsedForDD is set) and a filled bar for each event along the time axis, as wide as its
 * duration. The DrawDetailChartContent override drives it in order: adjust origin and axis height
 * on chartInfo, draw type labels and split lines, draw the X axis, fill in Xgap, then call
 * DrawData, which runs DrawTimelineEventData. Band layout comes from YMaxValue cut into mark
 * points. DrawEventTypeLabel and CalculateRowPositions each recompute that layout and must agree
 * so bars sit beside their labels. The two dictionaries share keys and decide which types get rows
 * and in what color.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using PdfFileWriter;
using BelteTia.EDFFile;
using BelteTia.EDFFile.EdfFileStruct;

namespace BelteTia.PDFData
{
    /// <summary>
    /// 时间轴事件图表绘制器
    /// 用于绘制耗时长的事件类型（如OSA、OHA、CSA）
    /// 事件类型名称显示在左侧标识列，时间轴显示连续的事件分布
    /// </summary>
    public class TimelineEventChartDrawer : DetailChartDrawerBase
    {
        #region 常量定义
        private const double EVENT_LINE_HEIGHT = 0.35; // 每个事件行的高度
        private const double EVENT_MARK_HEIGHT = 0.25; // 事件标记的高度
        /// <summary>
        /// A short event whose computed width is smaller than this is still drawn at this width so
        /// it stays visible.
        /// </summary>
        private const double MIN_MARK_WIDTH = 0.0003; // 最小标记宽度
        private const double ROW_SPACING = 0.4; // 行间距
        private const double LABEL_FONT_SIZE = 8;
        #endregion

        #region 字段声明
        /// <summary>
        /// Keys are the event types that get a row, and each maps to the fill color of its bars.
        /// </summary>
        private readonly Dictionary<string, Color> eventColors; // 事件类型颜色映射
        /// <summary>
        /// Its keys select the event data and its values give the label text. Row i of data and
        /// label i come from the same entry, since both lists are read from this one dictionary.
        /// </summary>
        private readonly Dictionary<string, string> eventDisplayNames; // 事件类型显示名称
        private double dynamicRowSpacing;
        private System.Collections.Generic.List<double> eventRowPositions; // 事件行位置
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public TimelineEventChartDrawer(BelteTia.EDFFile.DetailGraphicsData detailGraphics, DateTime date, 
            string title, string unit, ChartInfo chartInfo, 
            Dictionary<NEsPair<DateTime>, double> periodDict) 
            : base(detailGraphics, date, title, unit, chartInfo, periodDict)
        {
            this.eventColors = InitializeEventColors();
            this.eventDisplayNames = InitializeEventDisplayNames();
            this.eventRowPositions = new System.Collections.Generic.List<double>();
            this.dynamicRowSpacing = ROW_SPACING;
            
            // 设置图表高度
            this.chartInfo.YAxisHeight = GetTimelineHeight();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public TimelineEventChartDrawer(BelteTia.EDFFile.DetailGraphicsData detailGraphics, DateTime date, 
            string title, string unit, ChartInfo chartInfo) 
            : this(detailGraphics, date, title, unit, chartInfo, null)
        {
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 初始化事件类型颜色映射
        /// </summary>
        private Dictionary<string, Color> InitializeEventColors()
        {
            var colors = new Dictionary<string, Color>
            {
                { "OSA", Color.Red },
                { "OHA", Color.Orange },
                { "CSA", Color.Green }
            };
            // The color map and the display-name map get the same keys, including CHA in DD mode,
            // so every type read when drawing rows also has a color.
            if (SummaryGraphicsData.IsUsedForDD)
            {
                colors.Add("CHA", Color.Blue);
            }
            return colors;
        }

        /// <summary>
        /// 初始化事件类型显示名称
        /// </summary>
        private Dictionary<string, string> InitializeEventDisplayNames()
        {
            var displayNames = new Dictionary<string, string>
            {
                { "OSA", "OSA" },
                { "OHA", "OHA" },
                { "CSA", "CSA" }
            };
           
            if (SummaryGraphicsData.IsUsedForDD)
            {
                displayNames.Add("CHA", "CHA");
            }
            return displayNames;
        }

        /// <summary>
        /// 获取时间轴高度
        /// </summary>
        private double GetTimelineHeight()
        {
            return 1.8; // 固定高度，包含所有事件行
        }

        /// <summary>
        /// 计算事件行位置
        /// </summary>
        private void CalculateRowPositions()
        {
            // Recomputed on each draw. The positions must match the label positions that
            // DrawEventTypeLabel computes the same way, or bars and labels drift apart.
            eventRowPositions = new System.Collections.Generic.List<double>();
            
            // 获取显示的事件类型（基于MarkList配置）
            var displayedEventTypes = eventDisplayNames.Values.ToList();
            int totalRows = displayedEventTypes.Count;
            
            if (totalRows == 0)
            {
                return;
            }
            
            // 计算Y轴分割数
            double yMaxValue = chartInfo.YMaxValue;
            // Example: YMaxValue 10 gives intervals 2.5, a step of 2 and points 0, 2, 4, 6, 8, 10,
            // so five bands. YMaxValue 4 gives points 0 to 4 and four bands.
            double intervals = yMaxValue / 4.0; // 分成4份
            
            // 计算标记区间点（基于yMarkList生成逻辑）
            List<int> markPoints = new List<int>();
            // A YMaxValue below 4 (or 0) gives intervals below 1; the step is then 1, as a step
            // of 0 would never end the loop.
            for (int i = 0; i <= yMaxValue; i += Math.Max(1, (int)intervals))
            {
                markPoints.Add(i);
            }
            
            // 标记区间数量 = 标记点数量 - 1
            int markIntervals = Math.Max(0, markPoints.Count - 1);
            
            // 确保最多显示标记区间数量的行
            int rowsToCalculate = Math.Min(totalRows, markIntervals);
            
            // When there are fewer bands than event types, the later types get no row. For
            // YMaxValue 2 there are points 0, 1, 2, so only two rows are placed.
            if (rowsToCalculate <= 0)
            {
                return;
            }
            
            // 计算每个区间的Y值范围
            int intervalValue = (int)chartInfo.YMaxValue;
            // intervalValue cancels out below: intervalHeight times intervalValue equals
            // YAxisHeight divided by the band count, so all bands have equal height.
            double yAxisHeight = chartInfo.YAxisHeight;
            
            // 每个区间的Y轴高度
            double intervalHeight = yAxisHeight / ((markPoints.Count - 1) * intervalValue);
            
            // 计算文本高度
            double textHeight = this.normalFont.LineSpacing(LABEL_FONT_SIZE);
            
            // 基于标记区间计算行位置 - 确保文字出现在区间条凸出位置（垂直居中）
            for (int i = 0; i < rowsToCalculate; i++)
            {
                // Row 0 takes the top band. Example with four bands and YAxisHeight 2.0:
                // intervalHeight is 2.0 / 16 = 0.125, band 4 spans 1.5 to 2.0 with its center at
                // 2.0 - 0.25 = 1.75, and row 1 centers at 1.25.
                int intervalIndex = markPoints.Count - 1 - i; // 从上往下计算
                if (intervalIndex >= 0 && intervalIndex < markPoints.Count && i < displayedEventTypes.Count)
                {
                    // 计算区间中心Y坐标（垂直居中）
                    double intervalCenterY = intervalHeight * (intervalValue * intervalIndex) - intervalHeight * intervalValue / 2;
                    
                    // 文字中心与区间中心Y坐标重叠 - 将Y坐标减去文本高度的一半，使文本顶部对齐到区间中心
                    double rowPosition = intervalCenterY - textHeight / 2;
                    
                    // The stored value is the band center minus half the label line height, the
                    // same Y at which that row's label is drawn.
                    eventRowPositions.Add(rowPosition);
                }
            }
        }

        /// <summary>
        /// 绘制图表内容（实现基类抽象方法）
        /// </summary>
        protected override void DrawDetailChartContent()
        {
            // 绘制图例或标题
            if (ShouldShowLegend())
            {
                // The header box is placed 2.5 above the origin and reaches 0.4 further left to
                // cover the label column.
                double posx = chartInfo.Origin.X;
                double posy = chartInfo.Origin.Y;
                DrawHeader(posx - 0.4, posy + 2.5, chartInfo.XAxisLength + 0.4, 0.28);
            }
            else
            {
                // Because ShouldShowLegend returns false, this branch runs: the origin moves up
                // 0.28 and the axis grows by EVENT_MARK_HEIGHT. Both changes are made on chartInfo
                // itself, so drawing again with the same ChartInfo applies them a second time.
                double posx = chartInfo.Origin.X;
                double posy = chartInfo.Origin.Y;
                // 绘制事件标记区标题在折线图区域上方
                chartInfo.Origin = new PointD(posx, posy + 0.28);
                // 增加Y轴高度以容纳事件标记
                chartInfo.YAxisHeight += EVENT_MARK_HEIGHT;
            }

            // 绘制事件类型标识 - 将标识放在左侧的RectangleF区域（双区域标识）
            DrawEventTypeLabel(chartInfo, null);

            // 绘制时间轴X轴
            DrawDynamicDetailXAxis(chartInfo);

            // 计算X轴间距（确保与HR/MV使用相同的间距计算逻辑）
            if (Math.Abs(chartInfo.Xgap) < 0.0001)
            {
                // Xgap is the drawing length per hour and is filled in only when unset, so a value
                // set elsewhere is kept. Example: XAxisLength 16 over 8 hours gives 2 per hour.
                chartInfo.Xgap = chartInfo.XAxisLength / totalHours;
            }

            // 绘制事件数据
            DrawData(chartInfo);

            // 绘制时间标签（使用默认图表高度）
            DrawDynamicTime(chartInfo, date);
        }

        /// <summary>
        /// 绘制时间轴事件数据
        /// </summary>
        private void DrawTimelineEventData()
        {
            Contents.SaveGraphicsState();
            // Translating to the origin makes row Y positions and bar X positions relative to the
            // chart origin. The restore after all rows also drops the colors set for each row.
            Contents.Translate(chartInfo.Origin);
            
            // 计算事件行位置
            CalculateRowPositions();
            
            // 遍历每种事件类型并绘制
            List<string> eventTypes = eventDisplayNames.Keys.ToList();
            
            // Types and rows are paired by index, and types beyond the number of computed rows are
            // not drawn.
            for (int i = 0; i < Math.Min(eventTypes.Count, eventRowPositions.Count); i++)
            {
                string eventType = eventTypes[i];
                DrawEventTypeRow(eventType, eventRowPositions[i]);
            }
            
            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 绘制单个事件类型行
        /// </summary>
        /// <param name="eventType">事件类型</param>
        /// <param name="yPosition">Y轴位置</param>
        private void DrawEventTypeRow(string eventType, double yPosition)
        {
            // Indexing throws for a type missing from eventColors; every type read from
            // eventDisplayNames is found because both maps share keys.
            Color color = eventColors[eventType];
            List<EDFData> eventList = GetEventListByType(eventType);
            
            if (eventList != null && eventList.Count > 0)
            {
                // 调整短线的Y坐标为文本中心Y坐标 - 短线高度为0.25，要使短线中心对齐文本中心
                double textHeight = this.normalFont.LineSpacing(LABEL_FONT_SIZE);
                // 调整短线的Y坐标位置，使其与文本中心对齐
                double adjustedEventYPosition = yPosition + textHeight / 2 - 0.125; // 0.25/2 = 0.125，短线高度为0.25
                // Since yPosition is the band center minus half the text height, the bar ends up
                // centered on the band center. The hard-coded 0.125 has to follow
                // EVENT_MARK_HEIGHT if that constant changes.
                DrawEventMarks(eventList, color, adjustedEventYPosition);
            }
        }

        /// <summary>
        /// 根据事件类型获取事件数据列表
        /// </summary>
        private List<EDFData> GetEventListByType(string eventType)
        {
            // An unknown type returns null, and DrawEventTypeRow then draws nothing for that row.
            switch (eventType)
            {
                case "OSA":
                    return detailGraphics.AiDateList;
                case "OHA":
                    return detailGraphics.HiDateList;
                case "CSA":
                    return detailGraphics.CsaDateList;
                case "CHA":
                    return detailGraphics.ChyDateList;
                default:
                    return null;
            }
        }

        /// <summary>
        /// 绘制事件类型标识 - 双列表格布局
        /// </summary>
        private void DrawEventTypeLabel(ChartInfo info, List<int> yMarkList)
        {
            Contents.SaveGraphicsState();
            Contents.Translate(info.Origin);
            
            // 获取显示的事件类型（基于MarkList配置）
            var displayedEventTypes = eventDisplayNames.Values.ToList();
            int totalLabels = displayedEventTypes.Count;
            
            if (totalLabels == 0)
            {
                Contents.RestoreGraphicsState();
                return;
            }
            
            // 计算Y轴数值范围
            double yMaxValue = info.YMaxValue;
            // The only call passes a null list, so the mark points are generated exactly as in
            // CalculateRowPositions.
            double intervals = yMaxValue / 4.0; // 分成4份
            
            // 如果yMarkList为null，生成标记区间点
            if (yMarkList == null)
            {
                yMarkList = new List<int>();
                for (int i = 0; i <= yMaxValue; i += Math.Max(1, (int)intervals))
                {
                    yMarkList.Add(i);
                }
            }
            
            // 标记区间数量 = 标记点数量 - 1
            int markIntervals = Math.Max(0, yMarkList.Count - 1);
            
            // 确保最多显示标记区间数量的标签
            int labelsToShow = Math.Min(totalLabels, markIntervals);
            if (labelsToShow <= 0)
            {
                Contents.RestoreGraphicsState();
                return;
            }
            
            // 计算每个区间的Y轴高度和数值范围
            int intervalValue = (int)info.YMaxValue; // 每个区间代表的数值大小
            // info.Ygap is overwritten below with intervalHeight times intervals, the height of
            // one step of the mark scale. YMaxValue 4 and YAxisHeight 2.0 give 0.125 * 1 = 0.125.
            double yAxisHeight = info.YAxisHeight;
            
            
            // 重新计算每个区间的Y轴高度
            double intervalHeight = (yAxisHeight) / ((yMarkList.Count - 1) * intervalValue);

            // 重新赋值每个区间的Y轴高度
            info.Ygap = intervalHeight * intervals;

            // 计算文本高度以实现垂直居中
            double textHeight = this.normalFont.LineSpacing(LABEL_FONT_SIZE);

            // 基于标记区间计算标签 - 增强版
            for (int i = 0; i < labelsToShow; i++)
            {
                int intervalIndex = yMarkList.Count - 1 - i; // 从上往下计算
                if (intervalIndex >= 0 && intervalIndex < yMarkList.Count && i < displayedEventTypes.Count)
                {
                    // 计算区间中心Y坐标
                    double intervalCenterY = intervalHeight * (intervalValue * intervalIndex) - intervalHeight * intervalValue / 2;
                    
                    // 计算标签垂直居中位置，确保文字中心与标记线对齐
                    double labelYPosition = intervalCenterY - textHeight / 2;
                    
                    // 绘制区间内容标签
                    string eventLabel = displayedEventTypes[i];
                    // Labels are centered at x = -0.2, left of the origin, in the label column
                    // outside the plot area.
                    Contents.DrawText(
                        this.normalFont, 
                        LABEL_FONT_SIZE, 
                        -0.2, 
                        labelYPosition, 
                        PdfFileWriter.TextJustify.Center, 
                        eventLabel
                    );
                    
                    // 绘制区间分割线
                    // 只有当i < 4时才绘制分割线（与DrawDynamicYAxis中的逻辑保持一致）
                    if (i < 4 && intervalIndex > 0)
                    {
                        // The light grey line marks the lower edge of band intervalIndex (1.5 for
                        // the top band in the four-band example). The stroke color is set back to
                        // black afterwards.
                        double splitLineY = intervalHeight * (intervalValue * (intervalIndex - 1));
                        Contents.SetColorStroking(System.Drawing.Color.LightGray);
                        Contents.DrawLine(0, splitLineY, info.XAxisLength, splitLineY);
                        Contents.SetColorStroking(System.Drawing.Color.Black);
                    }
                }
            }
            
            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 绘制事件标记线
        /// </summary>
        private void DrawEventMarks(List<EDFData> eventList, Color color, double baseYPosition)
        {
            if (eventList == null || eventList.Count == 0)
                return;

            // Filled rectangles use the non-stroking color, so both colors are set to this type's
            // color.
            Contents.SetColorStroking(color);
            Contents.SetColorNonStroking(color);
            Contents.SetLineWidth(0.01);

            foreach (EDFData ev in eventList)
            {
                // An event is skipped when its Duration is zero or less, or 200 or more.
                // RecordDate is taken as the event's end, so the start is Duration seconds
                // earlier, and only events overlapping dynamicBegin to dynamicEnd are drawn.
                try
                {
                    // 过滤无效事件数据
                    if (ev.Duration <= 0 || ev.Duration >= 200)
                        continue;

                    // 计算事件开始时间
                    DateTime startDate = ev.RecordDate.AddSeconds(-ev.Duration);
                    
                    // 检查事件是否在当前时间范围内
                    if (startDate <= dynamicEnd && ev.RecordDate >= dynamicBegin)
                    {
                        // 计算X坐标（与现有逻辑保持一致）
                        double x = (startDate - dynamicBegin).TotalHours * chartInfo.Xgap;
                        
                        // 计算标记线宽度
                        double width = ev.Duration * 0.0002777777777777778 * chartInfo.Xgap;
                        
                        // 确保最小标记宽度
                        width = Math.Max(width, MIN_MARK_WIDTH);
                        
                        // 绘制标记线（在对应的行位置）
                        if (x < chartInfo.XAxisLength && (x + width) > 0)
                        {
                            // 边界裁剪
                            double clippedX = Math.Max(0, x);
                            // 0.000277… is 1/3600, which turns seconds into hours. Example: Xgap 2
                            // per hour and a 30 s event give a width of about 0.0167. An event
                            // starting before dynamicBegin has a negative x and is clipped to
                            // start at 0, and any bar running past XAxisLength is cut there.
                            double clippedWidth = Math.Min(x + width, chartInfo.XAxisLength) - clippedX;
                            
                            if (clippedWidth > 0)
                            {
                                Contents.DrawRectangle(
                                    clippedX, 
                                    baseYPosition, 
                                    clippedWidth, 
                                    EVENT_MARK_HEIGHT,
                                    PaintOp.Fill
                                );
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// 获取图表高度
        /// </summary>
        protected override double GetChartHeight()
        {
            // Fixed sizes handed to the base class; they do not change with the number of event
            // rows.
            return 3.15; // 标准时间轴图表高度
        }

        /// <summary>
        /// 获取Y轴参考线的位置偏移量
        /// </summary>
        protected override double GetPositionOffset()
        {
            return 2.9;
        }
        #endregion


        #region 公共方法

        /// <summary>
        /// 重写图例绘制，使用固定标题的样式
        /// </summary>
        protected override void DrawHeader(double posX, double posY, double width, double height)
        {
            // Draws a light grey outline of the given box, positioned by translating to posX,
            // posY.
            Contents.SaveGraphicsState();
            Contents.Translate(posX, posY);

            // 使用灰色细边框绘制标题框
            Contents.SetLineWidth(0.005);
            Contents.SetColorStroking(Color.LightGray);
            Contents.DrawRectangle(0, 0, width, height, PaintOp.Stroke);

            double gapX = 0.7;

            // 绘制固定的时间轴图例项
            foreach (var kvp in eventColors)
            {
                gapX += 1.2;
            }
            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 检查是否应该显示图例
        /// </summary>
        protected override bool ShouldShowLegend()
        {
            // Returning false makes DrawDetailChartContent skip DrawHeader and instead shift the
            // origin and enlarge the axis.
            return false;
        }

        /// <summary>
        /// 绘制图表数据
        /// </summary>
        protected override void DrawData(ChartInfo info)
        {
            // 绘制实际时间轴事件数据
            DrawTimelineEventData();
        }
        #endregion
    }
}
