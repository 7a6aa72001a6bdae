using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using BelteTia.EDFFile.EdfFileStruct;
using BelteTia.EDFFile.StatisticJson;
using BelteTia.EDFFile.StatisticLoad;

namespace BelteTia.EDFFile
{
    /// <summary>
    /// The stored imports (V2 "hybrid" storage): a folder of the program's data per import, with
    /// statistics.json, CONFIG and the newest DATAFILE days, and its ImportRecond row.
    /// </summary>
    public static class ImportStore
    {
        /// <summary>How many of the newest DATAFILE day folders an import keeps.</summary>
        public const int DetailDataDays = 30;

        public static string DataRoot => Path.Combine(Application.StartupPath, "ImportData");

        /// <summary>Analyses a card read with EdfFileHelper.ReadCard.</summary>
        public static DataAnalysisHelper Analyse(EdfFiles files)
        {
            var graphics = new SummaryGraphicsData();
            HybridDataLoadStrategy.LoadFromEdfData(graphics, files);
            return new DataAnalysisHelper(files, graphics);
        }

        /// <summary>
        /// Stores the analysed card of cardPath for the patient and adds its ImportRecond row;
        /// progress gets 35..85 while the days are copied. The folder, or null when it failed.
        /// </summary>
        public static string Save(string cardPath, DataAnalysisHelper analysis, string patientID, Action<int> progress = null)
        {
            string root = Path.Combine(DataRoot, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            StatisticsDataModel model = StatisticsDataExporter.BuildFromGlobalData(analysis.Graphics);
            if (model == null || !StatisticsDataExporter.ExportToJson(root, model) || !StatisticsDataExporter.CopyConfigFolder(cardPath, root))
            {
                return null;
            }
            long bytes = StatisticsDataExporter.CopyRecentDetailData(cardPath, root, DetailDataDays, progress);
            if (bytes < 0)
            {
                return null;
            }
            Database.Run(cmd =>
            {
                // StatisticsDataPath is the file itself: ImportRecordInfo.GetDataRootPath returns its folder.
                cmd.CommandText = "INSERT INTO ImportRecond (PatientID, RecondDate, StartDate, EndDate, DataSize, DictionaryPath, StatisticsDataPath, "
                    + "DetailDataPath, DetailDataDays, DataVersion) VALUES (@patient, @date, @start, @end, @size, @card, @json, @detail, @days, 2);";
                cmd.Parameters.AddWithValue("@patient", patientID ?? string.Empty);
                cmd.Parameters.AddWithValue("@date", DateTime.Now);
                cmd.Parameters.AddWithValue("@start", model.DataStartDate);
                cmd.Parameters.AddWithValue("@end", model.DataEndDate);
                cmd.Parameters.AddWithValue("@size", bytes + new FileInfo(Path.Combine(root, "statistics.json")).Length);
                cmd.Parameters.AddWithValue("@card", cardPath);
                cmd.Parameters.AddWithValue("@json", Path.Combine(root, "statistics.json"));
                cmd.Parameters.AddWithValue("@detail", Path.Combine(root, "DATAFILE"));
                cmd.Parameters.AddWithValue("@days", DetailDataDays);
                return cmd.ExecuteNonQuery();
            });
            return root;
        }

        /// <summary>The newest ImportRecond row, or null when there is none.</summary>
        public static ImportRecordInfo Latest()
        {
            DataTable table = Database.Run(cmd => new SQLiteHelper(cmd).Select("SELECT * FROM ImportRecond ORDER BY RecondID DESC LIMIT 1;"));
            return table.Rows.Count == 0 ? null : ImportRecordInfo.FromDataRow(table.Rows[0]);
        }

        /// <summary>
        /// Reopens a stored import: a V2 row from its statistics.json, config.bin and kept days; a
        /// V1 row by reading the card at DictionaryPath. Null when its data is gone or unreadable.
        /// </summary>
        public static DataAnalysisHelper Open(ImportRecordInfo info)
        {
            var files = new EdfFiles();
            if (!info.IsNewMode())
            {
                return EdfFileHelper.ReadCard(info.DictionaryPath, files) == CardReadResult.Ok ? Analyse(files) : null;
            }
            string root = info.GetDataRootPath(), message;
            var graphics = new SummaryGraphicsData();
            if (!HybridDataLoadStrategy.ValidateHybridData(root, out message) || !HybridDataLoadStrategy.LoadStatisticsJson(root, graphics))
            {
                return null;
            }
            // config.bin, and the nights of the days that were kept (none when DATAFILE is missing).
            EdfFileHelper.ReadCard(root, files);
            SummaryGraphicsData.SetDevice(files.ConfigBin);
            return new DataAnalysisHelper(files, graphics);
        }
    }
}
