/*
 * Holds per-chart settings for summary charts: resource keys for title and unit, Y range and mark
 * spacing, height, stacking, and an optional limit line. Also provides a helper that turns a
 * resource key into a named, colored chart series bound to a data selector.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Drawing;
using BelteTia.EDFFile;

namespace BelteTia.PDFData
{
    /// <summary>
    /// 图表配置类
    /// </summary>
    public class SummaryChartConfig
    {
        /// <summary>图表类型</summary>
        public SummaryChartType ChartType { get; set; }
        
        /// <summary>标题资源键</summary>
        public string TitleKey { get; set; }
        
        /// <summary>单位资源键</summary>
        public string UnitKey { get; set; }
        
        /// <summary>Y轴最大值</summary>
        public double YMaxValue { get; set; }
        
        /// <summary>Y轴刻度间隔</summary>
        public double YMarkGap { get; set; }
        
        /// <summary>Y轴刻度数量</summary>
        public double YMarkCount { get; set; }
        
        /// <summary>图表高度（英寸）</summary>
        public double Height { get; set; }
        
        /// <summary>是否使用叠加柱状图</summary>
        public bool IsStackedBar { get; set; }
        
        /// <summary>限制线数值（可选）</summary>
        public double? LimitValue { get; set; }
        
        /// <summary>限制线颜色（可选）</summary>
        public Color? LimitLineColor { get; set; }
        
        /// <summary>限制线标签键（可选）</summary>
        public string LimitLabelKey { get; set; }
        
        public SummaryChartConfig()
        {
            // The defaults are a height of 3.1, stacked bars and a YMarkCount of 1.0. LimitValue
            // and LimitLineColor stay null until set, so no limit line is distinct from a limit at
            // zero.
            Height = 3.1;
            IsStackedBar = true;
            YMarkCount = 1.0;
        }
    }
    
    /// <summary>
    /// 图表系列配置扩展
    /// </summary>
    public static class ChartSeriesConfigExtensions
    {
        public static ChartSeriesConfig CreateLocalizedSeries(
            string nameKey,
            Color color,
            ChartType type,
            Func<SummaryGraphicsData, Dictionary<DateTime, NEsPair<double>>> dataSource)
        {
            var resourceManager = MainForm.resourceManager;
            var cultureInfo = MainForm.cultureInfo;
            
            // The series name falls back to the key itself when the lookup returns null, so a
            // missing resource shows its raw key rather than a blank.
            return new ChartSeriesConfig
            {
                Name = resourceManager.GetString(nameKey, cultureInfo) ?? nameKey,
                Color = color,
                Type = type,
                DataSource = dataSource
            };
        }
    }
}
