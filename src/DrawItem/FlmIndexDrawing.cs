/*
 * Draws a time-series curve for segmented sample data on a chart panel. SetData turns each
 * segment's samples into a time-keyed dictionary on a fixed step grid. CalculateData then filters
 * each dictionary to the visible window and turns it into points whose X is a pixel position and
 * whose Y is the sample divided by 100. Drawing paints grid lines, the Y axis and those points,
 * and GetValue reads a value at a given time back from the same dictionaries. SetData must run
 * first, and the static step spacing is shared by all three and by every instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using BelteTia.SysConfig;

namespace BelteTia.DrawItem
{
    public class FlmIndexDrawing : DrawingBase
    {
        /// <summary>
        /// 允许使用的时间段
        /// </summary>
        private List<NEsPair<DateTime>> useTimeList = new List<NEsPair<DateTime>>();
        /// <summary>
        /// This is the sample spacing in milliseconds used by every key and lookup, taken from
        /// periodDic in SetData. The public Period property is separate, and nothing here reads it.
        /// </summary>
        private static int period = 2000;

        /// <summary>
        /// 数据（以时间为正常计算数据）
        /// </summary>
        private List<Dictionary<DateTime, short>> dataListDict = new List<Dictionary<DateTime, short>>();
        /// <summary>
        /// One point array per segment, in the order of dataListDict; X is already a pixel
        /// position, while Y is the raw sample divided by 100 and becomes pixels only in DrawWave.
        /// </summary>
        private List<PointF[]> pointArrayList = new List<PointF[]>();

        public static int Period { get; set; }

        public FlmIndexDrawing()
        {
            UpdateItemLanguage();
            MaxValue = 1f;
            // Records this type's maximum of 1, with a second value of 1, in the table shared
            // across drawing types, keyed by the runtime type.
            DrawTypeMaxVlaue.dictionary[this.GetType()] = new Tuple<float, float>(MaxValue, 1);
            try
            {
                // If the saved color string cannot be parsed, the catch falls back to blue and
                // saves blue as the setting.
                WaveBrush = new SolidBrush(ColorTranslator.FromHtml(SystemSettings.Color_FLM));
            }
            catch (Exception)
            {
                WaveBrush = new SolidBrush(Color.Blue);
                SystemSettings.Color_FLM = ColorTranslator.ToHtml(Color.Blue);
            }
        }

        public override void SetData(dynamic dataSource, Dictionary<NEsPair<DateTime>, double> periodDic, DateTime selectedDate, int type = 0)
        {
            SelectedDate = selectedDate;
            PeriodDic = periodDic;

            useTimeList.Clear();
            dataListDict.Clear();
            pointArrayList.Clear();

            DateTime lastEndTime = new DateTime();
            // Each item needs a Key of NEsPair<DateTime> that is present in periodDic and a Value
            // that enumerates shorts; a key missing from periodDic makes the indexer throw.
            foreach (var item in dataSource)
            {
                // useTimeList and dataListDict grow together, so an index into one finds the same
                // segment in the other; GetValue relies on this.
                useTimeList.Add(item.Key);

                // data
                Dictionary<DateTime, short> dataList = new Dictionary<DateTime, short>();

                // The static period is overwritten for each segment, so after the loop it holds
                // the last segment's step, which CalculateData and GetValue then use for every
                // segment; for example, 1999.6 ms rounds to 2000.
                period = (int)Math.Round((double)periodDic[item.Key]);
                DateTime tStatBeg = item.Key.Begin;
                // A segment starting exactly at midnight continues from the last key of an earlier
                // segment that ended at midnight, rather than from midnight itself, so the step
                // grid runs on across the day boundary.
                if (tStatBeg == tStatBeg.Date)
                {
                    if (lastEndTime != new DateTime())
                        tStatBeg = lastEndTime;
                }
                int i = 0;
                foreach (var sample in item.Value)
                {
                    if (i == 0)
                        dataList.Add(tStatBeg, sample);

                    // Each sample is keyed at the end of its own period step, so the first sample
                    // fills two keys: one at the segment start and one a step later. This makes
                    // the curve begin exactly at the segment start.
                    tStatBeg = tStatBeg.AddMilliseconds(period);
                    dataList.Add(tStatBeg, sample);
                    i++;
                }
                // With Begin 10:00:00, period 2000 and samples 5, 7, 9, the keys are 10:00:00 and
                // 10:00:02 (5), 10:00:04 (7) and 10:00:06 (9); an End of 10:00:07 falls inside the
                // next step, so 10:00:07 also gets 9. Ends at midnight skip this step.
                if (dataList.Count > 0 && item.Key.End != item.Key.End.Date)
                {
                    var last = dataList.Last();
                    // When the segment end falls inside the last step, the last value is repeated
                    // at the exact end time. The curve then reaches the end instead of stopping up
                    // to one period short.
                    if (last.Key < item.Key.End && last.Key.AddMilliseconds(period) > item.Key.End)
                    {
                        dataList.Add(item.Key.End, last.Value);
                    }
                }
                dataListDict.Add(dataList);
                // Only a segment ending at midnight sets lastEndTime, to its last key, which can
                // lie past the segment end.
                if (item.Key.End == item.Key.End.Date)
                {
                    lastEndTime = dataList.Last().Key;
                }
            }
            CalculateData();
        }

        public override void SetColor(Color tColor)
        {
            base.SetColor(tColor);
            // The setting is written from WaveBrush after the base call, so it saves whatever
            // color the base call left on the brush.
            SystemSettings.Color_FLM = ColorTranslator.ToHtml(WaveBrush.Color);
        }

        protected override void CalculateData()
        {
            // Nothing is computed until both window bounds are set; otherwise pointArrayList keeps
            // its contents.
            if (BeginTime != new DateTime() && EndTime != new DateTime())
            {
                pointArrayList.Clear();

                // The window must lie between noon of SelectedDate and noon of the next day;
                // otherwise the method returns with pointArrayList empty, so nothing is drawn.
                if (BeginTime < SelectedDate.AddHours(12) || EndTime > SelectedDate.AddHours(12 + 24))
                {
                    // 异常情况 时间不在范围内
                    return;
                }

                float maxValueAllList = 0;
                float valueMaxList = 0;
                foreach (var dataList in dataListDict)
                {
                    // Together the two conditions keep keys from BeginTime minus one period to
                    // EndTime plus one period, so the sample just outside each edge is kept and
                    // the line reaches both window edges.
                    List<KeyValuePair<DateTime, short>> inWindow = dataList.Where(x => x.Key.AddMilliseconds(period) >= BeginTime && x.Key <= EndTime
                    || x.Key >= BeginTime && x.Key.AddMilliseconds(-1 * period) <= EndTime).ToList();
                    List<PointF> pointList = new List<PointF>(inWindow.Count);
                    for (int i = 0; i < inWindow.Count(); i++)
                    {
                        if (i == 0)
                        {
                            // A first sample at or before BeginTime is drawn at BeginTime's X with
                            // its own value, not an interpolated one, so the curve starts at the
                            // left edge instead of off-screen.
                            if (inWindow[i].Key <= BeginTime)
                            {
                                pointList.Add(new PointF(GetXPosition(BeginTime), inWindow[i].Value / 100f));
                                continue;
                            }
                        }
                        pointList.Add(new PointF(GetXPosition(inWindow[i].Key), inWindow[i].Value / 100f));
                    }

                    if (pointList.Count > 0)
                    {
                        valueMaxList = pointList.Max(f => f.Y);
                        if (valueMaxList > maxValueAllList)
                        {
                            maxValueAllList = valueMaxList;
                        }
                    }
                    // An empty array is still added, which keeps one entry per segment.
                    pointArrayList.Add(pointList.ToArray());
                }

                if (maxValueAllList < MaxValue * 0.85)
                {
                    SetScaleToMin();
                }
                else
                {
                    SetScaleToMin();
                }
            }
        }

        /// <summary>
        /// 取当前值
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public override string GetValue(DateTime time)
        {
            // No value is given outside the window, or when the window spans more than 30 minutes.
            if (time < BeginTime || time > EndTime)
                return null;
            TimeSpan span = EndTime - BeginTime;
            if (span.TotalMinutes > 30)
                return null;
            NEsPair<DateTime> pair = useTimeList.FirstOrDefault(f => f.Begin <= time && f.End > time);
            string retString;
            if (pair != null)
            {
                int pairIndex = useTimeList.IndexOf(pair);
                // The bracketing keys come from rounding the time down to a multiple of period
                // from the segment Begin; with Begin 10:00:00, period 2000 and time 10:00:03.5,
                // delta is 1500, so t1 is 10:00:02 and t2 is 10:00:04.
                double delta = (time - pair.Begin).TotalMilliseconds % period;
                try
                {
                    DateTime t1 = time.AddMilliseconds(-1 * delta);
                    DateTime t2 = time.AddMilliseconds(period - delta);
                    // The dictionary indexer throws when a key is absent, for example when keys
                    // are shifted by a midnight continuation or t2 lies past the last sample, and
                    // the catch turns that into null.
                    short v1 = dataListDict[pairIndex][time.AddMilliseconds(-1 * delta)];
                    short v2 = dataListDict[pairIndex][time.AddMilliseconds(period - delta)];
                    // Both samples and the time are mapped to X positions and passed to GetYValue;
                    // the result is divided by 100, like the plotted Y, and formatted with two
                    // decimals.
                    double val = GetYValue(GetXPosition(t1), v1, GetXPosition(t2), v2, GetXPosition(time)) / 100d;
                    retString = val.ToString("f2");
                }
                catch (Exception)
                {
                    retString = null;
                }
            }
            else
            {
                return null;
            }
            return retString;
        }

        public override void Drawing(Graphics g, int t, int w)
        {
            // Any exception while drawing is swallowed, so a failure skips the remaining steps of
            // this frame without reaching the caller.
            try
            {
                base.Drawing(g, t, w);
                DrawDottedLines();
                DrawYAxis();
                DrawWave();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Y各数值轴
        /// </summary>
        private void DrawYAxis()
        {
            foreach (KeyValuePair<string, float> item in DrawingYAxisList)
            {
                if (CheckYPosition(item.Value))
                {
                    //画刻度
                    graphic.DrawLine(unitPen, titleRectWidth - markWidth, item.Value, titleRectWidth, item.Value);
                    //文字
                    SizeF size = graphic.MeasureString(item.Key, markFont);
                    // The label sits right-aligned 2 pixels left of the tick and is raised by 40%
                    // of its height so it lines up with the tick.
                    int intX = (int)(titleRectWidth - markWidth - size.Width - 2);
                    int intY = (int)(item.Value - (size.Height * (0.4)));
                    using (var brush = new SolidBrush(Color.FromArgb(153, 153, 153)))
                    {
                        graphic.DrawString(item.Key, markFont, brush, intX, intY);
                    }
                }
            }
            //画坐标轴
            graphic.DrawLine(unitPen, titleRectWidth, top + margin, titleRectWidth, top + titleRectHeight - margin);
        }

        /// <summary>
        /// 画曲线
        /// </summary>
        private void DrawWave()
        {
            if (pointArrayList != null)
            {
                foreach (var item in pointArrayList)
                {
                    // Arrays of fewer than two points are skipped, since a line needs two.
                    if (item.Length > 1)
                    {
                        PointF[] screenPoints = new PointF[item.Length];
                        for (int j = 0; j < item.Length; j++)
                        {
                            // Only Y is converted here, because X was already set in pixels by
                            // CalculateData.
                            screenPoints[j] = new PointF(item[j].X, GetYPosition(item[j].Y));
                        }
                        using (var pen = new Pen(WaveBrush))
                        {
                            graphic.DrawLines(pen, screenPoints);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 画横向缩写线
        /// </summary>
        private void DrawDottedLines()
        {
            int indexDraw = 0;
            foreach (KeyValuePair<string, float> item in DrawingYAxisList)
            {
                if (CheckYPosition(item.Value))
                {
                    if (indexDraw % 2 == 0)//两条线画一次
                    {
                        graphic.DrawLine(dashPenH, titleRectWidth - 2, item.Value, width, item.Value);
                    }
                }
                // The counter advances for every entry, visible or not, so lines go on entries at
                // even positions in DrawingYAxisList rather than on every second visible one.
                indexDraw++;
            }
        }

        public override void UpdateItemLanguage()
        {
            string masterTitle;
            string subTitle;
            // SplitFirstLine divides the resource string into the part stored as TitleBefore and
            // the part stored as Title.
            SplitFirstLine(MainForm.resourceManager.GetString("detailGraph_flm_title", MainForm.cultureInfo),
                out masterTitle, out subTitle);
            TitleBefore = masterTitle;
            Title = subTitle;
            WorkUnit = MainForm.resourceManager.GetString("detailGraph_flm_unit", MainForm.cultureInfo);
        }
    }
}
