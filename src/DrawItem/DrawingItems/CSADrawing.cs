/*
 * Draws one summary-graph band with the base bar layout and a two-entry legend taken from
 * resources, on a 0 to 40 axis labelled every 5 units. Its colour lives in Color_CSA, a setting
 * AHIAIDrewing also reads for its stacked segment.
 */
using System;
using System.Drawing;

namespace BelteTia.DrawItem.DrawingItems
{
    class CSADrawing : DrawItemBase
    {
        public CSADrawing()
        {
            UpdateItemLanguage();
            MaxValue = 40;
            // The axis matches AHIAIDrewing's, but the entry is keyed by this type, so each class
            // keeps its own.
            DrawTypeMaxVlaue.dictionary[GetType()] = new Tuple<float, float>(MaxValue, 5);
            try
            {
                histogramBrush = new SolidBrush(ColorTranslator.FromHtml(SysConfig.SystemSettings.Color_CSA));
            }
            catch (Exception)
            {
                // A malformed stored colour makes FromHtml throw; blue is used instead and saved
                // in its place.
                histogramBrush = new SolidBrush(Color.Blue);
                SysConfig.SystemSettings.Color_CSA = ColorTranslator.ToHtml(histogramBrush.Color);
            }
        }

        public override void SetColor(Color tColor)
        {
            base.SetColor(tColor);
            // AHIAIDrewing reads Color_CSA only in its constructor, so a colour set here reaches
            // its stacked segment only in instances created afterwards.
            SysConfig.SystemSettings.Color_CSA = ColorTranslator.ToHtml(histogramBrush.Color);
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

            // The white box stands for the outlined segment up to End; the brush colour stands for
            // the filled part from 0 to Begin.
            graphic.FillRectangle(Brushes.White, xleft, y, OneDateWidth, 18);
            graphic.DrawRectangle(penBlack, xleft, y, OneDateWidth, 18);
            graphic.DrawString(MainForm.resourceManager.GetString("summaryGraph_csa_cai",MainForm.cultureInfo), markFont, rightLetterBrush, xleft + OneDateWidth + 2, y);

            y += 18;
            graphic.FillRectangle(histogramBrush, xleft, y, OneDateWidth, 18);
            graphic.DrawRectangle(penBlack, xleft, y, OneDateWidth, 18);
            graphic.DrawString(MainForm.resourceManager.GetString("summaryGraph_csa_chi",MainForm.cultureInfo), markFont, rightLetterBrush, xleft + OneDateWidth + 2, y);

            HistogramDraw();
        }
        public override void UpdateItemLanguage()
        {
            string firstLine, title;
            SplitFirstLine(MainForm.resourceManager.GetString("summaryGraph_csa_title", MainForm.cultureInfo), out firstLine, out title);
            Title = title;
            WorkUnit = MainForm.resourceManager.GetString("summaryGraph_csa_unit", MainForm.cultureInfo);
        }
    }
}
