/*
 * Draws the BPAP block of the report. For an 8C device with the iVOPS switch at "1", two iVOPS
 * rows replace the prescribed IPAP/EPAP row, and the statistics gain a mean/target EPAP row.
 * DrawSpecificSettings records the extra row in iVOPSRow, and both height methods read it. The
 * heights are only right once DrawSpecificSettings has run for the same summary, and
 * BaseTherapyModeDrawer.Draw calls them in that order.
 */
using System;
using PdfFileWriter;
using BelteTia.EDFFile;
using System.Drawing;

namespace BelteTia.PDFData
{
    /// <summary>
    /// BPAP模式绘制器
    /// </summary>
    public class BPAPDrawer : BaseTherapyModeDrawer
    {
        /// <summary>The second iVOPS row: 0.22 once DrawSpecificSettings has drawn the iVOPS rows, else 0.</summary>
        private double iVOPSRow;

        protected override void DrawSpecificSettings(PdfFileWriter.PdfContents contents, SummaryData summaryData, PatientLableText labelText, double posX, double posY, Color valueColor)
        {
            double posX2 = 4.57;

            // 处方IPAP和EPAP
            if (summaryData.ASVand8CParameter.is8C && summaryData.ASVand8CParameter.iVOPSSwitch == "1")
            {
                // iVOPS Value
                DrawiVOPSSettings(contents, summaryData, labelText, posX, posY, valueColor);
                // The iVOPS branch draws two rows.
                iVOPSRow = 0.22;
                // Moves past the first iVOPS row here; the shared step below moves past the
                // second.
                posY -= iVOPSRow;
            }
            else
            {
                DrawLabelValue(contents, posX, posY, labelText.PrescribedIPAPText, summaryData.MaxPressure, valueColor);
                DrawLabelValue(contents, posX2, posY, labelText.PrescribedEPAPText, summaryData.MinPressure, valueColor);
            }
            // Example with iVOPS and Draw at 8.0: the iVOPS rows sit at 7.78 and 7.56, start/ramp
            // at 7.34, SAP/rise at 7.12 and humidifier/mask at 6.90. GetSettingsHeight then
            // returns 1.32.
            posY -= 0.22;

            // 起始压力、压力上升时间
            DrawLabelValue(contents, posX, posY, labelText.StartPressureText, summaryData.StartPressure, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.TimeInRampText, summaryData.DelayTime, valueColor);
            posY -= 0.22;

            // SAP和上升时间
            int levelValue;
            // SAP and rise time come from text codes. A failed parse leaves that cell blank while
            // the next row still steps down.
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
        /// Draws two rows from the 8C parameters. The first holds the switch state and the
        /// expiratory pressure under the STEPAPText label; the second holds the iVOPS maximum and
        /// minimum IPAP, 0.22 lower. Its posY is a copy, so the caller must advance past both rows
        /// itself.
        /// </summary>
        private void DrawiVOPSSettings(PdfFileWriter.PdfContents contents, SummaryData summaryData, PatientLableText labelText, double posX, double posY, Color valueColor)
        {
            double posX2 = 4.57;
            // Any switch value except "0", null included, reads ON.
            string value = summaryData.ASVand8CParameter.iVOPSSwitch == "0" ? "OFF" : "ON";
            DrawLabelValue(contents, posX, posY, "iVOPS: ", value, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.STEPAPText, summaryData.ASVand8CParameter.ASVExPressure, valueColor);
            posY -= 0.22;
            DrawLabelValue(contents, posX, posY, labelText.MaximumIPAPText, summaryData.ASVand8CParameter.iVOPSMaxInPressure, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.MininumIPAPText, summaryData.ASVand8CParameter.iVOPSMinInPressure, valueColor);
        }

        protected override double GetSettingsHeight()
        {
            // 5 rows × 0.22: mode, IPAP/EPAP, start/ramp, SAP/rise, and humidifier/mask; and the
            // second iVOPS row when it is drawn.
            return 1.10 + iVOPSRow;
        }

        /// <summary>
        /// One row, and the EPAP row below when the iVOPS rows are drawn (GetStatisticsHeight).
        /// </summary>
        protected override void DrawTherapyStatistics(PdfFileWriter.PdfContents contents, SummaryData summaryData, PatientLableText labelText, double posX, double posY, Color valueColor)
        {
            double posX2 = 4.57;

            // 平均压力、当前目标压力
            DrawLabelValue(contents, posX, posY, labelText.MeanIPAPText, summaryData.MeanCurPressure1, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.DDIPAPText, summaryData.DidingPressure1, valueColor);

            // Same test as in DrawSpecificSettings, so this extra row agrees with the iVOPSRow
            // that GetStatisticsHeight adds.
            if (summaryData.ASVand8CParameter.is8C && summaryData.ASVand8CParameter.iVOPSSwitch == "1")
            {
                posY -= 0.22;
                // 平均压力、当前目标压力
                DrawLabelValue(contents, posX, posY, labelText.MeanEPAPText, summaryData.MeanCurPressure2, valueColor);
                DrawLabelValue(contents, posX2, posY, labelText.DDEPAPText, summaryData.DidingPressure2, valueColor);
            }
        }

        protected override double GetStatisticsHeight()
        {
            // The mean/target IPAP row, and the EPAP row with the iVOPS rows.
            return 0.22 + iVOPSRow;
        }
    }
}
