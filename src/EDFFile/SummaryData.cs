/*
 * Builds a SummaryData of display strings for a day range. The day figures come from the per-day
 * CureStatistic values in the static SummaryGraphicsData.DayStatisticForDrawingPub, the modes come
 * from sg's per-day mode lists, and the settings come from the config passed in. Counts, indices
 * and averages are computed first and stay filled even without a config. The settings part runs
 * only with a config and chooses its fields through static series checks on ConfigDataBase and
 * SummaryGraphicsData.IsModelCA. STParameter, ASVand8CParameter and Extend5CParameter hold the
 * bilevel, 8-series and 5-series parts, and they keep their defaults when their series does not
 * apply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BelteTia.EDFFile.EdfFileStruct;
using BelteTia.EDFFile.PublicData;

namespace BelteTia.EDFFile
{
    /// <summary>
    /// The text summary of a period (days Begin..End): the device, the settings of its config.bin,
    /// and statistics of the days' CureStatistic (sessions under 5 minutes were left out of them).
    /// Indices are events per hour of use; the 50th/90th percentiles and the pressures of the
    /// period are the days' values averaged with the hours of use as weights. "" means no data.
    /// </summary>
    public class SummaryData
    {
        /// <summary>
        /// DMode and SoftwareVer come from config; Calculate does not set DeviceSN.
        /// </summary>
        public string DMode = "", SoftwareVer = "", DeviceSN = "";
        public NEsPair<DateTime> TimeDuration_Pair;
        /// <summary>The one mode of the period's sessions, "" when they differ, "none" without sessions.</summary>
        public string WorkModel = "none";
        /// <summary>The mode of the period's last session (of config.bin without sessions).</summary>
        public string LastWorkModel = "";
        /// <summary>
        /// Pressure texts take the form "10.0 cmH2O". MaxPressure and MinPressure depend on the
        /// period's mode through the table in Calculate.
        /// </summary>
        public string MaxPressure = "", MinPressure = "", StartPressure = "", DelayTime = "", MaximumPressure = "", AutosPressureSupport = "";
        public string Huqishiya = "", Shiyashuiping = "", Huqilingmin = "", Huqishushi = "";
        /// <summary>
        /// Humidifier level and mask, copied from config.
        /// </summary>
        public int ShihuaqiLevel, Mianzhao;
        public bool is5C;
        public string MeanCurPressure1 = "", DidingPressure1 = "", MeanCurPressure2 = "", DidingPressure2 = "";
        /// <summary>
        /// DayCount counts every calendar day of the range, and DayUsedCout counts those with use.
        /// The days used are split at 4 hours into MoreThanFourCount and LessThanForCount, and
        /// UnUseCount is the rest of the range.
        /// </summary>
        public int DayCount, DayUsedCout, MoreThanFourCount, LessThanForCount, UnUseCount;
        public double TotolHours;
        /// <summary>h:mm per day of the period, per day used; % of the period's days with 4 h or more.</summary>
        public string PerDayHours = "0:00", PerDayHours_Useddays = "0:00", Percent = "";
        /// <summary>
        /// Is_ShowChiFlag is set only when the period has any Chy events.
        /// </summary>
        public string AHi_total = "0", AHi = "0", Ai = "0", Hi = "0", Csa = "0", Chi = "0";
        public bool Is_ShowChiFlag;
        /// <summary>CsrPercent: share of the use time in CSR; Csr: that time.</summary>
        public string Csr = "", CsrPercent = "", Snore = "", Pb = "";
        public string LeakPercent50 = "", LeakPercent90 = "", AvgLeak = "";
        public string Xueyang50 = "", XueyangMin = "", XueyangLow88 = "", MailuAvg = "", Mailu90 = "", MailuMax = "";
        public STParameter STParameter = new STParameter();
        public ASVand8CParameter ASVand8CParameter = new ASVand8CParameter();
        public Extend5CParameter extend5CParameter = new Extend5CParameter();

        /// <summary>
        /// The summary of the days period.Begin..period.End from sg's day statistics and modes and
        /// from config (config.bin).
        /// </summary>
        public static SummaryData Calculate(NEsPair<DateTime> period, SummaryGraphicsData sg, ConfigData config)
        {
            // The times are dropped so that both ends count as whole days.
            DateTime first = period.Begin.Date, last = period.End.Date;
            var r = new SummaryData { TimeDuration_Pair = new NEsPair<DateTime> { Begin = first, End = last } };
            // Only days with use time enter any statistic, so unused days never lower an index or
            // an average.
            var days = SummaryGraphicsData.DayStatisticForDrawingPub.Where(kv => kv.Key >= first && kv.Key <= last && kv.Value.Useseconds > 0).Select(kv => kv.Value).ToList();
            // Every mode recorded on the days of the range, flattened into one list; its last
            // element serves as the period's latest mode.
            var modes = sg.ModelToUsetimeForDrawing.Where(kv => kv.Key >= first && kv.Key <= last).SelectMany(kv => kv.Value).ToList();
            double hours = days.Sum(d => d.Useseconds) / 3600.0;
            // hm rounds to whole minutes first: 7.5 h becomes 450 min and "7:30", and 1.999 h
            // becomes 120 min and "2:00".
            Func<double, string> hm = h => ((int)Math.Round(h * 60) / 60) + ":" + ((int)Math.Round(h * 60) % 60).ToString("D2");
            // idx gives events per hour of use: 30 events over 6 h give "5.0". It gives 0 when
            // there is no use.
            Func<double, string> idx = n => (hours > 0 ? n / hours : 0).ToString("f1");
            // The count is inclusive and is 0 when End lies before Begin: the 1st to the 7th gives
            // 7.
            r.DayCount = Math.Max(0, (last - first).Days + 1);
            r.DayUsedCout = days.Count;
            r.MoreThanFourCount = days.Count(d => d.Useseconds >= 4 * 3600);
            r.LessThanForCount = r.DayUsedCout - r.MoreThanFourCount;
            r.UnUseCount = r.DayCount - r.DayUsedCout;
            r.TotolHours = hours;
            r.PerDayHours = hm(r.DayCount > 0 ? hours / r.DayCount : 0);
            r.PerDayHours_Useddays = hm(days.Count > 0 ? hours / days.Count : 0);
            // The share is of all days in the range, not of the days used: 5 days of 4 h or more
            // out of 7 give "71.4%".
            r.Percent = (r.DayCount > 0 ? 100.0 * r.MoreThanFourCount / r.DayCount : 0).ToString("f1") + "%";
            long ai = days.Sum(d => d.Ai), hi = days.Sum(d => d.Hi), csa = days.Sum(d => d.Csa), chy = days.Sum(d => d.Chy);
            // AHi_total adds Chy to the apnea and hypopnea sum that AHi holds.
            r.AHi_total = idx(ai + hi + csa + chy);
            r.AHi = idx(ai + hi + csa);
            r.Ai = idx(ai);
            r.Hi = idx(hi);
            r.Csa = idx(csa);
            r.Chi = idx(chy);
            r.Is_ShowChiFlag = chy > 0;
            r.Pb = idx(days.Sum(d => d.Pb));
            long csr = days.Sum(d => d.CsrTime);
            // CsrTime is summed in seconds, so dividing by 36 and by the hours gives a percent.
            // For example, 1800 s over 5 h gives "10.0%", and the same time follows in h:mm form
            // in Csr.
            r.CsrPercent = (hours > 0 ? csr / 36.0 / hours : 0).ToString("f1") + "%";
            r.Csr = " (" + hm(csr / 3600.0) + ")";
            // Snore uses the same formula as CsrPercent: the summed Snore divided by 36 and by the
            // hours.
            r.Snore = (hours > 0 ? days.Sum(d => d.Snore) / 36.0 / hours : 0).ToString("f1") + "%";
            // mean weights each day by its use seconds. Days of 50 over 2 h and 20 over 6 h give
            // (50×7200 + 20×21600) / 28800 = 27.5. avg returns "" for an empty list, and every
            // listed day has use, so the divisor is never zero.
            Func<List<CureStatistic>, Func<CureStatistic, double>, double> mean = (list, v) => list.Sum(d => v(d) * d.Useseconds) / list.Sum(d => (double)d.Useseconds);
            Func<List<CureStatistic>, Func<CureStatistic, double>, string> avg = (list, v) => list.Count > 0 ? mean(list, v).ToString("f1") : "";
            r.LeakPercent50 = avg(days, d => d.Leak50);
            r.LeakPercent90 = avg(days, d => d.Leak90);
            r.AvgLeak = avg(days, d => d.LeakAve);
            // Only days with an SpO2 median enter the SpO2 and pulse fields. The lowest SpO2 and
            // the highest pulse are plain extremes, not weighted.
            var oxy = days.Where(d => d.Oxy50 > 0).ToList();
            r.Xueyang50 = avg(oxy, d => d.Oxy50);
            r.XueyangMin = oxy.Any() ? oxy.Min(d => d.OxyMin).ToString("f1") : "";
            r.XueyangLow88 = oxy.Any() ? hm(oxy.Sum(d => d.OxyLow88Time) / 3600.0) : "";
            r.MailuAvg = avg(oxy, d => d.Bpm50);
            r.Mailu90 = avg(oxy, d => d.Bpm90);
            r.MailuMax = oxy.Any() ? oxy.Max(d => d.BpmMax).ToString("f1") : "";
            // The ventilation percentiles use only days with a tidal volume; with none, each pair
            // stays null. The factors bring the day values to the units that STParameter lists.
            var vent = days.Where(d => d.Vt50 > 0).ToList();
            Func<Func<CureStatistic, double>, Func<CureStatistic, double>, NEsPair<double>> p5090 = (p50, p90) => vent.Count == 0 ? null
                : new NEsPair<double> { Begin = mean(vent, p50), End = mean(vent, p90) };
            r.STParameter.ChaoqiP5090 = p5090(d => d.Vt50 * 10, d => d.Vt90 * 10);
            r.STParameter.FztqP5090 = p5090(d => d.Mv50 / 10.0, d => d.Mv90 / 10.0);
            r.STParameter.BreathRate5090 = p5090(d => d.Br50, d => d.Br90);
            r.STParameter.Xihubi5090 = p5090(d => d.IeRatio50, d => d.IeRatio90);
            Func<double, string> cm = v => v.ToString("f1") + " cmH2O";
            // Day pressures are in tenths of cmH2O, hence the division by 10.
            Func<Func<CureStatistic, double>, string> press = v => days.Count > 0 ? cm(mean(days, v) / 10) : "";
            // The summed in and ex pressures are divided by 600 and by the hours: 36000 over 6 h
            // gives "10.0 cmH2O".
            r.MeanCurPressure1 = hours > 0 ? cm(days.Sum(d => d.TpIn) / 600.0 / hours) : "";
            r.MeanCurPressure2 = hours > 0 ? cm(days.Sum(d => d.TpEx) / 600.0 / hours) : "";
            r.DidingPressure1 = press(d => d.InhalePress90);
            r.DidingPressure2 = press(d => d.ExhalePress90);
            // MaximumPressure is the highest day maximum, not an average.
            r.MaximumPressure = days.Count > 0 ? cm(days.Max(d => d.InhalePressMax) / 10.0) : "";

            // The period's mode is the last recorded one, else the config's CureModel, else
            // Unknown.
            CureMode mode = modes.Count > 0 ? modes[modes.Count - 1] : config?.CureModel ?? CureMode.Unknown;
            // A single distinct mode gives its name, several give "", and none gives "none".
            r.WorkModel = modes.Count == 0 ? "none" : modes.Distinct().Count() == 1 ? Description(mode) : "";
            r.LastWorkModel = Description(mode);
            // Without a config the result holds only the day figures and the modes, and the
            // settings keep their defaults.
            if (config == null)
            {
                return r;
            }
            // A model number that MachineModel does not define is shown as the number itself.
            r.DMode = Enum.IsDefined(typeof(MachineModel), (int)config.Model) ? ((MachineModel)config.Model).ToString() : config.Model.ToString();
            r.SoftwareVer = config.Vesion_Interger + "." + config.Version_Decimal;
            r.StartPressure = cm(config.StartPressure);
            r.DelayTime = config.CureDelay + " min";
            r.Huqishiya = config.DepType.ToString();
            r.Shiyashuiping = config.DepLevel.ToString();
            r.Huqishushi = config.BreatheFit.ToString();
            r.ShihuaqiLevel = config.HumidifyLevel;
            r.Mianzhao = config.Mask;
            r.AutosPressureSupport = cm(config.AutosPressureSupport);
            // The bilevel settings of the series: T/ST pressures and the ST block.
            bool six = ConfigDataBase.IsModel6() || ConfigDataBase.IsModel6AddST();
            // The series checks are static ConfigDataBase calls and do not read the config passed
            // in. The 6-series, with or without ST, keeps its T and ST pressures in D6ST. The
            // other series take them from D8 for the 8-series, from D5 for the 5-series and from
            // D7 otherwise.
            ConfigD7 d7 = ConfigDataBase.IsModel8() ? config.D8 : ConfigDataBase.IsModel5() ? config.D5 : config.D7;
            double tIn = six ? config.D6ST.TInPressure : d7.TInPressure, tEx = six ? config.D6ST.TExPressue : d7.TExPressue;
            double stIn = six ? config.D6ST.STInPressure : d7.STInPressure, stEx = six ? config.D6ST.STExPressue : d7.STExPressue;
            ConfigD8 d8 = config.D8;
            // Each mode maps to an [upper, lower] pair. CPAP has a single pressure, and ASV has
            // only its expiratory one. D8 values are in tenths and are divided by 10, while the
            // other values go to cm as they are. A mode missing from the table leaves both strings
            // "".
            var pressures = new Dictionary<CureMode, string[]>
            {
                { CureMode.CPAP, new[] { cm(config.CpapPressure), "" } },
                { CureMode.AUTO_CPAP, new[] { cm(config.AcpapMaxPressure), cm(config.AcpapMinPressure) } },
                { CureMode.S, new[] { cm(config.BpapInPressure), cm(config.BpapExPressure) } },
                { CureMode.AUTO_S, new[] { cm(config.AutosMaxPressure), cm(config.AutosMinPressure) } },
                { CureMode.T, new[] { cm(tIn), cm(tEx) } },
                { CureMode.ST, new[] { cm(stIn), cm(stEx) } },
                { CureMode.ASV, new[] { "", cm(d8.AVAPSExPressure / 10.0) } },
                { CureMode.AutoASV, new[] { cm(d8.AutoASVMaxExPressure / 10.0), cm(d8.AutoASVMinExPressure / 10.0) } },
            };
            if (pressures.ContainsKey(mode))
            {
                r.MaxPressure = pressures[mode][0];
                r.MinPressure = pressures[mode][1];
            }
            // Expiratory sensitivity is filled only outside the 6-series.
            if (!six)
            {
                r.Huqilingmin = config.exhaleSen.ToString();
            }
            // This block is skipped when IsModelCA is set. Only the 6-series with ST reads D6ST
            // here, while a 6-series without ST reads d7.
            if (!SummaryGraphicsData.IsModelCA)
            {
                bool st6 = ConfigDataBase.IsModel6AddST();
                r.STParameter.TriSen = (st6 ? config.D6ST.TriSen : d7.TriSen).ToString();
                r.STParameter.BoostSlope = (st6 ? config.D6ST.BoostSlope : d7.BoostSlope).ToString();
                r.STParameter.BuckSlope = (st6 ? config.D6ST.BuckSlope : d7.BuckSlope).ToString();
                r.STParameter.BreathRate = (st6 ? config.D6ST.BreathRate : d7.BreathRate).ToString();
                r.STParameter.BreathRatio = (st6 ? config.D6ST.BreathRatio : d7.BreathRatio).ToString();
            }
            // Times are in tenths of seconds: 12 gives "1.2 s".
            Func<double, string> sec = v => (v / 10).ToString("f1") + " s";
            ASVand8CParameter a = r.ASVand8CParameter;
            a.is8C = ConfigDataBase.IsModel8();
            a.isASVorAutoASV = mode == CureMode.ASV || mode == CureMode.AutoASV;
            // Outside the 8-series the ASV fields stay "", and iVOPSSwitch stays "0".
            if (a.is8C)
            {
                a.InhaleTime = sec(d8.TInhaleTime);
                a.iVOPSSwitch = d8.AVAPSSwitch.ToString();
                a.iVOPSMaxInPressure = cm(d8.AVAPSMaxInPressure / 10.0);
                a.iVOPSMinInPressure = cm(d8.AVAPSMinInPressure / 10.0);
                a.ASVMinPS = cm(d8.ASVMinPS / 10.0);
                a.ASVMaxPS = cm(d8.ASVMaxPS / 10.0);
                a.AutoASVMinPS = cm(d8.AutoASVMinPS / 10.0);
                a.AutoASVMaxPS = cm(d8.AutoASVMaxPS / 10.0);
                a.TargetFlow = d8.TargetFlow + " L/min";
                a.TargetMV = d8.TargetMV + " L/min";
                a.ST8CMaxInhaleTime = sec(d8.STInhaleTimeMax);
                a.ST8CMinInhaleTime = sec(d8.STInhaleTimeMin);
                a.ASVExPressure = cm(d8.AVAPSExPressure / 10.0);
                a.AutoASVMaxExPressure = cm(d8.AutoASVMaxExPressure / 10.0);
                a.AutoASVMinExPressure = cm(d8.AutoASVMinExPressure / 10.0);
            }
            // The 5-series inspiration times come from D5 in tenths of seconds.
            r.is5C = ConfigDataBase.IsModel5();
            if (r.is5C)
            {
                r.extend5CParameter.InhaleTime = sec(config.D5.TInhaleTime);
                r.extend5CParameter.ST5CMaxInhaleTime = sec(config.D5.STInhaleTimeMax);
                r.extend5CParameter.ST5CMinInhaleTime = sec(config.D5.STInhaleTimeMin);
            }
            return r;
        }

        /// <summary>The display name of a mode (its Description: "APAP", "BPAP-S", …).</summary>
        public static string Description(CureMode mode)
        {
            // The enum field is found by name. A value with no named field, or a field without a
            // DescriptionAttribute, is shown as mode.ToString().
            var attr = typeof(CureMode).GetField(mode.ToString())?.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault() as DescriptionAttribute;
            return attr?.Description ?? mode.ToString();
        }
    }

    /// <summary>The bilevel settings (text of the number, "" when none) and the ventilation percentiles (null when no data).</summary>
    public class STParameter
    {
        /// <summary>
        /// Each is the ToString of a config number, and all stay "" when IsModelCA is set.
        /// </summary>
        public string TriSen = "", BoostSlope = "", BuckSlope = "", BreathRate = "", BreathRatio = "";
        /// <summary>Begin = 50th, End = 90th percentile: tidal volume mL, minute ventilation L/min, breaths/min, Ti/Te in %.</summary>
        public NEsPair<double> ChaoqiP5090, FztqP5090, BreathRate5090, Xihubi5090;
    }

    /// <summary>The 8-series (ASV, iVOPS) settings.</summary>
    public class ASVand8CParameter
    {
        /// <summary>
        /// is8C follows ConfigDataBase.IsModel8, and isASVorAutoASV follows the period's mode.
        /// </summary>
        public bool is8C, isASVorAutoASV;
        public string InhaleTime = "", iVOPSSwitch = "0", iVOPSMaxInPressure = "", iVOPSMinInPressure = "", ASVMinPS = "", AutoASVMinPS = "", ASVMaxPS = "",
            AutoASVMaxPS = "", TargetFlow = "", TargetMV = "", ST8CMaxInhaleTime = "", ST8CMinInhaleTime = "", ASVExPressure = "", AutoASVMaxExPressure = "",
            AutoASVMinExPressure = "";
    }

    /// <summary>The 5-series inspiration times.</summary>
    public class Extend5CParameter
    {
        /// <summary>
        /// These are texts such as "1.2 s", and they stay "" unless ConfigDataBase.IsModel5 held
        /// when Calculate ran.
        /// </summary>
        public string InhaleTime = "", ST5CMaxInhaleTime = "", ST5CMinInhaleTime = "";
    }
}
