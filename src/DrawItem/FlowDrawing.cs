/*
 * Draws a flow-rate trace with shaded CSR intervals and gives readouts for a time under the
 * cursor. Sample segments come in through the first SetData, which stamps each sample with a time.
 * CSR events come in through the second SetData. SetTime sets the visible window, and
 * CalculateData then turns the samples into decimated screen points. Drawing renders those points
 * with the title, axis, grid and a CSR legend. GetValue interpolates between the same decimated
 * samples and reports any CSR event that covers the time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using BelteTia.EDFFile;
using BelteTia.EDFFile.EdfFileStruct;

namespace BelteTia.DrawItem
{
    /// <summary>
    /// 流速绘制类
    /// </summary>
    public class FlowDrawing : DrawingBase
    {
        public FlowDrawing()
        {
            // Register this type's vertical range (100, 10) in the shared dictionary. Other code
            // can then look up the flow scale by type.
            UpdateItemLanguage();
            MaxValue = 100f;
            DrawTypeMaxVlaue.dictionary[GetType()] = new Tuple<float, float>(MaxValue, 10f);
            // If the configured colour string cannot be parsed, fall back to blue and write blue
            // back to the settings, so the next start parses cleanly.
            try
            {
                this.WaveBrush = new SolidBrush(ColorTranslator.FromHtml(SysConfig.SystemSettings.Color_FLOW));
            }
            catch (Exception)
            {
                this.WaveBrush = new SolidBrush(Color.Blue);
                SysConfig.SystemSettings.Color_FLOW = ColorTranslator.ToHtml(Color.Blue);
            }
        }
        /// <summary>
        /// These two lists are parallel by index: useTimeList[i] is a segment's time range and
        /// dataListDict[i] holds its samples keyed by timestamp. GetValue relies on that index
        /// match.
        /// </summary>
        private List<NEsPair<DateTime>> useTimeList = new List<NEsPair<DateTime>>();
        private List<Dictionary<DateTime, Int16>> dataListDict = new List<Dictionary<DateTime, Int16>>();

        /// <summary>
        /// One screen-point array per segment. X is already in pixels, but Y still holds the raw
        /// sample value until DrawWave converts it.
        /// </summary>
        private List<PointF[]> pointArrayList = new List<PointF[]>();

        /// <summary>
        /// The CSR events that fall in the current view or default window. UpdateCsrList sets it
        /// and DrawWave and GetValue read it.
        /// </summary>
        List<EDFData> csrlist;
        public List<EDFData> CsrDataS
        {
            get;
            set;
        }
        private Brush brushCsr = new SolidBrush(Color.FromArgb(64, 128, 128, 128));
        public Pen penBlack = new Pen(Color.Black);
        public Brush rightLetterBrush = new SolidBrush(Color.FromArgb(0x99, 0x99, 0x99));
        /// <summary>
        /// dataSource is enumerated dynamically as key/value pairs: a segment range and its
        /// samples. Every key must also be in periodDic, or the lookup throws. A segment's
        /// timestamps start at its Begin and step by its period in milliseconds. For example, with
        /// a 40 ms period the samples land at Begin, +40 ms, +80 ms and so on. A repeated timestamp
        /// makes Add throw.
        /// </summary>
        public override void SetData(object dataSource, Dictionary<NEsPair<DateTime>, double> periodDic, DateTime selectedDate, int type = 0)
        {
            this.SelectedDate = selectedDate;
            this.PeriodDic = periodDic;
            dynamic rawData = dataSource;
            this.useTimeList.Clear();
            this.dataListDict.Clear();
            this.pointArrayList.Clear();
            foreach (var item in rawData)
            {
                this.useTimeList.Add(item.Key);
                Dictionary<DateTime, Int16> dataList = new Dictionary<DateTime, Int16>();
                var period = PeriodDic[item.Key];
                var addTime = item.Key.Begin;
                foreach (var d in item.Value)
                {
                    dataList.Add(addTime, d);
                    addTime = addTime.AddMilliseconds(period);
                }
                dataListDict.Add(dataList);
            }
            CalculateData();
        }

        /// <summary>
        /// Only CSR events are accepted here. Any other type value leaves the stored events and
        /// filter unchanged.
        /// </summary>
        public override void SetData(object events, DateTime selectedDate, int type = 0)
        {
            if (type == (int)SleepEventType.Csr)
            {
                this.CsrDataS = (List<EDFData>)events;
                SelectedDate = selectedDate;
                UpdateCsrList();
            }
        }

        /// <summary>
        /// Recalculation runs only when the window really changes, so calling this again with the
        /// same times does no work.
        /// </summary>
        public override void SetTime(DateTime b, DateTime e)
        {
            if (b != this.BeginTime || e != this.EndTime)
            {
                this.BeginTime = b;
                this.EndTime = e;
                UpdateCsrList();
                CalculateData();
            }
        }

        /// <summary>
        /// Each event is treated as an interval that ends at RecordDate and starts Duration seconds
        /// earlier. If there is no selected date or no events, csrlist keeps its previous contents.
        /// </summary>
        private void UpdateCsrList()
        {
            if (CsrDataS != null)
            {
                if (SelectedDate != DateTime.MinValue)
                {
                    if (BeginTime != DateTime.MinValue && EndTime != DateTime.MinValue)
                    {
                        // This is an overlap test, so an event that is only partly in view is
                        // still kept.
                        csrlist = CsrDataS.Where(f =>
                        {
                            var begin = f.RecordDate.AddSeconds(-1 * f.Duration);
                            var end = f.RecordDate;
                            return begin < this.EndTime && end > this.BeginTime;
                        }).ToList();
                    }
                    else
                    {
                        // With no view window set, keep the events recorded between 12 and 36
                        // hours after the selected date.
                        csrlist = CsrDataS.Where(f => f.RecordDate >= SelectedDate.AddHours(12) && f.RecordDate <= SelectedDate.AddHours(36)).ToList();
                    }
                }
            }
        }

        public override void SetColor(Color tColor)
        {
            base.SetColor(tColor);
            // Save the brush colour that the base call applied, so the choice persists in the
            // settings.
            SysConfig.SystemSettings.Color_FLOW = ColorTranslator.ToHtml(WaveBrush.Color);
        }
        protected override void CalculateData()
        {
            if (BeginTime != DateTime.MinValue && EndTime != DateTime.MinValue)
            {
                pointArrayList.Clear();
                // A window reaching outside 12 to 36 hours after the selected date leaves
                // pointArrayList empty, so nothing is drawn.
                if (BeginTime < SelectedDate.AddHours(12) || EndTime > SelectedDate.AddHours(36))
                {
                    return;
                }
                foreach (var dataList in dataListDict)
                {
                    var list = dataList.Where(f => f.Key >= BeginTime && f.Key <= EndTime).ToList();
                    List<PointF> tempArray = new List<PointF>(list.Count);
                    for (int i = 0; i < list.Count(); i++)
                    {
                        // Keep every gapOffset-th sample, counted from the first sample inside the
                        // window, to thin out dense data.
                        if (i % gapOffset == 0)
                        {
                            tempArray.Add(new PointF(GetXPosition(list[i].Key), list[i].Value));
                        }
                    }
                    pointArrayList.Add(tempArray.ToArray());
                }
            }
        }

        /// <summary>
        /// The result is null outside the window, when the window spans more than 30 minutes, when
        /// no segment contains the time, or when a needed sample is missing.
        /// </summary>
        public override string GetValue(DateTime time)
        {
            if (time < this.BeginTime || time > this.EndTime)
            {
                return null;
            }

            //计算精准时间
            TimeSpan ts = this.EndTime - this.BeginTime;
            if (ts.TotalMinutes > 30) return null;

            // A segment contains the time when Begin is at or before it and End is after it.
            var segment = this.useTimeList.FirstOrDefault(f => f.Begin <= time && f.End > time);
            if (segment != null)
            {
                int index = this.useTimeList.IndexOf(segment);
                double step = PeriodDic[segment] * gapOffset;
                // This finds the two decimated samples around the time. For example, with a 40 ms
                // period and gapOffset 5 the step is 200 ms. A time 1,030 ms after Begin gives a
                // remainder of 30, so the samples at 1,000 ms and 1,200 ms are used.
                var disToBegin = (time - segment.Begin).TotalMilliseconds % step;
                try
                {
                    var yBeginTime = time.AddMilliseconds(-disToBegin);
                    var yTime = time.AddMilliseconds(step - disToBegin);

                    // Indexing the dictionary throws when either timestamp has no sample, for
                    // example past the segment's last sample. The empty catch below then turns
                    // that into a null result.
                    var yBegin = this.dataListDict[index][time.AddMilliseconds(-disToBegin)];
                    var yEnd = this.dataListDict[index][time.AddMilliseconds(step - disToBegin)];

                    // Interpolate linearly in pixel X between the two samples to get the value at
                    // the exact time.
                    double vY = GetYValue( GetXPosition(yBeginTime),
                                           yBegin,
                                           GetXPosition(yTime),
                                           yEnd,
                                           GetXPosition(time));
                    bool isHaveCsr = false;
                    DateTime tCSRBegin = new DateTime();
                    DateTime tCSREnd = new DateTime();
                    if (null != csrlist && csrlist.Count > 0)
                    {
                        // The first event whose interval strictly contains the time supplies the
                        // start and end shown in the readout.
                        foreach (var item in csrlist)
                        {
                            if (time < item.RecordDate && time > item.RecordDate.AddSeconds(-1 * item.Duration))
                            {
                                isHaveCsr = true;
                                tCSRBegin = item.RecordDate.AddSeconds(-1 * item.Duration);
                                tCSREnd = item.RecordDate;
                                break;
                            }
                        }
                    }
                    if (isHaveCsr)
                    {
                        return vY.ToString("f1") + "\r\nCSR:" + tCSRBegin.ToString("HH:mm") + " - " + tCSREnd.ToString("HH:mm");
                    }
                    else
                    {
                        return vY.ToString("f1");
                    }                   
                }
                catch (Exception)
                {
                }              
            }
            else
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Geometry and the Graphics object are stored in fields first, because the helper methods
        /// draw through them. Any exception is swallowed, so a failed frame draws nothing more.
        /// </summary>
        public override void Drawing(Graphics g, int t, int w)
        {
            try
            {
                this.Top = t;
                this.Width = w;
                this.graphic = g;
                graphic.DrawString(Title, this.titleFont, Brushes.Black, this.titleToLeftWidth, this.top + this.titleRectHeight / 2 - 30);
                graphic.DrawString(WorkUnit, this.unitFont, rightLetterBrush, this.titleToLeftWidth + 2, this.top + this.titleRectHeight / 2 + this.titleToLeftWidth - 30);
                graphic.DrawLine(this.dashPenV, this.dottedWidth, this.top + 2, this.dottedWidth, this.top + this.titleRectHeight - 2);
                int x = titleToLeftWidth + 4;
                // This is the CSR legend: a swatch in the same translucent grey as the event
                // shading, placed below the title.
                int y = Top+50+30;
                graphic.FillRectangle(brushCsr, x, y, 16, 16);
                graphic.DrawRectangle(penBlack, x, y, 16, 16);
                graphic.DrawString("CSR", markFont, rightLetterBrush, x + 16 + 2, y);
                this.DrawDottedLines();
                this.DrawYAxis();
                this.DrawWave();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Each entry in DrawingYAxisList pairs a label with its pixel Y. Entries outside the plot
        /// are skipped. Each label is right-aligned just left of its tick and raised by 40% of its
        /// height so it sits centred on the line.
        /// </summary>
        private void DrawYAxis()
        {
            foreach (var d in DrawingYAxisList)
            {
                if (CheckYPosition(d.Value))
                {
                    this.graphic.DrawLine(unitPen, titleRectWidth - markWidth, d.Value, this.titleRectWidth, d.Value);
                    SizeF sf = this.graphic.MeasureString(d.Key, this.markFont);
                    int x = (int)(titleRectWidth - markWidth - sf.Width - 2);
                    int y = (int)(d.Value - sf.Height * 0.4);
                    this.graphic.DrawString(d.Key, this.markFont, rightLetterBrush, x, y);
                }
            }
            graphic.DrawLine(unitPen, titleRectWidth, top + margin, titleRectWidth, top+titleRectHeight - margin);
        }
        private void DrawWave()
        {
            if (this.pointArrayList != null)
            {
                foreach (var pointArray in this.pointArrayList)
                {
                    // DrawLines needs at least two points, so segments with fewer visible samples
                    // are skipped.
                    if (pointArray.Length > 1)
                    {
                        PointF[] newpointArray = new PointF[pointArray.Length];
                        for (int i = 0; i < pointArray.Length; i++)
                        {
                            newpointArray[i] = new PointF(pointArray[i].X, GetYPosition(pointArray[i].Y));
                        }
                        using (var pen = new Pen(WaveBrush, 1))
                        {
                            graphic.DrawLines(pen, newpointArray);
                        }
                    }
                }
            }
            if (csrlist != null)
            {
                foreach (var item in csrlist)
                {
                    float beginPosition = 0;
                    var begin = item.RecordDate.AddSeconds(-1 * item.Duration);
                    // Clip the shading's left edge to the window start, so an event that began
                    // earlier does not extend past the axis.
                    if (begin < this.BeginTime)
                    {
                        beginPosition = GetXPosition(this.BeginTime);
                    }
                    else
                    {
                        beginPosition = GetXPosition(item.RecordDate.AddSeconds(-1 * item.Duration));
                    }                   
                    float endPosition = GetXPosition( item.RecordDate);
                    // The shading covers the full value scale, from 100 down to 0, which matches
                    // the range registered in the constructor.
                    float itemBeginY = GetYPosition(100);                 
                    float itemEndY = GetYPosition(0);
                    graphic.FillRectangle(brushCsr, beginPosition, itemBeginY, endPosition - beginPosition, itemEndY- itemBeginY);
                }
            }
        }

        private void DrawDottedLines()
        {
            int j = 0;
            foreach (var d in DrawingYAxisList)
            {
                if (CheckYPosition(d.Value))
                {
                    // Grid lines are drawn at every second entry. j counts all entries, including
                    // skipped ones, so the alternation follows list position rather than visible
                    // lines.
                    if (j % 2 == 0)
                    {
                        graphic.DrawLine(dashPenH, titleRectWidth - 2, d.Value, this.width, d.Value);
                    }
                }
                j++;
            }
        }

        public override void UpdateItemLanguage()
        {
            string tBefore, tCurrent;
            // The title resource is split at its first line into the part stored as TitleBefore
            // and the part shown as Title.
            SplitFirstLine(MainForm.resourceManager.GetString("detailGraph_flow_title", MainForm.cultureInfo), out tBefore, out tCurrent);

            this.TitleBefore = tBefore;
            this.Title = tCurrent;
            this.WorkUnit = MainForm.resourceManager.GetString("detailGraph_flow_unit", MainForm.cultureInfo);
        }
    }
}
