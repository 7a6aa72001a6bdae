/*
 * Lets the user choose which report sections go into the generated PDF, how many days of detail
 * charts to draw, the report style and the logo text. The four section flags are copied from
 * PdfGenerator's static settings when the form is built, kept in step by the checkbox handlers,
 * and written back only when Print succeeds. Print also stores the day count and logo text in
 * SystemSettings and saves them, while the style radios save their choice the moment they change.
 * Close and Cancel return DialogResult.Cancel and leave the section flags untouched.
 */
using BelteTia.Common;
using BelteTia.EDFFile;
using BelteTia.PDFData;
using BelteTia.SysConfig;
using BelteTia.UserControls;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelteTia.FrmModel
{
	/// <summary>
	/// 报告打印选择窗口
	/// </summary>
	public class FrmPrinter : Form
	{
		/// <summary>
		/// These four copies are taken once per form instance, so a flag changed elsewhere later is
		/// not seen until a new FrmPrinter is created.
		/// </summary>
		bool isBasic = PdfGenerator.IsBasicInfoPrinted;								// 是否需要打印基本信息

		bool isStaticData = PdfGenerator.IsSummaryInfoPrinted;					// 是否需要打印统计信息

		bool isStaticGraphic = PdfGenerator.IsSummaryGraphicInfoPrinted;	// 是否需要打印统计彩色图

		bool isDetail = PdfGenerator.IsDetailGraphicInfoPrinted;					// 是否需要打印详细彩色图

		/// <summary>
		/// The report style in force (SummaryGraphicsData.IsUsedForDD, read from the setting).
		/// </summary>
		private bool IsUsedForDD = SummaryGraphicsData.IsUsedForDD;

		private IContainer components;

		private RoundPanel panel1;

		private RoundButton Btn_Close;

		private Label label_tip;

		private GroupBox groupBox1;

		private NewCheckBox cBox_DetInfor;

		private NewCheckBox cBox_LogGraphic;

		private NewCheckBox cBox_LogStatic;

		private NewCheckBox cBox_PatInfor;

		private RoundButton Btn_Cancle;

		private RoundButton Btn_Print;

		private GroupBox groupBox3;

		private NewRadioButton radioBtn_14Day;

		private NewRadioButton radioBtn_7Day;

		private NewRadioButton radioBtn_3Day;

		/// <summary>
		/// Holds the day radios; its Enabled state follows the detail checkbox.
		/// </summary>
		private RoundPanel panel2;

		private Label selectDayTitle;

		private GroupBox groupBox_pdfstyle;

		private NewRadioButton newRadioButton_style2;

		private NewRadioButton newRadioButton_style1;

        private System.Windows.Forms.GroupBox groupBox_LogoText;
        private XxhTextBox txtBox_LogoText;
        private System.Windows.Forms.Label lbl_LogoText;

		/// <summary>
		/// 初始化配置参数
		/// </summary>
		public FrmPrinter()
		{
			// The controls must exist before SetLanguage can relabel them for
			// MainForm.cultureInfo.
			this.InitializeComponent();
			LanguageHelper.SetLanguage(MainForm.cultureInfo, this, typeof(FrmPrinter));
		}


		private void FrmPrinter_Load(object sender, EventArgs e)
		{
            // The designer leaves every checkbox checked, so CheckedChanged fires here only for a
            // flag that is false; for cBox_DetInfor that is also what disables panel2, e.g.
            // isDetail false greys the day radios, while true leaves the panel enabled.
            this.cBox_PatInfor.Checked = this.isBasic;													// 更改基本信息打印标识
            this.cBox_LogStatic.Checked = this.isStaticData;										// 更改统计信息打印标识
            this.cBox_LogGraphic.Checked = this.isStaticGraphic;									// 更改彩色统计信息打印标识
            this.cBox_DetInfor.Checked = this.isDetail;											// 更改详细数据打印标识
            // The day radios show the stored count whether or not detail charts are on, so Print
            // keeps it.
            this.radioBtn_3Day.Checked = false;
            this.radioBtn_7Day.Checked = false;
            this.radioBtn_14Day.Checked = false;
            // Any stored value other than "7" or "14", including "3", falls through to the 3-day
            // choice.
            if (SystemSettings.DrawReportDayCount == "7")
            {
                this.radioBtn_7Day.Checked = true;
            }
            else if (SystemSettings.DrawReportDayCount == "14")
            {
                this.radioBtn_14Day.Checked = true;
            }
            else
            {
                this.radioBtn_3Day.Checked = true;
            }
            // Checking a style radio here can raise the style handlers below, which call
            // WriteSystemInfoSetting.
            if (IsUsedForDD)
            {
                this.newRadioButton_style1.Checked = true;
            }
            else
            {
                this.newRadioButton_style2.Checked = true;
            }

            txtBox_LogoText.Text = SystemSettings.m_LogoText;

        }

		/// <summary>
		/// 窗体关闭事件
		/// </summary>
		private void Btn_Close_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// 窗体关闭事件
		/// </summary>
		private void Btn_Cancle_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// 开始打印
		/// </summary>
		private void Btn_Print_Click(object sender, EventArgs e)
		{
			// With nothing selected the tip is shown and DialogResult stays unset, so the dialog
			// remains open.
			if (!cBox_PatInfor.Checked && !cBox_LogStatic.Checked && !cBox_LogGraphic.Checked && !cBox_DetInfor.Checked)	// 未选择打印项目
			{
				label_tip.Visible = true;
			}
			else
			{
				label_tip.Visible = false;

                // Only here do the section choices reach PdfGenerator; a cancelled dialog leaves
                // the previous flags in place.
                PdfGenerator.IsBasicInfoPrinted = isBasic;							// 基本信息打印更新
                PdfGenerator.IsSummaryInfoPrinted = isStaticData;					// 统计信息打印更新
                PdfGenerator.IsSummaryGraphicInfoPrinted = isStaticGraphic;		// 统计结果彩色打印更新
                PdfGenerator.IsDetailGraphicInfoPrinted = isDetail;					// 详细结果打印更新

                // The radios are exclusive, so at most one of these blocks runs; if none is
                // checked, DayCountNeed and DrawReportDayCount keep their earlier values.
                if (this.radioBtn_3Day.Checked)
                {
                    PdfGenerator.DayCountNeed = 3;
                    SystemSettings.DrawReportDayCount = "3";
                }
                if (this.radioBtn_7Day.Checked)
                {
                    PdfGenerator.DayCountNeed = 7;
                    SystemSettings.DrawReportDayCount = "7";
                }
                if (this.radioBtn_14Day.Checked)
                {
                    PdfGenerator.DayCountNeed = 14;
                    SystemSettings.DrawReportDayCount = "14";
                }
                // Blank input falls back to "medlogo", and longer input is cut to its first 20
                // characters, e.g. a 25-character name keeps characters 1 to 20.
                string text = this.txtBox_LogoText.Text.Trim();
                if (string.IsNullOrEmpty(text))
                {
                    text = "medlogo";
                }
                else if (text.Length > 20)
                {
                    text = text.Substring(0, 20);
                }
                SystemSettings.m_LogoText = text;
                // One write saves both the day count and the logo text set above.
                SystemSettings.WriteSystemInfoSetting();
                AnimationForm animationForm = new AnimationForm();
                animationForm.Msg = MainForm.resourceManager.GetString("successSetting", MainForm.cultureInfo);
                animationForm.Show();
                animationForm.Close();
                // Setting DialogResult on a modal form closes it and returns OK to the caller.
                this.DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// 是否打印病人基本信息
		/// </summary>
		private void cBox_PatInfor_CheckedChanged(object sender, EventArgs e)
		{
            // The null check skips the update when the sender is not a CheckBox.
            var ckb = sender as CheckBox;
            if (ckb != null)
			{
                isBasic = ckb.Checked;
			}
		}

		/// <summary>
		/// 是否打印统计信息
		/// </summary>
		private void cBox_LogStatic_CheckedChanged(object sender, EventArgs e)
		{
            var ckb = sender as CheckBox;
            if (ckb != null)
			{
                isStaticData = ckb.Checked;
			}
		}

		/// <summary>
		/// 是否打印统计彩色图
		/// </summary>
		private void cBox_LogGraphic_CheckedChanged(object sender, EventArgs e)
		{
            var ckb = sender as CheckBox;
            if (ckb != null)
			{
                isStaticGraphic = ckb.Checked;
			}
		}

		/// <summary>
		/// 是否打印详细彩色图
		/// </summary>
		private void cBox_DetInfor_CheckedChanged(object sender, EventArgs e)
		{
            var ckb = sender as CheckBox;
            if (ckb != null)
			{
                isDetail = ckb.Checked;
				panel2.Enabled = ckb.Checked;
			}
		}

		private void FrmPrinter_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Lets every close go through, including the title-bar button, which leaves
			// DialogResult as Cancel.
			e.Cancel = false;
		}

        /// <summary>
        /// Unlike the section checkboxes, the style choice is stored and saved as soon as this
        /// runs, so Cancel does not undo it.
        /// </summary>
        private void newRadioButton_style2_CheckedChanged(object sender, EventArgs e)
        {
            SummaryGraphicsData.IsUsedForDD = false;
            SystemSettings.m_IsUsedForDD = "false";
            SystemSettings.WriteSystemInfoSetting();
        }

        /// <summary>
        /// Selects the IsUsedForDD style and saves it straight away, like the style2 handler.
        /// </summary>
        private void newRadioButton_style1_CheckedChanged(object sender, EventArgs e)
        {
            SummaryGraphicsData.IsUsedForDD = true;
            SystemSettings.m_IsUsedForDD = "true";
            SystemSettings.WriteSystemInfoSetting();
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Layout and text come from the form's resources; the designer defaults (all sections
		/// checked, 3-day and style1 selected) are what Load compares against.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BelteTia.FrmModel.FrmPrinter));
            this.Btn_Close = new BelteTia.UserControls.RoundButton();
            this.panel1 = new BelteTia.UserControls.RoundPanel();
            this.Btn_Cancle = new BelteTia.UserControls.RoundButton();
            this.Btn_Print = new BelteTia.UserControls.RoundButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox_LogoText = new System.Windows.Forms.GroupBox();
            this.txtBox_LogoText = new BelteTia.UserControls.XxhTextBox();
            this.lbl_LogoText = new System.Windows.Forms.Label();
            this.groupBox_pdfstyle = new System.Windows.Forms.GroupBox();
            this.newRadioButton_style2 = new BelteTia.UserControls.NewRadioButton();
            this.newRadioButton_style1 = new BelteTia.UserControls.NewRadioButton();
            this.panel2 = new BelteTia.UserControls.RoundPanel();
            this.selectDayTitle = new System.Windows.Forms.Label();
            this.radioBtn_14Day = new BelteTia.UserControls.NewRadioButton();
            this.radioBtn_7Day = new BelteTia.UserControls.NewRadioButton();
            this.radioBtn_3Day = new BelteTia.UserControls.NewRadioButton();
            this.label_tip = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cBox_DetInfor = new BelteTia.UserControls.NewCheckBox();
            this.cBox_LogGraphic = new BelteTia.UserControls.NewCheckBox();
            this.cBox_LogStatic = new BelteTia.UserControls.NewCheckBox();
            this.cBox_PatInfor = new BelteTia.UserControls.NewCheckBox();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_LogoText.SuspendLayout();
            this.groupBox_pdfstyle.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.Image = global::BelteTia.Properties.Resources.Exit;
            resources.ApplyResources(this.Btn_Close, "Btn_Close");
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.UseVisualStyleBackColor = true;
            this.Btn_Close.Click += new System.EventHandler(this.Btn_Close_Click);
            // 
            // panel1
            // 
            this.panel1.Back = System.Drawing.Color.White;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.Btn_Cancle);
            this.panel1.Controls.Add(this.Btn_Print);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.IsOnlyTop = false;
            this.panel1.MatrixRound = 25;
            this.panel1.Name = "panel1";
            this.panel1.UnabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(155)))), ((int)(((byte)(155)))));
            // 
            // Btn_Cancle
            // 
            this.Btn_Cancle.BackColor = System.Drawing.Color.White;
            this.Btn_Cancle.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.Btn_Cancle, "Btn_Cancle");
            this.Btn_Cancle.ForeColor = System.Drawing.Color.White;
            this.Btn_Cancle.Name = "Btn_Cancle";
            this.Btn_Cancle.Radius = 32;
            this.Btn_Cancle.UseVisualStyleBackColor = false;
            this.Btn_Cancle.Click += new System.EventHandler(this.Btn_Cancle_Click);
            // 
            // Btn_Print
            // 
            this.Btn_Print.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.Btn_Print, "Btn_Print");
            this.Btn_Print.FlatAppearance.BorderSize = 0;
            this.Btn_Print.ForeColor = System.Drawing.Color.White;
            this.Btn_Print.Name = "Btn_Print";
            this.Btn_Print.Radius = 32;
            this.Btn_Print.UseVisualStyleBackColor = false;
            this.Btn_Print.Click += new System.EventHandler(this.Btn_Print_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.groupBox_LogoText);
            this.groupBox1.Controls.Add(this.groupBox_pdfstyle);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.label_tip);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.cBox_DetInfor);
            this.groupBox1.Controls.Add(this.cBox_LogGraphic);
            this.groupBox1.Controls.Add(this.cBox_LogStatic);
            this.groupBox1.Controls.Add(this.cBox_PatInfor);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(233)))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox_LogoText
            // 
            this.groupBox_LogoText.Controls.Add(this.txtBox_LogoText);
            this.groupBox_LogoText.Controls.Add(this.lbl_LogoText);
            this.groupBox_LogoText.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.groupBox_LogoText, "groupBox_LogoText");
            this.groupBox_LogoText.Name = "groupBox_LogoText";
            this.groupBox_LogoText.TabStop = false;
            // 
            // txtBox_LogoText
            // 
            this.txtBox_LogoText.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(155)))), ((int)(((byte)(155)))));
            this.txtBox_LogoText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox_LogoText.CustomAutoSize = true;
            this.txtBox_LogoText.EmptyTextTip = null;
            this.txtBox_LogoText.EmptyTextTipColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.txtBox_LogoText, "txtBox_LogoText");
            this.txtBox_LogoText.Name = "txtBox_LogoText";
            this.txtBox_LogoText.Radius = 2;
            // 
            // lbl_LogoText
            // 
            resources.ApplyResources(this.lbl_LogoText, "lbl_LogoText");
            this.lbl_LogoText.Name = "lbl_LogoText";
            // 
            // groupBox_pdfstyle
            // 
            this.groupBox_pdfstyle.Controls.Add(this.newRadioButton_style2);
            this.groupBox_pdfstyle.Controls.Add(this.newRadioButton_style1);
            resources.ApplyResources(this.groupBox_pdfstyle, "groupBox_pdfstyle");
            this.groupBox_pdfstyle.Name = "groupBox_pdfstyle";
            this.groupBox_pdfstyle.TabStop = false;
            // 
            // newRadioButton_style2
            // 
            resources.ApplyResources(this.newRadioButton_style2, "newRadioButton_style2");
            this.newRadioButton_style2.ForeColor = System.Drawing.Color.Black;
            this.newRadioButton_style2.InnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(167)))), ((int)(((byte)(235)))));
            this.newRadioButton_style2.Name = "newRadioButton_style2";
            this.newRadioButton_style2.OuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(167)))), ((int)(((byte)(235)))));
            this.newRadioButton_style2.UnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(155)))), ((int)(((byte)(155)))));
            this.newRadioButton_style2.UseVisualStyleBackColor = true;
            this.newRadioButton_style2.CheckedChanged += new System.EventHandler(this.newRadioButton_style2_CheckedChanged);
            // 
            // newRadioButton_style1
            // 
            resources.ApplyResources(this.newRadioButton_style1, "newRadioButton_style1");
            this.newRadioButton_style1.Checked = true;
            this.newRadioButton_style1.ForeColor = System.Drawing.Color.Black;
            this.newRadioButton_style1.InnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(167)))), ((int)(((byte)(235)))));
            this.newRadioButton_style1.Name = "newRadioButton_style1";
            this.newRadioButton_style1.OuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(167)))), ((int)(((byte)(235)))));
            this.newRadioButton_style1.TabStop = true;
            this.newRadioButton_style1.UnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(155)))), ((int)(((byte)(155)))));
            this.newRadioButton_style1.UseVisualStyleBackColor = true;
            this.newRadioButton_style1.CheckedChanged += new System.EventHandler(this.newRadioButton_style1_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Back = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(167)))), ((int)(((byte)(235)))));
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.selectDayTitle);
            this.panel2.Controls.Add(this.radioBtn_14Day);
            this.panel2.Controls.Add(this.radioBtn_7Day);
            this.panel2.Controls.Add(this.radioBtn_3Day);
            this.panel2.IsOnlyTop = false;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.MatrixRound = 25;
            this.panel2.Name = "panel2";
            this.panel2.UnabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            // 
            // selectDayTitle
            // 
            resources.ApplyResources(this.selectDayTitle, "selectDayTitle");
            this.selectDayTitle.BackColor = System.Drawing.Color.Transparent;
            this.selectDayTitle.ForeColor = System.Drawing.Color.White;
            this.selectDayTitle.Name = "selectDayTitle";
            // 
            // radioBtn_14Day
            // 
            resources.ApplyResources(this.radioBtn_14Day, "radioBtn_14Day");
            this.radioBtn_14Day.BackColor = System.Drawing.Color.Transparent;
            this.radioBtn_14Day.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(170)))));
            this.radioBtn_14Day.InnerColor = System.Drawing.Color.White;
            this.radioBtn_14Day.Name = "radioBtn_14Day";
            this.radioBtn_14Day.OuterColor = System.Drawing.Color.White;
            this.radioBtn_14Day.UnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.radioBtn_14Day.UseVisualStyleBackColor = false;
            // 
            // radioBtn_7Day
            // 
            resources.ApplyResources(this.radioBtn_7Day, "radioBtn_7Day");
            this.radioBtn_7Day.BackColor = System.Drawing.Color.Transparent;
            this.radioBtn_7Day.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(170)))));
            this.radioBtn_7Day.InnerColor = System.Drawing.Color.White;
            this.radioBtn_7Day.Name = "radioBtn_7Day";
            this.radioBtn_7Day.OuterColor = System.Drawing.Color.White;
            this.radioBtn_7Day.UnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.radioBtn_7Day.UseVisualStyleBackColor = false;
            // 
            // radioBtn_3Day
            // 
            resources.ApplyResources(this.radioBtn_3Day, "radioBtn_3Day");
            this.radioBtn_3Day.BackColor = System.Drawing.Color.Transparent;
            this.radioBtn_3Day.Checked = true;
            this.radioBtn_3Day.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(170)))));
            this.radioBtn_3Day.InnerColor = System.Drawing.Color.White;
            this.radioBtn_3Day.Name = "radioBtn_3Day";
            this.radioBtn_3Day.OuterColor = System.Drawing.Color.White;
            this.radioBtn_3Day.TabStop = true;
            this.radioBtn_3Day.UnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.radioBtn_3Day.UseVisualStyleBackColor = false;
            // 
            // label_tip
            // 
            resources.ApplyResources(this.label_tip, "label_tip");
            this.label_tip.ForeColor = System.Drawing.Color.Red;
            this.label_tip.Name = "label_tip";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // cBox_DetInfor
            // 
            resources.ApplyResources(this.cBox_DetInfor, "cBox_DetInfor");
            this.cBox_DetInfor.Checked = true;
            this.cBox_DetInfor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBox_DetInfor.ForeColor = System.Drawing.Color.Black;
            this.cBox_DetInfor.InnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(167)))), ((int)(((byte)(235)))));
            this.cBox_DetInfor.Name = "cBox_DetInfor";
            this.cBox_DetInfor.OuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(167)))), ((int)(((byte)(235)))));
            this.cBox_DetInfor.UseVisualStyleBackColor = true;
            this.cBox_DetInfor.CheckedChanged += new System.EventHandler(this.cBox_DetInfor_CheckedChanged);
            // 
            // cBox_LogGraphic
            // 
            resources.ApplyResources(this.cBox_LogGraphic, "cBox_LogGraphic");
            this.cBox_LogGraphic.Checked = true;
            this.cBox_LogGraphic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBox_LogGraphic.ForeColor = System.Drawing.Color.Black;
            this.cBox_LogGraphic.InnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(167)))), ((int)(((byte)(235)))));
            this.cBox_LogGraphic.Name = "cBox_LogGraphic";
            this.cBox_LogGraphic.OuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(167)))), ((int)(((byte)(235)))));
            this.cBox_LogGraphic.UseVisualStyleBackColor = true;
            this.cBox_LogGraphic.CheckedChanged += new System.EventHandler(this.cBox_LogGraphic_CheckedChanged);
            // 
            // cBox_LogStatic
            // 
            resources.ApplyResources(this.cBox_LogStatic, "cBox_LogStatic");
            this.cBox_LogStatic.Checked = true;
            this.cBox_LogStatic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBox_LogStatic.ForeColor = System.Drawing.Color.Black;
            this.cBox_LogStatic.InnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(167)))), ((int)(((byte)(235)))));
            this.cBox_LogStatic.Name = "cBox_LogStatic";
            this.cBox_LogStatic.OuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(167)))), ((int)(((byte)(235)))));
            this.cBox_LogStatic.UseVisualStyleBackColor = true;
            this.cBox_LogStatic.CheckedChanged += new System.EventHandler(this.cBox_LogStatic_CheckedChanged);
            // 
            // cBox_PatInfor
            // 
            resources.ApplyResources(this.cBox_PatInfor, "cBox_PatInfor");
            this.cBox_PatInfor.Checked = true;
            this.cBox_PatInfor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBox_PatInfor.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(224)))), ((int)(((byte)(188)))));
            this.cBox_PatInfor.ForeColor = System.Drawing.Color.Black;
            this.cBox_PatInfor.InnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(167)))), ((int)(((byte)(235)))));
            this.cBox_PatInfor.Name = "cBox_PatInfor";
            this.cBox_PatInfor.OuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(167)))), ((int)(((byte)(235)))));
            this.cBox_PatInfor.UseVisualStyleBackColor = true;
            this.cBox_PatInfor.CheckedChanged += new System.EventHandler(this.cBox_PatInfor_CheckedChanged);
            // 
            // FrmPrinter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.Btn_Close);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrinter";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPrinter_FormClosing);
            this.Load += new System.EventHandler(this.FrmPrinter_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_LogoText.ResumeLayout(false);
            this.groupBox_LogoText.PerformLayout();
            this.groupBox_pdfstyle.ResumeLayout(false);
            this.groupBox_pdfstyle.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

		}
	}
}
