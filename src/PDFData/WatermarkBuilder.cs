using PdfFileWriter;
using System.Drawing;

namespace BelteTia.PDFData
{
    public class WatermarkBuilder
    {
        private PdfDocument document;
        private PdfFont font;

        public WatermarkBuilder(PdfDocument document, PdfFont font)
        {
            this.document = document;
            this.font = font;
        }

        /// <summary>
        /// Tile width is the text width plus two line spacings and height is four line spacings, so
        /// the repeated text has a gap around it; with a text width of 120 and a spacing of 20 the
        /// tile is 160 by 80.
        /// </summary>
        public PdfTilingPattern Build()
        {
            PdfTilingPattern pdfTilingPattern = new PdfTilingPattern(this.document);
            string str = "PdfFileWriter";
            double num1 = 18;
            double num2 = this.font.TextWidth(num1, str);
            double num3 = this.font.LineSpacing(num1);
            double num4 = this.font.DescentPlusLeading(num1);
            double width1 = num2 + 2.0 * num3;
            double height1 = 4.0 * num3;
            pdfTilingPattern.SetTileBox(width1, height1);
            // Colours set for the pattern are wrapped in a save and restore so they do not leak
            // into later drawing.
            pdfTilingPattern.SaveGraphicsState();
            pdfTilingPattern.SetColorNonStroking(Color.FromArgb(230, 244, 255));
            pdfTilingPattern.DrawRectangle(0.0, 0.0, width1, height1, PaintOp.Fill);
            pdfTilingPattern.SetColorNonStroking(Color.White);
            pdfTilingPattern.DrawText(this.font, num1, width1 / 2.0, num4, TextJustify.Center, str);
            // The second row sits half a tile higher and is drawn centred on both the left and
            // right edges, so neighbouring tiles join these halves into one staggered copy.
            double posY = num4 + height1 / 2.0;
            pdfTilingPattern.DrawText(this.font, num1, 0.0, posY, TextJustify.Center, str);
            pdfTilingPattern.DrawText(this.font, num1, width1, posY, TextJustify.Center, str);
            pdfTilingPattern.RestoreGraphicsState();
            return pdfTilingPattern;
        }
    }
}
