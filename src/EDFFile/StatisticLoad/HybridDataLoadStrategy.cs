/*
 * Loads precomputed daily statistics from statistics.json into the static tables the summary
 * charts read. LoadStatisticsJson checks the folder, imports the model and passes it to
 * LoadModelToGlobalData. That method replaces SummaryGraphicsData.DayStatisticForDrawingPub,
 * recomputes derived values, then installs new use-time segment and cure-mode lists and sets
 * IsContainsST. LoadFromEdfData is the other path, which computes the same objects from an
 * EdfFiles instance. ValidateHybridData checks the expected folder layout beforehand. The JSON
 * loaders and the validator catch exceptions and return false, and every message goes both to the
 * console and to a daily log file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BelteTia.EDFFile.EdfFileStruct;
using System.Windows.Forms;
using BelteTia.EDFFile.PublicData;
using BelteTia.EDFFile.StatisticJson;

namespace BelteTia.EDFFile.StatisticLoad
{
    /// <summary>
    /// 混合数据加载策略：从statistics.json快速加载压力/漏气/AHI/时间段等聚合数据
    /// </summary>
    public class HybridDataLoadStrategy
    {
        /// <summary>
        /// 从config.bin文件加载EdfFiles数据
        /// </summary>
        private bool LoadConfigBin(string recordPath, EdfFiles edfFiles)
        {
            try
            {
                // Expects the layout recordPath\CONFIG\config.bin, which matches the path
                // ValidateHybridData checks.
                var configBinPath = Path.Combine(recordPath, "CONFIG", "config.bin");

                if (!File.Exists(configBinPath))
                {
                    LogError("config.bin文件不存在: " + configBinPath);
                    return false;
                }

                var fileInfo = new FileInfo(configBinPath);

                // 直接读取config.bin到输出参数
                var result = EdfFileHelper.ReadConfigBin(fileInfo, edfFiles);
                
                // Only a successful read is logged here; on a false result the caller gets false
                // with no message from this method.
                if (result)
                {
                    LogInfo("成功加载config.bin");
                }

                return result;
            }
            catch (Exception ex)
            {
                LogError("加载config.bin异常: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 直接读取 statistics.json 文件并加载数据到全局变量
        /// </summary>
        /// <param name="recordPath">数据根目录</param>
        /// <param name="summaryData">摘要数据对象</param>
        /// <returns>是否成功</returns>
        public static bool LoadStatisticsJson(string recordPath, SummaryGraphicsData summaryData)
        {
            try
            {
                LogInfo("开始加载 JSON 统计数据: " + recordPath);

                // Rejects null, empty or nonexistent roots before any import, so ImportFromJson is
                // never called with a bad path.
                if (string.IsNullOrEmpty(recordPath) || !Directory.Exists(recordPath))
                {
                    LogError("数据根目录不存在: " + recordPath);
                    return false;
                }

                // 导入 JSON 文件
                var model = StatisticsDataExporter.ImportFromJson(recordPath);
                
                // A null model covers both a missing file and one that could not be parsed; both
                // end with false.
                if (model == null)
                {
                    LogError("JSON 文件加载失败或内容为空");
                    return false;
                }

                LogInfo(string.Format("JSON 文件读取成功，共 {0} 天数据", model.TotalDays));

                // 将模型数据复制到全局变量
                var success = LoadModelToGlobalData(model, summaryData);
                
                // The result of LoadModelToGlobalData is returned unchanged, and the messages here
                // only report it.
                if (success)
                {
                    LogInfo(string.Format("成功加载 JSON 统计数据，共 {0} 天", model.TotalDays));
                }
                else
                {
                    LogError("加载模型数据到全局变量失败");
                }

                return success;
            }
            catch (Exception ex)
            {
                LogError("加载 statistics.json 异常: " + ex.Message);
                return false;
            }
        }


        /// <summary>
        /// 将 JSON 模型数据复制到全局变量
        /// </summary>
        public static bool LoadModelToGlobalData(StatisticsDataModel model, SummaryGraphicsData summaryData)
        {
            // Any exception during the copy, including one from the recalculation step, is caught
            // and reported as false. In that case the day table may already have been cleared and
            // partly refilled.
            try
            {
                if (model == null || model.DayStatistics == null)
                {
                    LogError("统计数据模型为空");
                    return false;
                }

                LogInfo(string.Format("开始加载模型数据到全局变量，共 {0} 天", model.DayStatistics.Count));

                // 清空现有数据
                SummaryGraphicsData.DayStatisticForDrawingPub.Clear();

                // 将模型数据复制到全局变量
                foreach (var kvp in model.DayStatistics)
                {
                    // Uses the indexer rather than Add, so a repeated key overwrites instead of
                    // throwing.
                    SummaryGraphicsData.DayStatisticForDrawingPub[kvp.Key] = kvp.Value;
                }

                // Counts the table after copying, so this number can differ from the model's count
                // only if keys collapsed.
                LogInfo(string.Format("已加载 {0} 天统计数据到 DayStatisticForDrawingPub", SummaryGraphicsData.DayStatisticForDrawingPub.Count));

                // 重新计算所有衍生数据
                summaryData.CalculateAllFromDayStatistic();

                // ===== 额外加载：使用时段和治疗模式数据 =====

                // 1. 加载使用时段数据
                List<NEsPair<DateTime>> segments;
                // A new list each time, so days of data loaded earlier are dropped.
                if (summaryData != null && model.UseTimeSegments != null)
                {
                    summaryData.UseTimeForDrawing = new System.Collections.Generic.SortedList<DateTime, List<NEsPair<DateTime>>>();

                    foreach (var kvp in model.UseTimeSegments)
                    {
                        // 将 TimeSpanInfo 转换为 NEsPair<DateTime>
                        segments = kvp.Value.Select(ts => new NEsPair<DateTime>
                        {
                            Begin = ts.Begin,
                            End = ts.End
                        }).ToList();

                        // SortedList.Add throws on a duplicate date. The outer catch turns that
                        // into a false return.
                        summaryData.UseTimeForDrawing.Add(kvp.Key, segments);
                    }

                    LogInfo(string.Format("已加载 {0} 天的使用时间段数据", model.UseTimeSegments.Count));
                }
                else if (model.UseTimeSegments == null)
                {
                    LogWarning("JSON 中不包含 UseTimeSegments 数据");
                }

                // 2. 加载治疗模式数据
                if (summaryData != null && model.CureModes != null)
                {
                    // Replaced wholesale, like the segment list, so cure modes from an earlier
                    // load do not remain.
                    summaryData.ModelToUsetimeForDrawing = new System.Collections.Generic.SortedList<DateTime, List<CureMode>>();

                    foreach (var kvp in model.CureModes)
                    {
                        summaryData.ModelToUsetimeForDrawing.Add(kvp.Key, kvp.Value);
                    }

                    // 判断是否包含ST模式
                    var containsST = summaryData.ModelToUsetimeForDrawing.SelectMany(kv => kv.Value).Any(mode => mode == CureMode.T || mode == CureMode.ST);
                    // True when some session ran in T or ST, as SummaryGraphicsData computes it.
                    SummaryGraphicsData.IsContainsST = containsST;

                    LogInfo(string.Format("已加载 {0} 天的治疗模式数据", model.CureModes.Count));
                }
                else if (model.CureModes == null)
                {
                    LogWarning("JSON 中不包含 CureModes 数据");
                }

                LogInfo("JSON 数据加载到全局变量完成");
                // Missing segment or cure-mode sections only produce warnings; the load still
                // counts as successful once the day statistics are in place.
                return true;
            }
            catch (Exception ex)
            {
                LogError("加载模型数据到全局变量失败: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 从edfFiles对象加载数据（新方法）
        /// </summary>
        public static bool LoadFromEdfData(
            SummaryGraphicsData summaryData,
            EdfFiles edfFiles)
        {
            // Returns false only when an argument is null. Otherwise all work is delegated to
            // CalculateObjectsFromEdffiles, whose exceptions are not caught here.
            if(summaryData!=null&&
                edfFiles!=null)
            {
                summaryData.CalculateObjectsFromEdffiles(edfFiles);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 验证JSON文件和config.bin文件是否存在
        /// </summary>
        public static bool ValidateHybridData(string recordPath, out string errorMessage)
        {
            // Checks run in order and the first missing item decides the message: root folder,
            // statistics.json, CONFIG folder, then config.bin.
            errorMessage = string.Empty;

            try
            {
                if (!Directory.Exists(recordPath))
                {
                    errorMessage = "数据目录不存在";
                    return false;
                }

                var jsonPath = Path.Combine(recordPath, "statistics.json");
                if (!File.Exists(jsonPath))
                {
                    errorMessage = "statistics.json文件不存在";
                    return false;
                }

                var configPath = Path.Combine(recordPath, "CONFIG");
                if (!Directory.Exists(configPath))
                {
                    errorMessage = "CONFIG文件夹不存在";
                    return false;
                }

                var configBinPath = Path.Combine(configPath, "config.bin");
                if (!File.Exists(configBinPath))
                {
                    errorMessage = "config.bin文件不存在";
                    return false;
                }

                var datafilePath = Path.Combine(recordPath, "DATAFILE");
                if (!Directory.Exists(datafilePath))
                {
                    // A missing DATAFILE folder still returns true, so a non-empty errorMessage
                    // does not by itself mean failure.
                    errorMessage = "警告：DATAFILE文件夹不存在（仅统计图可用）";
                }

                return true;
            }
            catch (Exception ex)
            {
                errorMessage = "验证过程出错: " + ex.Message;
                return false;
            }
        }

        // 辅助方法
        private static void LogInfo(string message)
        {
            // Each level writes to the console first, then to the log file.
            Console.WriteLine("[INFO] HybridDataLoadStrategy: " + message);
            WriteToLogFile("INFO", message);
        }

        private static void LogWarning(string message)
        {
            Console.WriteLine("[WARNING] HybridDataLoadStrategy: " + message);
            WriteToLogFile("WARNING", message);
        }

        private static void LogError(string message)
        {
            Console.WriteLine("[ERROR] HybridDataLoadStrategy: " + message);
            WriteToLogFile("ERROR", message);
        }

        private static void WriteToLogFile(string level, string message)
        {
            try
            {
                // Logs go into a subfolder of the roaming application-data directory, which is
                // created on first use.
                var logDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "fensafen", "logs");
                if (!Directory.Exists(logDir))
                {
                    Directory.CreateDirectory(logDir);
                }

                // One file per calendar day, named by yyyyMMdd; entries are appended with a
                // second-resolution timestamp.
                var logFile = Path.Combine(logDir, string.Format("HybridDataLoadStrategy_{0}.log", DateTime.Now.ToString("yyyyMMdd")));
                var logMessage = string.Format("[{0}] [{1}] {2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), level, message);
                File.AppendAllText(logFile, logMessage + Environment.NewLine);
            }
            catch
            {
                // 忽略日志写入错误
            }
        }
    }
}
