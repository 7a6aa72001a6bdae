/*
 * Shows a message with an optional title in a borderless dialog and reports the user's choice
 * through DialogResult. A constructor stores the texts, the Load handler copies them into the two
 * labels and centres them, and each button sets DialogResult. HideBtns and CloseBtns only hide
 * buttons, so call them before showing the dialog.
 */
using System;
using System.Windows.Forms;
using BelteTia.Common;
using System.Drawing;

namespace BelteTia
{
    public partial class FrmTipInfor : Form
    {
        private string m_Tips = "";
        private string m_Information = "";

        public FrmTipInfor(string infor)
        {
            m_Information = infor;
            InitializeComponent();
            // Runs after InitializeComponent so the controls exist; the texts set later in Load
            // replace any text this gives the two labels.
            LanguageHelper.SetLanguage(MainForm.cultureInfo, this, typeof(FrmTipInfor));
        }

        public FrmTipInfor(string tips,string infor)
        {
            m_Tips = tips;
            m_Information = infor;
            InitializeComponent();
            LanguageHelper.SetLanguage(MainForm.cultureInfo, this, typeof(FrmTipInfor));
        }

        private void FrmTipInfor_Load(object sender, EventArgs e)
        {
            label_ImportTip.Text = m_Tips;
            label_Information.Text = m_Information;

            // A height of 0 leaves the height unlimited, so only the width is capped, at 14 pixels
            // less than the container's.
            label_ImportTip.MaximumSize = new Size(splitContainer1.Width - 14,0);
            label_Information.MaximumSize = new Size(splitContainer1.Width - 14,0);

            // Centres on the label's width after the cap: a container 400 wide and a label 100
            // wide give x = 200 - 50 = 150.
            label_ImportTip.Location = new Point(splitContainer1.Width / 2 - label_ImportTip.Width / 2, 14);
            label_Information.Location = new Point(splitContainer1.Width / 2 - label_Information.Width / 2, 59);
        }

        private void Btn_CancelTip_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void Btn_CloseTip_Click(object sender, EventArgs e)
        {
            // The close button counts as Cancel, the same as the Cancel button.
            this.DialogResult = DialogResult.Cancel;
        }

        private void Btn_OKTip_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Leaves a plain message: the OK and Cancel buttons go, the close button stays.
        /// </summary>
        public void HideBtns()
        {
            Btn_OKTip.Visible = false;
            Btn_CancelTip.Visible = false;
        }

        private void FrmTipInfor_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hides the close button, so only OK or Cancel ends the dialog.
        /// </summary>
        public void CloseBtns()
        {
            Btn_CloseTip.Visible = false;
        }
    }
}
