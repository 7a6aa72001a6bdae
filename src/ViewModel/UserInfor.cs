/*
 * Shows the current patient's details in labels and raises EditPatientInfo when the edit button is
 * clicked. Load and RefreshInfo both read MainForm.Patient, replacing any patient given to the
 * constructor, and fill name, age, sex, ID, height, weight, BMI and phone; a null patient leaves
 * the labels unchanged. SetEnabled recolours the title and button and switches the button on or
 * off.
 */
using System;
using System.Windows.Forms;
using BelteTia.PDFData;

namespace BelteTia.ViewModel
{
    [System.ComponentModel.ToolboxItem(true)]
    [System.ComponentModel.DesignTimeVisible(true)]
    public partial class UserInfor : UserControl
    {
        public delegate void EditPatientInfoHandle();

        public event EditPatientInfoHandle EditPatientInfo;
        public UserInfor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load overwrites this patient with MainForm.Patient, so the argument lasts only until the
        /// control loads.
        /// </summary>
        public UserInfor(NewPatientInfo pat)
        {
            this.Patient = pat;
            InitializeComponent();
        }
        public NewPatientInfo Patient
        {
            get;
            set;
        }

        private void UserInfor_Load(object sender, EventArgs e)
        {
            Patient = MainForm.Patient;
            if (Patient != null)
            {

                label_Name.Text = UserInfoModify.GetName(Patient.LastName, Patient.FirstName);
                // A null birthday clears the age label, so an earlier patient's age does not remain.
                label_Age.Text = Patient.BirthDay != null ? UserInfoModify.GetAge((DateTime)Patient.BirthDay) : "";
                label_BMI.Text = Patient.BMI.ToString("f1");
                // Height and weight as RefreshInfo shows them: one decimal plus the unit text.
                label_High.Text = Patient.Height.ToString("f1") + " " + UserInfoModify.GetHeightUnit(Patient.HeightUnit);
                label_No.Text = Patient.PatientID;
                label_Sex.Text = UserInfoModify.GetSex(Patient.Sex.ToString());
                label_TelPhone.Text = Patient.TelePhone;

                label_Wight.Text = Patient.Weight.ToString("f1") + " " + UserInfoModify.GetWeightUnit(Patient.WeightUnit);
            }

            // The designer adds the button after the table and title, which puts it behind them;
            // this lifts it above both.
            btn_EditUserInfo.BringToFront();

        }

        /// <summary>
        /// Fills the labels as Load does, then invalidates so the control repaints; with no patient
        /// only the repaint happens.
        /// </summary>
        public void RefreshInfo()
        {
            Patient = MainForm.Patient;
            if (Patient != null)
            {
                label_Name.Text = UserInfoModify.GetName(Patient.LastName, Patient.FirstName);
                label_Age.Text = Patient.BirthDay != null ? UserInfoModify.GetAge((DateTime)Patient.BirthDay) : "";
                // f1 keeps one decimal, so a BMI of 23.46 shows as 23.5.
                label_BMI.Text = Patient.BMI.ToString("f1");
                label_High.Text = Patient.Height.ToString("f1")+" "+UserInfoModify.GetHeightUnit(Patient.HeightUnit);
                label_No.Text = Patient.PatientID;
                label_Sex.Text = UserInfoModify.GetSex(Patient.Sex.ToString());
                label_TelPhone.Text = Patient.TelePhone;
                label_Wight.Text = Patient.Weight.ToString("f1")+" "+UserInfoModify.GetWeightUnit(Patient.WeightUnit);
            }
            this.Invalidate();
        }
        private void UserInfor_MouseMove(object sender, MouseEventArgs e)
        {
            // Resets the cursor whenever the mouse moves over the control itself.
            this.Cursor = Cursors.Default;
        }

        private void btn_EditUserInfo_Click(object sender, EventArgs e)
        {
            // With no subscriber a click does nothing.
            if (EditPatientInfo != null)
                EditPatientInfo();
        }
        public void SetEnabled(bool state)
        {
            if (state)
            {
                label_Title.BackgroundColor = System.Drawing.Color.FromArgb(255, 0, 96, 170);
                btn_EditUserInfo.ForeColor = System.Drawing.Color.FromArgb(255, 0, 167, 233);
            }
            else
            {
                label_Title.BackgroundColor = System.Drawing.Color.FromArgb(255, 94, 94, 94);
                btn_EditUserInfo.ForeColor = System.Drawing.SystemColors.GrayText;
            }
            // The button background copies the title colour, blue or grey.
            btn_EditUserInfo.BackColor = label_Title.BackgroundColor;
            btn_EditUserInfo.Enabled = state;
        }
    }
}
