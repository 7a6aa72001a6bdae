using System;
using System.Collections.Generic;
using System.Linq;
using BelteTia.EDFFile.EdfFileStruct;
using BelteTia.EDFFile.PublicData;
using BelteTia.SysConfig;

namespace BelteTia.EDFFile
{
    /// <summary>
    /// The per-day data of the summary charts and PDF summary pages. A therapy day runs from noon to
    /// noon and is keyed by the date of its first noon (00:00:00). Sessions shorter than
    /// MinSessionSeconds are left out. The day series hold only days with a value, never null.
    /// </summary>
    public class SummaryGraphicsData
    {
        /// <summary>Sessions shorter than this (5 minutes) are left out of the statistics.</summary>
        public const int MinSessionSeconds = 300;

        /// <summary>One CureStatistic per therapy day with use (computed, or read from statistics.json).</summary>
        public static SortedList<DateTime, CureStatistic> DayStatisticForDrawingPub { get; set; } = new SortedList<DateTime, CureStatistic>();
        /// <summary>Some session of the data ran in BPAP-T or BPAP-ST.</summary>
        public static bool IsContainsST { get; set; }
        /// <summary>The device has only CPAP/APAP modes: no ventilation statistics.</summary>
        public static bool IsModelCA { get; set; }
        /// <summary>Some day has oximeter data.</summary>
        public static bool IsSummaryGraphShowSpo { get; set; }
        /// <summary>
        /// The DD report style: on only when the setting text is "true" in any letter case; null, empty or any
        /// other text selects style 2 (standard). The print dialog's style buttons set it.
        /// </summary>
        public static bool IsUsedForDD { get; set; } = !string.IsNullOrEmpty(SystemSettings.m_IsUsedForDD) && SystemSettings.m_IsUsedForDD.ToLower() == "true";
        /// <summary>Top of the pressure axes in cmH2O: the device's highest pressure.</summary>
        public static double AllowedMaxPressureShow { get; set; } = 20;

        public SortedList<DateTime, List<NEsPair<DateTime>>> UseTimeForDrawing { get; set; } = new SortedList<DateTime, List<NEsPair<DateTime>>>();
        /// <summary>The mode of each session, in the order of UseTimeForDrawing's sessions.</summary>
        public SortedList<DateTime, List<CureMode>> ModelToUsetimeForDrawing { get; set; } = new SortedList<DateTime, List<CureMode>>();
        /// <summary>The sessions of each day (only when computed from a card).</summary>
        public SortedList<DateTime, List<UseTimeData>> UseTimeListEveryDay { get; } = new SortedList<DateTime, List<UseTimeData>>();

        /// <summary>Begin = OHI (hypopneas/h), End = OAHI (apneas + hypopneas per hour).</summary>
        public SortedList<DateTime, NEsPair<double>> AhiForDrawing { get; } = new SortedList<DateTime, NEsPair<double>>();
        /// <summary>Begin = CHI (central hypopneas/h), End = CAHI (central apneas + hypopneas per hour).</summary>
        public SortedList<DateTime, NEsPair<double>> CsaForDrawing { get; } = new SortedList<DateTime, NEsPair<double>>();
        /// <summary>Begin = hours of use, End = % of use time in CSR.</summary>
        public SortedList<DateTime, NEsPair<double>> CsrForDrawing { get; } = new SortedList<DateTime, NEsPair<double>>();
        /// <summary>Begin/End = 50th/90th percentile, here and below (SpO2: Begin = minimum, End = 50th).</summary>
        public SortedList<DateTime, NEsPair<double>> LeakForDrawing { get; } = new SortedList<DateTime, NEsPair<double>>();
        public SortedList<DateTime, NEsPair<double>> ChaoqiForDrawing { get; } = new SortedList<DateTime, NEsPair<double>>();
        public SortedList<DateTime, NEsPair<double>> FztqForDrawing { get; } = new SortedList<DateTime, NEsPair<double>>();
        public SortedList<DateTime, NEsPair<double>> BreathRateForDrawing { get; } = new SortedList<DateTime, NEsPair<double>>();
        public SortedList<DateTime, NEsPair<double>> XihubiForDrawing { get; } = new SortedList<DateTime, NEsPair<double>>();
        public SortedList<DateTime, NEsPair<double>> XueyangForDrawing { get; } = new SortedList<DateTime, NEsPair<double>>();
        public SortedList<DateTime, NEsPair<double>> MailuForDrawing { get; } = new SortedList<DateTime, NEsPair<double>>();
        /// <summary>Pressure (cmH2O) of the days whose last mode is CPAP or APAP.</summary>
        public SortedList<DateTime, NEsPair<double>> ApapForDrawing { get; } = new SortedList<DateTime, NEsPair<double>>();
        /// <summary>IPAP and EPAP (cmH2O) of the days whose last mode is a bilevel one.</summary>
        public SortedList<DateTime, NEsPair<double>> AutoBpapSXiForDrawing { get; } = new SortedList<DateTime, NEsPair<double>>();
        public SortedList<DateTime, NEsPair<double>> AutoBpapSHuForDrawing { get; } = new SortedList<DateTime, NEsPair<double>>();

        /// <summary>The therapy day of a moment: the day whose noon-to-noon span holds it.</summary>
        public static DateTime TherapyDay(DateTime time)
        {
            return time.AddHours(-12).Date;
        }

        /// <summary>
        /// Computes everything from a card: the sessions of each day (5 minutes or longer), the day
        /// statistics, the device flags and the day series.
        /// </summary>
        public void CalculateObjectsFromEdffiles(EdfFiles files)
        {
            DayStatisticForDrawingPub = new SortedList<DateTime, CureStatistic>();
            UseTimeForDrawing = new SortedList<DateTime, List<NEsPair<DateTime>>>();
            ModelToUsetimeForDrawing = new SortedList<DateTime, List<CureMode>>();
            UseTimeListEveryDay.Clear();
            foreach (UseTimeData u in files.UseTimeFile.DataList.Where(u => (u.EndDate - u.BeginDate).TotalSeconds >= MinSessionSeconds).OrderBy(u => u.BeginDate))
            {
                DateTime day = TherapyDay(u.BeginDate);
                if (!UseTimeListEveryDay.ContainsKey(day))
                {
                    UseTimeListEveryDay[day] = new List<UseTimeData>();
                    UseTimeForDrawing[day] = new List<NEsPair<DateTime>>();
                    ModelToUsetimeForDrawing[day] = new List<CureMode>();
                }
                UseTimeListEveryDay[day].Add(u);
                UseTimeForDrawing[day].Add(new NEsPair<DateTime> { Begin = u.BeginDate, End = u.EndDate });
                ModelToUsetimeForDrawing[day].Add(u.Model);
            }
            foreach (var day in UseTimeListEveryDay)
            {
                DayStatisticForDrawingPub[day.Key] = DayStatistic(day.Value);
            }
            IsContainsST = ModelToUsetimeForDrawing.Values.Any(l => l.Contains(CureMode.T) || l.Contains(CureMode.ST));
            SetDevice(files.ConfigBin);
            CalculateAllFromDayStatistic();
        }

        /// <summary>Sets IsModelCA and AllowedMaxPressureShow from the model of config.bin.</summary>
        public static void SetDevice(ConfigData config)
        {
            MachineModel model = (MachineModel)(config?.Model ?? 0);
            CureMode[] modes = VentilatorHelper.GetSupportedModes(model);
            IsModelCA = modes.Length > 0 ? modes.All(m => m <= CureMode.AUTO_CPAP) : model.ToString().StartsWith("C");
            AllowedMaxPressureShow = VentilatorHelper.GetMaxPressureLimits(model).MaxInhalePressure / 10.0;
        }

        /// <summary>
        /// Derives the day series from DayStatisticForDrawingPub. A day without use has no entry; the
        /// ventilation and oximeter series leave out days without those signals.
        /// </summary>
        public void CalculateAllFromDayStatistic()
        {
            foreach (var list in new[] { AhiForDrawing, CsaForDrawing, CsrForDrawing, LeakForDrawing, ChaoqiForDrawing, FztqForDrawing, BreathRateForDrawing,
                XihubiForDrawing, XueyangForDrawing, MailuForDrawing, ApapForDrawing, AutoBpapSXiForDrawing, AutoBpapSHuForDrawing })
            {
                list.Clear();
            }
            foreach (var kv in DayStatisticForDrawingPub.Where(kv => kv.Value.Useseconds > 0))
            {
                DateTime d = kv.Key;
                CureStatistic s = kv.Value;
                double h = s.Useseconds / 3600.0;
                AhiForDrawing[d] = Pair(s.Hi / h, (s.Ai + s.Hi) / h);
                CsaForDrawing[d] = Pair(s.Chy / h, (s.Csa + s.Chy) / h);
                CsrForDrawing[d] = Pair(h, 100.0 * s.CsrTime / s.Useseconds);
                LeakForDrawing[d] = Pair(s.Leak50, s.Leak90);
                if (s.Vt50 > 0)
                {
                    ChaoqiForDrawing[d] = Pair(s.Vt50 * 10, s.Vt90 * 10);
                    FztqForDrawing[d] = Pair(s.Mv50 / 10.0, s.Mv90 / 10.0);
                    BreathRateForDrawing[d] = Pair(s.Br50, s.Br90);
                    XihubiForDrawing[d] = Pair(s.IeRatio50, s.IeRatio90);
                }
                if (s.Oxy50 > 0)
                {
                    XueyangForDrawing[d] = Pair(s.OxyMin, s.Oxy50);
                    MailuForDrawing[d] = Pair(s.Bpm50, s.Bpm90);
                }
                if (s.Mode <= (byte)CureMode.AUTO_CPAP)
                {
                    ApapForDrawing[d] = Pair(s.InhalePress50 / 10.0, s.InhalePress90 / 10.0);
                }
                else
                {
                    AutoBpapSXiForDrawing[d] = Pair(s.InhalePress50 / 10.0, s.InhalePress90 / 10.0);
                    AutoBpapSHuForDrawing[d] = Pair(s.ExhalePress50 / 10.0, s.ExhalePress90 / 10.0);
                }
            }
            IsSummaryGraphShowSpo = XueyangForDrawing.Count > 0;
        }

        private static NEsPair<double> Pair(double begin, double end)
        {
            return new NEsPair<double> { Begin = begin, End = end };
        }

        /// <summary>The statistic of one therapy day from its sessions and the card's lists.</summary>
        public static CureStatistic DayStatistic(List<UseTimeData> sessions)
        {
            double seconds = sessions.Sum(u => (u.EndDate - u.BeginDate).TotalSeconds);
            var s = new CureStatistic
            {
                Time = sessions[0].BeginDate,
                Usedays = 1,
                Use4days = (ushort)(seconds >= 4 * 3600 ? 1 : 0),
                TpCnt = (uint)(seconds > 600 ? 1 : 0),
                Useseconds = (uint)Math.Round(seconds),
                CureTime = (uint)Math.Round(seconds),
                Ai = (uint)Samples(sessions, u => u.AiEvent).Count(),
                Hi = (uint)Samples(sessions, u => u.HiEvent).Count(),
                Csa = (uint)Samples(sessions, u => u.CsaEvent).Count(),
                Chy = (uint)Samples(sessions, u => u.ChyEvent).Count(),
                Csr = (uint)Samples(sessions, u => u.CsrEvent).Count(),
                Pb = (uint)Samples(sessions, u => u.PbEvent).Count(),
                CsrTime = (uint)Math.Round(Samples(sessions, u => u.CsrEvent).Sum(e => e.Duration)),
                Leak = (uint)Math.Round(Samples(sessions, u => u.LeakEvent).Sum(e => e.Duration)),
                Snore = (uint)Samples(sessions, u => u.SnoreEvent).Sum(e => e.Count),
                Mode = (byte)sessions[sessions.Count - 1].Model,
            };
            List<double> leak = Samples(sessions, u => u.LeakData).Select(v => v / 10.0).ToList();
            s.Leak50 = Byte(Percentile(leak, 50));
            s.Leak90 = Byte(Percentile(leak, 90));
            s.LeakMax = Byte(Percentile(leak, 100));
            s.LeakAve = Byte(leak.Count > 0 ? leak.Average() : 0);

            List<double> vt = Samples(sessions, u => u.ChaoqiData).ToList();
            List<byte> br = Samples(sessions, u => u.BreathRateData).ToList();
            List<int> ti = Samples(sessions, u => u.XiqiTimeData).ToList();
            var mv = vt.Zip(br, (v, b) => v * b / 1000.0).ToList();
            var ie = ti.Zip(br, (t, b) => b > 0 && 60000.0 / b > t ? 100.0 * t / (60000.0 / b - t) : double.NaN).Where(x => !double.IsNaN(x)).ToList();
            s.Vt50 = Byte(Percentile(vt, 50) / 10);
            s.Vt90 = Byte(Percentile(vt, 90) / 10);
            s.VtMax = Byte(Percentile(vt, 100) / 10);
            s.Mv50 = Byte(Percentile(mv, 50) * 10);
            s.Mv90 = Byte(Percentile(mv, 90) * 10);
            s.MvMax = Byte(Percentile(mv, 100) * 10);
            s.Br50 = Byte(Percentile(br.Select(b => (double)b), 50));
            s.Br90 = Byte(Percentile(br.Select(b => (double)b), 90));
            s.BrMax = Byte(Percentile(br.Select(b => (double)b), 100));
            s.IeRatio50 = Byte(Percentile(ie, 50));
            s.IeRatio90 = Byte(Percentile(ie, 90));
            s.IeRatioMax = Byte(Percentile(ie, 100));

            List<double> oxy = Samples(sessions, u => u.XueyangData).Where(v => v > 0).Select(v => (double)v).ToList();
            List<double> bpm = Samples(sessions, u => u.MailuData).Where(v => v > 0).Select(v => (double)v).ToList();
            s.Oxy50 = Byte(Percentile(oxy, 50));
            s.OxyMin = Byte(oxy.Count > 0 ? oxy.Min() : 0);
            s.OxyLow88Time = (uint)Math.Round(sessions.SelectMany(u => Slices(u.XueyangData)).Sum(c => Values(c).Count(v => v > 0 && v < 88) * Period(c)) / 1000);
            s.Bpm50 = Byte(Percentile(bpm, 50));
            s.Bpm90 = Byte(Percentile(bpm, 90));
            s.BpmMax = Byte(Percentile(bpm, 100));

            var targets = sessions.SelectMany(Targets).ToList();
            s.InhalePress50 = (ushort)Percentile(targets.Select(t => t.Item2), 50, targets.Select(t => t.Item1));
            s.InhalePress90 = (ushort)Percentile(targets.Select(t => t.Item2), 90, targets.Select(t => t.Item1));
            s.InhalePressMax = (ushort)Percentile(targets.Select(t => t.Item2), 100, targets.Select(t => t.Item1));
            s.ExhalePress50 = (ushort)Percentile(targets.Select(t => t.Item3), 50, targets.Select(t => t.Item1));
            s.ExhalePress90 = (ushort)Percentile(targets.Select(t => t.Item3), 90, targets.Select(t => t.Item1));
            s.ExhalePressMax = (ushort)Percentile(targets.Select(t => t.Item3), 100, targets.Select(t => t.Item1));
            s.TpIn = (uint)Math.Round(targets.Sum(t => t.Item1 * t.Item2) / 60);
            s.TpEx = (uint)Math.Round(targets.Sum(t => t.Item1 * t.Item3) / 60);
            return s;
        }

        /// <summary>
        /// The pressures a session asked for, as (seconds, IPAP, EPAP) in tenths of cmH2O: its
        /// APCP/ASCP steps, or, without steps, its set pressures (CPAP: Pressure1; fixed bilevel
        /// modes: Pressure1 and Pressure2).
        /// </summary>
        public static IEnumerable<Tuple<double, double, double>> Targets(UseTimeData u)
        {
            var steps = Samples(new[] { u }, x => x.ApcpEvent).Concat(Samples(new[] { u }, x => x.AscpEvent)).Where(p => p.EndDate > u.BeginDate)
                .Select(p => Tuple.Create(((p.EndDate < u.EndDate ? p.EndDate : u.EndDate) - (p.BeginDate > u.BeginDate ? p.BeginDate : u.BeginDate)).TotalSeconds, (double)p.XiPressure, (double)p.HuPressure))
                .ToList();
            bool single = u.Model <= CureMode.AUTO_CPAP;
            return steps.Count > 0 ? steps : new[] { Tuple.Create((u.EndDate - u.BeginDate).TotalSeconds, (double)u.Pressure1, (double)(single ? u.Pressure1 : u.Pressure2)) }.ToList();
        }

        /// <summary>
        /// The p-th percentile (nearest rank: the smallest value with at least p % of the weight at
        /// or below it; 100 gives the maximum); 0 for no values. Weights default to 1 each.
        /// </summary>
        public static double Percentile(IEnumerable<double> values, double p, IEnumerable<double> weights = null)
        {
            var items = (weights == null ? values.Select(v => Tuple.Create(v, 1.0)) : values.Zip(weights, Tuple.Create)).OrderBy(t => t.Item1).ToList();
            double total = items.Sum(t => t.Item2), sum = 0;
            foreach (var t in items)
            {
                sum += t.Item2;
                if (sum >= total * p / 100 - 1e-9)
                {
                    return t.Item1;
                }
            }
            return 0;
        }

        /// <summary>The items of the sessions' slices of one list (both parts of a joined session).</summary>
        public static IEnumerable<T> Samples<T>(IEnumerable<UseTimeData> sessions, Func<UseTimeData, NEsPair<IndexCountStruct<T>>> slice)
        {
            return sessions.SelectMany(u => Slices(slice(u))).SelectMany(Values);
        }

        /// <summary>The non-empty slices of a pair.</summary>
        public static IEnumerable<IndexCountStruct<T>> Slices<T>(NEsPair<IndexCountStruct<T>> pair)
        {
            return pair == null ? Enumerable.Empty<IndexCountStruct<T>>() : new[] { pair.Begin, pair.End }.Where(c => c != null && c.Source != null && c.Count > 0);
        }

        public static List<T> Values<T>(IndexCountStruct<T> c)
        {
            return c.Source.GetRange(c.Index, c.Count);
        }

        /// <summary>Milliseconds per sample of a signal slice.</summary>
        public static double Period<T>(IndexCountStruct<T> c)
        {
            return (c.EndDate - c.BeginDate).TotalMilliseconds / c.Count;
        }

        private static byte Byte(double v)
        {
            return (byte)Math.Max(0, Math.Min(255, Math.Round(v)));
        }
    }
}
