/*
 * Builds the ordered list of PDF summary pages, each one a page number with the chart types drawn
 * on it, from the static SummaryGraphicsData flags. GetDynamicPageGroups always starts with page 1
 * (use time, pressure, obstructive AHI). It then passes the list to the DD or non-DD builder
 * according to IsUsedForDD, and finally to LogPageConfiguration. The non-DD path collects its
 * optional charts first and splits them into pages of up to three with GroupChartsIntoPages.
 * ValidatePageConfiguration rebuilds the list and checks it for empty pages and for CentralAHI
 * matching IsUsedForDD.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BelteTia.EDFFile;

namespace BelteTia.PDFData
{
    /// <summary>
    /// 动态汇总图表管理器
    /// 负责根据系统配置动态生成PDF汇总页面章节，完全替代硬编码的章节定义
    /// </summary>
    public class DynamicSummaryChartManager
    {
        /// <summary>
        /// 获取动态生成的页面章节分组
        /// </summary>
        public static List<PageChartGroup> GetDynamicPageGroups()
        {
            // Pages appear in the order their groups are added, and each group's PageNumber is set
            // explicitly rather than taken from its list position.
            var pageGroups = new List<PageChartGroup>();
            
            // 第1页：固定包含时长、压力、AHI（所有类型PAP设备都有）
            var page1Group = new PageChartGroup
            {
                PageNumber = 1,
                Charts = new List<SummaryChartType>
                {
                    SummaryChartType.UseTime,        // 使用时长
                    SummaryChartType.Pressure,       // 自动压力/恒压力（经业务确认已添加）
                    SummaryChartType.ObstructiveAHI  // 阻塞性AHI（经业务确认已添加）
                },
                ShowTitle = true,
                PageTitleKey = "SummaryReportText"
            };
            pageGroups.Add(page1Group);
            
            // 第2页及以后：根据设备模式动态生成
            if (SummaryGraphicsData.IsUsedForDD)
            {
                // DD模式：自动压力设备
                AddDDModePages(pageGroups);
            }
            else
            {
                // 非DD模式：标准压力设备
                AddNonDDModePages(pageGroups);
            }
            
            // 统一日志记录
            LogPageConfiguration(pageGroups);
            
            // The flags are read again on every call and nothing is cached, so the result reflects
            // the flags as they are at call time.
            return pageGroups;
        }
        
        /// <summary>
        /// 添加DD模式的页面章节
        /// </summary>
        private static void AddDDModePages(List<PageChartGroup> groups)
        {
            // DD模式页
            var ddPageGroup = new PageChartGroup
            {
                PageNumber = 2,
                Charts = new List<SummaryChartType>(),
                ShowTitle = false,  // DD模式页不显示主标题
                PageTitleKey = string.Empty
            };
            
            // Reached through GetDynamicPageGroups, IsUsedForDD is already true here, so
            // CentralAHI lands on page 2. ValidatePageConfiguration expects this chart to be
            // present in DD mode.
            if (SummaryGraphicsData.IsUsedForDD)
            {
                ddPageGroup.Charts.Add(SummaryChartType.CentralAHI);  // 中枢性AHI（只能DD模式有）
            }
            
            ddPageGroup.Charts.Add(SummaryChartType.CSREvent);        // 全阻塞性CSR事件
            ddPageGroup.Charts.Add(SummaryChartType.Leak);            // 漏气（业务确认已添加）
            
            // In DD mode page 2 thus holds CentralAHI, CSREvent and Leak, without the page title.
            groups.Add(ddPageGroup);

            // 检查是否为AutoSV模式
            if (!SummaryGraphicsData.IsModelCA)
            {
                // DD模式非AutoSV情况，添加第3页
                var ddPage3Group = new PageChartGroup
                {
                    PageNumber = 3,
                    Charts = new List<SummaryChartType>()
                };
                
                // 非AutoSV模式添加呼吸参数图表
                ddPage3Group.Charts.Add(SummaryChartType.TidalVolume);  // 潮气量
                ddPage3Group.Charts.Add(SummaryChartType.MinuteVolume); // 分钟通气量
                ddPage3Group.Charts.Add(SummaryChartType.BreathRate);   // 呼吸率
                ddPage3Group.ShowTitle = false;
                ddPage3Group.PageTitleKey = string.Empty;
                groups.Add(ddPage3Group);
                
                // When IsModelCA is false, DD mode always adds pages 3 and 4. Page 4 holds one
                // chart (IERatio), or three when IsSummaryGraphShowSpo adds SpO2 and HeartRate.
                var ddPage4Group = new PageChartGroup
                {
                    PageNumber = 4,
                    Charts = new List<SummaryChartType>()
                };
                ddPage4Group.Charts.Add(SummaryChartType.IERatio);      // I/E比值（非AutoSV有）
                ddPage4Group.ShowTitle = false;
                ddPage4Group.PageTitleKey = string.Empty;

                // SpO2图表（如果配置支持）
                if (SummaryGraphicsData.IsSummaryGraphShowSpo)
                {
                    ddPage4Group.Charts.Add(SummaryChartType.SpO2);
                    ddPage4Group.Charts.Add(SummaryChartType.HeartRate);
                }
                
                groups.Add(ddPage4Group);
            }
            else
            {
                // DD模式AutoSV情况
                // SpO2图表（如果配置支持）
                if (SummaryGraphicsData.IsSummaryGraphShowSpo)
                {
                    // 创建新的页面章节分组
                    var ddPage3Group = new PageChartGroup
                    {
                        PageNumber = 3
                    };
                    // SpO2图表（如果配置支持）
                    ddPage3Group.Charts.Add(SummaryChartType.SpO2);
                    ddPage3Group.Charts.Add(SummaryChartType.HeartRate);
                    // With IsModelCA true, the DD list ends at page 2 unless SpO2 display is
                    // enabled, in which case page 3 holds SpO2 and HeartRate.
                    groups.Add(ddPage3Group);
                }
            }
        }
        
        /// <summary>
        /// 添加非DD模式的页面章节
        /// </summary>
        private static void AddNonDDModePages(List<PageChartGroup> groups)
        {
            // Candidates come back in a fixed order, respiratory charts first and then SpO2 and
            // heart rate, and that order decides which chart joins page 2 and how the rest are
            // paged.
            var availableCharts = GetAvailableChartsForNonDD();

            // 第2页内容
            var page2Group = new PageChartGroup
            {
                PageNumber = 2,
                Charts = new List<SummaryChartType>(),
                ShowTitle = false,
                PageTitleKey = string.Empty
            };
            
            // 添加CSR事件和漏气图表
            page2Group.Charts.Add(SummaryChartType.CSREvent);
            page2Group.Charts.Add(SummaryChartType.Leak);
            
            // 添加备用图表（第1个可用图表）
            if (availableCharts.Count > 0)
            {
                // The first candidate fills the third slot on page 2 and is removed so it is not
                // repeated later: TidalVolume when IsModelCA is false, otherwise SpO2 if enabled.
                // With no candidates, page 2 has only CSREvent and Leak.
                page2Group.Charts.Add(availableCharts[0]);
                availableCharts.RemoveAt(0);
            }
            
            groups.Add(page2Group);
            
            // 剩余图表按每页3个分割到第3页及以后
            var page3PlusGroups = GroupChartsIntoPages(availableCharts, 3);
            // Example: IsModelCA false with SpO2 enabled gives six candidates. TidalVolume goes to
            // page 2, and the other five become page 3 (MinuteVolume, BreathRate, IERatio) and
            // page 4 (SpO2, HeartRate).
            int pageNum = 3; // 从第3页开始
            foreach (var
                group in page3PlusGroups)
            {
                // Empty chunks are skipped without using up a page number, so page numbers stay
                // consecutive.
                if (group.Count > 0)
                {
                    var pageGroup = new PageChartGroup
                    {
                        PageNumber = pageNum,
                        Charts = group,
                        ShowTitle = false,
                        PageTitleKey = string.Empty
                    };
                    groups.Add(pageGroup);
                    pageNum++; // 下一页页码
                }
            }
        }
        
        /// <summary>
        /// 获取非DD模式下可用的图表类型（根据业务配置实时生成）
        /// </summary>
        private static List<SummaryChartType> GetAvailableChartsForNonDD()
        {
            // Yields between zero and six charts: four when IsModelCA is false, plus two when
            // IsSummaryGraphShowSpo is set.
            var charts = new List<SummaryChartType>();
            
            // 非AutoSV4参数图表
            if (!SummaryGraphicsData.IsModelCA)
            {
                charts.Add(SummaryChartType.TidalVolume);     // 潮气量
                charts.Add(SummaryChartType.MinuteVolume);    // 分钟通气量
                charts.Add(SummaryChartType.BreathRate);      // 呼吸率
                charts.Add(SummaryChartType.IERatio);         // I/E比值
            }
            
            // SpO2图表（如果配置支持）
            if (SummaryGraphicsData.IsSummaryGraphShowSpo)
            {
                charts.Add(SummaryChartType.SpO2);
                charts.Add(SummaryChartType.HeartRate);
            }
            
            return charts;
        }

        /// <summary>
        /// 将图表列表按指定数量分割成页面组
        /// </summary>
        private static List<List<SummaryChartType>> GroupChartsIntoPages(List<SummaryChartType> charts, int maxChartsPerPage)
        {
            var result = new List<List<SummaryChartType>>();
            
            // A null or empty input gives an empty list rather than a list holding one empty page.
            if (charts == null || charts.Count == 0)
                return result;
                
            // 按每页指定数量分割
            for (int i = 0; i < charts.Count; i += maxChartsPerPage)
            {
                var page = new List<SummaryChartType>();
                // The last chunk takes whatever is left. For five charts and a page size of three,
                // i runs 0 then 3, giving chunks of 3 and Math.Min(3, 2) = 2.
                int remainingCount = Math.Min(maxChartsPerPage, charts.Count - i);
                
                for (int j = 0; j < remainingCount; j++)
                {
                    page.Add(charts[i + j]);
                }
                
                if (page.Count > 0)
                {
                    result.Add(page);
                }
            }
            
            return result;
        }

        /// <summary>
        /// 记录页面章节配置信息
        /// </summary>
        private static void LogPageConfiguration(List<PageChartGroup> pageGroups)
        {
            try
            {
                // Gathers the flags, the page count and each page's chart names into one text
                // block. Any exception while building it is caught and ignored, so
                // GetDynamicPageGroups still returns its list.
                var sb = new System.Text.StringBuilder();
                sb.AppendLine("=== PDF页面配置审计日志 ===");
                sb.AppendLine($"IsUsedForDD: {SummaryGraphicsData.IsUsedForDD}");
                sb.AppendLine($"IsContainsST: {SummaryGraphicsData.IsContainsST}");
                sb.AppendLine($"IsModelCA: {SummaryGraphicsData.IsModelCA}");
                sb.AppendLine($"总页面数: {pageGroups.Count}");

                for (int i = 0; i < pageGroups.Count; i++)
                {
                    var group = pageGroups[i];
                    sb.AppendLine($"Page{group.PageNumber}: {group.Charts.Count}个图表");
                    for (int j = 0; j < group.Charts.Count; j++)
                    {
                        var chart = group.Charts[j];
                        sb.AppendLine($"  - {chart}");
                    }
                }
                
                sb.AppendLine("=== 配置审计完成 ===");
            }
            catch (Exception ex)
            {
            }
        }
        
        /// <summary>
        /// 验证页面章节配置的完整性
        /// </summary>
        public static bool ValidatePageConfiguration()
        {
            try
            {
                // Builds a fresh list with the current flags, so this checks what
                // GetDynamicPageGroups would produce right now, and its logging runs again too.
                var pageGroups = GetDynamicPageGroups();
                
                // 验证基本规则
                for (int i = 0; i < pageGroups.Count; i++)
                {
                    var group = pageGroups[i];
                    // Any page whose chart list is null or empty fails validation.
                    if (group.Charts == null || group.Charts.Count == 0)
                        return false;
                }
                
                // 验证DD模式下是否正确包含了CentralAHI
                bool hasCentralAHI = false;
                // CentralAHI must appear on some page exactly when IsUsedForDD is true. The inner
                // break leaves only the chart loop, and the check below it ends the page loop at
                // the first page that has it.
                for (int i = 0; i < pageGroups.Count; i++)
                {
                    var group = pageGroups[i];
                    for (int j = 0; j < group.Charts.Count; j++)
                    {
                        if (group.Charts[j] == SummaryChartType.CentralAHI)
                        {
                            hasCentralAHI = true;
                            break;
                        }
                    }
                    if (hasCentralAHI) break;
                }
                
                // 一致性检查
                if (hasCentralAHI != SummaryGraphicsData.IsUsedForDD)
                    return false;
                
                return true;
            }
            catch (Exception)
            {
                // Any exception while building or checking the pages counts as an invalid
                // configuration.
                return false;
            }
        }
    }
}
