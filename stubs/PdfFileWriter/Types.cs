// Stand-in for the PdfFileWriter library (1.x API), drawing through PDFsharp: the small value types
// the BelteTia report uses.
namespace PdfFileWriter
{
    /// <summary>How a path is painted: Stroke leaves it open, Fill fills it, FillStroke does both.</summary>
    public enum PaintOp
    {
        Stroke,
        Fill,
        FillStroke,
    }

    /// <summary>Where x lies on the text: its left edge, its centre or its right edge.</summary>
    public enum TextJustify
    {
        Left,
        Center,
        Right,
    }

    /// <summary>Paper sizes for the PdfDocument constructor (only A4 is used).</summary>
    public enum PaperType
    {
        A4,
    }

    /// <summary>The unit of the user coordinates (only inches are used).</summary>
    public enum UnitOfMeasure
    {
        Inch,
    }

    /// <summary>A point in user units; a class, so it can be null.</summary>
    public class PointD
    {
        public PointD(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }
        public double Y { get; }
    }
}
