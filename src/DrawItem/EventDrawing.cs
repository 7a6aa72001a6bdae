/*
 * Draws an event chart panel with a title block, a colored legend, dashed grid lines, a Y axis and
 * one vertical stem per event whose height follows its duration. Data arrives one event type at a
 * time through SetData, and each call re-runs CalculateData. CalculateData trims every list to the
 * BeginTime–EndTime window, but only once the Ai, Hi and Csa lists are all set. Drawing stores the
 * Graphics, top and width in base fields, and the private helpers read those fields, so they must
 * run after it. The Chi series appears in the legend and in the plot only when
 * SummaryGraphicsData.IsUsedForDD is true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using BelteTia.EDFFile;
using BelteTia.EDFFile.EdfFileStruct;
using BelteTia.SysConfig;

namespace BelteTia.DrawItem
{
    /// <summary>
    /// 事件绘图类
    /// </summary>
    public class EventDrawing : DrawingBase
    {
        /// <summary>
        /// Series colors, shared by the legend swatches, the stem pens and the dots at stem tops,
        /// so the legend always matches the plot.
        /// </summary>
        private Brush brushAi = new SolidBrush(Color.FromArgb(255, 231, 65, 26));
        private Brush brushHi = new SolidBrush(Color.FromArgb(255, 29, 74, 159));
        private Brush brushCsa = new SolidBrush(Color.FromArgb(255, 244, 160, 26));
        private Brush brushChi = new SolidBrush(Color.FromArgb(255, 64, 64, 64));
        private Font tipFont = new Font("Arial", 9, FontStyle.Regular);

        /// <summary>
        /// Diameter of the round legend swatches.
        /// </summary>
        private int ellipseDiameter = 10;

        /// <summary>
        /// Loads the localized title and unit first, so a title exists before the first Drawing
        /// call.
        /// </summary>
        public EventDrawing()
        {
            UpdateItemLanguage();
            // Registers MaxValue in DrawTypeMaxVlaue under the runtime type, paired with 5 as the
            // tuple's second item.
            MaxValue = 60;
            //设置每个绘图类所需参数的最大值
            DrawTypeMaxVlaue.dictionary[GetType()] = new Tuple<float, float>(MaxValue, 5);
            // If the stored HTML color cannot be translated, the panel falls back to blue and
            // writes blue back into settings, so the next load parses.
            try
            {
                WaveBrush = new SolidBrush(ColorTranslator.FromHtml(SystemSettings.Color_AHIAI));
            }
            catch (Exception)
            {
                WaveBrush = new SolidBrush(Color.Blue);
                SystemSettings.Color_AHIAI = ColorTranslator.ToHtml(Color.Blue);
            }
        }

        /// <summary>
        /// Full, unfiltered series, one per event type; each stays null until SetData delivers that
        /// type.
        /// </summary>
        public List<EDFData> AiDataS { get; set; } = null;
        public List<EDFData> HiDataS { get; set; } = null;
        public List<EDFData> CsaDataS { get; set; } = null;
        public List<EDFData> ChiDataS { get; set; } = null;

        /// <summary>
        /// 设置画图数据
        /// </summary>
        /// <param name="events"></param>
        /// <param name="selectedDate"></param>
        /// <param name="type"></param>
        public override void SetData(object events, DateTime selectedDate, int type = 0)
        {
            // Stored on every call, whatever the type.
            SelectedDate = selectedDate;
            // The type picks which single list is replaced. An unknown type replaces nothing, but
            // CalculateData still runs. For example, SetData(list, d, (int)SleepEventType.Hi)
            // replaces only HiDataS.
            switch (type)
            {
                case (int)SleepEventType.Ai:
                    // The cast throws if events is not a List<EDFData>; a null events passes the
                    // cast and clears that series.
                    AiDataS = (List<EDFData>)events;
                    break;
                case (int)SleepEventType.Hi:
                    HiDataS = (List<EDFData>)events;
                    break;
                case (int)SleepEventType.Csa:
                    CsaDataS = (List<EDFData>)events;
                    break;
                case (int)SleepEventType.Chi:
                    ChiDataS = (List<EDFData>)events;
                    break;
                default:
                    break;
            }

            // Runs after every call. Until Ai, Hi and Csa have all arrived, the filtered lists
            // keep their earlier values or stay null.
            CalculateData();
        }

        public override void SetColor(Color tColor)
        {
            base.SetColor(tColor);
            // Saves the color applied by the base class back to settings as an HTML string, so it
            // survives the next construction.
            SystemSettings.Color_AHIAI = ColorTranslator.ToHtml(WaveBrush.Color);
        }


        /// <summary>
        /// Window-filtered lists, written by CalculateData and read by DrawWave. When the
        /// conditions below fail, they keep whatever they held before.
        /// </summary>
        private List<EDFData> ailist;
        private List<EDFData> hilist;
        private List<EDFData> csalist;
        private List<EDFData> chilist;
        /// <summary>
        /// 根据时间和数据计算要显示的数据
        /// </summary>
        protected override void CalculateData()
        {
            // default(DateTime) serves as "window not set", and nothing is filtered in that case.
            if (BeginTime != default(DateTime))
            {
                if (EndTime != default(DateTime) && AiDataS != null && HiDataS != null && CsaDataS != null)
                {
                    // Both bounds are inclusive. With BeginTime 22:00 and EndTime 06:00, an event
                    // stamped exactly 06:00 is kept.
                    ailist = AiDataS.Where(f => f.RecordDate >= BeginTime && f.RecordDate <= EndTime).ToList();
                    hilist = HiDataS.Where(f => f.RecordDate >= BeginTime && f.RecordDate <= EndTime).ToList();
                    csalist = CsaDataS.Where(f => f.RecordDate >= BeginTime && f.RecordDate <= EndTime).ToList();
                    // Chi is optional: a missing Chi series does not block the other three, and
                    // leaves chilist null.
                    chilist = ChiDataS == null ? null : ChiDataS.Where(f => f.RecordDate >= BeginTime && f.RecordDate <= EndTime).ToList();
                }
            }
        }

        /// <summary>
        /// 绘图
        /// </summary>
        /// <param name="g">画笔</param>
        /// <param name="t">矩形顶部位置</param>
        /// <param name="w">矩形宽度</param>
        public override void Drawing(Graphics g, int t, int w)
        {
            // Saves the target surface and size into base fields that DrawYAxis, DrawDottedLines
            // and DrawWave read.
            Top = t;
            width = w;
            graphic = g;
            // The title sits one third of the way down the title area, shifted 30 px up; the unit
            // text below uses the same offset plus titleToLeftWidth.
            graphic.DrawString(Title, titleFont, Brushes.Black, titleToLeftWidth, top + titleRectHeight / 3 - 30);
            using (var brush = new SolidBrush(Color.FromArgb(153, 153, 153)))
            {
                graphic.DrawString(WorkUnit, unitFont, brush, titleToLeftWidth + 2, top + titleRectHeight / 3 + titleToLeftWidth - 30);
            }
            // Vertical dashed separator at dottedWidth, inset 2 px from the top and bottom of the
            // title area.
            graphic.DrawLine(dashPenV, dottedWidth, top + 2, dottedWidth, top + titleRectHeight - 2);

            // First legend row. Each later row is (int)(0.8 * titleToLeftWidth) lower, so a
            // titleToLeftWidth of 20 gives 16 px rows.
            int tipTop = top + titleRectHeight / 3 + 3 * titleToLeftWidth - 36;
            // Anti-aliasing is switched on only for the round swatch, then set back to None for
            // the text and lines that follow.
            graphic.SmoothingMode = SmoothingMode.AntiAlias;
            graphic.FillEllipse(brushAi, titleToLeftWidth + 2, tipTop, ellipseDiameter, ellipseDiameter);
            graphic.SmoothingMode = SmoothingMode.None;
            graphic.DrawString("OSA(s)", tipFont, Brushes.Black, titleToLeftWidth + 20, tipTop);

            tipTop += (int)(0.8 * titleToLeftWidth);
            graphic.SmoothingMode = SmoothingMode.AntiAlias;
            graphic.FillEllipse(brushHi, titleToLeftWidth + 2, tipTop, ellipseDiameter, ellipseDiameter);
            graphic.SmoothingMode = SmoothingMode.None;
            graphic.DrawString("OHA(s)", tipFont, Brushes.Black, titleToLeftWidth + 20, tipTop);

            tipTop += (int)(0.8 * titleToLeftWidth);
            graphic.SmoothingMode = SmoothingMode.AntiAlias;
            graphic.FillEllipse(brushCsa, titleToLeftWidth + 2, tipTop, ellipseDiameter, ellipseDiameter);
            graphic.SmoothingMode = SmoothingMode.None;
            graphic.DrawString("CSA(s)", tipFont, Brushes.Black, titleToLeftWidth + 20, tipTop);

            //是否使用CHi
            if (SummaryGraphicsData.IsUsedForDD)
            {
                tipTop += (int)(0.8 * titleToLeftWidth);
                graphic.SmoothingMode = SmoothingMode.AntiAlias;
                graphic.FillEllipse(brushChi, titleToLeftWidth + 2, tipTop, ellipseDiameter, ellipseDiameter);
                graphic.SmoothingMode = SmoothingMode.None;
                graphic.DrawString("CHA(s)", tipFont, Brushes.Black, titleToLeftWidth + 20, tipTop);
            }

            // Grid first, then axis, then stems, so the stems and their labels paint over the
            // dashed lines.
            DrawDottedLines();
            DrawYAxis();
            DrawWave();
        }

        /// <summary>
        /// 绘制Y轴
        /// </summary>
        private void DrawYAxis()
        {
            // DrawingYAxisList pairs label text with a pixel y; only positions accepted by
            // CheckYPosition get a tick and a label.
            foreach (KeyValuePair<string, float> item in DrawingYAxisList)
            {
                if (CheckYPosition(item.Value))
                {
                    graphic.DrawLine(unitPen, titleRectWidth - markWidth, item.Value, titleRectWidth, item.Value);
                    SizeF f = graphic.MeasureString(item.Key, markFont);
                    // The label is right-aligned 2 px left of the tick. It is raised by 40% of its
                    // height to sit roughly centered on the tick.
                    int x = (int)(titleRectWidth - markWidth - f.Width - 2);
                    int y = (int)(item.Value - f.Height * 0.4);
                    using (var brush = new SolidBrush(Color.FromArgb(153, 153, 153)))
                    {
                        graphic.DrawString(item.Key, markFont, brush, x, y);
                    }
                }
            }
            // The axis line runs at titleRectWidth, inset by margin at both the top and the bottom
            // of the panel.
            graphic.DrawLine(unitPen, titleRectWidth, top + margin, titleRectWidth, top + titleRectHeight - margin);
        }

        /// <summary>
        /// 绘制事件
        /// </summary>
        private void DrawWave()
        {
            // Without all three required filtered lists nothing is plotted, not even Chi.
            if (ailist == null || hilist == null || csalist == null)
            {
                return;
            }
            // AI
            using Pen pAi = new Pen(brushAi, 1.5f);
            // HI
            using Pen pHi = new Pen(brushHi, 1.5f);
            // CSA
            using Pen pCsa = new Pen(brushCsa, 1.5f);

            using Pen pChi = new Pen(brushChi, 1.5f);

            // Serves as both the radius of the dot at a stem's top and the upward offset of its
            // value label.
            float markHeight = 3.5f;
            // Every stem starts from this shared baseline.
            float markBottomValue = MarkBottom;
            foreach (EDFData item in ailist)
            {
                // The base-class scale maps the event time to x and the duration to y, so a longer
                // event gives a taller stem.
                float resultX = GetXPosition(item.RecordDate);
                float resultY = GetYPosition(item.Duration);
                PointF lowerPoint = new PointF(resultX, markBottomValue);
                PointF upperPoint = new PointF(resultX, resultY);
                PointF markPoint = new PointF(resultX + 5, resultY - markHeight);
                graphic.DrawLine(pAi, lowerPoint, upperPoint);
                // When the stem top lands exactly on the baseline (an exact float comparison),
                // only the bare stem is drawn: no dot and no label.
                if (markPoint.Y != MarkBottom - markHeight)
                {
                    graphic.SmoothingMode = SmoothingMode.AntiAlias;
                    graphic.FillEllipse(brushAi, resultX - markHeight, resultY - markHeight, 2 * markHeight, 2 * markHeight);
                    graphic.SmoothingMode = SmoothingMode.None;
                    // The duration is shown with one decimal, so 12.34 becomes "12.3". A light
                    // yellow box 2 px shorter than the measured text sits behind it, starting 5 px
                    // right of the stem.
                    SizeF markSize = graphic.MeasureString(item.Duration.ToString("f1"), markFont);
                    graphic.FillRectangle(Brushes.LightYellow, markPoint.X, markPoint.Y, markSize.Width, markSize.Height - 2);
                    graphic.DrawString(item.Duration.ToString("f1"), markFont, Brushes.Black, markPoint);
                }
            }
            // Same steps as the Ai loop, in the Hi color.
            foreach (EDFData item in hilist)
            {
                float resultX = GetXPosition(item.RecordDate);
                float resultY = GetYPosition(item.Duration);
                PointF lowerPoint = new PointF(resultX, markBottomValue);
                PointF upperPoint = new PointF(resultX, resultY);
                PointF markPoint = new PointF(resultX + 5, resultY - markHeight);
                graphic.DrawLine(pHi, lowerPoint, upperPoint);
                if (markPoint.Y != MarkBottom - markHeight)
                {
                    graphic.SmoothingMode = SmoothingMode.AntiAlias;
                    graphic.FillEllipse(brushHi, resultX - markHeight, resultY - markHeight, 2 * markHeight, 2 * markHeight);
                    graphic.SmoothingMode = SmoothingMode.None;
                    SizeF markSize = graphic.MeasureString(item.Duration.ToString("f1"), markFont);
                    graphic.FillRectangle(Brushes.LightYellow, markPoint.X, markPoint.Y, markSize.Width, markSize.Height - 2);
                    graphic.DrawString(item.Duration.ToString("f1"), markFont, Brushes.Black, markPoint);
                }
            }
            // Same steps again in the Csa color; later series paint over earlier ones where they
            // overlap.
            foreach (EDFData item in csalist)
            {
                float resultX = GetXPosition(item.RecordDate);
                float resultY = GetYPosition(item.Duration);
                PointF lowerPoint = new PointF(resultX, markBottomValue);
                PointF upperPoint = new PointF(resultX, resultY);
                PointF markPoint = new PointF(resultX + 5, resultY - markHeight);
                graphic.DrawLine(pCsa, lowerPoint, upperPoint);
                if (markPoint.Y != MarkBottom - markHeight)
                {
                    graphic.SmoothingMode = SmoothingMode.AntiAlias;
                    graphic.FillEllipse(brushCsa, resultX - markHeight, resultY - markHeight, 2 * markHeight, 2 * markHeight);
                    graphic.SmoothingMode = SmoothingMode.None;
                    SizeF markSize = graphic.MeasureString(item.Duration.ToString("f1"), markFont);
                    graphic.FillRectangle(Brushes.LightYellow, markPoint.X, markPoint.Y, markSize.Width, markSize.Height - 2);
                    graphic.DrawString(item.Duration.ToString("f1"), markFont, Brushes.Black, markPoint);
                }
            }

            // Chi stems need both the mode flag and a filtered list, because chilist can be null
            // even when the others are set.
            if (SummaryGraphicsData.IsUsedForDD && chilist != null)
            {
                foreach (EDFData item in chilist)
                {
                    float resultX = GetXPosition(item.RecordDate);
                    float resultY = GetYPosition(item.Duration);
                    PointF lowerPoint = new PointF(resultX, markBottomValue);
                    PointF upperPoint = new PointF(resultX, resultY);
                    PointF markPoint = new PointF(resultX + 5, resultY - markHeight);
                    graphic.DrawLine(pChi, lowerPoint, upperPoint);
                    if (markPoint.Y != MarkBottom - markHeight)
                    {
                        graphic.SmoothingMode = SmoothingMode.AntiAlias;
                        graphic.FillEllipse(brushChi, resultX - markHeight, resultY - markHeight, 2 * markHeight, 2 * markHeight);
                        graphic.SmoothingMode = SmoothingMode.None;
                        SizeF markSize = graphic.MeasureString(item.Duration.ToString("f1"), markFont);
                        graphic.FillRectangle(Brushes.LightYellow, markPoint.X, markPoint.Y, markSize.Width, markSize.Height - 2);
                        graphic.DrawString(item.Duration.ToString("f1"), markFont, Brushes.Black, markPoint);
                    }
                }
            }


        }

        /// <summary>
        /// 绘制虚线
        /// </summary>
        private void DrawDottedLines()
        {
            // Each accepted y gets a dashed line from just left of the axis to the full panel
            // width.
            foreach (KeyValuePair<string, float> item in DrawingYAxisList)
            {
                if (CheckYPosition(item.Value))
                {
                    graphic.DrawLine(dashPenH, titleRectWidth - 2, item.Value, width, item.Value);
                }
            }
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        public override void UpdateItemLanguage()
        {
            // The localized title is split by SplitFirstLine; the first part goes to TitleBefore
            // and the rest to Title, which Drawing renders.
            string tBefore;
            string tAfter;
            SplitFirstLine(MainForm.resourceManager.GetString("detailGraph_event_title", MainForm.cultureInfo), out tBefore, out tAfter);
            TitleBefore = tBefore;
            Title = tAfter;
            // The unit text is the string drawn in grey under the title.
            WorkUnit = MainForm.resourceManager.GetString("detailGraph_event_unit", MainForm.cultureInfo);
        }
    }
}
