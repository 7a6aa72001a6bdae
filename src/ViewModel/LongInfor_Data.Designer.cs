using System;
using System.Drawing;
using System.Windows.Forms;
using BelteTia.UserControls;
namespace BelteTia.ViewModel
{
    /// <summary>
    /// 统计报告
    /// </summary>
    public partial class LongInfor_Data : UserControl
    {
       

        private void InitializeComponent()
        {
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_bottom_note = new System.Windows.Forms.Panel();
            this.label_bottom_note_1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new BelteTia.UserControls.BorderTableLayoutPanel();
            this.panel_IE_Rate = new System.Windows.Forms.Panel();
            this.Lab_90IERate = new System.Windows.Forms.Label();
            this.Lab_50IERate = new System.Windows.Forms.Label();
            this.label_90IERate = new System.Windows.Forms.Label();
            this.label_50IERate = new System.Windows.Forms.Label();
            this.label_IE_Rate = new System.Windows.Forms.Label();
            this.panel_Respiratory_Rate = new System.Windows.Forms.Panel();
            this.Lab_90RespRate = new System.Windows.Forms.Label();
            this.Lab_50RespRate = new System.Windows.Forms.Label();
            this.label_90RespRate = new System.Windows.Forms.Label();
            this.label_50RespRate = new System.Windows.Forms.Label();
            this.label_Respiratory_Rate = new System.Windows.Forms.Label();
            this.panel_Minute_Ventilation = new System.Windows.Forms.Panel();
            this.Lab_90MinuteV = new System.Windows.Forms.Label();
            this.Lab_50MinuteV = new System.Windows.Forms.Label();
            this.label_90MinuteV = new System.Windows.Forms.Label();
            this.label_50MinVen = new System.Windows.Forms.Label();
            this.label_MinuteVentilation = new System.Windows.Forms.Label();
            this.label_Device_Infor = new System.Windows.Forms.Label();
            this.panel_Device = new System.Windows.Forms.Panel();
            this.label_deiceSN = new System.Windows.Forms.Label();
            this.Lab_deviceSN = new System.Windows.Forms.Label();
            this.label_DeviceNo = new System.Windows.Forms.Label();
            this.label_Software = new System.Windows.Forms.Label();
            this.Lab_DeviceID = new System.Windows.Forms.Label();
            this.Lab_SoftwareVer = new System.Windows.Forms.Label();
            this.label_UseTime_Infor = new System.Windows.Forms.Label();
            this.panel_UseTime = new System.Windows.Forms.Panel();
            this.Lab_UseTimer_Time = new System.Windows.Forms.Label();
            this.label_UseTimer_Note = new System.Windows.Forms.Label();
            this.Lab_WorkPara = new System.Windows.Forms.Label();
            this.Lab_CurePre = new System.Windows.Forms.Label();
            this.Lab_UseInfo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_usageTable = new System.Windows.Forms.TableLayoutPanel();
            this.panel_usage_0_0 = new System.Windows.Forms.Panel();
            this.label_AvgDayTime = new System.Windows.Forms.Label();
            this.Lab_AvrTime = new System.Windows.Forms.Label();
            this.panel_usage_0_1 = new System.Windows.Forms.Panel();
            this.label_More4Hour = new System.Windows.Forms.Label();
            this.Lab_MoreDays = new System.Windows.Forms.Label();
            this.panel_usage_0_2 = new System.Windows.Forms.Panel();
            this.label_TotalDay = new System.Windows.Forms.Label();
            this.Lab_TotalDays = new System.Windows.Forms.Label();
            this.panel_usage_1_0 = new System.Windows.Forms.Panel();
            this.label_Mediam_DailyUsage = new System.Windows.Forms.Label();
            this.Lab_Median_DailyUsage = new System.Windows.Forms.Label();
            this.panel_usage_1_2 = new System.Windows.Forms.Panel();
            this.label_UnUsed = new System.Windows.Forms.Label();
            this.Lab_UnuseDays = new System.Windows.Forms.Label();
            this.panel_usage_1_1 = new System.Windows.Forms.Panel();
            this.label_Less4Hour = new System.Windows.Forms.Label();
            this.Lab_LessDays = new System.Windows.Forms.Label();
            this.panel_usage_2_0 = new System.Windows.Forms.Panel();
            this.label_TotalTime = new System.Windows.Forms.Label();
            this.Lab_TotalTime = new System.Windows.Forms.Label();
            this.panel_usage_2_1 = new System.Windows.Forms.Panel();
            this.Lab_Percent = new System.Windows.Forms.Label();
            this.label_4HourPercent = new System.Windows.Forms.Label();
            this.label_LeakInfor = new System.Windows.Forms.Label();
            this.panel_Breath = new System.Windows.Forms.Panel();
            this.Lab_ohi = new System.Windows.Forms.Label();
            this.label_ohi = new System.Windows.Forms.Label();
            this.Lab_oai = new System.Windows.Forms.Label();
            this.label_oai = new System.Windows.Forms.Label();
            this.Lab_oahi = new System.Windows.Forms.Label();
            this.label_oahi = new System.Windows.Forms.Label();
            this.Lab_chi = new System.Windows.Forms.Label();
            this.label_chi = new System.Windows.Forms.Label();
            this.Lab_cahi = new System.Windows.Forms.Label();
            this.label_cahi = new System.Windows.Forms.Label();
            this.Lab_PB = new System.Windows.Forms.Label();
            this.Lab_CSR = new System.Windows.Forms.Label();
            this.Lab_CSA = new System.Windows.Forms.Label();
            this.Lab_Snore = new System.Windows.Forms.Label();
            this.Lab_HI = new System.Windows.Forms.Label();
            this.Lab_AI = new System.Windows.Forms.Label();
            this.Lab_AHI = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label_CSR = new System.Windows.Forms.Label();
            this.label_HI_total = new System.Windows.Forms.Label();
            this.label_cai = new System.Windows.Forms.Label();
            this.label_AI_total = new System.Windows.Forms.Label();
            this.label_Snore = new System.Windows.Forms.Label();
            this.label_AHI_total = new System.Windows.Forms.Label();
            this.panel_Leak = new System.Windows.Forms.Panel();
            this.Lab_TotalmeanLeak = new System.Windows.Forms.Label();
            this.label_TotalmeanLeak = new System.Windows.Forms.Label();
            this.Lab_MaxLeak = new System.Windows.Forms.Label();
            this.Lab_AvrLeak = new System.Windows.Forms.Label();
            this.label_MaxLeak = new System.Windows.Forms.Label();
            this.label_AvgLeak = new System.Windows.Forms.Label();
            this.panel_ThrepyPress = new System.Windows.Forms.Panel();
            this.CureParameter3Bpap = new System.Windows.Forms.Label();
            this.CureParameter1Bpap = new System.Windows.Forms.Label();
            this.CureParameter2Apap = new System.Windows.Forms.Label();
            this.CureParameter1CApap = new System.Windows.Forms.Label();
            this.Lab_CurePara4 = new System.Windows.Forms.Label();
            this.CureParameter4 = new System.Windows.Forms.Label();
            this.Lab_CurePara3 = new System.Windows.Forms.Label();
            this.CureParameter3 = new System.Windows.Forms.Label();
            this.Lab_CurePara2 = new System.Windows.Forms.Label();
            this.Lab_CurePara1 = new System.Windows.Forms.Label();
            this.CureParameter2 = new System.Windows.Forms.Label();
            this.CureParameter1 = new System.Windows.Forms.Label();
            this.panel_WorkParameter = new System.Windows.Forms.Panel();
            this.Lab_ST_MinInhaleTime = new System.Windows.Forms.Label();
            this.Lab_ST_MaxInhaleTime = new System.Windows.Forms.Label();
            this.WorkParameter_ST_MinInhaleTime = new System.Windows.Forms.Label();
            this.WorkParameter_ST_MaxInhaleTime = new System.Windows.Forms.Label();
            this.WorkParameter_ivops_targetFlow = new System.Windows.Forms.Label();
            this.Lab_ivops_targetFlow = new System.Windows.Forms.Label();
            this.Lab_asv_targetMV = new System.Windows.Forms.Label();
            this.WorkParameter_asv_targetMV = new System.Windows.Forms.Label();
            this.Lab_asv_ExhaleSensity = new System.Windows.Forms.Label();
            this.WorkParamter_asv_ExhaleSensity = new System.Windows.Forms.Label();
            this.WorkParameter_asv_MinPS = new System.Windows.Forms.Label();
            this.Lab_asv_MinPS = new System.Windows.Forms.Label();
            this.WorkParameter_autoasv_MaxExPress = new System.Windows.Forms.Label();
            this.Lab_ivops_MinInPress = new System.Windows.Forms.Label();
            this.WorkParameter_ivops_MinInPress = new System.Windows.Forms.Label();
            this.Lab_ivops_MaxInPress = new System.Windows.Forms.Label();
            this.WorkParameter_ivops_MaxInPress = new System.Windows.Forms.Label();
            this.WorkParameter_ivops = new System.Windows.Forms.Label();
            this.Lab_ivops = new System.Windows.Forms.Label();
            this.Lab_inhaleTime = new System.Windows.Forms.Label();
            this.WorkParameter_inhaleTime = new System.Windows.Forms.Label();
            this.Lab_IERate = new System.Windows.Forms.Label();
            this.workParameter_IERate = new System.Windows.Forms.Label();
            this.Lab_Trigger_Sensitivity = new System.Windows.Forms.Label();
            this.WorkParameter_Trigger_Sensitivity = new System.Windows.Forms.Label();
            this.Lab_BuckSlope = new System.Windows.Forms.Label();
            this.WorkParameter_BuckSlope = new System.Windows.Forms.Label();
            this.Lab_BoostSlope = new System.Windows.Forms.Label();
            this.WorkParameter_BoostSlope = new System.Windows.Forms.Label();
            this.WorkParameter_Breathing_Rate = new System.Windows.Forms.Label();
            this.Lab_Breathing_Rate = new System.Windows.Forms.Label();
            this.WorkParameter3AutoS = new System.Windows.Forms.Label();
            this.WorkParameter2AutoS = new System.Windows.Forms.Label();
            this.WorkParameter3Bpap = new System.Windows.Forms.Label();
            this.WorkParameter2Bpap = new System.Windows.Forms.Label();
            this.WorkParameter2Cpap = new System.Windows.Forms.Label();
            this.labelConflict = new System.Windows.Forms.Label();
            this.label_data_none = new System.Windows.Forms.Label();
            this.Lab_WorkPara9 = new System.Windows.Forms.Label();
            this.WorkParameter9 = new System.Windows.Forms.Label();
            this.Lab_WorkPara8 = new System.Windows.Forms.Label();
            this.WorkParameter8 = new System.Windows.Forms.Label();
            this.Lab_WorkPara7 = new System.Windows.Forms.Label();
            this.Lab_WorkPara6 = new System.Windows.Forms.Label();
            this.Lab_WorkPara5 = new System.Windows.Forms.Label();
            this.Lab_WorkPara4 = new System.Windows.Forms.Label();
            this.Lab_WorkPara3 = new System.Windows.Forms.Label();
            this.Lab_WorkPara2 = new System.Windows.Forms.Label();
            this.Lab_WorkPara1 = new System.Windows.Forms.Label();
            this.WorkParameter3 = new System.Windows.Forms.Label();
            this.WorkParameter7 = new System.Windows.Forms.Label();
            this.WorkParameter5 = new System.Windows.Forms.Label();
            this.WorkParameter2 = new System.Windows.Forms.Label();
            this.WorkParameter6 = new System.Windows.Forms.Label();
            this.WorkParameter4 = new System.Windows.Forms.Label();
            this.WorkParameter1 = new System.Windows.Forms.Label();
            this.WorkParameter_PressureSupport = new System.Windows.Forms.Label();
            this.Lab_PressureSupport = new System.Windows.Forms.Label();
            this.label_Tidai_Volume = new System.Windows.Forms.Label();
            this.panel_Tidai = new System.Windows.Forms.Panel();
            this.Lab_90Tidai = new System.Windows.Forms.Label();
            this.Lab_50Tidai = new System.Windows.Forms.Label();
            this.label_90Tidai = new System.Windows.Forms.Label();
            this.label_50Tidai = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelEventUnit = new System.Windows.Forms.Label();
            this.label_Breath_Event = new System.Windows.Forms.Label();
            this.label_xueyang = new System.Windows.Forms.Label();
            this.panel_xueyang = new System.Windows.Forms.Panel();
            this.Lab_MaxMailu = new System.Windows.Forms.Label();
            this.label_MaxMailu = new System.Windows.Forms.Label();
            this.Lab_90Mailu = new System.Windows.Forms.Label();
            this.label_90Mailu = new System.Windows.Forms.Label();
            this.Lab_spo_low88 = new System.Windows.Forms.Label();
            this.label_spo_low88 = new System.Windows.Forms.Label();
            this.Lab_AvgMailu = new System.Windows.Forms.Label();
            this.label_AveMailu = new System.Windows.Forms.Label();
            this.Lab_min_xueyang = new System.Windows.Forms.Label();
            this.label_min_xueyang = new System.Windows.Forms.Label();
            this.Lab_50xueyang = new System.Windows.Forms.Label();
            this.label_50xueyang = new System.Windows.Forms.Label();
            this.Btn_CreateReport = new BelteTia.UserControls.RoundButton();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel_bottom_note.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_IE_Rate.SuspendLayout();
            this.panel_Respiratory_Rate.SuspendLayout();
            this.panel_Minute_Ventilation.SuspendLayout();
            this.panel_Device.SuspendLayout();
            this.panel_UseTime.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel_usageTable.SuspendLayout();
            this.panel_usage_0_0.SuspendLayout();
            this.panel_usage_0_1.SuspendLayout();
            this.panel_usage_0_2.SuspendLayout();
            this.panel_usage_1_0.SuspendLayout();
            this.panel_usage_1_2.SuspendLayout();
            this.panel_usage_1_1.SuspendLayout();
            this.panel_usage_2_0.SuspendLayout();
            this.panel_usage_2_1.SuspendLayout();
            this.panel_Breath.SuspendLayout();
            this.panel_Leak.SuspendLayout();
            this.panel_ThrepyPress.SuspendLayout();
            this.panel_WorkParameter.SuspendLayout();
            this.panel_Tidai.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel_xueyang.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoScroll = true;
            this.tableLayoutPanel2.AutoScrollMinSize = new System.Drawing.Size(1440, 900);
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.544536F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 88.91442F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.541043F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel_bottom_note, 1, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.52148F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 86.95306F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.525465F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1452, 832);
            this.tableLayoutPanel2.TabIndex = 7;
            // 
            // panel_bottom_note
            // 
            this.panel_bottom_note.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_bottom_note.Controls.Add(this.label_bottom_note_1);
            this.panel_bottom_note.Controls.Add(this.Btn_CreateReport);
            this.panel_bottom_note.Location = new System.Drawing.Point(83, 843);
            this.panel_bottom_note.Name = "panel_bottom_note";
            this.panel_bottom_note.Size = new System.Drawing.Size(1285, 54);
            this.panel_bottom_note.TabIndex = 29;
            // 
            // label_bottom_note_1
            // 
            this.label_bottom_note_1.AutoSize = true;
            this.label_bottom_note_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_bottom_note_1.Location = new System.Drawing.Point(14, 4);
            this.label_bottom_note_1.Name = "label_bottom_note_1";
            this.label_bottom_note_1.Size = new System.Drawing.Size(347, 20);
            this.label_bottom_note_1.TabIndex = 29;
            this.label_bottom_note_1.Text = "*生成统计数据时排除了小于5分钟的治疗使用";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel_IE_Rate, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.label_IE_Rate, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.panel_Respiratory_Rate, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.label_Respiratory_Rate, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.panel_Minute_Ventilation, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label_MinuteVentilation, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.label_Device_Infor, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_Device, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_UseTime_Infor, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel_UseTime, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.Lab_WorkPara, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.Lab_CurePre, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.Lab_UseInfo, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label_LeakInfor, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.panel_Breath, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.panel_Leak, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.panel_ThrepyPress, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel_WorkParameter, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_Tidai_Volume, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.panel_Tidai, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.label_xueyang, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.panel_xueyang, 1, 11);
            this.tableLayoutPanel1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(80, 58);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 12;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.30548F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.305478F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.9174F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.773485F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.6466F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.308867F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.304214F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.30866F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.305451F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.213264F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.305478F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.305631F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1291, 782);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // panel_IE_Rate
            // 
            this.panel_IE_Rate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_IE_Rate.AutoSize = true;
            this.panel_IE_Rate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_IE_Rate.Controls.Add(this.Lab_90IERate);
            this.panel_IE_Rate.Controls.Add(this.Lab_50IERate);
            this.panel_IE_Rate.Controls.Add(this.label_90IERate);
            this.panel_IE_Rate.Controls.Add(this.label_50IERate);
            this.panel_IE_Rate.Location = new System.Drawing.Point(131, 562);
            this.panel_IE_Rate.Name = "panel_IE_Rate";
            this.panel_IE_Rate.Size = new System.Drawing.Size(1157, 43);
            this.panel_IE_Rate.TabIndex = 34;
            // 
            // Lab_90IERate
            // 
            this.Lab_90IERate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_90IERate.AutoSize = true;
            this.Lab_90IERate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_90IERate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_90IERate.Location = new System.Drawing.Point(475, 14);
            this.Lab_90IERate.Name = "Lab_90IERate";
            this.Lab_90IERate.Size = new System.Drawing.Size(112, 25);
            this.Lab_90IERate.TabIndex = 10;
            this.Lab_90IERate.Text = "90%呼吸比";
            // 
            // Lab_50IERate
            // 
            this.Lab_50IERate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_50IERate.AutoSize = true;
            this.Lab_50IERate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_50IERate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_50IERate.Location = new System.Drawing.Point(153, 14);
            this.Lab_50IERate.Name = "Lab_50IERate";
            this.Lab_50IERate.Size = new System.Drawing.Size(112, 25);
            this.Lab_50IERate.TabIndex = 9;
            this.Lab_50IERate.Text = "50%呼吸比";
            // 
            // label_90IERate
            // 
            this.label_90IERate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_90IERate.AutoSize = true;
            this.label_90IERate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_90IERate.Location = new System.Drawing.Point(343, 14);
            this.label_90IERate.Name = "label_90IERate";
            this.label_90IERate.Size = new System.Drawing.Size(132, 25);
            this.label_90IERate.TabIndex = 8;
            this.label_90IERate.Text = "90%呼吸比：";
            // 
            // label_50IERate
            // 
            this.label_50IERate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_50IERate.AutoSize = true;
            this.label_50IERate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_50IERate.ForeColor = System.Drawing.Color.Black;
            this.label_50IERate.Location = new System.Drawing.Point(48, 14);
            this.label_50IERate.Name = "label_50IERate";
            this.label_50IERate.Size = new System.Drawing.Size(132, 25);
            this.label_50IERate.TabIndex = 7;
            this.label_50IERate.Text = "50%呼吸比：";
            // 
            // label_IE_Rate
            // 
            this.label_IE_Rate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_IE_Rate.AutoSize = true;
            this.label_IE_Rate.BackColor = System.Drawing.Color.Transparent;
            this.label_IE_Rate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_IE_Rate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(175)))), ((int)(((byte)(236)))));
            this.label_IE_Rate.Location = new System.Drawing.Point(10, 571);
            this.label_IE_Rate.Margin = new System.Windows.Forms.Padding(0);
            this.label_IE_Rate.Name = "label_IE_Rate";
            this.label_IE_Rate.Size = new System.Drawing.Size(108, 25);
            this.label_IE_Rate.TabIndex = 33;
            this.label_IE_Rate.Text = "呼吸比 I:E";
            this.label_IE_Rate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_Respiratory_Rate
            // 
            this.panel_Respiratory_Rate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Respiratory_Rate.AutoSize = true;
            this.panel_Respiratory_Rate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_Respiratory_Rate.Controls.Add(this.Lab_90RespRate);
            this.panel_Respiratory_Rate.Controls.Add(this.Lab_50RespRate);
            this.panel_Respiratory_Rate.Controls.Add(this.label_90RespRate);
            this.panel_Respiratory_Rate.Controls.Add(this.label_50RespRate);
            this.panel_Respiratory_Rate.Location = new System.Drawing.Point(131, 513);
            this.panel_Respiratory_Rate.Name = "panel_Respiratory_Rate";
            this.panel_Respiratory_Rate.Size = new System.Drawing.Size(1157, 43);
            this.panel_Respiratory_Rate.TabIndex = 32;
            // 
            // Lab_90RespRate
            // 
            this.Lab_90RespRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_90RespRate.AutoSize = true;
            this.Lab_90RespRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_90RespRate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_90RespRate.Location = new System.Drawing.Point(475, 14);
            this.Lab_90RespRate.Name = "Lab_90RespRate";
            this.Lab_90RespRate.Size = new System.Drawing.Size(132, 25);
            this.Lab_90RespRate.TabIndex = 10;
            this.Lab_90RespRate.Text = "90%呼吸频率";
            // 
            // Lab_50RespRate
            // 
            this.Lab_50RespRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_50RespRate.AutoSize = true;
            this.Lab_50RespRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_50RespRate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_50RespRate.Location = new System.Drawing.Point(179, 14);
            this.Lab_50RespRate.Name = "Lab_50RespRate";
            this.Lab_50RespRate.Size = new System.Drawing.Size(132, 25);
            this.Lab_50RespRate.TabIndex = 9;
            this.Lab_50RespRate.Text = "50%呼吸频率";
            // 
            // label_90RespRate
            // 
            this.label_90RespRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_90RespRate.AutoSize = true;
            this.label_90RespRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_90RespRate.Location = new System.Drawing.Point(343, 14);
            this.label_90RespRate.Name = "label_90RespRate";
            this.label_90RespRate.Size = new System.Drawing.Size(152, 25);
            this.label_90RespRate.TabIndex = 8;
            this.label_90RespRate.Text = "90%呼气频率：";
            // 
            // label_50RespRate
            // 
            this.label_50RespRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_50RespRate.AutoSize = true;
            this.label_50RespRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_50RespRate.ForeColor = System.Drawing.Color.Black;
            this.label_50RespRate.Location = new System.Drawing.Point(48, 14);
            this.label_50RespRate.Name = "label_50RespRate";
            this.label_50RespRate.Size = new System.Drawing.Size(152, 25);
            this.label_50RespRate.TabIndex = 7;
            this.label_50RespRate.Text = "50%呼吸频率：";
            // 
            // label_Respiratory_Rate
            // 
            this.label_Respiratory_Rate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_Respiratory_Rate.AutoSize = true;
            this.label_Respiratory_Rate.BackColor = System.Drawing.Color.Transparent;
            this.label_Respiratory_Rate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_Respiratory_Rate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(175)))), ((int)(((byte)(236)))));
            this.label_Respiratory_Rate.Location = new System.Drawing.Point(16, 522);
            this.label_Respiratory_Rate.Margin = new System.Windows.Forms.Padding(0);
            this.label_Respiratory_Rate.Name = "label_Respiratory_Rate";
            this.label_Respiratory_Rate.Size = new System.Drawing.Size(96, 25);
            this.label_Respiratory_Rate.TabIndex = 31;
            this.label_Respiratory_Rate.Text = "呼吸频率";
            this.label_Respiratory_Rate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_Minute_Ventilation
            // 
            this.panel_Minute_Ventilation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Minute_Ventilation.AutoSize = true;
            this.panel_Minute_Ventilation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_Minute_Ventilation.Controls.Add(this.Lab_90MinuteV);
            this.panel_Minute_Ventilation.Controls.Add(this.Lab_50MinuteV);
            this.panel_Minute_Ventilation.Controls.Add(this.label_90MinuteV);
            this.panel_Minute_Ventilation.Controls.Add(this.label_50MinVen);
            this.panel_Minute_Ventilation.Location = new System.Drawing.Point(131, 464);
            this.panel_Minute_Ventilation.Name = "panel_Minute_Ventilation";
            this.panel_Minute_Ventilation.Size = new System.Drawing.Size(1157, 43);
            this.panel_Minute_Ventilation.TabIndex = 30;
            // 
            // Lab_90MinuteV
            // 
            this.Lab_90MinuteV.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_90MinuteV.AutoSize = true;
            this.Lab_90MinuteV.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_90MinuteV.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_90MinuteV.Location = new System.Drawing.Point(475, 14);
            this.Lab_90MinuteV.Name = "Lab_90MinuteV";
            this.Lab_90MinuteV.Size = new System.Drawing.Size(152, 25);
            this.Lab_90MinuteV.TabIndex = 10;
            this.Lab_90MinuteV.Text = "90%分钟通气量";
            // 
            // Lab_50MinuteV
            // 
            this.Lab_50MinuteV.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_50MinuteV.AutoSize = true;
            this.Lab_50MinuteV.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_50MinuteV.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_50MinuteV.Location = new System.Drawing.Point(179, 14);
            this.Lab_50MinuteV.Name = "Lab_50MinuteV";
            this.Lab_50MinuteV.Size = new System.Drawing.Size(152, 25);
            this.Lab_50MinuteV.TabIndex = 9;
            this.Lab_50MinuteV.Text = "50%分钟通气量";
            // 
            // label_90MinuteV
            // 
            this.label_90MinuteV.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_90MinuteV.AutoSize = true;
            this.label_90MinuteV.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_90MinuteV.Location = new System.Drawing.Point(343, 14);
            this.label_90MinuteV.Name = "label_90MinuteV";
            this.label_90MinuteV.Size = new System.Drawing.Size(172, 25);
            this.label_90MinuteV.TabIndex = 8;
            this.label_90MinuteV.Text = "90%分钟通气量：";
            // 
            // label_50MinVen
            // 
            this.label_50MinVen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_50MinVen.AutoSize = true;
            this.label_50MinVen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_50MinVen.ForeColor = System.Drawing.Color.Black;
            this.label_50MinVen.Location = new System.Drawing.Point(48, 14);
            this.label_50MinVen.Name = "label_50MinVen";
            this.label_50MinVen.Size = new System.Drawing.Size(172, 25);
            this.label_50MinVen.TabIndex = 7;
            this.label_50MinVen.Text = "50%分钟通气量：";
            // 
            // label_MinuteVentilation
            // 
            this.label_MinuteVentilation.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_MinuteVentilation.AutoSize = true;
            this.label_MinuteVentilation.BackColor = System.Drawing.Color.Transparent;
            this.label_MinuteVentilation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_MinuteVentilation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(175)))), ((int)(((byte)(236)))));
            this.label_MinuteVentilation.Location = new System.Drawing.Point(5, 473);
            this.label_MinuteVentilation.Margin = new System.Windows.Forms.Padding(0);
            this.label_MinuteVentilation.Name = "label_MinuteVentilation";
            this.label_MinuteVentilation.Size = new System.Drawing.Size(117, 25);
            this.label_MinuteVentilation.TabIndex = 29;
            this.label_MinuteVentilation.Text = "分钟通气量";
            this.label_MinuteVentilation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Device_Infor
            // 
            this.label_Device_Infor.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_Device_Infor.AutoSize = true;
            this.label_Device_Infor.BackColor = System.Drawing.Color.Transparent;
            this.label_Device_Infor.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_Device_Infor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(175)))), ((int)(((byte)(236)))));
            this.label_Device_Infor.Location = new System.Drawing.Point(16, 12);
            this.label_Device_Infor.Margin = new System.Windows.Forms.Padding(0);
            this.label_Device_Infor.Name = "label_Device_Infor";
            this.label_Device_Infor.Size = new System.Drawing.Size(96, 25);
            this.label_Device_Infor.TabIndex = 0;
            this.label_Device_Infor.Text = "设备信息";
            this.label_Device_Infor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_Device
            // 
            this.panel_Device.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Device.AutoSize = true;
            this.panel_Device.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_Device.Controls.Add(this.label_deiceSN);
            this.panel_Device.Controls.Add(this.Lab_deviceSN);
            this.panel_Device.Controls.Add(this.label_DeviceNo);
            this.panel_Device.Controls.Add(this.label_Software);
            this.panel_Device.Controls.Add(this.Lab_DeviceID);
            this.panel_Device.Controls.Add(this.Lab_SoftwareVer);
            this.panel_Device.Location = new System.Drawing.Point(131, 3);
            this.panel_Device.Name = "panel_Device";
            this.panel_Device.Size = new System.Drawing.Size(1157, 43);
            this.panel_Device.TabIndex = 6;
            // 
            // label_deiceSN
            // 
            this.label_deiceSN.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_deiceSN.AutoSize = true;
            this.label_deiceSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_deiceSN.Location = new System.Drawing.Point(630, 13);
            this.label_deiceSN.Name = "label_deiceSN";
            this.label_deiceSN.Size = new System.Drawing.Size(132, 25);
            this.label_deiceSN.TabIndex = 6;
            this.label_deiceSN.Text = "设备序列号：";
            // 
            // Lab_deviceSN
            // 
            this.Lab_deviceSN.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_deviceSN.AutoSize = true;
            this.Lab_deviceSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_deviceSN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_deviceSN.Location = new System.Drawing.Point(764, 13);
            this.Lab_deviceSN.Name = "Lab_deviceSN";
            this.Lab_deviceSN.Size = new System.Drawing.Size(72, 25);
            this.Lab_deviceSN.TabIndex = 7;
            this.Lab_deviceSN.Text = "序列号";
            // 
            // label_DeviceNo
            // 
            this.label_DeviceNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_DeviceNo.AutoSize = true;
            this.label_DeviceNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_DeviceNo.Location = new System.Drawing.Point(47, 13);
            this.label_DeviceNo.Name = "label_DeviceNo";
            this.label_DeviceNo.Size = new System.Drawing.Size(112, 25);
            this.label_DeviceNo.TabIndex = 1;
            this.label_DeviceNo.Text = "设备型号：";
            // 
            // label_Software
            // 
            this.label_Software.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Software.AutoSize = true;
            this.label_Software.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_Software.Location = new System.Drawing.Point(343, 13);
            this.label_Software.Name = "label_Software";
            this.label_Software.Size = new System.Drawing.Size(112, 25);
            this.label_Software.TabIndex = 2;
            this.label_Software.Text = "软件版本：";
            // 
            // Lab_DeviceID
            // 
            this.Lab_DeviceID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_DeviceID.AutoSize = true;
            this.Lab_DeviceID.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_DeviceID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_DeviceID.Location = new System.Drawing.Point(147, 13);
            this.Lab_DeviceID.Name = "Lab_DeviceID";
            this.Lab_DeviceID.Size = new System.Drawing.Size(92, 25);
            this.Lab_DeviceID.TabIndex = 4;
            this.Lab_DeviceID.Text = "设备型号";
            // 
            // Lab_SoftwareVer
            // 
            this.Lab_SoftwareVer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_SoftwareVer.AutoSize = true;
            this.Lab_SoftwareVer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_SoftwareVer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_SoftwareVer.Location = new System.Drawing.Point(477, 13);
            this.Lab_SoftwareVer.Name = "Lab_SoftwareVer";
            this.Lab_SoftwareVer.Size = new System.Drawing.Size(92, 25);
            this.Lab_SoftwareVer.TabIndex = 5;
            this.Lab_SoftwareVer.Text = "软件版本";
            // 
            // label_UseTime_Infor
            // 
            this.label_UseTime_Infor.AutoSize = true;
            this.label_UseTime_Infor.BackColor = System.Drawing.Color.Transparent;
            this.label_UseTime_Infor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_UseTime_Infor.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_UseTime_Infor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(175)))), ((int)(((byte)(236)))));
            this.label_UseTime_Infor.Location = new System.Drawing.Point(0, 49);
            this.label_UseTime_Infor.Margin = new System.Windows.Forms.Padding(0);
            this.label_UseTime_Infor.Name = "label_UseTime_Infor";
            this.label_UseTime_Infor.Size = new System.Drawing.Size(128, 49);
            this.label_UseTime_Infor.TabIndex = 0;
            this.label_UseTime_Infor.Text = "使用时间";
            this.label_UseTime_Infor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_UseTime_Infor.Click += new System.EventHandler(this.label_UseTime_Infor_Click);
            // 
            // panel_UseTime
            // 
            this.panel_UseTime.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_UseTime.Controls.Add(this.Lab_UseTimer_Time);
            this.panel_UseTime.Controls.Add(this.label_UseTimer_Note);
            this.panel_UseTime.Location = new System.Drawing.Point(131, 52);
            this.panel_UseTime.Name = "panel_UseTime";
            this.panel_UseTime.Size = new System.Drawing.Size(1157, 43);
            this.panel_UseTime.TabIndex = 29;
            // 
            // Lab_UseTimer_Time
            // 
            this.Lab_UseTimer_Time.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_UseTimer_Time.AutoSize = true;
            this.Lab_UseTimer_Time.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_UseTimer_Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_UseTimer_Time.Location = new System.Drawing.Point(47, 3);
            this.Lab_UseTimer_Time.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.Lab_UseTimer_Time.Name = "Lab_UseTimer_Time";
            this.Lab_UseTimer_Time.Size = new System.Drawing.Size(281, 25);
            this.Lab_UseTimer_Time.TabIndex = 5;
            this.Lab_UseTimer_Time.Text = "YYYY/MM/DD - YYYY/MM/DD";
            // 
            // label_UseTimer_Note
            // 
            this.label_UseTimer_Note.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_UseTimer_Note.AutoSize = true;
            this.label_UseTimer_Note.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.label_UseTimer_Note.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label_UseTimer_Note.Location = new System.Drawing.Point(47, 26);
            this.label_UseTimer_Note.Name = "label_UseTimer_Note";
            this.label_UseTimer_Note.Size = new System.Drawing.Size(240, 20);
            this.label_UseTimer_Note.TabIndex = 6;
            this.label_UseTimer_Note.Text = "(DD-MM-YYYY - DD-MM-YYYY)";
            // 
            // Lab_WorkPara
            // 
            this.Lab_WorkPara.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lab_WorkPara.AutoSize = true;
            this.Lab_WorkPara.BackColor = System.Drawing.Color.White;
            this.Lab_WorkPara.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.Lab_WorkPara.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(175)))), ((int)(((byte)(236)))));
            this.Lab_WorkPara.Location = new System.Drawing.Point(16, 151);
            this.Lab_WorkPara.Name = "Lab_WorkPara";
            this.Lab_WorkPara.Size = new System.Drawing.Size(96, 25);
            this.Lab_WorkPara.TabIndex = 3;
            this.Lab_WorkPara.Text = "工作参数";
            this.Lab_WorkPara.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lab_CurePre
            // 
            this.Lab_CurePre.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lab_CurePre.AutoSize = true;
            this.Lab_CurePre.BackColor = System.Drawing.Color.Transparent;
            this.Lab_CurePre.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.Lab_CurePre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(175)))), ((int)(((byte)(236)))));
            this.Lab_CurePre.Location = new System.Drawing.Point(16, 255);
            this.Lab_CurePre.Name = "Lab_CurePre";
            this.Lab_CurePre.Size = new System.Drawing.Size(96, 25);
            this.Lab_CurePre.TabIndex = 4;
            this.Lab_CurePre.Text = "治疗压力";
            this.Lab_CurePre.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lab_UseInfo
            // 
            this.Lab_UseInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lab_UseInfo.AutoSize = true;
            this.Lab_UseInfo.BackColor = System.Drawing.Color.White;
            this.Lab_UseInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.Lab_UseInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(175)))), ((int)(((byte)(236)))));
            this.Lab_UseInfo.Location = new System.Drawing.Point(16, 346);
            this.Lab_UseInfo.Name = "Lab_UseInfo";
            this.Lab_UseInfo.Size = new System.Drawing.Size(96, 25);
            this.Lab_UseInfo.TabIndex = 5;
            this.Lab_UseInfo.Text = "使用信息";
            this.Lab_UseInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.tableLayoutPanel_usageTable);
            this.panel1.Location = new System.Drawing.Point(131, 309);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1157, 100);
            this.panel1.TabIndex = 8;
            // 
            // tableLayoutPanel_usageTable
            // 
            this.tableLayoutPanel_usageTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_usageTable.ColumnCount = 3;
            this.tableLayoutPanel_usageTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_usageTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel_usageTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel_usageTable.Controls.Add(this.panel_usage_0_0, 0, 0);
            this.tableLayoutPanel_usageTable.Controls.Add(this.panel_usage_0_1, 1, 0);
            this.tableLayoutPanel_usageTable.Controls.Add(this.panel_usage_0_2, 2, 0);
            this.tableLayoutPanel_usageTable.Controls.Add(this.panel_usage_1_0, 0, 1);
            this.tableLayoutPanel_usageTable.Controls.Add(this.panel_usage_1_2, 2, 1);
            this.tableLayoutPanel_usageTable.Controls.Add(this.panel_usage_1_1, 1, 1);
            this.tableLayoutPanel_usageTable.Controls.Add(this.panel_usage_2_0, 0, 2);
            this.tableLayoutPanel_usageTable.Controls.Add(this.panel_usage_2_1, 1, 2);
            this.tableLayoutPanel_usageTable.Location = new System.Drawing.Point(0, 1);
            this.tableLayoutPanel_usageTable.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_usageTable.Name = "tableLayoutPanel_usageTable";
            this.tableLayoutPanel_usageTable.RowCount = 3;
            this.tableLayoutPanel_usageTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_usageTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_usageTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_usageTable.Size = new System.Drawing.Size(1160, 97);
            this.tableLayoutPanel_usageTable.TabIndex = 24;
            // 
            // panel_usage_0_0
            // 
            this.panel_usage_0_0.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_usage_0_0.Controls.Add(this.label_AvgDayTime);
            this.panel_usage_0_0.Controls.Add(this.Lab_AvrTime);
            this.panel_usage_0_0.Location = new System.Drawing.Point(0, 0);
            this.panel_usage_0_0.Margin = new System.Windows.Forms.Padding(0);
            this.panel_usage_0_0.Name = "panel_usage_0_0";
            this.panel_usage_0_0.Size = new System.Drawing.Size(464, 38);
            this.panel_usage_0_0.TabIndex = 0;
            // 
            // label_AvgDayTime
            // 
            this.label_AvgDayTime.AutoEllipsis = true;
            this.label_AvgDayTime.AutoSize = true;
            this.label_AvgDayTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_AvgDayTime.Location = new System.Drawing.Point(44, 2);
            this.label_AvgDayTime.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_AvgDayTime.Name = "label_AvgDayTime";
            this.label_AvgDayTime.Size = new System.Drawing.Size(312, 25);
            this.label_AvgDayTime.TabIndex = 13;
            this.label_AvgDayTime.Text = "平均每天使用时长(小时/总天数)：";
            // 
            // Lab_AvrTime
            // 
            this.Lab_AvrTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_AvrTime.AutoSize = true;
            this.Lab_AvrTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_AvrTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_AvrTime.Location = new System.Drawing.Point(360, 6);
            this.Lab_AvrTime.Name = "Lab_AvrTime";
            this.Lab_AvrTime.Size = new System.Drawing.Size(92, 25);
            this.Lab_AvrTime.TabIndex = 20;
            this.Lab_AvrTime.Text = "平均使用";
            // 
            // panel_usage_0_1
            // 
            this.panel_usage_0_1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_usage_0_1.Controls.Add(this.label_More4Hour);
            this.panel_usage_0_1.Controls.Add(this.Lab_MoreDays);
            this.panel_usage_0_1.Location = new System.Drawing.Point(464, 0);
            this.panel_usage_0_1.Margin = new System.Windows.Forms.Padding(0);
            this.panel_usage_0_1.Name = "panel_usage_0_1";
            this.panel_usage_0_1.Size = new System.Drawing.Size(348, 38);
            this.panel_usage_0_1.TabIndex = 1;
            // 
            // label_More4Hour
            // 
            this.label_More4Hour.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_More4Hour.AutoSize = true;
            this.label_More4Hour.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_More4Hour.Location = new System.Drawing.Point(5, 6);
            this.label_More4Hour.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_More4Hour.Name = "label_More4Hour";
            this.label_More4Hour.Size = new System.Drawing.Size(175, 25);
            this.label_More4Hour.TabIndex = 8;
            this.label_More4Hour.Text = "使用≥4小时天数：";
            // 
            // Lab_MoreDays
            // 
            this.Lab_MoreDays.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_MoreDays.AutoSize = true;
            this.Lab_MoreDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_MoreDays.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_MoreDays.Location = new System.Drawing.Point(168, 6);
            this.Lab_MoreDays.Name = "Lab_MoreDays";
            this.Lab_MoreDays.Size = new System.Drawing.Size(143, 25);
            this.Lab_MoreDays.TabIndex = 16;
            this.Lab_MoreDays.Text = "使用大于4小时";
            // 
            // panel_usage_0_2
            // 
            this.panel_usage_0_2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_usage_0_2.Controls.Add(this.label_TotalDay);
            this.panel_usage_0_2.Controls.Add(this.Lab_TotalDays);
            this.panel_usage_0_2.Location = new System.Drawing.Point(812, 0);
            this.panel_usage_0_2.Margin = new System.Windows.Forms.Padding(0);
            this.panel_usage_0_2.Name = "panel_usage_0_2";
            this.panel_usage_0_2.Size = new System.Drawing.Size(348, 38);
            this.panel_usage_0_2.TabIndex = 2;
            // 
            // label_TotalDay
            // 
            this.label_TotalDay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_TotalDay.AutoSize = true;
            this.label_TotalDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_TotalDay.Location = new System.Drawing.Point(5, 6);
            this.label_TotalDay.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_TotalDay.Name = "label_TotalDay";
            this.label_TotalDay.Size = new System.Drawing.Size(132, 25);
            this.label_TotalDay.TabIndex = 7;
            this.label_TotalDay.Text = "使用总天数：";
            // 
            // Lab_TotalDays
            // 
            this.Lab_TotalDays.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_TotalDays.AutoSize = true;
            this.Lab_TotalDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_TotalDays.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_TotalDays.Location = new System.Drawing.Point(139, 6);
            this.Lab_TotalDays.Name = "Lab_TotalDays";
            this.Lab_TotalDays.Size = new System.Drawing.Size(132, 25);
            this.Lab_TotalDays.TabIndex = 15;
            this.Lab_TotalDays.Text = "使用总天数：";
            // 
            // panel_usage_1_0
            // 
            this.panel_usage_1_0.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_usage_1_0.Controls.Add(this.label_Mediam_DailyUsage);
            this.panel_usage_1_0.Controls.Add(this.Lab_Median_DailyUsage);
            this.panel_usage_1_0.Location = new System.Drawing.Point(0, 38);
            this.panel_usage_1_0.Margin = new System.Windows.Forms.Padding(0);
            this.panel_usage_1_0.Name = "panel_usage_1_0";
            this.panel_usage_1_0.Size = new System.Drawing.Size(464, 38);
            this.panel_usage_1_0.TabIndex = 3;
            // 
            // label_Mediam_DailyUsage
            // 
            this.label_Mediam_DailyUsage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Mediam_DailyUsage.AutoSize = true;
            this.label_Mediam_DailyUsage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_Mediam_DailyUsage.Location = new System.Drawing.Point(44, 2);
            this.label_Mediam_DailyUsage.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_Mediam_DailyUsage.Name = "label_Mediam_DailyUsage";
            this.label_Mediam_DailyUsage.Size = new System.Drawing.Size(332, 25);
            this.label_Mediam_DailyUsage.TabIndex = 22;
            this.label_Mediam_DailyUsage.Text = "平均每天使用时长(小时/使用天数)：";
            // 
            // Lab_Median_DailyUsage
            // 
            this.Lab_Median_DailyUsage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_Median_DailyUsage.AutoSize = true;
            this.Lab_Median_DailyUsage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_Median_DailyUsage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_Median_DailyUsage.Location = new System.Drawing.Point(360, 6);
            this.Lab_Median_DailyUsage.Name = "Lab_Median_DailyUsage";
            this.Lab_Median_DailyUsage.Size = new System.Drawing.Size(92, 25);
            this.Lab_Median_DailyUsage.TabIndex = 23;
            this.Lab_Median_DailyUsage.Text = "平均使用";
            // 
            // panel_usage_1_2
            // 
            this.panel_usage_1_2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_usage_1_2.Controls.Add(this.label_UnUsed);
            this.panel_usage_1_2.Controls.Add(this.Lab_UnuseDays);
            this.panel_usage_1_2.Location = new System.Drawing.Point(812, 38);
            this.panel_usage_1_2.Margin = new System.Windows.Forms.Padding(0);
            this.panel_usage_1_2.Name = "panel_usage_1_2";
            this.panel_usage_1_2.Size = new System.Drawing.Size(348, 38);
            this.panel_usage_1_2.TabIndex = 5;
            // 
            // label_UnUsed
            // 
            this.label_UnUsed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_UnUsed.AutoSize = true;
            this.label_UnUsed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_UnUsed.Location = new System.Drawing.Point(5, 6);
            this.label_UnUsed.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_UnUsed.Name = "label_UnUsed";
            this.label_UnUsed.Size = new System.Drawing.Size(132, 25);
            this.label_UnUsed.TabIndex = 12;
            this.label_UnUsed.Text = "未使用天数：";
            // 
            // Lab_UnuseDays
            // 
            this.Lab_UnuseDays.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_UnuseDays.AutoSize = true;
            this.Lab_UnuseDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_UnuseDays.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_UnuseDays.Location = new System.Drawing.Point(137, 6);
            this.Lab_UnuseDays.Name = "Lab_UnuseDays";
            this.Lab_UnuseDays.Size = new System.Drawing.Size(72, 25);
            this.Lab_UnuseDays.TabIndex = 17;
            this.Lab_UnuseDays.Text = "未使用";
            // 
            // panel_usage_1_1
            // 
            this.panel_usage_1_1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_usage_1_1.Controls.Add(this.label_Less4Hour);
            this.panel_usage_1_1.Controls.Add(this.Lab_LessDays);
            this.panel_usage_1_1.Location = new System.Drawing.Point(464, 38);
            this.panel_usage_1_1.Margin = new System.Windows.Forms.Padding(0);
            this.panel_usage_1_1.Name = "panel_usage_1_1";
            this.panel_usage_1_1.Size = new System.Drawing.Size(348, 38);
            this.panel_usage_1_1.TabIndex = 4;
            // 
            // label_Less4Hour
            // 
            this.label_Less4Hour.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Less4Hour.AutoSize = true;
            this.label_Less4Hour.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_Less4Hour.Location = new System.Drawing.Point(5, 6);
            this.label_Less4Hour.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_Less4Hour.Name = "label_Less4Hour";
            this.label_Less4Hour.Size = new System.Drawing.Size(183, 25);
            this.label_Less4Hour.TabIndex = 11;
            this.label_Less4Hour.Text = "使用＜4小时天数：";
            // 
            // Lab_LessDays
            // 
            this.Lab_LessDays.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_LessDays.AutoSize = true;
            this.Lab_LessDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_LessDays.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_LessDays.Location = new System.Drawing.Point(191, 6);
            this.Lab_LessDays.Name = "Lab_LessDays";
            this.Lab_LessDays.Size = new System.Drawing.Size(103, 25);
            this.Lab_LessDays.TabIndex = 19;
            this.Lab_LessDays.Text = "使用小于4";
            // 
            // panel_usage_2_0
            // 
            this.panel_usage_2_0.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_usage_2_0.Controls.Add(this.label_TotalTime);
            this.panel_usage_2_0.Controls.Add(this.Lab_TotalTime);
            this.panel_usage_2_0.Location = new System.Drawing.Point(0, 76);
            this.panel_usage_2_0.Margin = new System.Windows.Forms.Padding(0);
            this.panel_usage_2_0.Name = "panel_usage_2_0";
            this.panel_usage_2_0.Size = new System.Drawing.Size(464, 21);
            this.panel_usage_2_0.TabIndex = 6;
            // 
            // label_TotalTime
            // 
            this.label_TotalTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_TotalTime.AutoSize = true;
            this.label_TotalTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_TotalTime.Location = new System.Drawing.Point(45, -2);
            this.label_TotalTime.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_TotalTime.Name = "label_TotalTime";
            this.label_TotalTime.Size = new System.Drawing.Size(132, 25);
            this.label_TotalTime.TabIndex = 10;
            this.label_TotalTime.Text = "总使用时间：";
            // 
            // Lab_TotalTime
            // 
            this.Lab_TotalTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_TotalTime.AutoSize = true;
            this.Lab_TotalTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_TotalTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_TotalTime.Location = new System.Drawing.Point(177, -2);
            this.Lab_TotalTime.Name = "Lab_TotalTime";
            this.Lab_TotalTime.Size = new System.Drawing.Size(112, 25);
            this.Lab_TotalTime.TabIndex = 18;
            this.Lab_TotalTime.Text = "总使用时间";
            // 
            // panel_usage_2_1
            // 
            this.panel_usage_2_1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_usage_2_1.Controls.Add(this.Lab_Percent);
            this.panel_usage_2_1.Controls.Add(this.label_4HourPercent);
            this.panel_usage_2_1.Location = new System.Drawing.Point(464, 76);
            this.panel_usage_2_1.Margin = new System.Windows.Forms.Padding(0);
            this.panel_usage_2_1.Name = "panel_usage_2_1";
            this.panel_usage_2_1.Size = new System.Drawing.Size(348, 21);
            this.panel_usage_2_1.TabIndex = 7;
            // 
            // Lab_Percent
            // 
            this.Lab_Percent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_Percent.AutoSize = true;
            this.Lab_Percent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_Percent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_Percent.Location = new System.Drawing.Point(221, -2);
            this.Lab_Percent.Name = "Lab_Percent";
            this.Lab_Percent.Size = new System.Drawing.Size(163, 25);
            this.Lab_Percent.TabIndex = 21;
            this.Lab_Percent.Text = "4小时天数百分比";
            // 
            // label_4HourPercent
            // 
            this.label_4HourPercent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_4HourPercent.AutoSize = true;
            this.label_4HourPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_4HourPercent.Location = new System.Drawing.Point(5, -2);
            this.label_4HourPercent.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_4HourPercent.Name = "label_4HourPercent";
            this.label_4HourPercent.Size = new System.Drawing.Size(235, 25);
            this.label_4HourPercent.TabIndex = 14;
            this.label_4HourPercent.Text = "使用≥4小时天数百分比：";
            // 
            // label_LeakInfor
            // 
            this.label_LeakInfor.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_LeakInfor.AutoSize = true;
            this.label_LeakInfor.BackColor = System.Drawing.Color.Transparent;
            this.label_LeakInfor.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_LeakInfor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(175)))), ((int)(((byte)(236)))));
            this.label_LeakInfor.Location = new System.Drawing.Point(16, 692);
            this.label_LeakInfor.Margin = new System.Windows.Forms.Padding(0);
            this.label_LeakInfor.Name = "label_LeakInfor";
            this.label_LeakInfor.Size = new System.Drawing.Size(96, 25);
            this.label_LeakInfor.TabIndex = 7;
            this.label_LeakInfor.Text = "漏气信息";
            this.label_LeakInfor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_Breath
            // 
            this.panel_Breath.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Breath.AutoSize = true;
            this.panel_Breath.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_Breath.BackColor = System.Drawing.Color.Transparent;
            this.panel_Breath.Controls.Add(this.Lab_ohi);
            this.panel_Breath.Controls.Add(this.label_ohi);
            this.panel_Breath.Controls.Add(this.Lab_oai);
            this.panel_Breath.Controls.Add(this.label_oai);
            this.panel_Breath.Controls.Add(this.Lab_oahi);
            this.panel_Breath.Controls.Add(this.label_oahi);
            this.panel_Breath.Controls.Add(this.Lab_chi);
            this.panel_Breath.Controls.Add(this.label_chi);
            this.panel_Breath.Controls.Add(this.Lab_cahi);
            this.panel_Breath.Controls.Add(this.label_cahi);
            this.panel_Breath.Controls.Add(this.Lab_PB);
            this.panel_Breath.Controls.Add(this.Lab_CSR);
            this.panel_Breath.Controls.Add(this.Lab_CSA);
            this.panel_Breath.Controls.Add(this.Lab_Snore);
            this.panel_Breath.Controls.Add(this.Lab_HI);
            this.panel_Breath.Controls.Add(this.Lab_AI);
            this.panel_Breath.Controls.Add(this.Lab_AHI);
            this.panel_Breath.Controls.Add(this.label29);
            this.panel_Breath.Controls.Add(this.label_CSR);
            this.panel_Breath.Controls.Add(this.label_HI_total);
            this.panel_Breath.Controls.Add(this.label_cai);
            this.panel_Breath.Controls.Add(this.label_AI_total);
            this.panel_Breath.Controls.Add(this.label_Snore);
            this.panel_Breath.Controls.Add(this.label_AHI_total);
            this.panel_Breath.Location = new System.Drawing.Point(128, 608);
            this.panel_Breath.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Breath.Name = "panel_Breath";
            this.panel_Breath.Size = new System.Drawing.Size(1163, 72);
            this.panel_Breath.TabIndex = 5;
            // 
            // Lab_ohi
            // 
            this.Lab_ohi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_ohi.AutoSize = true;
            this.Lab_ohi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_ohi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_ohi.Location = new System.Drawing.Point(687, 28);
            this.Lab_ohi.Name = "Lab_ohi";
            this.Lab_ohi.Size = new System.Drawing.Size(47, 25);
            this.Lab_ohi.TabIndex = 32;
            this.Lab_ohi.Text = "OHI";
            // 
            // label_ohi
            // 
            this.label_ohi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ohi.AutoSize = true;
            this.label_ohi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_ohi.Location = new System.Drawing.Point(641, 28);
            this.label_ohi.Name = "label_ohi";
            this.label_ohi.Size = new System.Drawing.Size(67, 25);
            this.label_ohi.TabIndex = 31;
            this.label_ohi.Text = "OHI：";
            // 
            // Lab_oai
            // 
            this.Lab_oai.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_oai.AutoSize = true;
            this.Lab_oai.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_oai.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_oai.Location = new System.Drawing.Point(393, 28);
            this.Lab_oai.Name = "Lab_oai";
            this.Lab_oai.Size = new System.Drawing.Size(47, 25);
            this.Lab_oai.TabIndex = 30;
            this.Lab_oai.Text = "OAI";
            // 
            // label_oai
            // 
            this.label_oai.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_oai.AutoSize = true;
            this.label_oai.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_oai.Location = new System.Drawing.Point(347, 28);
            this.label_oai.Name = "label_oai";
            this.label_oai.Size = new System.Drawing.Size(67, 25);
            this.label_oai.TabIndex = 29;
            this.label_oai.Text = "OAI：";
            // 
            // Lab_oahi
            // 
            this.Lab_oahi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_oahi.AutoSize = true;
            this.Lab_oahi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_oahi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_oahi.Location = new System.Drawing.Point(112, 28);
            this.Lab_oahi.Name = "Lab_oahi";
            this.Lab_oahi.Size = new System.Drawing.Size(61, 25);
            this.Lab_oahi.TabIndex = 28;
            this.Lab_oahi.Text = "OAHI";
            // 
            // label_oahi
            // 
            this.label_oahi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_oahi.AutoSize = true;
            this.label_oahi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_oahi.Location = new System.Drawing.Point(51, 28);
            this.label_oahi.Name = "label_oahi";
            this.label_oahi.Size = new System.Drawing.Size(81, 25);
            this.label_oahi.TabIndex = 27;
            this.label_oahi.Text = "OAHI：";
            this.label_oahi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_chi
            // 
            this.Lab_chi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_chi.AutoSize = true;
            this.Lab_chi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_chi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_chi.Location = new System.Drawing.Point(687, 53);
            this.Lab_chi.Name = "Lab_chi";
            this.Lab_chi.Size = new System.Drawing.Size(46, 25);
            this.Lab_chi.TabIndex = 26;
            this.Lab_chi.Text = "CHI";
            // 
            // label_chi
            // 
            this.label_chi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_chi.AutoSize = true;
            this.label_chi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_chi.Location = new System.Drawing.Point(641, 53);
            this.label_chi.Name = "label_chi";
            this.label_chi.Size = new System.Drawing.Size(66, 25);
            this.label_chi.TabIndex = 25;
            this.label_chi.Text = "CHI：";
            // 
            // Lab_cahi
            // 
            this.Lab_cahi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_cahi.AutoSize = true;
            this.Lab_cahi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_cahi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_cahi.Location = new System.Drawing.Point(112, 53);
            this.Lab_cahi.Name = "Lab_cahi";
            this.Lab_cahi.Size = new System.Drawing.Size(60, 25);
            this.Lab_cahi.TabIndex = 24;
            this.Lab_cahi.Text = "CAHI";
            // 
            // label_cahi
            // 
            this.label_cahi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_cahi.AutoSize = true;
            this.label_cahi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_cahi.Location = new System.Drawing.Point(51, 53);
            this.label_cahi.Name = "label_cahi";
            this.label_cahi.Size = new System.Drawing.Size(80, 25);
            this.label_cahi.TabIndex = 23;
            this.label_cahi.Text = "CAHI：";
            this.label_cahi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_PB
            // 
            this.Lab_PB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_PB.AutoSize = true;
            this.Lab_PB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_PB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_PB.Location = new System.Drawing.Point(922, 53);
            this.Lab_PB.Name = "Lab_PB";
            this.Lab_PB.Size = new System.Drawing.Size(38, 25);
            this.Lab_PB.TabIndex = 22;
            this.Lab_PB.Text = "PB";
            this.Lab_PB.Visible = false;
            // 
            // Lab_CSR
            // 
            this.Lab_CSR.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_CSR.AutoSize = true;
            this.Lab_CSR.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_CSR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_CSR.Location = new System.Drawing.Point(922, 3);
            this.Lab_CSR.Name = "Lab_CSR";
            this.Lab_CSR.Size = new System.Drawing.Size(54, 25);
            this.Lab_CSR.TabIndex = 21;
            this.Lab_CSR.Text = "CSR";
            // 
            // Lab_CSA
            // 
            this.Lab_CSA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_CSA.AutoSize = true;
            this.Lab_CSA.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_CSA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_CSA.Location = new System.Drawing.Point(401, 53);
            this.Lab_CSA.Name = "Lab_CSA";
            this.Lab_CSA.Size = new System.Drawing.Size(55, 25);
            this.Lab_CSA.TabIndex = 20;
            this.Lab_CSA.Text = "CSA";
            // 
            // Lab_Snore
            // 
            this.Lab_Snore.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_Snore.AutoSize = true;
            this.Lab_Snore.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_Snore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_Snore.Location = new System.Drawing.Point(924, 28);
            this.Lab_Snore.Name = "Lab_Snore";
            this.Lab_Snore.Size = new System.Drawing.Size(52, 25);
            this.Lab_Snore.TabIndex = 19;
            this.Lab_Snore.Text = "鼾声";
            this.Lab_Snore.Visible = false;
            // 
            // Lab_HI
            // 
            this.Lab_HI.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_HI.AutoSize = true;
            this.Lab_HI.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_HI.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_HI.Location = new System.Drawing.Point(687, 3);
            this.Lab_HI.Name = "Lab_HI";
            this.Lab_HI.Size = new System.Drawing.Size(31, 25);
            this.Lab_HI.TabIndex = 18;
            this.Lab_HI.Text = "HI";
            // 
            // Lab_AI
            // 
            this.Lab_AI.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_AI.AutoSize = true;
            this.Lab_AI.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_AI.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_AI.Location = new System.Drawing.Point(392, 3);
            this.Lab_AI.Name = "Lab_AI";
            this.Lab_AI.Size = new System.Drawing.Size(31, 25);
            this.Lab_AI.TabIndex = 17;
            this.Lab_AI.Text = "AI";
            // 
            // Lab_AHI
            // 
            this.Lab_AHI.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_AHI.AutoSize = true;
            this.Lab_AHI.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_AHI.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_AHI.Location = new System.Drawing.Point(99, 3);
            this.Lab_AHI.Name = "Lab_AHI";
            this.Lab_AHI.Size = new System.Drawing.Size(45, 25);
            this.Lab_AHI.TabIndex = 16;
            this.Lab_AHI.Text = "AHI";
            // 
            // label29
            // 
            this.label29.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label29.Location = new System.Drawing.Point(861, 53);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(65, 25);
            this.label29.TabIndex = 15;
            this.label29.Text = "Biot：";
            this.label29.Visible = false;
            // 
            // label_CSR
            // 
            this.label_CSR.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_CSR.AutoSize = true;
            this.label_CSR.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_CSR.Location = new System.Drawing.Point(861, 3);
            this.label_CSR.Name = "label_CSR";
            this.label_CSR.Size = new System.Drawing.Size(74, 25);
            this.label_CSR.TabIndex = 14;
            this.label_CSR.Text = "CSR：";
            // 
            // label_HI_total
            // 
            this.label_HI_total.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_HI_total.AutoSize = true;
            this.label_HI_total.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_HI_total.Location = new System.Drawing.Point(641, 3);
            this.label_HI_total.Name = "label_HI_total";
            this.label_HI_total.Size = new System.Drawing.Size(51, 25);
            this.label_HI_total.TabIndex = 13;
            this.label_HI_total.Text = "HI：";
            // 
            // label_cai
            // 
            this.label_cai.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_cai.AutoSize = true;
            this.label_cai.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_cai.Location = new System.Drawing.Point(347, 53);
            this.label_cai.Name = "label_cai";
            this.label_cai.Size = new System.Drawing.Size(75, 25);
            this.label_cai.TabIndex = 12;
            this.label_cai.Text = "CSA：";
            // 
            // label_AI_total
            // 
            this.label_AI_total.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_AI_total.AutoSize = true;
            this.label_AI_total.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_AI_total.Location = new System.Drawing.Point(346, 3);
            this.label_AI_total.Name = "label_AI_total";
            this.label_AI_total.Size = new System.Drawing.Size(51, 25);
            this.label_AI_total.TabIndex = 11;
            this.label_AI_total.Text = "AI：";
            // 
            // label_Snore
            // 
            this.label_Snore.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Snore.AutoSize = true;
            this.label_Snore.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_Snore.Location = new System.Drawing.Point(861, 28);
            this.label_Snore.Name = "label_Snore";
            this.label_Snore.Size = new System.Drawing.Size(85, 25);
            this.label_Snore.TabIndex = 10;
            this.label_Snore.Text = "Snore：";
            this.label_Snore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_Snore.Visible = false;
            // 
            // label_AHI_total
            // 
            this.label_AHI_total.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_AHI_total.AutoSize = true;
            this.label_AHI_total.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_AHI_total.Location = new System.Drawing.Point(51, 3);
            this.label_AHI_total.Name = "label_AHI_total";
            this.label_AHI_total.Size = new System.Drawing.Size(65, 25);
            this.label_AHI_total.TabIndex = 9;
            this.label_AHI_total.Text = "AHI：";
            this.label_AHI_total.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_Leak
            // 
            this.panel_Leak.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Leak.AutoSize = true;
            this.panel_Leak.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_Leak.Controls.Add(this.Lab_TotalmeanLeak);
            this.panel_Leak.Controls.Add(this.label_TotalmeanLeak);
            this.panel_Leak.Controls.Add(this.Lab_MaxLeak);
            this.panel_Leak.Controls.Add(this.Lab_AvrLeak);
            this.panel_Leak.Controls.Add(this.label_MaxLeak);
            this.panel_Leak.Controls.Add(this.label_AvgLeak);
            this.panel_Leak.Location = new System.Drawing.Point(131, 683);
            this.panel_Leak.Name = "panel_Leak";
            this.panel_Leak.Size = new System.Drawing.Size(1157, 43);
            this.panel_Leak.TabIndex = 6;
            // 
            // Lab_TotalmeanLeak
            // 
            this.Lab_TotalmeanLeak.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_TotalmeanLeak.AutoSize = true;
            this.Lab_TotalmeanLeak.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_TotalmeanLeak.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_TotalmeanLeak.Location = new System.Drawing.Point(741, 14);
            this.Lab_TotalmeanLeak.Name = "Lab_TotalmeanLeak";
            this.Lab_TotalmeanLeak.Size = new System.Drawing.Size(52, 25);
            this.Lab_TotalmeanLeak.TabIndex = 12;
            this.Lab_TotalmeanLeak.Text = "漏气";
            // 
            // label_TotalmeanLeak
            // 
            this.label_TotalmeanLeak.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_TotalmeanLeak.AutoSize = true;
            this.label_TotalmeanLeak.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_TotalmeanLeak.ForeColor = System.Drawing.Color.Black;
            this.label_TotalmeanLeak.Location = new System.Drawing.Point(638, 14);
            this.label_TotalmeanLeak.Name = "label_TotalmeanLeak";
            this.label_TotalmeanLeak.Size = new System.Drawing.Size(132, 25);
            this.label_TotalmeanLeak.TabIndex = 11;
            this.label_TotalmeanLeak.Text = "平均漏气量：";
            // 
            // Lab_MaxLeak
            // 
            this.Lab_MaxLeak.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_MaxLeak.AutoSize = true;
            this.Lab_MaxLeak.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_MaxLeak.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_MaxLeak.Location = new System.Drawing.Point(461, 13);
            this.Lab_MaxLeak.Name = "Lab_MaxLeak";
            this.Lab_MaxLeak.Size = new System.Drawing.Size(112, 25);
            this.Lab_MaxLeak.TabIndex = 10;
            this.Lab_MaxLeak.Text = "最大漏气量";
            // 
            // Lab_AvrLeak
            // 
            this.Lab_AvrLeak.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_AvrLeak.AutoSize = true;
            this.Lab_AvrLeak.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_AvrLeak.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_AvrLeak.Location = new System.Drawing.Point(151, 14);
            this.Lab_AvrLeak.Name = "Lab_AvrLeak";
            this.Lab_AvrLeak.Size = new System.Drawing.Size(112, 25);
            this.Lab_AvrLeak.TabIndex = 9;
            this.Lab_AvrLeak.Text = "平均漏气量";
            // 
            // label_MaxLeak
            // 
            this.label_MaxLeak.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_MaxLeak.AutoSize = true;
            this.label_MaxLeak.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_MaxLeak.Location = new System.Drawing.Point(343, 14);
            this.label_MaxLeak.Name = "label_MaxLeak";
            this.label_MaxLeak.Size = new System.Drawing.Size(132, 25);
            this.label_MaxLeak.TabIndex = 8;
            this.label_MaxLeak.Text = "90%漏气量：";
            // 
            // label_AvgLeak
            // 
            this.label_AvgLeak.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_AvgLeak.AutoSize = true;
            this.label_AvgLeak.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_AvgLeak.ForeColor = System.Drawing.Color.Black;
            this.label_AvgLeak.Location = new System.Drawing.Point(48, 14);
            this.label_AvgLeak.Name = "label_AvgLeak";
            this.label_AvgLeak.Size = new System.Drawing.Size(132, 25);
            this.label_AvgLeak.TabIndex = 7;
            this.label_AvgLeak.Text = "50%漏气量：";
            // 
            // panel_ThrepyPress
            // 
            this.panel_ThrepyPress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_ThrepyPress.AutoSize = true;
            this.panel_ThrepyPress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_ThrepyPress.Controls.Add(this.CureParameter3Bpap);
            this.panel_ThrepyPress.Controls.Add(this.CureParameter1Bpap);
            this.panel_ThrepyPress.Controls.Add(this.CureParameter2Apap);
            this.panel_ThrepyPress.Controls.Add(this.CureParameter1CApap);
            this.panel_ThrepyPress.Controls.Add(this.Lab_CurePara4);
            this.panel_ThrepyPress.Controls.Add(this.CureParameter4);
            this.panel_ThrepyPress.Controls.Add(this.Lab_CurePara3);
            this.panel_ThrepyPress.Controls.Add(this.CureParameter3);
            this.panel_ThrepyPress.Controls.Add(this.Lab_CurePara2);
            this.panel_ThrepyPress.Controls.Add(this.Lab_CurePara1);
            this.panel_ThrepyPress.Controls.Add(this.CureParameter2);
            this.panel_ThrepyPress.Controls.Add(this.CureParameter1);
            this.panel_ThrepyPress.Location = new System.Drawing.Point(131, 233);
            this.panel_ThrepyPress.Name = "panel_ThrepyPress";
            this.panel_ThrepyPress.Size = new System.Drawing.Size(1157, 70);
            this.panel_ThrepyPress.TabIndex = 3;
            // 
            // CureParameter3Bpap
            // 
            this.CureParameter3Bpap.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CureParameter3Bpap.AutoSize = true;
            this.CureParameter3Bpap.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.CureParameter3Bpap.Location = new System.Drawing.Point(47, 40);
            this.CureParameter3Bpap.Name = "CureParameter3Bpap";
            this.CureParameter3Bpap.Size = new System.Drawing.Size(152, 25);
            this.CureParameter3Bpap.TabIndex = 16;
            this.CureParameter3Bpap.Text = "平均呼气压力：";
            // 
            // CureParameter1Bpap
            // 
            this.CureParameter1Bpap.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CureParameter1Bpap.AutoSize = true;
            this.CureParameter1Bpap.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.CureParameter1Bpap.Location = new System.Drawing.Point(47, 14);
            this.CureParameter1Bpap.Name = "CureParameter1Bpap";
            this.CureParameter1Bpap.Size = new System.Drawing.Size(152, 25);
            this.CureParameter1Bpap.TabIndex = 15;
            this.CureParameter1Bpap.Text = "平均吸气压力：";
            // 
            // CureParameter2Apap
            // 
            this.CureParameter2Apap.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CureParameter2Apap.AutoSize = true;
            this.CureParameter2Apap.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.CureParameter2Apap.Location = new System.Drawing.Point(427, 14);
            this.CureParameter2Apap.Margin = new System.Windows.Forms.Padding(0);
            this.CureParameter2Apap.Name = "CureParameter2Apap";
            this.CureParameter2Apap.Size = new System.Drawing.Size(112, 25);
            this.CureParameter2Apap.TabIndex = 14;
            this.CureParameter2Apap.Text = "滴定压力：";
            // 
            // CureParameter1CApap
            // 
            this.CureParameter1CApap.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CureParameter1CApap.AutoSize = true;
            this.CureParameter1CApap.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.CureParameter1CApap.Location = new System.Drawing.Point(47, 14);
            this.CureParameter1CApap.Name = "CureParameter1CApap";
            this.CureParameter1CApap.Size = new System.Drawing.Size(152, 25);
            this.CureParameter1CApap.TabIndex = 13;
            this.CureParameter1CApap.Text = "平均治疗压力：";
            // 
            // Lab_CurePara4
            // 
            this.Lab_CurePara4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_CurePara4.AutoSize = true;
            this.Lab_CurePara4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_CurePara4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_CurePara4.Location = new System.Drawing.Point(528, 40);
            this.Lab_CurePara4.Margin = new System.Windows.Forms.Padding(0);
            this.Lab_CurePara4.Name = "Lab_CurePara4";
            this.Lab_CurePara4.Size = new System.Drawing.Size(92, 25);
            this.Lab_CurePara4.TabIndex = 12;
            this.Lab_CurePara4.Text = "滴定压力";
            // 
            // CureParameter4
            // 
            this.CureParameter4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CureParameter4.AutoSize = true;
            this.CureParameter4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.CureParameter4.Location = new System.Drawing.Point(426, 40);
            this.CureParameter4.Margin = new System.Windows.Forms.Padding(0);
            this.CureParameter4.Name = "CureParameter4";
            this.CureParameter4.Size = new System.Drawing.Size(112, 25);
            this.CureParameter4.TabIndex = 11;
            this.CureParameter4.Text = "滴定压力：";
            // 
            // Lab_CurePara3
            // 
            this.Lab_CurePara3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_CurePara3.AutoSize = true;
            this.Lab_CurePara3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_CurePara3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_CurePara3.Location = new System.Drawing.Point(187, 40);
            this.Lab_CurePara3.Margin = new System.Windows.Forms.Padding(0);
            this.Lab_CurePara3.Name = "Lab_CurePara3";
            this.Lab_CurePara3.Size = new System.Drawing.Size(132, 25);
            this.Lab_CurePara3.TabIndex = 10;
            this.Lab_CurePara3.Text = "平均治疗压力";
            // 
            // CureParameter3
            // 
            this.CureParameter3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CureParameter3.AutoSize = true;
            this.CureParameter3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.CureParameter3.Location = new System.Drawing.Point(47, 40);
            this.CureParameter3.Name = "CureParameter3";
            this.CureParameter3.Size = new System.Drawing.Size(152, 25);
            this.CureParameter3.TabIndex = 9;
            this.CureParameter3.Text = "平均治疗压力：";
            // 
            // Lab_CurePara2
            // 
            this.Lab_CurePara2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_CurePara2.AutoSize = true;
            this.Lab_CurePara2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_CurePara2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_CurePara2.Location = new System.Drawing.Point(528, 14);
            this.Lab_CurePara2.Margin = new System.Windows.Forms.Padding(0);
            this.Lab_CurePara2.Name = "Lab_CurePara2";
            this.Lab_CurePara2.Size = new System.Drawing.Size(92, 25);
            this.Lab_CurePara2.TabIndex = 8;
            this.Lab_CurePara2.Text = "滴定压力";
            // 
            // Lab_CurePara1
            // 
            this.Lab_CurePara1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_CurePara1.AutoSize = true;
            this.Lab_CurePara1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_CurePara1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_CurePara1.Location = new System.Drawing.Point(187, 14);
            this.Lab_CurePara1.Margin = new System.Windows.Forms.Padding(0);
            this.Lab_CurePara1.Name = "Lab_CurePara1";
            this.Lab_CurePara1.Size = new System.Drawing.Size(132, 25);
            this.Lab_CurePara1.TabIndex = 7;
            this.Lab_CurePara1.Text = "平均治疗压力";
            // 
            // CureParameter2
            // 
            this.CureParameter2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CureParameter2.AutoSize = true;
            this.CureParameter2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.CureParameter2.Location = new System.Drawing.Point(427, 14);
            this.CureParameter2.Name = "CureParameter2";
            this.CureParameter2.Size = new System.Drawing.Size(112, 25);
            this.CureParameter2.TabIndex = 6;
            this.CureParameter2.Text = "滴定压力：";
            // 
            // CureParameter1
            // 
            this.CureParameter1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CureParameter1.AutoSize = true;
            this.CureParameter1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.CureParameter1.Location = new System.Drawing.Point(47, 14);
            this.CureParameter1.Name = "CureParameter1";
            this.CureParameter1.Size = new System.Drawing.Size(152, 25);
            this.CureParameter1.TabIndex = 5;
            this.CureParameter1.Text = "平均治疗压力：";
            // 
            // panel_WorkParameter
            // 
            this.panel_WorkParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_WorkParameter.AutoSize = true;
            this.panel_WorkParameter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_WorkParameter.Controls.Add(this.Lab_ST_MinInhaleTime);
            this.panel_WorkParameter.Controls.Add(this.Lab_ST_MaxInhaleTime);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter_ST_MinInhaleTime);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter_ST_MaxInhaleTime);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter_ivops_targetFlow);
            this.panel_WorkParameter.Controls.Add(this.Lab_ivops_targetFlow);
            this.panel_WorkParameter.Controls.Add(this.Lab_asv_targetMV);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter_asv_targetMV);
            this.panel_WorkParameter.Controls.Add(this.Lab_asv_ExhaleSensity);
            this.panel_WorkParameter.Controls.Add(this.WorkParamter_asv_ExhaleSensity);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter_asv_MinPS);
            this.panel_WorkParameter.Controls.Add(this.Lab_asv_MinPS);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter_autoasv_MaxExPress);
            this.panel_WorkParameter.Controls.Add(this.Lab_ivops_MinInPress);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter_ivops_MinInPress);
            this.panel_WorkParameter.Controls.Add(this.Lab_ivops_MaxInPress);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter_ivops_MaxInPress);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter_ivops);
            this.panel_WorkParameter.Controls.Add(this.Lab_ivops);
            this.panel_WorkParameter.Controls.Add(this.Lab_inhaleTime);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter_inhaleTime);
            this.panel_WorkParameter.Controls.Add(this.Lab_IERate);
            this.panel_WorkParameter.Controls.Add(this.workParameter_IERate);
            this.panel_WorkParameter.Controls.Add(this.Lab_Trigger_Sensitivity);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter_Trigger_Sensitivity);
            this.panel_WorkParameter.Controls.Add(this.Lab_BuckSlope);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter_BuckSlope);
            this.panel_WorkParameter.Controls.Add(this.Lab_BoostSlope);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter_BoostSlope);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter_Breathing_Rate);
            this.panel_WorkParameter.Controls.Add(this.Lab_Breathing_Rate);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter3AutoS);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter2AutoS);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter3Bpap);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter2Bpap);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter2Cpap);
            this.panel_WorkParameter.Controls.Add(this.labelConflict);
            this.panel_WorkParameter.Controls.Add(this.label_data_none);
            this.panel_WorkParameter.Controls.Add(this.Lab_WorkPara9);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter9);
            this.panel_WorkParameter.Controls.Add(this.Lab_WorkPara8);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter8);
            this.panel_WorkParameter.Controls.Add(this.Lab_WorkPara7);
            this.panel_WorkParameter.Controls.Add(this.Lab_WorkPara6);
            this.panel_WorkParameter.Controls.Add(this.Lab_WorkPara5);
            this.panel_WorkParameter.Controls.Add(this.Lab_WorkPara4);
            this.panel_WorkParameter.Controls.Add(this.Lab_WorkPara3);
            this.panel_WorkParameter.Controls.Add(this.Lab_WorkPara2);
            this.panel_WorkParameter.Controls.Add(this.Lab_WorkPara1);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter3);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter7);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter5);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter2);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter6);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter4);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter1);
            this.panel_WorkParameter.Controls.Add(this.WorkParameter_PressureSupport);
            this.panel_WorkParameter.Controls.Add(this.Lab_PressureSupport);
            this.panel_WorkParameter.Location = new System.Drawing.Point(131, 98);
            this.panel_WorkParameter.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panel_WorkParameter.Name = "panel_WorkParameter";
            this.panel_WorkParameter.Size = new System.Drawing.Size(1157, 132);
            this.panel_WorkParameter.TabIndex = 2;
            // 
            // Lab_ST_MinInhaleTime
            // 
            this.Lab_ST_MinInhaleTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_ST_MinInhaleTime.AutoSize = true;
            this.Lab_ST_MinInhaleTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_ST_MinInhaleTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_ST_MinInhaleTime.Location = new System.Drawing.Point(1026, 39);
            this.Lab_ST_MinInhaleTime.Name = "Lab_ST_MinInhaleTime";
            this.Lab_ST_MinInhaleTime.Size = new System.Drawing.Size(152, 25);
            this.Lab_ST_MinInhaleTime.TabIndex = 63;
            this.Lab_ST_MinInhaleTime.Text = "最小吸气时间值";
            this.Lab_ST_MinInhaleTime.Visible = false;
            // 
            // Lab_ST_MaxInhaleTime
            // 
            this.Lab_ST_MaxInhaleTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_ST_MaxInhaleTime.AutoSize = true;
            this.Lab_ST_MaxInhaleTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_ST_MaxInhaleTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_ST_MaxInhaleTime.Location = new System.Drawing.Point(1026, 13);
            this.Lab_ST_MaxInhaleTime.Name = "Lab_ST_MaxInhaleTime";
            this.Lab_ST_MaxInhaleTime.Size = new System.Drawing.Size(152, 25);
            this.Lab_ST_MaxInhaleTime.TabIndex = 63;
            this.Lab_ST_MaxInhaleTime.Text = "最大吸气时间值";
            this.Lab_ST_MaxInhaleTime.Visible = false;
            // 
            // WorkParameter_ST_MinInhaleTime
            // 
            this.WorkParameter_ST_MinInhaleTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter_ST_MinInhaleTime.AutoSize = true;
            this.WorkParameter_ST_MinInhaleTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter_ST_MinInhaleTime.Location = new System.Drawing.Point(899, 39);
            this.WorkParameter_ST_MinInhaleTime.Name = "WorkParameter_ST_MinInhaleTime";
            this.WorkParameter_ST_MinInhaleTime.Size = new System.Drawing.Size(152, 25);
            this.WorkParameter_ST_MinInhaleTime.TabIndex = 62;
            this.WorkParameter_ST_MinInhaleTime.Text = "最小吸气时间：";
            this.WorkParameter_ST_MinInhaleTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.WorkParameter_ST_MinInhaleTime.Visible = false;
            // 
            // WorkParameter_ST_MaxInhaleTime
            // 
            this.WorkParameter_ST_MaxInhaleTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter_ST_MaxInhaleTime.AutoSize = true;
            this.WorkParameter_ST_MaxInhaleTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter_ST_MaxInhaleTime.Location = new System.Drawing.Point(899, 13);
            this.WorkParameter_ST_MaxInhaleTime.Name = "WorkParameter_ST_MaxInhaleTime";
            this.WorkParameter_ST_MaxInhaleTime.Size = new System.Drawing.Size(152, 25);
            this.WorkParameter_ST_MaxInhaleTime.TabIndex = 62;
            this.WorkParameter_ST_MaxInhaleTime.Text = "最大吸气时间：";
            this.WorkParameter_ST_MaxInhaleTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.WorkParameter_ST_MaxInhaleTime.Visible = false;
            // 
            // WorkParameter_ivops_targetFlow
            // 
            this.WorkParameter_ivops_targetFlow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter_ivops_targetFlow.AutoSize = true;
            this.WorkParameter_ivops_targetFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter_ivops_targetFlow.Location = new System.Drawing.Point(48, 92);
            this.WorkParameter_ivops_targetFlow.Name = "WorkParameter_ivops_targetFlow";
            this.WorkParameter_ivops_targetFlow.Size = new System.Drawing.Size(132, 25);
            this.WorkParameter_ivops_targetFlow.TabIndex = 61;
            this.WorkParameter_ivops_targetFlow.Text = "目标潮气量：";
            this.WorkParameter_ivops_targetFlow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.WorkParameter_ivops_targetFlow.Visible = false;
            // 
            // Lab_ivops_targetFlow
            // 
            this.Lab_ivops_targetFlow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_ivops_targetFlow.AutoSize = true;
            this.Lab_ivops_targetFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_ivops_targetFlow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_ivops_targetFlow.Location = new System.Drawing.Point(178, 92);
            this.Lab_ivops_targetFlow.Name = "Lab_ivops_targetFlow";
            this.Lab_ivops_targetFlow.Size = new System.Drawing.Size(132, 25);
            this.Lab_ivops_targetFlow.TabIndex = 60;
            this.Lab_ivops_targetFlow.Text = "目标潮气量值";
            this.Lab_ivops_targetFlow.Visible = false;
            // 
            // Lab_asv_targetMV
            // 
            this.Lab_asv_targetMV.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_asv_targetMV.AutoSize = true;
            this.Lab_asv_targetMV.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_asv_targetMV.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_asv_targetMV.Location = new System.Drawing.Point(764, 92);
            this.Lab_asv_targetMV.Name = "Lab_asv_targetMV";
            this.Lab_asv_targetMV.Size = new System.Drawing.Size(172, 25);
            this.Lab_asv_targetMV.TabIndex = 59;
            this.Lab_asv_targetMV.Text = "目标分钟通气量值";
            this.Lab_asv_targetMV.Visible = false;
            // 
            // WorkParameter_asv_targetMV
            // 
            this.WorkParameter_asv_targetMV.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter_asv_targetMV.AutoSize = true;
            this.WorkParameter_asv_targetMV.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter_asv_targetMV.Location = new System.Drawing.Point(630, 92);
            this.WorkParameter_asv_targetMV.Name = "WorkParameter_asv_targetMV";
            this.WorkParameter_asv_targetMV.Size = new System.Drawing.Size(172, 25);
            this.WorkParameter_asv_targetMV.TabIndex = 58;
            this.WorkParameter_asv_targetMV.Text = "目标分钟通气量：";
            this.WorkParameter_asv_targetMV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.WorkParameter_asv_targetMV.Visible = false;
            // 
            // Lab_asv_ExhaleSensity
            // 
            this.Lab_asv_ExhaleSensity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_asv_ExhaleSensity.AutoSize = true;
            this.Lab_asv_ExhaleSensity.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_asv_ExhaleSensity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_asv_ExhaleSensity.Location = new System.Drawing.Point(478, 92);
            this.Lab_asv_ExhaleSensity.Name = "Lab_asv_ExhaleSensity";
            this.Lab_asv_ExhaleSensity.Size = new System.Drawing.Size(132, 25);
            this.Lab_asv_ExhaleSensity.TabIndex = 57;
            this.Lab_asv_ExhaleSensity.Text = "呼气灵敏度值";
            this.Lab_asv_ExhaleSensity.Visible = false;
            // 
            // WorkParamter_asv_ExhaleSensity
            // 
            this.WorkParamter_asv_ExhaleSensity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParamter_asv_ExhaleSensity.AutoSize = true;
            this.WorkParamter_asv_ExhaleSensity.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParamter_asv_ExhaleSensity.Location = new System.Drawing.Point(344, 92);
            this.WorkParamter_asv_ExhaleSensity.Name = "WorkParamter_asv_ExhaleSensity";
            this.WorkParamter_asv_ExhaleSensity.Size = new System.Drawing.Size(132, 25);
            this.WorkParamter_asv_ExhaleSensity.TabIndex = 56;
            this.WorkParamter_asv_ExhaleSensity.Text = "呼气灵敏度：";
            this.WorkParamter_asv_ExhaleSensity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.WorkParamter_asv_ExhaleSensity.Visible = false;
            // 
            // WorkParameter_asv_MinPS
            // 
            this.WorkParameter_asv_MinPS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter_asv_MinPS.AutoSize = true;
            this.WorkParameter_asv_MinPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter_asv_MinPS.Location = new System.Drawing.Point(47, 92);
            this.WorkParameter_asv_MinPS.Name = "WorkParameter_asv_MinPS";
            this.WorkParameter_asv_MinPS.Size = new System.Drawing.Size(152, 25);
            this.WorkParameter_asv_MinPS.TabIndex = 55;
            this.WorkParameter_asv_MinPS.Text = "最小压力支持：";
            this.WorkParameter_asv_MinPS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.WorkParameter_asv_MinPS.Visible = false;
            // 
            // Lab_asv_MinPS
            // 
            this.Lab_asv_MinPS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_asv_MinPS.AutoSize = true;
            this.Lab_asv_MinPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_asv_MinPS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_asv_MinPS.Location = new System.Drawing.Point(177, 92);
            this.Lab_asv_MinPS.Name = "Lab_asv_MinPS";
            this.Lab_asv_MinPS.Size = new System.Drawing.Size(152, 25);
            this.Lab_asv_MinPS.TabIndex = 54;
            this.Lab_asv_MinPS.Text = "最小压力支持值";
            this.Lab_asv_MinPS.Visible = false;
            // 
            // WorkParameter_autoasv_MaxExPress
            // 
            this.WorkParameter_autoasv_MaxExPress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter_autoasv_MaxExPress.AutoSize = true;
            this.WorkParameter_autoasv_MaxExPress.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter_autoasv_MaxExPress.Location = new System.Drawing.Point(343, 13);
            this.WorkParameter_autoasv_MaxExPress.Name = "WorkParameter_autoasv_MaxExPress";
            this.WorkParameter_autoasv_MaxExPress.Size = new System.Drawing.Size(152, 25);
            this.WorkParameter_autoasv_MaxExPress.TabIndex = 53;
            this.WorkParameter_autoasv_MaxExPress.Text = "最大呼气压力：";
            this.WorkParameter_autoasv_MaxExPress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.WorkParameter_autoasv_MaxExPress.Visible = false;
            // 
            // Lab_ivops_MinInPress
            // 
            this.Lab_ivops_MinInPress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_ivops_MinInPress.AutoSize = true;
            this.Lab_ivops_MinInPress.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_ivops_MinInPress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_ivops_MinInPress.Location = new System.Drawing.Point(764, 92);
            this.Lab_ivops_MinInPress.Name = "Lab_ivops_MinInPress";
            this.Lab_ivops_MinInPress.Size = new System.Drawing.Size(158, 25);
            this.Lab_ivops_MinInPress.TabIndex = 51;
            this.Lab_ivops_MinInPress.Text = "ivops最小吸气值";
            this.Lab_ivops_MinInPress.Visible = false;
            // 
            // WorkParameter_ivops_MinInPress
            // 
            this.WorkParameter_ivops_MinInPress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter_ivops_MinInPress.AutoSize = true;
            this.WorkParameter_ivops_MinInPress.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter_ivops_MinInPress.Location = new System.Drawing.Point(630, 92);
            this.WorkParameter_ivops_MinInPress.Name = "WorkParameter_ivops_MinInPress";
            this.WorkParameter_ivops_MinInPress.Size = new System.Drawing.Size(152, 25);
            this.WorkParameter_ivops_MinInPress.TabIndex = 50;
            this.WorkParameter_ivops_MinInPress.Text = "最小吸气压力：";
            this.WorkParameter_ivops_MinInPress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.WorkParameter_ivops_MinInPress.Visible = false;
            // 
            // Lab_ivops_MaxInPress
            // 
            this.Lab_ivops_MaxInPress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_ivops_MaxInPress.AutoSize = true;
            this.Lab_ivops_MaxInPress.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_ivops_MaxInPress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_ivops_MaxInPress.Location = new System.Drawing.Point(477, 92);
            this.Lab_ivops_MaxInPress.Name = "Lab_ivops_MaxInPress";
            this.Lab_ivops_MaxInPress.Size = new System.Drawing.Size(158, 25);
            this.Lab_ivops_MaxInPress.TabIndex = 49;
            this.Lab_ivops_MaxInPress.Text = "ivops最大吸气值";
            this.Lab_ivops_MaxInPress.Visible = false;
            // 
            // WorkParameter_ivops_MaxInPress
            // 
            this.WorkParameter_ivops_MaxInPress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter_ivops_MaxInPress.AutoSize = true;
            this.WorkParameter_ivops_MaxInPress.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter_ivops_MaxInPress.Location = new System.Drawing.Point(343, 92);
            this.WorkParameter_ivops_MaxInPress.Name = "WorkParameter_ivops_MaxInPress";
            this.WorkParameter_ivops_MaxInPress.Size = new System.Drawing.Size(152, 25);
            this.WorkParameter_ivops_MaxInPress.TabIndex = 48;
            this.WorkParameter_ivops_MaxInPress.Text = "最大吸气压力：";
            this.WorkParameter_ivops_MaxInPress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.WorkParameter_ivops_MaxInPress.Visible = false;
            // 
            // WorkParameter_ivops
            // 
            this.WorkParameter_ivops.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter_ivops.AutoSize = true;
            this.WorkParameter_ivops.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter_ivops.Location = new System.Drawing.Point(343, 13);
            this.WorkParameter_ivops.Name = "WorkParameter_ivops";
            this.WorkParameter_ivops.Size = new System.Drawing.Size(93, 25);
            this.WorkParameter_ivops.TabIndex = 47;
            this.WorkParameter_ivops.Text = "iVOPS：";
            this.WorkParameter_ivops.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.WorkParameter_ivops.Visible = false;
            // 
            // Lab_ivops
            // 
            this.Lab_ivops.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_ivops.AutoSize = true;
            this.Lab_ivops.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_ivops.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_ivops.Location = new System.Drawing.Point(473, 13);
            this.Lab_ivops.Name = "Lab_ivops";
            this.Lab_ivops.Size = new System.Drawing.Size(93, 25);
            this.Lab_ivops.TabIndex = 46;
            this.Lab_ivops.Text = "iVOPS值";
            this.Lab_ivops.Visible = false;
            // 
            // Lab_inhaleTime
            // 
            this.Lab_inhaleTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_inhaleTime.AutoSize = true;
            this.Lab_inhaleTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_inhaleTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_inhaleTime.Location = new System.Drawing.Point(994, 13);
            this.Lab_inhaleTime.Name = "Lab_inhaleTime";
            this.Lab_inhaleTime.Size = new System.Drawing.Size(112, 25);
            this.Lab_inhaleTime.TabIndex = 45;
            this.Lab_inhaleTime.Text = "吸气时间值";
            this.Lab_inhaleTime.Visible = false;
            // 
            // WorkParameter_inhaleTime
            // 
            this.WorkParameter_inhaleTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter_inhaleTime.AutoSize = true;
            this.WorkParameter_inhaleTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter_inhaleTime.Location = new System.Drawing.Point(899, 13);
            this.WorkParameter_inhaleTime.Name = "WorkParameter_inhaleTime";
            this.WorkParameter_inhaleTime.Size = new System.Drawing.Size(112, 25);
            this.WorkParameter_inhaleTime.TabIndex = 44;
            this.WorkParameter_inhaleTime.Text = "吸气时间：";
            this.WorkParameter_inhaleTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.WorkParameter_inhaleTime.Visible = false;
            // 
            // Lab_IERate
            // 
            this.Lab_IERate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_IERate.AutoSize = true;
            this.Lab_IERate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_IERate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_IERate.Location = new System.Drawing.Point(147, 92);
            this.Lab_IERate.Name = "Lab_IERate";
            this.Lab_IERate.Size = new System.Drawing.Size(92, 25);
            this.Lab_IERate.TabIndex = 42;
            this.Lab_IERate.Text = "呼吸比值";
            this.Lab_IERate.Visible = false;
            // 
            // workParameter_IERate
            // 
            this.workParameter_IERate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.workParameter_IERate.AutoSize = true;
            this.workParameter_IERate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.workParameter_IERate.Location = new System.Drawing.Point(47, 92);
            this.workParameter_IERate.Name = "workParameter_IERate";
            this.workParameter_IERate.Size = new System.Drawing.Size(92, 25);
            this.workParameter_IERate.TabIndex = 41;
            this.workParameter_IERate.Text = "吸呼比：";
            this.workParameter_IERate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.workParameter_IERate.Visible = false;
            // 
            // Lab_Trigger_Sensitivity
            // 
            this.Lab_Trigger_Sensitivity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_Trigger_Sensitivity.AutoSize = true;
            this.Lab_Trigger_Sensitivity.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_Trigger_Sensitivity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_Trigger_Sensitivity.Location = new System.Drawing.Point(759, 66);
            this.Lab_Trigger_Sensitivity.Margin = new System.Windows.Forms.Padding(0);
            this.Lab_Trigger_Sensitivity.Name = "Lab_Trigger_Sensitivity";
            this.Lab_Trigger_Sensitivity.Size = new System.Drawing.Size(112, 25);
            this.Lab_Trigger_Sensitivity.TabIndex = 40;
            this.Lab_Trigger_Sensitivity.Text = "触发灵敏度";
            this.Lab_Trigger_Sensitivity.Visible = false;
            // 
            // WorkParameter_Trigger_Sensitivity
            // 
            this.WorkParameter_Trigger_Sensitivity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter_Trigger_Sensitivity.AutoSize = true;
            this.WorkParameter_Trigger_Sensitivity.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter_Trigger_Sensitivity.Location = new System.Drawing.Point(630, 66);
            this.WorkParameter_Trigger_Sensitivity.Margin = new System.Windows.Forms.Padding(0);
            this.WorkParameter_Trigger_Sensitivity.Name = "WorkParameter_Trigger_Sensitivity";
            this.WorkParameter_Trigger_Sensitivity.Size = new System.Drawing.Size(118, 25);
            this.WorkParameter_Trigger_Sensitivity.TabIndex = 39;
            this.WorkParameter_Trigger_Sensitivity.Text = "触发灵敏度:";
            this.WorkParameter_Trigger_Sensitivity.Visible = false;
            // 
            // Lab_BuckSlope
            // 
            this.Lab_BuckSlope.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_BuckSlope.AutoSize = true;
            this.Lab_BuckSlope.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_BuckSlope.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_BuckSlope.Location = new System.Drawing.Point(478, 66);
            this.Lab_BuckSlope.Margin = new System.Windows.Forms.Padding(0);
            this.Lab_BuckSlope.Name = "Lab_BuckSlope";
            this.Lab_BuckSlope.Size = new System.Drawing.Size(92, 25);
            this.Lab_BuckSlope.TabIndex = 38;
            this.Lab_BuckSlope.Text = "下降斜坡";
            this.Lab_BuckSlope.Visible = false;
            // 
            // WorkParameter_BuckSlope
            // 
            this.WorkParameter_BuckSlope.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter_BuckSlope.AutoSize = true;
            this.WorkParameter_BuckSlope.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter_BuckSlope.Location = new System.Drawing.Point(343, 66);
            this.WorkParameter_BuckSlope.Name = "WorkParameter_BuckSlope";
            this.WorkParameter_BuckSlope.Size = new System.Drawing.Size(112, 25);
            this.WorkParameter_BuckSlope.TabIndex = 37;
            this.WorkParameter_BuckSlope.Text = "下降斜坡：";
            this.WorkParameter_BuckSlope.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.WorkParameter_BuckSlope.Visible = false;
            // 
            // Lab_BoostSlope
            // 
            this.Lab_BoostSlope.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_BoostSlope.AutoSize = true;
            this.Lab_BoostSlope.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_BoostSlope.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_BoostSlope.Location = new System.Drawing.Point(147, 66);
            this.Lab_BoostSlope.Name = "Lab_BoostSlope";
            this.Lab_BoostSlope.Size = new System.Drawing.Size(92, 25);
            this.Lab_BoostSlope.TabIndex = 36;
            this.Lab_BoostSlope.Text = "上升斜坡";
            this.Lab_BoostSlope.Visible = false;
            // 
            // WorkParameter_BoostSlope
            // 
            this.WorkParameter_BoostSlope.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter_BoostSlope.AutoSize = true;
            this.WorkParameter_BoostSlope.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter_BoostSlope.Location = new System.Drawing.Point(47, 66);
            this.WorkParameter_BoostSlope.Name = "WorkParameter_BoostSlope";
            this.WorkParameter_BoostSlope.Size = new System.Drawing.Size(112, 25);
            this.WorkParameter_BoostSlope.TabIndex = 35;
            this.WorkParameter_BoostSlope.Text = "上升斜坡：";
            this.WorkParameter_BoostSlope.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.WorkParameter_BoostSlope.Visible = false;
            // 
            // WorkParameter_Breathing_Rate
            // 
            this.WorkParameter_Breathing_Rate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter_Breathing_Rate.AutoSize = true;
            this.WorkParameter_Breathing_Rate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter_Breathing_Rate.Location = new System.Drawing.Point(630, 39);
            this.WorkParameter_Breathing_Rate.Name = "WorkParameter_Breathing_Rate";
            this.WorkParameter_Breathing_Rate.Size = new System.Drawing.Size(112, 25);
            this.WorkParameter_Breathing_Rate.TabIndex = 34;
            this.WorkParameter_Breathing_Rate.Text = "呼吸频率：";
            this.WorkParameter_Breathing_Rate.Visible = false;
            // 
            // Lab_Breathing_Rate
            // 
            this.Lab_Breathing_Rate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_Breathing_Rate.AutoSize = true;
            this.Lab_Breathing_Rate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_Breathing_Rate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_Breathing_Rate.Location = new System.Drawing.Point(750, 39);
            this.Lab_Breathing_Rate.Margin = new System.Windows.Forms.Padding(0);
            this.Lab_Breathing_Rate.Name = "Lab_Breathing_Rate";
            this.Lab_Breathing_Rate.Size = new System.Drawing.Size(92, 25);
            this.Lab_Breathing_Rate.TabIndex = 33;
            this.Lab_Breathing_Rate.Text = "呼吸频率";
            this.Lab_Breathing_Rate.Visible = false;
            // 
            // WorkParameter3AutoS
            // 
            this.WorkParameter3AutoS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter3AutoS.AutoSize = true;
            this.WorkParameter3AutoS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter3AutoS.Location = new System.Drawing.Point(630, 13);
            this.WorkParameter3AutoS.Margin = new System.Windows.Forms.Padding(0);
            this.WorkParameter3AutoS.Name = "WorkParameter3AutoS";
            this.WorkParameter3AutoS.Size = new System.Drawing.Size(205, 25);
            this.WorkParameter3AutoS.TabIndex = 30;
            this.WorkParameter3AutoS.Text = "autos 最小呼气压力：";
            this.WorkParameter3AutoS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // WorkParameter2AutoS
            // 
            this.WorkParameter2AutoS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter2AutoS.AutoSize = true;
            this.WorkParameter2AutoS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter2AutoS.Location = new System.Drawing.Point(343, 13);
            this.WorkParameter2AutoS.Name = "WorkParameter2AutoS";
            this.WorkParameter2AutoS.Size = new System.Drawing.Size(205, 25);
            this.WorkParameter2AutoS.TabIndex = 29;
            this.WorkParameter2AutoS.Text = "autos 最大吸气压力：";
            this.WorkParameter2AutoS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // WorkParameter3Bpap
            // 
            this.WorkParameter3Bpap.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter3Bpap.AutoSize = true;
            this.WorkParameter3Bpap.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter3Bpap.Location = new System.Drawing.Point(630, 13);
            this.WorkParameter3Bpap.Name = "WorkParameter3Bpap";
            this.WorkParameter3Bpap.Size = new System.Drawing.Size(156, 25);
            this.WorkParameter3Bpap.TabIndex = 28;
            this.WorkParameter3Bpap.Text = "bpap呼气压力：";
            // 
            // WorkParameter2Bpap
            // 
            this.WorkParameter2Bpap.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter2Bpap.AutoSize = true;
            this.WorkParameter2Bpap.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter2Bpap.Location = new System.Drawing.Point(343, 13);
            this.WorkParameter2Bpap.Name = "WorkParameter2Bpap";
            this.WorkParameter2Bpap.Size = new System.Drawing.Size(156, 25);
            this.WorkParameter2Bpap.TabIndex = 27;
            this.WorkParameter2Bpap.Text = "bpap吸气压力：";
            this.WorkParameter2Bpap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // WorkParameter2Cpap
            // 
            this.WorkParameter2Cpap.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter2Cpap.AutoSize = true;
            this.WorkParameter2Cpap.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter2Cpap.Location = new System.Drawing.Point(343, 13);
            this.WorkParameter2Cpap.Name = "WorkParameter2Cpap";
            this.WorkParameter2Cpap.Size = new System.Drawing.Size(155, 25);
            this.WorkParameter2Cpap.TabIndex = 26;
            this.WorkParameter2Cpap.Text = "cpap治疗压力：";
            this.WorkParameter2Cpap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelConflict
            // 
            this.labelConflict.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConflict.AutoSize = true;
            this.labelConflict.BackColor = System.Drawing.Color.Yellow;
            this.labelConflict.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelConflict.Location = new System.Drawing.Point(96, 112);
            this.labelConflict.Name = "labelConflict";
            this.labelConflict.Size = new System.Drawing.Size(123, 25);
            this.labelConflict.TabIndex = 25;
            this.labelConflict.Text = "Data Conflict";
            this.labelConflict.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelConflict.Visible = false;
            // 
            // label_data_none
            // 
            this.label_data_none.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_data_none.AutoSize = true;
            this.label_data_none.BackColor = System.Drawing.Color.Yellow;
            this.label_data_none.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_data_none.Location = new System.Drawing.Point(96, 99);
            this.label_data_none.Name = "label_data_none";
            this.label_data_none.Size = new System.Drawing.Size(105, 25);
            this.label_data_none.TabIndex = 43;
            this.label_data_none.Text = "Data None";
            this.label_data_none.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_data_none.Visible = false;
            // 
            // Lab_WorkPara9
            // 
            this.Lab_WorkPara9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_WorkPara9.AutoSize = true;
            this.Lab_WorkPara9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_WorkPara9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_WorkPara9.Location = new System.Drawing.Point(759, 66);
            this.Lab_WorkPara9.Margin = new System.Windows.Forms.Padding(0);
            this.Lab_WorkPara9.Name = "Lab_WorkPara9";
            this.Lab_WorkPara9.Size = new System.Drawing.Size(63, 25);
            this.Lab_WorkPara9.TabIndex = 24;
            this.Lab_WorkPara9.Text = "数据9";
            // 
            // WorkParameter9
            // 
            this.WorkParameter9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter9.AutoSize = true;
            this.WorkParameter9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter9.Location = new System.Drawing.Point(630, 66);
            this.WorkParameter9.Margin = new System.Windows.Forms.Padding(0);
            this.WorkParameter9.Name = "WorkParameter9";
            this.WorkParameter9.Size = new System.Drawing.Size(118, 25);
            this.WorkParameter9.TabIndex = 23;
            this.WorkParameter9.Text = "呼气舒适度:";
            // 
            // Lab_WorkPara8
            // 
            this.Lab_WorkPara8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_WorkPara8.AutoSize = true;
            this.Lab_WorkPara8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_WorkPara8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_WorkPara8.Location = new System.Drawing.Point(478, 66);
            this.Lab_WorkPara8.Margin = new System.Windows.Forms.Padding(0);
            this.Lab_WorkPara8.Name = "Lab_WorkPara8";
            this.Lab_WorkPara8.Size = new System.Drawing.Size(63, 25);
            this.Lab_WorkPara8.TabIndex = 22;
            this.Lab_WorkPara8.Text = "数据8";
            // 
            // WorkParameter8
            // 
            this.WorkParameter8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter8.AutoSize = true;
            this.WorkParameter8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter8.Location = new System.Drawing.Point(343, 66);
            this.WorkParameter8.Name = "WorkParameter8";
            this.WorkParameter8.Size = new System.Drawing.Size(132, 25);
            this.WorkParameter8.TabIndex = 21;
            this.WorkParameter8.Text = "吸气灵敏度：";
            this.WorkParameter8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_WorkPara7
            // 
            this.Lab_WorkPara7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_WorkPara7.AutoSize = true;
            this.Lab_WorkPara7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_WorkPara7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_WorkPara7.Location = new System.Drawing.Point(147, 66);
            this.Lab_WorkPara7.Name = "Lab_WorkPara7";
            this.Lab_WorkPara7.Size = new System.Drawing.Size(63, 25);
            this.Lab_WorkPara7.TabIndex = 20;
            this.Lab_WorkPara7.Text = "数据7";
            // 
            // Lab_WorkPara6
            // 
            this.Lab_WorkPara6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_WorkPara6.AutoSize = true;
            this.Lab_WorkPara6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_WorkPara6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_WorkPara6.Location = new System.Drawing.Point(750, 39);
            this.Lab_WorkPara6.Margin = new System.Windows.Forms.Padding(0);
            this.Lab_WorkPara6.Name = "Lab_WorkPara6";
            this.Lab_WorkPara6.Size = new System.Drawing.Size(63, 25);
            this.Lab_WorkPara6.TabIndex = 19;
            this.Lab_WorkPara6.Text = "数据6";
            // 
            // Lab_WorkPara5
            // 
            this.Lab_WorkPara5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_WorkPara5.AutoSize = true;
            this.Lab_WorkPara5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_WorkPara5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_WorkPara5.Location = new System.Drawing.Point(478, 39);
            this.Lab_WorkPara5.Name = "Lab_WorkPara5";
            this.Lab_WorkPara5.Size = new System.Drawing.Size(63, 25);
            this.Lab_WorkPara5.TabIndex = 18;
            this.Lab_WorkPara5.Text = "数据5";
            // 
            // Lab_WorkPara4
            // 
            this.Lab_WorkPara4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_WorkPara4.AutoSize = true;
            this.Lab_WorkPara4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_WorkPara4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_WorkPara4.Location = new System.Drawing.Point(147, 39);
            this.Lab_WorkPara4.Name = "Lab_WorkPara4";
            this.Lab_WorkPara4.Size = new System.Drawing.Size(63, 25);
            this.Lab_WorkPara4.TabIndex = 17;
            this.Lab_WorkPara4.Text = "数据4";
            // 
            // Lab_WorkPara3
            // 
            this.Lab_WorkPara3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_WorkPara3.AutoSize = true;
            this.Lab_WorkPara3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_WorkPara3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_WorkPara3.Location = new System.Drawing.Point(759, 13);
            this.Lab_WorkPara3.Margin = new System.Windows.Forms.Padding(0);
            this.Lab_WorkPara3.Name = "Lab_WorkPara3";
            this.Lab_WorkPara3.Size = new System.Drawing.Size(63, 25);
            this.Lab_WorkPara3.TabIndex = 16;
            this.Lab_WorkPara3.Text = "数据3";
            // 
            // Lab_WorkPara2
            // 
            this.Lab_WorkPara2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_WorkPara2.AutoSize = true;
            this.Lab_WorkPara2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_WorkPara2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_WorkPara2.Location = new System.Drawing.Point(514, 13);
            this.Lab_WorkPara2.Name = "Lab_WorkPara2";
            this.Lab_WorkPara2.Size = new System.Drawing.Size(63, 25);
            this.Lab_WorkPara2.TabIndex = 15;
            this.Lab_WorkPara2.Text = "数据2";
            // 
            // Lab_WorkPara1
            // 
            this.Lab_WorkPara1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_WorkPara1.AutoSize = true;
            this.Lab_WorkPara1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_WorkPara1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_WorkPara1.Location = new System.Drawing.Point(150, 13);
            this.Lab_WorkPara1.Name = "Lab_WorkPara1";
            this.Lab_WorkPara1.Size = new System.Drawing.Size(63, 25);
            this.Lab_WorkPara1.TabIndex = 14;
            this.Lab_WorkPara1.Text = "数据1";
            // 
            // WorkParameter3
            // 
            this.WorkParameter3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter3.AutoSize = true;
            this.WorkParameter3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter3.Location = new System.Drawing.Point(630, 13);
            this.WorkParameter3.Name = "WorkParameter3";
            this.WorkParameter3.Size = new System.Drawing.Size(112, 25);
            this.WorkParameter3.TabIndex = 13;
            this.WorkParameter3.Text = "最小压力：";
            // 
            // WorkParameter7
            // 
            this.WorkParameter7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter7.AutoSize = true;
            this.WorkParameter7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter7.Location = new System.Drawing.Point(47, 66);
            this.WorkParameter7.Name = "WorkParameter7";
            this.WorkParameter7.Size = new System.Drawing.Size(112, 25);
            this.WorkParameter7.TabIndex = 12;
            this.WorkParameter7.Text = "释压水平：";
            this.WorkParameter7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // WorkParameter5
            // 
            this.WorkParameter5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter5.AutoSize = true;
            this.WorkParameter5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter5.Location = new System.Drawing.Point(343, 39);
            this.WorkParameter5.Name = "WorkParameter5";
            this.WorkParameter5.Size = new System.Drawing.Size(112, 25);
            this.WorkParameter5.TabIndex = 11;
            this.WorkParameter5.Text = "延迟时间：";
            this.WorkParameter5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // WorkParameter2
            // 
            this.WorkParameter2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter2.AutoSize = true;
            this.WorkParameter2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter2.Location = new System.Drawing.Point(343, 13);
            this.WorkParameter2.Name = "WorkParameter2";
            this.WorkParameter2.Size = new System.Drawing.Size(112, 25);
            this.WorkParameter2.TabIndex = 10;
            this.WorkParameter2.Text = "最大压力：";
            this.WorkParameter2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // WorkParameter6
            // 
            this.WorkParameter6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter6.AutoSize = true;
            this.WorkParameter6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter6.Location = new System.Drawing.Point(630, 39);
            this.WorkParameter6.Name = "WorkParameter6";
            this.WorkParameter6.Size = new System.Drawing.Size(112, 25);
            this.WorkParameter6.TabIndex = 9;
            this.WorkParameter6.Text = "呼气释压：";
            // 
            // WorkParameter4
            // 
            this.WorkParameter4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter4.AutoSize = true;
            this.WorkParameter4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter4.Location = new System.Drawing.Point(47, 39);
            this.WorkParameter4.Name = "WorkParameter4";
            this.WorkParameter4.Size = new System.Drawing.Size(112, 25);
            this.WorkParameter4.TabIndex = 8;
            this.WorkParameter4.Text = "起始压力：";
            this.WorkParameter4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // WorkParameter1
            // 
            this.WorkParameter1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter1.AutoSize = true;
            this.WorkParameter1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter1.Location = new System.Drawing.Point(47, 13);
            this.WorkParameter1.Name = "WorkParameter1";
            this.WorkParameter1.Size = new System.Drawing.Size(112, 25);
            this.WorkParameter1.TabIndex = 7;
            this.WorkParameter1.Text = "工作模式：";
            this.WorkParameter1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // WorkParameter_PressureSupport
            // 
            this.WorkParameter_PressureSupport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.WorkParameter_PressureSupport.AutoSize = true;
            this.WorkParameter_PressureSupport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.WorkParameter_PressureSupport.Location = new System.Drawing.Point(630, 39);
            this.WorkParameter_PressureSupport.Name = "WorkParameter_PressureSupport";
            this.WorkParameter_PressureSupport.Size = new System.Drawing.Size(112, 25);
            this.WorkParameter_PressureSupport.TabIndex = 31;
            this.WorkParameter_PressureSupport.Text = "压力支持：";
            this.WorkParameter_PressureSupport.Visible = false;
            // 
            // Lab_PressureSupport
            // 
            this.Lab_PressureSupport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_PressureSupport.AutoSize = true;
            this.Lab_PressureSupport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_PressureSupport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_PressureSupport.Location = new System.Drawing.Point(750, 39);
            this.Lab_PressureSupport.Margin = new System.Windows.Forms.Padding(0);
            this.Lab_PressureSupport.Name = "Lab_PressureSupport";
            this.Lab_PressureSupport.Size = new System.Drawing.Size(92, 25);
            this.Lab_PressureSupport.TabIndex = 32;
            this.Lab_PressureSupport.Text = "压力支持";
            this.Lab_PressureSupport.Visible = false;
            // 
            // label_Tidai_Volume
            // 
            this.label_Tidai_Volume.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_Tidai_Volume.AutoSize = true;
            this.label_Tidai_Volume.BackColor = System.Drawing.Color.Transparent;
            this.label_Tidai_Volume.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_Tidai_Volume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(175)))), ((int)(((byte)(236)))));
            this.label_Tidai_Volume.Location = new System.Drawing.Point(26, 424);
            this.label_Tidai_Volume.Margin = new System.Windows.Forms.Padding(0);
            this.label_Tidai_Volume.Name = "label_Tidai_Volume";
            this.label_Tidai_Volume.Size = new System.Drawing.Size(75, 25);
            this.label_Tidai_Volume.TabIndex = 27;
            this.label_Tidai_Volume.Text = "潮气量";
            this.label_Tidai_Volume.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_Tidai
            // 
            this.panel_Tidai.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Tidai.AutoSize = true;
            this.panel_Tidai.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_Tidai.Controls.Add(this.Lab_90Tidai);
            this.panel_Tidai.Controls.Add(this.Lab_50Tidai);
            this.panel_Tidai.Controls.Add(this.label_90Tidai);
            this.panel_Tidai.Controls.Add(this.label_50Tidai);
            this.panel_Tidai.Location = new System.Drawing.Point(131, 415);
            this.panel_Tidai.Name = "panel_Tidai";
            this.panel_Tidai.Size = new System.Drawing.Size(1157, 43);
            this.panel_Tidai.TabIndex = 28;
            // 
            // Lab_90Tidai
            // 
            this.Lab_90Tidai.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_90Tidai.AutoSize = true;
            this.Lab_90Tidai.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_90Tidai.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_90Tidai.Location = new System.Drawing.Point(461, 14);
            this.Lab_90Tidai.Name = "Lab_90Tidai";
            this.Lab_90Tidai.Size = new System.Drawing.Size(112, 25);
            this.Lab_90Tidai.TabIndex = 10;
            this.Lab_90Tidai.Text = "90%潮气量";
            // 
            // Lab_50Tidai
            // 
            this.Lab_50Tidai.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_50Tidai.AutoSize = true;
            this.Lab_50Tidai.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_50Tidai.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_50Tidai.Location = new System.Drawing.Point(151, 14);
            this.Lab_50Tidai.Name = "Lab_50Tidai";
            this.Lab_50Tidai.Size = new System.Drawing.Size(112, 25);
            this.Lab_50Tidai.TabIndex = 9;
            this.Lab_50Tidai.Text = "50%潮气量";
            // 
            // label_90Tidai
            // 
            this.label_90Tidai.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_90Tidai.AutoSize = true;
            this.label_90Tidai.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_90Tidai.Location = new System.Drawing.Point(343, 14);
            this.label_90Tidai.Name = "label_90Tidai";
            this.label_90Tidai.Size = new System.Drawing.Size(132, 25);
            this.label_90Tidai.TabIndex = 8;
            this.label_90Tidai.Text = "90%潮气量：";
            // 
            // label_50Tidai
            // 
            this.label_50Tidai.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_50Tidai.AutoSize = true;
            this.label_50Tidai.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_50Tidai.ForeColor = System.Drawing.Color.Black;
            this.label_50Tidai.Location = new System.Drawing.Point(48, 14);
            this.label_50Tidai.Name = "label_50Tidai";
            this.label_50Tidai.Size = new System.Drawing.Size(132, 25);
            this.label_50Tidai.TabIndex = 7;
            this.label_50Tidai.Text = "50%潮气量：";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.labelEventUnit, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.label_Breath_Event, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 611);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(122, 66);
            this.tableLayoutPanel3.TabIndex = 35;
            // 
            // labelEventUnit
            // 
            this.labelEventUnit.BackColor = System.Drawing.Color.Transparent;
            this.labelEventUnit.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelEventUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelEventUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(175)))), ((int)(((byte)(236)))));
            this.labelEventUnit.Location = new System.Drawing.Point(0, 39);
            this.labelEventUnit.Margin = new System.Windows.Forms.Padding(0);
            this.labelEventUnit.Name = "labelEventUnit";
            this.labelEventUnit.Size = new System.Drawing.Size(122, 20);
            this.labelEventUnit.TabIndex = 25;
            this.labelEventUnit.Text = "(Events/hour)";
            this.labelEventUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_Breath_Event
            // 
            this.label_Breath_Event.BackColor = System.Drawing.Color.Transparent;
            this.label_Breath_Event.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_Breath_Event.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_Breath_Event.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(175)))), ((int)(((byte)(236)))));
            this.label_Breath_Event.Location = new System.Drawing.Point(0, 14);
            this.label_Breath_Event.Margin = new System.Windows.Forms.Padding(0);
            this.label_Breath_Event.Name = "label_Breath_Event";
            this.label_Breath_Event.Size = new System.Drawing.Size(122, 25);
            this.label_Breath_Event.TabIndex = 6;
            this.label_Breath_Event.Text = "呼吸事件";
            this.label_Breath_Event.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label_xueyang
            // 
            this.label_xueyang.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_xueyang.AutoSize = true;
            this.label_xueyang.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_xueyang.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(175)))), ((int)(((byte)(236)))));
            this.label_xueyang.Location = new System.Drawing.Point(12, 743);
            this.label_xueyang.Margin = new System.Windows.Forms.Padding(0);
            this.label_xueyang.Name = "label_xueyang";
            this.label_xueyang.Size = new System.Drawing.Size(103, 25);
            this.label_xueyang.TabIndex = 36;
            this.label_xueyang.Text = "血氧/脉率";
            this.label_xueyang.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_xueyang
            // 
            this.panel_xueyang.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_xueyang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_xueyang.BackColor = System.Drawing.Color.Transparent;
            this.panel_xueyang.Controls.Add(this.Lab_MaxMailu);
            this.panel_xueyang.Controls.Add(this.label_MaxMailu);
            this.panel_xueyang.Controls.Add(this.Lab_90Mailu);
            this.panel_xueyang.Controls.Add(this.label_90Mailu);
            this.panel_xueyang.Controls.Add(this.Lab_spo_low88);
            this.panel_xueyang.Controls.Add(this.label_spo_low88);
            this.panel_xueyang.Controls.Add(this.Lab_AvgMailu);
            this.panel_xueyang.Controls.Add(this.label_AveMailu);
            this.panel_xueyang.Controls.Add(this.Lab_min_xueyang);
            this.panel_xueyang.Controls.Add(this.label_min_xueyang);
            this.panel_xueyang.Controls.Add(this.Lab_50xueyang);
            this.panel_xueyang.Controls.Add(this.label_50xueyang);
            this.panel_xueyang.Location = new System.Drawing.Point(131, 732);
            this.panel_xueyang.Name = "panel_xueyang";
            this.panel_xueyang.Size = new System.Drawing.Size(1157, 47);
            this.panel_xueyang.TabIndex = 37;
            // 
            // Lab_MaxMailu
            // 
            this.Lab_MaxMailu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_MaxMailu.AutoSize = true;
            this.Lab_MaxMailu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_MaxMailu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_MaxMailu.Location = new System.Drawing.Point(737, 26);
            this.Lab_MaxMailu.Name = "Lab_MaxMailu";
            this.Lab_MaxMailu.Size = new System.Drawing.Size(112, 25);
            this.Lab_MaxMailu.TabIndex = 20;
            this.Lab_MaxMailu.Text = "最大脉率值";
            // 
            // label_MaxMailu
            // 
            this.label_MaxMailu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_MaxMailu.AutoSize = true;
            this.label_MaxMailu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_MaxMailu.Location = new System.Drawing.Point(638, 26);
            this.label_MaxMailu.Name = "label_MaxMailu";
            this.label_MaxMailu.Size = new System.Drawing.Size(112, 25);
            this.label_MaxMailu.TabIndex = 19;
            this.label_MaxMailu.Text = "最大脉率：";
            // 
            // Lab_90Mailu
            // 
            this.Lab_90Mailu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_90Mailu.AutoSize = true;
            this.Lab_90Mailu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_90Mailu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_90Mailu.Location = new System.Drawing.Point(460, 26);
            this.Lab_90Mailu.Name = "Lab_90Mailu";
            this.Lab_90Mailu.Size = new System.Drawing.Size(112, 25);
            this.Lab_90Mailu.TabIndex = 18;
            this.Lab_90Mailu.Text = "90%脉率值";
            // 
            // label_90Mailu
            // 
            this.label_90Mailu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_90Mailu.AutoSize = true;
            this.label_90Mailu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_90Mailu.Location = new System.Drawing.Point(343, 26);
            this.label_90Mailu.Name = "label_90Mailu";
            this.label_90Mailu.Size = new System.Drawing.Size(112, 25);
            this.label_90Mailu.TabIndex = 17;
            this.label_90Mailu.Text = "90%脉率：";
            // 
            // Lab_spo_low88
            // 
            this.Lab_spo_low88.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_spo_low88.AutoSize = true;
            this.Lab_spo_low88.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_spo_low88.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_spo_low88.Location = new System.Drawing.Point(823, 1);
            this.Lab_spo_low88.Name = "Lab_spo_low88";
            this.Lab_spo_low88.Size = new System.Drawing.Size(32, 25);
            this.Lab_spo_low88.TabIndex = 16;
            this.Lab_spo_low88.Text = "秒";
            // 
            // label_spo_low88
            // 
            this.label_spo_low88.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_spo_low88.AutoSize = true;
            this.label_spo_low88.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_spo_low88.ForeColor = System.Drawing.Color.Black;
            this.label_spo_low88.Location = new System.Drawing.Point(638, 1);
            this.label_spo_low88.Name = "label_spo_low88";
            this.label_spo_low88.Size = new System.Drawing.Size(192, 25);
            this.label_spo_low88.TabIndex = 15;
            this.label_spo_low88.Text = "血氧低于88%时间：";
            // 
            // Lab_AvgMailu
            // 
            this.Lab_AvgMailu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_AvgMailu.AutoSize = true;
            this.Lab_AvgMailu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_AvgMailu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_AvgMailu.Location = new System.Drawing.Point(145, 27);
            this.Lab_AvgMailu.Name = "Lab_AvgMailu";
            this.Lab_AvgMailu.Size = new System.Drawing.Size(112, 25);
            this.Lab_AvgMailu.TabIndex = 14;
            this.Lab_AvgMailu.Text = "平均脉率值";
            // 
            // label_AveMailu
            // 
            this.label_AveMailu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_AveMailu.AutoSize = true;
            this.label_AveMailu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_AveMailu.Location = new System.Drawing.Point(47, 26);
            this.label_AveMailu.Name = "label_AveMailu";
            this.label_AveMailu.Size = new System.Drawing.Size(112, 25);
            this.label_AveMailu.TabIndex = 13;
            this.label_AveMailu.Text = "50%脉率：";
            // 
            // Lab_min_xueyang
            // 
            this.Lab_min_xueyang.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_min_xueyang.AutoSize = true;
            this.Lab_min_xueyang.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_min_xueyang.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_min_xueyang.Location = new System.Drawing.Point(461, 1);
            this.Lab_min_xueyang.Name = "Lab_min_xueyang";
            this.Lab_min_xueyang.Size = new System.Drawing.Size(112, 25);
            this.Lab_min_xueyang.TabIndex = 12;
            this.Lab_min_xueyang.Text = "最小血氧值";
            // 
            // label_min_xueyang
            // 
            this.label_min_xueyang.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_min_xueyang.AutoSize = true;
            this.label_min_xueyang.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_min_xueyang.Location = new System.Drawing.Point(343, 1);
            this.label_min_xueyang.Name = "label_min_xueyang";
            this.label_min_xueyang.Size = new System.Drawing.Size(112, 25);
            this.label_min_xueyang.TabIndex = 11;
            this.label_min_xueyang.Text = "最小血氧：";
            // 
            // Lab_50xueyang
            // 
            this.Lab_50xueyang.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_50xueyang.AutoSize = true;
            this.Lab_50xueyang.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Lab_50xueyang.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_50xueyang.Location = new System.Drawing.Point(153, 1);
            this.Lab_50xueyang.Name = "Lab_50xueyang";
            this.Lab_50xueyang.Size = new System.Drawing.Size(92, 25);
            this.Lab_50xueyang.TabIndex = 10;
            this.Lab_50xueyang.Text = "50%血氧";
            // 
            // label_50xueyang
            // 
            this.label_50xueyang.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_50xueyang.AutoSize = true;
            this.label_50xueyang.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_50xueyang.ForeColor = System.Drawing.Color.Black;
            this.label_50xueyang.Location = new System.Drawing.Point(47, 1);
            this.label_50xueyang.Name = "label_50xueyang";
            this.label_50xueyang.Size = new System.Drawing.Size(112, 25);
            this.label_50xueyang.TabIndex = 8;
            this.label_50xueyang.Text = "50%血氧：";
            // 
            // Btn_CreateReport
            // 
            this.Btn_CreateReport.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Btn_CreateReport.BackColor = System.Drawing.Color.White;
            this.Btn_CreateReport.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(176)))), ((int)(((byte)(236)))));
            this.Btn_CreateReport.Font = new System.Drawing.Font("宋体", 15F);
            this.Btn_CreateReport.ForeColor = System.Drawing.Color.White;
            this.Btn_CreateReport.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(233)))));
            this.Btn_CreateReport.Location = new System.Drawing.Point(541, 4);
            this.Btn_CreateReport.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_CreateReport.Name = "Btn_CreateReport";
            this.Btn_CreateReport.Radius = 60;
            this.Btn_CreateReport.Size = new System.Drawing.Size(200, 48);
            this.Btn_CreateReport.TabIndex = 28;
            this.Btn_CreateReport.Text = "生成报告";
            this.Btn_CreateReport.UseVisualStyleBackColor = false;
            this.Btn_CreateReport.Visible = false;
            this.Btn_CreateReport.Click += new System.EventHandler(this.Btn_CreateReport_Click);
            // 
            // LongInfor_Data
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(1440, 720);
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "LongInfor_Data";
            this.Size = new System.Drawing.Size(1452, 832);
            this.Load += new System.EventHandler(this.LongInfor_Data_Load);
            this.Resize += new System.EventHandler(this.LongInfor_Data_Resize);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel_bottom_note.ResumeLayout(false);
            this.panel_bottom_note.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel_IE_Rate.ResumeLayout(false);
            this.panel_IE_Rate.PerformLayout();
            this.panel_Respiratory_Rate.ResumeLayout(false);
            this.panel_Respiratory_Rate.PerformLayout();
            this.panel_Minute_Ventilation.ResumeLayout(false);
            this.panel_Minute_Ventilation.PerformLayout();
            this.panel_Device.ResumeLayout(false);
            this.panel_Device.PerformLayout();
            this.panel_UseTime.ResumeLayout(false);
            this.panel_UseTime.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel_usageTable.ResumeLayout(false);
            this.panel_usage_0_0.ResumeLayout(false);
            this.panel_usage_0_0.PerformLayout();
            this.panel_usage_0_1.ResumeLayout(false);
            this.panel_usage_0_1.PerformLayout();
            this.panel_usage_0_2.ResumeLayout(false);
            this.panel_usage_0_2.PerformLayout();
            this.panel_usage_1_0.ResumeLayout(false);
            this.panel_usage_1_0.PerformLayout();
            this.panel_usage_1_2.ResumeLayout(false);
            this.panel_usage_1_2.PerformLayout();
            this.panel_usage_1_1.ResumeLayout(false);
            this.panel_usage_1_1.PerformLayout();
            this.panel_usage_2_0.ResumeLayout(false);
            this.panel_usage_2_0.PerformLayout();
            this.panel_usage_2_1.ResumeLayout(false);
            this.panel_usage_2_1.PerformLayout();
            this.panel_Breath.ResumeLayout(false);
            this.panel_Breath.PerformLayout();
            this.panel_Leak.ResumeLayout(false);
            this.panel_Leak.PerformLayout();
            this.panel_ThrepyPress.ResumeLayout(false);
            this.panel_ThrepyPress.PerformLayout();
            this.panel_WorkParameter.ResumeLayout(false);
            this.panel_WorkParameter.PerformLayout();
            this.panel_Tidai.ResumeLayout(false);
            this.panel_Tidai.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel_xueyang.ResumeLayout(false);
            this.panel_xueyang.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
