// Stand-in for the PdfFileWriter library (1.x API), drawing through PDFsharp: the document, its
// page size in inches and the file it is written to by CreateFile.
using System.Collections.Generic;
using PdfSharp.Drawing;

namespace PdfFileWriter
{
    public class PdfDocument
    {
        internal const double PointsPerInch = 72.0;

        private readonly string fileName;
        private readonly List<PdfPage> pages = new List<PdfPage>();

        /// <summary>A document of A4 pages (8.27 x 11.69 in), user units in inches, origin at the bottom left.</summary>
        public PdfDocument(PaperType paperType, bool landscape, UnitOfMeasure unitOfMeasure, string fileName)
        {
            FontResolver.Install();
            double width = 8.27, height = 11.69;
            PageWidth = landscape ? height : width;
            PageHeight = landscape ? width : height;
            this.fileName = fileName;
            // Streams are written uncompressed: under Mono the deflate streams come out unterminated.
            Document = new PdfSharp.Pdf.PdfDocument();
            Document.Options.NoCompression = true;
            Document.Options.CompressContentStreams = false;
        }

        internal PdfSharp.Pdf.PdfDocument Document { get; }
        internal double PageWidth { get; }
        internal double PageHeight { get; }

        internal void AddPage(PdfPage page) => pages.Add(page);

        /// <summary>Writes the pages to the file given to the constructor and closes it.</summary>
        public void CreateFile()
        {
            foreach (PdfPage page in pages)
                page.CloseGraphics();
            Document.Save(fileName);
            Document.Dispose();
        }
    }
}
