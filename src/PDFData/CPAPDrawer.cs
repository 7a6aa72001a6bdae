/*
 * Draws the CPAP block of the report for the base class template. The prescribed pressure gets no
 * row of its own. It is placed in the right column of the mode row drawn by Draw, one row above
 * where the settings start. The settings then need three more rows, so with the mode row the
 * settings height is 0.88, and the statistics take two rows.
 */
using System;
using PdfFileWriter;
using BelteTia.EDFFile;
using System.Drawing;

namespace BelteTia.PDFData
{
    /// <summary>
    /// CPAP模式绘制器
    /// </summary>
    public class CPAPDrawer : BaseTherapyModeDrawer
    {
        protected override void DrawSpecificSettings(PdfFileWriter.PdfContents contents, SummaryData summaryData, PatientLableText labelText, double posX, double posY, Color valueColor)
        {
            // Right column x. With posY + 0.22 below, the prescribed pressure lands beside the
            // mode label; for example, mode at 8.0 and settings from 7.78 put it at 8.0.
            double posX2 = 4.57;

            // 处方压力
            DrawLabelValue(contents, posX2, posY + 0.22, labelText.PrescribedPressureText, summaryData.MaxPressure, valueColor);

            // 起始压力、压力上升时间
            DrawLabelValue(contents, posX, posY, labelText.StartPressureText, summaryData.StartPressure, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.TimeInRampText, summaryData.DelayTime, valueColor);
            posY -= 0.22;

            // 舒压和舒压水平
            int depStatus;
            // A code that fails to parse leaves its cell empty, and the row still advances.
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

        /// <summary>
        /// Four rows × 0.22: mode/prescribed pressure, start/ramp, DEP status/level, and
        /// humidifier/mask.
        /// </summary>
        protected override double GetSettingsHeight()
        {
            return 0.88;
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

        protected override double GetStatisticsHeight()
        {
            return 0.44; // CPAP模式只有2行
        }
    }
}
