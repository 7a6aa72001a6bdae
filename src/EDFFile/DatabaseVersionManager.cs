/*
 * Upgrades an existing SQLite database file in place to schema version 2, logging each step.
 * CheckAndUpgradeDatabase reads the stored version through GetDatabaseVersion and, if it is older,
 * hands off to UpgradeDatabase. UpgradeDatabase copies the file first, then creates the version
 * table and applies each step from the stored version up to the target inside one transaction.
 * Each step changes the ImportRecond table and writes a row into DatabaseVersion. On any failure
 * the transaction is rolled back and the newest backup copy is copied back over the file.
 */
using System;
using System.Data.SQLite;
using System.IO;

namespace BelteTia.EDFFile
{
    /// <summary>
    /// 数据库版本管理器 V1.0 → V2.0
    /// </summary>
    public class DatabaseVersionManager
    {
        /// <summary>
        /// Target schema version: UpgradeDatabase calls UpgradeToVersion once for every version
        /// above the stored one up to this value, so raising it needs a matching case in
        /// UpgradeToVersion, or the whole upgrade rolls back with NotSupportedException.
        /// </summary>
        private const int CURRENT_DB_VERSION = 2;
        private const string VERSION_TABLE_NAME = "DatabaseVersion";
        
        /// <summary>
        /// 检查并升级数据库
        /// </summary>
        public static bool CheckAndUpgradeDatabase(string dbPath)
        {
            try
            {
                // A missing file counts as success, since there is no existing data to convert.
                if (!File.Exists(dbPath))
                {
                    LogInfo("数据库文件不存在，无需升级: " + dbPath);
                    return true;
                }
                
                // 读取当前版本
                int currentVersion = GetDatabaseVersion(dbPath);
                LogInfo(string.Format("数据库当前版本: {0}, 目标版本: {1}", currentVersion, CURRENT_DB_VERSION));
                
                // Equal or higher stored versions are left untouched, so a file whose table
                // records a later version is never downgraded.
                if (currentVersion >= CURRENT_DB_VERSION)
                {
                    LogInfo("数据库版本已是最新，无需升级");
                    return true;
                }
                
                // 执行升级
                return UpgradeDatabase(dbPath, currentVersion, CURRENT_DB_VERSION);
            }
            catch (Exception ex)
            {
                // Errors from the version read and from a failed backup, which UpgradeDatabase
                // does not catch, end up here; the caller only sees false.
                LogError("检查数据库版本失败: " + ex.Message);
                return false;
            }
        }
        
        /// <summary>
        /// 获取数据库版本
        /// </summary>
        private static int GetDatabaseVersion(string dbPath)
        {
            string connStr = string.Format("Data Source={0};Version=3;", dbPath);
            
            using (var conn = new SQLiteConnection(connStr))
            {
                conn.Open();
                
                // 检查是否有版本表
                if (!TableExists(conn, VERSION_TABLE_NAME))
                {
                    // V1.0 没有版本表
                    LogInfo("DatabaseVersion表不存在，判断为V1.0数据库");
                    return 1;
                }
                
                // 读取版本号
                var cmd = new SQLiteCommand(
                    "SELECT Version FROM DatabaseVersion ORDER BY Version DESC LIMIT 1;", 
                    conn);
                
                using (cmd)
                {
                    // ExecuteScalar gives null when the table exists but holds no rows, and that
                    // case falls through to version 1; with several rows, ORDER BY DESC LIMIT 1
                    // picks the highest version.
                    object result = cmd.ExecuteScalar();
                    if (result != null)
                    {
                        return Convert.ToInt32(result);
                    }
                }
                
                // 默认返回V1.0
                return 1;
            }
        }
        
        /// <summary>
        /// 检查表是否存在
        /// </summary>
        private static bool TableExists(SQLiteConnection conn, string tableName)
        {
            // The table name is bound as a parameter and compared against sqlite_master entries of
            // type 'table', so a view or index with the same name does not count.
            string sql = "SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name=@tableName;";
            
            using (var cmd = new SQLiteCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@tableName", tableName);
                int count = Convert.ToInt32(cmd.ExecuteScalar());
                return count > 0;
            }
        }
        
        /// <summary>
        /// 检查列是否存在
        /// </summary>
        private static bool ColumnExists(SQLiteConnection conn, string tableName, string columnName)
        {
            // Any error while reading the column list is treated as "column absent", so
            // AddColumnIfNotExists then tries the ALTER, and a failure there propagates and rolls
            // back the upgrade.
            try
            {
                // 使用 PRAGMA table_info 而不是 information_schema（SQLite 不支持后者）
                string sql = string.Format("PRAGMA table_info({0});", tableName);
                
                using (var cmd = new SQLiteCommand(sql, conn))
                using (var reader = cmd.ExecuteReader())
                {
                    // 遍历所有列，查找是否有匹配的列名
                    while (reader.Read())
                    {
                        string column = reader["name"].ToString();
                        // Compared ignoring case because SQLite matches column names without
                        // regard to case, so "datAversion" already blocks adding "DataVersion".
                        if (column.Equals(columnName, StringComparison.OrdinalIgnoreCase))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch
            {
                // 如果出任何错误，返回false（列不存在）
                return false;
            }
        }
        
        /// <summary>
        /// 执行数据库升级
        /// </summary>
        private static bool UpgradeDatabase(string dbPath, int fromVersion, int toVersion)
        {
            string connStr = string.Format("Data Source={0};Version=3;", dbPath);
            
            // 1. 备份数据库. Outside the try: a failed backup goes to the caller, and no older
            // backup is restored over the file.
            BackupDatabase(dbPath);
            
            try
            {
                // 2. 连接数据库
                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    
                    // 3. 开始事务
                    using (var transaction = conn.BeginTransaction())
                    {
                        // The inner catch rolls back and rethrows, so the outer catch below also
                        // runs and restores the file from its backup.
                        try
                        {
                            // 4. 创建版本表
                            CreateVersionTable(conn);
                            
                            // 5. 逐版本升级
                            for (int v = fromVersion; v < toVersion; v++)
                            {
                                // Steps run one version at a time: from 1 to 2 this makes a single
                                // call, UpgradeToVersion(conn, 2); a stored version of 0 would
                                // first ask for version 1, which has no case and aborts the
                                // upgrade.
                                UpgradeToVersion(conn, v + 1);
                            }
                            
                            // 6. 提交事务
                            transaction.Commit();
                            LogInfo(string.Format("数据库升级成功: V{0} -> V{1}", fromVersion, toVersion));
                            return true;
                        }
                        catch (Exception ex)
                        {
                            transaction.Rollback();
                            LogError("数据库升级失败，已回滚: " + ex.Message);
                            throw;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This catch sits outside both using blocks, so the connection is already disposed
                // when RestoreDatabase copies the backup over the database file.
                LogError("数据库升级异常: " + ex.Message);
                // 尝试从备份恢复
                RestoreDatabase(dbPath);
                return false;
            }
        }
        
        /// <summary>
        /// 创建版本管理表
        /// </summary>
        private static void CreateVersionTable(SQLiteConnection conn)
        {
            // IF NOT EXISTS lets this run on every upgrade; because it runs inside the
            // transaction, a rollback also undoes the table creation.
            string sql = @"
                CREATE TABLE IF NOT EXISTS DatabaseVersion (
                    Version INTEGER PRIMARY KEY,
                    UpgradeDate DATETIME NOT NULL,
                    Description VARCHAR(255)
                );";
            
            using (var cmd = new SQLiteCommand(sql, conn))
            {
                cmd.ExecuteNonQuery();
            }
            
            LogInfo("版本管理表已创建");
        }
        
        /// <summary>
        /// 升级到指定版本
        /// </summary>
        private static void UpgradeToVersion(SQLiteConnection conn, int targetVersion)
        {
            LogInfo(string.Format("开始升级到版本 V{0}", targetVersion));
            
            // Version 2 is the only step defined; each successful step is recorded right after it
            // runs, within the same transaction.
            switch (targetVersion)
            {
                case 2:
                    UpgradeToV2(conn);
                    break;
                    
                default:
                    throw new NotSupportedException(string.Format("不支持升级到版本 V{0}", targetVersion));
            }
            
            // 记录升级
            RecordUpgrade(conn, targetVersion);
        }
        
        /// <summary>
        /// V1.0 → V2.0 升级
        /// </summary>
        private static void UpgradeToV2(SQLiteConnection conn)
        {
            LogInfo("执行V2升级脚本：添加混合存储模式字段");
            
            // 添加新字段
            AddColumnIfNotExists(conn, "ImportRecond", "StatisticsDataPath", "VARCHAR(255) DEFAULT NULL");
            AddColumnIfNotExists(conn, "ImportRecond", "DetailDataPath", "VARCHAR(255) DEFAULT NULL");
            AddColumnIfNotExists(conn, "ImportRecond", "DetailDataDays", "INTEGER DEFAULT 30");
            // These DEFAULT clauses also give existing rows their values: SQLite reads a newly
            // added column as its default, so old rows see 30 detail days and DataVersion 1.
            AddColumnIfNotExists(conn, "ImportRecond", "DataVersion", "INTEGER DEFAULT 1");
            
            // 更新现有记录
            string updateSql = @"
                UPDATE ImportRecond 
                SET DataVersion = 1 
                WHERE (StatisticsDataPath IS NULL OR StatisticsDataPath = '')
                  AND DataVersion IS NULL;";
            
            // Since an added DataVersion column reads as 1 on old rows, this only matches rows
            // that store an explicit NULL and have no statistics path.
            using (var cmd = new SQLiteCommand(updateSql, conn))
            {
                int rows = cmd.ExecuteNonQuery();
                LogInfo(string.Format("更新了 {0} 条记录为旧模式(DataVersion=1)", rows));
            }
            
            LogInfo("V2升级完成：ImportRecond表结构已更新");
        }
        
        /// <summary>
        /// 添加列（如果不存在）
        /// </summary>
        private static void AddColumnIfNotExists(SQLiteConnection conn, string tableName, 
            string columnName, string columnDefinition)
        {
            if (!ColumnExists(conn, tableName, columnName))
            {
                // Table, column and definition are spliced into the SQL text; here they come from
                // the fixed strings passed by UpgradeToV2.
                string sql = string.Format("ALTER TABLE {0} ADD COLUMN {1} {2};", 
                    tableName, columnName, columnDefinition);
                
                using (var cmd = new SQLiteCommand(sql, conn))
                {
                    cmd.ExecuteNonQuery();
                }
                
                LogInfo(string.Format("已添加列: {0}.{1}", tableName, columnName));
            }
            else
            {
                LogInfo(string.Format("列已存在，跳过: {0}.{1}", tableName, columnName));
            }
        }
        
        /// <summary>
        /// 记录升级历史
        /// </summary>
        private static void RecordUpgrade(SQLiteConnection conn, int version)
        {
            // Version is the primary key, so recording the same version again replaces its row
            // instead of adding a second one.
            string sql = @"
                INSERT OR REPLACE INTO DatabaseVersion (Version, UpgradeDate, Description)
                VALUES (@version, @date, @desc);";
            
            using (var cmd = new SQLiteCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@version", version);
                // Stored in local time.
                cmd.Parameters.AddWithValue("@date", DateTime.Now);
                cmd.Parameters.AddWithValue("@desc", GetVersionDescription(version));
                cmd.ExecuteNonQuery();
            }
            
            LogInfo(string.Format("版本 V{0} 升级记录已保存", version));
        }
        
        /// <summary>
        /// 获取版本描述
        /// </summary>
        private static string GetVersionDescription(int version)
        {
            switch (version)
            {
                case 1: return "初始版本 - 全量EDF存储模式";
                case 2: return "混合存储模式 - JSON统计 + 部分详细数据";
                default: return string.Format("版本 {0}", version);
            }
        }
        
        /// <summary>
        /// 备份数据库
        /// </summary>
        private static void BackupDatabase(string dbPath)
        {
            try
            {
                // Backup names carry a timestamp to the second; a second backup in the same second
                // overwrites the first because File.Copy is told to overwrite.
                string backupPath = dbPath + ".backup_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                File.Copy(dbPath, backupPath, true);
                LogInfo("数据库已备份至: " + backupPath);
            }
            catch (Exception ex)
            {
                LogError("备份数据库失败: " + ex.Message);
                throw;
            }
        }
        
        /// <summary>
        /// 从备份恢复
        /// </summary>
        private static void RestoreDatabase(string dbPath)
        {
            try
            {
                // 查找最新备份
                string dir = Path.GetDirectoryName(dbPath);
                string filename = Path.GetFileName(dbPath);
                string pattern = filename + ".backup_*";
                
                // Matches every backup of this file name in the same directory, including those
                // left by earlier upgrades.
                string[] backups = Directory.GetFiles(dir, pattern);
                if (backups.Length > 0)
                {
                    // The fixed-width yyyyMMddHHmmss suffix makes ordinal string order match time
                    // order, so the last element is the newest copy, normally the one just made.
                    Array.Sort(backups);
                    string latestBackup = backups[backups.Length - 1];
                    File.Copy(latestBackup, dbPath, true);
                    LogInfo("数据库已恢复自: " + latestBackup);
                }
                else
                {
                    LogError("未找到备份文件");
                }
            }
            catch (Exception ex)
            {
                // Restore errors are logged and swallowed, so UpgradeDatabase still returns false
                // rather than throwing.
                LogError("恢复数据库失败: " + ex.Message);
            }
        }
        
        // Logging methods
        private static void LogInfo(string message)
        {
            WriteLog("INFO", message);
        }
        
        private static void LogError(string message)
        {
            WriteLog("ERROR", message);
        }
        
        private static void WriteLog(string level, string message)
        {
        }
    }
}
