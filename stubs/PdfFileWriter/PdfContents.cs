// Stand-in for the PdfFileWriter library (1.x API), drawing through PDFsharp: the drawing commands
// of a page. User coordinates are inches with the origin at the bottom left of the page; they are
// turned into PDFsharp points with the origin at the top left as each command is drawn.
using System.Collections.Generic;
using System.Drawing;
using PdfSharp.Drawing;

namespace PdfFileWriter
{
    public class PdfContents
    {
        private const double Pt = PdfDocument.PointsPerInch;

        private struct State
        {
            public double Tx, Ty, LineWidth;
            public XColor Stroke, Fill;
        }

        private readonly XGraphics graphics;      // null for a tiling pattern: nothing is drawn
        private readonly double pageHeight;       // in points
        private readonly Stack<State> saved = new Stack<State>();
        private State state = new State { LineWidth = 1.0 / Pt, Stroke = XColors.Black, Fill = XColors.Black };

        public PdfContents(PdfPage page)
        {
            graphics = page.Graphics;
            pageHeight = page.Document.PageHeight * Pt;
        }

        /// <summary>Contents that are not drawn on a page (the tiling pattern's).</summary>
        internal PdfContents()
        {
        }

        public void SaveGraphicsState() => saved.Push(state);

        /// <summary>Back to the translation, colours and line width of the matching SaveGraphicsState.</summary>
        public void RestoreGraphicsState()
        {
            if (saved.Count > 0)
                state = saved.Pop();
        }

        public void Translate(PointD origin) => Translate(origin.X, origin.Y);

        public void Translate(double x, double y)
        {
            state.Tx += x;
            state.Ty += y;
        }

        /// <summary>The stroke width in inches.</summary>
        public void SetLineWidth(double width) => state.LineWidth = width;

        public void SetColorStroking(Color color) => state.Stroke = ToXColor(color);

        /// <summary>The fill colour, also used for text.</summary>
        public void SetColorNonStroking(Color color) => state.Fill = ToXColor(color);

        public void DrawLine(double x1, double y1, double x2, double y2) =>
            DrawLine(x1, y1, x2, y2, state.LineWidth);

        /// <summary>A line of the given width (inches), for this line only.</summary>
        public void DrawLine(double x1, double y1, double x2, double y2, double lineWidth) =>
            graphics?.DrawLine(new XPen(state.Stroke, lineWidth * Pt), ToPoint(x1, y1), ToPoint(x2, y2));

        public void DrawLine(PointD p1, PointD p2) => DrawLine(p1.X, p1.Y, p2.X, p2.Y);

        /// <summary>A rectangle whose bottom-left corner is at x, y.</summary>
        public void DrawRectangle(double x, double y, double width, double height, PaintOp paintOp)
        {
            if (graphics == null) return;
            XRect rect = ToRect(x, y, width, height);
            switch (paintOp)
            {
                case PaintOp.Stroke: graphics.DrawRectangle(Pen, rect); break;
                case PaintOp.Fill: graphics.DrawRectangle(Brush, rect); break;
                default: graphics.DrawRectangle(Pen, Brush, rect); break;
            }
        }

        /// <summary>The ellipse inside the box whose bottom-left corner is at x, y.</summary>
        public void DrawOval(double x, double y, double width, double height, PaintOp paintOp)
        {
            if (graphics == null) return;
            XRect rect = ToRect(x, y, width, height);
            switch (paintOp)
            {
                case PaintOp.Stroke: graphics.DrawEllipse(Pen, rect); break;
                case PaintOp.Fill: graphics.DrawEllipse(Brush, rect); break;
                default: graphics.DrawEllipse(Pen, Brush, rect); break;
            }
        }

        /// <summary>A path through the points; Stroke leaves it open, Fill closes it.</summary>
        public void DrawPolygon(PointF[] points, PaintOp paintOp)
        {
            if (graphics == null || points == null || points.Length < 2) return;
            var xPoints = new XPoint[points.Length];
            for (int i = 0; i < points.Length; i++)
                xPoints[i] = ToPoint(points[i].X, points[i].Y);
            if (paintOp != PaintOp.Stroke)
                graphics.DrawPolygon(Brush, xPoints, XFillMode.Winding);
            if (paintOp != PaintOp.Fill)
                graphics.DrawLines(Pen, xPoints);
        }

        /// <summary>Text on the baseline y starting at x, in the fill colour; returns its width (inches).</summary>
        public double DrawText(PdfFont font, double fontSize, double x, double y, string text) =>
            DrawText(font, fontSize, x, y, TextJustify.Left, state.Fill, text);

        /// <summary>Text whose left edge, centre or right edge is at x.</summary>
        public double DrawText(PdfFont font, double fontSize, double x, double y, TextJustify justify, string text) =>
            DrawText(font, fontSize, x, y, justify, state.Fill, text);

        /// <summary>Text in the given colour; the current fill colour is left as it is.</summary>
        public double DrawText(PdfFont font, double fontSize, double x, double y, Color textColor, string text) =>
            DrawText(font, fontSize, x, y, TextJustify.Left, ToXColor(textColor), text);

        private double DrawText(PdfFont font, double fontSize, double x, double y, TextJustify justify, XColor color, string text)
        {
            if (string.IsNullOrEmpty(text)) return 0.0;
            double width = font.TextWidth(fontSize, text);
            if (justify == TextJustify.Center) x -= width / 2.0;
            else if (justify == TextJustify.Right) x -= width;
            graphics?.DrawString(text, font.GetXFont(fontSize), new XSolidBrush(color), ToPoint(x, y), XStringFormats.BaseLineLeft);
            return width;
        }

        private XPen Pen => new XPen(state.Stroke, state.LineWidth * Pt);

        private XBrush Brush => new XSolidBrush(state.Fill);

        private XPoint ToPoint(double x, double y) =>
            new XPoint((x + state.Tx) * Pt, pageHeight - (y + state.Ty) * Pt);

        private XRect ToRect(double x, double y, double width, double height) =>
            new XRect(ToPoint(x, y), ToPoint(x + width, y + height));

        private static XColor ToXColor(Color color) => XColor.FromArgb(color.R, color.G, color.B);
    }
}
