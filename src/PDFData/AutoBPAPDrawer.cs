/*
 * Draws the AutoBPAP block of the report for the base class template: settings rows under the mode
 * row, then four therapy statistic rows. The pressure-support range gets a row of its own with no
 * right-hand cell, so the settings block is one row taller than APAP. The height methods must
 * agree with the rows drawn here, because the base class places each following block by them.
 */
using System;
using PdfFileWriter;
using BelteTia.EDFFile;
using System.Drawing;

namespace BelteTia.PDFData
{
    /// <summary>
    /// AutoBPAP模式绘制器
    /// </summary>
    public class AutoBPAPDrawer : BaseTherapyModeDrawer
    {
        protected override void DrawSpecificSettings(PdfFileWriter.PdfContents contents, SummaryData summaryData, PatientLableText labelText, double posX, double posY, Color valueColor)
        {
            double posX2 = 4.57;

            // 最大IPAP和最小EPAP
            DrawLabelValue(contents, posX, posY, labelText.MaximumIPAPText, summaryData.MaxPressure, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.MininumEPAPText, summaryData.MinPressure, valueColor);
            posY -= 0.22;

            // 压力支持范围
            DrawLabelValue(contents, posX, posY, labelText.PressureSupporRangeText, summaryData.AutosPressureSupport, valueColor);
            posY -= 0.22;

            // 起始压力、压力上升时间
            DrawLabelValue(contents, posX, posY, labelText.StartPressureText, summaryData.StartPressure, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.TimeInRampText, summaryData.DelayTime, valueColor);
            posY -= 0.22;

            // SAP和上升时间
            int levelValue;
            // SAP and rise time come from text codes. A failed parse leaves that cell empty while
            // the row spacing stays the same.
            if (Int32.TryParse(summaryData.Huqishushi, out levelValue))
            {
                DrawLabelValue(contents, posX, posY, labelText.SAPText, UserInfoModify.GetLevel(levelValue), valueColor);
            }
            if (Int32.TryParse(summaryData.Huqilingmin, out levelValue))
            {
                DrawLabelValue(contents, posX2, posY, labelText.RiseTimeText, UserInfoModify.GetLevel(levelValue), valueColor);
            }
            posY -= 0.22;

            // 湿化器和面罩
            DrawLabelValue(contents, posX, posY, labelText.HumidifyText, UserInfoModify.GetLevel(summaryData.ShihuaqiLevel), valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.MaskText, UserInfoModify.GetMask(summaryData.Mianzhao), valueColor);
        }

        /// <summary>
        /// Six rows × 0.22, counting the mode row drawn by the base class: max IPAP/min EPAP,
        /// pressure support, start/ramp, SAP/rise, and humidifier/mask.
        /// </summary>
        protected override double GetSettingsHeight()
        {
            return 1.32;
        }

        protected override void DrawTherapyStatistics(PdfFileWriter.PdfContents contents, SummaryData summaryData, PatientLableText labelText, double posX, double posY, Color valueColor)
        {
            double posX2 = 4.57;

            // 平均IPAP和当前目标IPAP
            DrawLabelValue(contents, posX, posY, labelText.MeanIPAPText, summaryData.MeanCurPressure1, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.DDIPAPText, summaryData.DidingPressure1, valueColor);
            posY -= 0.22;

            // 最高IPAP
            DrawLabelValue(contents, posX, posY, labelText.MaximumIPAPText, summaryData.MaximumPressure, valueColor);
            posY -= 0.22;

            // 平均EPAP和当前目标EPAP
            DrawLabelValue(contents, posX, posY, labelText.MeanEPAPText, summaryData.MeanCurPressure2, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.DDEPAPText, summaryData.DidingPressure2, valueColor);
            // The lowest EPAP row below reuses MinPressure, the same value shown as the minimum
            // EPAP setting.
            posY -= 0.22;

            // 最低EPAP
            DrawLabelValue(contents, posX, posY, labelText.MininumEPAPText, summaryData.MinPressure, valueColor);
        }

        /// <summary>
        /// Matches the four rows drawn above: IPAP mean/target, maximum IPAP, EPAP mean/target,
        /// minimum EPAP.
        /// </summary>
        protected override double GetStatisticsHeight()
        {
            return 0.88; // AutoBPAP有4行统计数据
        }
    }
}
