using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using BelteTia.Common;
using BelteTia.EDFFile;
using BelteTia.EDFFile.EdfFileStruct;
using BelteTia.FrmModel;
using BelteTia.PDFData;
using BelteTia.SysConfig;
using BelteTia.ViewModel;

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

        /// <summary>
        /// The import shown (its card, day data and the summary of SelectedDate); null before any.
        /// </summary>
        public static DataAnalysisHelper analysis;

        /// <summary>
        /// The card folder of the import shown (ImportRecond.DictionaryPath); null before any.
        /// </summary>
        private string cardFolder;

        /// <summary>
        /// The most days the period shows after an import or a reopen: the card's last ones.
        /// </summary>
        public const int DefaultPeriodDays = 30;

        private bool settingPeriod;

        public MainForm()
        {
            InitializeComponent();
            LanguageHelper.SetLanguage(cultureInfo, this, typeof(MainForm));
            dateTimePicker_Begin.CustomFormat = dateTimePicker_End.CustomFormat = resourceManager.GetString("datetimeFormat", cultureInfo);
            dateTimePicker_Begin.Format = dateTimePicker_End.Format = DateTimePickerFormat.Custom;
            HostPatientAndStatistics();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                Reopen();
            }
            catch (Exception)
            {
                // An unreadable database was reported at start (Program.Main); the window opens empty.
            }
        }

        /// <summary>
        /// Shows the newest stored import again; false when there is none or its data is gone.
        /// </summary>
        public bool Reopen()
        {
            ImportRecordInfo info = ImportStore.Latest();
            DataAnalysisHelper reopened = info == null ? null : ImportStore.Open(info);
            if (reopened != null)
            {
                SetAnalysis(reopened, info.DictionaryPath);
            }
            return reopened != null;
        }

        private void btn_Import_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Import(dialog.SelectedPath);
                }
            }
        }

        /// <summary>
        /// Imports the card in folder: reads it, analyses it, stores it for the current patient and shows it,
        /// with FrmProgressBar over the work. A folder without DATAFILE or CONFIG\config.bin is
        /// refused with a message. False when nothing was imported.
        /// </summary>
        public bool Import(string folder)
        {
            if (!Directory.Exists(Path.Combine(folder, "DATAFILE")) || !File.Exists(Path.Combine(folder, "CONFIG", "config.bin")))
            {
                MessageBox.Show(this, resourceManager.GetString("import_not_card", cultureInfo), Text);
                return false;
            }
            using (var bar = new FrmProgressBar { StartPosition = FormStartPosition.CenterParent })
            {
                bar.SetContext(resourceManager.GetString("import_reading", cultureInfo));
                bar.Show(this);
                // Once, before the work holds the UI thread: the window repaints where the folder dialog was.
                Application.DoEvents();
                var files = new EdfFiles();
                CardReadResult read = EdfFileHelper.ReadCard(folder, files, progress: (day, percent) => bar.SetProgress(percent * 30 / 100));
                DataAnalysisHelper imported = read == CardReadResult.Ok ? ImportStore.Analyse(files) : null;
                bar.SetContext(resourceManager.GetString("import_storing", cultureInfo));
                bar.SetProgress(35);
                string stored = imported == null ? null : ImportStore.Save(folder, imported, Patient.PatientID, bar.SetProgress);
                bar.SetProgress(100);
                bar.Close();
                if (stored == null)
                {
                    MessageBox.Show(this, string.Format(resourceManager.GetString("import_failed", cultureInfo), read), Text);
                    return false;
                }
                SetAnalysis(imported, folder);
            }
            return true;
        }

        /// <summary>Shows loaded, the analysis of the card in folder card, with the card's last days as the period.</summary>
        private void SetAnalysis(DataAnalysisHelper loaded, string card)
        {
            analysis = loaded;
            cardFolder = card;
            NEsPair<DateTime> data = loaded.DataPeriod() ?? new NEsPair<DateTime> { Begin = DateTime.Today, End = DateTime.Today };
            DateTime begin = data.End.AddDays(1 - DefaultPeriodDays);
            SetPeriod(begin < data.Begin ? data.Begin : begin, data.End);
        }

        /// <summary>Sets SelectedDate and the two pickers, recomputes the summary and shows it.</summary>
        public void SetPeriod(DateTime begin, DateTime end)
        {
            SelectedDate = new NEsPair<DateTime> { Begin = begin.Date, End = end.Date };
            settingPeriod = true;
            dateTimePicker_Begin.Value = SelectedDate.Begin;
            dateTimePicker_End.Value = SelectedDate.End;
            settingPeriod = false;
            analysis?.Analyse(SelectedDate);
            ShowAnalysis();
        }

        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            if (!settingPeriod && dateTimePicker_Begin.Value.Date <= dateTimePicker_End.Value.Date)
            {
                SetPeriod(dateTimePicker_Begin.Value, dateTimePicker_End.Value);
            }
        }

        /// <summary>
        /// Shows MainForm.analysis for SelectedDate; runs after each import, reopen and change of
        /// the period. A line under the pickers, the statistics page (ShowStatistics) and the charts
        /// under it (ShowCharts, MainForm.Charts.cs).
        /// </summary>
        public void ShowAnalysis()
        {
            SummaryData s = analysis?.Summary;
            btn_Print.Enabled = s != null;
            label_Analysis.Text = s == null ? string.Empty : string.Format(resourceManager.GetString("period_summary", cultureInfo),
                s.DayUsedCout, s.DayCount, s.TotolHours.ToString("f1"), SummaryGraphicsData.IsUsedForDD ? s.AHi_total : s.AHi);
            ShowStatistics();
            ShowCharts();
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

        /// <summary>
        /// The print command, also LongInfor_Data's report button: the report options, then on OK
        /// the report of SelectedDate.
        /// </summary>
        public static void PrintReport(IWin32Window owner)
        {
            using (var printer = new FrmPrinter())
            {
                if (printer.ShowDialog(owner) == DialogResult.OK)
                    PdfGenerator.Print();
            }
        }

        private void btn_Print_Click(object sender, EventArgs e)
        {
            PrintReport(this);
        }

        /// <summary>
        /// CONFIG\config.bin of the card of the data shown while the card is there, else of the data read (its stored import).
        /// </summary>
        public string ConfigBinPath()
        {
            string card = cardFolder == null ? null : Path.Combine(cardFolder, "CONFIG", "config.bin");
            return File.Exists(card) ? card : Path.Combine(analysis.Files.RootPath, "CONFIG", "config.bin");
        }

        /// <summary>
        /// Opens the treatment settings of the data shown: ConfigBinPath.
        /// </summary>
        private void btn_Settings_Click(object sender, EventArgs e)
        {
            if (analysis == null)
            {
                MessageBox.Show(this, resourceManager.GetString("no_data_text", cultureInfo), Text);
                return;
            }
            using (var settings = new FrmTreatmentSetting(ConfigBinPath()))
                settings.ShowDialog(this);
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

        #region Patient panel and statistics page

        /// <summary>
        /// The current patient and treatment, the last ones saved to the database; imports and reports carry its PatientID.
        /// </summary>
        public static NewPatientInfo Patient = new NewPatientInfo();
        public static TreatMentInfo Treatment = new TreatMentInfo();

        private UserInfor userInfor;
        private LongInfor_Data statisticsPage;

        /// <summary>
        /// Reads the current patient back and hosts the patient panel, disabled until data is loaded, and the
        /// statistics page, hidden until then.
        /// </summary>
        private void HostPatientAndStatistics()
        {
            Database.ReadPatient(Patient, Treatment);
            userInfor = new UserInfor { Dock = DockStyle.Top };
            userInfor.EditPatientInfo += EditPatientInfo;
            userInfor.SetEnabled(false);
            panel_Patient.Controls.Add(userInfor);
            statisticsPage = new LongInfor_Data { Height = 960, ShowMode = "ST", Visible = false };
            panel_Data.Controls.Add(statisticsPage);
        }

        /// <summary>
        /// Shows the summary of analysis on the statistics page; after each import, reopen and change of period.
        /// </summary>
        private void ShowStatistics()
        {
            bool loaded = analysis?.Summary != null;
            userInfor.SetEnabled(loaded);
            statisticsPage.Visible = loaded;
            if (loaded)
            {
                // SetData posts to the page, so its handle must exist first.
                _ = statisticsPage.Handle;
                statisticsPage.SetData(analysis);
            }
        }

        private void EditPatientInfo()
        {
            using (var dialog = new FrmPatientInfo(Patient, Treatment))
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Database.SavePatient(Patient, Treatment);
                    userInfor.RefreshInfo();
                }
        }

        #endregion
    }
}
