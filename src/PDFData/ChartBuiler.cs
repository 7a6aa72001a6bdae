/*
 * Plain configuration types for report charts: a chart's title, unit, y-axis scale and height, and
 * a list of series. Each series has a name, color, chart type and a function that pulls its time
 * series out of SummaryGraphicsData. SeriesDataPair pairs a series configuration with data already
 * pulled through that function.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PdfFileWriter;
using System.Collections.Generic;
using BelteTia.EDFFile;

namespace BelteTia.PDFData
{
    // #############################################################################
    // 配置类
    // #############################################################################

    /// <summary>
    /// 图表配置 - 统一的图表配置类
    /// </summary>
    public class ChartConfig
    {
        public string Title { get; set; }                   // 图表标题
        public string Unit { get; set; }                    // Y轴单位
        public double YMaxValue { get; set; }               // Y轴最大值
        public double YMarkGap { get; set; }                // Y轴刻度间距
        public double YMarkCount { get; set; }              // Y轴刻度值
        public double Height { get; set; }                  // 图表高度
        public List<ChartSeriesConfig> Series { get; set; } // 数据系列配置

        public ChartConfig()
        {
            // Starting with an empty list lets callers add series without a null check.
            Series = new List<ChartSeriesConfig>();
            // The default chart height is 3.1, in the same page units as the drawing base.
            Height = 3.1; // 默认高度
            YMarkCount = 1;
        }
    }

    /// <summary>
    /// 数据系列配置
    /// </summary>
    public class ChartSeriesConfig
    {
        public string Name { get; set; }                    // 系列名称
        public Color Color { get; set; }                    // 系列颜色
        public ChartType Type { get; set; }                 // 图表类型
        /// <summary>
        /// Called with the summary graphics data, it returns values keyed by date. Each chart
        /// series gets its data through its own function.
        /// </summary>
        public Func<SummaryGraphicsData, Dictionary<DateTime, NEsPair<double>>> DataSource { get; set; }  // 数据源提供器

        public ChartSeriesConfig()
        {
        }
    }

    /// <summary>
    /// 数据系列对 - 关联系列配置和数据
    /// </summary>
    public class SeriesDataPair
    {
        public ChartSeriesConfig Series { get; set; }                                // 系列配置
        /// <summary>
        /// Typically the result of calling Series.DataSource.
        /// </summary>
        public Dictionary<DateTime, NEsPair<double>> Data { get; set; }             // 时间序列数据
    }
}
