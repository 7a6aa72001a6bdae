/*
 * An About dialog that localizes its controls, appends the assembly version to label2, and closes
 * with OK from either button handler.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;
using BelteTia.Common;

namespace BelteTia
{
    public partial class FrmAboutUs : Form
    {
        public FrmAboutUs()
        {
            InitializeComponent();
            LanguageHelper.SetLanguage(MainForm.cultureInfo,this, typeof(FrmAboutUs));
            label2.Text +=  new AssemblyInfo(System.Reflection.Assembly.GetAssembly(typeof(FrmAboutUs))).Version;
        }

        private void Btn_OKTip_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        private void Btn_CloseTip_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
