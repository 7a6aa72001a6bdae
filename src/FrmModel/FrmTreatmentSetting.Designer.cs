namespace BelteTia.FrmModel
{
    partial class FrmTreatmentSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTreatmentSetting));
            this.label_Model = new System.Windows.Forms.Label();
            this.label_WorkMode = new System.Windows.Forms.Label();
            this.comBox_WorkMode = new System.Windows.Forms.ComboBox();
            this.groupBox_Mode = new System.Windows.Forms.GroupBox();
            this.table_Mode = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_Common = new System.Windows.Forms.GroupBox();
            this.table_Common = new System.Windows.Forms.TableLayoutPanel();
            this.Btn_Save = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.label_CpapPressure = new System.Windows.Forms.Label();
            this.Lab_CpapPressure = new System.Windows.Forms.NumericUpDown();
            this.label_MinPressure = new System.Windows.Forms.Label();
            this.Lab_MinPressure = new System.Windows.Forms.NumericUpDown();
            this.label_MaxPressure = new System.Windows.Forms.Label();
            this.Lab_MaxPressure = new System.Windows.Forms.NumericUpDown();
            this.label_InPressure = new System.Windows.Forms.Label();
            this.Lab_InPressure = new System.Windows.Forms.NumericUpDown();
            this.label_ExPressure = new System.Windows.Forms.Label();
            this.Lab_ExPressure = new System.Windows.Forms.NumericUpDown();
            this.label_MaxInPressure = new System.Windows.Forms.Label();
            this.Lab_MaxInPressure = new System.Windows.Forms.NumericUpDown();
            this.label_MinExPressure = new System.Windows.Forms.Label();
            this.Lab_MinExPressure = new System.Windows.Forms.NumericUpDown();
            this.label_PressureSupport = new System.Windows.Forms.Label();
            this.Lab_PressureSupport = new System.Windows.Forms.NumericUpDown();
            this.label_InhaleSensitive = new System.Windows.Forms.Label();
            this.Lab_InhaleSensitive = new System.Windows.Forms.NumericUpDown();
            this.label_BreatheFit = new System.Windows.Forms.Label();
            this.Lab_BreatheFit = new System.Windows.Forms.ComboBox();
            this.label_TInPressure = new System.Windows.Forms.Label();
            this.Lab_TInPressure = new System.Windows.Forms.NumericUpDown();
            this.label_TExPressure = new System.Windows.Forms.Label();
            this.Lab_TExPressure = new System.Windows.Forms.NumericUpDown();
            this.label_STInPressure = new System.Windows.Forms.Label();
            this.Lab_STInPressure = new System.Windows.Forms.NumericUpDown();
            this.label_STExPressure = new System.Windows.Forms.Label();
            this.Lab_STExPressure = new System.Windows.Forms.NumericUpDown();
            this.label_BreathRate = new System.Windows.Forms.Label();
            this.Lab_BreathRate = new System.Windows.Forms.NumericUpDown();
            this.label_asv_ExPressure = new System.Windows.Forms.Label();
            this.Lab_asv_ExPressure = new System.Windows.Forms.NumericUpDown();
            this.label_asv_MinPS = new System.Windows.Forms.Label();
            this.Lab_asv_MinPS = new System.Windows.Forms.NumericUpDown();
            this.label_asv_MaxPS = new System.Windows.Forms.Label();
            this.Lab_asv_MaxPS = new System.Windows.Forms.NumericUpDown();
            this.label_autoASV_MinExPressure = new System.Windows.Forms.Label();
            this.Lab_autoASV_MinExPressure = new System.Windows.Forms.NumericUpDown();
            this.label_autoASV_MaxExPressure = new System.Windows.Forms.Label();
            this.Lab_autoASV_MaxExPressure = new System.Windows.Forms.NumericUpDown();
            this.label_autoASV_MinPS = new System.Windows.Forms.Label();
            this.Lab_autoASV_MinPS = new System.Windows.Forms.NumericUpDown();
            this.label_autoASV_MaxPS = new System.Windows.Forms.Label();
            this.Lab_autoASV_MaxPS = new System.Windows.Forms.NumericUpDown();
            this.label_Boost_Slope = new System.Windows.Forms.Label();
            this.Lab_Boost_Slope = new System.Windows.Forms.ComboBox();
            this.label_Buck_Slope = new System.Windows.Forms.Label();
            this.Lab_Buck_Slope = new System.Windows.Forms.ComboBox();
            this.label_StartPressure = new System.Windows.Forms.Label();
            this.Lab_StartPressure = new System.Windows.Forms.NumericUpDown();
            this.label_CureDelay = new System.Windows.Forms.Label();
            this.Lab_CureDelay = new System.Windows.Forms.NumericUpDown();
            this.label_DepType = new System.Windows.Forms.Label();
            this.Lab_DepType = new System.Windows.Forms.ComboBox();
            this.label_DepLevel = new System.Windows.Forms.Label();
            this.Lab_DepLevel = new System.Windows.Forms.ComboBox();
            this.label_HumidifyLevel = new System.Windows.Forms.Label();
            this.Lab_HumidifyLevel = new System.Windows.Forms.ComboBox();
            this.label_HeatTubeTem = new System.Windows.Forms.Label();
            this.Lab_HeatTubeTem = new System.Windows.Forms.NumericUpDown();
            this.label_SmartTemCtrl = new System.Windows.Forms.Label();
            this.Lab_SmartTemCtrl = new System.Windows.Forms.ComboBox();
            this.label_SmartOnOff = new System.Windows.Forms.Label();
            this.Lab_SmartOnOff = new System.Windows.Forms.ComboBox();
            this.label_Mask = new System.Windows.Forms.Label();
            this.Lab_Mask = new System.Windows.Forms.ComboBox();
            this.label_Pipe = new System.Windows.Forms.Label();
            this.Lab_Pipe = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_CpapPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_MinPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_MaxPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_InPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_ExPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_MaxInPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_MinExPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_PressureSupport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_InhaleSensitive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_TInPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_TExPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_STInPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_STExPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_BreathRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_asv_ExPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_asv_MinPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_asv_MaxPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_autoASV_MinExPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_autoASV_MaxExPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_autoASV_MinPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_autoASV_MaxPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_StartPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_CureDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_HeatTubeTem)).BeginInit();
            this.groupBox_Mode.SuspendLayout();
            this.groupBox_Common.SuspendLayout();
            this.SuspendLayout();
            // label_Model
            resources.ApplyResources(this.label_Model, "label_Model");
            this.label_Model.AutoSize = true;
            this.label_Model.Location = new System.Drawing.Point(16, 14);
            this.label_Model.Name = "label_Model";
            // label_WorkMode
            resources.ApplyResources(this.label_WorkMode, "label_WorkMode");
            this.label_WorkMode.AutoSize = true;
            this.label_WorkMode.Location = new System.Drawing.Point(16, 46);
            this.label_WorkMode.Name = "label_WorkMode";
            // comBox_WorkMode
            this.comBox_WorkMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBox_WorkMode.Location = new System.Drawing.Point(120, 42);
            this.comBox_WorkMode.Name = "comBox_WorkMode";
            this.comBox_WorkMode.Size = new System.Drawing.Size(150, 24);
            this.comBox_WorkMode.SelectedIndexChanged += new System.EventHandler(this.comBox_WorkMode_SelectedIndexChanged);
            // groupBox_Mode
            resources.ApplyResources(this.groupBox_Mode, "groupBox_Mode");
            this.groupBox_Mode.Controls.Add(this.table_Mode);
            this.groupBox_Mode.Location = new System.Drawing.Point(16, 80);
            this.groupBox_Mode.Name = "groupBox_Mode";
            this.groupBox_Mode.Size = new System.Drawing.Size(370, 230);
            // table_Mode
            this.table_Mode.AutoSize = true;
            this.table_Mode.ColumnCount = 2;
            this.table_Mode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.Controls.Add(this.label_CpapPressure, 0, 0);
            this.table_Mode.Controls.Add(this.Lab_CpapPressure, 1, 0);
            this.table_Mode.Controls.Add(this.label_MinPressure, 0, 1);
            this.table_Mode.Controls.Add(this.Lab_MinPressure, 1, 1);
            this.table_Mode.Controls.Add(this.label_MaxPressure, 0, 2);
            this.table_Mode.Controls.Add(this.Lab_MaxPressure, 1, 2);
            this.table_Mode.Controls.Add(this.label_InPressure, 0, 3);
            this.table_Mode.Controls.Add(this.Lab_InPressure, 1, 3);
            this.table_Mode.Controls.Add(this.label_ExPressure, 0, 4);
            this.table_Mode.Controls.Add(this.Lab_ExPressure, 1, 4);
            this.table_Mode.Controls.Add(this.label_MaxInPressure, 0, 5);
            this.table_Mode.Controls.Add(this.Lab_MaxInPressure, 1, 5);
            this.table_Mode.Controls.Add(this.label_MinExPressure, 0, 6);
            this.table_Mode.Controls.Add(this.Lab_MinExPressure, 1, 6);
            this.table_Mode.Controls.Add(this.label_PressureSupport, 0, 7);
            this.table_Mode.Controls.Add(this.Lab_PressureSupport, 1, 7);
            this.table_Mode.Controls.Add(this.label_InhaleSensitive, 0, 8);
            this.table_Mode.Controls.Add(this.Lab_InhaleSensitive, 1, 8);
            this.table_Mode.Controls.Add(this.label_BreatheFit, 0, 9);
            this.table_Mode.Controls.Add(this.Lab_BreatheFit, 1, 9);
            this.table_Mode.Controls.Add(this.label_TInPressure, 0, 10);
            this.table_Mode.Controls.Add(this.Lab_TInPressure, 1, 10);
            this.table_Mode.Controls.Add(this.label_TExPressure, 0, 11);
            this.table_Mode.Controls.Add(this.Lab_TExPressure, 1, 11);
            this.table_Mode.Controls.Add(this.label_STInPressure, 0, 12);
            this.table_Mode.Controls.Add(this.Lab_STInPressure, 1, 12);
            this.table_Mode.Controls.Add(this.label_STExPressure, 0, 13);
            this.table_Mode.Controls.Add(this.Lab_STExPressure, 1, 13);
            this.table_Mode.Controls.Add(this.label_BreathRate, 0, 14);
            this.table_Mode.Controls.Add(this.Lab_BreathRate, 1, 14);
            this.table_Mode.Controls.Add(this.label_asv_ExPressure, 0, 15);
            this.table_Mode.Controls.Add(this.Lab_asv_ExPressure, 1, 15);
            this.table_Mode.Controls.Add(this.label_asv_MinPS, 0, 16);
            this.table_Mode.Controls.Add(this.Lab_asv_MinPS, 1, 16);
            this.table_Mode.Controls.Add(this.label_asv_MaxPS, 0, 17);
            this.table_Mode.Controls.Add(this.Lab_asv_MaxPS, 1, 17);
            this.table_Mode.Controls.Add(this.label_autoASV_MinExPressure, 0, 18);
            this.table_Mode.Controls.Add(this.Lab_autoASV_MinExPressure, 1, 18);
            this.table_Mode.Controls.Add(this.label_autoASV_MaxExPressure, 0, 19);
            this.table_Mode.Controls.Add(this.Lab_autoASV_MaxExPressure, 1, 19);
            this.table_Mode.Controls.Add(this.label_autoASV_MinPS, 0, 20);
            this.table_Mode.Controls.Add(this.Lab_autoASV_MinPS, 1, 20);
            this.table_Mode.Controls.Add(this.label_autoASV_MaxPS, 0, 21);
            this.table_Mode.Controls.Add(this.Lab_autoASV_MaxPS, 1, 21);
            this.table_Mode.Controls.Add(this.label_Boost_Slope, 0, 22);
            this.table_Mode.Controls.Add(this.Lab_Boost_Slope, 1, 22);
            this.table_Mode.Controls.Add(this.label_Buck_Slope, 0, 23);
            this.table_Mode.Controls.Add(this.Lab_Buck_Slope, 1, 23);
            this.table_Mode.Location = new System.Drawing.Point(8, 22);
            this.table_Mode.Name = "table_Mode";
            this.table_Mode.RowCount = 24;
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // groupBox_Common
            resources.ApplyResources(this.groupBox_Common, "groupBox_Common");
            this.groupBox_Common.Controls.Add(this.table_Common);
            this.groupBox_Common.Location = new System.Drawing.Point(400, 80);
            this.groupBox_Common.Name = "groupBox_Common";
            this.groupBox_Common.Size = new System.Drawing.Size(370, 330);
            // table_Common
            this.table_Common.AutoSize = true;
            this.table_Common.ColumnCount = 2;
            this.table_Common.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Common.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Common.Controls.Add(this.label_StartPressure, 0, 0);
            this.table_Common.Controls.Add(this.Lab_StartPressure, 1, 0);
            this.table_Common.Controls.Add(this.label_CureDelay, 0, 1);
            this.table_Common.Controls.Add(this.Lab_CureDelay, 1, 1);
            this.table_Common.Controls.Add(this.label_DepType, 0, 2);
            this.table_Common.Controls.Add(this.Lab_DepType, 1, 2);
            this.table_Common.Controls.Add(this.label_DepLevel, 0, 3);
            this.table_Common.Controls.Add(this.Lab_DepLevel, 1, 3);
            this.table_Common.Controls.Add(this.label_HumidifyLevel, 0, 4);
            this.table_Common.Controls.Add(this.Lab_HumidifyLevel, 1, 4);
            this.table_Common.Controls.Add(this.label_HeatTubeTem, 0, 5);
            this.table_Common.Controls.Add(this.Lab_HeatTubeTem, 1, 5);
            this.table_Common.Controls.Add(this.label_SmartTemCtrl, 0, 6);
            this.table_Common.Controls.Add(this.Lab_SmartTemCtrl, 1, 6);
            this.table_Common.Controls.Add(this.label_SmartOnOff, 0, 7);
            this.table_Common.Controls.Add(this.Lab_SmartOnOff, 1, 7);
            this.table_Common.Controls.Add(this.label_Mask, 0, 8);
            this.table_Common.Controls.Add(this.Lab_Mask, 1, 8);
            this.table_Common.Controls.Add(this.label_Pipe, 0, 9);
            this.table_Common.Controls.Add(this.Lab_Pipe, 1, 9);
            this.table_Common.Location = new System.Drawing.Point(8, 22);
            this.table_Common.Name = "table_Common";
            this.table_Common.RowCount = 10;
            this.table_Common.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Common.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Common.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Common.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Common.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Common.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Common.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Common.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Common.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table_Common.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // label_CpapPressure
            resources.ApplyResources(this.label_CpapPressure, "label_CpapPressure");
            this.label_CpapPressure.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_CpapPressure.AutoSize = true;
            this.label_CpapPressure.Name = "label_CpapPressure";
            this.label_CpapPressure.Tag = "CPAP";
            // Lab_CpapPressure
            this.Lab_CpapPressure.Name = "Lab_CpapPressure";
            this.Lab_CpapPressure.Size = new System.Drawing.Size(110, 24);
            this.Lab_CpapPressure.Tag = "CPAP";
            // label_MinPressure
            resources.ApplyResources(this.label_MinPressure, "label_MinPressure");
            this.label_MinPressure.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_MinPressure.AutoSize = true;
            this.label_MinPressure.Name = "label_MinPressure";
            this.label_MinPressure.Tag = "APAP";
            // Lab_MinPressure
            this.Lab_MinPressure.Name = "Lab_MinPressure";
            this.Lab_MinPressure.Size = new System.Drawing.Size(110, 24);
            this.Lab_MinPressure.Tag = "APAP";
            // label_MaxPressure
            resources.ApplyResources(this.label_MaxPressure, "label_MaxPressure");
            this.label_MaxPressure.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_MaxPressure.AutoSize = true;
            this.label_MaxPressure.Name = "label_MaxPressure";
            this.label_MaxPressure.Tag = "APAP";
            // Lab_MaxPressure
            this.Lab_MaxPressure.Name = "Lab_MaxPressure";
            this.Lab_MaxPressure.Size = new System.Drawing.Size(110, 24);
            this.Lab_MaxPressure.Tag = "APAP";
            // label_InPressure
            resources.ApplyResources(this.label_InPressure, "label_InPressure");
            this.label_InPressure.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_InPressure.AutoSize = true;
            this.label_InPressure.Name = "label_InPressure";
            this.label_InPressure.Tag = "BPAP-S";
            // Lab_InPressure
            this.Lab_InPressure.Name = "Lab_InPressure";
            this.Lab_InPressure.Size = new System.Drawing.Size(110, 24);
            this.Lab_InPressure.Tag = "BPAP-S";
            // label_ExPressure
            resources.ApplyResources(this.label_ExPressure, "label_ExPressure");
            this.label_ExPressure.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ExPressure.AutoSize = true;
            this.label_ExPressure.Name = "label_ExPressure";
            this.label_ExPressure.Tag = "BPAP-S";
            // Lab_ExPressure
            this.Lab_ExPressure.Name = "Lab_ExPressure";
            this.Lab_ExPressure.Size = new System.Drawing.Size(110, 24);
            this.Lab_ExPressure.Tag = "BPAP-S";
            // label_MaxInPressure
            resources.ApplyResources(this.label_MaxInPressure, "label_MaxInPressure");
            this.label_MaxInPressure.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_MaxInPressure.AutoSize = true;
            this.label_MaxInPressure.Name = "label_MaxInPressure";
            this.label_MaxInPressure.Tag = "AutoBPAP-S";
            // Lab_MaxInPressure
            this.Lab_MaxInPressure.Name = "Lab_MaxInPressure";
            this.Lab_MaxInPressure.Size = new System.Drawing.Size(110, 24);
            this.Lab_MaxInPressure.Tag = "AutoBPAP-S";
            // label_MinExPressure
            resources.ApplyResources(this.label_MinExPressure, "label_MinExPressure");
            this.label_MinExPressure.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_MinExPressure.AutoSize = true;
            this.label_MinExPressure.Name = "label_MinExPressure";
            this.label_MinExPressure.Tag = "AutoBPAP-S";
            // Lab_MinExPressure
            this.Lab_MinExPressure.Name = "Lab_MinExPressure";
            this.Lab_MinExPressure.Size = new System.Drawing.Size(110, 24);
            this.Lab_MinExPressure.Tag = "AutoBPAP-S";
            // label_PressureSupport
            resources.ApplyResources(this.label_PressureSupport, "label_PressureSupport");
            this.label_PressureSupport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_PressureSupport.AutoSize = true;
            this.label_PressureSupport.Name = "label_PressureSupport";
            this.label_PressureSupport.Tag = "AutoBPAP-S";
            // Lab_PressureSupport
            this.Lab_PressureSupport.Name = "Lab_PressureSupport";
            this.Lab_PressureSupport.Size = new System.Drawing.Size(110, 24);
            this.Lab_PressureSupport.Tag = "AutoBPAP-S";
            // label_InhaleSensitive
            resources.ApplyResources(this.label_InhaleSensitive, "label_InhaleSensitive");
            this.label_InhaleSensitive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_InhaleSensitive.AutoSize = true;
            this.label_InhaleSensitive.Name = "label_InhaleSensitive";
            this.label_InhaleSensitive.Tag = "BPAP-S|AutoBPAP-S";
            // Lab_InhaleSensitive
            this.Lab_InhaleSensitive.Maximum = 5M;
            this.Lab_InhaleSensitive.Minimum = 1M;
            this.Lab_InhaleSensitive.Name = "Lab_InhaleSensitive";
            this.Lab_InhaleSensitive.Size = new System.Drawing.Size(110, 24);
            this.Lab_InhaleSensitive.Tag = "BPAP-S|AutoBPAP-S";
            // label_BreatheFit
            resources.ApplyResources(this.label_BreatheFit, "label_BreatheFit");
            this.label_BreatheFit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_BreatheFit.AutoSize = true;
            this.label_BreatheFit.Name = "label_BreatheFit";
            this.label_BreatheFit.Tag = "BPAP-S|AutoBPAP-S";
            // Lab_BreatheFit
            this.Lab_BreatheFit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Lab_BreatheFit.Items.AddRange(new object[] { "1", "2", "3", "4", "5" });
            this.Lab_BreatheFit.Name = "Lab_BreatheFit";
            this.Lab_BreatheFit.Size = new System.Drawing.Size(110, 24);
            this.Lab_BreatheFit.Tag = "BPAP-S|AutoBPAP-S";
            // label_TInPressure
            resources.ApplyResources(this.label_TInPressure, "label_TInPressure");
            this.label_TInPressure.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_TInPressure.AutoSize = true;
            this.label_TInPressure.Name = "label_TInPressure";
            this.label_TInPressure.Tag = "BPAP-T";
            // Lab_TInPressure
            this.Lab_TInPressure.Name = "Lab_TInPressure";
            this.Lab_TInPressure.Size = new System.Drawing.Size(110, 24);
            this.Lab_TInPressure.Tag = "BPAP-T";
            // label_TExPressure
            resources.ApplyResources(this.label_TExPressure, "label_TExPressure");
            this.label_TExPressure.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_TExPressure.AutoSize = true;
            this.label_TExPressure.Name = "label_TExPressure";
            this.label_TExPressure.Tag = "BPAP-T";
            // Lab_TExPressure
            this.Lab_TExPressure.Name = "Lab_TExPressure";
            this.Lab_TExPressure.Size = new System.Drawing.Size(110, 24);
            this.Lab_TExPressure.Tag = "BPAP-T";
            // label_STInPressure
            resources.ApplyResources(this.label_STInPressure, "label_STInPressure");
            this.label_STInPressure.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_STInPressure.AutoSize = true;
            this.label_STInPressure.Name = "label_STInPressure";
            this.label_STInPressure.Tag = "BPAP-ST";
            // Lab_STInPressure
            this.Lab_STInPressure.Name = "Lab_STInPressure";
            this.Lab_STInPressure.Size = new System.Drawing.Size(110, 24);
            this.Lab_STInPressure.Tag = "BPAP-ST";
            // label_STExPressure
            resources.ApplyResources(this.label_STExPressure, "label_STExPressure");
            this.label_STExPressure.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_STExPressure.AutoSize = true;
            this.label_STExPressure.Name = "label_STExPressure";
            this.label_STExPressure.Tag = "BPAP-ST";
            // Lab_STExPressure
            this.Lab_STExPressure.Name = "Lab_STExPressure";
            this.Lab_STExPressure.Size = new System.Drawing.Size(110, 24);
            this.Lab_STExPressure.Tag = "BPAP-ST";
            // label_BreathRate
            resources.ApplyResources(this.label_BreathRate, "label_BreathRate");
            this.label_BreathRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_BreathRate.AutoSize = true;
            this.label_BreathRate.Name = "label_BreathRate";
            this.label_BreathRate.Tag = "BPAP-T|BPAP-ST";
            // Lab_BreathRate
            this.Lab_BreathRate.Maximum = 40M;
            this.Lab_BreathRate.Name = "Lab_BreathRate";
            this.Lab_BreathRate.Size = new System.Drawing.Size(110, 24);
            this.Lab_BreathRate.Tag = "BPAP-T|BPAP-ST";
            // label_asv_ExPressure
            resources.ApplyResources(this.label_asv_ExPressure, "label_asv_ExPressure");
            this.label_asv_ExPressure.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_asv_ExPressure.AutoSize = true;
            this.label_asv_ExPressure.Name = "label_asv_ExPressure";
            this.label_asv_ExPressure.Tag = "ASV";
            // Lab_asv_ExPressure
            this.Lab_asv_ExPressure.Name = "Lab_asv_ExPressure";
            this.Lab_asv_ExPressure.Size = new System.Drawing.Size(110, 24);
            this.Lab_asv_ExPressure.Tag = "ASV";
            // label_asv_MinPS
            resources.ApplyResources(this.label_asv_MinPS, "label_asv_MinPS");
            this.label_asv_MinPS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_asv_MinPS.AutoSize = true;
            this.label_asv_MinPS.Name = "label_asv_MinPS";
            this.label_asv_MinPS.Tag = "ASV";
            // Lab_asv_MinPS
            this.Lab_asv_MinPS.Name = "Lab_asv_MinPS";
            this.Lab_asv_MinPS.Size = new System.Drawing.Size(110, 24);
            this.Lab_asv_MinPS.Tag = "ASV";
            // label_asv_MaxPS
            resources.ApplyResources(this.label_asv_MaxPS, "label_asv_MaxPS");
            this.label_asv_MaxPS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_asv_MaxPS.AutoSize = true;
            this.label_asv_MaxPS.Name = "label_asv_MaxPS";
            this.label_asv_MaxPS.Tag = "ASV";
            // Lab_asv_MaxPS
            this.Lab_asv_MaxPS.Name = "Lab_asv_MaxPS";
            this.Lab_asv_MaxPS.Size = new System.Drawing.Size(110, 24);
            this.Lab_asv_MaxPS.Tag = "ASV";
            // label_autoASV_MinExPressure
            resources.ApplyResources(this.label_autoASV_MinExPressure, "label_autoASV_MinExPressure");
            this.label_autoASV_MinExPressure.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_autoASV_MinExPressure.AutoSize = true;
            this.label_autoASV_MinExPressure.Name = "label_autoASV_MinExPressure";
            this.label_autoASV_MinExPressure.Tag = "Auto ASV";
            // Lab_autoASV_MinExPressure
            this.Lab_autoASV_MinExPressure.Name = "Lab_autoASV_MinExPressure";
            this.Lab_autoASV_MinExPressure.Size = new System.Drawing.Size(110, 24);
            this.Lab_autoASV_MinExPressure.Tag = "Auto ASV";
            // label_autoASV_MaxExPressure
            resources.ApplyResources(this.label_autoASV_MaxExPressure, "label_autoASV_MaxExPressure");
            this.label_autoASV_MaxExPressure.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_autoASV_MaxExPressure.AutoSize = true;
            this.label_autoASV_MaxExPressure.Name = "label_autoASV_MaxExPressure";
            this.label_autoASV_MaxExPressure.Tag = "Auto ASV";
            // Lab_autoASV_MaxExPressure
            this.Lab_autoASV_MaxExPressure.Name = "Lab_autoASV_MaxExPressure";
            this.Lab_autoASV_MaxExPressure.Size = new System.Drawing.Size(110, 24);
            this.Lab_autoASV_MaxExPressure.Tag = "Auto ASV";
            // label_autoASV_MinPS
            resources.ApplyResources(this.label_autoASV_MinPS, "label_autoASV_MinPS");
            this.label_autoASV_MinPS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_autoASV_MinPS.AutoSize = true;
            this.label_autoASV_MinPS.Name = "label_autoASV_MinPS";
            this.label_autoASV_MinPS.Tag = "Auto ASV";
            // Lab_autoASV_MinPS
            this.Lab_autoASV_MinPS.Name = "Lab_autoASV_MinPS";
            this.Lab_autoASV_MinPS.Size = new System.Drawing.Size(110, 24);
            this.Lab_autoASV_MinPS.Tag = "Auto ASV";
            // label_autoASV_MaxPS
            resources.ApplyResources(this.label_autoASV_MaxPS, "label_autoASV_MaxPS");
            this.label_autoASV_MaxPS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_autoASV_MaxPS.AutoSize = true;
            this.label_autoASV_MaxPS.Name = "label_autoASV_MaxPS";
            this.label_autoASV_MaxPS.Tag = "Auto ASV";
            // Lab_autoASV_MaxPS
            this.Lab_autoASV_MaxPS.Name = "Lab_autoASV_MaxPS";
            this.Lab_autoASV_MaxPS.Size = new System.Drawing.Size(110, 24);
            this.Lab_autoASV_MaxPS.Tag = "Auto ASV";
            // label_Boost_Slope
            resources.ApplyResources(this.label_Boost_Slope, "label_Boost_Slope");
            this.label_Boost_Slope.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Boost_Slope.AutoSize = true;
            this.label_Boost_Slope.Name = "label_Boost_Slope";
            this.label_Boost_Slope.Tag = "ASV|Auto ASV";
            // Lab_Boost_Slope
            this.Lab_Boost_Slope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Lab_Boost_Slope.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6" });
            this.Lab_Boost_Slope.Name = "Lab_Boost_Slope";
            this.Lab_Boost_Slope.Size = new System.Drawing.Size(110, 24);
            this.Lab_Boost_Slope.Tag = "ASV|Auto ASV";
            // label_Buck_Slope
            resources.ApplyResources(this.label_Buck_Slope, "label_Buck_Slope");
            this.label_Buck_Slope.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Buck_Slope.AutoSize = true;
            this.label_Buck_Slope.Name = "label_Buck_Slope";
            this.label_Buck_Slope.Tag = "ASV|Auto ASV";
            // Lab_Buck_Slope
            this.Lab_Buck_Slope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Lab_Buck_Slope.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6" });
            this.Lab_Buck_Slope.Name = "Lab_Buck_Slope";
            this.Lab_Buck_Slope.Size = new System.Drawing.Size(110, 24);
            this.Lab_Buck_Slope.Tag = "ASV|Auto ASV";
            // label_StartPressure
            resources.ApplyResources(this.label_StartPressure, "label_StartPressure");
            this.label_StartPressure.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_StartPressure.AutoSize = true;
            this.label_StartPressure.Name = "label_StartPressure";
            // Lab_StartPressure
            this.Lab_StartPressure.Name = "Lab_StartPressure";
            this.Lab_StartPressure.Size = new System.Drawing.Size(110, 24);
            // label_CureDelay
            resources.ApplyResources(this.label_CureDelay, "label_CureDelay");
            this.label_CureDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_CureDelay.AutoSize = true;
            this.label_CureDelay.Name = "label_CureDelay";
            // Lab_CureDelay
            this.Lab_CureDelay.Increment = 5M;
            this.Lab_CureDelay.Maximum = 60M;
            this.Lab_CureDelay.Name = "Lab_CureDelay";
            this.Lab_CureDelay.Size = new System.Drawing.Size(110, 24);
            // label_DepType
            resources.ApplyResources(this.label_DepType, "label_DepType");
            this.label_DepType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_DepType.AutoSize = true;
            this.label_DepType.Name = "label_DepType";
            // Lab_DepType
            this.Lab_DepType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Lab_DepType.Items.AddRange(new object[] {
            resources.GetString("Lab_DepType.Items"),
            resources.GetString("Lab_DepType.Items1"),
            resources.GetString("Lab_DepType.Items2")});
            this.Lab_DepType.Name = "Lab_DepType";
            this.Lab_DepType.Size = new System.Drawing.Size(110, 24);
            // label_DepLevel
            resources.ApplyResources(this.label_DepLevel, "label_DepLevel");
            this.label_DepLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_DepLevel.AutoSize = true;
            this.label_DepLevel.Name = "label_DepLevel";
            // Lab_DepLevel
            this.Lab_DepLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Lab_DepLevel.Items.AddRange(new object[] { "1", "2", "3" });
            this.Lab_DepLevel.Name = "Lab_DepLevel";
            this.Lab_DepLevel.Size = new System.Drawing.Size(110, 24);
            // label_HumidifyLevel
            resources.ApplyResources(this.label_HumidifyLevel, "label_HumidifyLevel");
            this.label_HumidifyLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_HumidifyLevel.AutoSize = true;
            this.label_HumidifyLevel.Name = "label_HumidifyLevel";
            // Lab_HumidifyLevel
            this.Lab_HumidifyLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Lab_HumidifyLevel.Items.AddRange(new object[] {
            resources.GetString("Lab_HumidifyLevel.Items"),
            resources.GetString("Lab_HumidifyLevel.Items1"),
            resources.GetString("Lab_HumidifyLevel.Items2"),
            resources.GetString("Lab_HumidifyLevel.Items3"),
            resources.GetString("Lab_HumidifyLevel.Items4"),
            resources.GetString("Lab_HumidifyLevel.Items5")});
            this.Lab_HumidifyLevel.Name = "Lab_HumidifyLevel";
            this.Lab_HumidifyLevel.Size = new System.Drawing.Size(110, 24);
            // label_HeatTubeTem
            resources.ApplyResources(this.label_HeatTubeTem, "label_HeatTubeTem");
            this.label_HeatTubeTem.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_HeatTubeTem.AutoSize = true;
            this.label_HeatTubeTem.Name = "label_HeatTubeTem";
            // Lab_HeatTubeTem
            this.Lab_HeatTubeTem.Maximum = 30M;
            this.Lab_HeatTubeTem.Minimum = 16M;
            this.Lab_HeatTubeTem.Name = "Lab_HeatTubeTem";
            this.Lab_HeatTubeTem.Size = new System.Drawing.Size(110, 24);
            // label_SmartTemCtrl
            resources.ApplyResources(this.label_SmartTemCtrl, "label_SmartTemCtrl");
            this.label_SmartTemCtrl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_SmartTemCtrl.AutoSize = true;
            this.label_SmartTemCtrl.Name = "label_SmartTemCtrl";
            // Lab_SmartTemCtrl
            this.Lab_SmartTemCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Lab_SmartTemCtrl.Items.AddRange(new object[] {
            resources.GetString("Lab_SmartTemCtrl.Items"),
            resources.GetString("Lab_SmartTemCtrl.Items1")});
            this.Lab_SmartTemCtrl.Name = "Lab_SmartTemCtrl";
            this.Lab_SmartTemCtrl.Size = new System.Drawing.Size(110, 24);
            // label_SmartOnOff
            resources.ApplyResources(this.label_SmartOnOff, "label_SmartOnOff");
            this.label_SmartOnOff.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_SmartOnOff.AutoSize = true;
            this.label_SmartOnOff.Name = "label_SmartOnOff";
            // Lab_SmartOnOff
            this.Lab_SmartOnOff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Lab_SmartOnOff.Items.AddRange(new object[] {
            resources.GetString("Lab_SmartOnOff.Items"),
            resources.GetString("Lab_SmartOnOff.Items1")});
            this.Lab_SmartOnOff.Name = "Lab_SmartOnOff";
            this.Lab_SmartOnOff.Size = new System.Drawing.Size(110, 24);
            // label_Mask
            resources.ApplyResources(this.label_Mask, "label_Mask");
            this.label_Mask.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Mask.AutoSize = true;
            this.label_Mask.Name = "label_Mask";
            // Lab_Mask
            this.Lab_Mask.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Lab_Mask.Items.AddRange(new object[] {
            resources.GetString("Lab_Mask.Items"),
            resources.GetString("Lab_Mask.Items1"),
            resources.GetString("Lab_Mask.Items2")});
            this.Lab_Mask.Name = "Lab_Mask";
            this.Lab_Mask.Size = new System.Drawing.Size(110, 24);
            // label_Pipe
            resources.ApplyResources(this.label_Pipe, "label_Pipe");
            this.label_Pipe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Pipe.AutoSize = true;
            this.label_Pipe.Name = "label_Pipe";
            // Lab_Pipe
            this.Lab_Pipe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Lab_Pipe.Items.AddRange(new object[] {
            resources.GetString("Lab_Pipe.Items"),
            resources.GetString("Lab_Pipe.Items1"),
            resources.GetString("Lab_Pipe.Items2")});
            this.Lab_Pipe.Name = "Lab_Pipe";
            this.Lab_Pipe.Size = new System.Drawing.Size(110, 24);
            this.Lab_Pipe.SelectedIndexChanged += new System.EventHandler(this.Lab_Pipe_SelectedIndexChanged);
            // Btn_Save
            resources.ApplyResources(this.Btn_Save, "Btn_Save");
            this.Btn_Save.Location = new System.Drawing.Point(520, 424);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.Size = new System.Drawing.Size(110, 32);
            this.Btn_Save.UseVisualStyleBackColor = true;
            this.Btn_Save.Click += new System.EventHandler(this.Btn_Save_Click);
            // Btn_Cancel
            resources.ApplyResources(this.Btn_Cancel, "Btn_Cancel");
            this.Btn_Cancel.Location = new System.Drawing.Point(650, 424);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(110, 32);
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // FrmTreatmentSetting
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.Btn_Save;
            this.CancelButton = this.Btn_Cancel;
            this.ClientSize = new System.Drawing.Size(786, 472);
            this.Controls.Add(this.label_Model);
            this.Controls.Add(this.label_WorkMode);
            this.Controls.Add(this.comBox_WorkMode);
            this.Controls.Add(this.groupBox_Mode);
            this.Controls.Add(this.groupBox_Common);
            this.Controls.Add(this.Btn_Save);
            this.Controls.Add(this.Btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTreatmentSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.Lab_CpapPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_MinPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_MaxPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_InPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_ExPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_MaxInPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_MinExPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_PressureSupport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_InhaleSensitive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_TInPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_TExPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_STInPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_STExPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_BreathRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_asv_ExPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_asv_MinPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_asv_MaxPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_autoASV_MinExPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_autoASV_MaxExPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_autoASV_MinPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_autoASV_MaxPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_StartPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_CureDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lab_HeatTubeTem)).EndInit();
            this.groupBox_Mode.ResumeLayout(false);
            this.groupBox_Common.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Model;
        private System.Windows.Forms.Label label_WorkMode;
        private System.Windows.Forms.ComboBox comBox_WorkMode;
        private System.Windows.Forms.GroupBox groupBox_Mode;
        private System.Windows.Forms.TableLayoutPanel table_Mode;
        private System.Windows.Forms.GroupBox groupBox_Common;
        private System.Windows.Forms.TableLayoutPanel table_Common;
        private System.Windows.Forms.Button Btn_Save;
        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.Label label_CpapPressure;
        private System.Windows.Forms.NumericUpDown Lab_CpapPressure;
        private System.Windows.Forms.Label label_MinPressure;
        private System.Windows.Forms.NumericUpDown Lab_MinPressure;
        private System.Windows.Forms.Label label_MaxPressure;
        private System.Windows.Forms.NumericUpDown Lab_MaxPressure;
        private System.Windows.Forms.Label label_InPressure;
        private System.Windows.Forms.NumericUpDown Lab_InPressure;
        private System.Windows.Forms.Label label_ExPressure;
        private System.Windows.Forms.NumericUpDown Lab_ExPressure;
        private System.Windows.Forms.Label label_MaxInPressure;
        private System.Windows.Forms.NumericUpDown Lab_MaxInPressure;
        private System.Windows.Forms.Label label_MinExPressure;
        private System.Windows.Forms.NumericUpDown Lab_MinExPressure;
        private System.Windows.Forms.Label label_PressureSupport;
        private System.Windows.Forms.NumericUpDown Lab_PressureSupport;
        private System.Windows.Forms.Label label_InhaleSensitive;
        private System.Windows.Forms.NumericUpDown Lab_InhaleSensitive;
        private System.Windows.Forms.Label label_BreatheFit;
        private System.Windows.Forms.ComboBox Lab_BreatheFit;
        private System.Windows.Forms.Label label_TInPressure;
        private System.Windows.Forms.NumericUpDown Lab_TInPressure;
        private System.Windows.Forms.Label label_TExPressure;
        private System.Windows.Forms.NumericUpDown Lab_TExPressure;
        private System.Windows.Forms.Label label_STInPressure;
        private System.Windows.Forms.NumericUpDown Lab_STInPressure;
        private System.Windows.Forms.Label label_STExPressure;
        private System.Windows.Forms.NumericUpDown Lab_STExPressure;
        private System.Windows.Forms.Label label_BreathRate;
        private System.Windows.Forms.NumericUpDown Lab_BreathRate;
        private System.Windows.Forms.Label label_asv_ExPressure;
        private System.Windows.Forms.NumericUpDown Lab_asv_ExPressure;
        private System.Windows.Forms.Label label_asv_MinPS;
        private System.Windows.Forms.NumericUpDown Lab_asv_MinPS;
        private System.Windows.Forms.Label label_asv_MaxPS;
        private System.Windows.Forms.NumericUpDown Lab_asv_MaxPS;
        private System.Windows.Forms.Label label_autoASV_MinExPressure;
        private System.Windows.Forms.NumericUpDown Lab_autoASV_MinExPressure;
        private System.Windows.Forms.Label label_autoASV_MaxExPressure;
        private System.Windows.Forms.NumericUpDown Lab_autoASV_MaxExPressure;
        private System.Windows.Forms.Label label_autoASV_MinPS;
        private System.Windows.Forms.NumericUpDown Lab_autoASV_MinPS;
        private System.Windows.Forms.Label label_autoASV_MaxPS;
        private System.Windows.Forms.NumericUpDown Lab_autoASV_MaxPS;
        private System.Windows.Forms.Label label_Boost_Slope;
        private System.Windows.Forms.ComboBox Lab_Boost_Slope;
        private System.Windows.Forms.Label label_Buck_Slope;
        private System.Windows.Forms.ComboBox Lab_Buck_Slope;
        private System.Windows.Forms.Label label_StartPressure;
        private System.Windows.Forms.NumericUpDown Lab_StartPressure;
        private System.Windows.Forms.Label label_CureDelay;
        private System.Windows.Forms.NumericUpDown Lab_CureDelay;
        private System.Windows.Forms.Label label_DepType;
        private System.Windows.Forms.ComboBox Lab_DepType;
        private System.Windows.Forms.Label label_DepLevel;
        private System.Windows.Forms.ComboBox Lab_DepLevel;
        private System.Windows.Forms.Label label_HumidifyLevel;
        private System.Windows.Forms.ComboBox Lab_HumidifyLevel;
        private System.Windows.Forms.Label label_HeatTubeTem;
        private System.Windows.Forms.NumericUpDown Lab_HeatTubeTem;
        private System.Windows.Forms.Label label_SmartTemCtrl;
        private System.Windows.Forms.ComboBox Lab_SmartTemCtrl;
        private System.Windows.Forms.Label label_SmartOnOff;
        private System.Windows.Forms.ComboBox Lab_SmartOnOff;
        private System.Windows.Forms.Label label_Mask;
        private System.Windows.Forms.ComboBox Lab_Mask;
        private System.Windows.Forms.Label label_Pipe;
        private System.Windows.Forms.ComboBox Lab_Pipe;
    }
}
