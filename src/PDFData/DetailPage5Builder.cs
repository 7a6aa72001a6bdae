/*
 * Draws the detail page for the Xueyang and Mailu series: one waveform chart at the top and a
 * second 4.2 lower, both starting at x = 1.0. Each helper reads its localized title and unit from
 * MainForm's shared resource manager and culture, then sets a scale. It builds a
 * WaveformChartDrawer from selectors that pull the series dictionary and period out of
 * detailGraphics. The drawer is bound to the page's Document, Contents and fonts before each Draw
 * call.
 */
using System;
using System.Text;



using BelteTia.EDFFile;
using BelteTia.EDFFile.EdfFileStruct;

using System.Resources;
using System.Globalization;
using System.Drawing;

namespace BelteTia.PDFData
{
    public class DetailPage5Builder : DetailPageBuilder
    {
        /// <summary>
        /// Passes everything to the base with the fourth argument fixed to false, like the other
        /// detail pages here.
        /// </summary>
        public DetailPage5Builder(DetailGraphicsData detailGraphics, EdfFiles files, DateTime date, PatientLableText labelText)
            : base(detailGraphics, files, date, false, labelText)
        {
            
        }

        protected override void DrawContent()
        {
            // The lower chart is placed at 10.69 - 4.2 = 6.49.
            Double posY = 10.69;

            DrawSpO2Wave(1.0, posY);		//血氧曲线
            posY -= 4.2;

            DrawBPMWave(1.0, posY);		//脉率曲线
        }

        private void DrawSpO2Wave(Double posX, Double posY)
        {
            ResourceManager manager = MainForm.resourceManager;
            CultureInfo cultureInfo = MainForm.cultureInfo;
            // Both charts on this page use the same scale: maximum 100, marks every 10, width 5.3
            // and axis height 2.1.
            ChartInfo chartProperty = new ChartInfo
            {
                YMaxValue = 100,
                YMarkGap = 10,
                XAxisLength = 5.3,
                YAxisHeight = 2.1
            };
            WaveformChartDrawer detailGraph = new WaveformChartDrawer(
                this.detailGraphics,
                this.date,
                manager.GetString("detailGraph_spo2_title", cultureInfo),
                manager.GetString("detailGraph_spo2_unit", cultureInfo),
                Color.Red,
                chartProperty,
                (DetailGraphicsData dg) => dg.XueyangDictionaryPub,
                (DetailGraphicsData dg) => dg.XueyangPeriod
                );
            detailGraph.SetDrawingContext(Document, Contents, normalFont, boldFont);
            detailGraph.Draw(posX, posY);
        }

        private void DrawBPMWave(Double posX, Double posY)
        {
            ResourceManager manager = MainForm.resourceManager;
            CultureInfo cultureInfo = MainForm.cultureInfo;
            ChartInfo chartProperty = new ChartInfo
            {
                YMaxValue = 100,
                YMarkGap = 10,
                XAxisLength = 5.3,
                YAxisHeight = 2.1
            };
            // The Mailu chart reuses XueyangPeriod, so both charts on this page are given one
            // period value.
            WaveformChartDrawer detailGraph = new WaveformChartDrawer(
                this.detailGraphics,
                this.date,
                manager.GetString("detailGraph_pulse_title", cultureInfo),
                manager.GetString("detailGraph_pulse_unit", cultureInfo),
                Color.DarkRed,
                chartProperty,
                (DetailGraphicsData dg) => dg.MailuDictionaryPub,
                (DetailGraphicsData dg) => dg.XueyangPeriod
                );
            detailGraph.SetDrawingContext(Document, Contents, normalFont, boldFont);
            detailGraph.Draw(posX, posY);
        }
    }
}
