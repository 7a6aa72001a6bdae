/*
 * Holds the data that ExportToJson writes and ImportFromJson reads: per-day statistics, use-time
 * segments and cure modes, each keyed by date, plus the date range, day count, software version
 * and ImportDate. The constructor leaves every dictionary non-null, so a fresh model, or one
 * deserialized from JSON that omits a collection, still has empty collections. IsValid checks the
 * metadata against DayStatistics. TimeSpanInfo carries a Begin and End pair in a plain
 * serializable form and converts to and from NEsPair<DateTime>.
 */
using System;
using System.Collections.Generic;
using BelteTia.EDFFile.PublicData;

namespace BelteTia.EDFFile
{

    /// <summary>
    /// 统计数据导出模型 - 用于JSON序列化
    /// 包含天统计、用时数据、模式数据等可快速加载的核心数据
    /// </summary>
    [Serializable]
    public class StatisticsDataModel
    {
        #region 数据属性

        /// <summary>
        /// 天统计数据字典 - Key: 日期, Value: 当日统计数据
        /// </summary>
        public Dictionary<DateTime, CureStatistic> DayStatistics { get; set; }

        /// <summary>
        /// 用湿化时间分段数据 - Key: 日期, Value: 时间段列表
        /// 用于绘制使用时间分布图表
        /// </summary>
        public Dictionary<DateTime, List<TimeSpanInfo>> UseTimeSegments { get; set; }

        /// <summary>
        /// 治疗模式数据 - Key: 日期, Value: 当日各时间段的治疗模式
        /// 用于绘制模式分布图表
        /// </summary>
        public Dictionary<DateTime, List<CureMode>> CureModes { get; set; }

        #endregion

        #region 元数据

        /// <summary>
        /// 数据导入日期
        /// </summary>
        public DateTime ImportDate { get; set; }

        /// <summary>
        /// 数据开始日期（最早的治疗日期）
        /// </summary>
        public DateTime DataStartDate { get; set; }

        /// <summary>
        /// 数据结束日期（最晚的治疗日期）
        /// </summary>
        public DateTime DataEndDate { get; set; }

        /// <summary>
        /// 总天数
        /// </summary>
        public int TotalDays { get; set; }

        /// <summary>
        /// 软件版本号
        /// </summary>
        public string SoftwareVersion { get; set; }

        #endregion

        #region 构造函数

        /// <summary>
        /// ImportDate starts as the time of construction and SoftwareVersion as empty, until the
        /// exporter or the deserialized JSON replaces them.
        /// </summary>
        public StatisticsDataModel()
        {
            DayStatistics = new Dictionary<DateTime, CureStatistic>();
            UseTimeSegments = new Dictionary<DateTime, List<TimeSpanInfo>>();
            CureModes = new Dictionary<DateTime, List<CureMode>>();
            ImportDate = DateTime.Now;
            SoftwareVersion = string.Empty;
        }

        #endregion

        #region 辅助方法

        /// <summary>
        /// 验证数据完整性
        /// </summary>
        public bool IsValid()
        {
            // Returns false for no days, a start after the end, or a TotalDays that differs from
            // the key count, e.g. 3 day keys with TotalDays 2. Dates left at their defaults are
            // equal and pass the range check.
            if (DayStatistics == null || DayStatistics.Count == 0)
            {
                return false;
            }

            if (DataStartDate > DataEndDate)
            {
                return false;
            }

            if (TotalDays != DayStatistics.Count)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取数据摘要信息
        /// </summary>
        public string GetSummary()
        {
            // Dates show only the day part, and an empty SoftwareVersion leaves the text after the
            // version label blank.
            return $"统计数据: {DataStartDate:yyyy-MM-dd} ~ {DataEndDate:yyyy-MM-dd}, " +
                   $"共{TotalDays}天, 版本{SoftwareVersion}";
        }

        #endregion
    }

    /// <summary>
    /// 用湿化时间分段信息（简化版，用于JSON序列化）
    /// </summary>
    [Serializable]
    public class TimeSpanInfo
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime Begin { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime End { get; set; }

        /// <summary>
        /// The parameterless constructor serves JSON deserialization and object initializers such
        /// as the ones in the exporter.
        /// </summary>
        public TimeSpanInfo() { }

        public TimeSpanInfo(DateTime begin, DateTime end)
        {
            Begin = begin;
            End = end;
        }

        /// <summary>
        /// 从NEsPair<DateTime>创建
        /// </summary>
        public static TimeSpanInfo FromNEsPair(NEsPair<DateTime> pair)
        {
            return new TimeSpanInfo { Begin = pair.Begin, End = pair.End };
        }

        /// <summary>
        /// 转换为NEsPair<DateTime>
        /// </summary>
        public NEsPair<DateTime> ToNEsPair()
        {
            return new NEsPair<DateTime> { Begin = Begin, End = End };
        }

        /// <summary>
        /// 获取持续时间（秒）
        /// </summary>
        public double GetDurationSeconds()
        {
            // End minus Begin in seconds, e.g. 10:00:00 to 10:30:00 gives 1800; the result is
            // negative when End is earlier.
            return (End - Begin).TotalSeconds;
        }

        public override string ToString()
        {
            // Only the time of day is shown, so spans on different days can print the same.
            return $"{Begin:HH:mm:ss} - {End:HH:mm:ss}";
        }
    }
}
