/*
 * Starts the application: installs a font, sets text-rendering defaults, prepares the database and
 * runs MainForm. An out-of-memory failure anywhere in that sequence, including while the form
 * runs, becomes a message about import size, in Chinese or English. Any other exception shows only
 * its message.
 */
using System;
using System.Windows.Forms;
using BelteTia.EDFFile;
using BelteTia.SysConfig;

namespace BelteTia
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // The font is installed before any form exists, so controls created later can use
                // it.
                FontOperate.InstallFont("simhei.ttf", "simhei");
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Before anything opens the database: its tables are made and it is upgraded to the current version.
                if (!Database.Prepare())
                    MessageBox.Show(MainForm.cultureInfo.ToString() == "zh-CN" ? "数据库创建或升级失败！" : "The database could not be created or upgraded!");
                // This runs even when preparation failed, once the warning box is closed.
                Application.Run(new MainForm());
            }
            catch(OutOfMemoryException)
            {
                // The language comes from comparing MainForm.cultureInfo with "zh-CN"; every other
                // culture gets English.
                if (MainForm.cultureInfo.ToString() == "zh-CN")
                {
                    MessageBox.Show("导入数据文件过大，请将DATAFILE文件夹数据分批次导入！");
                }
                else
                {
                    MessageBox.Show("The import data file is too large. Please import the DATAFILE folder data into batches!");
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
