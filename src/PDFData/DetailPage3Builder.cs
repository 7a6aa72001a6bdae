/*
 * Builds the detail page with two waveform charts: the Chaoqi series on top and the Fztq series
 * 4.2 below it. Titles and units here come from the PatientLableText held in currentLabelText, not
 * from resource lookups. Each helper sets a fixed scale and wires selectors into a
 * WaveformChartDrawer. It then binds the drawer to the page's document and fonts, and draws.
 */
using System;
using System.Drawing;



using BelteTia.EDFFile;
using BelteTia.EDFFile.EdfFileStruct;

namespace BelteTia.PDFData
{
    public class DetailPage3Builder : DetailPageBuilder
    {
        /// <summary>
        /// No extra setup; all state lives in the DetailPageBuilder base.
        /// </summary>
        public DetailPage3Builder(DetailGraphicsData detailGraphics, EdfFiles files, DateTime date, PatientLableText labelText)
            : base(detailGraphics, files, date, false, labelText)
        {
            
        }

        protected override void DrawContent()
        {
            Double posY = 10.69;

            DrawChaoqiWave(1.0, posY);		//潮气量曲线
            posY -= 4.2;

            DrawFztqWave(1.0, posY);		//分钟通气量曲线
        }

        private void DrawChaoqiWave(Double posX, Double posY)
        {
            // The Chaoqi scale reaches 2000 with marks every 200, which gives ten intervals. The
            // width of 5.3 and axis height of 2.1 match every other chart on these pages.
            ChartInfo chartProperty = new ChartInfo
            {
                YMaxValue = 2000,
                YMarkGap = 200,
                XAxisLength = 5.3,
                YAxisHeight = 2.1
            };

            WaveformChartDrawer detailGraph = new WaveformChartDrawer(
                this.detailGraphics,
                this.date,
                currentLabelText.ChaoqilTitleText,
                currentLabelText.ChaoqilUnitText,
                Color.DarkBlue,
                chartProperty,
                (DetailGraphicsData dg) => dg.ChaoqiDictionaryPub,
                (DetailGraphicsData dg) => dg.ChaoqiPeriod
                );
            detailGraph.SetDrawingContext(Document, Contents, normalFont, boldFont);
            detailGraph.Draw(posX, posY);
        }

        private void DrawFztqWave(Double posX, Double posY)
        {
            // The Fztq scale tops out at 35 with marks every 5, which gives seven intervals.
            ChartInfo chartProperty = new ChartInfo
            {
                YMaxValue = 35,
                YMarkGap = 5,
                XAxisLength = 5.3,
                YAxisHeight = 2.1
            };
            WaveformChartDrawer detailGraph = new WaveformChartDrawer(
                this.detailGraphics,
                this.date,
                currentLabelText.FztqTitleText,
                currentLabelText.FztqUnitText,
                Color.DarkGreen,
                chartProperty,
                (DetailGraphicsData dg) => dg.FztqDictionaryPub,
                (DetailGraphicsData dg) => dg.ChaoqiPeriod
                );
            detailGraph.SetDrawingContext(Document, Contents, normalFont, boldFont);
            detailGraph.Draw(posX, posY);
        }
    }
}
