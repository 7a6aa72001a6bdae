// Stand-in for the PdfFileWriter library (1.x API), drawing through PDFsharp: a font family and
// style, measured in the document's user units (inches) for a size given in points.
using System;
using System.Collections.Generic;
using System.Drawing;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace PdfFileWriter
{
    public class PdfFont
    {
        private const double PointsPerInch = 72.0;
        private static XGraphics measureContext;
        private static readonly object Sync = new object();

        private readonly string familyName;
        private readonly XFontStyleEx style;
        private readonly Dictionary<double, XFont> fonts = new Dictionary<double, XFont>();

        private PdfFont(string familyName, XFontStyleEx style)
        {
            this.familyName = familyName;
            this.style = style;
        }

        /// <summary>
        /// The font of a family and style. Every family is drawn with the machine's TrueType font
        /// (see FontResolver); the font is always embedded, whatever embeddedFont says.
        /// </summary>
        public static PdfFont CreatePdfFont(PdfDocument document, string fontFamilyName, FontStyle fontStyle, bool embeddedFont)
        {
            FontResolver.Install();
            XFontStyleEx xStyle = XFontStyleEx.Regular;
            if ((fontStyle & FontStyle.Bold) != 0) xStyle |= XFontStyleEx.Bold;
            if ((fontStyle & FontStyle.Italic) != 0) xStyle |= XFontStyleEx.Italic;
            return new PdfFont(string.IsNullOrEmpty(fontFamilyName) ? "Arial" : fontFamilyName, xStyle);
        }

        /// <summary>The width of the text in inches; 0 for null or empty text.</summary>
        public double TextWidth(double fontSize, string text)
        {
            if (string.IsNullOrEmpty(text))
                return 0.0;
            XFont font = GetXFont(fontSize);
            lock (Sync)
            {
                if (measureContext == null)
                    measureContext = XGraphics.CreateMeasureContext(
                        new XSize(1000, 1000), XGraphicsUnit.Point, XPageDirection.Downwards, new PdfSharp.Events.RenderEvents());
                return measureContext.MeasureString(text, font).Width / PointsPerInch;
            }
        }

        /// <summary>The distance between two baselines, in inches.</summary>
        public double LineSpacing(double fontSize)
        {
            XFontMetrics m = GetXFont(fontSize).Metrics;
            return m.LineSpacing * fontSize / m.UnitsPerEm / PointsPerInch;
        }

        /// <summary>The descent plus the leading below the baseline, in inches.</summary>
        public double DescentPlusLeading(double fontSize)
        {
            XFontMetrics m = GetXFont(fontSize).Metrics;
            return (Math.Abs(m.Descent) + Math.Abs(m.Leading)) * fontSize / m.UnitsPerEm / PointsPerInch;
        }

        internal XFont GetXFont(double fontSize)
        {
            lock (fonts)
            {
                if (!fonts.TryGetValue(fontSize, out XFont font))
                {
                    font = new XFont(familyName, fontSize, style, new XPdfFontOptions(PdfFontEncoding.Unicode));
                    fonts.Add(fontSize, font);
                }
                return font;
            }
        }
    }
}
