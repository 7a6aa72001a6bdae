/*
 * Base class for summary pages. BuildPage creates a new page and contents stream on the given
 * document, draws the shared header and footer, then runs DrawContent. DrawContent draws the
 * report title only on the first summary page, then calls the abstract DrawAnalysisPeriod and
 * DrawSpecificContent, passing the vertical position returned by the first into the second. Which
 * page counts as first is held in a static index shared by all instances. The first BuildPage sets
 * it and only ResetFirstPageIndex clears it, so the reset has to run before building pages for
 * another document.
 */
using System;
using PdfFileWriter;
using BelteTia.SysConfig;
using BelteTia.Common;
using System.Reflection;
using Microsoft.VisualBasic.ApplicationServices;
using BelteTia.EDFFile;

namespace BelteTia.PDFData
{
    /// <summary>
    /// 汇总页构建器抽象基类
    /// </summary>
    public abstract class SummaryPageBuilder : BasePageBuilder
    {
        protected SummaryGraphicsData summaryGraphics;
        protected NEsPair<DateTime> datePeriod;
        /// <summary>
        /// A value of -1 means no summary page has been built since the last reset.
        /// </summary>
        private static int firstSummaryPageIndex = -1;

        protected SummaryPageBuilder(SummaryGraphicsData summaryGraphics, DataAnalysisHelper dataAnalysis, 
                                   NEsPair<DateTime> datePeriod, PatientLableText labelText) : base(labelText)
        {
            this.summaryGraphics = summaryGraphics;
            this.datePeriod = datePeriod;
            this.dataAnalysis = dataAnalysis;
        }

        public override void BuildPage(PdfDocument document)
        {
            this.Document = document;
            this.Page = new PdfPage(Document);
            this.Contents = new PdfContents(Page);
            this.Contents.SetLineWidth(0.01);
            
            // 设置首页汇总页索引
            if (firstSummaryPageIndex == -1)
            {
                // Only the first page built after a reset records its pageIndex; later pages leave
                // it unchanged, so IsFirstSummaryPage is true for that one page only.
                firstSummaryPageIndex = this.pageIndex;
            }
            
            // Header and footer are drawn before the content, and each wraps its drawing in a
            // saved and restored graphics state so font and line settings do not carry over.
            DrawSummaryHeaderFooter();
            DrawContent();
        }

        /// <summary>
        /// 绘制汇总页的页头和页脚
        /// </summary>
        private void DrawSummaryHeaderFooter()
        {
            Contents.SaveGraphicsState();
            
            PdfFont font = PdfFont.CreatePdfFont(Document, "Arial", System.Drawing.FontStyle.Bold, true);
            
            // 绘制标题
            string logoText = !string.IsNullOrEmpty(SystemSettings.m_LogoText) 
                ? SystemSettings.m_LogoText 
                : currentLabelText.LogoText;
            // A non-empty SystemSettings.m_LogoText replaces the label text's logo. The logo, the
            // version line and the separator line sit at fixed heights near the top of the page.
            Contents.DrawText(font, 26, marginLeft, 11.19, logoText);
            
            // 绘制版本信息
            Contents.DrawText(normalFont, fontSizeLabelText, marginLeft, 10.89, 
                             currentLabelText.VesionText + " V" + GetVersion());
            
            // 绘制页头页脚线
            Contents.DrawLine(0, 10.69, A4Width, 10.69);
            
            // 绘制页码
            Contents.DrawText(normalFont, fontSizeLabelText, 4.035, marginBottom, 
                             pageIndex + " / " + pageCount);
            
            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 获取版本号
        /// </summary>
        private string GetVersion()
        {
            // The version printed is that of the assembly containing PdfGenerator, read through
            // the Visual Basic AssemblyInfo helper.
            Assembly assem = Assembly.GetAssembly(typeof(PdfGenerator));
            AssemblyInfo asminfo = new AssemblyInfo(assem);
            return asminfo.Version.ToString();
        }

        /// <summary>
        /// 重写内容绘制，添加汇总页专用逻辑
        /// </summary>
        protected override void DrawContent()
        {
            Contents.SaveGraphicsState();
            
            // 绘制汇总页标题（只有第一页汇总页才绘制主标题）
            double currentY;
            // On the first summary page the title sits at 10.24 and content starts from there.
            // Other summary pages start at 10.69, the height of the header line, so they gain the
            // room the title would take.
            if (IsFirstSummaryPage())
            {
                currentY = 10.24;
                DrawBoldText(4.135, currentY, currentLabelText.SummaryReportText, fontSizeTitle, TextJustify.Center);
            }
            else
            {
                currentY = 10.69; // 非首页汇总页的起始位置
            }
            
            // 绘制分析起止时间
            currentY = DrawAnalysisPeriod(currentY);
            
            // 绘制具体的汇总页内容
            DrawSpecificContent(currentY);
            
            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 判断是否为第一个汇总页
        /// </summary>
        protected bool IsFirstSummaryPage()
        {
            // This depends on BuildPage having already stored the first page's index; before any
            // page is built the index is -1.
            return pageIndex == firstSummaryPageIndex;
        }

        protected abstract void DrawSpecificContent(double startY);
        protected abstract double DrawAnalysisPeriod(double startY);

        /// <summary>
        /// 重置首页汇总页索引
        /// </summary>
        public static void ResetFirstPageIndex()
        {
            firstSummaryPageIndex = -1;
        }
    }
}
