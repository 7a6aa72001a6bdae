/*
 * Lays out one detail page of the PDF report with two stacked charts: a waveform of the flow
 * series on top and an event chart below it. DrawContent fixes the vertical positions and calls
 * the two private helpers in turn. Each helper builds a ChartInfo scale and constructs a drawer
 * over the shared detailGraphics and date. It then gives the drawer the page's Document, Contents
 * and fonts, and draws at the given origin.
 */
using System;
using System.Drawing;
using System.Text;
using System.Globalization;
using System.Resources;



using BelteTia.EDFFile;
using BelteTia.EDFFile.EdfFileStruct;

namespace BelteTia.PDFData
{
    public class DetailPage2Builder : DetailPageBuilder
    {
        /// <summary>
        /// Forwards every argument to DetailPageBuilder with a fixed false as the fourth argument;
        /// this page keeps no state of its own.
        /// </summary>
        public DetailPage2Builder(DetailGraphicsData detailGraphics, EdfFiles files, DateTime date, PatientLableText labelText)
            : base(detailGraphics, files, date, false, labelText)
        {
            
        }

        protected override void DrawContent()
        {
            // Both charts start at x = 1.0. The second is placed 4.2 lower, at 10.69 - 4.2 = 6.49,
            // which clears the 2.1-high Y axis of the first chart.
            Double posY = 10.69;

            DrawFlow(1.0, posY);		//气流曲线
            posY -= 4.2;

            DrawEventDetail(1.0, posY);
        }
        private void DrawFlow(Double posX, Double posY)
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

            // Selectors are passed instead of the data itself, so the drawer reads the flow series
            // and its period from the DetailGraphicsData it is given.
            WaveformChartDrawer detailGraph = new WaveformChartDrawer(
                this.detailGraphics,
                this.date,
                manager.GetString("detailGraph_flow_title", cultureInfo),
                manager.GetString("detailGraph_flow_unit", cultureInfo),
                Color.Green,
                chartProperty,
                (DetailGraphicsData dg) => dg.FlowDictionaryPub,
                (DetailGraphicsData dg) => dg.FlowPeriod,
                WaveformDataType.Flow,
                false);

            detailGraph.SetDrawingContext(Document, Contents, normalFont, boldFont);
            detailGraph.Draw(posX, posY);
        }
            

        private void DrawEventDetail(Double posX, Double posY)
        {
            ResourceManager manager = MainForm.resourceManager;
            CultureInfo cultureInfo = MainForm.cultureInfo;
            
            ChartInfo chartProperty = new ChartInfo
            {
                YMaxValue = 60,
                YMarkGap = 10,
                XAxisLength = 5.3,
                YAxisHeight = 2.1
            };

            // The event chart gets the same FlowPeriod value that the flow chart's period selector
            // returns. Its title comes from currentLabelText, while its unit comes from the
            // resource manager.
            EventChartDrawer eventChart = new EventChartDrawer(
                this.detailGraphics,
                this.date,
                this.currentLabelText.EventText,
                manager.GetString("detailGraph_event_unit", cultureInfo),
                chartProperty,
                detailGraphics.FlowPeriod);

            eventChart.SetDrawingContext(Document, Contents, normalFont, boldFont);
            eventChart.Draw(posX, posY);
        }
    }
}
