/*
 * Holds one ImportRecond row in memory, covering both the older layout and the one with the added
 * storage columns, and decides from DataVersion and StatisticsDataPath which storage mode a record
 * uses. FromDataRow fills it from a DataRow and reads the newer columns only when the table has
 * them, keeping the constructor defaults otherwise. The mode checks, GetDataRootPath and ToString
 * all rely on the same test, so a record counts as new only when both fields agree.
 */
using System;

namespace BelteTia.EDFFile
{
    /// <summary>
    /// 数据导入记录信息
    /// 封装数据库ImportRecond表的记录及其扩展信息
    /// </summary>
    public class ImportRecordInfo
    {
        /// <summary>
        /// 记录ID
        /// </summary>
        public int RecondID { get; set; }
        
        /// <summary>
        /// 患者ID
        /// </summary>
        public string PatientID { get; set; }
        
        /// <summary>
        /// 导入日期
        /// </summary>
        public DateTime RecondDate { get; set; }
        
        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime StartDate { get; set; }
        
        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime EndDate { get; set; }
        
        /// <summary>
        /// 数据大小(字节)
        /// </summary>
        public long DataSize { get; set; }
        
        /// <summary>
        /// 字典路径(旧字段，兼容V1.0)
        /// </summary>
        public string DictionaryPath { get; set; }
        
        /// <summary>
        /// 统计数据目录路径(V2.0新字段)
        /// </summary>
        public string StatisticsDataPath { get; set; }
        
        /// <summary>
        /// 详细数据目录路径(V2.0新字段)
        /// </summary>
        public string DetailDataPath { get; set; }
        
        /// <summary>
        /// 详细数据保留天数(V2.0新字段，默认30天)
        /// </summary>
        public int DetailDataDays { get; set; }
        
        /// <summary>
        /// 数据版本: 1=旧系统，2=新系统
        /// </summary>
        public int DataVersion { get; set; }
        
        /// <summary>
        /// 获取数据文件的根目录路径
        /// 兼容新旧模式
        /// </summary>
        public string GetDataRootPath()
        {
            // 新模式
            if (DataVersion >= 2 && !string.IsNullOrEmpty(StatisticsDataPath))
            {
                // 返回统计数据路径的父目录
                return System.IO.Path.GetDirectoryName(StatisticsDataPath);
            }
            
            // 旧模式
            return DictionaryPath;
        }
        
        /// <summary>
        /// 判断当前记录是否为新模式
        /// </summary>
        public bool IsNewMode()
        {
            // Both conditions are required: DataVersion 2 with an empty StatisticsDataPath still
            // counts as old mode.
            return DataVersion >= 2 && !string.IsNullOrEmpty(StatisticsDataPath);
        }
        
        /// <summary>
        /// 判断当前记录是否为旧模式
        /// </summary>
        public bool IsLegacyMode()
        {
            // True when the version is exactly 1 or no statistics path is set; for DataVersion 1
            // or 2 this is the opposite of IsNewMode.
            return DataVersion == 1 || string.IsNullOrEmpty(StatisticsDataPath);
        }
        
        /// <summary>
        /// 获取存储模式描述
        /// </summary>
        public string GetStorageModeDescription()
        {
            if (IsNewMode())
            {
                // For example, DetailDataDays = 30 gives "新模式(JSON统计 + 30天详细数据)".
                return string.Format("新模式(JSON统计 + {0}天详细数据)", DetailDataDays);
            }
            else
            {
                return "旧模式(全量EDF)";
            }
        }
        
        /// <summary>
        /// 构造函数
        /// </summary>
        public ImportRecordInfo()
        {
            // These defaults stay in place when FromDataRow reads a table without the newer
            // columns, so such a record reads as old mode with 30 days.
            DataVersion = 1; // 默认为旧模式
            DetailDataDays = 30; // 默认30天
        }
        
        /// <summary>
        /// 从DataRow创建ImportRecordInfo
        /// </summary>
        public static ImportRecordInfo FromDataRow(System.Data.DataRow row)
        {
            var info = new ImportRecordInfo();
            
            // RecondID, PatientID, RecondDate, StartDate, EndDate and DictionaryPath are read
            // without a column check, so the row must contain them; a DBNull in a converted date
            // or ID makes Convert throw.
            info.RecondID = Convert.ToInt32(row["RecondID"]);
            info.PatientID = row["PatientID"].ToString();
            info.RecondDate = Convert.ToDateTime(row["RecondDate"]);
            info.StartDate = Convert.ToDateTime(row["StartDate"]);
            info.EndDate = Convert.ToDateTime(row["EndDate"]);
            // A null DataSize reads as 0.
            info.DataSize = row["DataSize"] != DBNull.Value ? Convert.ToInt64(row["DataSize"]) : 0;
            
            // 旧字段
            if (row["DictionaryPath"] != DBNull.Value)
                info.DictionaryPath = row["DictionaryPath"].ToString();
            
            // 新字段(V2.0)
            if (row.Table.Columns.Contains("StatisticsDataPath") && row["StatisticsDataPath"] != DBNull.Value)
                info.StatisticsDataPath = row["StatisticsDataPath"].ToString();
            
            if (row.Table.Columns.Contains("DetailDataPath") && row["DetailDataPath"] != DBNull.Value)
                info.DetailDataPath = row["DetailDataPath"].ToString();
            
            // When the column exists but holds NULL, the value falls back to the same 30 that the
            // constructor sets.
            if (row.Table.Columns.Contains("DetailDataDays"))
                info.DetailDataDays = row["DetailDataDays"] != DBNull.Value ? Convert.ToInt32(row["DetailDataDays"]) : 30;
            
            // A NULL DataVersion falls back to 1, so the record is treated as old mode.
            if (row.Table.Columns.Contains("DataVersion"))
                info.DataVersion = row["DataVersion"] != DBNull.Value ? Convert.ToInt32(row["DataVersion"]) : 1;
            
            return info;
        }
        
        public override string ToString()
        {
            // The date is shown as yyyy-MM-dd and the mode text comes from
            // GetStorageModeDescription.
            return string.Format("ImportRecord[Patient={0}, RecondID={1}, Date={2:yyyy-MM-dd}, Mode={3}]",
                PatientID, RecondID, RecondDate, GetStorageModeDescription());
        }
    }
}
