namespace BelteTia
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStrip_Main = new System.Windows.Forms.ToolStrip();
            this.btn_Import = new System.Windows.Forms.ToolStripButton();
            this.btn_Print = new System.Windows.Forms.ToolStripButton();
            this.btn_ReportList = new System.Windows.Forms.ToolStripButton();
            this.btn_Settings = new System.Windows.Forms.ToolStripButton();
            this.btn_About = new System.Windows.Forms.ToolStripButton();
            this.btn_Exit = new System.Windows.Forms.ToolStripButton();
            this.panel_Patient = new System.Windows.Forms.Panel();
            this.panel_Data = new System.Windows.Forms.Panel();
            this.panel_Period = new System.Windows.Forms.FlowLayoutPanel();
            this.label_Period = new System.Windows.Forms.Label();
            this.dateTimePicker_Begin = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_End = new System.Windows.Forms.DateTimePicker();
            this.label_Analysis = new System.Windows.Forms.Label();
            this.toolStrip_Main.SuspendLayout();
            this.panel_Period.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip_Main
            // 
            this.toolStrip_Main.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_Import,
            this.btn_Print,
            this.btn_ReportList,
            this.btn_Settings,
            this.btn_About,
            this.btn_Exit});
            this.toolStrip_Main.Name = "toolStrip_Main";
            // 
            // btn_Import
            // 
            this.btn_Import.Image = global::BelteTia.Properties.Resources.Home;
            this.btn_Import.Name = "btn_Import";
            resources.ApplyResources(this.btn_Import, "btn_Import");
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
            // 
            // btn_Print
            // 
            this.btn_Print.Image = global::BelteTia.Properties.Resources.ic_report_bg;
            this.btn_Print.Name = "btn_Print";
            resources.ApplyResources(this.btn_Print, "btn_Print");
            this.btn_Print.Enabled = false;
            // 
            // btn_ReportList
            // 
            this.btn_ReportList.Name = "btn_ReportList";
            resources.ApplyResources(this.btn_ReportList, "btn_ReportList");
            this.btn_ReportList.Click += new System.EventHandler(this.btn_ReportList_Click);
            // 
            // btn_Settings
            // 
            this.btn_Settings.Name = "btn_Settings";
            resources.ApplyResources(this.btn_Settings, "btn_Settings");
            this.btn_Settings.Click += new System.EventHandler(this.btn_Settings_Click);
            // 
            // btn_About
            // 
            this.btn_About.Image = global::BelteTia.Properties.Resources.logo;
            this.btn_About.Name = "btn_About";
            resources.ApplyResources(this.btn_About, "btn_About");
            this.btn_About.Click += new System.EventHandler(this.btn_About_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.Image = global::BelteTia.Properties.Resources.Exit;
            this.btn_Exit.Name = "btn_Exit";
            resources.ApplyResources(this.btn_Exit, "btn_Exit");
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // panel_Patient
            // 
            this.panel_Patient.BackgroundImage = global::BelteTia.Properties.Resources.patientBg;
            this.panel_Patient.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Patient.Name = "panel_Patient";
            this.panel_Patient.Width = 300;
            // 
            // panel_Data
            // 
            this.panel_Data.AutoScroll = true;
            this.panel_Data.BackColor = System.Drawing.Color.White;
            this.panel_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Data.Name = "panel_Data";
            // 
            // panel_Period: the period the main window shows (MainForm.SelectedDate)
            // 
            this.panel_Period.AutoSize = true;
            this.panel_Period.Controls.Add(this.label_Period);
            this.panel_Period.Controls.Add(this.dateTimePicker_Begin);
            this.panel_Period.Controls.Add(this.dateTimePicker_End);
            this.panel_Period.Controls.Add(this.label_Analysis);
            this.panel_Period.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Period.Name = "panel_Period";
            this.label_Period.AutoSize = true;
            this.label_Period.Margin = new System.Windows.Forms.Padding(6, 9, 3, 0);
            this.label_Period.Name = "label_Period";
            resources.ApplyResources(this.label_Period, "label_Period");
            this.dateTimePicker_Begin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_Begin.Name = "dateTimePicker_Begin";
            this.dateTimePicker_Begin.Width = 120;
            this.dateTimePicker_Begin.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
            this.dateTimePicker_End.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_End.Name = "dateTimePicker_End";
            this.dateTimePicker_End.Width = 120;
            this.dateTimePicker_End.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
            this.label_Analysis.AutoSize = true;
            this.label_Analysis.Margin = new System.Windows.Forms.Padding(12, 9, 3, 0);
            this.label_Analysis.Name = "label_Analysis";
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.panel_Data);
            this.Controls.Add(this.panel_Period);
            this.Controls.Add(this.panel_Patient);
            this.Controls.Add(this.toolStrip_Main);
            this.Name = "MainForm";
            resources.ApplyResources(this, "$this");
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.toolStrip_Main.ResumeLayout(false);
            this.toolStrip_Main.PerformLayout();
            this.panel_Period.ResumeLayout(false);
            this.panel_Period.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip_Main;
        private System.Windows.Forms.ToolStripButton btn_Import;
        private System.Windows.Forms.ToolStripButton btn_Print;
        private System.Windows.Forms.ToolStripButton btn_ReportList;
        private System.Windows.Forms.ToolStripButton btn_Settings;
        private System.Windows.Forms.ToolStripButton btn_About;
        private System.Windows.Forms.ToolStripButton btn_Exit;
        private System.Windows.Forms.Panel panel_Patient;
        private System.Windows.Forms.Panel panel_Data;
        private System.Windows.Forms.FlowLayoutPanel panel_Period;
        private System.Windows.Forms.Label label_Period;
        private System.Windows.Forms.DateTimePicker dateTimePicker_Begin;
        private System.Windows.Forms.DateTimePicker dateTimePicker_End;
        private System.Windows.Forms.Label label_Analysis;
    }
}
