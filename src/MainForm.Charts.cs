using BelteTia.DrawItem;

namespace BelteTia
{
    /// <summary>
    /// The main window's charts: the summary rows over SelectedDate and one night's detail rows, in
    /// a ChartsView in panel_Data under the statistics page.
    /// </summary>
    public partial class MainForm
    {
        private ChartsView chartsView;

        /// <summary>
        /// Feeds the charts with analysis for SelectedDate; ShowAnalysis calls it.
        /// </summary>
        private void ShowCharts()
        {
            if (analysis == null)
                return;
            if (chartsView == null)
            {
                chartsView = new ChartsView();
                panel_Data.Controls.Add(chartsView);
                panel_Data.ClientSizeChanged += (s, e) => chartsView.Width = panel_Data.ClientSize.Width;
            }
            // Under the statistics page and as wide as panel_Data shows, wherever it is scrolled to.
            chartsView.SetBounds(panel_Data.AutoScrollPosition.X, statisticsPage.Bottom, panel_Data.ClientSize.Width, chartsView.Height);
            chartsView.SetData(analysis.Graphics, analysis.Files);
        }
    }
}
