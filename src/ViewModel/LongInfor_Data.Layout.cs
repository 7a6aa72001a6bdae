using System;
using System.Windows.Forms;
using BelteTia.EDFFile;

namespace BelteTia.ViewModel
{
    public partial class LongInfor_Data : UserControl
    {
        /// <summary>
        /// Static, so every instance of this control shares these modes. showMode is the mode shown (the designer
        /// layout has the ventilation rows, "ST"); toMode the one asked through ShowMode, applied by checkShowMode.
        /// </summary>
        private static string showMode = "ST";
        private static string toMode = "Normal";

        /// <summary>
        /// Signature for callbacks fired when patient details need editing.
        /// </summary>
        public delegate void EditPatientInfoHandle();

        /// <summary>
        /// The summary the labels show; null until SetData.
        /// </summary>
        public SummaryData Summary { get; private set; }

        // Top of the two daily-usage label pairs at the first layout; -1 until RecordOriginalPositions ran.
        private int originalAvgDayTimeTop = -1, originalAvrTimeTop = -1, originalMediumDayTimeTop = -1, originalMediumTimeTop = -1;

        public LongInfor_Data()
        {
            InitializeComponent();
        }

        private void LongInfor_Data_Load(object sender, EventArgs e)
        {
            RecordOriginalPositions();
        }

        private void LongInfor_Data_Resize(object sender, EventArgs e)
        {
            if (IsHandleCreated)
                AdjustLabelAlignment();
        }

        private void label_UseTime_Infor_Click(object sender, EventArgs e)
        {
            // The caption of the period row has no action.
        }

        private void Btn_CreateReport_Click(object sender, EventArgs e)
        {
            // The hidden "generate report" button: the print command of the main window.
            MainForm.PrintReport(FindForm());
        }

        /// <summary>
        /// Applies the asked mode: "ST" shows the ventilation rows 5-8 (tidal volume, minute ventilation, rate, I:E),
        /// "Normal" hides them, as does a model without ventilation statistics (showST false, the CA models).
        /// The SpO2/pulse row 11 shows only with SpO2 data.
        /// </summary>
        private void checkShowMode(bool showST, bool showSpo)
        {
            showMode = showST && toMode == "ST" ? "ST" : "Normal";
            for (int row = 5; row <= 8; row++)
                ShowRow(row, showMode == "ST");
            ShowRow(11, showSpo);
        }

        private void ShowRow(int row, bool show)
        {
            foreach (Control control in tableLayoutPanel1.Controls)
                if (tableLayoutPanel1.GetRow(control) == row)
                    control.Visible = show;
            // Each of these rows has 6.3 % of the table's height at design time.
            tableLayoutPanel1.RowStyles[row] = show ? new RowStyle(SizeType.Percent, 6.3F) : new RowStyle(SizeType.Absolute, 0);
        }

        /// <summary>
        /// Puts the two daily-usage label pairs back at their first Tops before the labels are refilled.
        /// </summary>
        private void AdjustPostionOfLabs()
        {
            RecordOriginalPositions();
            label_AvgDayTime.Top = originalAvgDayTimeTop;
            Lab_AvrTime.Top = originalAvrTimeTop;
            label_Mediam_DailyUsage.Top = originalMediumDayTimeTop;
            Lab_Median_DailyUsage.Top = originalMediumTimeTop;
        }

        /// <summary>
        /// Puts each value of the usage table right after its caption, whose width follows its text.
        /// </summary>
        private void AdjustLabelAlignment()
        {
            foreach (Control cell in tableLayoutPanel_usageTable.Controls)
            {
                Control caption = null, value = null;
                foreach (Control label in cell.Controls)
                    if (label.Name.StartsWith("Lab_")) value = label; else caption = label;
                if (caption != null && value != null)
                    value.Left = caption.Right;
            }
        }

        /// <summary>
        /// Shows the captions and values that belong to the summary's therapy mode, and the event indices of the
        /// report style: the obstructive/central rows only in the DD style (SummaryGraphicsData.IsUsedForDD).
        /// </summary>
        private void CheckVisible()
        {
            string mode = Summary.WorkModel == "" || Summary.WorkModel == "none" ? Summary.LastWorkModel : Summary.WorkModel;
            bool cpap = mode == "CPAP", apap = mode == "APAP", autoS = mode == "AutoBPAP-S", asv = mode == "ASV" || mode == "AutoASV";
            bool t = mode == "BPAP-T", st = mode == "BPAP-ST", bpap = mode == "BPAP-S" || t || st;
            bool known = cpap || apap || autoS || asv || bpap, dep = cpap || apap, slopes = t || st || asv;
            bool is8C = Summary.ASVand8CParameter.is8C, inhaleLimits = is8C || Summary.is5C;
            bool ivops = is8C && Summary.ASVand8CParameter.iVOPSSwitch == "1", asv8C = is8C && asv && !ivops;

            label_data_none.Visible = string.IsNullOrEmpty(mode);
            labelConflict.Visible = !known && !label_data_none.Visible;
            Show(known, WorkParameter4, Lab_WorkPara4, WorkParameter5, Lab_WorkPara5, Lab_WorkPara2);
            Show(cpap, WorkParameter2Cpap);
            Show(apap || asv, WorkParameter2, WorkParameter3);
            Show(bpap, WorkParameter2Bpap, WorkParameter3Bpap);
            Show(autoS, WorkParameter2AutoS, WorkParameter3AutoS);
            Show(known && !cpap, Lab_WorkPara3);
            Show(dep, WorkParameter6, Lab_WorkPara6, WorkParameter7, Lab_WorkPara7);
            Show(known && !slopes, WorkParameter8, Lab_WorkPara8, WorkParameter9, Lab_WorkPara9);
            Show(autoS || asv, WorkParameter_PressureSupport, Lab_PressureSupport);
            Show(t || st, WorkParameter_Breathing_Rate, Lab_Breathing_Rate);
            Show(slopes, WorkParameter_BoostSlope, Lab_BoostSlope, WorkParameter_BuckSlope, Lab_BuckSlope);
            Show(st, WorkParameter_Trigger_Sensitivity, Lab_Trigger_Sensitivity);
            Show((t || st) && !ivops, workParameter_IERate, Lab_IERate);
            Show(t && inhaleLimits, WorkParameter_inhaleTime, Lab_inhaleTime);
            Show(st && inhaleLimits, WorkParameter_ST_MaxInhaleTime, Lab_ST_MaxInhaleTime, WorkParameter_ST_MinInhaleTime, Lab_ST_MinInhaleTime);
            Show(asv8C, WorkParameter_asv_MinPS, Lab_asv_MinPS, WorkParamter_asv_ExhaleSensity, Lab_asv_ExhaleSensity);
            Show(asv8C && Summary.ASVand8CParameter.isASVorAutoASV, WorkParameter_asv_targetMV, Lab_asv_targetMV);
            Show(ivops, WorkParameter_ivops_targetFlow, Lab_ivops_targetFlow, WorkParameter_ivops_MaxInPress, Lab_ivops_MaxInPress,
                WorkParameter_ivops_MinInPress, Lab_ivops_MinInPress);
            // CPAP and APAP: one row, mean treatment pressure and titration pressure; the other modes an IPAP and an EPAP row.
            Show(dep, CureParameter1CApap, CureParameter2Apap);
            Show(!dep, CureParameter1Bpap, CureParameter2, CureParameter3Bpap, CureParameter4, Lab_CurePara3, Lab_CurePara4);
            Show(false, CureParameter1, CureParameter3);

            bool dd = SummaryGraphicsData.IsUsedForDD;
            Show(dd, label_oahi, Lab_oahi, label_oai, Lab_oai, label_ohi, Lab_ohi, label_cahi, Lab_cahi, label_chi, Lab_chi);
            // Without the obstructive row the CSA index moves up to the second line.
            label_cai.Top = Lab_CSA.Top = dd ? 53 : 28;
        }

        private static void Show(bool visible, params Control[] controls)
        {
            foreach (Control control in controls)
                control.Visible = visible;
        }
    }
}
