/*
 * Builds one therapy night for the detail charts. GetDetailsByDay selects the sessions that begin
 * between noon of the date and noon of the next day, and gathers their four event lists through
 * Samples. It then clears every waveform and period dictionary and refills them, with one entry
 * per recording slice. Add converts each slice's raw samples into its dictionary's unit and
 * records the slice's sample period. Minute ventilation and the I:E ratio are computed from tidal
 * volume, breath rate and inspiration-time slices, matched by position. A later call replaces
 * everything from an earlier one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTia.EDFFile.EdfFileStruct;
using static BelteTia.EDFFile.SummaryGraphicsData;

namespace BelteTia.EDFFile
{
    /// <summary>
    /// One night (a therapy day, noon to noon) for the detail charts: its sessions, its events, and
    /// its waveforms keyed by recording segment (Begin/End of the samples) with the milliseconds
    /// per sample of each segment in the *Period dictionaries.
    /// </summary>
    public class DetailGraphicsData
    {
        /// <summary>
        /// These lists are reassigned, not cleared, on each load, so a list taken earlier still
        /// holds the previous night.
        /// </summary>
        public List<UseTimeData> UsetimeDateList { get; private set; } = new List<UseTimeData>();
        public List<EDFData> AiDateList { get; private set; } = new List<EDFData>();
        public List<EDFData> HiDateList { get; private set; } = new List<EDFData>();
        public List<EDFData> CsaDateList { get; private set; } = new List<EDFData>();
        public List<EDFData> ChyDateList { get; private set; } = new List<EDFData>();

        /// <summary>Tenths of cmH2O.</summary>
        public Dictionary<NEsPair<DateTime>, IEnumerable<short>> PressureDictionaryPub { get; } = new Dictionary<NEsPair<DateTime>, IEnumerable<short>>();
        /// <summary>L/min.</summary>
        public Dictionary<NEsPair<DateTime>, IEnumerable<double>> LeakDictionaryPub { get; } = new Dictionary<NEsPair<DateTime>, IEnumerable<double>>();
        /// <summary>L/min.</summary>
        public Dictionary<NEsPair<DateTime>, IEnumerable<short>> FlowDictionaryPub { get; } = new Dictionary<NEsPair<DateTime>, IEnumerable<short>>();
        /// <summary>Tidal volume in L.</summary>
        public Dictionary<NEsPair<DateTime>, IEnumerable<double>> ChaoqiDictionaryPub { get; } = new Dictionary<NEsPair<DateTime>, IEnumerable<double>>();
        /// <summary>Minute ventilation in L/min.</summary>
        public Dictionary<NEsPair<DateTime>, IEnumerable<double>> FztqDictionaryPub { get; } = new Dictionary<NEsPair<DateTime>, IEnumerable<double>>();
        public Dictionary<NEsPair<DateTime>, IEnumerable<byte>> BreathRateDictionaryPub { get; } = new Dictionary<NEsPair<DateTime>, IEnumerable<byte>>();
        /// <summary>Expiration time over inspiration time (Te/Ti); 0 where unknown.</summary>
        public Dictionary<NEsPair<DateTime>, IEnumerable<double>> XihubiDictionaryPub { get; } = new Dictionary<NEsPair<DateTime>, IEnumerable<double>>();
        public Dictionary<NEsPair<DateTime>, IEnumerable<byte>> XueyangDictionaryPub { get; } = new Dictionary<NEsPair<DateTime>, IEnumerable<byte>>();
        public Dictionary<NEsPair<DateTime>, IEnumerable<byte>> MailuDictionaryPub { get; } = new Dictionary<NEsPair<DateTime>, IEnumerable<byte>>();
        /// <summary>0..100.</summary>
        public Dictionary<NEsPair<DateTime>, IEnumerable<byte>> FlmIndexDictionaryPub { get; } = new Dictionary<NEsPair<DateTime>, IEnumerable<byte>>();

        public Dictionary<NEsPair<DateTime>, double> PressurePeriod { get; } = new Dictionary<NEsPair<DateTime>, double>();
        public Dictionary<NEsPair<DateTime>, double> LeakPeriod { get; } = new Dictionary<NEsPair<DateTime>, double>();
        public Dictionary<NEsPair<DateTime>, double> FlowPeriod { get; } = new Dictionary<NEsPair<DateTime>, double>();
        /// <summary>Also the period of the minute ventilation, breath rate and I:E.</summary>
        public Dictionary<NEsPair<DateTime>, double> ChaoqiPeriod { get; } = new Dictionary<NEsPair<DateTime>, double>();
        /// <summary>Also the period of the pulse.</summary>
        public Dictionary<NEsPair<DateTime>, double> XueyangPeriod { get; } = new Dictionary<NEsPair<DateTime>, double>();
        public Dictionary<NEsPair<DateTime>, double> FlmIndexPeriod { get; } = new Dictionary<NEsPair<DateTime>, double>();

        /// <summary>
        /// Loads the night of the therapy day date from files: every session that begins in it
        /// (short ones too) with their events and waveforms.
        /// </summary>
        public void GetDetailsByDay(DateTime date, EdfFiles files)
        {
            // date.Date drops any time of day, so D at 18:30 still gives D 12:00 to D+1 12:00,
            // with the end exclusive.
            DateTime begin = date.Date.AddHours(12), end = begin.AddDays(1);
            // A session belongs to the night by its begin alone, so one starting at 11:59 the next
            // morning is included even if it runs past noon.
            UsetimeDateList = files.UseTimeFile.DataList.Where(u => u.BeginDate >= begin && u.BeginDate < end).OrderBy(u => u.BeginDate).ToList();
            AiDateList = Samples(UsetimeDateList, u => u.AiEvent).ToList();
            HiDateList = Samples(UsetimeDateList, u => u.HiEvent).ToList();
            CsaDateList = Samples(UsetimeDateList, u => u.CsaEvent).ToList();
            ChyDateList = Samples(UsetimeDateList, u => u.ChyEvent).ToList();
            // These dictionaries are get-only, so they are cleared in place; a caller holding one
            // sees it emptied. The non-generic IDictionary lets one loop clear dictionaries of
            // different value types.
            foreach (var d in new System.Collections.IDictionary[] { PressureDictionaryPub, LeakDictionaryPub, FlowDictionaryPub, ChaoqiDictionaryPub, FztqDictionaryPub,
                BreathRateDictionaryPub, XihubiDictionaryPub, XueyangDictionaryPub, MailuDictionaryPub, FlmIndexDictionaryPub,
                PressurePeriod, LeakPeriod, FlowPeriod, ChaoqiPeriod, XueyangPeriod, FlmIndexPeriod })
            {
                d.Clear();
            }
            foreach (UseTimeData u in UsetimeDateList)
            {
                Add(u.PressureData, PressureDictionaryPub, PressurePeriod, v => v);
                // Raw leak is in tenths, so a raw 123 becomes 12.3 L/min.
                Add(u.LeakData, LeakDictionaryPub, LeakPeriod, v => v / 10.0);
                // Flow is scaled the same way but rounded back to short, and Math.Round rounds
                // halves to even: a raw 125 gives 12, while 135 gives 14.
                Add(u.FlowData, FlowDictionaryPub, FlowPeriod, v => (short)Math.Round(v / 10.0));
                Add(u.ChaoqiData, ChaoqiDictionaryPub, ChaoqiPeriod, v => v / 1000);
                // Breath rate and pulse record no period of their own; they rely on ChaoqiPeriod
                // and XueyangPeriod.
                Add(u.BreathRateData, BreathRateDictionaryPub, null, v => v);
                Add(u.XueyangData, XueyangDictionaryPub, XueyangPeriod, v => v);
                Add(u.MailuData, MailuDictionaryPub, null, v => v);
                Add(u.FlmIndexData, FlmIndexDictionaryPub, FlmIndexPeriod, v => v);
                var vts = Slices(u.ChaoqiData).ToList();
                var brs = Slices(u.BreathRateData).ToList();
                var tis = Slices(u.XiqiTimeData).ToList();
                // Slices of the three signals are paired by position, and the loop stops at the
                // shortest list, so only slices present in all three yield derived values.
                for (int i = 0; i < vts.Count && i < brs.Count && i < tis.Count; i++)
                {
                    // The breath-rate values are materialized once because both Zips below read
                    // them.
                    List<byte> br = Values(brs[i]);
                    // Zip stops at the shorter slice, and the entry is keyed by the tidal-volume
                    // slice's times.
                    FztqDictionaryPub[Key(vts[i])] = Values(vts[i]).Zip(br, (v, b) => v * b / 1000).ToList();
                    // 60000 / b is one breath's length in ms, and subtracting inspiration t leaves
                    // expiration. For example, b 15 and t 1500 give a 4000 ms breath and (4000 −
                    // 1500) / 1500 ≈ 1.67. A zero rate, a zero inspiration time, or an inspiration
                    // at least as long as the breath gives 0.
                    XihubiDictionaryPub[Key(vts[i])] = Values(tis[i]).Zip(br, (t, b) => b > 0 && t > 0 && 60000.0 / b > t ? (60000.0 / b - t) / t : 0).ToList();
                }
            }
        }

        private static NEsPair<DateTime> Key<T>(IndexCountStruct<T> s)
        {
            return new NEsPair<DateTime> { Begin = s.BeginDate, End = s.EndDate };
        }

        /// <summary>
        /// The indexer overwrites an entry with an equal key instead of throwing. ToList runs the
        /// conversion once, at load time.
        /// </summary>
        private static void Add<T, TOut>(NEsPair<IndexCountStruct<T>> pair, Dictionary<NEsPair<DateTime>, IEnumerable<TOut>> values,
            Dictionary<NEsPair<DateTime>, double> periods, Func<T, TOut> convert)
        {
            foreach (IndexCountStruct<T> s in Slices(pair))
            {
                values[Key(s)] = Values(s).Select(convert).ToList();
                if (periods != null)
                {
                    periods[Key(s)] = Period(s);
                }
            }
        }
    }
}
