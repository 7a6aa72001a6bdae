/*
 * Draws the APAP block of the therapy report. BaseTherapyModeDrawer.Draw writes the mode row and
 * then calls DrawSpecificSettings for the rows under it. DrawStatistics later calls
 * DrawTherapyStatistics. The two height methods tell the base class how far each block reaches
 * down the page, so they must match the rows drawn here. Each row is 0.22 below the previous one,
 * with a left column at posX and a right column at 4.57.
 */
using System;
using PdfFileWriter;
using BelteTia.EDFFile;
using System.Drawing;

namespace BelteTia.PDFData
{
    /// <summary>
    /// APAP模式绘制器
    /// </summary>
    public class APAPDrawer : BaseTherapyModeDrawer
    {
        protected override void DrawSpecificSettings(PdfFileWriter.PdfContents contents, SummaryData summaryData, PatientLableText labelText, double posX, double posY, Color valueColor)
        {
            // Right-hand column x, the same one the base class uses for its event rows.
            double posX2 = 4.57;

            // 自动窗口的最小压力和最大压力
            DrawLabelValue(contents, posX, posY, labelText.MinimumPressureSText, summaryData.MinPressure, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.MaximumPressureSText, summaryData.MaxPressure, valueColor);
            posY -= 0.22;

            // 起始压力、压力上升时间
            DrawLabelValue(contents, posX, posY, labelText.StartPressureText, summaryData.StartPressure, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.TimeInRampText, summaryData.DelayTime, valueColor);
            posY -= 0.22;

            // 舒压和舒压水平
            int depStatus;
            // A code that fails to parse leaves that cell blank. posY still moves down below, so
            // the humidifier and mask row keeps its place.
            if (Int32.TryParse(summaryData.Huqishiya, out depStatus))
            {
                DrawLabelValue(contents, posX, posY, labelText.DepStatusText, UserInfoModify.GetDEP(depStatus), valueColor);
            }
            if (Int32.TryParse(summaryData.Shiyashuiping, out depStatus))
            {
                DrawLabelValue(contents, posX2, posY, labelText.DepLevelText, UserInfoModify.GetDEPLevel(depStatus), valueColor);
            }
            posY -= 0.22;

            // 湿化器和面罩
            DrawLabelValue(contents, posX, posY, labelText.HumidifyText, UserInfoModify.GetLevel(summaryData.ShihuaqiLevel), valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.MaskText, UserInfoModify.GetMask(summaryData.Mianzhao), valueColor);
        }

        protected override double GetSettingsHeight()
        {
            // 5 rows × 0.22: mode, min/max pressure, start/ramp, DEP, and humidifier/mask.
            return 1.10;
        }

        protected override void DrawTherapyStatistics(PdfFileWriter.PdfContents contents, SummaryData summaryData, PatientLableText labelText, double posX, double posY, Color valueColor)
        {
            double posX2 = 4.57;

            // 平均压力、当前目标压力
            DrawLabelValue(contents, posX, posY, labelText.MeanPressureText, summaryData.MeanCurPressure1, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.DDPressureText, summaryData.DidingPressure1, valueColor);
            posY -= 0.22;

            // 最高压力
            DrawLabelValue(contents, posX, posY, labelText.MaximumPressureText, summaryData.MaximumPressure, valueColor);
        }

        /// <summary>
        /// Two rows, mean/target pressure and maximum pressure. DrawStatistics starts the event
        /// rows this far below the first of them.
        /// </summary>
        protected override double GetStatisticsHeight()
        {
            return 0.44; // APAP模式只有2行
        }
    }
}
