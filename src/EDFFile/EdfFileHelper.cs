using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using BelteTia.EDFFile.EdfFileStruct;

namespace BelteTia.EDFFile
{
    /// <summary>
    /// What ReadCard found; anything but Ok is for the caller to report.
    /// </summary>
    public enum CardReadResult
    {
        Ok = 0,
        NoConfigBin = 1,
        BadConfigBin = 2,
        NoDataFile = 3,
        NoDays = 4,
    }

    /// <summary>
    /// Reads a device card: CONFIG\config.bin and the EDF files of the DATAFILE\yyyyMMdd folders
    /// (see the README for the files and signal labels).
    /// </summary>
    public static class EdfFileHelper
    {
        /// <summary>
        /// Reads config.bin into files.ConfigBin and sets ConfigDataBase.Family. The layout is the
        /// one FrmTreatmentSetting.SaveParametersChs writes: a leading 0xAA, 0xBB or 0xCC marks the
        /// 7-, 8- or 5-series file (192 bytes), no marker the 6-series file (104 bytes, 144 with
        /// the ST block). False, with nothing changed, when the file is missing, too short or its
        /// checksum is wrong.
        /// </summary>
        public static bool ReadConfigBin(FileInfo file, EdfFiles files)
        {
            if (file == null || files == null || !file.Exists)
            {
                return false;
            }
            byte[] data = File.ReadAllBytes(file.FullName);
            ConfigData c = new ConfigData { FilePath = file.FullName };
            XorReader r = new XorReader(data);
            ConfigFamily family;
            byte sum;
            if (data.Length >= 192 && (data[0] == 0xAA || data[0] == 0xBB || data[0] == 0xCC))
            {
                byte marker = r.B();
                family = marker == 0xAA ? ConfigFamily.Model7 : marker == 0xBB ? ConfigFamily.Model8 : ConfigFamily.Model5;
                ConfigD7 d = family == ConfigFamily.Model7 ? c.D7 : family == ConfigFamily.Model8 ? (ConfigD7)c.D8 : c.D5;
                d.Language = r.B(); d.Light = r.B(); d.BackLight = r.B(); d.Screensaver = r.B();
                c.Pipe = r.B(); c.Mask = r.B();
                d.IntelligentStart = r.B(); d.IntelligentStop = r.B(); d.FlightMode = r.B(); d.TemperatureUnit = r.B();
                c.AiAlarm = r.B(); d.MvAlarm = r.B(); c.LeakAlarm = r.B(); d.TvAlarm = r.U();
                if (family == ConfigFamily.Model7)
                {
                    c.ByteList1 = r.L(16);
                }
                else if (family == ConfigFamily.Model8)
                {
                    c.D8.SmartHumiAdjust = r.B(); c.D8.PressureMemory = r.B();
                    c.D8.AutoASVMaxPS = r.U(); c.D8.AutoASVMinPS = r.U(); c.D8.ASVMaxPS = r.U(); c.D8.ASVMinPS = r.U();
                    c.D8.MachineModule = r.B(); c.D8.AliyundataCon = r.B(); c.D8.TimePlaceCon = r.B();
                    c.ByteList1 = r.L(3);
                }
                else
                {
                    c.ByteList1 = r.L(11);
                    c.D5.yunTransfer = r.B(); c.D5.TimeZone = r.B();
                    c.ByteList2 = r.L(3);
                }
                d.Period = r.U(); d.UseDays = r.U(); d.Use4Days = r.U();
                if (family == ConfigFamily.Model5) c.ByteList3 = r.L(2); else c.ByteList2 = r.L(2);
                d.InsDiDingPressure = r.F(); d.EpapDiDingPressre = r.F(); d.LeakFloat = r.F(); d.AhiFloat = r.F(); d.AiFloat = r.F();
                d.HiFloat = r.F(); d.CsaFloat = r.F(); d.CsrFloat = r.F(); d.PbFloat = r.F(); d.SnoreFloat = r.F();
                if (family == ConfigFamily.Model5) c.ByteList4 = r.L(16); else c.ByteList3 = r.L(16);
                c.CureModel = (CureMode)r.B(); c.CureDelay = r.B(); c.HumidifyLevel = r.B(); c.HeatTubeTem = r.B();
                c.DepType = r.B(); c.DepLevel = r.B(); c.BreatheFit = r.B();
                d.TriSen = r.B(); d.SwiTime = r.B(); d.BoostSlope = r.B(); d.BuckSlope = r.B(); d.BreathRatio = r.B(); d.BreathRate = r.B();
                c.exhaleSen = r.B();
                if (family == ConfigFamily.Model7) c.ByteList4 = r.L(2);
                else if (family == ConfigFamily.Model8) { c.D8.STInhaleTimeMax = r.B(); c.D8.STInhaleTimeMin = r.B(); }
                else { c.D5.STInhaleTimeMax = r.B(); c.D5.STInhaleTimeMin = r.B(); }
                c.CpapPressure = r.F(); c.AcpapMaxPressure = r.F(); c.AcpapMinPressure = r.F(); c.BpapInPressure = r.F(); c.BpapExPressure = r.F();
                c.AutosMaxPressure = r.F(); c.AutosMinPressure = r.F(); c.AutosPressureSupport = r.F(); c.StartPressure = r.F();
                d.TInPressure = r.F(); d.TExPressue = r.F(); d.STInPressure = r.F(); d.STExPressue = r.F();
                if (family == ConfigFamily.Model7)
                {
                    c.ByteList5 = r.L(20);
                }
                else if (family == ConfigFamily.Model8)
                {
                    c.AutosMinPressureSupport = r.F();
                    c.D8.AVAPSMaxInPressure = r.U(); c.D8.AVAPSMinInPressure = r.U(); c.D8.TargetFlow = r.U(); c.D8.AVAPSExPressure = r.U();
                    c.D8.AVAPSSwitch = r.B(); c.D8.TargetMV = r.B();
                    c.D8.AutoASVMaxExPressure = r.U(); c.D8.AutoASVMinExPressure = r.U(); c.D8.TInhaleTime = r.B();
                    c.ByteList4 = r.L(1);
                }
                else
                {
                    c.AutosMinPressureSupport = r.F();
                    c.ByteList5 = r.L(14);
                    c.D5.TInhaleTime = r.B();
                    c.ByteList6 = r.L(1);
                }
                c.Vesion_Interger = r.B(); c.Version_Decimal = r.B(); c.Model = r.B(); r.B();
                List<byte> tail = r.L(3);
                if (family == ConfigFamily.Model7) c.ByteList6 = tail;
                else if (family == ConfigFamily.Model8) c.ByteList5 = tail;
                else c.ByteList7 = tail;
                sum = r.Xor;
            }
            else if (data.Length >= 104)
            {
                c.CureModel = (CureMode)r.B(); c.CureDelay = r.B(); c.DepType = r.B(); c.DepLevel = r.B();
                c.Mask = r.B(); c.Pipe = r.B(); c.inhaleSensitive = r.B(); c.BreatheFit = r.B();
                c.CpapPressure = r.D(); c.AcpapMaxPressure = r.D(); c.AcpapMinPressure = r.D(); c.BpapInPressure = r.D(); c.BpapExPressure = r.D();
                c.AutosMaxPressure = r.D(); c.AutosMinPressure = r.D(); c.AutosPressureSupport = r.D(); c.StartPressure = r.D();
                c.sleepQuality = r.B(); c.smartTemCtrl = (char)r.B(); c.smartOnOff = (char)r.B(); c.promptOnOff = r.B();
                c.alarmType = r.B(); c.hour = r.B(); c.minute = r.B(); c.durationTime = r.B(); c.alarmCounts = r.B();
                c.intervalTime = r.B(); c.alarmVoice = r.B();
                c.Vesion_Interger = r.B(); c.Version_Decimal = r.B(); c.Model = r.B(); c.HumidifyLevel = r.B(); c.HeatTubeTem = r.B(); r.B();
                sum = r.Xor;
                family = data.Length >= 144 ? ConfigFamily.Model6AddST : ConfigFamily.Model6;
            }
            else
            {
                return false;
            }
            if (r.B() != sum)
            {
                return false;
            }
            if (family == ConfigFamily.Model6AddST)
            {
                r.L(6);
                ConfigD6ST s = c.D6ST;
                s.TriSen = r.B(); s.SwiTime = r.B(); s.BoostSlope = r.B(); s.BuckSlope = r.B(); s.BreathRatio = r.B(); s.BreathRate = r.B();
                r.L(2);
                s.TInPressure = r.D(); s.TExPressue = r.D(); s.STInPressure = r.D(); s.STExPressue = r.D();
            }
            ConfigDataBase.Family = family;
            files.ConfigBin = c;
            return true;
        }

        /// <summary>
        /// Reads the card in rootPath into files (a new EdfFiles): config.bin, then the DATAFILE
        /// day folders dated first..last (all when both are default), one day at a time, then
        /// builds the usage periods. Returns without reading days when config.bin or DATAFILE is
        /// missing or config.bin is unreadable. progress gets (day number, percent).
        /// </summary>
        public static CardReadResult ReadCard(string rootPath, EdfFiles files, DateTime first = default(DateTime),
            DateTime last = default(DateTime), ReadingCallbackHandler progress = null)
        {
            files.RootPath = rootPath;
            FileInfo config = new FileInfo(Path.Combine(rootPath, "CONFIG", "config.bin"));
            if (!config.Exists)
            {
                return CardReadResult.NoConfigBin;
            }
            if (!ReadConfigBin(config, files))
            {
                return CardReadResult.BadConfigBin;
            }
            DirectoryInfo dataDir = new DirectoryInfo(Path.Combine(rootPath, "DATAFILE"));
            if (!dataDir.Exists)
            {
                return CardReadResult.NoDataFile;
            }
            if (last == default(DateTime))
            {
                last = DateTime.MaxValue;
            }
            var days = new SortedList<DateTime, DirectoryInfo>();
            foreach (DirectoryInfo dir in dataDir.GetDirectories())
            {
                DateTime day;
                if (DateTime.TryParseExact(dir.Name, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out day)
                    && day >= first && day <= last)
                {
                    days.Add(day, dir);
                }
            }
            if (days.Count == 0)
            {
                return CardReadResult.NoDays;
            }
            var sessions = new List<UseTimeData>();
            for (int i = 0; i < days.Count; i++)
            {
                ReadDay(days.Values[i], files, sessions);
                files.DayList.Add(days.Keys[i]);
                progress?.Invoke(i + 1, (i + 1) * 100 / days.Count);
            }
            BuildUseTimes(files, sessions);
            return CardReadResult.Ok;
        }

        private static void ReadDay(DirectoryInfo dir, EdfFiles files, List<UseTimeData> sessions)
        {
            foreach (FileInfo fi in dir.GetFiles("*.edf").OrderBy(f => f.Name, StringComparer.OrdinalIgnoreCase))
            {
                string kind = Path.GetFileNameWithoutExtension(fi.Name).ToUpperInvariant();
                kind = kind.Substring(kind.LastIndexOf('_') + 1);
                EdfReader edf = new EdfReader(fi.FullName);
                switch (kind)
                {
                    case "USETIME":
                    case "EVENT":
                        ReadAnnotations(edf, files, kind == "USETIME" ? sessions : null);
                        break;
                    case "PRESSURE": files.PressureFiles.Add(Tenths(new PressureFile(), edf, "Pressure")); break;
                    case "FLOW": files.FlowFiles.Add(Tenths(new FlowFile(), edf, "Flow")); break;
                    case "LEAK": files.LeakFiles.Add(Tenths(new LeakFile(), edf, "Leak")); break;
                    case "MVTVBR":
                        files.MvtvbrFiles.Add(Header(new MvtvbrFile
                        {
                            ChaoqiDataList = edf.Signal("Chaoqi").ToList(),
                            BreathRateDataList = edf.Signal("BreathRate").Select(v => (byte)Math.Round(v)).ToList(),
                            XiqiTimeDataList = edf.Signal("XiqiTime").Select(v => (int)Math.Round(v)).ToList(),
                        }, edf, "Chaoqi"));
                        break;
                    case "XUEYANG":
                        files.XueyangFiles.Add(Header(new XueyangFile
                        {
                            XueyangDataList = edf.Signal("Xueyang").Select(v => (byte)Math.Round(v)).ToList(),
                            MailuDataList = edf.Signal("Mailu").Select(v => (byte)Math.Round(v)).ToList(),
                        }, edf, "Xueyang"));
                        break;
                    case "FLMINDEX":
                        files.FlmIndexFiles.Add(Header(new FlmIndexFile { FlmIndexDataList = edf.Signal("FlmIndex").Select(v => (byte)Math.Round(v)).ToList() }, edf, "FlmIndex"));
                        break;
                    case "SNORE":
                        files.SnoreFiles.Add(Snore(edf));
                        break;
                }
            }
        }

        private static T Header<T>(T file, EdfReader edf, string label) where T : DataBaseInfo
        {
            file.FilePath = edf.FilePath;
            file.BeginDate = edf.Start;
            file.Period = edf.Period(label);
            return file;
        }

        private static T Tenths<T>(T file, EdfReader edf, string label) where T : DataBaseInfo
        {
            file.DataList = edf.Signal(label).Select(v => (short)Math.Round(v * 10)).ToList();
            return Header(file, edf, label);
        }

        /// <summary>
        /// USETIME: one annotation "MODE p1 p2 p3" per usage period (CureMode name, pressures in
        /// tenths). EVENT: "Ai", "Hi", "Csa", "Csr", "Pb", "Fl", "Chy", "Leak", and "Apcp xi hu" /
        /// "Ascp xi hu" pressure steps; other texts are skipped.
        /// </summary>
        private static void ReadAnnotations(EdfReader edf, EdfFiles files, List<UseTimeData> sessions)
        {
            EventFile ev = new EventFile { FilePath = edf.FilePath, BeginDate = edf.Start };
            var eventLists = new Dictionary<string, List<EDFData>>(StringComparer.OrdinalIgnoreCase)
            {
                { "Ai", ev.AiList }, { "Hi", ev.HiList }, { "Csa", ev.CsaList }, { "Csr", ev.CsrList },
                { "Pb", ev.PbList }, { "Fl", ev.FlList }, { "Chy", ev.ChyList },
            };
            foreach (Tal tal in edf.Annotations)
            {
                string[] words = tal.Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                int[] values = words.Skip(1).Select(w => int.Parse(w, CultureInfo.InvariantCulture)).ToArray();
                DateTime begin = edf.Start.AddSeconds(tal.Onset);
                string name = words[0].ToUpperInvariant();
                if (sessions != null)
                {
                    sessions.Add(Timed(new UseTimeData
                    {
                        Model = (CureMode)Enum.Parse(typeof(CureMode), words[0], true),
                        Pressure1 = values.ElementAtOrDefault(0),
                        Pressure2 = values.ElementAtOrDefault(1),
                        Pressure3 = values.ElementAtOrDefault(2),
                        Config = files.ConfigBin,
                    }, begin, tal.Duration));
                }
                else if (eventLists.ContainsKey(name))
                {
                    eventLists[name].Add(Timed(new EDFData(), begin, tal.Duration));
                }
                else if (name == "LEAK")
                {
                    ev.LeakList.Add(Timed(new LeakData(), begin, tal.Duration));
                }
                else if (name == "APCP" || name == "ASCP")
                {
                    var step = Timed(new ApcpAscpData { XiPressure = values.ElementAtOrDefault(0) }, begin, tal.Duration);
                    step.HuPressure = values.Length > 1 ? values[1] : step.XiPressure;
                    (name == "APCP" ? ev.ApcpList : ev.AscpList).Add(step);
                }
            }
            if (sessions == null)
            {
                foreach (var list in new System.Collections.IList[] { ev.AiList, ev.HiList, ev.CsaList, ev.CsrList, ev.PbList, ev.FlList, ev.ChyList, ev.ApcpList, ev.AscpList, ev.LeakList })
                {
                    var sorted = list.Cast<EdfDataBase>().OrderBy(d => d.BeginDate).ToList();
                    list.Clear();
                    sorted.ForEach(d => list.Add(d));
                }
                files.EventFiles.Add(ev);
            }
        }

        private static T Timed<T>(T data, DateTime begin, double seconds) where T : EdfDataBase
        {
            data.BeginDate = begin;
            data.EndDate = data.RecordDate = begin.AddSeconds(seconds);
            data.Duration = (float)seconds;
            return data;
        }

        /// <summary>
        /// Turns the Snore signal (snore level each sample, 0 = none) into one SnoreData per minute
        /// of the file with snoring: Count = snoring samples, SnoreLevel = the highest level.
        /// </summary>
        private static SnoreFile Snore(EdfReader edf)
        {
            SnoreFile file = new SnoreFile { FilePath = edf.FilePath, BeginDate = edf.Start, DataList = new List<SnoreData>() };
            double[] values = edf.Signal("Snore");
            double period = edf.Period("Snore");
            int perMinute = Math.Max(1, (int)Math.Round(60000 / period));
            for (int i = 0; i < values.Length; i += perMinute)
            {
                var minute = values.Skip(i).Take(perMinute).ToList();
                int count = minute.Count(v => v > 0);
                if (count > 0)
                {
                    var snore = Timed(new SnoreData(), edf.Start.AddMilliseconds(i * period), minute.Count * period / 1000);
                    snore.Count = count;
                    snore.SnoreLevel = (int)minute.Max();
                    file.DataList.Add(snore);
                }
            }
            return file;
        }

        /// <summary>
        /// Joins the periods that meet at midnight (UseTimeData +), splits those that run past
        /// noon (UseTimeData -), sets each one's therapy day and its slices of the files read.
        /// </summary>
        private static void BuildUseTimes(EdfFiles files, List<UseTimeData> sessions)
        {
            List<UseTimeData> joined = new List<UseTimeData>();
            foreach (UseTimeData u in sessions.OrderBy(u => u.BeginDate))
            {
                if (joined.Count == 0 || joined[joined.Count - 1] + u == null)
                {
                    joined.Add(u);
                }
            }
            List<UseTimeData> result = files.UseTimeFile.DataList;
            foreach (UseTimeData whole in joined)
            {
                UseTimeData u = whole;
                DateTime noon = SummaryGraphicsData.TherapyDay(u.BeginDate).AddDays(1).AddHours(12);
                while (u.EndDate > noon)
                {
                    UseTimeData before = new UseTimeData { Model = u.Model, BeginDate = u.BeginDate, RecordDate = noon, Duration = (float)(noon - u.BeginDate).TotalSeconds };
                    UseTimeData after = u - before;
                    result.Add(u);
                    u = after;
                    noon = noon.AddDays(1);
                }
                result.Add(u);
            }
            foreach (UseTimeData u in result)
            {
                DateTime b = u.BeginDate, e = u.EndDate;
                u.Date = SummaryGraphicsData.TherapyDay(b);
                u.PressureData = Slice(files.PressureFiles, f => f.DataList, b, e);
                u.FlowData = Slice(files.FlowFiles, f => f.DataList, b, e);
                u.LeakData = Slice(files.LeakFiles, f => f.DataList, b, e);
                u.ChaoqiData = Slice(files.MvtvbrFiles, f => f.ChaoqiDataList, b, e);
                u.BreathRateData = Slice(files.MvtvbrFiles, f => f.BreathRateDataList, b, e);
                u.XiqiTimeData = Slice(files.MvtvbrFiles, f => f.XiqiTimeDataList, b, e);
                u.XueyangData = Slice(files.XueyangFiles, f => f.XueyangDataList, b, e);
                u.MailuData = Slice(files.XueyangFiles, f => f.MailuDataList, b, e);
                u.FlmIndexData = Slice(files.FlmIndexFiles, f => f.FlmIndexDataList, b, e);
                u.AiEvent = Records(files.EventFiles, f => f.AiList, b, e);
                u.HiEvent = Records(files.EventFiles, f => f.HiList, b, e);
                u.CsaEvent = Records(files.EventFiles, f => f.CsaList, b, e);
                u.CsrEvent = Records(files.EventFiles, f => f.CsrList, b, e);
                u.PbEvent = Records(files.EventFiles, f => f.PbList, b, e);
                u.FlEvent = Records(files.EventFiles, f => f.FlList, b, e);
                u.ChyEvent = Records(files.EventFiles, f => f.ChyList, b, e);
                u.ApcpEvent = Records(files.EventFiles, f => f.ApcpList, b, e);
                u.AscpEvent = Records(files.EventFiles, f => f.AscpList, b, e);
                u.LeakEvent = Records(files.EventFiles, f => f.LeakList, b, e);
                u.SnoreEvent = Records(files.SnoreFiles, f => f.DataList, b, e);
            }
        }

        /// <summary>
        /// The samples of [b, e): Begin in the first file that holds some, End in a second one (the
        /// part after midnight of a joined period). Null when no file holds any.
        /// </summary>
        private static NEsPair<IndexCountStruct<T>> Slice<T, F>(List<F> files, Func<F, List<T>> list, DateTime b, DateTime e) where F : DataBaseInfo
        {
            NEsPair<IndexCountStruct<T>> pair = null;
            foreach (F f in files)
            {
                List<T> source = list(f);
                int i0 = Math.Max(0, (int)Math.Ceiling((b - f.BeginDate).TotalMilliseconds / f.Period - 1e-6));
                int i1 = Math.Min(source.Count, (int)Math.Ceiling((e - f.BeginDate).TotalMilliseconds / f.Period - 1e-6));
                if (i1 > i0 && Add(ref pair, new IndexCountStruct<T>
                {
                    Source = source, Index = i0, Count = i1 - i0,
                    BeginDate = f.BeginDate.AddMilliseconds(i0 * f.Period), EndDate = f.BeginDate.AddMilliseconds(i1 * f.Period),
                }))
                {
                    break;
                }
            }
            return pair;
        }

        /// <summary>
        /// The records of the files that begin in [b, e), Begin from the first file that has some,
        /// End from a second one; null when there are none.
        /// </summary>
        private static NEsPair<IndexCountStruct<T>> Records<T, F>(List<F> files, Func<F, List<T>> list, DateTime b, DateTime e)
            where T : EdfDataBase where F : BaseInfo
        {
            NEsPair<IndexCountStruct<T>> pair = null;
            foreach (F f in files)
            {
                List<T> source = list(f);
                int index = source.FindIndex(d => d.BeginDate >= b && d.BeginDate < e);
                int count = index < 0 ? 0 : source.Skip(index).TakeWhile(d => d.BeginDate < e).Count();
                if (count > 0 && Add(ref pair, new IndexCountStruct<T>
                {
                    Source = source, Index = index, Count = count, BeginDate = source[index].BeginDate, EndDate = source[index + count - 1].EndDate,
                }))
                {
                    break;
                }
            }
            return pair;
        }

        /// <summary>Puts the slice into Begin, or into End when Begin is taken; true when both are.</summary>
        private static bool Add<T>(ref NEsPair<IndexCountStruct<T>> pair, IndexCountStruct<T> slice)
        {
            if (pair == null)
            {
                pair = new NEsPair<IndexCountStruct<T>> { Begin = slice };
                return false;
            }
            pair.End = slice;
            return true;
        }

        /// <summary>Reads config.bin, adding each byte read into a running XOR.</summary>
        private class XorReader
        {
            private readonly byte[] data;
            private int pos;
            public byte Xor;

            public XorReader(byte[] data) { this.data = data; }
            public byte B() { byte b = data[pos++]; Xor ^= b; return b; }
            public ushort U() { return (ushort)(B() | (B() << 8)); }
            public double F() { float v = BitConverter.ToSingle(data, pos); L(4); return v; }
            public double D() { double v = BitConverter.ToDouble(data, pos); L(8); return v; }
            public List<byte> L(int n)
            {
                List<byte> list = new List<byte>(n);
                for (int i = 0; i < n; i++) list.Add(B());
                return list;
            }
        }
    }
}
