/*
 * Draws one summary-graph row as a daily bar chart of each day's End value, with a legend swatch
 * in the title area. The constructor registers MaxValue 100 in DrawTypeMaxVlaue.dictionary and
 * loads the bar color from SystemSettings. Drawing runs the base layout first, then calls
 * HistogramDraw, which also fills dayString with the per-day labels.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using BelteTia.SysConfig;

namespace BelteTia.DrawItem.DrawingItems
{
    class CSRDrawing : DrawItemBase
    {
        public CSRDrawing()
        {
            UpdateItemLanguage();
            MaxValue = 100;
            // Keyed by runtime type, so a later instance of this class overwrites the same entry.
            DrawTypeMaxVlaue.dictionary[this.GetType()] = new Tuple<float, float>(MaxValue, 20);
            try
            {
                this.histogramBrush = new SolidBrush(System.Drawing.ColorTranslator.FromHtml(SystemSettings.Color_CSR));
            }
            catch (Exception)
            {
                this.histogramBrush = new SolidBrush(Color.Blue);
                SystemSettings.Color_CSR = ColorTranslator.ToHtml(this.histogramBrush.Color);
            }
        }

        public override void SetColor(Color tColor)
        {
            base.SetColor(tColor);
            SystemSettings.Color_CSR = ColorTranslator.ToHtml(this.histogramBrush.Color);
        }

        public override void Drawing(Graphics g, int t, int w)
        {
            if (g == null) return;

            base.Drawing(g, t, w);
            // Integer centering of the 36-pixel swatch, e.g. titleRectWidth 100, RectMarginLeft
            // 10, OneDateWidth 20 gives x = 34; titleRectHeight 60 gives y = Top + 12.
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
                        // One decimal, e.g. 12.34 becomes "12.3"; a NaN value leaves the label
                        // empty.
                        if (!double.IsNaN(this.dataForDrawing[tDate].End)) str = this.dataForDrawing[tDate].End.ToString(@"#0.0");
                        YPosition = GetYPosition((float)this.dataForDrawing[tDate].End);
                        YBottom = GetYPosition(0);
                        // The bar spans from the value's y down to the zero line, inset one pixel
                        // at each side and above the baseline.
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
            // Only the second part from SplitFirstLine becomes the title; the culture is read on
            // each call.
            SplitFirstLine(MainForm.resourceManager.GetString("summaryGraph_csr_title", MainForm.cultureInfo), out drawingName, out drawingValue);
            Title = drawingValue;
            WorkUnit = MainForm.resourceManager.GetString("summaryGraph_csr_unit", MainForm.cultureInfo);
        }
    }
}
