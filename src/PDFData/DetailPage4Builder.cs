/*
 * Produces the detail page holding the breath-rate waveform and, 4.2 below it, the waveform of the
 * Xihubi series. Both helpers look up their title and unit strings in MainForm's resource manager
 * under MainForm's culture. Each picks a colour and scale, then hands selectors over
 * detailGraphics to a WaveformChartDrawer. The drawer is given the page's Document, Contents and
 * fonts before Draw renders it at the supplied position.
 */
using System;
using System.Text;
using System.Drawing;
using System.Globalization;
using System.Resources;



using BelteTia.EDFFile;
using BelteTia.EDFFile.EdfFileStruct;

namespace BelteTia.PDFData
{
    public class DetailPage4Builder : DetailPageBuilder
    {
        public DetailPage4Builder(DetailGraphicsData detailGraphics, EdfFiles files, DateTime date, PatientLableText labelText)
            : base(detailGraphics, files, date, false, labelText)
        {
            
        }

        protected override void DrawContent()
        {
            Double posY = 10.69;

            DrawBreathRateWave(1.0, posY);		//呼吸频率
            posY -= 4.2;

            DrawIERatioWave(1.0, posY);       //吸呼比
        }

        private void DrawBreathRateWave(Double posX, Double posY)
        {
            // ResourceManager.GetString returns null when a key has no entry in the culture or its
            // fallbacks, so a missing resource yields a null title or unit.
            ResourceManager manager = MainForm.resourceManager;
            CultureInfo cultureInfo = MainForm.cultureInfo;
            // The scale goes up to 40 with marks every 4, which gives ten intervals.
            ChartInfo chartProperty = new ChartInfo
            {
                YMaxValue = 40,
                YMarkGap = 4,
                XAxisLength = 5.3,
                YAxisHeight = 2.1
            };
            // Both charts on this page take ChaoqiPeriod as their period value.
            WaveformChartDrawer detailGraph = new WaveformChartDrawer(
                this.detailGraphics,
                this.date,
                manager.GetString("detailGraph_br_title", cultureInfo),
                manager.GetString("detailGraph_br_unit", cultureInfo),
                Color.Purple,
                chartProperty,
                (DetailGraphicsData dg) => dg.BreathRateDictionaryPub,
                (DetailGraphicsData dg) => dg.ChaoqiPeriod
                );
            detailGraph.SetDrawingContext(Document, Contents, normalFont, boldFont);
            detailGraph.Draw(posX, posY);

        }

        private void DrawIERatioWave(Double posX, Double posY)
        {
            ResourceManager manager = MainForm.resourceManager;
            CultureInfo cultureInfo = MainForm.cultureInfo;
            // The Xihubi values are drawn against a maximum of 100 with marks every 10.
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
                manager.GetString("detailGraph_ieratio_title", cultureInfo),
                manager.GetString("detailGraph_ieratio_unit", cultureInfo),
                Color.Brown,
                chartProperty,
                (DetailGraphicsData dg) => dg.XihubiDictionaryPub,
                (DetailGraphicsData dg) => dg.ChaoqiPeriod
                );
            detailGraph.SetDrawingContext(Document, Contents, normalFont, boldFont);
            detailGraph.Draw(posX, posY);
        }
    }
}
