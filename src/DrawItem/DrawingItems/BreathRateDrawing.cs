/*
 * Draws one summary-graph band with the base bar layout and a two-entry legend labelled 90% BPM
 * and 50% BPM, on an axis from 0 to 40 labelled every 8 units.
 */
using System;
using System.Drawing;

namespace BelteTia.DrawItem.DrawingItems
{
    class BreathRateDrawing : DrawItemBase
    {
        public BreathRateDrawing()
        {
            UpdateItemLanguage();
            MaxValue = 40;
            // Registers (40, 8), so the axis labels read 40.0, 32.0, 24.0, 16.0, 8.0 and 0.0. The
            // entry must exist before the first Drawing builds the axis.
            DrawTypeMaxVlaue.dictionary[GetType()] = new Tuple<float, float>(MaxValue, 8);
            // A malformed stored colour throws in FromHtml; the fallback blue is saved in its place.
            try
            {
                histogramBrush = new SolidBrush(ColorTranslator.FromHtml(SysConfig.SystemSettings.Color_BreathRate));
            }
            catch (Exception)
            {
                histogramBrush = new SolidBrush(Color.Blue);
                SysConfig.SystemSettings.Color_BreathRate = ColorTranslator.ToHtml(histogramBrush.Color);
            }
        }

        /// <summary>
        /// Saving the colour to settings lets the next constructor read it back.
        /// </summary>
        public override void SetColor(Color tColor)
        {
            base.SetColor(tColor);
            SysConfig.SystemSettings.Color_BreathRate = ColorTranslator.ToHtml(histogramBrush.Color);
        }

        public override void Drawing(Graphics g, int t, int w)
        {
            if (g == null)
            {
                return;
            }

            base.Drawing(g, t, w);
            //default
            int xleft = (titleRectWidth - RectMarginLeft - OneDateWidth) / 2 - 1;//Put Letter on the right side.
            int y = Top + (titleRectHeight - 36) / 2;

            // The white box stands for the outlined upper segment of each base bar, up to End. The
            // filled box stands for the lower segment, from 0 to Begin.
            graphic.FillRectangle(Brushes.White, xleft, y, OneDateWidth, 18);
            graphic.DrawRectangle(penBlack, xleft, y, OneDateWidth, 18);
            graphic.DrawString("90% BPM", markFont, rightLetterBrush, xleft + OneDateWidth + 2, y);

            y += 18;
            graphic.FillRectangle(histogramBrush, xleft, y, OneDateWidth, 18);
            graphic.DrawRectangle(penBlack, xleft, y, OneDateWidth, 18);
            graphic.DrawString("50% BPM", markFont, rightLetterBrush, xleft + OneDateWidth + 2, y);

            HistogramDraw();
        }
       
        /// <summary>
        /// Only the text after the resource string's first line becomes the title; a single-line
        /// string is used whole.
        /// </summary>
        public override void UpdateItemLanguage()
        {
            string firstLine, title;
            SplitFirstLine(MainForm.resourceManager.GetString("summaryGraph_br_title", MainForm.cultureInfo), out firstLine, out title);
            Title = title;
            WorkUnit = MainForm.resourceManager.GetString("summaryGraph_br_unit", MainForm.cultureInfo);
        }
    }
}
