/*
 * Draws dated summary charts into a PDF page with PdfFileWriter. ChartDrawingBase supplies the Y
 * axis with its grid, the plain and hourly X axes, legend swatches and the choice of date format.
 * ChartDrawer takes a ChartConfig, a SummaryGraphicsData source and a date period. Its Draw method
 * builds a ChartInfo, then draws the frame, title, Y axis, date X axis, series data, limit line
 * and legend in that order. ChartInfo is the shared state: its Origin is what every step
 * translates to inside its own saved graphics state, DrawYAxis writes Ygap, and DrawDateXAxis
 * writes the Xgap that the data painters multiply by. Series values are drawn only for dates
 * inside the period that MainForm.analysis lists as used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BelteTia.EDFFile;
using PdfFileWriter;

namespace BelteTia.PDFData
{
    /// <summary>
    /// 图表绘制基类
    /// </summary>
    public abstract class ChartDrawingBase : PdfDrawingBase
    {
        // 通用参数
        protected const double rectHeight = 0.08;
        /// <summary>
        /// Legend swatches are rectWidth by rectHeight (0.1 by 0.08), and the stacked legend also
        /// uses rectHeight as the height of one row.
        /// </summary>
        protected const double rectWidth = 0.1;
        protected Color textColor = Color.FromArgb(255, 31, 73, 125);

        /// <summary>
        /// The base DrawChart calls this with a box 0.4 left of the origin and 2.5 above it, as
        /// wide as the X axis plus that 0.4 and 3.5 swatch heights tall.
        /// </summary>
        protected abstract void DrawHeader(double posX, double posY, double width, double height);

        /// <summary>
        /// Receives the ChartInfo after both axes are drawn, so Origin and Ygap are already in
        /// place.
        /// </summary>
        protected abstract void DrawData(ChartInfo info);

        /// <summary>
        /// 设置绘图上下文
        /// </summary>
        public virtual void SetDrawingContext(
            PdfDocument document,
            PdfContents contents,
            PdfFont normalFont,
            PdfFont boldFont)
        {
            // Stores the document, content stream and both fonts through the base class's
            // properties.
            this.DocumentProperty = document;
            this.ContentsProperty = contents;
            this.NormalFontProperty = normalFont;
            this.BoldFontProperty = boldFont;
        }

        /// <summary>
        /// 绘制图表主体
        /// </summary>
        protected void DrawChart(double posX, double posY, string title, string unit, ChartInfo chartInfo)
        {
            // The area here is a fixed 3.5 high, and the fixed 3.67 drop below places the origin
            // for that height; ChartDrawer's DrawChart instead derives the drop from a variable
            // height.
            DrawChartArea(posX, posY, 3.5, title, unit, true);

            posX += 0.53;
            posY -= 3.67;
            // Origin must be set before the axis and data calls because each of them translates to
            // it.
            chartInfo.Origin = new PointD(posX, posY);
            DrawHeader(posX - 0.4, posY + 2.5, chartInfo.XAxisLength + 0.4, rectHeight * 3.5);
            // With a null list the Y axis builds its marks from YMaxValue and YmarkGap, and it
            // writes info.Ygap.
            DrawYAxis(chartInfo, null);
            DrawXAxis(chartInfo);
            DrawData(chartInfo);
        }

        /// <summary>
        /// 绘制Y轴
        /// </summary>
        protected void DrawYAxis(ChartInfo info, List<int> yMarkList)
        {
            // Everything here is drawn relative to the origin inside a saved state, so the
            // translation and the stroke colors set below are undone at RestoreGraphicsState.
            this.Contents.SaveGraphicsState();
            this.Contents.Translate(info.Origin);
            this.Contents.DrawLine(0, 0, 0, info.YAxisHeight, 8 / 1000.0);

            // 未指定刻度列表时生成均匀的标记列表
            if (yMarkList == null)
            {
                yMarkList = new List<int>();
                // The (int) cast truncates a fractional YmarkGap; a gap below 1 steps by 1, as a
                // step of 0 would never end the loop.
                for (int y = 0; y <= info.YMaxValue; y += Math.Max(1, (int)info.YmarkGap))
                {
                    yMarkList.Add(y);
                }
            }

            // This is the number of minor gridlines between two labelled marks. It is
            // YmarkGap*YmarkCount truncated to an integer, so a fractional product loses the
            // remainder; it is at least 1, so that the gap below is no division by zero.
            int YmarkGridStep = Math.Max(1, (int)(info.YmarkGap * info.YmarkCount));

            // Worked example: YMaxValue 30, YmarkGap 10 and YmarkCount 1 give marks 0, 10, 20, 30
            // and YmarkGridStep 10. So gap = YAxisHeight / 30, one minor line per unit, and Ygap =
            // gap.
            double gap = info.YAxisHeight / ((yMarkList.Count - 1) * YmarkGridStep);
            // Ygap is the height of YmarkCount minor steps and is stored on info.
            info.Ygap = gap * info.YmarkCount;

            // Every mark but the last is labelled here, at the bottom of its interval, 0.2 left of
            // the axis; the top label is written after the loop at exactly YAxisHeight.
            for (int i = 0; i < yMarkList.Count - 1; i++)
            {
                this.Contents.DrawText(this.normalFont, 8.0, -0.2, gap * YmarkGridStep * i, TextJustify.Center, yMarkList[i].ToString());
                for (int j = 1; j <= YmarkGridStep; j++)
                {
                    // Each minor step gets a light gray gridline across the whole X axis, then the
                    // stroke is switched back to black for the short tick on the axis itself.
                    this.Contents.SetColorStroking(Color.LightGray);
                    this.Contents.DrawLine(0, gap * (YmarkGridStep * i + j), info.XAxisLength, gap * (YmarkGridStep * i + j));

                    this.Contents.SetColorStroking(Color.Black);
                    // A tick is long (0.035 instead of 0.02) when j equals YmarkCount*YmarkGap; in
                    // the example above that is j = 10, the top step of each interval, where the
                    // next label sits.
                    var longMark = j == info.YmarkCount * info.YmarkGap;
                    double markLen = longMark ? 0.035 : 0.02;
                    this.Contents.DrawLine(0, gap * (YmarkGridStep * i + j), markLen, gap * (YmarkGridStep * i + j));
                }
            }
            // The top label shows the final mark, the highest multiple of the step not above
            // YMaxValue, and it is placed at the full axis height; e.g. YMaxValue 35 with step 10
            // labels the top as 30.
            this.Contents.DrawText(this.normalFont, 8.0, -0.2, info.YAxisHeight, TextJustify.Center, yMarkList.Last().ToString());
            this.Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 绘制X轴
        /// </summary>
        protected virtual void DrawXAxis(ChartInfo info)
        {
            // Draws only the baseline and leaves info.Xgap untouched.
            this.Contents.SaveGraphicsState();
            this.Contents.Translate(info.Origin);
            this.Contents.DrawLine(0, 0, info.XAxisLength, 0, 8 / 1000.0);
            this.Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 绘制X轴(支持时间轴)
        /// </summary>
        protected virtual void DrawXAxis(ChartInfo info, bool isTimeChart)
        {
            this.Contents.SaveGraphicsState();
            this.Contents.Translate(info.Origin);
            this.Contents.DrawLine(0, 0, info.XAxisLength, 0, 8 / 1000.0);

            if (isTimeChart)
            {
                // The axis is cut into 24 hourly slots, and Xgap becomes one hour's width; ticks
                // and labels go every second hour, 13 in all from 0:00 to 24:00.
                double timeGap = info.XAxisLength / 24;
                info.Xgap = timeGap;
                for (int i = 0; i <= 24; i += 2)
                {
                    double x = i * timeGap;
                    // Ticks rise 0.05 above the baseline while the 7 pt labels sit 0.1 below it.
                    this.Contents.DrawLine(x, 0, x, 0.05, 12 / 1000.0);
                    this.Contents.DrawText(this.normalFont, 7.0, x, -0.1, TextJustify.Center, i.ToString() + ":00");
                }
            }

            this.Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 绘制图例
        /// </summary>
        protected void DrawLegendItem(double x, double y, string text, Color color)
        {
            // The swatch is outlined in black and filled with the series color, and the text
            // starts 0.04 right of the swatch at the same y.
            DrawColoredRectangle(x, y, rectWidth, rectHeight, Color.Black, color, PaintOp.FillStroke);
            this.Contents.DrawText(this.normalFont, 8.0, x + rectWidth + 0.04, y, text);
        }

        /// <summary>
        /// 获取适合图表的日期格式
        /// 根据系统配置返回相应的日期格式字符串
        /// </summary>
        /// <param name="defaultFormat">默认格式，当配置无效时返回此格式;</param>
        /// <returns>日期格式字符串</returns>
        protected virtual string GetDateFormat(string defaultFormat = "MM/dd")
        {
            try
            {
                // Any exception from the resource lookup is swallowed, and a null or empty string
                // skips to the fallbacks below.
                string sysFormat = MainForm.resourceManager.GetString("datetimeFormat", MainForm.cultureInfo);
                if (!string.IsNullOrEmpty(sysFormat))
                {
                    // Spaces are removed before matching, so 'dd/MM/yyyy HH:mm' becomes
                    // 'dd/MM/yyyyHH:mm', still matches the day-first check and yields 'dd/MM'.
                    sysFormat = sysFormat.Replace(" ", "");

                    //短格式（月/日）
                    if (sysFormat.Contains("yyyy-MM-dd") || sysFormat.Contains("yyyy/MM/dd"))
                    {
                        // Year-first and month-first layouts both shorten to month/day; only the
                        // day-first checks yield 'dd/MM'.
                        return "MM/dd";
                    }
                    else if (sysFormat.Contains("dd/MM/yyyy") || sysFormat.Contains("dd-MM-yyyy"))
                    {
                        return "dd/MM";
                    }
                    else if (sysFormat.Contains("MM/dd/yyyy") || sysFormat.Contains("MM-dd-yyyy"))
                    {
                        return "MM/dd";
                    }
                    else
                    {
                        // An unrecognised format is returned whole after space removal, so it may
                        // still hold year or time parts.
                        return sysFormat; // 保留原始格式
                    }
                }
            }
            catch
            {
                // 忽略异常，使用默认格式
            }

            // 检查是否使用日月格式
            if (BelteTia.EDFFile.SummaryGraphicsData.IsUsedForDD)
            {
                // SummaryGraphicsData.IsUsedForDD is consulted only when the lookup threw or gave
                // an empty string.
                return "dd/MM";
            }

            return defaultFormat;
        }

        /// <summary>
        /// 获取完整的日期格式（包含年月日）
        /// 用于需要显示完整日期的场景
        /// </summary>
        /// <returns>日期格式字符串</returns>
        protected virtual string GetFullDateFormat()
        {
            try
            {
                // Works like GetDateFormat but keeps the year. The checks run in order and the
                // first pattern contained in the string wins.
                string sysFormat = MainForm.resourceManager.GetString("datetimeFormat", MainForm.cultureInfo);
                if (!string.IsNullOrEmpty(sysFormat))
                {
                    sysFormat = sysFormat.Replace(" ", "");

                    // 根据系统格式返回对应的完整格式
                    if (sysFormat.Contains("yyyy-MM-dd"))
                    {
                        return "yyyy-MM-dd";
                    }
                    else if (sysFormat.Contains("dd/MM/yyyy"))
                    {
                        return "dd/MM/yyyy";
                    }
                    else if (sysFormat.Contains("MM/dd/yyyy"))
                    {
                        return "MM/dd/yyyy";
                    }
                    else if (sysFormat.Contains("dd-MM-yyyy"))
                    {
                        return "dd-MM-yyyy";
                    }
                    else if (sysFormat.Contains("MM-dd-yyyy"))
                    {
                        return "MM-dd-yyyy";
                    }
                }
            }
            catch
            {
                // 忽略异常，使用默认格式
            }

            // Unlike GetDateFormat, an unrecognised or missing format, including 'yyyy/MM/dd',
            // falls back to 'yyyy-MM-dd', and IsUsedForDD is not consulted.
            return "yyyy-MM-dd"; // 默认格式
        }
    }

    /// <summary>
    /// 通用图表绘制类
    /// </summary>
    public class ChartDrawer : ChartDrawingBase
    {
        /// <summary>
        /// r sizes the dots of line series and the Point legend marker; r_s sizes scatter points
        /// and lifts the limit-line legend stroke.
        /// </summary>
        private const double r = 0.06; // 折线数据点半径
        private const double r_s = 0.04; // 柱型图数据点半径和图例数据点半径

        // 图例组间距
        protected const double LEGEND_GROUP_SPACING = 0.1;

        /// <summary>
        /// config supplies title, unit, height, Y scaling and series; summaryGraphics is handed to
        /// each series' DataSource; datePeriod spans the X axis and filters data to Begin
        /// inclusive, End exclusive.
        /// </summary>
        private ChartConfig config;
        private SummaryGraphicsData summaryGraphics;
        private NEsPair<DateTime> datePeriod;
        protected Color limitLineColor = Color.Red;
        /// <summary>
        /// These are set together by SetLimitLine. The data drawing checks showLimitLine and
        /// limitValue, and the legends also require non-empty text.
        /// </summary>
        protected bool showLimitLine;
        protected double limitValue;
        protected string limitLineText;

        public ChartDrawer(ChartConfig config, SummaryGraphicsData summaryGraphics, NEsPair<DateTime> datePeriod)
        {
            this.config = config;
            this.summaryGraphics = summaryGraphics;
            this.datePeriod = datePeriod;
        }

        /// <summary>
        /// 设置限制线（如医疗阈值线）
        /// </summary>
        public void SetLimitLine(double value, string text = null, Color? color = null)
        {
            // Zero or negative values hide the line. The default text rounds with F0, so 4.6 gives
            // '5 /h'.
            this.showLimitLine = value > 0;
            this.limitValue = value;
            this.limitLineText = text ?? $"{value:F0} /h";
            this.limitLineColor = color ?? Color.Red;
        }

        /// <summary>
        /// 绘制图表
        /// </summary>
        public void Draw(double posX, double posY)
        {
            // Only the Y scaling comes from config here; XAxisLength and YAxisHeight keep
            // ChartInfo's own values.
            var chartInfo = new ChartInfo
            {
                YMaxValue = config.YMaxValue,
                YmarkGap = config.YMarkGap,
                YmarkCount = config.YMarkCount
            };

            // 使用配置中的高度，如果配置中没有或是默认值，则使用3.1作为默认高度
            double chartHeight = config.Height > 0 ? config.Height : 3.1;
            // Calls the six-argument DrawChart below, not the base version with its fixed 3.5
            // height.
            DrawChart(posX, posY, config.Title, config.Unit, chartInfo, chartHeight);
        }

        /// <summary>
        /// 绘制图表主体
        /// </summary>
        protected virtual void DrawChart(double posX, double posY, string title, string unit, ChartInfo chartInfo, double height)
        {
            // 绘制图表框架
            DrawChartFrame(posX, posY, height);

            // 调整坐标系统
            posX += 0.53;
            // The frame's top is 0.58 below posY and its bottom is height below that, so this
            // origin puts the axes 0.44 above the frame's bottom edge.
            posY -= height + 0.14;
            chartInfo.Origin = new PointD(posX, posY);

            // 绘制标题和单位（在框内部）
            DrawTitleAndUnitInside(chartInfo, title, unit, height);

            // 绘制Y轴和X轴
            DrawYAxis(chartInfo, null);
            // The date axis must run before DrawData because it sets info.Xgap, which every data
            // painter multiplies by. The legend comes last so its filled background is painted
            // over the data.
            DrawDateXAxis(chartInfo);

            // 绘制数据
            DrawData(chartInfo);

            // 绘制图例（在图内左上角）
            DrawLegendInTopLeft(chartInfo);
        }

        /// <summary>
        /// 绘制图表边框
        /// </summary>
        protected void DrawChartFrame(double posX, double posY, double height)
        {
            // The posX argument is replaced by a fixed 1.0. Every frame's left edge is therefore
            // at 1.05, and its width A4Width - 2.1 leaves equal margins on both sides; only posY
            // and height place it vertically.
            this.Contents.SaveGraphicsState();

            // 调整绘制位置确保Y坐标符合PDF库的要求
            posY -= 0.5; // 调整Y坐标位置，使其更合理
            posX = 1.0;  // 针对未完全优化的绘制位置

            // Together with the 0.5 above, this puts the frame's top 0.58 below posY, with the
            // rectangle extending height downward from there.
            posY -= 0.08;
            posX += 0.05;
            this.Contents.DrawRectangle(posX, posY - height, A4Width - 2 * posX, height, PaintOp.Stroke);
            this.Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 绘制标题和单位（在框内部）
        /// </summary>
        protected void DrawTitleAndUnitInside(ChartInfo chartInfo, string title, string unit, double height)
        {
            this.Contents.SaveGraphicsState();

            // 计算标题位置（在框内上方）
            double titleY = chartInfo.Origin.Y + chartInfo.YAxisHeight + 0.38;
            // The title sits 0.38 above the Y axis top, or 0.28 when there is no unit. The unit
            // line goes 0.2 under the title.
            if (string.IsNullOrEmpty(unit)) titleY -= 0.1;

            // 绘制标题（居中）
            double centerX = chartInfo.Origin.X + chartInfo.XAxisLength / 2;
            // Both lines are centred on the middle of the X axis, not of the frame.
            this.Contents.DrawText(this.boldFont, 10.0, centerX, titleY, TextJustify.Center, title);

            // 绘制单位（在标题下方）
            if (!string.IsNullOrEmpty(unit))
            {
                double unitY = titleY - 0.2;
                this.Contents.DrawText(this.normalFont, 8.0, centerX, unitY, TextJustify.Center, unit);
            }

            this.Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 在图内左上角绘制图例
        /// </summary>
        protected virtual void DrawLegendInTopLeft(ChartInfo chartInfo)
        {
            this.Contents.SaveGraphicsState();

            // 检查是否是堆叠图，如果是，使用更简洁的布局
            bool isStackedChart = config.Series.All(s => s.Type == ChartType.StackedBar);

            // All() is true for an empty list, but the Count > 1 test sends empty and
            // single-series charts to the flat layout; a mix of StackedBar and other types also
            // goes flat.
            if (isStackedChart && config.Series.Count > 1)
            {
                // 堆叠图的图例布局，使用更简洁的垂直排列
                DrawStackedLegendInTopLeft(chartInfo);
            }
            else
            {
                // 原有的水平图例布局
                DrawFlatLegendInTopLeft(chartInfo);
            }
            this.Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 绘制堆叠图的图例布局 - 垂直排列简洁设计
        /// </summary>
        private void DrawStackedLegendInTopLeft(ChartInfo chartInfo)
        {
            double legendStartX = chartInfo.Origin.X;
            // The stacked legend starts at the origin's X and 0.3 above the Y axis top, then grows
            // downward one rectHeight row per series.
            double legendStartY = chartInfo.Origin.Y + chartInfo.YAxisHeight + 0.3;

            // 计算图例总宽度和高度 - 简洁垂直设计
            double maxTextWidth = config.Series.Max(s => normalFont.TextWidth(8.0, s.Name));
            // The width reserves 0.15 for the swatch and 0.1 of spare room around the widest name,
            // measured at 8 pt.
            double legendItemWidth = 0.15 + maxTextWidth + 0.1; // 方块 + 文字 + 间距

            // 垂直排列：每个项目占一行
            double totalHeight = rectHeight * config.Series.Count;

            // 图例背景参数
            double bgPadding = 0.05;
            // Worked example with 3 series: totalHeight is 0.24, so the background runs from
            // legendStartY - 0.34 up to legendStartY, with 0.05 of padding above the first row and
            // below the last.
            double bgStartY = legendStartY - totalHeight - bgPadding * 2; // 从图例位置向下扩展
            double bgTotalHeight = totalHeight + bgPadding * 2;

            // 绘制图例背景
            DrawLegendBackground(legendStartX - 0.05, bgStartY, legendItemWidth, bgTotalHeight);

            // 绘制堆叠图图例项（垂直排列）
            Contents.SetLineWidth(0.01);
            // Squares are drawn in one pass and names in a second, so the black text fill is set
            // once instead of switching colors per row.
            Contents.SetColorStroking(Color.Black);

            // Rows follow OrderSeriesForDisplay with i = 0 at the top, so the first series in that
            // order is the top row.
            var orderedSeries = OrderSeriesForDisplay(config.Series);
            for (int i = 0; i < orderedSeries.Count; i++)
            {
                var series = orderedSeries[i];
                // Row i spans 0.08 upward from legendStartY - 0.05 - 0.08*(i+1), so the rows touch
                // with no gap.
                double itemY = legendStartY - bgPadding - rectHeight * (i + 1); // 垂直排列

                // 绘制颜色方块
                Contents.SetColorNonStroking(series.Color);
                Contents.DrawRectangle(legendStartX, itemY, rectWidth, rectHeight, PaintOp.FillStroke);
            }

            // 统一绘制文字（确保位置一致）
            Contents.SetColorNonStroking(Color.Black);
            double textX = legendStartX + rectWidth + bgPadding; // 文字位于颜色方块右侧
            for (int i = 0; i < orderedSeries.Count; i++)
            {
                var series = orderedSeries[i];
                // This uses the same row formula as the squares, so each name lines up with its
                // swatch, raised 0.05 inside the 0.08 row.
                double itemY = legendStartY - bgPadding - rectHeight * (i + 1);
                double textOffsetY = 0.05; // 统一的文字Y偏移量，使文字垂直居中

                Contents.DrawText(normalFont, 6.0, textX, itemY + textOffsetY, series.Name);
            }

            // 绘制限制线图例（如果需要）
            if (showLimitLine && limitValue > 0 && !string.IsNullOrEmpty(limitLineText))
            {
                // 计算限制线图例位置 - 在堆叠图例右侧
                double limitTextWidth = normalFont.TextWidth(8.0, limitLineText);
                // The limit entry sits 0.1 right of the stacked box. It is lowered by r_s because
                // its stroke is drawn r_s above its y, which centres that stroke on the rows.
                double limitLegendStartX = legendStartX + legendItemWidth + 0.1;

                // 计算Y位置 - 在堆叠图例的中间位置
                double limitLegendY = legendStartY - bgPadding - (totalHeight / 2) - r_s;

                // 绘制限制线图例背景
                DrawLegendBackground(limitLegendStartX - 0.05, limitLegendY - 0.05,
                    0.4 + limitTextWidth + 0.1, 0.18); // 限制线图例的尺寸

                // 绘制限制线图例项
                DrawLimitLineLegendItem(limitLegendStartX, limitLegendY);
            }
        }

        /// <summary>
        /// 绘制传统水平布局图例
        /// </summary>
        private void DrawFlatLegendInTopLeft(ChartInfo chartInfo)
        {
            // The flat legend is inside the plot, 0.2 right of the Y axis and 0.3 below its top,
            // with all entries on one line in config order, not OrderSeriesForDisplay order.
            double legendStartX = chartInfo.Origin.X + 0.2;
            double legendStartY = chartInfo.Origin.Y + chartInfo.YAxisHeight - 0.3;

            // 计算图例总宽度
            double totalLegendWidth = 0;
            foreach (var series in config.Series)
            {
                double textWidth = normalFont.TextWidth(8.0, series.Name);
                // Each entry takes 0.15 + name width + 0.1. The drawing loop below advances by the
                // same amount, so the background spans exactly the entries.
                totalLegendWidth += 0.15 + textWidth + 0.1; // 图形宽度 + 文字宽度 + 间距
            }

            // 绘制图例背景
            if (config.Series.Count > 0)
            {
                // The background is skipped when there are no series, but the limit-line entry
                // after it can still be drawn.
                DrawLegendBackground(legendStartX - 0.05, legendStartY - 0.05,
                    totalLegendWidth, 0.18);
            }

            // 绘制图例项
            double currentX = legendStartX;
            foreach (var series in config.Series)
            {
                DrawLegendItem(currentX, legendStartY, series.Name, series.Color, series.Type);
                double textWidth = normalFont.TextWidth(8.0, series.Name);
                currentX += 0.15 + textWidth + 0.1;
            }

            // 绘制限制线图例（如果需要）
            if (showLimitLine && limitValue > 0 && !string.IsNullOrEmpty(limitLineText))
            {
                double limitTextWidth = normalFont.TextWidth(8.0, limitLineText);
                // The limit entry starts 0.1 past the end of the series entries, on the same
                // baseline, with its own background box.
                double limitLegendStartX = legendStartX + totalLegendWidth + 0.1;

                // 绘制限制线图例背景
                DrawLegendBackground(limitLegendStartX - 0.05, legendStartY - 0.05,
                    0.4 + limitTextWidth + 0.1, 0.18);

                DrawLimitLineLegendItem(limitLegendStartX, legendStartY);
            }
        }

        /// <summary>
        /// 绘制限制线图例项
        /// </summary>
        protected void DrawLimitLineLegendItem(double x, double y)
        {
            // 绘制线条样式
            Contents.SetLineWidth(0.01);
            // Draws a 0.3-long stroke in limitLineColor r_s above y, then the 6 pt text in black
            // at x + marginBottom.
            Contents.SetColorStroking(limitLineColor);

            // 绘制水平线
            Contents.DrawLine(x, y + r_s, x + 0.3, y + r_s);

            // 绘制文字
            Contents.SetColorNonStroking(Color.Black);
            Contents.DrawText(normalFont, 6.0, x + marginBottom, y, limitLineText);
        }

        /// <summary>
        /// 绘制图例背景
        /// </summary>
        protected void DrawLegendBackground(double x, double y, double width, double height)
        {
            // Save and restore keep the fill color and the 0.005 border width from leaking into
            // the legend entries drawn afterwards.
            this.Contents.SaveGraphicsState();

            // 绘制半透明背景
            Contents.SetColorNonStroking(Color.FromArgb(230, 255, 255, 255)); // 半透明白色
            // The fill is painted first and the light gray border is stroked on top; the fill
            // color carries alpha 230.
            Contents.DrawRectangle(x, y, width, height, PaintOp.Fill);

            // 绘制边框
            Contents.SetLineWidth(0.005);
            Contents.SetColorStroking(Color.LightGray);
            Contents.DrawRectangle(x, y, width, height, PaintOp.Stroke);

            this.Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 确保图例显示顺序与数据堆叠顺序一致
        /// 根据图表类型使用不同的排序策略
        /// </summary>
        /// <param name="series">原始系列列表</param>
        /// <returns>按显示顺序排序后的系列列表</returns>
        protected List<ChartSeriesConfig> OrderSeriesForDisplay(List<ChartSeriesConfig> series)
        {
            // Sorting a copy leaves the caller's list, config.Series, in its own order.
            var ordered = new List<ChartSeriesConfig>(series);

            ordered.Sort((a, b) =>
            {
                // 检查是否是3段式内容，如果是则需要特殊处理
                bool isThreeSegment = IsThreeSegmentChart(series);

                // IsThreeSegmentChart looks at the whole list, so it gives the same answer in
                // every comparison. When it is true, the OHI/OAI/CAI ranks decide first and the
                // name rules below only settle pairs those ranks leave at 0.
                if (isThreeSegment)
                {
                    // 三段式内容：OHI + OAI + CAI的特殊处理
                    int threeSegmentResult = HandleThreeSegmentSorting(a, b);
                    if (threeSegmentResult != 0)
                        return threeSegmentResult;
                }

                // 漏气类数据
                bool aIsLeak = a.Name.Contains("Fuite") || a.Name.Contains("Leak");
                bool bIsLeak = b.Name.Contains("Fuite") || b.Name.Contains("Leak");

                // Rules are tried in order and the first match returns, with a negative result
                // putting a before b. Example: for 'Fuite 50' and 'Fuite 90', a contains 50 and b
                // contains 90, so 1 is returned and the 90 series is listed first.
                if (aIsLeak && bIsLeak)
                {
                    // 两个都是漏气类数据，90百分位排在中位数和50百分位之前
                    if (a.Name.Contains("Méd") && b.Name.Contains("90")) return 1;
                    if (a.Name.Contains("90") && b.Name.Contains("Méd")) return -1;
                    if (a.Name.Contains("50") && b.Name.Contains("90")) return 1;
                    if (a.Name.Contains("90") && b.Name.Contains("50")) return -1;
                }

                // 50百分位排在90百分位之后
                if (a.Name.Contains("50") && b.Name.Contains("90")) return 1;
                if (a.Name.Contains("90") && b.Name.Contains("50")) return -1;

                // 呼气在前，吸气在后
                if ((a.Name.Contains("expiration") || a.Name.Contains("Exhal") || a.Name.Contains("呼") || a.Name.Contains("100%")))
                {
                    // Names with '100%' count on the exhale side, so such a series goes before any
                    // inspiration, Inhal or 吸 series.
                    if (b.Name.Contains("inspiration") || b.Name.Contains("Inhal") || b.Name.Contains("吸"))
                        return -1; // 呼气在上，吸气在下
                }
                if ((a.Name.Contains("inspiration") || a.Name.Contains("Inhal") || a.Name.Contains("吸")))
                {
                    if (b.Name.Contains("expiration") || b.Name.Contains("Exhal") || b.Name.Contains("呼") || b.Name.Contains("100%"))
                        return 1; // 吸气在下，呼气在上
                }

                // CSR排在最后
                if ((a.Name.Contains("CSR") || a.Name.Contains("csr") || a.Name.Contains("RP") || a.Name.Contains("陈-施")))
                {
                    // Any name containing CSR, csr, RP or 陈-施 goes after the other series; the
                    // test on a runs before the test on b.
                    return 1; // CSR排在后面
                }
                if ((b.Name.Contains("CSR") || b.Name.Contains("csr") || b.Name.Contains("RP") || b.Name.Contains("陈-施")))
                {
                    return -1; // CSR排在后面
                }

                //  CHI/IH(C) 排在 CAHI/IAH(C) 之后
                if (a.Name == "CHI" || a.Name == "IH(C)")
                {
                    // These are exact names: CAHI or IAH(C) go before CHI or IH(C).
                    if (b.Name == "CAHI" || b.Name == "IAH(C)")
                        return 1;
                }
                if (a.Name == "CAHI" || a.Name == "IAH(C)")
                {
                    if (b.Name == "CHI" || b.Name == "IH(C)")
                        return -1;
                }

                // These are substring tests: 'OHI' counts as HI, while 'CAHI' or 'IAH(O)' count as
                // AHI, because a name containing AHI or IAH is kept out of the HI group. HI series
                // go after AHI series.
                bool aIsHI = (a.Name.Contains("HI") || a.Name.Contains("IH")) && !a.Name.Contains("AHI") && !a.Name.Contains("IAH");
                bool bIsHI = (b.Name.Contains("HI") || b.Name.Contains("IH")) && !b.Name.Contains("AHI") && !b.Name.Contains("IAH");
                bool aIsAHI = a.Name.Contains("AHI") || a.Name.Contains("IAH");
                bool bIsAHI = b.Name.Contains("AHI") || b.Name.Contains("IAH");

                if (aIsHI && bIsAHI) return 1;
                if (aIsAHI && bIsHI) return -1;

                // 第50个百分位数值排在 Min Sp 之前
                if (a.Name.Contains("Min Sp") && b.Name.Contains("50")) return 1;
                // A name containing 50 goes before one containing Min Sp.
                if (b.Name.Contains("Min Sp") && a.Name.Contains("50")) return -1;

                return 0; // 保持原顺序
            });

            return ordered;
        }

        /// <summary>
        /// 检查是否是3段式图表
        /// </summary>
        /// <param name="series">系列列表</param>
        /// <returns>是否是3段式图表</returns>
        private bool IsThreeSegmentChart(List<ChartSeriesConfig> series)
        {
            // 3段式内容必须有正好3个系列
            if (series.Count != 3) return false;

            // 检查是否同时包含OHI、OAI和CAI的变种
            bool hasOHI = series.Any(s => IsOHI(s.Name));
            bool hasOAI = series.Any(s => IsOAI(s.Name));
            bool hasCAI = series.Any(s => IsCAI(s.Name));

            // There must be a match for each family among exactly three series; e.g. CAHI, OAI and
            // OHI qualify, while three names from one family do not.
            return hasOHI && hasOAI && hasCAI;
        }

        /// <summary>
        /// 处理3段式内容的特殊排序
        /// </summary>
        /// <param name="a">第一个系列配置</param>
        /// <param name="b">第二个系列配置</param>
        /// <returns>排序结果：-1表示a在前，1表示b在前，0表示保持原顺序</returns>
        private int HandleThreeSegmentSorting(ChartSeriesConfig a, ChartSeriesConfig b)
        {
            // 顺序：CAI在前，其次OAI，OHI在最后
            if (IsOHI(a.Name) && IsOAI(b.Name)) return 1; // OAI在前，OHI在后
            if (IsOAI(a.Name) && IsOHI(b.Name)) return -1; // OAI在前，OHI在后

            if (IsOHI(a.Name) && IsCAI(b.Name)) return 1; // CAI在前，OHI在后
            if (IsCAI(a.Name) && IsOHI(b.Name)) return -1; // CAI在前，OHI在后

            if (IsOAI(a.Name) && IsCAI(b.Name)) return 1; // CAI在前，OAI在后
            if (IsCAI(a.Name) && IsOAI(b.Name)) return -1; // CAI在前，OAI在后

            // Returns 0 when either name is outside the three families or both share one, leaving
            // that pair to the general rules; otherwise the order is CAI, then OAI, then OHI.
            return 0; // 保持原顺序
        }

        /// <summary>
        /// 检查是否是OHI
        /// </summary>
        /// <param name="name">系列名称</param>
        /// <returns>是否是OHI</returns>
        private bool IsOHI(string name)
        {
            if (string.IsNullOrEmpty(name)) return false;
            // Only exact, case-sensitive names match; 'ohi' or 'OHI ' is not recognised.
            return name == "OHI" || name == "IH(O)";
        }

        /// <summary>
        /// 检查是否是OAI（阻塞性呼吸暂停指数）
        /// </summary>
        /// <param name="name">系列名称</param>
        /// <returns>是否是OAI</returns>
        private bool IsOAI(string name)
        {
            if (string.IsNullOrEmpty(name)) return false;
            return name == "OAI" || name == "OAHI" || name == "IAH(O)";
        }

        /// <summary>
        /// 检查是否是CAI（呼吸暂停指数）
        /// </summary>
        /// <param name="name">系列名称</param>
        /// <returns>是否是CAI</returns>
        private bool IsCAI(string name)
        {
            if (string.IsNullOrEmpty(name)) return false;
            // AHI and IAH count as the CAI family here, so a chart of AHI, OAI and OHI also gets
            // the three-segment order.
            return name == "AHI" || name == "IAH" || name == "CAI" || name == "CAHI" || name == "IAH(C)";
        }

        /// <summary>
        /// 从文本中提取百分比数字
        /// </summary>
        /// <param name="text">包含百分比的文本</param>
        /// <returns>提取到的百分比数字，如果没有找到则返回0</returns>
        private double ExtractPercentage(string text)
        {
            // Takes the first run of digits directly before a percent sign, e.g. 'SpO2 90% time'
            // gives 90; '2.5%' gives 5, and no match gives 0.
            var match = System.Text.RegularExpressions.Regex.Match(text, @"(\d+)%");
            if (match.Success)
            {
                return double.Parse(match.Groups[1].Value);
            }
            return 0;
        }

        /// <summary>
        /// 绘制图例项
        /// </summary>
        /// <param name="x">x坐标</param>
        /// <param name="y">y坐标</param>
        /// <param name="text">图例文本</param>
        /// <param name="color">颜色</param>
        /// <param name="type">图表类型</param>
        protected void DrawLegendItem(double x, double y, string text, Color color, ChartType type)
        {
            // 设置绘图参数
            this.Contents.SetLineWidth(0.01);
            // Stroke and fill both take the series color, so lines and Point dots match; bars
            // switch the stroke to black for their outline.
            this.Contents.SetColorStroking(color);
            this.Contents.SetColorNonStroking(color);
            double yOffset;

            // 图例绘制逻辑：根据不同图表类型绘制线条、点或方块
            switch (type)
            {
                case ChartType.Line:
                case ChartType.Point:
                    // 绘制线条或点
                    this.Contents.DrawLine(x, y + 0.03, x + 0.3, y + 0.03);
                    if (type == ChartType.Point)
                    {
                        // The Point marker is an oval of width and height r drawn from (x + 0.15,
                        // y), on the midpoint of the 0.3 line.
                        this.Contents.DrawOval(x + 0.15, y, r, r, PaintOp.Fill);
                    }
                    break;
                case ChartType.Bar:
                case ChartType.StackedBar:
                    // 绘制方块（柱状图）
                    Contents.SetColorStroking(Color.Black);
                    this.Contents.DrawRectangle(x, y, rectWidth, rectHeight, PaintOp.FillStroke);
                    break;
            }
            // Fill is reset to black before the text because PDF text is painted with the current
            // fill color.
            this.Contents.SetColorNonStroking(Color.Black); // 恢复文本颜色

            // 绘制文本
            if (type == ChartType.Bar || type == ChartType.StackedBar)
            {
                // 底色图块统一使用yOffset确保与图表一致
                yOffset = 0.05;
                // Bar and StackedBar labels rise 0.05 to align with the swatch drawn at y. For
                // every type the text starts at x + marginBottom.
                this.Contents.DrawText(this.normalFont, 8.0, x + marginBottom, y + yOffset, text);
            }
            else
            {
                this.Contents.DrawText(this.normalFont, 8.0, x + marginBottom, y, text);
            }
        }

        /// <summary>
        /// Left empty because DrawTitleAndUnitInside draws the title, and Draw uses the
        /// six-argument DrawChart, which does not call this.
        /// </summary>
        protected override void DrawHeader(double posX, double posY, double width, double height)
        {
            // 图表标题在DrawTitleAndUnitInside中处理，这里不需要单独绘制
        }

        /// <summary>
        /// 绘制日期X轴
        /// </summary>
        protected void DrawDateXAxis(ChartInfo info)
        {
            this.Contents.SaveGraphicsState();
            this.Contents.Translate(info.Origin);

            // 绘制X轴基线
            this.Contents.SetLineWidth(8 / 1000.0);
            this.Contents.DrawLine(0, 0, info.XAxisLength, 0);

            // 计算日期间隔
            double totalDays = (datePeriod.End - datePeriod.Begin).TotalDays;
            // segmentCount truncates: Begin 00:00 to End 00:00 seven days later gives 7 segments
            // and 8 ticks, one per day including End, while a 7.5-day range also gives 7 segments.
            // Xgap, set below whether or not ticks are drawn, is one day's width (XAxisLength /
            // totalDays), or the full length when the range is zero or negative.
            int segmentCount = (int)totalDays;

            // 只有存在有效的天数时才绘制刻度
            if (segmentCount > 0 && totalDays > 0)
            {
                // 使用系统配置的日期格式，根据设置自动调整（不显示年份）
                string dateFormat = GetDateFormat("MM/dd");

                // 绘制刻度和标签 - 每一天都有刻度
                for (int i = 0; i <= segmentCount; i++)
                {
                    // Tick i sits at i/segmentCount of the axis and is labelled Begin +
                    // i*totalDays/segmentCount days, so the first tick is Begin and the last is
                    // End; for a 7.5-day range the ticks are 7.5/7 days apart.
                    double x = (double)i / segmentCount * info.XAxisLength;
                    DateTime dateValue = datePeriod.Begin.AddDays(i * totalDays / segmentCount);

                    // 绘制刻度线
                    this.Contents.DrawLine(x, 0, x, -0.05, 8 / 1000.0);

                    // 根据系统配置格式化日期标签
                    string dateLabel = dateValue.ToString(dateFormat);

                    // 交错标签位置避免重叠
                    if (i % 2 == 0)
                    {
                        // Even ticks put their 5 pt labels 0.15 below the axis and odd ticks 0.2
                        // below, so neighbouring dates alternate between two rows.
                        this.Contents.DrawText(this.normalFont, 5.0, x, -0.15, TextJustify.Center, dateLabel);
                    }
                    else
                    {
                        this.Contents.DrawText(this.normalFont, 5.0, x, -0.2, TextJustify.Center, dateLabel);
                    }
                }
            }

            // 计算每个数据点的间隔
            info.Xgap = totalDays > 0 ? info.XAxisLength / totalDays : info.XAxisLength;

            this.Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// The text is placed at x and the symbol to its left: a line from x - marginBottom to 0.05
        /// before the text, a dot at x - 0.23, or a swatch at x - 0.3.
        /// </summary>
        private void DrawLegend(double x, double y, string text, Color color, ChartType type)
        {
            // 绘制文本
            this.Contents.DrawText(this.normalFont, 8.0, x, y, Color.Black, text);

            // 设置图形样式
            this.Contents.SetLineWidth(0.01);
            this.Contents.SetColorStroking(color);
            this.Contents.SetColorNonStroking(color);

            // 根据类型绘制图例图形
            switch (type)
            {
                case ChartType.Line:
                case ChartType.Point:
                    // 绘制线条
                    this.Contents.DrawLine(x - marginBottom, y + 0.03, x - 0.05, y + 0.03);
                    if (type == ChartType.Point)
                    {
                        // 绘制点
                        this.Contents.DrawOval(x - 0.23, y, r, r, PaintOp.Fill);
                    }
                    break;
                case ChartType.Bar:
                case ChartType.StackedBar:
                    // 绘制方块
                    DrawColoredRectangle(x - 0.3, y, rectWidth, rectHeight, Color.Black, color, PaintOp.FillStroke);
                    break;
            }
        }

        /// <summary>
        /// 绘制图表数据
        /// </summary>
        protected override void DrawData(ChartInfo info)
        {
            // Each series fetches its own date-keyed pairs from summaryGraphics, and the switch
            // paints Line, Bar and Point series.
            foreach (var series in config.Series)
            {
                var data = series.DataSource(summaryGraphics);

                switch (series.Type)
                {
                    case ChartType.Line:
                        DrawLineData(info, data, series.Color);
                        break;
                    case ChartType.Bar:
                        DrawBarData(info, data, series.Color);
                        break;
                    case ChartType.Point:
                        DrawPointData(info, data, series.Color);
                        break;
                }
            }

            // 绘制限制线（如果需要）
            if (showLimitLine && limitValue > 0)
            {
                // The limit line is drawn after all series, so it lies on top of bars and points.
                DrawLimitLine(info);
            }
        }

        protected virtual void DrawLimitLine(ChartInfo info)
        {
            this.Contents.SaveGraphicsState();
            this.Contents.Translate(info.Origin);

            // 限制线Y轴位置
            double limitY = (limitValue / info.YMaxValue) * info.YAxisHeight;
            // Example: limitValue 15 with YMaxValue 30 puts the line at half the axis height. A
            // limit above YMaxValue falls outside the range and no line is drawn, whereas data
            // values are clamped.
            if (limitY <= info.YAxisHeight && limitY >= 0)
            {
                Contents.SetColorStroking(limitLineColor);
                Contents.SetLineWidth(15 / 1000.0);
                Contents.DrawLine(0, limitY, info.XAxisLength, limitY);
            }

            this.Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 绘制折线数据
        /// </summary>
        private void DrawLineData(ChartInfo info, Dictionary<DateTime, NEsPair<double>> data, Color color)
        {
            this.Contents.SaveGraphicsState();
            this.Contents.Translate(info.Origin);
            Contents.SetColorStroking(color);
            Contents.SetColorNonStroking(color);

            // prevPoint and prevDate carry the last plotted point between iterations, so
            // consecutive days can be joined.
            PointD prevPoint = null;
            DateTime? prevDate = null;

            // 按日期排序并只取在选择的时间范围内的数据
            foreach (var item in data.Where(d => d.Key >= datePeriod.Begin && d.Key < datePeriod.End
                && MainForm.analysis != null
                && MainForm.analysis.UsedDatesForSummaryGraphic.Contains(d.Key))
                .OrderBy(d => d.Key))
            {
                // 计算X轴位置
                double daysDiff = (item.Key - datePeriod.Begin).TotalDays;
                // Adding 0.5 centres the point in its day slot: with Xgap 0.2, a value two days
                // after Begin lands at x = 0.5.
                double x = (daysDiff + 0.5) * info.Xgap;

                // 计算Y轴位置，使用End值
                double y = (item.Value.End / info.YMaxValue) * info.YAxisHeight;
                // Line series plot the End member of each pair and clamp it into 0..YAxisHeight,
                // so out-of-range values sit on the top or bottom of the axis.
                if (y > info.YAxisHeight)
                {
                    y = info.YAxisHeight;
                }
                else if (y < 0)
                {
                    y = 0;
                }

                // The oval is r wide and shifted back by r/2, so it is centred on (x, y).
                Contents.DrawOval(x - 0.03, y - 0.03, r, r, PaintOp.Fill);

                var currentPoint = new PointD(x, y);
                // 与前一天的点相邻时连接上一个点
                if (prevDate.HasValue && (item.Key - prevDate.Value).TotalDays == 1)
                {
                    // Only dates exactly one day apart are joined, so a missing or filtered-out
                    // day, or keys at different times of day, break the line. The ordering by date
                    // above makes prevDate the previous plotted date.
                    this.Contents.DrawLine(prevPoint, currentPoint);
                }

                prevDate = item.Key;
                prevPoint = currentPoint;
            }

            this.Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 绘制柱状数据
        /// </summary>
        private void DrawBarData(ChartInfo info, Dictionary<DateTime, NEsPair<double>> data, Color color)
        {
            this.Contents.SaveGraphicsState();
            this.Contents.Translate(info.Origin);

            Contents.SetLineWidth(1 / 1000.0);
            Contents.SetColorStroking(Color.Black);
            Contents.SetColorNonStroking(color);

            // 只取在选择的时间范围内的数据
            foreach (var item in data.Where(d => d.Key >= datePeriod.Begin && d.Key < datePeriod.End
                && MainForm.analysis != null
                && MainForm.analysis.UsedDatesForSummaryGraphic.Contains(d.Key)))
            {
                // 计算X轴位置
                double daysDiff = (item.Key - datePeriod.Begin).TotalDays;
                // Bars start at the left edge of their day slot, with no 0.5 offset, and are
                // 0.6*Xgap wide; they fill the left 60% of the slot while line and point markers
                // sit at its centre.
                double x = daysDiff * info.Xgap;

                // 计算柱子高度
                double y = (item.Value.Begin / info.YMaxValue) * info.YAxisHeight;
                // Bars use the Begin member of each pair and are clamped only at the top.
                if (y > info.YAxisHeight)
                {
                    y = info.YAxisHeight;
                }

                // Each bar rises from the X axis, filled with the series color and outlined in
                // black at line width 0.001.
                this.Contents.DrawRectangle(x, 0, info.Xgap * 0.6, y, PaintOp.FillStroke);
            }

            this.Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 绘制点数据
        /// </summary>
        private void DrawPointData(ChartInfo info, Dictionary<DateTime, NEsPair<double>> data, Color color)
        {
            this.Contents.SaveGraphicsState();
            this.Contents.Translate(info.Origin);
            Contents.SetColorStroking(color);
            Contents.SetColorNonStroking(color);

            // 只取在选择的时间范围内的数据
            foreach (var item in data.Where(d => d.Key >= datePeriod.Begin && d.Key < datePeriod.End
                && MainForm.analysis != null && MainForm.analysis.UsedDatesForSummaryGraphic.Contains(d.Key)))
            {
                // 计算X轴位置
                double daysDiff = (item.Key - datePeriod.Begin).TotalDays;
                // This uses the same centred x as line series. The point uses the Begin member,
                // clamped only at the top, and is an r_s dot shifted by r_s/2 so it is centred.
                double x = (daysDiff + 0.5) * info.Xgap;

                // 计算Y轴位置
                double y = (item.Value.Begin / info.YMaxValue) * info.YAxisHeight;
                if (y > info.YAxisHeight)
                {
                    y = info.YAxisHeight;
                }

                // 绘制点
                Contents.DrawOval(x - 0.02, y - 0.02, r_s, r_s, PaintOp.Fill);
            }

            this.Contents.RestoreGraphicsState();
        }
    }
}
