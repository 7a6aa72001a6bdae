/*
 * Shows a long-term therapy summary in a WinForms control: device details, the usage period and
 * day counts, therapy settings and pressures, respiratory event indices, leak, SpO2 and pulse.
 * SetData stores the analysis summary, queues UpdateParameterr on the UI thread, then picks a
 * display mode from the device-model and SpO2 flags. UpdateParameterr reads the shared Summary and
 * writes preformatted strings into the value labels. Model flags (CA, 8C, 5C, ASV/AutoASV, iVOPS)
 * decide which values are written and which earlier values are replaced, so the order of its
 * blocks matters. At the end it queues a second pass that realigns labels and repaints.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using BelteTia.EDFFile;
using BelteTia.Properties;
using BelteTia.UserControls;
using BelteTia.PDFData;

namespace BelteTia.ViewModel
{
    [DesignTimeVisible(true)]
    [ToolboxItem(true)]
    public partial class LongInfor_Data : UserControl
    {
        private EditPatientInfoHandle age;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel2;
        private RoundButton Btn_CreateReport;
        private BorderTableLayoutPanel tableLayoutPanel1;
        private Label label_Device_Infor;
        private Panel panel_Device;
        private Label label_DeviceNo;
        private Label label_Software;
        private Label Lab_DeviceID;
        private Label Lab_SoftwareVer;
        private Label label_UseTime_Infor;
        private Label Lab_WorkPara;
        private Label Lab_CurePre;
        private Label Lab_UseInfo;
        private Panel panel1;
        private Label Lab_UnuseDays;
        private Label Lab_LessDays;
        private Label label_UnUsed;
        private Label Lab_MoreDays;
        private Label Lab_Percent;
        private Label label_TotalDay;
        private Label Lab_AvrTime;
        private Label Lab_TotalTime;
        private Label label_TotalTime;
        private Label label_4HourPercent;
        private Label Lab_TotalDays;
        private Label label_AvgDayTime;
        private Label label_Less4Hour;
        private Label label_More4Hour;
        private Label label_LeakInfor;
        private Panel panel_Breath;
        private Label Lab_PB;
        private Label Lab_CSR;
        private Label Lab_CSA;
        private Label Lab_Snore;
        private Label Lab_HI;
        private Label Lab_AI;
        private Label Lab_AHI;
        private Label label29;
        private Label label_CSR;
        private Label label_HI_total;
        private Label label_cai;
        private Label label_AI_total;
        private Label label_Snore;
        private Label label_AHI_total;
        private Panel panel_Leak;
        private Label Lab_MaxLeak;
        private Label Lab_AvrLeak;
        private Label label_MaxLeak;
        private Label label_AvgLeak;
        private Panel panel_ThrepyPress;
        private Label CureParameter3Bpap;
        private Label CureParameter1Bpap;
        private Label CureParameter2Apap;
        private Label CureParameter1CApap;
        private Label Lab_CurePara4;
        private Label CureParameter4;
        private Label Lab_CurePara3;
        private Label CureParameter3;
        private Label Lab_CurePara2;
        private Label Lab_CurePara1;
        private Label CureParameter2;
        private Label CureParameter1;
        private Panel panel_WorkParameter;
        /// <summary>
        /// The work-parameter labels from here on are public, so code outside this control can set
        /// their text or visibility directly.
        /// </summary>
        public Label WorkParameter3AutoS;
        public Label WorkParameter2AutoS;
        public Label WorkParameter3Bpap;
        public Label WorkParameter2Bpap;
        public Label WorkParameter2Cpap;
        public Label labelConflict;
        public Label Lab_WorkPara9;
        public Label WorkParameter9;
        public Label Lab_WorkPara8;
        public Label WorkParameter8;
        public Label Lab_WorkPara7;
        public Label Lab_WorkPara6;
        public Label Lab_WorkPara5;
        public Label Lab_WorkPara4;
        public Label Lab_WorkPara3;
        public Label Lab_WorkPara2;
        public Label Lab_WorkPara1;
        public Label WorkParameter3;
        public Label WorkParameter7;
        public Label WorkParameter5;
        public Label WorkParameter2;
        public Label WorkParameter6;
        public Label WorkParameter4;
        public Label WorkParameter1;
        public Label WorkParameter_PressureSupport;
        public Label Lab_PressureSupport;
        private Label label_Tidai_Volume;
        private Panel panel_Tidai;
        private Label Lab_90Tidai;
        private Label Lab_50Tidai;
        private Label label_90Tidai;
        private Label label_50Tidai;
        private Label label_MinuteVentilation;
        private Panel panel_IE_Rate;
        private Label Lab_90IERate;
        private Label Lab_50IERate;
        private Label label_90IERate;
        private Label label_50IERate;
        private Label label_IE_Rate;
        private Panel panel_Respiratory_Rate;
        private Label Lab_90RespRate;
        private Label Lab_50RespRate;
        private Label label_90RespRate;
        private Label label_50RespRate;
        private Label label_Respiratory_Rate;
        private Panel panel_Minute_Ventilation;
        private Label Lab_90MinuteV;
        private Label Lab_50MinuteV;
        private Label label_90MinuteV;
        private Label label_50MinVen;
        public Label Lab_Trigger_Sensitivity;
        public Label WorkParameter_Trigger_Sensitivity;
        public Label Lab_BuckSlope;
        public Label WorkParameter_BuckSlope;
        public Label Lab_BoostSlope;
        public Label WorkParameter_BoostSlope;
        public Label WorkParameter_Breathing_Rate;
        public Label Lab_Breathing_Rate;
        public Label Lab_IERate;
        public Label workParameter_IERate;
        private TableLayoutPanel tableLayoutPanel3;
        private Label labelEventUnit;
        private Label label_Breath_Event;
        public Label label_data_none;
        private Label label_xueyang;
        private Panel panel_xueyang;
        private Label Lab_AvgMailu;
        private Label label_AveMailu;
        private Label Lab_min_xueyang;
        private Label label_min_xueyang;
        private Label Lab_50xueyang;
        private Label label_50xueyang;
        public Label Lab_inhaleTime;
        public Label WorkParameter_inhaleTime;
        public Label WorkParameter_ivops;
        public Label Lab_ivops;
        public Label Lab_ivops_MaxInPress;
        public Label WorkParameter_ivops_MaxInPress;
        public Label Lab_ivops_MinInPress;
        public Label WorkParameter_ivops_MinInPress;
        public Label WorkParameter_autoasv_MaxExPress;
        public Label WorkParameter_asv_MinPS;
        public Label Lab_asv_MinPS;
        public Label Lab_asv_ExhaleSensity;
        public Label WorkParamter_asv_ExhaleSensity;
        public Label Lab_asv_targetMV;
        public Label WorkParameter_asv_targetMV;
        public Label WorkParameter_ivops_targetFlow;
        public Label Lab_ivops_targetFlow;
        public Label Lab_ST_MinInhaleTime;
        public Label Lab_ST_MaxInhaleTime;
        public Label WorkParameter_ST_MinInhaleTime;
        public Label WorkParameter_ST_MaxInhaleTime;
        private Label label_deiceSN;
        private Label Lab_deviceSN;
        private Label Lab_TotalmeanLeak;
        private Label label_TotalmeanLeak;
        private Label Lab_MaxMailu;
        private Label label_MaxMailu;
        private Label Lab_90Mailu;
        private Label label_90Mailu;
        private Label Lab_spo_low88;
        private Label label_spo_low88;
        private Panel panel_UseTime;
        private Label Lab_UseTimer_Time;
        private Label label_UseTimer_Note;
        private Panel panel_bottom_note;
        private Label label_bottom_note_1;
        private Label Lab_Median_DailyUsage;
        private Label label_Mediam_DailyUsage;
        private TableLayoutPanel tableLayoutPanel_usageTable;
        private Panel panel_usage_0_0;
        private Panel panel_usage_0_1;
        private Panel panel_usage_0_2;
        private Panel panel_usage_1_0;
        private Panel panel_usage_1_2;
        private Panel panel_usage_1_1;
        private Panel panel_usage_2_0;
        private Panel panel_usage_2_1;
        private Label Lab_ohi;
        private Label label_ohi;
        private Label Lab_oai;
        private Label label_oai;
        private Label Lab_oahi;
        private Label label_oahi;
        private Label Lab_chi;
        private Label label_chi;
        private Label Lab_cahi;
        private Label label_cahi;

        #region Private
        /// <summary>
        /// 记录信息片最初的位置
        /// </summary>
        private void RecordOriginalPositions()
        {
            // -1 means the baseline is not yet recorded. Once set, later calls keep the first Top
            // values, so labels moved afterwards do not shift the baseline.
            if (originalAvgDayTimeTop == -1) // 首次记录
            {
                originalAvgDayTimeTop = label_AvgDayTime.Top;
                originalAvrTimeTop = Lab_AvrTime.Top;
            }

            // Checked apart from the average-time pair, so each baseline is captured the first
            // time its own sentinel is still -1.
            if (originalMediumDayTimeTop == -1) // 首次记录
            {
                originalMediumDayTimeTop = label_Mediam_DailyUsage.Top;
                originalMediumTimeTop = Lab_Median_DailyUsage.Top;
            }
        }
        #endregion

        #region public方法
        /// <summary>
        /// Selects between the "ST" and "Normal" layouts.
        /// </summary>
        public string ShowMode
        {
            set
            {
                // Any other value, including null, is ignored and leaves toMode as it was.
                if (value == "ST" || value == "Normal")
                {
                    toMode = value;
                }
            }
            // The getter reports showMode, which this setter never writes, so a value just set is
            // not what get returns.
            get { return showMode; }
        }
        /// <summary>
        /// 加载呼吸时间数据
        /// </summary>
        /// <param name="ana"></param>
        public void SetData(DataAnalysisHelper ana)
        {
            // SetData replaces the summary that every later UpdateParameterr call reads.
            Summary = ana.Summary;
            // The label fill is queued, not run, so it executes after checkShowMode and Invalidate
            // below, once the UI thread handles its messages.
            UpdatePare();

            // The four branches reduce to checkShowMode(!IsModelCA, IsSummaryGraphShowSpo): the
            // first argument is true only for non-CA models, and the second mirrors the SpO2 flag.
            if (SummaryGraphicsData.IsModelCA)
            {
                if (SummaryGraphicsData.IsSummaryGraphShowSpo)
                {
                    checkShowMode(false, true);
                }
                else
                {
                    checkShowMode(false, false);
                }
            }
            else
            {
                if (SummaryGraphicsData.IsSummaryGraphShowSpo)
                {
                    checkShowMode(true, true);
                }
                else
                {
                    checkShowMode(true, false);
                }
            }
            // Requests a repaint of the whole control; the queued label fill requests its own
            // repaint later.
            this.Invalidate();
        }
        /// <summary>
        /// 更新控件参数
        /// </summary>
        public void UpdatePare()
        {
            // Control.BeginInvoke needs the window handle, so this throws if the control has not
            // been created yet. It returns without waiting for UpdateParameterr.
            this.BeginInvoke(new Action(UpdateParameterr));
        }

        /// <summary>
        /// Fills every value label from Summary, in dependency order. Later blocks deliberately
        /// replace text written by earlier ones for 8C, iVOPS and 5C devices, and a final queued
        /// callback fixes alignment after the new text is laid out.
        /// </summary>
        public void UpdateParameterr()
        {          
            // Runs before the null check, so label positions are adjusted even when no summary has
            // been loaded.
            AdjustPostionOfLabs();
            
            if (Summary == null) return;

            CheckVisible();

            // 设备信息
            Lab_DeviceID.Text = Summary.DMode;
            Lab_SoftwareVer.Text = Summary.SoftwareVer;
            // Without a serial number, its caption and value are both hidden instead of showing an
            // empty field.
            if (string.IsNullOrEmpty(Summary.DeviceSN))
            {
                label_deiceSN.Visible = false;
                Lab_deviceSN.Visible = false;
            }
            else
            {
                Lab_deviceSN.Text = Summary.DeviceSN;
                label_deiceSN.Visible = true;
                Lab_deviceSN.Visible = true;
            }

            //使用时间
            string format = MainForm.resourceManager.GetString("datetimeFormat", MainForm.cultureInfo);
            // Chinese and Japanese hide the format hint and use a lighter gray Times New Roman
            // footnote. Every other culture shows the hint in a darker gray Microsoft Sans Serif.
            if (MainForm.cultureInfo.ToString() == "zh-CN" || MainForm.cultureInfo.ToString() == "ja")
            {
                label_UseTimer_Note.Visible = false;
                label_UseTimer_Note.Text = string.Empty;
                // 调整使用时间字体
                label_bottom_note_1.Font = new Font("Times New Roman", 9F, FontStyle.Italic);
                label_bottom_note_1.ForeColor = Color.FromArgb(128, 128, 128);
            }
            else
            {
                label_UseTimer_Note.Visible = true;
                // The hint repeats the resource format twice in upper case; a format of
                // "dd/MM/yyyy" would give "(DD/MM/YYYY - DD/MM/YYYY)".
                label_UseTimer_Note.Text = "(" + (format + " - " + format).ToUpper() + ")";
                // 调整使用时间字体
                label_bottom_note_1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Italic);
                label_bottom_note_1.ForeColor = Color.FromArgb(102, 102, 102);
            }
            // Both ends of the usage period use the same culture-specific format as the hint
            // above.
            Lab_UseTimer_Time.Text = Summary.TimeDuration_Pair.Begin.ToString(format) + " - " + Summary.TimeDuration_Pair.End.ToString(format);
            //治疗参数

            if (Summary.WorkModel =="" || Summary.WorkModel == "none")
            {
                // An empty or "none" current mode falls back to the last recorded mode.
                Lab_WorkPara1.Text = Summary.LastWorkModel;
            }
            else
            {
                Lab_WorkPara1.Text = Summary.WorkModel;
            }
            Lab_WorkPara2.Text = Summary.MaxPressure;
            Lab_WorkPara3.Text = Summary.MinPressure;
            Lab_WorkPara4.Text = Summary.StartPressure;
            Lab_WorkPara5.Text = Summary.DelayTime;

            // The parameters below share one pattern: "Conflict" or an empty string blanks the
            // label, and any other value is mapped through a UserInfoModify lookup.
            if (Summary.Huqishiya == "Conflict" || Summary.Huqishiya=="")
            {
                Lab_WorkPara6.Text = "";
            }
            else
            {
                // The value must then be an integer string, because int.Parse throws on anything
                // else.
                Lab_WorkPara6.Text = UserInfoModify.GetDEP(int.Parse(Summary.Huqishiya));
            }

            if (Summary.Shiyashuiping == "Conflict" || Summary.Shiyashuiping == "")
            {
                Lab_WorkPara7.Text = "";
            }
            else
            {
                Lab_WorkPara7.Text = UserInfoModify.GetDEPLevel(int.Parse(Summary.Shiyashuiping));
            }


            if (Summary.Huqilingmin == "Conflict" || Summary.Huqilingmin=="")
            {
                Lab_WorkPara8.Text = "";
            }
            else
            {
                Lab_WorkPara8.Text = UserInfoModify.GetLevel(int.Parse(Summary.Huqilingmin));
            }
            
            if (Summary.Huqishushi == "Conflict" || Summary.Huqishushi=="")
            {
                Lab_WorkPara9.Text = "";
            }
            else
            {
                Lab_WorkPara9.Text = UserInfoModify.GetLevel(int.Parse(Summary.Huqishushi));
            }

            // 更新ST数据
            if (Summary.STParameter.TriSen == "Conflict" || Summary.STParameter.TriSen == "")
            {
                // The ST trigger, boost and buck settings follow the same Conflict/empty rule and
                // are mapped with GetLevel.
                Lab_Trigger_Sensitivity.Text = "";
            }
            else
            {
                Lab_Trigger_Sensitivity.Text = UserInfoModify.GetLevel(int.Parse(Summary.STParameter.TriSen));
            }
            if (Summary.STParameter.BoostSlope == "Conflict" || Summary.STParameter.BoostSlope == "")
            {
                Lab_BoostSlope.Text = "";
            }
            else
            {
                Lab_BoostSlope.Text = UserInfoModify.GetLevel(int.Parse(Summary.STParameter.BoostSlope));
            }
            if (Summary.STParameter.BuckSlope == "Conflict" || Summary.STParameter.BuckSlope == "")
            {
                Lab_BuckSlope.Text = "";
            }
            else
            {
                Lab_BuckSlope.Text = UserInfoModify.GetLevel(int.Parse(Summary.STParameter.BuckSlope));
            }

            // Breathing rate, I:E settings and the percentile panels are filled only for non-CA
            // models. For CA models these labels keep their previous text.
            if (!SummaryGraphicsData.IsModelCA)
            {
                if (Summary.STParameter.BreathRate == "Conflict" || Summary.STParameter.BreathRate == "")
                {
                    Lab_Breathing_Rate.Text = "";
                }
                else
                {
                    Lab_Breathing_Rate.Text = Summary.STParameter.BreathRate;
                }

                // The prefix is added whatever BreathRatio holds, so an empty ratio shows as "1 :
                // ".
                Lab_IERate.Text = "1 : " + Summary.STParameter.BreathRatio;

                // Each percentile pair holds the 50th value in Begin and the 90th in End. A null
                // pair means the data was not sent, and both labels are blanked.
                if (Summary.STParameter.ChaoqiP5090 != null)//潮气 Tidal Volume
                {
                    Lab_50Tidai.Text = Summary.STParameter.ChaoqiP5090.Begin.ToString("f1") + " mL";
                    Lab_90Tidai.Text = Summary.STParameter.ChaoqiP5090.End.ToString("f1") + " mL";
                }
                else//选择不发送
                {
                    Lab_50Tidai.Text = "";
                    Lab_90Tidai.Text = "";
                }

                if (Summary.STParameter.FztqP5090 != null)//分钟通气量
                {
                    Lab_50MinuteV.Text = Summary.STParameter.FztqP5090.Begin.ToString("f1") + " L/min";
                    Lab_90MinuteV.Text = Summary.STParameter.FztqP5090.End.ToString("f1") + " L/min";
                }
                else//选择不发送
                {
                    Lab_50MinuteV.Text = "";
                    Lab_90MinuteV.Text = "";
                }

                if (Summary.STParameter.BreathRate5090 != null)//呼吸频率
                {
                    Lab_50RespRate.Text = Summary.STParameter.BreathRate5090.Begin.ToString("f1");
                    Lab_90RespRate.Text = Summary.STParameter.BreathRate5090.End.ToString("f1");
                }
                else//选择不发送
                {
                    Lab_50RespRate.Text = "";
                    Lab_90RespRate.Text = "";
                }

                if (Summary.STParameter.Xihubi5090 != null)//吸呼比
                {
                    // Values under 0.01 show "0 : 1" and keep the division below away from zero or
                    // near-zero divisors.
                    if (Summary.STParameter.Xihubi5090.Begin < 0.01)
                    {
                        Lab_50IERate.Text = "0 : 1";
                    }
                    else
                    {
                        double ratio50 = 100 / (Summary.STParameter.Xihubi5090.Begin);
                        // Truncated, not rounded: Begin = 35 gives 100 / 35 = 2.857…, times 10 =
                        // 28.57, truncated to 28, shown as "1 : 2.8" where rounding would give
                        // 2.9.
                        Lab_50IERate.Text = "1 : " + (Math.Truncate(ratio50 * 10) / 10).ToString("f1"); //截断数字保留一位小数
                    }
                    if (Summary.STParameter.Xihubi5090.End < 0.01)
                    {
                        Lab_90IERate.Text = "0 : 1";
                    }
                    else
                    {
                        double ratio90 = 100 / (Summary.STParameter.Xihubi5090.End);
                        Lab_90IERate.Text = "1 : " + (Math.Truncate(ratio90 * 10) / 10).ToString("f1"); //截断数字保留一位小数
                    }

                }
                else//选择不发送
                {
                    Lab_50IERate.Text = "";
                    Lab_90IERate.Text = "";
                }
            }

            #region 8C机型的额外参数处理
            // 8C机型的额外参数处理
            if (Summary.ASVand8CParameter.is8C)
            {
                // 8C devices fill their extra fields. Any iVOPS switch value other than "0",
                // including an empty string, shows ON.
                Lab_inhaleTime.Text = Summary.ASVand8CParameter.InhaleTime;
                // iVOPS的开关
                Lab_ivops.Text = Summary.ASVand8CParameter.iVOPSSwitch == "0" ? "OFF" : "ON";
                Lab_ivops_MaxInPress.Text = Summary.ASVand8CParameter.iVOPSMaxInPressure;
                Lab_ivops_MinInPress.Text = Summary.ASVand8CParameter.iVOPSMinInPressure;
                
                //修改iVOPS Test Results中的MinPS
                if(Summary.WorkModel == "ASV"){
                    // The minimum pressure support comes from the ASV fields only in ASV mode.
                    // Every other mode, not just AutoASV, uses the AutoASV fields.
                    Lab_asv_MinPS.Text = Summary.ASVand8CParameter.ASVMinPS;
                }else{
                    Lab_asv_MinPS.Text= Summary.ASVand8CParameter.AutoASVMinPS;
                }

                Lab_ivops_targetFlow.Text = Summary.ASVand8CParameter.TargetFlow;

                // ST/ASVST报告屏显示吸气时间的最大最小值。
                Lab_ST_MaxInhaleTime.Text = Summary.ASVand8CParameter.ST8CMaxInhaleTime;
                Lab_ST_MinInhaleTime.Text = Summary.ASVand8CParameter.ST8CMinInhaleTime;


                // ASV/AutoASV/ST的呼气灵敏度
                if (Summary.Huqilingmin == "Conflict")
                {
                    // Blanked as in the Lab_WorkPara8 branch, because int.Parse would throw on it.
                    Lab_asv_ExhaleSensity.Text = "";
                }
                else if (!string.IsNullOrEmpty(Summary.Huqilingmin))
                {
                    // An empty sensitivity leaves the label's earlier text unchanged, unlike the
                    // Conflict case, which blanks it.
                    Lab_asv_ExhaleSensity.Text = UserInfoModify.GetLevel(int.Parse(Summary.Huqilingmin));
                }

                // ASV/AutoASV相关参数
                if (Summary.ASVand8CParameter.isASVorAutoASV)
                {
                    // Target minute ventilation and pressure support are set here only for
                    // ASV/AutoASV. The guard before the generic pressure-support assignment below
                    // keeps these values from being overwritten.
                    Lab_asv_targetMV.Text = Summary.ASVand8CParameter.TargetMV;
                    // 压力支持
                    if (Summary.WorkModel == "ASV")
                    {
                        Lab_PressureSupport.Text = Summary.ASVand8CParameter.ASVMaxPS;
                    }
                    else
                    {
                        // 自动ASV的模式单独显示
                        Lab_PressureSupport.Text = Summary.ASVand8CParameter.AutoASVMaxPS;
                    }
                }

                // iVOPS开启的情况下，呼气压的显示为4个压力中的一个
                if (Summary.ASVand8CParameter.iVOPSSwitch == "1")
                {
                    // Replaces the minimum pressure written into Lab_WorkPara3 earlier, so this
                    // must stay after that assignment.
                    Lab_WorkPara3.Text = Summary.ASVand8CParameter.ASVExPressure;
                }

            }
            #endregion
            // 处理5C模式的参数
            if (Summary.is5C)
            {
                // Runs after the 8C block, so if both flags are set, the 5C inhale times win.
                Lab_inhaleTime.Text = Summary.extend5CParameter.InhaleTime;
                Lab_ST_MaxInhaleTime.Text = Summary.extend5CParameter.ST5CMaxInhaleTime;
                Lab_ST_MinInhaleTime.Text = Summary.extend5CParameter.ST5CMinInhaleTime;
            }

            //治疗压力
            Lab_CurePara1.Text = Summary.MeanCurPressure1;
            Lab_CurePara2.Text = Summary.DidingPressure1;
            Lab_CurePara3.Text = Summary.MeanCurPressure2;
            Lab_CurePara4.Text = Summary.DidingPressure2;

            // iVOPS的下，ASV/AutoASV可能变化
            if (!(Summary.ASVand8CParameter.is8C && Summary.ASVand8CParameter.isASVorAutoASV))
            {
                // Skipped for 8C ASV/AutoASV, because that block already set pressure support from
                // the mode-specific maximum.
                Lab_PressureSupport.Text = Summary.AutosPressureSupport;
            }



            // 使用时间小于四小时的天数比
            Lab_TotalDays.Text = Summary.DayCount.ToString("#0");
            // The "#0" format prints at least one digit, so a count of zero shows "0" rather than
            // an empty string.
            Lab_MoreDays.Text = Summary.MoreThanFourCount.ToString("#0");
            Lab_LessDays.Text = Summary.LessThanForCount.ToString("#0");

            //总用时

            // Rounded to whole minutes before the split into h:mm, so 1.999 h shows "2:00".
            int totalminnute = (int)Math.Round(Summary.TotolHours * 60);
            // 7.5 h gives 450 min, shown as "7:30". Math.Round uses banker's rounding, so an exact
            // half minute rounds to the even neighbour.
            Lab_TotalTime.Text = (totalminnute / 60).ToString() + ":" + (totalminnute % 60).ToString("D2");
            // Average and median daily usage come preformatted from the summary and are shown as
            // is.
            Lab_AvrTime.Text = Summary.PerDayHours;
            Lab_Median_DailyUsage.Text = Summary.PerDayHours_Useddays;


            Lab_Percent.Text = Summary.Percent;

            //不用机天数
            Lab_UnuseDays.Text = Summary.UnUseCount.ToString("#0");

            //呼吸相关参数

            if (SummaryGraphicsData.IsUsedForDD)
            {
                // This style adds composite indices: AI includes central apneas, HI includes
                // central hypopneas, CAHI = CSA + CHI and OAHI = AI + HI, using the obstructive
                // parts only.
                Lab_AHI.Text = Summary.AHi_total;
                Lab_AI.Text = (Convert.ToDouble(Summary.Ai) + Convert.ToDouble(Summary.Csa)).ToString();
                Lab_HI.Text = (Convert.ToDouble(Summary.Hi) + Convert.ToDouble(Summary.Chi)).ToString();

                Lab_CSA.Text = Summary.Csa;
                Lab_cahi.Text = (Convert.ToDouble(Summary.Csa) + Convert.ToDouble(Summary.Chi)).ToString();
                // When the flag is off, "--" is shown for CHI, but the CHI value still counts in
                // the HI and CAHI sums above.
                if (Summary.Is_ShowChiFlag)
                {
                    Lab_chi.Text = Summary.Chi;
                }
                else
                {
                    Lab_chi.Text = "--";
                }

                Lab_oahi.Text = (Convert.ToDouble(Summary.Ai) + Convert.ToDouble(Summary.Hi)).ToString();
                Lab_oai.Text = Summary.Ai;
                Lab_ohi.Text = Summary.Hi;
            }
            else
            {
                // AHI comes from AHi here, not AHi_total, and HI is the raw Hi value without CHI.
                Lab_AHI.Text = Summary.AHi;
                Lab_AI.Text = (Convert.ToDouble(Summary.Ai) + Convert.ToDouble(Summary.Csa)).ToString();
                Lab_HI.Text = Summary.Hi;

                // The standard style shows AHI, AI, HI and CSA; the obstructive/central labels are hidden
                // (CheckVisible), and CSR is filled below for every style.
                Lab_CSA.Text = Summary.Csa;
            }

            // French inserts a phrase between the CSR percentage and the CSR value. Every other
            // culture joins the two strings directly.
            if (MainForm.cultureInfo.ToString() == "fr")
            {
                Lab_CSR.Text = Summary.CsrPercent + " temps d’utilisation" + Summary.Csr;
            }
            else
            {
                Lab_CSR.Text = Summary.CsrPercent + Summary.Csr;
            }
            Lab_Snore.Text = Summary.Snore;
            Lab_PB.Text = Summary.Pb;



            //漏气
            if (Summary.LeakPercent50 != "")
            {
                // Only the 50th-percentile value is tested. When it is present, all three leak
                // fields get the unit, even if the 90th or average value is empty.
                Lab_AvrLeak.Text = Summary.LeakPercent50 + " L/min";
                Lab_MaxLeak.Text = Summary.LeakPercent90 + " L/min";
                Lab_TotalmeanLeak.Text = Summary.AvgLeak + " L/min";
            }
            else
            {
                Lab_AvrLeak.Text = "";
                Lab_MaxLeak.Text = "";
                Lab_TotalmeanLeak.Text = "";
            }

            //血氧信息及脉率信息
            if (Summary.Xueyang50 != "")
            {
                // Each SpO2 and pulse field is tested on its own. An empty value shows a zero
                // placeholder ("0.0%", "0" or "0.0") instead of a blank.
                Lab_50xueyang.Text = Summary.Xueyang50 + "%";
            }
            else
            {
                Lab_50xueyang.Text = "0.0%";
            }
            if (Summary.XueyangMin != "")
            {
                Lab_min_xueyang.Text = Summary.XueyangMin + "%";
            }
            else
            {
                Lab_min_xueyang.Text = "0.0%";
            }
            if (Summary.XueyangLow88 != "")
            {
                Lab_spo_low88.Text = Summary.XueyangLow88;
            }
            else
            {
                Lab_spo_low88.Text = "0";
            }

            if (Summary.MailuAvg != "")
            {
                Lab_AvgMailu.Text = Summary.MailuAvg;
            }
            else
            {
                Lab_AvgMailu.Text = "0.0";
            }
            if (Summary.Mailu90 != "")
            {
                Lab_90Mailu.Text = Summary.Mailu90;
            }
            else
            {
                Lab_90Mailu.Text = "0.0";
            }
            if (Summary.MailuMax != "")
            {
                Lab_MaxMailu.Text = Summary.MailuMax;
            }
            else
            {
                Lab_MaxMailu.Text = "0.0";
            }

            #region double check

            // Invalidates only the region given by tableLayoutPanel1's client rectangle, in this
            // control's coordinates.
            this.Invalidate(tableLayoutPanel1.ClientRectangle);

            // Queued so that it runs after the label text changes above have been processed, when
            // the new sizes can be measured.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                // Any exception from the alignment pass is swallowed, leaving the layout as it
                // was.
                try
                {
                    // Skips the pass if the control or either reference label has no handle yet,
                    // or if the control is hidden or not fully created.
                    if (IsHandleCreated && Created && Visible && label_AvgDayTime != null &&
                        label_AvgDayTime.IsHandleCreated && label_More4Hour != null &&
                        label_More4Hour.IsHandleCreated)
                    {
                        // This sleep runs on the UI thread, so the control does not respond for
                        // 200 ms before the alignment is run and repainted synchronously by
                        // Refresh.
                        System.Threading.Thread.Sleep(200);
                        AdjustLabelAlignment();
                        this.Refresh();
                    }
                }
                catch (Exception)
                {
                }
            }));

            #endregion
        }
        #endregion

    }
}
