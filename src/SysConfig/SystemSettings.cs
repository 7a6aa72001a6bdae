/*
 * Loads and saves the program's string settings through reflection: the static constructor reads
 * the file the first time the class is used, and WriteSystemInfoSetting writes every public static
 * string field back as one name=value line.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BelteTia.SysConfig
{
    /// <summary>
    /// The program's settings, kept as "name=value" lines in SystemSettings.ini beside the program.
    /// Every public static string field is one setting; a missing file or line keeps the default.
    /// </summary>
    public static class SystemSettings
    {
        public static string m_Language = "en-US";
        public static string m_LogoText = "medlogo";
        public static string m_IsUsedForDD = "true";
        public static string DrawReportDayCount = "3";
        public static string m_DataBaseFile = "BelteTia.db";
        public static string Color_FLOW = "#0000FF";
        public static string Color_AHIAI = "#FF0000";
        public static string Color_CSA = "#FFA500";
        public static string Color_CSR = "#008000";
        public static string Color_LEAK = "#800080";
        public static string Color_MAILU = "#0000FF";
        public static string Color_FLM = "#008080";
        public static string Color_Usage = "#0000FF";
        public static string Color_BreathRate = "#0000FF";

        public static string SettingFile => Path.Combine(Application.StartupPath, "SystemSettings.ini");

        private static FieldInfo[] Fields => typeof(SystemSettings).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(f => f.FieldType == typeof(string)).ToArray();

        static SystemSettings()
        {
            ReadSystemInfoSetting();
        }

        public static void ReadSystemInfoSetting()
        {
            if (!File.Exists(SettingFile))
                return;
            foreach (string line in File.ReadAllLines(SettingFile))
            {
                int eq = line.IndexOf('=');
                // Only a line with a non-empty name before its first '=' can match; a line without
                // '=', starting with '=' or with an unknown name changes nothing, and a name given
                // twice keeps its last value.
                FieldInfo field = eq > 0 ? Fields.FirstOrDefault(f => f.Name == line.Substring(0, eq).Trim()) : null;
                // The value is everything after the first '=', trimmed, so "Color_FLOW = #00FF00"
                // sets Color_FLOW to "#00FF00".
                field?.SetValue(null, line.Substring(eq + 1).Trim());
            }
        }

        public static void WriteSystemInfoSetting()
        {
            // Replaces the whole file, so lines the reader ignored are not kept.
            File.WriteAllLines(SettingFile, Fields.Select(f => f.Name + "=" + f.GetValue(null)));
        }
    }
}
