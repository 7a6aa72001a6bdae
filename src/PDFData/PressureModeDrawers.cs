/*
 * Per-mode drawers fill the therapy-settings and therapy-statistics blocks of a PDF report for
 * ASV, AutoASV and a conflicting-mode case, each plugging into BaseTherapyModeDrawer through
 * overrides. Each settings or statistics method writes label/value pairs from SummaryData with
 * DrawLabelValue in two columns, the left at the passed posX and the right at a fixed x of 4.57,
 * moving posY down by 0.22 per row. The height overrides return those row counts times 0.22, so a
 * height must change whenever rows are added or removed. ASV and AutoASV draw real values only
 * when ASVand8CParameter.is8C is true. ConflictModeDrawer replaces the statistics layout with a
 * title and the event statistics only.
 */
namespace BelteTia.PDFData
{
    /// <summary>
    /// ASV模式绘制器
    /// </summary>
    public class ASVDrawer : BaseTherapyModeDrawer
    {
        /// <summary>
        /// Lays out four rows: prescribed EPAP; start pressure beside ramp time; rise and fall
        /// slope levels; maximum beside minimum pressure support. When is8C is false, only a single
        /// placeholder row is drawn and the method returns early.
        /// </summary>
        protected override void DrawSpecificSettings(PdfFileWriter.PdfContents contents, 
                                                   BelteTia.EDFFile.SummaryData summaryData,
                                                   PatientLableText labelText, 
                                                   double posX, double posY, 
                                                   System.Drawing.Color valueColor)
        {
            // Right-column x position, a fixed page coordinate rather than an offset from posX, so
            // the second column stays at the same place whatever posX the caller passes.
            double posX2 = 4.57;
            
            // Without the 8C parameter set, the therapy-mode label is shown with text saying the
            // mode is unsupported, in place of any settings.
            if (summaryData.ASVand8CParameter.is8C == false)
            {
                DrawLabelValue(contents, posX, posY, labelText.TherapyModeText, "不支持此模式", valueColor);
                return;
            }

            // 处方呼气压力
            DrawLabelValue(contents, posX, posY, labelText.PrescribedEPAPText, 
                          summaryData.ASVand8CParameter.ASVExPressure, valueColor);

            // Each row moves down by 0.22; four rows give the 0.88 returned by GetSettingsHeight.
            posY -= 0.22;

            // 起始压力和延时设置
            DrawLabelValue(contents, posX, posY, labelText.StartPressureText, 
                          summaryData.StartPressure, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.TimeInRampText, 
                          summaryData.DelayTime, valueColor);

            posY -= 0.22;

            // ramp升降的表现级别
            int boostSlope;
            // Slope values are held as strings; one that does not parse as an integer leaves its
            // cell blank, but posY still advances below, so the next row keeps its place. Parsed
            // values become level text through UserInfoModify.GetLevel.
            if (int.TryParse(summaryData.STParameter.BoostSlope, out boostSlope))
            {
                string levelText = UserInfoModify.GetLevel(boostSlope);
                DrawLabelValue(contents, posX, posY, labelText.BoostSlopeText, levelText, valueColor);
            }
            int buckSlope;
            if (int.TryParse(summaryData.STParameter.BuckSlope, out buckSlope))
            {
                string levelText = UserInfoModify.GetLevel(buckSlope);
                DrawLabelValue(contents, posX2, posY, labelText.BuckSlopeText, levelText, valueColor);
            }
            posY -= 0.22;
            // PS范围
            DrawLabelValue(contents, posX, posY, labelText.PressureSupporRangeText, 
                          summaryData.ASVand8CParameter.ASVMaxPS, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.MininumPressureSupportText, 
                          summaryData.ASVand8CParameter.ASVMinPS, valueColor);
        }

        /// <summary>
        /// Must equal the rows drawn in the full is8C layout times the row step: 4 × 0.22 = 0.88.
        /// </summary>
        protected override double GetSettingsHeight()
        {
            return 0.88; // 4行设置
        }

        /// <summary>
        /// Draws two rows: mean and 90% IPAP from MeanCurPressure1 and DidingPressure1, then mean
        /// and 90% EPAP from MeanCurPressure2 and DidingPressure2.
        /// </summary>
        protected override void DrawTherapyStatistics(PdfFileWriter.PdfContents contents, 
                                                    BelteTia.EDFFile.SummaryData summaryData,
                                                    PatientLableText labelText, 
                                                    double posX, double posY, 
                                                    System.Drawing.Color valueColor)
        {
            // Without the 8C set nothing is drawn here, matching the unsupported placeholder in
            // the settings block.
            if (!summaryData.ASVand8CParameter.is8C) return;
            
            double posX2 = 4.57;

            // 平均IPAP 与 90% IPAP
            DrawLabelValue(contents, posX, posY, labelText.MeanIPAPText, summaryData.MeanCurPressure1, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.DDIPAPText, summaryData.DidingPressure1, valueColor);

            posY -= 0.22;

            // 平均EPAP 与 90% EPAP
            DrawLabelValue(contents, posX, posY, labelText.MeanEPAPText, summaryData.MeanCurPressure2, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.DDEPAPText, summaryData.DidingPressure2, valueColor);
        }

        /// <summary>
        /// Two statistics rows × 0.22 = 0.44; this value is returned whether or not is8C holds.
        /// </summary>
        protected override double GetStatisticsHeight()
        {
            return 0.44; // ASV多了2行统计
        }
    }

    /// <summary>
    /// AutoASV模式绘制器
    /// </summary>
    public class AutoASVDrawer : BaseTherapyModeDrawer
    {
        /// <summary>
        /// Same four-row layout as ASVDrawer, except that the first row shows the AutoASV maximum
        /// and minimum EPAP side by side, and the pressure support range comes from the AutoASV
        /// fields.
        /// </summary>
        protected override void DrawSpecificSettings(PdfFileWriter.PdfContents contents, 
                                                   BelteTia.EDFFile.SummaryData summaryData,
                                                   PatientLableText labelText, 
                                                   double posX, double posY, 
                                                   System.Drawing.Color valueColor)
        {
            double posX2 = 4.57;

            // Same is8C guard as ASVDrawer: one placeholder row and no settings.
            if (summaryData.ASVand8CParameter.is8C == false)
            {
                DrawLabelValue(contents, posX, posY, labelText.TherapyModeText, "不支持此模式", valueColor);
                return;
            }

            // 处方呼气压力上下限
            DrawLabelValue(contents, posX, posY, labelText.MaximumEPAPText, 
                          summaryData.ASVand8CParameter.AutoASVMaxExPressure, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.MinimumEPAPText, 
                          summaryData.ASVand8CParameter.AutoASVMinExPressure, valueColor);

            posY -= 0.22;

            // 起始压力和延时设置
            DrawLabelValue(contents, posX, posY, labelText.StartPressureText, 
                          summaryData.StartPressure, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.TimeInRampText, 
                          summaryData.DelayTime, valueColor);

            posY -= 0.22;


            // ramp升降的表现级别
            int boostSlope;
            // An unparsable slope string leaves its cell empty, but the row is still used up by
            // the posY step after it.
            if (int.TryParse(summaryData.STParameter.BoostSlope, out boostSlope))
            {
                string levelText = UserInfoModify.GetLevel(boostSlope);
                DrawLabelValue(contents, posX, posY, labelText.BoostSlopeText, levelText, valueColor);
            }
            int buckSlope;
            if (int.TryParse(summaryData.STParameter.BuckSlope, out buckSlope))
            {
                string levelText = UserInfoModify.GetLevel(buckSlope);
                DrawLabelValue(contents, posX2, posY, labelText.BuckSlopeText, levelText, valueColor);
            }
            posY -= 0.22;

            // PS范围
            DrawLabelValue(contents, posX, posY, labelText.PressureSupporRangeText, 
                          summaryData.ASVand8CParameter.AutoASVMaxPS, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.MininumPressureSupportText, 
                          summaryData.ASVand8CParameter.AutoASVMinPS, valueColor);
        }

        /// <summary>
        /// 4 × 0.22, matching the four rows drawn above.
        /// </summary>
        protected override double GetSettingsHeight()
        {
            return 0.88; // 4行设置
        }

        /// <summary>
        /// Same statistics as ASVDrawer: an IPAP row, then an EPAP row, skipped entirely when is8C
        /// is false.
        /// </summary>
        protected override void DrawTherapyStatistics(PdfFileWriter.PdfContents contents, 
                                                    BelteTia.EDFFile.SummaryData summaryData,
                                                    PatientLableText labelText, 
                                                    double posX, double posY, 
                                                    System.Drawing.Color valueColor)
        {
            if (!summaryData.ASVand8CParameter.is8C) return;
            
            double posX2 = 4.57;

            // 平均IPAP 与 90% IPAP
            DrawLabelValue(contents, posX, posY, labelText.MeanIPAPText, summaryData.MeanCurPressure1, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.DDIPAPText, summaryData.DidingPressure1, valueColor);

            posY -= 0.22;

            // 平均EPAP 与 90% EPAP
            DrawLabelValue(contents, posX, posY, labelText.MeanEPAPText, summaryData.MeanCurPressure2, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.DDEPAPText, summaryData.DidingPressure2, valueColor);
        }

        /// <summary>
        /// 0.44 = 2 rows × 0.22 for the IPAP and EPAP rows.
        /// </summary>
        protected override double GetStatisticsHeight()
        {
            return 0.44; // 有2排额外设置 因此高度加0.44
        }
    }


    /// <summary>
    /// For conflicting mode information: the settings block shows one conflict row, and the
    /// statistics block shows only events.
    /// </summary>
    public class ConflictModeDrawer : BaseTherapyModeDrawer
    {
        /// <summary>
        /// Writes the therapy-mode label with the ModelConflict text as the single settings row.
        /// </summary>
        protected override void DrawSpecificSettings(PdfFileWriter.PdfContents contents, 
                                                   BelteTia.EDFFile.SummaryData summaryData,
                                                   PatientLableText labelText, 
                                                   double posX, double posY, 
                                                   System.Drawing.Color valueColor)
        {
            // 冲突模式只显示基本信息
            DrawLabelValue(contents, posX, posY, labelText.TherapyModeText, labelText.ModelConflict, valueColor);
        }

        /// <summary>
        /// One row × 0.22.
        /// </summary>
        protected override double GetSettingsHeight()
        {
            return 0.22; // 只有1行设置
        }

        /// <summary>
        /// Draws nothing; the DrawStatistics override in this class does not call it either.
        /// </summary>
        protected override void DrawTherapyStatistics(PdfFileWriter.PdfContents contents, 
                                                    BelteTia.EDFFile.SummaryData summaryData,
                                                    PatientLableText labelText, 
                                                    double posX, double posY, 
                                                    System.Drawing.Color valueColor)
        {
            // 冲突模式没有治疗统计，直接跳过
        }

        /// <summary>
        /// Replaces the base statistics layout: moves down 2.9 from the given posY, draws the
        /// section title shifted 0.3 left of posX, then moves 0.08 lower and hands off to
        /// DrawEventStatistics. For example, posY = 5.0 puts the title at 2.1 and the event
        /// statistics at 2.02.
        /// </summary>
        protected override void DrawStatistics(PdfFileWriter.PdfContents contents, 
                                             BelteTia.EDFFile.SummaryData summaryData,
                                             PatientLableText labelText, 
                                             double posX, double posY, 
                                             System.Drawing.Color valueColor)
        {
            // 重写统计绘制方法，跳过治疗统计部分
            posY -= 2.9; // 跳过统计区域的其他部分
            DrawUnderlinedTitle(contents, posX - 0.3, posY, labelText.StatisticsForTherapyText);
            posY -= 0.08;
            
            // 只绘制事件统计，不绘制治疗统计
            DrawEventStatistics(contents, summaryData, labelText, posX, posY, valueColor);
        }
    }
}
