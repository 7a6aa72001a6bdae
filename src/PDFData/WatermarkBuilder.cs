/*
 * Builds a repeating tile pattern that paints a filled background with white text, for use as a
 * fill. The tile size comes from the font metrics, so the text repeats in rows that are offset by
 * half a tile.
 */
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

        public PdfTilingPattern Build()
        {
            PdfTilingPattern pdfTilingPattern = new PdfTilingPattern(this.document);
            string text = "PdfFileWriter";
            double fontSize = 18;
            double textWidth = this.font.TextWidth(fontSize, text);
            double lineSpacing = this.font.LineSpacing(fontSize);
            double descentPlusLeading = this.font.DescentPlusLeading(fontSize);
            // The tile is the text width plus two line spacings wide and four line spacings tall;
            // for example, text 100 wide with a line spacing of 20 gives a 140 by 80 tile.
            double tileWidth = textWidth + 2.0 * lineSpacing;
            double tileHeight = 4.0 * lineSpacing;
            pdfTilingPattern.SetTileBox(tileWidth, tileHeight);
            // The save/restore pair keeps the fill colours set inside the tile from affecting
            // anything drawn after the pattern.
            pdfTilingPattern.SaveGraphicsState();
            pdfTilingPattern.SetColorNonStroking(Color.FromArgb(230, 244, 255));
            pdfTilingPattern.DrawRectangle(0.0, 0.0, tileWidth, tileHeight, PaintOp.Fill);
            pdfTilingPattern.SetColorNonStroking(Color.White);
            // One copy is centred horizontally at the bottom of the tile, raised by the descent
            // plus leading so its lowest strokes stay inside the tile.
            pdfTilingPattern.DrawText(this.font, fontSize, tileWidth / 2.0, descentPlusLeading, TextJustify.Center, text);
            // The upper copies sit half a tile higher and are centred on the left and right edges.
            // Each copy is cut in half, and neighbouring tiles join the halves, so alternate rows
            // are shifted by half a tile width.
            double posY = descentPlusLeading + tileHeight / 2.0;
            pdfTilingPattern.DrawText(this.font, fontSize, 0.0, posY, TextJustify.Center, text);
            pdfTilingPattern.DrawText(this.font, fontSize, tileWidth, posY, TextJustify.Center, text);
            pdfTilingPattern.RestoreGraphicsState();
            return pdfTilingPattern;
        }
    }
}
