using PdfFileWriter;

namespace BelteTia.PDFData
{
    /// <summary>
    /// 图表坐标信息: the axes of one chart in inches; the drawers set Origin, Xgap and Ygap while
    /// they draw.
    /// </summary>
    public class ChartInfo
    {
        public PointD Origin { get; set; }

        /// <summary>5.3 unless a chart sets it; the summary charts keep it.</summary>
        public double XAxisLength { get; set; } = 5.3;

        /// <summary>2.1 unless a chart sets it; the summary charts keep it.</summary>
        public double YAxisHeight { get; set; } = 2.1;

        public double YMaxValue { get; set; }

        /// <summary>The value between two labelled Y marks.</summary>
        public double YmarkGap { get; set; }

        /// <summary>The same value as YmarkGap, under the spelling the detail pages use.</summary>
        public double YMarkGap { get => YmarkGap; set => YmarkGap = value; }

        /// <summary>Minor grid steps per unit of YmarkGap; 1 unless a chart sets it.</summary>
        public double YmarkCount { get; set; } = 1;

        public double Xgap { get; set; }

        public double Ygap { get; set; }
    }
}
