/*
 * Builds one detail page of a PDF report for a single day. BuildPage creates the page and its
 * content stream, draws the shared header and footer, asks the detail graphics data to load that
 * day's values from the EDF files, and then lets the subclass draw the body. DetailPage1Builder
 * draws an optional title, then a pressure chart and a leak chart stacked vertically, each drawn
 * by a WaveformChartDrawer that reads its series from the shared detail graphics object.
 */
using System;
using BelteTia.EDFFile;
using PdfFileWriter;
using System.Reflection;
using Microsoft.VisualBasic.ApplicationServices;
using BelteTia.SysConfig;
using System.Drawing;

namespace BelteTia.PDFData
{
    public abstract class DetailPageBuilder : BasePageBuilder
    {
        /// <summary>
        /// Holds the per-day series that the chart drawers read through their selector lambdas;
        /// BuildPage refills it before DrawContent runs.
        /// </summary>
        protected DetailGraphicsData detailGraphics;
        protected BelteTia.EDFFile.EdfFileStruct.EdfFiles files;
        protected DateTime date;
        /// <summary>
        /// When true, DrawContent writes the report title and starts the charts lower, at 10.24
        /// instead of 10.69.
        /// </summary>
        protected bool drawTitle;

        protected DetailPageBuilder(DetailGraphicsData detailGraphics, BelteTia.EDFFile.EdfFileStruct.EdfFiles files, DateTime date, bool drawTitle, PatientLableText labelText)
            : base(labelText)
        {
            this.detailGraphics = detailGraphics;
            this.files = files;
            this.date = date;
            this.drawTitle = drawTitle;
        }

        /// <summary>
        /// The order matters: Page and Contents must exist before any drawing, and GetDetailsByDay
        /// must run before DrawContent because the chart drawers only read the series it loads; the
        /// header and footer do not use that data.
        /// </summary>
        public override void BuildPage(PdfDocument document)
        {
            Document = document;
            Page = new PdfPage(this.Document);
            Contents = new PdfContents(this.Page);
            Contents.SetLineWidth(0.01);

            DrawDetailHeaderFooter();

            detailGraphics.GetDetailsByDay(date, files);
 
            DrawContent();
        }

        /// <summary>
        /// Wraps all drawing in a save/restore pair so state set here does not carry into
        /// DrawContent. Y values decrease down the page, so the logo is highest, the version sits
        /// just below it and the header rule sits under both; the page number goes at the bottom
        /// margin.
        /// </summary>
        private void DrawDetailHeaderFooter()
        {
            this.Contents.SaveGraphicsState();

            // 画产品名称
            PdfFont logoFont = PdfFont.CreatePdfFont(Document, "Arial", System.Drawing.FontStyle.Bold, true);
            // A configured logo text takes priority; a null or empty setting falls back to the
            // label text.
            string headerText = !string.IsNullOrEmpty(SystemSettings.m_LogoText) ? SystemSettings.m_LogoText : currentLabelText.LogoText;
            Contents.DrawText(logoFont, 26.0, marginLeft, 11.19, headerText);

            // 画出产品版本
            Contents.DrawText(normalFont, fontSizeLabelText, marginLeft, 10.89, currentLabelText.VesionText + " V" + GetVersion());
            // 画页眉线
            Contents.DrawLine(0, 10.69, A4Width, 10.69);
            // 画页码
            Contents.DrawText(normalFont, fontSizeLabelText, 4.035, marginBottom, pageIndex + " / " + pageCount);

            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// Reads the version of the assembly that contains PdfGenerator, so the header shows that
        /// assembly's version as formatted by Version.ToString().
        /// </summary>
        private string GetVersion()
        {
            Assembly thisAssem = Assembly.GetAssembly(typeof(PdfGenerator));
            AssemblyInfo info = new AssemblyInfo(thisAssem);
            return info.Version.ToString();
        }
    }

    public class DetailPage1Builder : DetailPageBuilder
    {
        public DetailPage1Builder(DetailGraphicsData detailGraphics, BelteTia.EDFFile.EdfFileStruct.EdfFiles files, DateTime date, bool drawTitle, PatientLableText labelText)
            : base(detailGraphics, files, date, drawTitle, labelText)
        {
        }

        /// <summary>
        /// Worked layout: with a title the pressure chart is drawn at y 10.24 and the leak chart
        /// 4.2 lower at 6.04; without a title they start at the header rule's 10.69 and 6.49.
        /// </summary>
        protected override void DrawContent()
        {
            double posY;

            if (drawTitle == true)
            {
                posY = 10.24;
                Contents.SaveGraphicsState();
                Contents.DrawText(boldFont, fontSizeTitle, 4.135, posY, TextJustify.Center, currentLabelText.DetailReportText);
                Contents.RestoreGraphicsState();
            }
            else
                posY = 10.69;

            DrawPressureHigh(1.0, posY);

            posY -= 4.2;

            DrawLeakWave(1.0, posY);
        }

        private void DrawPressureHigh(double posX, double posY)
        {
            // The pressure axis is capped at the shared display maximum with marks every 5; both
            // charts use the same 5.3 by 2.1 plot size so they line up.
            ChartInfo chartInfo = new ChartInfo
            {
                YMaxValue = SummaryGraphicsData.AllowedMaxPressureShow,
                YMarkGap = 5,
                XAxisLength = 5.3,
                YAxisHeight = 2.1
            };
            // The two lambdas pick the pressure series and its period from detailGraphics, which
            // lets one drawer class serve different waveforms.
            WaveformChartDrawer detailGraph = new WaveformChartDrawer(detailGraphics, date, currentLabelText.PressureTitleText, currentLabelText.PressureUnitText,
                Color.Blue, chartInfo, dg => { return dg.PressureDictionaryPub; },
                dg => { return dg.PressurePeriod;}, WaveformDataType.Pressure, false);
            detailGraph.SetDrawingContext(Document, Contents, normalFont, boldFont);
            detailGraph.Draw(posX, posY);
        }

        private void DrawPressureTitration(double posX, double posY)
        {
            ChartInfo chartInfo = new ChartInfo
            {
                YMaxValue = SummaryGraphicsData.AllowedMaxPressureShow,
                YMarkGap = 5,
                XAxisLength = 5.3,
                YAxisHeight = 2.1
            };
            WaveformChartDrawer detailGraph = new WaveformChartDrawer(detailGraphics, date, currentLabelText.PressureTitleText, currentLabelText.PressureUnitText,
                Color.Red, chartInfo, dg => { return dg.PressureDictionaryPub; },
                dg => { return dg.PressurePeriod; }, WaveformDataType.Pressure, false);
            detailGraph.SetDrawingContext(Document, Contents, normalFont, boldFont);
            detailGraph.Draw(posX, posY);
        }

        private void DrawLeakWave(double posX, double posY)
        {
            // The leak axis uses a fixed top of 60 with marks every 10, not the pressure maximum.
            ChartInfo chartInfo = new ChartInfo
            {
                YMaxValue = 60,
                YMarkGap = 10,
                XAxisLength = 5.3,
                YAxisHeight = 2.1
            };
            WaveformChartDrawer detailGraph = new WaveformChartDrawer(detailGraphics, date, currentLabelText.LeakTitleText, currentLabelText.LeakUnitText,
                Color.Orange, chartInfo, dg => { return dg.LeakDictionaryPub; },
                dg => { return dg.LeakPeriod; }, WaveformDataType.Leak, false);
            detailGraph.SetDrawingContext(Document, Contents, normalFont, boldFont);
            detailGraph.Draw(posX, posY);
        }
    }
}
