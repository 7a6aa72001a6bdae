/*
 * Draws one waveform strip of a detail chart: a sample series chosen by a selector delegate,
 * plotted on a time axis whose start can move forward to where the data begins.
 * CalculateDynamicTimeRange takes the period dictionary from periodSelector, lets the base compute
 * the window, and may then narrow the start to the hour of the earliest keyed segment in a
 * noon-to-noon range. DrawDetailChartContent shifts the shared chart origin, draws the axes, and
 * calls DrawWaveformData. DrawWaveformData detects whether the source holds short, double or byte
 * samples and hands it to the matching routine. Each routine places sample i at segment begin plus
 * i × period milliseconds, keeps at most about 3000 points per segment, scales by dataType, clamps
 * to the axis and strokes the points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using PdfFileWriter;
using BelteTia.EDFFile;

namespace BelteTia.PDFData
{
    /// <summary>
    /// 支持动态时间轴的数据曲线图绘制器
    /// </summary>
    public class WaveformChartDrawer : DetailChartDrawerBase
    {
        private Color waveColor;
        /// <summary>
        /// Returns the sample source as object. It is drawn only when it is an enumerable of pairs
        /// keyed by NEsPair&lt;DateTime&gt; with short, double or byte sequences; any other shape
        /// draws nothing.
        /// </summary>
        private Func<DetailGraphicsData, object> dataSourceSelector;
        /// <summary>
        /// Maps each segment key to its sample period, used in milliseconds via AddMilliseconds.
        /// Segments with no entry here are skipped when drawing.
        /// </summary>
        private Func<DetailGraphicsData, Dictionary<NEsPair<DateTime>, double>> periodSelector;
        /// <summary>
        /// Chooses the y formula in the short and double routines, and enables zero-gap splitting
        /// (SpO2, BPM) in the byte routine.
        /// </summary>
        private WaveformDataType dataType;
        private bool showLegend;
        private string legendText;

        public WaveformChartDrawer(DetailGraphicsData detailGraphics, DateTime date, string title, string unit,
            Color waveColor, ChartInfo chartInfo, Func<DetailGraphicsData, object> dataSourceSelector,
            Func<DetailGraphicsData, Dictionary<NEsPair<DateTime>, double>> periodSelector, 
            WaveformDataType dataType, bool showLegend, string legendText = null)
            : base(detailGraphics, date, title, unit, chartInfo, null)
        {
            this.waveColor = waveColor;
            this.dataSourceSelector = dataSourceSelector;
            this.periodSelector = periodSelector;
            this.dataType = dataType;
            this.showLegend = showLegend;
            // A null or empty legend text falls back to the title.
            this.legendText = string.IsNullOrEmpty(legendText) ? title : legendText;
        }

        // 不带图例文字的构造函数
        public WaveformChartDrawer(DetailGraphicsData detailGraphics, DateTime date, string title, string unit,
            Color waveColor, ChartInfo chartInfo, Func<DetailGraphicsData, object> dataSourceSelector,
            Func<DetailGraphicsData, Dictionary<NEsPair<DateTime>, double>> periodSelector, 
            WaveformDataType dataType, bool showLegend = false)
            : base(detailGraphics, date, title, unit, chartInfo, null)
        {
            this.waveColor = waveColor;
            this.dataSourceSelector = dataSourceSelector;
            this.periodSelector = periodSelector;
            this.dataType = dataType;
            this.showLegend = showLegend;
            this.legendText = title;
        }

        /// <summary>
        /// The forwarded call resolves to the overload without legendText, because that overload
        /// needs no default filled in. As a result there is no legend, the data type is Other, and
        /// the legend text is the title.
        /// </summary>
        public WaveformChartDrawer(DetailGraphicsData detailGraphics, DateTime date, string title, string unit,
            Color waveColor, ChartInfo chartInfo, Func<DetailGraphicsData, object> dataSourceSelector,
            Func<DetailGraphicsData, Dictionary<NEsPair<DateTime>, double>> periodSelector)
            : this(detailGraphics, date, title, unit, waveColor, chartInfo, dataSourceSelector, periodSelector,
                  WaveformDataType.Other, false)
        { }

        /// <summary>
        /// 基于实际数据计算动态时间范围
        /// </summary>
        protected override void CalculateDynamicTimeRange()
        {
            // 首先尝试从数据获取period字典
            var dictFromData = periodSelector(detailGraphics);
            // This must run before the base calculation so that the base sees the selector's
            // dictionary instead of the constructor's null.
            if (dictFromData != null)
            {
                periodDict = dictFromData;
            }

            // 计算基础时间范围
            base.CalculateDynamicTimeRange();

            // 若仍为24小时且没有period字典，则根据数据key调整
            if (totalHours == 24 && periodDict == null)
            {
                // Runs only when the base left a full 24-hour window and no period dictionary is
                // set.
                CalculateFromDataKeys();
            }
        }

        /// <summary>
        /// 基于数据key的时间戳调整时间范围
        /// </summary>
        private void CalculateFromDataKeys()
        {
            var dataSource = dataSourceSelector(detailGraphics);
            var periodDictFromMethod = periodSelector(detailGraphics);

            // Both selectors must return data; otherwise the base window is kept.
            if (dataSource == null || periodDictFromMethod == null) return;

            // 标准12点-次日12点时间范围
            DateTime standardBegin = date.AddHours(12);
            // The search window runs from 12 to 36 hours after date; it excludes the end.
            DateTime standardEnd = date.AddHours(36);

            // 获取所有数据key
            IEnumerable<NEsPair<DateTime>> keys = null;

            // Uses the same type tests as DrawWaveformData. An unrecognized source leaves keys
            // null, and the range is left unchanged.
            if (dataSource is IEnumerable<KeyValuePair<NEsPair<DateTime>, IEnumerable<short>>> shortData)
                keys = shortData.Select(kvp => kvp.Key);
            else if (dataSource is IEnumerable<KeyValuePair<NEsPair<DateTime>, IEnumerable<double>>> doubleData)
                keys = doubleData.Select(kvp => kvp.Key);
            else if (dataSource is IEnumerable<KeyValuePair<NEsPair<DateTime>, IEnumerable<byte>>> byteData)
                keys = byteData.Select(kvp => kvp.Key);

            // A key counts only if it has a period entry and its Begin falls inside the search
            // window. Its End is not checked here.
            if (keys != null)
            {
                // 在12点到次日12点范围内寻找数据
                var dataInRange = keys
                    .Where(key => periodDictFromMethod.ContainsKey(key) &&
                                 key.Begin >= standardBegin && key.Begin < standardEnd)
                    .ToList();

                if (dataInRange.Any())
                {
                    // 调整起始时间到实际数据开始时间
                    var actualDataStart = dataInRange.Min(key => key.Begin);
                    // The start is floored to the whole hour. For example, an earliest Begin at
                    // date + 21:47 becomes 21:00, and with the end at date + 36 h, totalHours
                    // becomes 15.
                    dynamicBegin = new DateTime(actualDataStart.Year, actualDataStart.Month,
                                               actualDataStart.Day, actualDataStart.Hour, 0, 0);
                    // Flooring cannot move the start below the window start, since every key's
                    // Begin is at or after it; this line keeps that bound explicit.
                    if (dynamicBegin < standardBegin) dynamicBegin = standardBegin;

                    dynamicEnd = standardEnd;
                    // The new totalHours feeds Xgap in DrawWaveformData, so the narrowed range
                    // stretches across the full axis length.
                    totalHours = (dynamicEnd - dynamicBegin).TotalHours;
                }
            }
        }

        /// <summary>
        /// 绘制详细图表的具体内容
        /// </summary>
        protected override void DrawDetailChartContent()
        {
            double posX = chartInfo.Origin.X;
            double posY = chartInfo.Origin.Y;

            if (showLegend)
            {
                // The legend bar is 0.2 high, placed 2.3 above the original origin, and spans the
                // X axis.
                DrawHeader(posX, posY + 2.3, chartInfo.XAxisLength, 0.2);
                // chartInfo is changed in place, so the raised origin and taller Y axis persist on
                // the shared object, and each further call adds again.
                chartInfo.Origin = new PointD(posX, posY + 0.2);

                chartInfo.YAxisHeight += 0.2;
            }
            else
            {
                // Without a legend, the plot moves up 0.28 and the Y axis grows by 0.25 to use the
                // freed space.
                chartInfo.Origin = new PointD(posX, posY + 0.28);

                chartInfo.YAxisHeight += 0.25;
            }

            DrawYAxis(chartInfo, null);
            DrawDynamicDetailXAxis(chartInfo);
            DrawData(chartInfo);
            DrawDynamicTime(chartInfo, date);
        }

        /// <summary>
        /// 获取图表高度
        /// </summary>
        protected override double GetChartHeight()
        {
            return 3.15;
        }

        /// <summary>
        /// 获取位移偏移量
        /// </summary>
        protected override double GetPositionOffset()
        {
            return 2.9;
        }

        /// <summary>
        /// 是否显示图例
        /// </summary>
        protected override bool ShouldShowLegend()
        {
            return showLegend;
        }

        /// <summary>
        /// 绘制数据曲线
        /// </summary>
        protected override void DrawData(ChartInfo info)
        {
            DrawWaveformData(info);
        }

        /// <summary>
        /// 绘制头部图例
        /// </summary>
        protected override void DrawHeader(double posX, double posY, double width, double height)
        {
            // Returns before any graphics-state save, so with no legend nothing is pushed or
            // drawn.
            if (!showLegend) return;

            Contents.SaveGraphicsState();
            Contents.Translate(posX, posY);
            Contents.SetLineWidth(0.005);
            Contents.SetColorStroking(Color.LightGray);
            Contents.DrawRectangle(0, 0, width, height, PaintOp.Stroke);

            // The legend text starts at 0.7. The sample line in waveColor runs from marginBottom
            // to 0.65 at height 0.09, just left of the text.
            Contents.DrawText(normalFont, 8, 0.7, 0.05, legendText);

            Contents.SetLineWidth(0.01);
            Contents.SetColorStroking(waveColor);
            Contents.DrawLine(marginBottom, 0.09, 0.65, 0.09);
            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 核心：绘制所有类型的曲线
        /// </summary>
        private void DrawWaveformData(ChartInfo info)
        {
            Contents.SaveGraphicsState();

            Contents.Translate(info.Origin);
            Contents.SetColorStroking(waveColor);
            Contents.SetLineWidth(0.002);

            // 1. 动态获取选择器返回的对象
            var dataSource = dataSourceSelector(detailGraphics);
            // This local shadows the periodDict field and comes from a fresh selector call, so
            // drawing does not depend on what CalculateDynamicTimeRange stored.
            var periodDict = periodSelector(detailGraphics);

            if (dataSource == null || periodDict == null)
            {
                // The state is restored before the early return, so the save/restore pair stays
                // balanced.
                Contents.RestoreGraphicsState();
                return;
            }

            // 2. 自动检测数据类型
            IEnumerable<NEsPair<DateTime>> keys = null;
            if (dataSource is IEnumerable<KeyValuePair<NEsPair<DateTime>, IEnumerable<short>>> shortData)
                keys = shortData.Select(kvp => kvp.Key);
            else if (dataSource is IEnumerable<KeyValuePair<NEsPair<DateTime>, IEnumerable<double>>> doubleData)
                keys = doubleData.Select(kvp => kvp.Key);
            else if (dataSource is IEnumerable<KeyValuePair<NEsPair<DateTime>, IEnumerable<byte>>> byteData)
                keys = byteData.Select(kvp => kvp.Key);

            // Xgap is set only for a recognized source type. For an unrecognized type none of the
            // branches below draws anything.
            if (keys != null)
            {
                info.Xgap = info.XAxisLength / totalHours;
            }

            // 3. 根据数据类型调用不同的绘图方法
            if (dataSource is IEnumerable<KeyValuePair<NEsPair<DateTime>, IEnumerable<short>>> shortDataSource)
            {
                DrawShortDataWithRange(info, shortDataSource, periodDict);
            }
            else if (dataSource is IEnumerable<KeyValuePair<NEsPair<DateTime>, IEnumerable<double>>> doubleDataSource)
            {
                DrawDoubleDataWithRange(info, doubleDataSource, periodDict);
            }
            else if (dataSource is IEnumerable<KeyValuePair<NEsPair<DateTime>, IEnumerable<byte>>> byteDataSource)
            {
                DrawByteDataWithRange(info, byteDataSource, periodDict);
            }

            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 绘制short类型数据（压力数据）
        /// </summary>
        private void DrawShortDataWithRange(ChartInfo info, IEnumerable<KeyValuePair<NEsPair<DateTime>, IEnumerable<short>>> dataSource,
            Dictionary<NEsPair<DateTime>, double> periodDict)
        {
            // Only segments lying wholly inside the dynamic window are drawn; a segment crossing
            // either edge is skipped entirely.
            foreach (var dataItem in dataSource.Where(d =>
                     d.Key.End <= dynamicEnd && d.Key.Begin >= dynamicBegin))
            {
                if (!periodDict.ContainsKey(dataItem.Key)) continue;

                double period = periodDict[dataItem.Key];
                // The samples are materialized into a list for indexed access and Count.
                var data = dataItem.Value.ToList();

                if (data.Count == 0) continue;

                // Thinning step: 9000 samples give a step of 3, about 3000 points, while anything
                // under 6000 gives a step of 1.
                int stepSize = Math.Max(1, data.Count / 3000);
                var validPoints = new List<PointF>();

                for (int i = 0; i < data.Count; i += stepSize)
                {
                    // The offset uses the original index i, so skipped samples keep correct
                    // timing. For example, i = 600 with a period of 100 ms is one minute after the
                    // segment begin.
                    double msOffset = i * period;
                    DateTime pointTime = dataItem.Key.Begin.AddMilliseconds(msOffset);

                    // Hours from the window start times units per hour. For example, 1.5 h with
                    // Xgap 0.25 gives x = 0.375.
                    double x = (pointTime - dynamicBegin).TotalHours * info.Xgap;

                    // 压力数据特殊处理
                    double y;
                    if (dataType == WaveformDataType.Pressure)
                    {
                        // Pressure samples are divided by 10 before scaling. For example, 150
                        // becomes 15.0, which with YMaxValue 30 and YAxisHeight 2 gives y = 1.
                        y = (data[i] / 10.0) / info.YMaxValue * info.YAxisHeight; // 单位转换
                    }
                    else
                    {
                        y = data[i] / info.YMaxValue * info.YAxisHeight;
                    }

                    // 裁剪到Y轴范围内
                    if (y > info.YAxisHeight) y = info.YAxisHeight;
                    else if (y < 0) y = 0;

                    // The result is stored as float, which is the point type DrawPolygon takes
                    // here.
                    validPoints.Add(new PointF((float)x, (float)y));
                }

                // At least two points are needed to stroke a line, so a segment reduced to one
                // point draws nothing.
                if (validPoints.Count > 1)
                {
                    Contents.DrawPolygon(validPoints.ToArray(), PaintOp.Stroke);
                }
            }
        }

        /// <summary>
        /// 绘制double类型数据
        /// </summary>
        private void DrawDoubleDataWithRange(ChartInfo info, IEnumerable<KeyValuePair<NEsPair<DateTime>, IEnumerable<double>>> dataSource,
            Dictionary<NEsPair<DateTime>, double> periodDict)
        {
            foreach (var dataItem in dataSource.Where(d =>
                     d.Key.End <= dynamicEnd && d.Key.Begin >= dynamicBegin))
            {
                if (!periodDict.ContainsKey(dataItem.Key)) continue;

                double period = periodDict[dataItem.Key];
                var data = dataItem.Value.ToList();

                if (data.Count == 0) continue;

                int stepSize = Math.Max(1, data.Count / 3000);
                var validPoints = new List<PointF>();

                for (int i = 0; i < data.Count; i += stepSize)
                {
                    double msOffset = i * period;
                    DateTime pointTime = dataItem.Key.Begin.AddMilliseconds(msOffset);

                    double x = (pointTime - dynamicBegin).TotalHours * info.Xgap;

                    // 根据数据类型选择不同的计算公式
                    double y;
                    if (dataType == WaveformDataType.Chaoqi)
                    {
                        // Chaoqi samples are scaled by 1000 first. For example, 0.25 becomes 250
                        // before division by YMaxValue.
                        y = data[i] * 1000d / info.YMaxValue * info.YAxisHeight;
                    }
                    else if (dataType == WaveformDataType.IERatio)
                    {
                        // IERatio plots 100 / (value + 1). For example, 1 gives 50 and 3 gives 25,
                        // while exactly 0 is drawn at the axis.
                        y = data[i] == 0 ? 0 : (100 / (data[i] + 1) / info.YMaxValue * info.YAxisHeight);
                    }
                    else
                    {
                        y = data[i] / info.YMaxValue * info.YAxisHeight;
                    }

                    // 裁剪到Y轴范围内
                    if (y > info.YAxisHeight) y = info.YAxisHeight;
                    else if (y < 0) y = 0;

                    validPoints.Add(new PointF((float)x, (float)y));
                }

                if (validPoints.Count > 1)
                {
                    Contents.DrawPolygon(validPoints.ToArray(), PaintOp.Stroke);
                }
            }
        }

        /// <summary>
        /// 绘制byte类型数据
        /// </summary>
        private void DrawByteDataWithRange(ChartInfo info, IEnumerable<KeyValuePair<NEsPair<DateTime>, IEnumerable<byte>>> dataSource,
            Dictionary<NEsPair<DateTime>, double> periodDict)
        {
            foreach (var dataItem in dataSource.Where(d =>
                     d.Key.End <= dynamicEnd && d.Key.Begin >= dynamicBegin))
            {
                if (!periodDict.ContainsKey(dataItem.Key)) continue;

                double period = periodDict[dataItem.Key];
                var data = dataItem.Value.ToList();

                if (data.Count == 0) continue;

                int stepSize = Math.Max(1, data.Count / 3000);
                // Only SpO2 and BPM treat a zero sample as a gap. Other byte series plot zero at
                // the axis.
                bool shouldClip = (dataType == WaveformDataType.SpO2 || dataType == WaveformDataType.BPM);

                var validPoints = new List<PointF>();

                for (int i = 0; i < data.Count; i += stepSize)
                {
                    // 脱落截断逻辑（仅 SpO2 和 BPM）
                    if (shouldClip && data[i] == 0)
                    {
                        // 检测到脱落：绘制当前累积的波形
                        if (validPoints.Count > 1)
                        {
                            // At a zero sample, the run gathered so far is stroked as its own
                            // line. For example, 95, 96, 0, 97, 98 gives two separate lines. Only
                            // sampled indices are checked, so a zero skipped by stepSize does not
                            // split the line.
                            Contents.DrawPolygon(validPoints.ToArray(), PaintOp.Stroke);
                        }
                        // Clearing starts a new run, so no line bridges the gap.
                        validPoints.Clear();
                        continue;
                    }

                    double msOffset = i * period;
                    DateTime pointTime = dataItem.Key.Begin.AddMilliseconds(msOffset);

                    double x = (pointTime - dynamicBegin).TotalHours * info.Xgap;
                    double y = data[i] / info.YMaxValue * info.YAxisHeight;

                    // 裁剪到Y轴范围内
                    if (y > info.YAxisHeight) y = info.YAxisHeight;
                    else if (y < 0) y = 0;

                    validPoints.Add(new PointF((float)x, (float)y));
                }

                // Strokes the last run left after the loop, whether or not any gap occurred.
                if (validPoints.Count > 1)
                {
                    Contents.DrawPolygon(validPoints.ToArray(), PaintOp.Stroke);
                }
            }
        }
    }
}
