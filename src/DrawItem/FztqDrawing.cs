/*
 * Draws a flow-rate curve made of one or more timed data segments. SetData turns each segment's
 * samples into a time-to-value map and then calls CalculateData, which turns the samples inside
 * the current view into X positions paired with raw values. Drawing converts those values to
 * screen Y and draws them after the grid and axis. GetValue reads the same maps to interpolate the
 * value at a hovered time. The three lists are cleared and refilled together and share one index
 * per segment, so their order must stay aligned.
 */
using BelteTia.SysConfig;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

namespace BelteTia.DrawItem
{
    public class FztqDrawing : DrawingBase
    {
        /// <summary>
        /// Segment time ranges, in the same order as dataListDict; GetValue finds a segment here
        /// and uses its index to pick the map.
        /// </summary>
        private List<NEsPair<DateTime>> useTimeList = new List<NEsPair<DateTime>>();
        private List<Dictionary<DateTime, double>> dataListDict = new List<Dictionary<DateTime, double>>();
        /// <summary>
        /// One array per segment after CalculateData: X is a screen position and Y is still the raw
        /// sample value.
        /// </summary>
        private List<PointF[]> pointArrayList = new List<PointF[]>();
        public FztqDrawing()
        {
            UpdateItemLanguage();
            MaxValue = 35;
            // Registers this chart type's maximum value together with 3.5F, keyed by the runtime
            // type.
            DrawTypeMaxVlaue.dictionary[GetType()] = new Tuple<float, float>(MaxValue, 3.5F);
            try
            {
                // The stored HTML colour is parsed here; if parsing fails, blue is used and also
                // written back to the setting.
                WaveBrush = new SolidBrush(ColorTranslator.FromHtml(SystemSettings.Color_FLOW));
            }
            catch (Exception)
            {
                WaveBrush = new SolidBrush(Color.Blue);
                SystemSettings.Color_FLOW = ColorTranslator.ToHtml(Color.Blue);
            }
        }

        public override void SetData(object dataSource, Dictionary<NEsPair<DateTime>, double> periodDic, DateTime selectedDate, int type = 0)
        {

            SelectedDate = selectedDate;
            PeriodDic = periodDic;

            dynamic rawData = dataSource;
            //初始化一个useTimeList
            useTimeList.Clear();
            dataListDict.Clear();
            pointArrayList.Clear();
            foreach (var item in rawData)
            {

                useTimeList.Add(item.Key);
                Dictionary<DateTime, double> data_Dict = new Dictionary<DateTime, double>();
                // Every segment key must be present in periodDic, or this lookup throws. The
                // period must also be positive; with zero, the second Add below reuses Begin and
                // throws.
                double period = PeriodDic[item.Key];
                DateTime currentDate = item.Key.Begin;
                int count = 0;
                foreach (dynamic sample in item.Value)
                {
                    // The first sample is stored at Begin and again one period later, so sample i
                    // ends up at Begin+(i+1)·period. Example: Begin 10:00:00, period 1000 ms,
                    // samples [5,6] give 10:00:00→5, 10:00:01→5, 10:00:02→6.
                    if (count == 0)
                    {
                        data_Dict.Add(item.Key.Begin, sample);
                    }
                    currentDate = currentDate.AddMilliseconds(period);
                    data_Dict.Add(currentDate, sample);
                    count++;
                }
                if (data_Dict.Count > 0)
                {
                    var last = data_Dict.Last();

                    // If the last key falls less than one period before End, End gets the last
                    // value. Example: with the keys above and End 10:00:02.5, the entry
                    // 10:00:02.5→6 is added so the curve reaches the segment end.
                    if (last.Key < item.Key.End && last.Key.AddMilliseconds(period) > item.Key.End)
                    {
                        data_Dict.Add(item.Key.End, last.Value);
                    }
                }

                dataListDict.Add(data_Dict);
            }

            CalculateData();
        }
        public override void SetColor(Color tColor)
        {
            base.SetColor(tColor);
            // Saves the colour that base.SetColor gave the brush, so the next construction loads
            // it.
            SystemSettings.Color_FLOW = ColorTranslator.ToHtml(WaveBrush.Color);
        }
        protected override void CalculateData()
        {
            if (BeginTime != default(DateTime))
            {
                if (EndTime != default(DateTime))
                {
                    pointArrayList.Clear();
                    // The view must lie between 12 and 36 hours after SelectedDate; otherwise
                    // pointArrayList stays empty and nothing is drawn.
                    if (BeginTime < SelectedDate.AddHours(12) || EndTime > SelectedDate.AddHours(36))
                    {
                        return;
                    }
                    foreach (Dictionary<DateTime, double> dt in dataListDict)
                    {
                        int period = 10000;
                        // Keeps keys inside the view plus up to 10 s beyond either edge, so the
                        // line runs on past the borders instead of starting at the first inner
                        // sample.
                        List<KeyValuePair<DateTime, double>> list = dt.Where(f => f.Key.AddMilliseconds(period) >= BeginTime
                          && f.Key <= EndTime || f.Key >= BeginTime && f.Key.AddMilliseconds(-period) <= EndTime).ToList();
                        List<PointF> points = new List<PointF>(list.Count);
                        for (int i = 0; i < list.Count(); i++)
                        {
                            if (i == 0)
                            {
                                var item = list[i];
                                // A first point at or before BeginTime is clamped to BeginTime's X
                                // so the curve starts at the left edge.
                                if (item.Key <= BeginTime)
                                {
                                    points.Add(
                                     new PointF(GetXPosition(BeginTime),
                                     (float)list[i].Value));
                                    continue;
                                }
                            }

                            points.Add(
                                 new PointF(GetXPosition(list[i].Key),
                                 (float)list[i].Value)
                                );
                        }
                        pointArrayList.Add(points.ToArray());
                    }
                }
            }
        }
        public override string GetValue(DateTime time)
        {
            if (time < BeginTime || time > EndTime)
            {
                return null;
            }
            TimeSpan timeSpan = (EndTime - BeginTime);
            // No value is shown when the view spans more than 30 minutes.
            if (timeSpan.TotalMinutes > 30)
            {
                return null;
            }
            //从指定的时间段中搜寻出对应的时段
            var pair = useTimeList.FirstOrDefault(f => f.Begin <= time && f.End > time);
            if (pair != null)
            {
                //找到对应的Dictionary
                int index = useTimeList.IndexOf(pair);
                //获取此时间段的取值周期
                double period = PeriodDic[pair];
                // diff is the offset past the last sample grid point. Example: Begin 10:00:00,
                // period 1000 ms, time 10:00:01.4 gives diff 400, left 10:00:01 and right
                // 10:00:02.
                double diff = (time - pair.Begin).TotalMilliseconds % period;
                string result;
                try
                {
                    DateTime left = time.AddMilliseconds(-diff);
                    DateTime right = time.AddMilliseconds(period - diff);

                    // A grid point missing from the map throws KeyNotFoundException, which the
                    // catch turns into null.
                    double leftValue = dataListDict[index][time.AddMilliseconds(-diff)];
                    double rightValue = dataListDict[index][time.AddMilliseconds(period - diff)];
                    // Interpolates linearly in screen-X space between the two neighbouring
                    // samples, then formats the result with one decimal.
                    double value = GetYValue(GetXPosition(left), leftValue, GetXPosition(right), rightValue, GetXPosition(time));
                    result = value.ToString("f1");
                }
                catch (Exception)
                {
                    result = null;
                }
                return result;
            }
            else
            {
                return null;
            }
        }
        public override void Drawing(Graphics g, int t, int w)
        {
            try
            {
                // The base class draws first and sets the graphic and layout fields used below.
                // Any exception stops the rest of this drawing without reporting it.
                base.Drawing(g, t, w);
                graphic.DrawString(TitleBefore, titleFont, Brushes.Black, titleToLeftWidth, top + titleRectHeight / 2 - 30);
                DrawDottedLines();
                DrawYAxis();
                DrawWave();
            }
            catch (Exception)
            { }
        }
        //绘制Y轴
        private void DrawYAxis()
        {
            foreach (var item in DrawingYAxisList)
            {
                if (CheckYPosition(item.Value))
                {
                    graphic.DrawLine(unitPen, titleRectWidth - markWidth, item.Value, titleRectWidth, item.Value);

                    // Each label is right-aligned 2 px left of its tick and shifted up by 40% of
                    // its height so it sits about centred on the tick.
                    SizeF size = graphic.MeasureString(item.Key, markFont);
                    int textStart = (int)(titleRectWidth - markWidth - size.Width - 2);
                    int textTop = (int)(item.Value - size.Height * 0.4);
                    using (var brush = new SolidBrush(Color.FromArgb(153, 153, 153)))
                    {
                        graphic.DrawString(item.Key, markFont, brush, textStart, textTop);
                    }
                }
            }
            // The vertical axis line is inset by margin at both ends of the title area.
            graphic.DrawLine(unitPen, titleRectWidth, top + margin, titleRectWidth, top + titleRectHeight - margin);
        }
        private void DrawWave()
        {
            if (pointArrayList != null)
            {
                foreach (var item in pointArrayList)
                {
                    // DrawLines needs at least two points, so single-point segments are skipped.
                    if (item.Length > 1)
                    {
                        PointF[] screenPoints = new PointF[item.Length];
                        for (int i = 0; i < item.Length; i++)
                        {
                            // Y is converted from the raw value only here, at draw time.
                            screenPoints[i] = new PointF(item[i].X, GetYPosition(item[i].Y));
                        }
                        using (var pen = new Pen(WaveBrush, 1))
                        {
                            graphic.DrawLines(pen, screenPoints);
                        }
                    }
                }
            }
        }
        private void DrawDottedLines()
        {
            int i = 0;
            foreach (var item in DrawingYAxisList)
            {
                // i counts every entry, not only the visible ones, so dashed lines fall on
                // even-indexed ticks.
                if (CheckYPosition(item.Value) && i % 2 == 0)
                {
                    graphic.DrawLine(dashPenH, titleRectWidth - 2, item.Value, width, item.Value);
                }
                i++;
            }
        }

        public override void UpdateItemLanguage()
        {
            //split
            string beforeStr;
            string afterStr;
            // The localized title is split at its first line break: the first part is drawn above
            // the chart and the rest becomes Title.
            SplitFirstLine(MainForm.resourceManager.GetString("detailGraph_mv_title", MainForm.cultureInfo), out beforeStr, out afterStr);
            TitleBefore = beforeStr;
            Title = afterStr;
            WorkUnit = MainForm.resourceManager.GetString("detailGraph_mv_unit", MainForm.cultureInfo);
        }
    }
}
