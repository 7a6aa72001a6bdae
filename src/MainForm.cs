using System;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using BelteTia.Common;
using BelteTia.FrmModel;
using BelteTia.SysConfig;

namespace BelteTia
{
    /// <summary>
    /// The main window: the commands of the program's jobs, the patient panel and the data pages.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// The culture of the settings when the code handles it, else en-US; set before any form is built.
        /// </summary>
        public static CultureInfo cultureInfo = GetCulture(SystemSettings.m_Language);

        public static ResourceManager resourceManager = new ResourceManager("BelteTia.MainForm", typeof(MainForm).Assembly);

        /// <summary>
        /// The period the user looks at.
        /// </summary>
        public static NEsPair<DateTime> SelectedDate = new NEsPair<DateTime> { Begin = DateTime.Today.AddDays(-6), End = DateTime.Today };

        public MainForm()
        {
            InitializeComponent();
            LanguageHelper.SetLanguage(cultureInfo, this, typeof(MainForm));
        }

        public static CultureInfo GetCulture(string name)
        {
            try
            {
                var culture = new CultureInfo(name);
                string n = culture.Name;
                if (n == "zh-CN" || n.Contains("en-") || new[] { "ja", "pt", "es", "fr" }.Any(l => n == l || n.Contains(l + "-")))
                    return culture;
            }
            catch (CultureNotFoundException)
            {
            }
            return new CultureInfo("en-US");
        }

        private void btn_ReportList_Click(object sender, EventArgs e)
        {
            using (Form list = cultureInfo.ToString() == "zh-CN" ? new FrmReportList() : (Form)new FrmReportList_Eng())
                list.ShowDialog(this);
        }

        private void btn_About_Click(object sender, EventArgs e)
        {
            using (var about = new FrmAboutUs())
                about.ShowDialog(this);
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
