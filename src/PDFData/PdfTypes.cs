/*
 * Declares the enums and interfaces that PDF report code shares: chart styles, summary chart kinds
 * and waveform data kinds. IPageBuilder writes one page into a PdfDocument and carries its normal
 * and bold fonts and its page index and count as settable properties. ITherapyModeDrawer draws
 * SummaryData with label text at an x, y position in a value colour, and gets its two fonts
 * through SetFont.
 */
using System.Drawing;
using PdfFileWriter;
using BelteTia.EDFFile;

namespace BelteTia.PDFData
{
    public enum ChartType
    {
        Line = 0,
        Bar = 1,
        StackedBar = 2,
        Point = 3,
    }

    public interface IPageBuilder
    {
        void BuildPage(PdfDocument document);
        PdfFont NormalFont { get; set; }
        PdfFont BoldFont { get; set; }
        int PageIndex { get; set; }
        int PageCount { get; set; }
    }

    public interface ITherapyModeDrawer
    {
        void Draw(PdfContents contents, SummaryData summaryData, PatientLableText labelText, double posX, double posY, Color valueColor);
        void SetFont(PdfFont normalFont, PdfFont boldFont);
    }

    public enum SummaryChartType
    {
        UseTime = 0,
        Pressure = 1,
        ObstructiveAHI = 2,
        CentralAHI = 3,
        CSREvent = 4,
        Leak = 5,
        TidalVolume = 6,
        MinuteVolume = 7,
        BreathRate = 8,
        IERatio = 9,
        SpO2 = 10,
        HeartRate = 11,
    }

    /// <summary>
    /// Every member has an explicit value, Leak 0 through Other 11, so cast numbers stay fixed.
    /// </summary>
    public enum WaveformDataType
    {
        Leak = 0,
        Pressure = 1,
        Flow = 2,
        Chaoqi = 3,
        Fztq = 4,
        BreathRate = 5,
        IERatio = 6,
        SpO2 = 7,
        BPM = 8,
        FlmIndex = 9,
        Event = 10,
        Other = 11,
    }
}
