/*
 * Builds a StatisticsDataModel from the in-memory day statistics, use-time segments and cure
 * modes, writes it as statistics.json, reads it back, and refills the shared graphics data from
 * it. It also copies the CONFIG folder and the newest date-named DATAFILE folders between
 * directories. Export runs BuildFromGlobalData then ExportToJson, and import runs ImportFromJson
 * then LoadToGlobalData. The static SummaryGraphicsData.DayStatisticForDrawingPub is the shared
 * state that the first reads and the last replaces. Public methods catch their own exceptions and
 * report failure as null, false or -1, while the private CopyDirectory rethrows so its callers can
 * report it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using BelteTia.EDFFile.PublicData;

namespace BelteTia.EDFFile.StatisticJson
{
    /// <summary>
    /// 统计数据导出器 - 将统计数据导出为JSON格式
    /// 支持跨平台传输和数据备份
    /// </summary>
    public class StatisticsDataExporter
    {
        #region 常量定义

        private const string JSON_FILENAME = "statistics.json";
        private const string CONFIG_FILENAME = "config.bin";
        private const string CONFIG_FOLDER = "CONFIG";
        private const string DATAFILE_FOLDER = "DATAFILE";
        private const string SOURCE_CONFIG_FOLDER = "CONFIG";
        private const string SOURCE_DATAFILE_FOLDER = "DATAFILE";

        #endregion

        #region 统计数据构建

        /// <summary>
        /// 从全局统计数据构建模型
        /// </summary>
        public static StatisticsDataModel BuildFromGlobalData(SummaryGraphicsData summaryData)
        {
            // Day statistics come from the static DayStatisticForDrawingPub, not from summaryData.
            // summaryData supplies only use time and cure modes, and when it is null those two
            // stay as the constructor's empty dictionaries. A null or empty global list returns
            // null before any model is made.
            try
            {
                // 检查全局变量是否有数据
                if (SummaryGraphicsData.DayStatisticForDrawingPub == null ||
                    SummaryGraphicsData.DayStatisticForDrawingPub.Count == 0)
                {
                    LogError("全局天统计数据为空，无法构建模型");
                    return null;
                }

                StatisticsDataModel model = new StatisticsDataModel();

                // 复制天统计数据
                model.DayStatistics = ConvertToDictionary(SummaryGraphicsData.DayStatisticForDrawingPub);

                // 复制用时数据
                if (summaryData != null && summaryData.UseTimeForDrawing != null)
                {
                    // Each NEsPair becomes a TimeSpanInfo with the same Begin and End. A null
                    // inner list throws inside the conversion, and the catch below turns the whole
                    // build into null.
                    model.UseTimeSegments = ConvertUseTimeData(summaryData.UseTimeForDrawing);
                }

                // 复制模式数据
                if (summaryData != null && summaryData.ModelToUsetimeForDrawing != null)
                {
                    // The per-day CureMode lists go into the model as the same list instances, so
                    // later changes to the global lists are visible through the model.
                    model.CureModes = ConvertCureModeData(summaryData.ModelToUsetimeForDrawing);
                }

                // 设置元数据
                model.ImportDate = DateTime.Now;

                // 计算日期范围
                if (model.DayStatistics != null && model.DayStatistics.Count > 0)
                {
                    // A Dictionary keeps no key order, so the keys are sorted here. For days
                    // stored as day 3, day 1, day 5, the start is day 1, the end is day 5 and
                    // TotalDays is 3.
                    var dates = model.DayStatistics.Keys.OrderBy(d => d).ToList();
                    model.DataStartDate = dates.First();
                    model.DataEndDate = dates.Last();
                    model.TotalDays = model.DayStatistics.Count;
                }

                // 获取软件版本
                model.SoftwareVersion = GetSoftwareVersion();

                LogInfo($"成功构建统计数据模型，共 {model.TotalDays} 天数据");
                return model;
            }
            catch (Exception ex)
            {
                LogError($"构建统计数据模型失败: {ex.Message}");
                return null;
            }
        }

        #endregion

        #region JSON导出

        /// <summary>
        /// 导出统计数据到JSON文件
        /// </summary>
        public static bool ExportToJson(string outputDirectory, StatisticsDataModel model)
        {
            // Returns false for a null model or any I/O or serialization error. An existing
            // statistics.json in the directory is overwritten by File.WriteAllText.
            try
            {
                if (model == null)
                {
                    LogError("统计数据模型为空，无法导出");
                    return false;
                }

                // 确保目录存在
                if (!Directory.Exists(outputDirectory))
                {
                    Directory.CreateDirectory(outputDirectory);
                }

                // ImportFromJson looks for the same file name and uses the same DateFormatString,
                // so the two must change together. With NullValueHandling.Ignore, null properties
                // are left out of the file, and a later import keeps the constructor defaults for
                // them.
                string jsonFilePath = Path.Combine(outputDirectory, JSON_FILENAME);

                // JSON序列化设置
                JsonSerializerSettings settings = new JsonSerializerSettings
                {
                    Formatting = Formatting.Indented,  // 缩进格式化
                    DateFormatString = "yyyy-MM-dd HH:mm:ss",  // 日期格式
                    NullValueHandling = NullValueHandling.Ignore  // 忽略null值
                };

                // 序列化为JSON
                string jsonContent = JsonConvert.SerializeObject(model, settings);

                // 写入文件
                File.WriteAllText(jsonFilePath, jsonContent);

                // The size is reread from disk and divided with integer division, so 1500 bytes
                // log as 1 KB and anything under 1024 bytes logs as 0 KB.
                LogInfo($"统计数据已导出到: {jsonFilePath} ({new FileInfo(jsonFilePath).Length / 1024} KB)");
                return true;
            }
            catch (Exception ex)
            {
                LogError($"导出统计数据失败: {ex.Message}");
                return false;
            }
        }

        #endregion

        #region 详细数据复制

        /// <summary>
        /// 复制最近N天的详细数据（DATAFILE文件夹）
        /// </summary>
        public static long CopyRecentDetailData(
            string sourceDirectory,
            string destDirectory,
            int recentDays,
            Action<int> progressCallback = null)
        {
            // Returns the total bytes copied. It returns 0 when recentDays is not positive or no
            // date folder exists, and -1 when the source DATAFILE folder is missing or any copy
            // throws. Folders copied before a failure stay in the destination.
            try
            {
                if (recentDays <= 0)
                {
                    LogInfo("recentDays <= 0，跳过详细数据复制");
                    return 0;
                }

                string sourceDataPath = Path.Combine(sourceDirectory, DATAFILE_FOLDER);
                if (!Directory.Exists(sourceDataPath))
                {
                    LogError($"源数据文件夹不存在: {sourceDataPath}");
                    return -1;
                }

                if (!Directory.Exists(destDirectory))
                {
                    Directory.CreateDirectory(destDirectory);
                }

                string destDataPath = Path.Combine(destDirectory, DATAFILE_FOLDER);
                if (!Directory.Exists(destDataPath))
                {
                    Directory.CreateDirectory(destDataPath);
                }

                // 获取所有日期文件夹
                DirectoryInfo sourceDir = new DirectoryInfo(sourceDataPath);
                // Only names passing IsValidDateFolderName are kept, so other folders and
                // eight-digit names that are not calendar days are skipped. Because the names are
                // fixed-width digits, descending string order is newest first, and Take keeps the
                // recentDays latest, e.g. 7 of 10 folders.
                List<DirectoryInfo> dateFolders = sourceDir.GetDirectories()
                    .Where(d => IsValidDateFolderName(d.Name))
                    .OrderByDescending(d => d.Name)  // 按日期降序
                    .Take(recentDays)  // 取前N个
                    .ToList();

                if (dateFolders.Count == 0)
                {
                    LogWarning("未找到有效的天数据文件夹");
                    return 0;
                }

                long totalBytes = 0;
                int processedDays = 0;

                // 复制每个日期文件夹
                foreach (DirectoryInfo dateFolder in dateFolders)
                {
                    // Files already in the destination date folder are overwritten, and files
                    // there that the source lacks are left in place.
                    string destDateFolder = Path.Combine(destDataPath, dateFolder.Name);
                    // A folder that fails partway throws from CopyDirectory, so the copy ends
                    // with -1 and the folder is not counted as processed.
                    long copiedBytes = CopyDirectory(dateFolder.FullName, destDateFolder);
                    totalBytes += copiedBytes;
                    processedDays++;

                    // 更新进度
                    if (progressCallback != null)
                    {
                        // Progress runs from just above 35 up to 85. With 4 folders the callback
                        // gets 47, 60, 72 and 85, since 12.5 and 37.5 truncate to 12 and 37.
                        int progress = 35 + (int)((processedDays * 50.0) / dateFolders.Count);
                        progressCallback(progress);
                    }
                }

                return totalBytes;
            }
            catch (Exception ex)
            {
                LogError($"复制详细数据失败: {ex.Message}");
                return -1;
            }
        }

        /// <summary>
        /// 复制CONFIG文件夹（包含config.bin）
        /// </summary>
        public static bool CopyConfigFolder(string sourceDirectory, string destDirectory)
        {
            // Copies the whole CONFIG tree, every file and subfolder and not only config.bin, into
            // destDirectory/CONFIG. A missing source returns false, and CopyDirectory creates the
            // destination CONFIG folder itself.
            try
            {
                string sourceConfigPath = Path.Combine(sourceDirectory, SOURCE_CONFIG_FOLDER);
                if (!Directory.Exists(sourceConfigPath))
                {
                    LogError($"源CONFIG文件夹不存在: {sourceConfigPath}");
                    return false;
                }

                string destConfigPath = Path.Combine(destDirectory, CONFIG_FOLDER);
                if (!Directory.Exists(destDirectory))
                {
                    Directory.CreateDirectory(destDirectory);
                }

                // A file that fails to copy throws from CopyDirectory, so the result is false.
                long copiedBytes = CopyDirectory(sourceConfigPath, destConfigPath);
                LogInfo($"已复制CONFIG文件夹，共 {copiedBytes / 1024} KB");
                return true;
            }
            catch (Exception ex)
            {
                LogError($"复制CONFIG文件夹失败: {ex.Message}");
                return false;
            }
        }

        #endregion

        #region JSON导入

        /// <summary>
        /// 从JSON文件导入统计数据
        /// </summary>
        public static StatisticsDataModel ImportFromJson(string directory)
        {
            // Returns null when statistics.json is absent, cannot be read or parsed, or parses to
            // a model with no day statistics. TotalDays and the date range are taken as stored in
            // the file and not recomputed; IsValid compares them against DayStatistics.
            try
            {
                string jsonFilePath = Path.Combine(directory, JSON_FILENAME);
                if (!File.Exists(jsonFilePath))
                {
                    LogError($"JSON文件不存在: {jsonFilePath}");
                    return null;
                }

                // 读取JSON文件
                string jsonContent = File.ReadAllText(jsonFilePath);

                // 反序列化
                JsonSerializerSettings settings = new JsonSerializerSettings
                {
                    DateFormatString = "yyyy-MM-dd HH:mm:ss"
                };

                StatisticsDataModel model = JsonConvert.DeserializeObject<StatisticsDataModel>(jsonContent, settings);

                // A JSON literal null, an explicit null for DayStatistics, and an empty object all
                // end here.
                if (model == null || model.DayStatistics == null || model.DayStatistics.Count == 0)
                {
                    LogError("JSON文件内容无效或为空");
                    return null;
                }

                LogInfo($"成功加载统计数据，共 {model.TotalDays} 天");
                return model;
            }
            catch (Exception ex)
            {
                LogError($"加载统计数据失败: {ex.Message}");
                return null;
            }
        }

        /// <summary>
        /// 将JSON统计数据加载到全局变量
        /// </summary>
        public static bool LoadToGlobalData(StatisticsDataModel model, SummaryGraphicsData summaryData)
        {
            // Replaces the shared data in place: the static day list is cleared (or created if
            // null) and refilled, then the use-time and cure-mode lists of summaryData are handled
            // the same way. Clearing comes before copying, so an exception partway returns false
            // with the globals partly filled rather than at their earlier contents.
            try
            {
                if (model == null || model.DayStatistics == null)
                {
                    LogError("统计数据模型为空");
                    return false;
                }

                // 加载天统计数据
                if (SummaryGraphicsData.DayStatisticForDrawingPub == null)
                {
                    SummaryGraphicsData.DayStatisticForDrawingPub = new SortedList<DateTime, CureStatistic>();
                }
                else
                {
                    SummaryGraphicsData.DayStatisticForDrawingPub.Clear();
                }

                foreach (var kvp in model.DayStatistics)
                {
                    // Dictionary keys are unique, so Add meets no duplicate here, and the
                    // SortedList puts the days back into date order whatever order the JSON had.
                    SummaryGraphicsData.DayStatisticForDrawingPub.Add(kvp.Key, kvp.Value);
                }

                // 加载用时数据
                if (summaryData != null && model.UseTimeSegments != null)
                {
                    // Reached only when both summaryData and the segments are present; otherwise
                    // the earlier UseTimeForDrawing keeps whatever it held before this load, while
                    // the day list has already been replaced.
                    if (summaryData.UseTimeForDrawing == null)
                    {
                        summaryData.UseTimeForDrawing = new SortedList<DateTime, List<NEsPair<DateTime>>>();
                    }
                    else
                    {
                        summaryData.UseTimeForDrawing.Clear();
                    }

                    // A null segment list in the model throws in Select, and the catch returns
                    // false.
                    foreach (var kvp in model.UseTimeSegments)
                    {
                        // 转换 TimeSpanInfo 回 NEsPair<DateTime>
                        List<NEsPair<DateTime>> pairs = kvp.Value.Select(ts => new NEsPair<DateTime>
                        {
                            Begin = ts.Begin,
                            End = ts.End
                        }).ToList();
                        summaryData.UseTimeForDrawing.Add(kvp.Key, pairs);
                    }
                }

                // 加载模式数据
                if (summaryData != null && model.CureModes != null)
                {
                    // Same rule as the use-time block: with no CureModes in the model, the earlier
                    // list is left untouched.
                    if (summaryData.ModelToUsetimeForDrawing == null)
                    {
                        summaryData.ModelToUsetimeForDrawing = new SortedList<DateTime, List<CureMode>>();
                    }
                    else
                    {
                        summaryData.ModelToUsetimeForDrawing.Clear();
                    }

                    foreach (var kvp in model.CureModes)
                    {
                        // The lists are added as the model's own instances, so after loading the
                        // model and the shared data hold the same lists.
                        summaryData.ModelToUsetimeForDrawing.Add(kvp.Key, kvp.Value);
                    }
                }

                LogInfo($"已加载 {model.TotalDays} 天统计数据到全局变量");
                return true;
            }
            catch (Exception ex)
            {
                LogError($"加载数据到全局变量失败: {ex.Message}");
                return false;
            }
        }

        #endregion

        #region 辅助方法 - 数据转换

        /// <summary>
        /// 将SortedList转换为Dictionary
        /// </summary>
        private static Dictionary<DateTime, CureStatistic> ConvertToDictionary(SortedList<DateTime, CureStatistic> sortedList)
        {
            // Returns a new empty dictionary rather than null for null or empty input, so callers
            // can read Count without a null check. Entries are copied one by one, and Dictionary
            // does not promise to keep the sorted order.
            if (sortedList == null || sortedList.Count == 0)
            {
                return new Dictionary<DateTime, CureStatistic>();
            }

            Dictionary<DateTime, CureStatistic> dict = new Dictionary<DateTime, CureStatistic>();
            foreach (var kvp in sortedList)
            {
                dict.Add(kvp.Key, kvp.Value);
            }
            return dict;
        }

        /// <summary>
        /// 转换用时数据（NEsPair -> TimeSpanInfo）
        /// </summary>
        private static Dictionary<DateTime, List<TimeSpanInfo>> ConvertUseTimeData(
            SortedList<DateTime, List<NEsPair<DateTime>>> useTimeData)
        {
            // Same empty-input rule as ConvertToDictionary. Each day's list is rebuilt from new
            // TimeSpanInfo objects.
            if (useTimeData == null || useTimeData.Count == 0)
            {
                return new Dictionary<DateTime, List<TimeSpanInfo>>();
            }

            Dictionary<DateTime, List<TimeSpanInfo>> dict = new Dictionary<DateTime, List<TimeSpanInfo>>();
            foreach (var kvp in useTimeData)
            {
                List<TimeSpanInfo> timeSpans = kvp.Value.Select(pair => new TimeSpanInfo
                {
                    Begin = pair.Begin,
                    End = pair.End
                }).ToList();
                dict.Add(kvp.Key, timeSpans);
            }
            return dict;
        }

        /// <summary>
        /// 转换模式数据
        /// </summary>
        private static Dictionary<DateTime, List<CureMode>> ConvertCureModeData(
            SortedList<DateTime, List<CureMode>> cureModeData)
        {
            // Unlike the use-time conversion, the CureMode lists are not rebuilt; the same list
            // instances go into the result.
            if (cureModeData == null || cureModeData.Count == 0)
            {
                return new Dictionary<DateTime, List<CureMode>>();
            }

            Dictionary<DateTime, List<CureMode>> dict = new Dictionary<DateTime, List<CureMode>>();
            foreach (var kvp in cureModeData)
            {
                dict.Add(kvp.Key, kvp.Value);
            }
            return dict;
        }

        #endregion

        #region 辅助方法 - 文件操作

        /// <summary>
        /// 递归复制目录
        /// </summary>
        private static long CopyDirectory(string sourceDir, string destDir)
        {
            // The catch logs a failure and rethrows it to the caller.
            long totalBytes = 0;

            try
            {
                // Returns 0 without creating destDir when sourceDir does not exist. Otherwise it
                // copies the top-level files with overwrite, then recurses into each subfolder,
                // summing the source file lengths: 2 files of 100 and 300 bytes plus a subfolder
                // holding 50 bytes give 450.
                DirectoryInfo dir = new DirectoryInfo(sourceDir);
                if (!dir.Exists)
                {
                    return 0;
                }

                // 如果目标目录不存在，创建它
                if (!Directory.Exists(destDir))
                {
                    Directory.CreateDirectory(destDir);
                }

                // 复制所有文件
                FileInfo[] files = dir.GetFiles();
                foreach (FileInfo file in files)
                {
                    string destFilePath = Path.Combine(destDir, file.Name);
                    file.CopyTo(destFilePath, true);
                    totalBytes += file.Length;
                }

                // 递归复制子目录
                DirectoryInfo[] subDirs = dir.GetDirectories();
                foreach (DirectoryInfo subDir in subDirs)
                {
                    string destSubDirPath = Path.Combine(destDir, subDir.Name);
                    // A failing subtree throws and stops its siblings.
                    totalBytes += CopyDirectory(subDir.FullName, destSubDirPath);
                }

                return totalBytes;
            }
            catch (Exception ex)
            {
                LogError($"复制目录失败 {sourceDir}: {ex.Message}");
                throw;
            }
        }

        /// <summary>
        /// 检查文件夹名是否为有效的日期格式（yyyyMMdd）
        /// </summary>
        private static bool IsValidDateFolderName(string folderName)
        {
            // The length and all-digit checks reject most names before parsing. TryParseExact then
            // rejects eight-digit strings that are not real days, such as month 13 or day 32.
            if (folderName.Length != 8)
            {
                return false;
            }

            // 检查是否全为数字
            if (!folderName.All(char.IsDigit))
            {
                return false;
            }

            // 尝试解析为日期
            DateTime date;
            return DateTime.TryParseExact(folderName, "yyyyMMdd", 
                System.Globalization.CultureInfo.InvariantCulture, 
                System.Globalization.DateTimeStyles.None, out date);
        }

        /// <summary>
        /// 获取软件版本号
        /// </summary>
        private static string GetSoftwareVersion()
        {
            // Reads the file version resource of the assembly running this code. Any exception
            // while locating or reading it gives "Unknown".
            try
            {
                // 从程序集获取版本信息
                System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                System.Diagnostics.FileVersionInfo versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location);
                return versionInfo.FileVersion;
            }
            catch
            {
                return "Unknown";
            }
        }

        #endregion

        #region 辅助方法 - 日志记录

        /// <summary>
        /// LogInfo, LogWarning and LogError differ only in the level tag they pass to WriteLog.
        /// </summary>
        private static void LogInfo(string message)
        {
            WriteLog("INFO", message);
        }

        private static void LogWarning(string message)
        {
            WriteLog("WARNING", message);
        }

        private static void LogError(string message)
        {
            WriteLog("ERROR", message);
        }

        private static void WriteLog(string level, string message)
        {
        }

        #endregion
    }
}
