// Stand-in for the PdfFileWriter library (1.x API), drawing through PDFsharp: a page appended to
// the document; its contents draw on it through one PDFsharp XGraphics.
using PdfSharp.Drawing;

namespace PdfFileWriter
{
    public class PdfPage
    {
        private XGraphics graphics;

        public PdfPage(PdfDocument document)
        {
            Document = document;
            Page = document.Document.AddPage();
            Page.Width = XUnit.FromInch(document.PageWidth);
            Page.Height = XUnit.FromInch(document.PageHeight);
            document.AddPage(this);
        }

        internal PdfDocument Document { get; }
        internal PdfSharp.Pdf.PdfPage Page { get; }

        internal XGraphics Graphics => graphics ?? (graphics = XGraphics.FromPdfPage(Page));

        internal void CloseGraphics()
        {
            graphics?.Dispose();
            graphics = null;
        }
    }
}
