/*
 * Draws the BPAP-ST block of the report, with settings rows that depend on the device flags. An 8C
 * device with iVOPS switch "1" gets two iVOPS rows in place of the IPAP/EPAP row, and iVOPSRow
 * records the extra height. 8C or 5C devices show maximum and minimum inhale time where the others
 * show the breath ratio. The base class reads GetSettingsHeight after DrawSpecificSettings, which
 * is what lets iVOPSRow count. The statistics are two rows in every case.
 */
using System;
using PdfFileWriter;
using BelteTia.EDFFile;
using System.Drawing;

namespace BelteTia.PDFData
{
    /// <summary>
    /// BPAP-ST模式绘制器
    /// </summary>
    public class BPAPSTDrawer : BaseTherapyModeDrawer
    {
        /// <summary>The second iVOPS row: 0.22 once DrawSpecificSettings has drawn the iVOPS rows, else 0.</summary>
        private double iVOPSRow;

        protected override void DrawSpecificSettings(PdfFileWriter.PdfContents contents, SummaryData summaryData, PatientLableText labelText, double posX, double posY, Color valueColor)
        {
            double posX2 = 4.57;

            // 处方IPAP和EPAP
            if (summaryData.ASVand8CParameter.is8C && summaryData.ASVand8CParameter.iVOPSSwitch == "1")
            {
                DrawiVOPSSettings(contents, summaryData, labelText, posX, posY, valueColor);
                // The iVOPS branch draws two rows.
                iVOPSRow = 0.22;
                // Moves past the first iVOPS row; the shared step below moves past the second.
                posY -= iVOPSRow;
            }
            else
            {
                DrawLabelValue(contents, posX, posY, labelText.STIPAPText, summaryData.MaxPressure, valueColor);
                DrawLabelValue(contents, posX2, posY, labelText.STEPAPText, summaryData.MinPressure, valueColor);
            }
            posY -= 0.22;

            // 起始压力、压力上升时间
            DrawLabelValue(contents, posX, posY, labelText.StartPressureText, summaryData.StartPressure, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.TimeInRampText, summaryData.DelayTime, valueColor);
            posY -= 0.22;

            // 压力提升曲线和压力下降曲线
            int levelValue;
            // Slope codes that fail to parse leave their cell blank, but the row is still kept.
            if (Int32.TryParse(summaryData.STParameter.BoostSlope, out levelValue))
            {
                DrawLabelValue(contents, posX, posY, labelText.BoostSlopeText, UserInfoModify.GetLevel(levelValue), valueColor);
            }
            if (Int32.TryParse(summaryData.STParameter.BuckSlope, out levelValue))
            {
                DrawLabelValue(contents, posX2, posY, labelText.BuckSlopeText, UserInfoModify.GetLevel(levelValue), valueColor);
            }

            // 最大吸气时间和最小吸气时间（或吸呼比）
            if (summaryData.ASVand8CParameter.is8C || summaryData.is5C)
            {
                // Both branches step down one row, so the block has the same height whichever one
                // is drawn.
                posY -= 0.22;
                // When is5C and is8C both hold, the 5C values are used; otherwise the 8C fields
                // are read.
                string maxInhaleTime = summaryData.is5C ? summaryData.extend5CParameter.ST5CMaxInhaleTime : summaryData.ASVand8CParameter.ST8CMaxInhaleTime;
                string minInhaleTime = summaryData.is5C ? summaryData.extend5CParameter.ST5CMinInhaleTime : summaryData.ASVand8CParameter.ST8CMinInhaleTime;
                DrawLabelValue(contents, posX, posY, labelText.STMaxInhaleTimeText, maxInhaleTime, valueColor);
                DrawLabelValue(contents, posX2, posY, labelText.STMinInhaleTimeText, minInhaleTime, valueColor);
            }
            else
            {
                posY -= 0.22;
                // Printed with inspiration fixed at 1; for example, a BreathRatio of "2" prints "1
                // : 2".
                DrawLabelValue(contents, posX, posY, labelText.BreathRatioText, "1 : " + summaryData.STParameter.BreathRatio, valueColor);
            }
            // Example without iVOPS, settings starting at 7.78: IPAP/EPAP at 7.78, start/ramp at
            // 7.56, slopes at 7.34, the inhale row at 7.12 and rate/trigger at 6.90. With the mode
            // row at 8.0 that makes six rows, 1.32.
            posY -= 0.22;

            // 呼吸频率和触发灵敏度
            DrawLabelValue(contents, posX, posY, labelText.BreathRateText, summaryData.STParameter.BreathRate, valueColor);
            // Trigger sensitivity stays blank when its code fails to parse; breath rate is printed
            // as given.
            if (Int32.TryParse(summaryData.STParameter.TriSen, out levelValue))
            {
                DrawLabelValue(contents, posX2, posY, labelText.TriSenText, UserInfoModify.GetLevel(levelValue), valueColor);
            }
        }

        /// <summary>
        /// Draws two rows from the 8C parameters: the switch state with the expiratory pressure
        /// under STEPAPText, then the iVOPS maximum and minimum IPAP 0.22 lower. posY is a copy, so
        /// the caller advances past both rows.
        /// </summary>
        private void DrawiVOPSSettings(PdfFileWriter.PdfContents contents, SummaryData summaryData, PatientLableText labelText, double posX, double posY, Color valueColor)
        {
            double posX2 = 4.57;
            string value = summaryData.ASVand8CParameter.iVOPSSwitch == "0" ? "OFF" : "ON";
            DrawLabelValue(contents, posX, posY, "iVOPS: ", value, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.STEPAPText, summaryData.ASVand8CParameter.ASVExPressure, valueColor);
            posY -= 0.22;
            DrawLabelValue(contents, posX, posY, labelText.MaximumIPAPText, summaryData.ASVand8CParameter.iVOPSMaxInPressure, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.MininumIPAPText, summaryData.ASVand8CParameter.iVOPSMinInPressure, valueColor);
        }

        protected override double GetSettingsHeight()
        {
            // 6 rows × 0.22: mode, IPAP/EPAP, start/ramp, slopes, inhale times or ratio,
            // rate/trigger; and the second iVOPS row when it is drawn.
            return 1.32 + iVOPSRow;
        }

        protected override void DrawTherapyStatistics(PdfFileWriter.PdfContents contents, SummaryData summaryData, PatientLableText labelText, double posX, double posY, Color valueColor)
        {
            double posX2 = 4.57;

            // 平均IPAP和当前目标IPAP
            DrawLabelValue(contents, posX, posY, labelText.MeanIPAPText, summaryData.MeanCurPressure1, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.DDIPAPText, summaryData.DidingPressure1, valueColor);
            posY -= 0.22;

            // 平均EPAP和当前目标EPAP
            DrawLabelValue(contents, posX, posY, labelText.MeanEPAPText, summaryData.MeanCurPressure2, valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.DDEPAPText, summaryData.DidingPressure2, valueColor);
        }

        /// <summary>
        /// Mean/target IPAP and mean/target EPAP rows.
        /// </summary>
        protected override double GetStatisticsHeight()
        {
            return 0.44;
        }
    }
}
