/*
 * Holds the layout shared by all therapy-mode drawers of the PDF report and fixes the order in
 * which each part is drawn. Draw writes the mode row and has the subclass write its settings. It
 * then drops past GetSettingsHeight and a further 2.3 to the statistics title, the subclass
 * therapy rows, and the event, leak, ST and SpO2 rows. Each row is 0.22 lower than the last
 * because PDF y grows upward, and the right column is at x 4.57. SetFont must be called first,
 * since DrawLabelValue measures and writes with normalFont.
 */
using System;
using System.Text;
using PdfFileWriter;
using BelteTia.EDFFile;
using System.Resources;
using System.Drawing;
using System.Globalization;

namespace BelteTia.PDFData
{
    /// <summary>
    /// 模式绘制器基类 - 使用模板方法模式抽象公共绘制逻辑
    /// </summary>
    public abstract class BaseTherapyModeDrawer : ITherapyModeDrawer
    {
        /// <summary>
        /// Font size of every label/value pair. DrawSTStatistics also uses it as the factor 10 when
        /// truncating ratios to one decimal, so changing it changes those values too.
        /// </summary>
        protected const double fontSizeLabelText = 10;
        protected PdfFileWriter.PdfFont normalFont;
        protected PdfFileWriter.PdfFont boldFont;

        /// <summary>
        /// 设置字体 - 模板方法
        /// </summary>
        public virtual void SetFont(PdfFileWriter.PdfFont normalFont, PdfFileWriter.PdfFont boldFont)
        {
            this.normalFont = normalFont;
            this.boldFont = boldFont ?? normalFont; // 如果没有粗体字体，使用普通字体
        }

        /// <summary>
        /// 绘制指定模式的设置 - 模板方法
        /// </summary>
        public virtual void Draw(PdfFileWriter.PdfContents contents, SummaryData summaryData, PatientLableText labelText, double posX, double posY, Color valueColor)
        {
            // 绘制治疗模式 - 公共逻辑
            string mode = summaryData.WorkModel;
            // An empty or "none" current mode falls back to the last recorded mode, so the row
            // still names a mode.
            if (mode == "" || mode == "none")
            {
                mode = summaryData.LastWorkModel;
            }
            // The mode row is drawn at posY and the settings start one row below it. The
            // statistics block is placed from GetSettingsHeight, which counts this row too and is
            // read only after the settings are drawn. Example: posY 8.0 and APAP height 1.10 put
            // the settings from 7.78 and give DrawStatistics 6.90.
            DrawLabelValue(contents, posX, posY, labelText.TherapyModeText, mode, valueColor);

            // 绘制模式特定的设置 - 由子类实现
            DrawSpecificSettings(contents, summaryData, labelText, posX, posY - 0.22, valueColor);

            // 绘制参数统计 - 公共逻辑
            DrawStatistics(contents, summaryData, labelText, posX, posY - this.GetSettingsHeight(), valueColor);
        }

        /// <summary>
        /// 绘制特定模式的设置 - 抽象方法，由子类实现
        /// </summary>
        protected abstract void DrawSpecificSettings(PdfFileWriter.PdfContents contents, SummaryData summaryData, PatientLableText labelText, double posX, double posY, Color valueColor);

        /// <summary>
        /// 获取设置区域高度 - 抽象方法
        /// </summary>
        protected abstract double GetSettingsHeight();

        /// <summary>
        /// 绘制统计信息 - 公共逻辑
        /// </summary>
        protected virtual void DrawStatistics(PdfFileWriter.PdfContents contents, SummaryData summaryData, PatientLableText labelText, double posX, double posY, Color valueColor)
        {
            // Leaves 2.3 of space below the settings block before the title, which sits 0.3 left
            // of the value column. Continuing the example, the title lands at 4.60 and the therapy
            // rows start at 4.30.
            posY -= 2.3;
            DrawUnderlinedTitle(contents, posX - 0.3, posY, labelText.StatisticsForTherapyText);
            posY -= 0.3;

            // 绘制治疗统计 - 由子类实现
            DrawTherapyStatistics(contents, summaryData, labelText, posX, posY, valueColor);
            // Event rows begin the subclass-reported height below the first therapy row. A height
            // smaller than the rows drawn would make them overlap.
            posY -= GetStatisticsHeight();

            // 绘制事件统计 - 公共逻辑
            DrawEventStatistics(contents, summaryData, labelText, posX, posY, valueColor);
        }

        /// <summary>
        /// 绘制治疗统计 - 抽象方法，由子类实现
        /// </summary>
        protected abstract void DrawTherapyStatistics(PdfFileWriter.PdfContents contents, SummaryData summaryData, PatientLableText labelText, double posX, double posY, Color valueColor);

        /// <summary>
        /// 获取统计区域高度 - 虚方法，子类可重写
        /// </summary>
        protected virtual double GetStatisticsHeight()
        {
            // Used by drawers that do not override it. Any subclass must return the total height
            // of the rows it draws in DrawTherapyStatistics.
            return 0.22; // 默认高度
        }

        /// <summary>
        /// 绘制事件统计 - 公共逻辑
        /// </summary>
        protected void DrawEventStatistics(PdfFileWriter.PdfContents contents, SummaryData summaryData, PatientLableText labelText, double posX, double posY, Color valueColor)
        {
            double posX2 = 4.57;
            // Strings for the DD layout come from the main form's static resources and culture,
            // not from labelText.
            System.Resources.ResourceManager resourceManager = MainForm.resourceManager;
            System.Globalization.CultureInfo cultureInfo = MainForm.cultureInfo;
            
            // The DD layout builds six rows of totals from Ai, Hi, Csa and Chi: AI total = Ai +
            // Csa, HI total = Hi + Chi, OAHI = Ai + Hi and CAHI = Csa + Chi. The unit string is
            // appended with no space, so Ai "2" and Csa "3" print "5" followed by the unit.
            if (SummaryGraphicsData.IsUsedForDD)
            {
                DrawLabelValue(contents, posX, posY, resourceManager.GetString("summaryStatistic_ahi_total", cultureInfo), summaryData.AHi_total + resourceManager.GetString("summaryStatistic_events_unit", cultureInfo), valueColor);
                DrawLabelValue(contents, posX2, posY, resourceManager.GetString("summaryStatistic_ai_total", cultureInfo), (Convert.ToDouble(summaryData.Ai) + Convert.ToDouble(summaryData.Csa)).ToString() + resourceManager.GetString("summaryStatistic_events_unit", cultureInfo), valueColor);
                posY -= 0.22;
                DrawLabelValue(contents, posX, posY, resourceManager.GetString("summaryStatistic_hi_total", cultureInfo), (Convert.ToDouble(summaryData.Hi) + Convert.ToDouble(summaryData.Chi)).ToString() + resourceManager.GetString("summaryStatistic_events_unit", cultureInfo), valueColor);
                posY -= 0.22;
                DrawLabelValue(contents, posX, posY, resourceManager.GetString("summaryStatistic_oahi", cultureInfo), (Convert.ToDouble(summaryData.Ai) + Convert.ToDouble(summaryData.Hi)).ToString() + resourceManager.GetString("summaryStatistic_events_unit", cultureInfo), valueColor);
                DrawLabelValue(contents, posX2, posY, resourceManager.GetString("summaryStatistic_oai", cultureInfo), summaryData.Ai + resourceManager.GetString("summaryStatistic_events_unit", cultureInfo), valueColor);
                posY -= 0.22;
                DrawLabelValue(contents, posX, posY, resourceManager.GetString("summaryStatistic_ohi", cultureInfo), summaryData.Hi + resourceManager.GetString("summaryStatistic_events_unit", cultureInfo), valueColor);
                posY -= 0.22;
                DrawLabelValue(contents, posX, posY, resourceManager.GetString("summaryStatistic_cahi", cultureInfo), (Convert.ToDouble(summaryData.Csa) + Convert.ToDouble(summaryData.Chi)).ToString() + resourceManager.GetString("summaryStatistic_events_unit", cultureInfo), valueColor);
                DrawLabelValue(contents, posX2, posY, resourceManager.GetString("summaryStatistic_cai", cultureInfo), summaryData.Csa + resourceManager.GetString("summaryStatistic_events_unit", cultureInfo), valueColor);
                posY -= 0.22;
                // CHI shows as "--" unless Is_ShowChiFlag is set. The row is drawn either way, so
                // the spacing is unchanged.
                if (summaryData.Is_ShowChiFlag)
                {
                    DrawLabelValue(contents, posX, posY, resourceManager.GetString("summaryStatistic_chi", cultureInfo), summaryData.Chi + resourceManager.GetString("summaryStatistic_events_unit", cultureInfo), valueColor);
                }
                else
                {
                    DrawLabelValue(contents, posX, posY, resourceManager.GetString("summaryStatistic_chi", cultureInfo), "--" + resourceManager.GetString("summaryStatistic_events_unit", cultureInfo), valueColor);
                }
            }
            else
            {
                // 绘制AHI和AI
                DrawLabelValue(contents, posX, posY, labelText.AHIIndexText, summaryData.AHi + " " + labelText.EventUnitText, valueColor);
                // The other layout has two rows, AHI/AI and HI/CSA, with a space before the unit.
                // AI here also adds Csa to Ai.
                DrawLabelValue(contents, posX2, posY, labelText.ApneaIndexText, (Convert.ToDouble(summaryData.Ai) + Convert.ToDouble(summaryData.Csa)).ToString() + " " + labelText.EventUnitText, valueColor);
                posY -= 0.22;
                // 绘制HI和CSA
                DrawLabelValue(contents, posX, posY, labelText.HypopneaIndexText, summaryData.Hi + " " + labelText.EventUnitText, valueColor);
                DrawLabelValue(contents, posX2, posY, labelText.CSAIndexText, summaryData.Csa + " " + labelText.EventUnitText, valueColor);
            }
            // Both layouts leave posY on their own last row, so this steps to the CSR row.
            posY -= 0.22;
            // 绘制CSR
            string csrText = summaryData.CsrPercent + summaryData.Csr;
            // CultureInfo.ToString returns the culture name, so only the neutral "fr" culture gets
            // the French wording between percentage and value; "fr-FR" would not.
            if (MainForm.cultureInfo.ToString() == "fr")
            {
                csrText = summaryData.CsrPercent + " temps d'utilisation" + summaryData.Csr;
            }
            DrawLabelValue(contents, posX, posY, labelText.CSRIndexText, csrText, valueColor);

            posY -= 0.22;
            // 绘制漏气
            DrawLabelValue(contents, posX, posY, labelText.AverageLeakText, summaryData.LeakPercent50 + " L/min", valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.MaxLeakSText, summaryData.LeakPercent90 + " L/min", valueColor);


            posY -= 0.22;
            // 绘制平均漏气和ST统计
            DrawLabelValue(contents, posX, posY, resourceManager.GetString("summaryInfo_dd_aveleak_label", cultureInfo), summaryData.AvgLeak + " L/min", valueColor);

            // 绘制ST统计; a period without ventilation data (no use) has no percentiles to show.
            if (!SummaryGraphicsData.IsModelCA && summaryData.STParameter.ChaoqiP5090 != null) // 非CA机型才显示ST统计
            {
                // Assigning the returned y keeps the SpO2 rows below the ST rows. When the ST
                // block is skipped, they sit right under the average leak row.
                posY = DrawSTStatistics(contents, summaryData, labelText, posX, posY, valueColor);
            }

            // 绘制Spo2统计
            if (SummaryGraphicsData.IsSummaryGraphShowSpo)
            {
                DrawSpo2BmpStatistics(contents, summaryData, labelText, posX, posY, valueColor);
            }

        }

        /// <summary>
        /// 绘制ST统计信息
        /// </summary>
        protected double DrawSTStatistics(PdfFileWriter.PdfContents contents, SummaryData summaryData, PatientLableText labelText, double posX, double posY, Color valueColor)
        {
            double posX2 = 4.57;
            // Starts one row below the caller's last row and returns the y of its own last row,
            // which the caller uses for the blocks that follow.
            posY -= 0.22;
            
            // 绘制潮气量P50-90
            DrawLabelValue(contents, posX, posY, labelText.Chaoqi50Text, summaryData.STParameter.ChaoqiP5090.Begin.ToString("f1") + " mL", valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.Chaoqi90Text, summaryData.STParameter.ChaoqiP5090.End.ToString("f1") + " mL", valueColor);
            posY -= 0.22;
            
            // 绘制分钟通气量P50-90
            DrawLabelValue(contents, posX, posY, labelText.Fztq50Text, summaryData.STParameter.FztqP5090.Begin.ToString("f1") + " L/min", valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.Fztq90Text, summaryData.STParameter.FztqP5090.End.ToString("f1") + " L/min", valueColor);
            posY -= 0.22;
            
            // 绘制呼吸频率P50-90
            DrawLabelValue(contents, posX, posY, labelText.BreathRate50Text, summaryData.STParameter.BreathRate5090.Begin.ToString("f1"), valueColor);
            DrawLabelValue(contents, posX2, posY, labelText.BreathRate90Text, summaryData.STParameter.BreathRate5090.End.ToString("f1"), valueColor);
            posY -= 0.22;
            
            // 绘制吸呼比
            double beginXb;
            // Values below 0.01, zero and negatives included, print as "0 : 1", which also keeps
            // 100 / Begin from dividing by zero.
            if (summaryData.STParameter.Xihubi5090.Begin < 0.01)
            {
                DrawLabelValue(contents, posX, posY, labelText.Xihubi50Text, "0 : 1", valueColor);
            }
            else
            {
                // The ratio is 100 / value, truncated to one decimal through fontSizeLabelText
                // (10) rather than rounded. A value of 40 gives 2.5 and "1 : 2.5". A value of 29.5
                // gives 3.389…, then 33.89, truncated to 33, so "1 : 3.3", where f1 alone would
                // show 3.4.
                beginXb = 100 / summaryData.STParameter.Xihubi5090.Begin;
                DrawLabelValue(contents, posX, posY, labelText.Xihubi50Text, "1 : " + (Math.Truncate(beginXb * fontSizeLabelText) / fontSizeLabelText).ToString("f1"), valueColor);
            }
            
            double endXb;
            if (summaryData.STParameter.Xihubi5090.End < 0.01)
            {
                DrawLabelValue(contents, posX2, posY, labelText.Xihubi90Text, "0 : 1", valueColor);
            }
            else
            {
                // Same conversion for the right cell; for example, End 50 gives 100 / 50 = 2 and
                // prints "1 : 2.0".
                endXb = 100 / summaryData.STParameter.Xihubi5090.End;
                DrawLabelValue(contents, posX2, posY, labelText.Xihubi90Text, "1 : " + (Math.Truncate(endXb * fontSizeLabelText) / fontSizeLabelText).ToString("f1"), valueColor);
            }

            return posY; // 返回当前posY以便后续控件继续布局
        }

        /// <summary>
        /// 绘制Spo2数值
        /// </summary>
        protected double DrawSpo2BmpStatistics(PdfFileWriter.PdfContents contents, SummaryData summaryData, PatientLableText labelText, double posX, double posY, Color valueColor)
        {
            double posX2 = 4.57;
            // Two rows under the caller's last row: Xueyang50 and XueyangMin, then MailuAvg.
            posY -= 0.22;
            
            // An empty string prints "N/A"; otherwise a percent sign is appended. MailuAvg below
            // gets no unit.
            if (summaryData.Xueyang50 != "")
            {
                DrawLabelValue(contents, posX, posY, labelText.Xueyang50Text, summaryData.Xueyang50 + "%", valueColor);
            }
            else
            {
                DrawLabelValue(contents, posX, posY, labelText.Xueyang50Text, "N/A", valueColor);
            }
            
            if (summaryData.XueyangMin != "")
            {
                DrawLabelValue(contents, posX2, posY, labelText.xueyangMinText, summaryData.XueyangMin + "%", valueColor);
            }
            else
            {
                DrawLabelValue(contents, posX2, posY, labelText.xueyangMinText, "N/A", valueColor);
            }
            
            posY -= 0.22;
            
            if (summaryData.MailuAvg != "")
            {
                DrawLabelValue(contents, posX, posY, labelText.MailuAvgText, summaryData.MailuAvg, valueColor);
            }
            else
            {
                DrawLabelValue(contents, posX, posY, labelText.MailuAvgText, "N/A", valueColor);
            }

            return posY; // 返回当前posY以便后续控件继续布局
        }

        /// <summary>
        /// 绘制标签-数值对
        /// </summary>
        protected void DrawLabelValue(PdfFileWriter.PdfContents contents, double x, double y, string label, string value, Color valueColor)
        {
            // The label is drawn in the current colour and the value in valueColor. The value
            // starts at x plus the label's width measured at size 10, so it begins exactly where
            // the label ends. No gap is added, so any spacing must be part of the label text, as
            // with "iVOPS: ".
            contents.DrawText(normalFont, fontSizeLabelText, x, y, label);
            double labelWidth = normalFont.TextWidth(fontSizeLabelText, label);
            contents.DrawText(normalFont, fontSizeLabelText, x + labelWidth, y, valueColor, value);
        }

        /// <summary>
        /// 绘制带下划线的标题
        /// </summary>
        protected void DrawUnderlinedTitle(PdfFileWriter.PdfContents contents, double x, double y, string title)
        {
            // The title is drawn at size 12, with an underline 0.05 below the baseline spanning
            // exactly the measured title width.
            PdfFont titleFont = boldFont ?? normalFont; // 如果没有粗体字体，使用普通字体
            contents.DrawText(titleFont, 12, x, y, title);
            double titleWidth = titleFont.TextWidth(12, title);
            contents.DrawLine(x, y - 0.05, x + titleWidth, y - 0.05);
        }
    }
}
