/*
 * Draws one summary-graph row whose legend stacks two labelled swatches, with bars drawn by the
 * inherited HistogramDraw. The constructor registers MaxValue 60 in DrawTypeMaxVlaue.dictionary.
 * It also loads the bar color from SystemSettings.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using BelteTia.SysConfig;

namespace BelteTia.DrawItem.DrawingItems
{
    class LeakDrawing : DrawItemBase
    {
        public LeakDrawing()
        {
            UpdateItemLanguage();
            MaxValue = 60;
            DrawTypeMaxVlaue.dictionary[this.GetType()] = new Tuple<float, float>(MaxValue, 5);
            try
            {
                this.histogramBrush = new SolidBrush(System.Drawing.ColorTranslator.FromHtml(SystemSettings.Color_LEAK));
            }
            catch (Exception)
            {
                this.histogramBrush = new SolidBrush(Color.Blue);
                SystemSettings.Color_LEAK = ColorTranslator.ToHtml(this.histogramBrush.Color);
            }
        }

        public override void SetColor(Color tColor)
        {
            base.SetColor(tColor);
            SystemSettings.Color_LEAK = ColorTranslator.ToHtml(this.histogramBrush.Color);
        }

        public override void Drawing(Graphics g, int t, int w)
        {
            if (g == null) return;

            // The base call must come first; the swatches below draw on this.graphic and use its
            // layout fields.
            base.Drawing(g, t, w);
            int x = (titleRectWidth - RectMarginLeft - OneDateWidth) / 2 - 1;    //左移1位对齐
            // The two 18-pixel swatches together fill the same 36 pixels that are centered here.
            int y = Top + (titleRectHeight - 36) / 2;

            this.graphic.FillRectangle(Brushes.White, x, y, this.OneDateWidth, 18);
            this.graphic.DrawRectangle(penBlack, x, y, OneDateWidth, 18);
            // The label text starts 2 pixels to the right of the swatch, level with its top.
            this.graphic.DrawString(MainForm.resourceManager.GetString("summaryGraph_leak_90leak", MainForm.cultureInfo), markFont, rightLetterBrush, x + OneDateWidth + 2, y);

            // The second swatch sits directly under the first and uses the bar color, so it
            // matches the bars.
            y += 18;
            this.graphic.FillRectangle(histogramBrush, x, y, this.OneDateWidth, 18);
            this.graphic.DrawRectangle(penBlack, x, y, OneDateWidth, 18);
            this.graphic.DrawString(MainForm.resourceManager.GetString("summaryGraph_leak_50leak", MainForm.cultureInfo), markFont, rightLetterBrush, x + OneDateWidth + 2, y);

            HistogramDraw();
        }

        public override void UpdateItemLanguage()
        {
            string drawingName;
            string drawingValue;
            SplitFirstLine(MainForm.resourceManager.GetString("summaryGraph_leak_title", MainForm.cultureInfo), out drawingName, out drawingValue);
            Title = drawingValue;
            WorkUnit = MainForm.resourceManager.GetString("summaryGraph_leak_unit", MainForm.cultureInfo);
        }
    }
}
