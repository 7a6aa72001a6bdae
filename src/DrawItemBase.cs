/*
 * Lays out one summary-graph band: a title and unit on the left, a Y axis at x 200 with labelled
 * ticks and dashed grid lines, and one bar per day to its right. A subclass registers its axis
 * maximum and label step in DrawTypeMaxVlaue, assigns a brush, and calls SetData before Drawing.
 * Drawing sets Top, which builds the tick positions, and the shown subclasses then call
 * HistogramDraw. GetYPosition maps values to pixels using the zoom factor and scroll offset, which
 * AdjustScaleFactor and AdjustScalePosOffset change while rebuilding the tick list that DrawYAxis
 * reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace BelteTia
{
    /// <summary>
    /// A registry shared by all items, keyed by concrete item type: Item1 is the highest axis label
    /// and Item2 the label step. The axis builders look up GetType() here and throw
    /// KeyNotFoundException for a type that never registered.
    /// </summary>
    public static class DrawTypeMaxVlaue
    {
        public static Dictionary<Type, Tuple<float, float>> dictionary = new Dictionary<Type, Tuple<float, float>>();
    }
}

namespace BelteTia.DrawItem.DrawingItems
{
    class DrawItemBase
    {
        /// <summary>
        /// Months currently shown, each with its left pixel edge. GetXPosition searches this list,
        /// so it must be assigned before any bars are drawn.
        /// </summary>
        public List<YearMonthDay> ShowYMDList;

        public DateTime startShowDate;

        public DateTime endShowDate;

        protected int width;

        protected int height;

        protected Graphics graphic;

        public string Title { get; set; }

        public string WorkUnit { get; set; }

        /// <summary>
        /// Starts at -1 so that the first Drawing call with a real position counts as a change and
        /// builds the axis.
        /// </summary>
        protected int top = -1;

        protected float MaxValue;

        protected float unitBit;

        /// <summary>
        /// Changing Top rebuilds the axis positions, because every tick is stored as an absolute
        /// pixel Y; with zoom active the scaled axis is rebuilt from the new top instead of the
        /// standard one, and shifted by the scroll offset as GetYPosition shifts the bars.
        /// </summary>
        public int Top
        {
            get { return top; }
            set
            {
                if (top != value)
                {
                    top = value;
                    if (!scaleFlag)
                    {
                        CreateStandardYAxis();
                    }
                    else
                    {
                        scaledTop = top + margin - (scaleFactor - 1) * UnitHeight;
                        scaledOffsetMax = (scaleFactor - 1) * UnitHeight;
                        CreateScaleYAxis();
                        CreateScaleMoveYAxis();
                        DrawingYAxisList = ScaleMoveYAxisList;
                    }
                }
            }
        }

        /// <summary>
        /// Usable plot height: a 200 px band minus two 7 px margins gives 186 px.
        /// </summary>
        public float UnitHeight
        {
            get { return titleRectHeight - 2 * margin; }
        }

        public float MarkTop
        {
            get { return top + margin - 1; }
        }

        public float MarkBottom
        {
            get { return top + titleRectHeight - margin + 1; }
        }

        protected int markWidth = 6;

        protected int margin = 7;

        //Width of X-axis, or width of a piece of bar
        public int OneDateWidth = 16;

        protected Pen unitPen = new Pen(new SolidBrush(Color.FromArgb(0x99, 0x99, 0x99)), 1);

        protected Font titleFont = new Font("Arial", 12, FontStyle.Bold);
        protected Font unitFont = new Font("Arial", 10, FontStyle.Regular);
        protected Font markFont = new Font("Arial", 8, FontStyle.Regular);

        protected SolidBrush histogramBrush { get; set; }

        protected Pen dashPenV = new Pen(Brushes.Black, 1.5f);
        protected Pen dashPenH = new Pen(new SolidBrush(Color.FromArgb(0xdd, 0xdd, 0xdd)), 0.6f);
        protected int dottedWidth = 152;

        /// <summary>
        /// X of the Y axis. Ticks sit to its left, and bars are drawn only to its right.
        /// </summary>
        protected int titleRectWidth = 200;
        protected int titleRectHeight = 200;

        protected int titleToLeftWidth = 20;

        public Pen penBlack = new Pen(Color.Black);

        protected int RectMarginLeft = 58;

        public Font scaleFont = new Font("Arial", 8, FontStyle.Bold);

        public Brush rightLetterBrush = new SolidBrush(Color.FromArgb(0x99, 0x99, 0x99));

        //var:time list of use time.
        public SortedList<DateTime, List<NEsPair<DateTime>>> useTimeList = new SortedList<DateTime, List<NEsPair<DateTime>>>();

        //var:draw datas
        public SortedList<DateTime, NEsPair<double>> dataForDrawing = new SortedList<DateTime, NEsPair<double>>();

        //var:Show datas string
        public Dictionary<DateTime, string> dayString = new Dictionary<DateTime, string>();

        //var:scaled y axis
        protected Dictionary<string, float> ScaleYAxisList = new Dictionary<string, float>();
        protected Dictionary<string, float> ScaleMoveYAxisList = new Dictionary<string, float>();

        protected Dictionary<string, float> YAxisList { get; set; }
        /// <summary>
        /// The tick list that DrawYAxis and DrawDottedLines read. It points at YAxisList,
        /// ScaleYAxisList or ScaleMoveYAxisList, depending on zoom and scroll.
        /// </summary>
        protected Dictionary<string, float> DrawingYAxisList { get; set; }

        float scaleFactor = 1;
        public float ScaleFactor
        {
            get
            {
                return scaleFactor;
            }
            set
            {
                if (value >= 1)
                {
                    scaleFactor = value;
                }
            }
        }

        /// <summary>
        /// Scroll distance in pixels, kept between 0 and scaledOffsetMax. GetYPosition adds it, so
        /// a larger offset moves bars down and brings higher values into view.
        /// </summary>
        protected float scaleOffset;
        protected float scaledOffsetMax;

        /// <summary>
        /// Y of the highest tick while zoomed. It lies above the band so that the zero tick stays
        /// at the bottom.
        /// </summary>
        protected float scaledTop;

        protected bool scaleFlag;

        protected int titleGap = 16;

        public DrawItemBase()
        {
            dashPenH.DashStyle = DashStyle.Custom;
            dashPenV.DashStyle = DashStyle.Custom;
            dashPenH.DashPattern = new float[] { 3, 3 };
            dashPenV.DashPattern = new float[] { 3, 3 };
        }

        /// <summary>
        /// Top is set first so the tick list matches this band before DrawYAxis reads it. graphic
        /// is kept for the HistogramDraw call that the shown subclasses make next.
        /// </summary>
        public virtual void Drawing(Graphics g, int t, int w)
        {
            if (g == null)
            {
                return;
            }

            Top = t;
            width = w;
            graphic = g;
            try
            {
                graphic.DrawString(Title, titleFont, Brushes.Black, titleGap, top + titleGap - 10);
                graphic.DrawString(WorkUnit, unitFont, rightLetterBrush, titleGap, top + 25);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            graphic.DrawLine(dashPenV, dottedWidth, top + 2, dottedWidth, top + titleRectHeight - 2);

            DrawYAxis();
            DrawDottedLines();
        }

        /// <summary>
        /// Example: the fifth day of a shown month lands at that month's Left + 4 * 16 = Left + 64.
        /// A month missing from ShowYMDList returns negative infinity, which callers skip.
        /// </summary>
        protected float GetXPosition(DateTime time)
        {
            foreach (YearMonthDay ymd in ShowYMDList)
            {
                if (time.Year == ymd.Year && time.Month == ymd.Month)
                {
                    return ymd.Left + (time.Day - 1) * OneDateWidth;
                }
            }
            return float.NegativeInfinity;
        }

        /// <summary>
        /// Example with top 0, MaxValue 40 and no zoom or scroll: 10 maps to 194 - 0.25 * 186 =
        /// 147.5, and 0 maps to 194. At zoom 2 the same 10 sits at 101. Results above the plot are
        /// pinned to MarkTop, and results below it to MarkBottom.
        /// </summary>
        protected float GetYPosition(float yValue)
        {
            double fraction = yValue / MaxValue;
            float v = (float)(MarkBottom - fraction * ScaleFactor * UnitHeight + scaleOffset);
            if (v < top + margin)
            {
                v = MarkTop;
            }
            if (v > MarkBottom)
            {
                v = MarkBottom;
            }
            return v;
        }

        //Check if this point should be show.
        protected bool CheckYPosition(float yValue)
        {
            // Accepts ticks from MarkTop down to MarkBottom, with 0.1 px of float slack, so ticks
            // zoomed or scrolled out of the band are hidden.
            if (yValue >= MarkTop && yValue - MarkBottom < 0.1F)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each visible tick gets a 6 px mark left of the axis. Its label is right-aligned to the
        /// mark and raised by 40% of the text height so it centres on the tick. The axis line is
        /// drawn last.
        /// </summary>
        private void DrawYAxis()
        {
            foreach (KeyValuePair<string, float> kv in DrawingYAxisList)
            {
                if (CheckYPosition(kv.Value))
                {
                    graphic.DrawLine(unitPen, titleRectWidth - markWidth, kv.Value, titleRectWidth, kv.Value);
                    SizeF f = graphic.MeasureString(kv.Key, markFont);
                    int x = (int)(titleRectWidth - markWidth - f.Width - 1);
                    int y = (int)(kv.Value - f.Height * 0.4);
                    graphic.DrawString(kv.Key, markFont, rightLetterBrush, x, y);
                }
            }
            graphic.DrawLine(unitPen, titleRectWidth, top + margin, titleRectWidth, top + titleRectHeight - margin);
        }

        private void DrawDottedLines()
        {
            // The index counts every tick, shown or not, so grid lines stay on alternate ticks
            // even when some ticks are scrolled out of view.
            int index = 0;
            foreach (KeyValuePair<string, float> kv in DrawingYAxisList)
            {
                if (CheckYPosition(kv.Value) && index % 2 == 0)
                {
                    graphic.DrawLine(dashPenH, titleRectWidth, kv.Value, width, kv.Value);
                }
                index++;
            }
        }

        /// <summary>
        /// Default bar: an outlined box from Begin up to End and a filled box from 0 up to Begin.
        /// Example: Begin 5 and End 12 fill 0 to 5 and outline 5 to 12.
        /// </summary>
        protected virtual void HistogramDraw()
        {
            if (startShowDate == DateTime.MinValue || endShowDate == DateTime.MinValue)
            {
                return;
            }

            DateTime tempTime = startShowDate;
            dayString.Clear();
            while (DateTime.Compare(tempTime, endShowDate) <= 0)
            {
                float x = GetXPosition(tempTime);
                float tempTop = 0;
                float tempBottom = 0;
                float yAxis = 0;
                if (x != float.NegativeInfinity && x > titleRectWidth)
                {
                    string outString = "";
                    // Lookups use the exact DateTime, so keys must share startShowDate's time of
                    // day. NaN values print as 0.0, and the text lists End above Begin.
                    if (dataForDrawing.ContainsKey(tempTime) && dataForDrawing[tempTime] != null)
                    {
                        string strEnd = "0.0";
                        string strBegin = "0.0";
                        if (!double.IsNaN(dataForDrawing[tempTime].End))
                        {
                            strEnd = dataForDrawing[tempTime].End.ToString("#0.0");
                        }
                        if (!double.IsNaN(dataForDrawing[tempTime].Begin))
                        {
                            strBegin = dataForDrawing[tempTime].Begin.ToString("#0.0");
                        }
                        outString = strEnd + "\r\n" + strBegin;
                        tempTop = GetYPosition((float)dataForDrawing[tempTime].End);
                        tempBottom = GetYPosition((float)dataForDrawing[tempTime].Begin);
                        yAxis = GetYPosition(0);
                        // The outline width is one less than the fill width because DrawRectangle
                        // covers one pixel more than its width. Both therefore cover the same 14
                        // px column at the default day width.
                        graphic.DrawRectangle(penBlack, x + 1, tempTop, OneDateWidth - 3, tempBottom - tempTop - 1);
                        graphic.FillRectangle(histogramBrush, x + 1, tempBottom, OneDateWidth - 2, yAxis - tempBottom - 1);
                        graphic.DrawRectangle(penBlack, x + 1, tempBottom, OneDateWidth - 3, yAxis - tempBottom - 1);
                    }
                    // A day without data still gets an empty string. dayString was cleared above
                    // and each date is visited once, so Add never meets a duplicate key.
                    dayString.Add(tempTime, outString);
                }
                tempTime = tempTime.AddDays(1);
            }
        }

        /// <summary>
        /// Auto-zoom: when the largest value lies between 0.1 and MaxValue, the factor is chosen so
        /// that value reaches about 70% of the 188 px between MarkTop and MarkBottom. Example with
        /// MaxValue 40 and a largest value of 10: (40 / 186) / (10 / 131.6) is about 2.83. Outside
        /// that range the previous zoom is kept.
        /// </summary>
        public virtual void SetData(SortedList<DateTime, List<NEsPair<DateTime>>> useTime, SortedList<DateTime, NEsPair<double>> data)
        {
            useTimeList = useTime;
            dataForDrawing = data;
            var dMax = GetDataMax();
            if (dMax > 0.1 && dMax < MaxValue)
            {
                var dUnitBit = MaxValue / UnitHeight;
                var dScale = dUnitBit / ((float)dMax / (0.7f * (MarkBottom - MarkTop)));
                if (dScale > 21)
                {
                    dScale = 21;
                }
                else if (dScale < 1)
                {
                    dScale = 1;
                }
                // SetScaleToMin clears factor and scroll first, since AdjustScaleFactor is ignored
                // while scrolled; it multiplies: from 1, adding (dScale - 1) times 1 lands exactly
                // on dScale.
                SetScaleToMin();
                AdjustScaleFactor(dScale - 1);
            }
        }

        /// <summary>
        /// The base stores only the first list and sets no zoom; the second list is ignored here.
        /// </summary>
        public virtual void SetData(SortedList<DateTime, List<NEsPair<DateTime>>> useTime,
            SortedList<DateTime, NEsPair<double>> primaryData, SortedList<DateTime, NEsPair<double>> secondaryData)
        {
            useTimeList = useTime;
            dataForDrawing = primaryData;
        }

        public virtual void SetData(SortedList<DateTime, NEsPair<double>> cpapData,
            SortedList<DateTime, NEsPair<double>> apapData,
            SortedList<DateTime, NEsPair<double>> bpapData,
            SortedList<DateTime, NEsPair<double>> autoBpapS_Xi,
            SortedList<DateTime, NEsPair<double>> autoBpapS_Hu,
            double maxShowPress)
        {

        }

        public virtual void SetData(SortedList<DateTime, NEsPair<double>> cpapData,
            SortedList<DateTime, NEsPair<double>> apapData,
            SortedList<DateTime, NEsPair<double>> bpapData,
            SortedList<DateTime, NEsPair<double>> autoBpapS_Xi,
            SortedList<DateTime, NEsPair<double>> autoBpapS_Hu,
            SortedList<DateTime, NEsPair<double>> T_Xi,
            SortedList<DateTime, NEsPair<double>> T_Hu,
            SortedList<DateTime, NEsPair<double>> ST_Xi,
            SortedList<DateTime, NEsPair<double>> ST_Hu,
            SortedList<DateTime, NEsPair<double>> ASV_Xi,
            SortedList<DateTime, NEsPair<double>> ASV_Hu,
            SortedList<DateTime, NEsPair<double>> AutoASV_Xi,
            SortedList<DateTime, NEsPair<double>> AutoASV_Hu)
        {

        }

        public virtual void SetDataIvops(SortedList<DateTime, NEsPair<double>> ivops_Xi, SortedList<DateTime, NEsPair<double>> ivops_Hu)
        {

        }

        public virtual void SetColor(Color tColor)
        {
            histogramBrush.Color = tColor;
        }

        public virtual void HistogramEqualization()
        {
        }

        /// <summary>
        /// Returns the text the last HistogramDraw recorded for that day, or an empty string for a
        /// day it did not draw.
        /// </summary>
        public virtual string GetCurContext(DateTime time)
        {
            if (dayString.ContainsKey(time))
            {
                return dayString[time];
            }
            return "";
        }

        public virtual void UpdateItemLanguage()
        {

        }

        /// <summary>
        /// Example: A, B and C on three lines give first A and rest B and C joined by
        /// Environment.NewLine. A one-line input gives an empty first and the whole input as rest.
        /// </summary>
        public void SplitFirstLine(string input, out string first, out string rest)
        {
            // 處理可能為 null 或空字串的情況
            if (string.IsNullOrEmpty(input))
            {
                first = string.Empty;
                rest = string.Empty;
                return;
            }

            // 使用換行符號來切割字串。注意：StringSplitOptions.None 表示不移除空行；
            // 若只想處理有內容的行，可改用 StringSplitOptions.RemoveEmptyEntries。
            var lines = input.Split(new[] { "\r\n", "\n", "\r" },
                                    StringSplitOptions.None);

            if (lines.Length <= 1)
            {
                // 只有一行（或根本沒有換行符號）
                first = string.Empty;
                rest = input;
            }
            else
            {
                first = lines[0];
                // 將第二行之後的內容重新串接，用原本的換行符號 Environment.NewLine 連接
                rest = string.Join(Environment.NewLine, lines.Skip(1));
            }
        }

        /// <summary>
        /// Grows the zoom by a fraction of the current factor, e.g. factor 2 with 0.5 becomes 3.
        /// Ignored while scrolled; falling to 1 or below resets zoom and scroll and rebuilds the
        /// standard axis labels.
        /// </summary>
        public void AdjustScaleFactor(float factor)
        {
            if (scaleOffset > 0)
            {
                return;
            }
            // From factor 2, an argument of -0.5 gives exactly 1, which takes the reset branch
            // below.
            scaleFactor = scaleFactor + factor * scaleFactor;

            if (scaleFactor <= 1)
            {
                scaleFactor = 1;
                scaleOffset = 0;
                // scaleFlag is cleared before CreateStandardYAxis so that call points
                // DrawingYAxisList at the standard ticks.
                scaleFlag = false;
                CreateStandardYAxis();
                return;
            }

            // The top tick is placed (factor - 1) * UnitHeight above the plot so the zero tick
            // stays at the bottom, and scrolling by the same amount brings it down to the plot
            // top. At factor 2 both distances are 186 px.
            scaledTop = top + margin - (scaleFactor - 1) * UnitHeight;
            scaledOffsetMax = (scaleFactor - 1) * UnitHeight;

            CreateScaleYAxis();

            DrawingYAxisList = ScaleYAxisList;

            scaleFlag = true;
        }

        /// <summary>
        /// Scrolls a zoomed band by pos pixels, clamped to 0..scaledOffsetMax, and switches to the
        /// shifted tick list. Returns false and changes nothing when not zoomed.
        /// </summary>
        public bool AdjustScalePosOffset(float pos)
        {
            if (scaleFactor <= 1)
            {
                return false;
            }
            scaleOffset = scaleOffset + pos;
            if (scaleOffset < 0)
            {
                scaleOffset = 0;
            }
            if (scaleOffset > scaledOffsetMax)
            {
                scaleOffset = scaledOffsetMax;
            }
            CreateScaleMoveYAxis();
            DrawingYAxisList = ScaleMoveYAxisList;
            scaleFlag = true;
            return true;
        }

        /// <summary>
        /// scaleOffset must be zeroed before AdjustScaleFactor, which is ignored while scrolled.
        /// With factor 1 and an argument of 0, that call takes its reset branch and rebuilds the
        /// standard axis.
        /// </summary>
        public void SetScaleToMin()
        {
            scaleFactor = 1;
            scaleOffset = 0;
            AdjustScaleFactor(0);
        }

        /// <summary>
        /// The largest of Begin and End across all entries, starting from 0.01, so empty or null
        /// data yields 0.01. Null entries, and entries with a NaN that fails both comparisons, are
        /// skipped.
        /// </summary>
        private double GetDataMax()
        {
            double max = 0.01;
            if (dataForDrawing != null && dataForDrawing.Count > 0)
            {
                foreach (var v in dataForDrawing)
                {
                    if (v.Value != null)
                    {
                        if (v.Value.Begin >= v.Value.End && max < v.Value.Begin)
                        {
                            max = v.Value.Begin;
                        }
                        else if (v.Value.Begin < v.Value.End && max < v.Value.End)
                        {
                            max = v.Value.End;
                        }
                    }
                }
            }
            return max;
        }

        /// <summary>
        /// Example with (40, 5): 186 / 40 = 4.65 px per unit, so labels 40.0 through 0.0 fall every
        /// 23.25 px from top + 7 down to top + 193.
        /// </summary>
        protected virtual void CreateStandardYAxis()
        {
            unitBit = MaxValue / UnitHeight;
            float v = top + margin;
            YAxisList = new Dictionary<string, float>();
            Tuple<float, float> dMax = DrawTypeMaxVlaue.dictionary[GetType()];
            float yPerBit = UnitHeight / dMax.Item1;
            for (int i = (int)dMax.Item1; i >= 0; i--)
            {
                if (i % dMax.Item2 == 0)
                    YAxisList.Add(i.ToString("f1"), v);
                v = v + yPerBit;
            }

            if (!scaleFlag)
            {
                DrawingYAxisList = YAxisList;
            }
        }

        /// <summary>
        /// Uses the same labels as the standard axis, spread over UnitHeight times the zoom and
        /// starting at scaledTop, which callers must set first. At zoom 2 each 5-unit step is 46.5
        /// px.
        /// </summary>
        protected virtual void CreateScaleYAxis()
        {
            var dUnitHeight = UnitHeight * scaleFactor;
            var dScaledY = scaledTop;
            unitBit = MaxValue / (scaleFactor * UnitHeight);
            ScaleYAxisList.Clear();
            Tuple<float, float> dMax = DrawTypeMaxVlaue.dictionary[GetType()];
            float yPerBit = dUnitHeight / dMax.Item1;
            for (int i = (int)dMax.Item1; i >= 0; i--)
            {
                if (i % dMax.Item2 == 0)
                    ScaleYAxisList.Add(i.ToString("f1"), dScaledY);
                dScaledY = dScaledY + yPerBit;
            }
        }

        /// <summary>
        /// Must run after CreateScaleYAxis and after any change to scaleOffset, since it copies the
        /// scaled ticks shifted by the current offset.
        /// </summary>
        protected void CreateScaleMoveYAxis()
        {
            ScaleMoveYAxisList.Clear();
            foreach (var v in ScaleYAxisList)
            {
                ScaleMoveYAxisList[v.Key] = v.Value + scaleOffset;
            }
        }
    }
}
