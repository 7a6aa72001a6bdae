// Stand-in for the PdfFileWriter library (1.x API), drawing through PDFsharp: a tiling pattern is
// built by the report's WatermarkBuilder but never painted on a page, so its drawing commands keep
// their state only and draw nothing.
namespace PdfFileWriter
{
    public class PdfTilingPattern : PdfContents
    {
        public PdfTilingPattern(PdfDocument document)
        {
        }

        /// <summary>The tile size in inches (not used: the pattern is never painted).</summary>
        public void SetTileBox(double width, double height)
        {
        }
    }
}
