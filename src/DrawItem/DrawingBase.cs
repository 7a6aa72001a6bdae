using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace BelteTia.DrawItem
{
    /// <summary>
    /// Base for one detail chart row of a night: title and unit left of titleRectWidth, a value axis
    /// from 0 to MaxValue, and time from BeginTime (x = titleRectWidth) to EndTime (x = width) to the
    /// right. Subclasses keep X in pixels from CalculateData and Y as raw values until drawing.
    /// </summary>
    public class DrawingBase
    {
        protected float MaxValue;

        public SolidBrush WaveBrush { get; set; }

        /// <summary>
        /// The night's date at midnight; the night runs from 12 h to 36 h after it.
        /// </summary>
        public DateTime SelectedDate { get; set; }

        /// <summary>
        /// Milliseconds per sample of each recording segment.
        /// </summary>
        public Dictionary<NEsPair<DateTime>, double> PeriodDic { get; set; }

        public DateTime BeginTime { get; protected set; }

        public DateTime EndTime { get; protected set; }

        public string Title { get; set; }

        public string TitleBefore { get; set; }

        public string WorkUnit { get; set; }

        protected Graphics graphic;

        protected int top = -1;

        protected int width;

        protected int titleToLeftWidth = 20;
        protected int titleRectWidth = 200;
        protected int titleRectHeight = 150;
        protected int dottedWidth = 152;
        protected int markWidth = 6;
        protected int margin = 7;

        protected Font titleFont = new Font("Arial", 12, FontStyle.Bold);
        protected Font unitFont = new Font("Arial", 10, FontStyle.Regular);
        protected Font markFont = new Font("Arial", 8, FontStyle.Regular);

        protected Pen unitPen = new Pen(Color.FromArgb(0x99, 0x99, 0x99), 1);
        protected Pen dashPenV = new Pen(Brushes.Black, 1.5f) { DashPattern = new float[] { 3, 3 } };
        protected Pen dashPenH = new Pen(Color.FromArgb(0xdd, 0xdd, 0xdd), 0.6f) { DashPattern = new float[] { 3, 3 } };

        /// <summary>
        /// Tick label to pixel Y, rebuilt when Top changes.
        /// </summary>
        protected Dictionary<string, float> DrawingYAxisList = new Dictionary<string, float>();

        public int Top
        {
            get { return top; }
            set
            {
                if (top != value)
                {
                    top = value;
                    // Ticks every Item2 from Item1 down to 0 of DrawTypeMaxVlaue, e.g. Fztq's 35 and
                    // 3.5 give 35.0, 31.5 ... 0.0.
                    var axis = DrawTypeMaxVlaue.dictionary[GetType()];
                    DrawingYAxisList = Enumerable.Range(0, (int)Math.Round(axis.Item1 / axis.Item2) + 1)
                        .ToDictionary(i => (axis.Item1 - i * axis.Item2).ToString("f1"), i => top + margin + i * axis.Item2 / axis.Item1 * UnitHeight);
                }
            }
        }

        /// <summary>
        /// Same value as the width field; a new width moves every time to a new X, so the points
        /// are rebuilt.
        /// </summary>
        public int Width
        {
            get { return width; }
            set
            {
                if (width != value)
                {
                    width = value;
                    CalculateData();
                }
            }
        }

        public float UnitHeight
        {
            get { return titleRectHeight - 2 * margin; }
        }

        public float MarkBottom
        {
            get { return top + titleRectHeight - margin; }
        }

        /// <summary>
        /// Sample step that keeps about two points per pixel of the window, at least 1.
        /// </summary>
        protected int gapOffset
        {
            get
            {
                double period = PeriodDic == null || PeriodDic.Count == 0 ? 1000 : PeriodDic.Values.First();
                return Math.Max(1, (int)((EndTime - BeginTime).TotalMilliseconds / period / (2 * Math.Max(1, width - titleRectWidth))));
            }
        }

        /// <summary>
        /// Sets the visible window; the points are rebuilt only when it changes.
        /// </summary>
        public virtual void SetTime(DateTime b, DateTime e)
        {
            if (b != BeginTime || e != EndTime)
            {
                BeginTime = b;
                EndTime = e;
                CalculateData();
            }
        }

        public float GetXPosition(DateTime time)
        {
            double span = (EndTime - BeginTime).TotalMilliseconds;
            return span <= 0 ? titleRectWidth : (float)(titleRectWidth + (time - BeginTime).TotalMilliseconds / span * (width - titleRectWidth));
        }

        /// <summary>
        /// Value to pixel Y, clamped to the plot band; 0 gives MarkBottom.
        /// </summary>
        public float GetYPosition(float yValue)
        {
            float v = MarkBottom - yValue / MaxValue * UnitHeight;
            return Math.Max(top + margin, Math.Min(MarkBottom, v));
        }

        protected bool CheckYPosition(float yValue)
        {
            return yValue >= top + margin - 1 && yValue - MarkBottom < 0.1F;
        }

        /// <summary>
        /// The value at x on the line through (x1, y1) and (x2, y2).
        /// </summary>
        protected double GetYValue(float x1, double y1, float x2, double y2, float x)
        {
            return x2 == x1 ? y1 : y1 + (y2 - y1) * (x - x1) / (x2 - x1);
        }

        /// <summary>
        /// Detail rows are not zoomed, so the axis is always the standard one.
        /// </summary>
        public void SetScaleToMin()
        {
        }

        /// <summary>
        /// Splits off the first line. With no line break the whole input goes to rest.
        /// </summary>
        public void SplitFirstLine(string input, out string first, out string rest)
        {
            var lines = (input ?? "").Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
            first = lines.Length > 1 ? lines[0] : "";
            rest = lines.Length > 1 ? string.Join(Environment.NewLine, lines.Skip(1)) : input ?? "";
        }

        public virtual void SetData(object dataSource, Dictionary<NEsPair<DateTime>, double> periodDic, DateTime selectedDate, int type = 0)
        {
        }

        public virtual void SetData(object events, DateTime selectedDate, int type = 0)
        {
        }

        public virtual void SetColor(Color tColor)
        {
            WaveBrush.Color = tColor;
        }

        protected virtual void CalculateData()
        {
        }

        /// <summary>
        /// The value under the cursor as text, or null when there is none to show.
        /// </summary>
        public virtual string GetValue(DateTime time)
        {
            return null;
        }

        /// <summary>
        /// Sets Top, Width and graphic, then draws the title (wrapped in the left column), the unit
        /// under it and the dashed separator; the subclass draws grid, axis and curve.
        /// </summary>
        public virtual void Drawing(Graphics g, int t, int w)
        {
            Top = t;
            Width = w;
            graphic = g;
            graphic.DrawString(Title, titleFont, Brushes.Black, new RectangleF(titleToLeftWidth, top + titleRectHeight / 2 - 10, dottedWidth - titleToLeftWidth, 40));
            using (var brush = new SolidBrush(Color.FromArgb(0x99, 0x99, 0x99)))
            {
                graphic.DrawString(WorkUnit, unitFont, brush, titleToLeftWidth + 2, top + titleRectHeight / 2 + 30);
            }
            graphic.DrawLine(dashPenV, dottedWidth, top + 2, dottedWidth, top + titleRectHeight - 2);
        }

        public virtual void UpdateItemLanguage()
        {
        }
    }
}
