/*
 * Fills a detail page with a single waveform chart of the FlmIndex series, drawn at the same top
 * position of 10.69 used by the other pages. The series is rescaled inside its selector so it fits
 * a Y axis that ends at 1.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Globalization;
using System.Resources;



using BelteTia.EDFFile;
using BelteTia.EDFFile.EdfFileStruct;

namespace BelteTia.PDFData
{
    public class DetailPage6Builder : DetailPageBuilder
    {
        public DetailPage6Builder(DetailGraphicsData detailGraphics, EdfFiles files, DateTime date, PatientLableText labelText)
            : base(detailGraphics, files, date, false, labelText)
        {

        }

        protected override void DrawContent()
        {
            Double posY = 10.69;
            DrawFlmWave(1.0, posY);
        }

        private void DrawFlmWave(Double posX, Double posY)
        {
            ResourceManager manager = MainForm.resourceManager;
            CultureInfo cultureInfo = MainForm.cultureInfo;
            // A maximum of 1 with a gap of 1 gives a single interval, which matches values scaled
            // down by 100.
            ChartInfo chartProperty = new ChartInfo
            {
                YMaxValue = 1,
                YMarkGap = 1,
                XAxisLength = 5.3,
                YAxisHeight = 2.1
            };
            // The selector builds a new dictionary with the same keys whose values are divided by
            // 100.0, so a stored 75 becomes 0.75. Select is lazy, so the division runs again each
            // time a value sequence is enumerated.
            WaveformChartDrawer detailGraph = new WaveformChartDrawer(
                this.detailGraphics,
                this.date,
                manager.GetString("detailGraph_flm_title", cultureInfo),
                manager.GetString("detailGraph_flm_unit", cultureInfo),
                Color.Blue,
                chartProperty,
                (DetailGraphicsData dg) => dg.FlmIndexDictionaryPub.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.Select(v => v / 100.0)),
                (DetailGraphicsData dg) => dg.FlmIndexPeriod
                );
            detailGraph.SetDrawingContext(Document, Contents, normalFont, boldFont);
            detailGraph.Draw(posX, posY);
        }
    }
}
