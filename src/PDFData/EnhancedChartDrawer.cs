/*
 * Draws a PDF chart of per-day stacked bars with an optional horizontal limit line and legend
 * entries for both. The constructor stores the chart config, summary data and date range, and
 * turns the limit line on only when the limit value is positive. It overrides ChartDrawer's
 * DrawData, DrawLegendInTopLeft and DrawHeader. DrawData paints the bars first and then the limit
 * line, so the line lies on top of them. The legend is either a vertical stacked block or a
 * horizontal flat row, and the bar, legend and header routines each wrap their drawing in a saved
 * graphics state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PdfFileWriter;
using BelteTia.EDFFile;
using System.Drawing;

namespace BelteTia.PDFData
{
    // 支持图例和限制线的增强版图表绘制器
    public class EnhancedChartDrawer : ChartDrawer
    {
        private string limitLabel;

        /// <summary>
        /// These copies of the constructor arguments are what this class's legend, bar and header
        /// drawing read.
        /// </summary>
        protected ChartConfig chartConfig;
        protected SummaryGraphicsData summaryGraphicsData;
        protected NEsPair<DateTime> dateRange;
        public EnhancedChartDrawer(
            ChartConfig config,
            SummaryGraphicsData summaryGraphics,
            NEsPair<DateTime> datePeriod,
            double limitValue = 0.0,
            string limitLabel = null,
            Color? limitLineColor = null,
            string limitLineText = null)
            : base(config, summaryGraphics, datePeriod)
        {
            // These four limit-line settings are members this class uses but does not declare
            // here.
            this.limitValue = limitValue;
            // A null colour falls back to the fixed green given here.
            this.limitLineColor = limitLineColor ?? Color.FromArgb(0xFF, 0x67, 0x9D, 0x6E); // 深绿色
            // A zero or negative limit value keeps the line and its legend entries hidden,
            // whatever label text is passed.
            this.showLimitLine = limitValue > 0;
            this.limitLineText = limitLineText;
            this.limitLabel = limitLabel;
            this.chartConfig = config;
            this.summaryGraphicsData = summaryGraphics;
            this.dateRange = datePeriod;
        }

        /// <summary>
        /// Bars come first so that the limit line drawn next is painted over them.
        /// </summary>
        protected override void DrawData(ChartInfo info)
        {
            // 绘制堆叠柱状图
            DrawStackedBarChartData(info);

            // 绘制限制线
            if (showLimitLine && limitValue > 0)
            {
                // The limit line is drawn by the base class's implementation, not by the private
                // DrawLimitLine below.
                base.DrawLimitLine(info);
            }
        }

        protected override void DrawLegendInTopLeft(ChartInfo chartInfo)
        {
            // Saving the state here means the colour and line-width changes of either legend
            // routine stay inside this call.
            Contents.SaveGraphicsState();

            // 检查是否所有系列都是堆叠柱状图
            bool allStacked = chartConfig.Series.All(s => s.Type == ChartType.StackedBar);

            // 检查是否有多个堆叠系列
            bool hasMultipleStackedSeries = allStacked && chartConfig.Series.Count > 1;

            // All always returns true on an empty series list, but the Count > 1 test sends zero
            // or one series to the flat legend.
            if (hasMultipleStackedSeries)
            {
                // 使用新的堆叠图例
                DrawStackedLegendWithLimitLineInTopLeft(chartInfo);
            }
            else
            {
                // 使用原始的平铺图例
                DrawFlatLegendWithLimitLineInTopLeft(chartInfo);
            }

            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 绘制堆叠图例和限制线图例
        /// </summary>
        private void DrawStackedLegendWithLimitLineInTopLeft(ChartInfo chartInfo)
        {
            // 起始位置
            double legendX = chartInfo.Origin.X;
            // Three or more series raise the block further above the plot top, since the block
            // grows downward by one rectHeight per series.
            double shortLegendOffset = 0.30;
            double tallLegendOffset = 0.45;
            double legendOffset = chartConfig.Series.Count >= 3 ? tallLegendOffset : shortLegendOffset;
            double legendY = chartInfo.Origin.Y + chartInfo.YAxisHeight + legendOffset;
            

            // 计算图例背景的宽度和高度
            double backgroundWidth = 0;

            // 计算长度
            double maxTextWidth = chartConfig.Series.Max(s => normalFont.TextWidth(8.0, s.Name));
            // The width adds 0.05 of left margin, 0.1 of spacing and 0.1 of right padding to the
            // widest series name.
            backgroundWidth = 0.05 + 0.1 + maxTextWidth + 0.1;

            double legendHeight = rectHeight * chartConfig.Series.Count;
            double padding = 0.05;
            double backgroundHeight = legendHeight + padding * 2;

            // 绘制图例背景
            // 移动位置
            DrawLegendBackground(
                legendX - 0.05, // 背景，左下角
                legendY - legendHeight - padding * 2,
                backgroundWidth,
                backgroundHeight); // background

            // 绘制图例框
            Contents.SetLineWidth(0.01);
            Contents.SetColorStroking(Color.Black);


            // Boxes and labels both index this ordered list, so each row's box and name stay
            // matched.
            var orderedSeries = OrderSeriesForDisplay(chartConfig.Series);

            // 绘制图例框
            for (int i = 0; i < orderedSeries.Count; i++)
            {
                var s = orderedSeries[i];

                // 图例框位置，要绘制图例框
                double y = legendY - padding - (rectHeight * (i + 1));

                Contents.SetColorNonStroking(s.Color);
                Contents.DrawRectangle(legendX, y, rectWidth, rectHeight, PaintOp.FillStroke);


            }

            // 绘制图例文字
            Contents.SetColorNonStroking(Color.Black);
            double textOffsetX = legendX + rectWidth + padding;

            for (int i = 0; i < orderedSeries.Count; i++)
            {
                var s = orderedSeries[i];
                double y = legendY - padding - (rectHeight * (i + 1));
                double textOffsetY = 0.05;
                // 绘制文字，要图例文字
                Contents.DrawText(
                    normalFont,
                    6,
                    textOffsetX,
                    y + textOffsetY,
                    s.Name);
            }

            // 绘制限制线图例（如果有）
            if (showLimitLine && limitValue > 0 && !string.IsNullOrEmpty(limitLineText))
            {
                double limitLineTextWidth = normalFont.TextWidth(6, limitLineText);
                // The limit entry sits 0.1 to the right of the series block.
                double limitLineLegendX = legendX + backgroundWidth + 0.1;

                // It is centred on the block's height, lowered by 0.04 to line up with the sample
                // line drawn at y + 0.04.
                double limitLineLegendY = legendY - padding - legendHeight / 2 - 0.04;

                // 移动位置
                DrawLegendBackground(
                    limitLineLegendX - 0.05,
                    limitLineLegendY - 0.05,
                    marginBottom + limitLineTextWidth + 0.05,
                    0.18); // background

                DrawLimitLineLegendItem(
                    limitLineLegendX,
                    limitLineLegendY);
            }
        }

        /// <summary>
        /// 绘制平铺图例和限制线图例
        /// </summary>
        private void DrawFlatLegendWithLimitLineInTopLeft(ChartInfo chartInfo)
        {
            // 起始位置
            double legendX = chartInfo.Origin.X;
            // The flat legend is one row 0.2 above the plot top, whatever the series count.
            double legendY = chartInfo.Origin.Y + chartInfo.YAxisHeight + 0.2;

            // 计算图例背景的宽度和高度
            double backgroundWidth = 0;
            foreach (var s in chartConfig.Series)
            {
                double textWidth = normalFont.TextWidth(8.0, s.Name);
                // Each item takes 0.2 before and 0.2 after its name; the drawing loop below
                // advances x by the same amount, so the background matches the items.
                backgroundWidth += 0.2 + textWidth + 0.2;
            }

            // 绘制图例背景
            if (chartConfig.Series.Count > 0)
            {
                DrawLegendBackground(
                    legendX - 0.05,
                    legendY - 0.05,
                    backgroundWidth,
                    0.18);
            }

            // 绘制图例项
            double x = legendX;
            foreach (var s in chartConfig.Series)
            {
                DrawLegendItem(x, legendY, s.Name, s.Color, s.Type);

                double textWidth = normalFont.TextWidth(8.0, s.Name);
                x += 0.2 + textWidth + 0.2;
            }

            // 绘制限制线图例（如果有）
            if (showLimitLine && limitValue > 0 && !string.IsNullOrEmpty(limitLineText))
            {
                double limitLineTextWidth = normalFont.TextWidth(8.0, limitLineText);
                // With no series, backgroundWidth is 0 and the limit entry starts 0.1 right of
                // legendX.
                double limitLineLegendX = legendX + backgroundWidth + 0.1;
                DrawLegendBackground(
                    limitLineLegendX - 0.05,
                    legendY - 0.05,
                    marginBottom + limitLineTextWidth + 0.05,
                    0.18);

                DrawLimitLineLegendItem(
                    limitLineLegendX,
                    legendY);
            }
        }

        /// <summary>
        /// 绘制限制线图例项
        /// </summary>
        private void DrawLimitLineLegendItem(double x, double y)
        {
            // 绘制限制线样本
            Contents.SetLineWidth(0.01);
            Contents.SetColorStroking(limitLineColor);
            // The sample line is 0.25 long and sits 0.04 above the text baseline.
            Contents.DrawLine(x, y + 0.04, x + 0.25, y + 0.04);

            // 绘制文字
            Contents.SetColorNonStroking(Color.Black);
            Contents.DrawText(
                normalFont,
                6,
                x + 0.15 * 2,
                y,
                limitLineText);
        }

        /// <summary>
        /// 绘制图例项
        /// </summary>
        private void DrawLegendItem(double x, double y, string text, Color color, ChartType type)
        {
            // 绘制图例样本
            Contents.SetLineWidth(0.01);
            Contents.SetColorStroking(Color.Black);
            // Black stroke with the series fill gives bars a black outline; the Line case below
            // swaps the stroke to the series colour.
            Contents.SetColorNonStroking(color); // 当前设置的就是color

            // Any type not listed here draws no sample, and its text still starts at x + 0.15.
            switch (type)
            {
                case ChartType.Line:
                    Contents.SetColorStroking(color);
                    Contents.DrawLine(x, y + 0.03, x + 0.3, y + 0.03);
                    break;
                case ChartType.Point:
                    Contents.DrawOval(x + 0.15, y, 0.06, 0.06, PaintOp.Fill);
                    break;
                case ChartType.Bar:
                case ChartType.StackedBar:
                    Contents.DrawRectangle(x, y, rectWidth, rectHeight, PaintOp.FillStroke);
                    break;
            }

            // 绘制文字
            // The text starts after the sample: the line runs to x+0.3, the point to x+0.21.
            Contents.SetColorNonStroking(Color.Black);
            Contents.DrawText(
                normalFont,
                8,
                x + (type == ChartType.Line ? 0.35 : type == ChartType.Point ? 0.25 : 0.15),
                y,
                text);
        }

        /// <summary>
        /// 绘制堆叠柱状图数据
        /// </summary>
        private void DrawStackedBarChartData(ChartInfo info)
        {
            // 保存图形状态
            Contents.SaveGraphicsState();

            // 平移到图表原点
            Contents.Translate(info.Origin);

            Contents.SetLineWidth(0.001);
            Contents.SetColorStroking(Color.Black);

            // 获取所有序列的数据
            var seriesDataList = new List<SeriesDataPair>();
            foreach (var s in chartConfig.Series)
            {
                // Each series' data is fetched once and kept with it, so the per-date loops below
                // do not call DataSource again.
                var data = s.DataSource(summaryGraphicsData);

                // 保存序列和数据的对应关系
                seriesDataList.Add(new SeriesDataPair
                {
                    Series = s,
                    Data = data  // 确保将数据存储在这里
                });
            }

            // 构建一个包含所有日期的集合
            var allDates = new HashSet<DateTime>();
            foreach (var pair in seriesDataList)
            {
                // 这里访问之前提到的数据存储
                foreach (var kvp in pair.Data)
                {
                    // 只保留日期范围内且用于汇总图的日期
                    if (kvp.Key >= dateRange.Begin && kvp.Key < dateRange.End && MainForm.analysis != null && MainForm.analysis.UsedDatesForSummaryGraphic.Contains(kvp.Key))
                    {
                        allDates.Add(kvp.Key);
                    }

                }
            }

            // 按日期排序
            var sortedDates = allDates.OrderBy(d => d).ToList();

            // 计算每个日期点应该绘制的数据
            var xAxisRange = dateRange.End - dateRange.Begin;
            var pointsToDraw = xAxisRange.TotalDays;
            // Each day gets an equal slice of the axis. For example, a 7-day range on a 3.5-unit
            // axis gives 0.5 per day. A zero-length range leaves no date inside it, so no
            // bar uses this width.
            var widthPerDataPoint = info.XAxisLength / pointsToDraw;

            foreach (var date in sortedDates)
            {
                // TotalDays，中间有几天
                double daysSinceStart = (date - dateRange.Begin).TotalDays;

                // A date's bar starts at the left edge of its day slot: with 0.5 per day, a date 3
                // days after Begin starts at x = 1.5.
                double x = daysSinceStart * widthPerDataPoint;
                // The bar fills 60% of its slot, leaving a gap before the next day's bar.
                double barWidth = widthPerDataPoint * 0.6; // 调整数据点宽度，数据大小
                double xBar = x;

                // 累积高度
                double cumulativeHeight = 0;

                // 对每个序列，按堆叠顺序绘制
                for (int i = 0; i < seriesDataList.Count; i++)
                {
                    var pair = seriesDataList[i];
                    var series = pair.Series;
                    var data = pair.Data;  // 从这里访问

                    // 检查该日期是否有数据
                    if (data.ContainsKey(date))
                    {
                        var value = data[date];

                        // value 就是那一点的值，类型是NEsPair<double>
                        // 优先使用Begin值
                        double actualValue = 0;
                        if (i == 0)
                        {
                            // For every series, Begin is used when positive and End otherwise.
                            actualValue = value.Begin > 0 ? value.Begin : value.End;
                        }
                        else
                        {
                            // 与直接堆叠有关系，比如0.5+0.5 = 1，把前面1 + 1得2，要减掉
                            double previousSeriesValue = 0;
                            // The loop keeps overwriting previousSeriesValue, so only the last
                            // earlier series with data on this date is subtracted, not the sum of
                            // all of them.
                            for (int j = 0; j < i; j++)
                            {
                                if (seriesDataList[j].Data.ContainsKey(date))
                                {
                                    var prevpair = seriesDataList[j].Data[date];
                                    previousSeriesValue = prevpair.Begin > 0 ? prevpair.Begin : prevpair.End;
                                }
                            }

                            // （0.5 + 0.5） - 1
                            double currentTotal = value.Begin > 0 ? value.Begin : value.End;
                            // Example: series 0 = 1 and series 1 = 3 gives a second segment of 2;
                            // a total below the earlier value gives 0, and that segment is
                            // skipped.
                            actualValue = Math.Max(0, currentTotal - previousSeriesValue); // 绘制的时候不能低于0
                        }

                        if (actualValue > 0)
                        {
                            // 符合条件的我们才显示
                            double barHeight = actualValue / info.YMaxValue * info.YAxisHeight;

                            // 绘制这个堆叠条形
                            // 防止超过Y轴的高度
                            if (cumulativeHeight + barHeight > info.YAxisHeight)
                            {
                                // The segment is trimmed to the space left: with 1.8 already
                                // stacked on an axis 2 high, a 0.5 segment becomes 0.2.
                                barHeight = info.YAxisHeight - cumulativeHeight;
                            }

                            if (barHeight > 0)
                            {
                                Contents.SetColorNonStroking(series.Color);
                                Contents.DrawRectangle(
                                    xBar,
                                    cumulativeHeight,
                                    barWidth,
                                    barHeight,
                                    PaintOp.FillStroke);

                                // Only drawn segments raise the stack, so skipped series leave no
                                // gap.
                                cumulativeHeight += barHeight; // 叠加
                            }
                        }
                    }
                }
            }

            // 恢复状态
            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 绘制限制线
        /// </summary>
        private void DrawLimitLine(ChartInfo info)
        {
            // 保存图形状态
            Contents.SaveGraphicsState();

            // 平移到图表原点
            Contents.Translate(info.Origin);

            // 计算限制线的Y坐标
            double limitY = limitValue / info.YMaxValue * info.YAxisHeight;

            // 确保限制线不超出图表高度
            if (limitY <= info.YAxisHeight && limitY >= 0)
            {
                // 设置限制线样式
                Contents.SetColorStroking(limitLineColor);
                Contents.SetLineWidth(0.015); // 稍粗的线以突出强调

                // 绘制限制线
                Contents.DrawLine(0, limitY, info.XAxisLength, limitY);
            }

            // 恢复状态
            Contents.RestoreGraphicsState();
        }

        // 添加实现上述方法的自定义版本
        protected override void DrawHeader(double posX, double posY, double width, double height)
        {
            // Header coordinates are relative to the header box's lower-left corner after this
            // translate.
            Contents.SaveGraphicsState();
            Contents.Translate(posX, posY);

            Contents.SetLineWidth(0.005);
            Contents.SetColorStroking(Color.LightGray);
            Contents.DrawRectangle(0, 0, width, height, PaintOp.Stroke);

            // 自定义图例，调整位置
            double legendX = 0.7; // 增加左侧空白

            foreach (var series in chartConfig.Series)
            {
                // 绘制图例，加宽间距
                DrawCustomLegend(
                    legendX,
                    0.1,
                    series.Name,
                    series.Color,
                    series.Type);

                // 更精确的间距计算
                legendX += GetLegendSpacing(series.Name);
            }

            // 如果显示限制线，也在图例中添加
            if (showLimitLine && limitValue > 0)
            {
                DrawLimitLineLegend(legendX, 0.1);
            }

            Contents.RestoreGraphicsState();
        }

        // 计算合适的图例间距
        private double GetLegendSpacing(string text)
        {
            // 根据文本长度动态调整间距
            if (text.Length > 8)
                return 1.8;  // 长文本需要更多空间
            // Names of 6 to 8 characters get 1.4, names over 8 get 1.8, and 5 or fewer get 1.2; a
            // null name would throw on Length.
            if (text.Length > 5)
                return 1.4;

            return 1.2;      // 短文本可以使用较少空间
        }

        // 改进的自定义图例绘制
        private void DrawCustomLegend(double x, double y, string text, Color color, ChartType type)
        {
            // 绘制文本，确保足够的宽度
            Contents.DrawText(normalFont, 8, x, y, Color.Black, text);

            // 绘制图例样式前的设置
            Contents.SetLineWidth(0.01);
            Contents.SetColorStroking(Color.Black);
            Contents.SetColorNonStroking(color);

            // 根据类型绘制样式，调整位置到文本左侧
            switch (type)
            {
                // Line samples run from x - marginBottom to 0.05 before the text; Point and Bar
                // samples sit 0.23 and 0.3 to the left of x.
                case ChartType.Line:
                    Contents.SetColorStroking(color);
                    Contents.DrawLine(x - marginBottom, y + 0.03, x - 0.05, y + 0.03);
                    break;
                case ChartType.Point:
                    Contents.SetColorStroking(color);
                    Contents.DrawOval(x - 0.23, y, 0.06, 0.06, PaintOp.Fill);
                    break;
                case ChartType.Bar:
                    Contents.DrawRectangle(x - 0.3, y, rectWidth, rectHeight, PaintOp.FillStroke);
                    break;
                case ChartType.StackedBar:
                    Contents.DrawRectangle(x - 0.3, y, rectWidth, rectHeight, PaintOp.FillStroke);
                    break;
            }
        }

        // 绘制限制线图例
        private void DrawLimitLineLegend(double x, double y)
        {
            // 显示限制线的名称
            string labelText = limitLineText ?? ($"{limitValue:F0}" + "L/min");

            // 绘制限制线图例文本
            Contents.DrawText(normalFont, 8, x, y, Color.Black, labelText);

            // 绘制样式
            Contents.SetLineWidth(0.01);
            Contents.SetColorStroking(limitLineColor);

            // 计算线条位置 - 在文本左侧
            double lineX = x - marginBottom;

            double lineLength = 0.05;
            double textEndX = x - lineLength;

            // 绘制线条
            double lineY = y + 0.03;
            Contents.DrawLine(lineX, lineY, textEndX, lineY);
        }

        // 辅助类，用于保存序列和其数据
        private class SeriesDataPair
        {
            public ChartSeriesConfig Series { get; set; }
            public Dictionary<DateTime, NEsPair<double>> Data { get; set; }
        }
    }
}
