/*
 * Describes one page of grouped summary charts: its page number, the chart types placed on it, and
 * an optional title given as a resource key. New instances start with an empty chart list and the
 * title turned off.
 */
using System.Collections.Generic;
using BelteTia.EDFFile;

namespace BelteTia.PDFData
{
    /// <summary>
    /// 图表分组页配置
    /// </summary>
    public class PageChartGroup
    {
        /// <summary>页码（从1开始）</summary>
        public int PageNumber { get; set; }

        /// <summary>该页包含的图表类型列表</summary>
        public List<SummaryChartType> Charts { get; set; }

        /// <summary>是否显示统一标题</summary>
        public bool ShowTitle { get; set; }

        /// <summary>页面标题（如果ShowTitle为true）</summary>
        public string PageTitleKey { get; set; }

        public PageChartGroup()
        {
            Charts = new List<SummaryChartType>();
            ShowTitle = false;
        }
    }
}
