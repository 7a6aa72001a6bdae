/*
 * Draws one summary-graph row as a daily bar chart of each day's Begin value, with a 36-pixel
 * legend swatch. The constructor registers MaxValue 200 in DrawTypeMaxVlaue.dictionary and reads
 * the bar color from SystemSettings. Drawing lays out the row through the base class, then
 * HistogramDraw rebuilds dayString while it paints the bars.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using BelteTia.SysConfig;

namespace BelteTia.DrawItem.DrawingItems
{
    class MailuBar : DrawItemBase
    {
        public MailuBar()
        {
            UpdateItemLanguage();
            MaxValue = 200;
            // One entry per runtime type; constructing another MailuBar replaces it.
            DrawTypeMaxVlaue.dictionary[this.GetType()] = new Tuple<float, float>(MaxValue, 20);
            try
            {
                this.histogramBrush = new SolidBrush(System.Drawing.ColorTranslator.FromHtml(SystemSettings.Color_MAILU));
            }
            catch (Exception)
            {
                this.histogramBrush = new SolidBrush(Color.Blue);
                SystemSettings.Color_MAILU = ColorTranslator.ToHtml(this.histogramBrush.Color);
            }
        }

        public override void SetColor(Color tColor)
        {
            // Stored only after the base call, so the setting matches the brush the base left.
            base.SetColor(tColor);
            SystemSettings.Color_MAILU = ColorTranslator.ToHtml(this.histogramBrush.Color);
        }

        public override void Drawing(Graphics g, int t, int w)
        {
            if (g == null) return;

            base.Drawing(g, t, w);
            int x = (titleRectWidth - RectMarginLeft - OneDateWidth) / 2 - 1;    //左移1位对齐
            int y = Top + (titleRectHeight - 36) / 2;

            this.graphic.FillRectangle(histogramBrush, x, y, this.OneDateWidth, 36);
            this.graphic.DrawRectangle(penBlack, x, y, OneDateWidth, 36);
            HistogramDraw();
        }



        protected override void HistogramDraw()
        {
            //直方图
            if (startShowDate == DateTime.MinValue || endShowDate == DateTime.MinValue) return;

            DateTime tDate = startShowDate;

            // Cleared first so a redraw keeps labels only for days shown this time.
            dayString.Clear();
            while (DateTime.Compare(tDate, endShowDate) <= 0)  //tDate <= endShowDate
            {
                float x = GetXPosition(tDate);
                float YPosition = 0;
                float YBottom = 0;

                //映射X坐标到绘图轴上       
                if (x != float.NegativeInfinity && x > titleRectWidth)
                {
                    string str = "";
                    if (this.dataForDrawing.ContainsKey(tDate))
                    {
                        // Formats to one decimal, e.g. 87.25 becomes "87.3" or "87.2" by rounding;
                        // NaN keeps the label empty.
                        if (!double.IsNaN(this.dataForDrawing[tDate].Begin)) str = this.dataForDrawing[tDate].Begin.ToString(@"#0.0");
                        YPosition = GetYPosition((float)this.dataForDrawing[tDate].Begin);
                        YBottom = GetYPosition(0);
                        // The fill is 2 pixels narrower than a day and the outline 3, leaving a
                        // gap between neighbouring bars.
                        this.graphic.FillRectangle(histogramBrush, x + 1, YPosition, OneDateWidth - 2, YBottom - YPosition - 1);
                        this.graphic.DrawRectangle(penBlack, x + 1, YPosition, OneDateWidth - 3, YBottom - YPosition - 1);
                    }
                    dayString.Add(tDate, str);
                }

                tDate = tDate.AddDays(1);
            }
        }

        public override void UpdateItemLanguage()
        {
            string drawingName;
            string drawingValue;
            SplitFirstLine(MainForm.resourceManager.GetString("summaryGraph_pulse_title", MainForm.cultureInfo), out drawingName, out drawingValue);
            Title = drawingValue;
            WorkUnit = MainForm.resourceManager.GetString("summaryGraph_pulse_unit", MainForm.cultureInfo);
        }
    }
}
