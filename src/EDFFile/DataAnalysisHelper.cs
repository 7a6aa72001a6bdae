using System;
using System.Collections.Generic;
using System.Linq;
using BelteTia.EDFFile.EdfFileStruct;

namespace BelteTia.EDFFile
{
    /// <summary>
    /// The analysis of one import: its card (Files: config.bin and the nights that are kept), its
    /// day data (Graphics) and the summary of the selected period (Summary).
    /// </summary>
    public class DataAnalysisHelper
    {
        public EdfFiles Files { get; private set; }
        public SummaryGraphicsData Graphics { get; private set; }
        public SummaryData Summary { get; private set; }
        /// <summary>The days of the selected period that have use.</summary>
        public List<DateTime> UsedDatesForSummaryGraphic { get; private set; } = new List<DateTime>();

        public DataAnalysisHelper(EdfFiles files, SummaryGraphicsData graphics)
        {
            Files = files;
            Graphics = graphics;
        }

        /// <summary>The first and last therapy day with use; null without any.</summary>
        public NEsPair<DateTime> DataPeriod()
        {
            var days = SummaryGraphicsData.DayStatisticForDrawingPub.Keys;
            return days.Count == 0 ? null : new NEsPair<DateTime> { Begin = days.First(), End = days.Last() };
        }

        /// <summary>Recomputes Summary and UsedDatesForSummaryGraphic for the days period.Begin..period.End.</summary>
        public void Analyse(NEsPair<DateTime> period)
        {
            Summary = SummaryData.Calculate(period, Graphics, Files?.ConfigBin);
            UsedDatesForSummaryGraphic = SummaryGraphicsData.DayStatisticForDrawingPub
                .Where(kv => kv.Key >= period.Begin.Date && kv.Key <= period.End.Date && kv.Value.Useseconds > 0).Select(kv => kv.Key).ToList();
        }
    }
}
