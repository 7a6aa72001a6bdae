/*
 * Lays out the period statistics page from top to bottom: a centered title, the analysis date
 * range, the therapy settings block for the active work mode, and a compliance table. DrawContent
 * passes a running Y, which decreases down the page, through each section. The settings block is
 * drawn by a drawer from TherapyModeDrawerFactory whose height is not read back, so
 * GetTherapySettingsHeight supplies a per-mode height to place the compliance section below it.
 * All drawing sits inside one saved graphics state.
 */
using System;
using System.Resources;
using System.Globalization;
using BelteTia.EDFFile;
using PdfFileWriter;

namespace BelteTia.PDFData
{
    /// <summary>
    /// 时段统计报表页面生成器
    /// </summary>
    public class StatisticsReportPageBuilder : BasePageBuilder
    {
        /// <summary>
        /// Supplies every figure on the page, along with the work mode that selects both the
        /// settings drawer and its height.
        /// </summary>
        private SummaryData summaryData;
        
        /// <summary>
        /// 构造函数
        /// </summary>
        public StatisticsReportPageBuilder(
            NewPatientInfo patient,
            TreatMentInfo treat,
            PatientLableText labelText,
            DataAnalysisHelper dataAnalysis,
            SummaryData summaryData) : base(patient, treat, labelText, dataAnalysis)
        {
            this.summaryData = summaryData;
        }

        /// <summary>
        /// 绘制页面内容
        /// </summary>
        protected override void DrawContent()
        {
            Contents.SaveGraphicsState();
            
            // 绘制标题 - 居中
            double currentY = 10.24;
            DrawBoldText(4.135, currentY,
                currentLabelText.StatisticsReportTitleText,
                fontSizeTitle, PdfFileWriter.TextJustify.Center);
            // Traced with a CPAP settings block: the title sits at 10.24, the period heading at
            // 9.84 and the dates at 9.54. The settings heading follows at 9.04 after the 0.5 gap,
            // the compliance heading at 7.54 (9.04 − 1.5), and its six rows run from 7.24 down to
            // 6.14 in 0.22 steps.
            currentY -= 0.4;
            
            // 1. 绘制分析周期 - 使用新建方法
            currentY = DrawAnalysisPeriod(currentY);
            currentY -= 0.5; // 分析周期与治疗设置间距
            
            // 2. 绘制治疗设置 - 使用新建方法
            DrawTherapySettings(currentY);
            
            // 3. 计算治疗设置实际占用的高度
            double therapySettingsHeight = GetTherapySettingsHeight();
            // Because the drawer's height is not read back, this table must match what each drawer
            // draws; a value that is too small makes the compliance section overlap the settings.
            currentY -= therapySettingsHeight; // 根据治疗设置高度动态调整
            
            // 4. 绘制依从性分析
            DrawComplianceAnalysis(currentY);
            
            Contents.RestoreGraphicsState();
        }
        
        /// <summary>
        /// 绘制分析周期 - 使用DrawUnderlinedTitle()和DrawLabelValuePair()
        /// </summary>
        private double DrawAnalysisPeriod(double startY)
        {
            // 使用新建的下划线标题方法
            DrawUnderlinedTitle(marginLeft, startY, currentLabelText.AnalysisPeriodText, fontSizeLeftTitle);
            double currentY = startY - 0.3; // 内容区域位置基于当前起始位置
            
            // 开始日期和结束日期 - 使用新建的键值对方法
            double secondColumnX = 4.435; // 第二列起始位置
            // All spaces are stripped from the datetimeFormat resource, so a format with a space
            // between its date and time parts prints them joined. The key must resolve, since
            // calling Replace on null would throw.
            string dateTimeFormat = MainForm.resourceManager.GetString("datetimeFormat", MainForm.cultureInfo).Replace(" ", "");
            DrawLabelValuePair(marginLeft1, currentY, currentLabelText.StartDateText,
                MainForm.SelectedDate.Begin.ToString(dateTimeFormat), textColor);
            DrawLabelValuePair(secondColumnX, currentY, currentLabelText.EndDateText,
                MainForm.SelectedDate.End.ToString(dateTimeFormat), textColor);

            // Returns the Y of the date row, not the space below it; DrawContent subtracts the 0.5
            // gap itself.
            return currentY;
        }
        
        /// <summary>
        /// 绘制治疗设置（使用新抽象框架）
        /// </summary>
        private void DrawTherapySettings(double startY)
        {
            // 绘制标题
            DrawUnderlinedTitle(marginLeft, startY, currentLabelText.SettingForThePeriodText, fontSizeLeftTitle);
            double currentY = startY - 0.3;

            double secondColumnX = marginLeft1; // 使用与第一列相同的起始位置
            string workModel = summaryData.WorkModel;
            // Only an empty string or "none" falls back to LastWorkModel. GetTherapySettingsHeight
            // repeats this rule, and the two must agree so the height matches the drawer chosen.
            if (workModel == "" || workModel == "none")
            {
                workModel = summaryData.LastWorkModel;
            }
            
            // 使用TherapyModeDrawerFactory创建正确的治疗模式绘制器
            ITherapyModeDrawer drawer = TherapyModeDrawerFactory.CreateDrawer(workModel);
            drawer.SetFont(normalFont, boldFont);
            drawer.Draw(Contents, summaryData, currentLabelText, secondColumnX, currentY, textColor);
        }
        
        /// <summary>
        /// 计算治疗设置实际占用的高度
        /// </summary>
        private double GetTherapySettingsHeight()
        {
            // 根据工作模式确定治疗设置块的高度
            string workModel = summaryData.WorkModel;
            if (workModel == "" || workModel == "none")
            {
                workModel = summaryData.LastWorkModel;
            }
            
            // Reached when both modes are empty, or when WorkModel is null, since null skips the
            // fallback. In that case the factory gives DrawTherapySettings the conflict-mode
            // drawer, while this method returns 1.5.
            if (string.IsNullOrEmpty(workModel))
                return 1.5; // 默认高度
                
            // The BPAP drawers draw a second iVOPS row on an 8-series device with iVOPS on.
            double iVOPSRow = summaryData.ASVand8CParameter.is8C && summaryData.ASVand8CParameter.iVOPSSwitch == "1" ? 0.22 : 0;
            // For example, BPAP-ST with is8C true and iVOPSSwitch equal to the string "1" gives
            // 1.88 + 0.22 = 2.10, the same as AutoBPAP-S. ASV and AutoASV never add the iVOPS row,
            // and unlisted modes take 1.88.
            switch (workModel)
            {
                case "CPAP":
                    return 1.5;
                case "APAP":
                    return 1.6;
                case "BPAP-S":
                    return 1.88 + iVOPSRow;
                case "AutoBPAP-S":
                    return 2.1;
                case "BPAP-T":
                    return 1.88 + iVOPSRow;
                case "BPAP-ST":
                    return 1.88 + iVOPSRow;
                case "ASV":
                    return 1.88;
                case "AutoASV":
                    return 1.88;
                default:
                    return 1.88;
            }
        }
        
        /// <summary>
        /// 绘制依从性分析
        /// </summary>
        private void DrawComplianceAnalysis(double startY)
        {
            ResourceManager resourceManager = MainForm.resourceManager;
            CultureInfo cultureInfo = MainForm.cultureInfo;
            
            // 依从性分析标题 - 应用新的下划线样式
            DrawUnderlinedTitle(marginLeft, startY, currentLabelText.ComplianceText, fontSizeLeftTitle);
            double currentY = startY - 0.3; // 标题与内容间距
            
            // 依从性数据 - 两列布局
            double secondColumnX = 4.435; // 第二列起始位置
            
            // 行1: 总天数 | 已使用天数
            DrawLabelValuePair(marginLeft1, currentY, currentLabelText.TotalDaysText,
                summaryData.DayCount.ToString(), textColor);
            DrawLabelValuePair(secondColumnX, currentY, currentLabelText.TotalDaysUsedText,
                summaryData.DayUsedCout.ToString(), textColor);
            // Each compliance row sits 0.22 below the previous one; the first three rows also
            // carry a second pair at x = 4.435.
            currentY -= 0.22;
            
            // 行2: 使用天数>4小时 | 使用天数<4小时
            DrawLabelValuePair(marginLeft1, currentY, currentLabelText.UsedDaysMoreThean4Text,
                summaryData.MoreThanFourCount.ToString(), textColor);
            DrawLabelValuePair(secondColumnX, currentY, currentLabelText.UsedDaysLessThean4Text,
                summaryData.LessThanForCount.ToString(), textColor);
            currentY -= 0.22;
            
            // 行3: 使用天数>4小时百分比 | 未使用天数
            DrawLabelValuePair(marginLeft1, currentY, currentLabelText.PercentOfMoreThan4Text,
                summaryData.Percent.ToString(), textColor);
            DrawLabelValuePair(secondColumnX, currentY, currentLabelText.DayNotUsedText,
                summaryData.UnUseCount.ToString(), textColor);
            currentY -= 0.22;
            
            // 行4: 总时间
            DrawLabelValuePair(marginLeft1, currentY, currentLabelText.TotalTimeText,
                FormatHours(summaryData.TotolHours), textColor);
            currentY -= 0.22;
            
            // 行5: 平均每日使用时间
            string averageDailyUsageText = resourceManager.GetString("label_Average_DailyUsage", cultureInfo)
                .Replace("\r\n", "").Replace("\n", "").Replace("\r", "");
            // These two labels come straight from resources with CR, LF and CRLF removed, so a
            // label written over several lines fits on one row. Their values are drawn as given,
            // unlike total time, which goes through FormatHours.
            DrawLabelValuePair(marginLeft1, currentY, averageDailyUsageText,
                summaryData.PerDayHours, textColor);
            currentY -= 0.22;
            
            // 行6: 已使用天数平均每日使用时间
            string averageUsedDaysUsageText = resourceManager.GetString("label_Mediam_DailyUsage", cultureInfo)
                .Replace("\r\n", "").Replace("\n", "").Replace("\r", "");
            DrawLabelValuePair(marginLeft1, currentY, averageUsedDaysUsageText,
                summaryData.PerDayHours_Useddays, textColor);
        }
        
        /// <summary>
        /// 格式化小时显示
        /// </summary>
        private string FormatHours(double hours)
        {
            // 将小时转换为"时:分"格式
            int totalMinutes = (int)Math.Round(hours * 60);
            // Minutes are rounded first, so any carry lands in the hour: 7.5 gives 450 minutes,
            // "7:30", and 1.999 gives 119.94, which rounds to 120, "2:00".
            int hourPart = totalMinutes / 60;
            int minutePart = totalMinutes % 60;
            return hourPart.ToString() + ":" + minutePart.ToString("D2");
        }
    }
}
