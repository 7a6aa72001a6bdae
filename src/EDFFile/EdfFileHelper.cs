/*
 * Loads a device card from disk into an EdfFiles. config.bin is decoded byte by byte through an
 * XOR-accumulating reader and checked against a trailing checksum byte. On success its layout
 * family goes into the static ConfigDataBase.Family, which the rest of the program reads. ReadCard
 * then takes the yyyyMMdd day folders in date order, and ReadDay dispatches each EDF file by the
 * word after its last underscore, either to scaled signal lists or to annotation parsing for usage
 * periods, events and pressure steps. Usage periods from all days are gathered first and only then
 * joined, cut at noon and given index/count slices into every loaded signal and event list.
 */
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
            // A null argument or a missing file returns false here, the same result as a file that
            // is too short or has a bad checksum.
            if (file == null || files == null || !file.Exists)
            {
                return false;
            }
            // The whole file is read at once and every later read indexes into this array, so the
            // length checks below must pass before any layout is parsed.
            byte[] data = File.ReadAllBytes(file.FullName);
            ConfigData c = new ConfigData { FilePath = file.FullName };
            // Every byte taken through r, reserved and skipped ones included, is folded into
            // r.Xor, which is what the checksum byte is compared with.
            XorReader r = new XorReader(data);
            ConfigFamily family;
            byte sum;
            // Both conditions are needed: a marked file shorter than 192 bytes, or an unmarked one
            // of 192 or more, falls through to the 6-series branch if it has at least 104 bytes.
            if (data.Length >= 192 && (data[0] == 0xAA || data[0] == 0xBB || data[0] == 0xCC))
            {
                byte marker = r.ReadByte();
                // No other marker can reach this point, so 0xCC is the only value left for Model5.
                family = marker == 0xAA ? ConfigFamily.Model7 : marker == 0xBB ? ConfigFamily.Model8 : ConfigFamily.Model5;
                // D8 and D5 derive from ConfigD7, so the fields the three layouts share are
                // written through one reference; the cast gives the conditional a common type.
                ConfigD7 d = family == ConfigFamily.Model7 ? c.D7 : family == ConfigFamily.Model8 ? (ConfigD7)c.D8 : c.D5;
                d.Language = r.ReadByte(); d.Light = r.ReadByte(); d.BackLight = r.ReadByte(); d.Screensaver = r.ReadByte();
                c.Pipe = r.ReadByte(); c.Mask = r.ReadByte();
                d.IntelligentStart = r.ReadByte(); d.IntelligentStop = r.ReadByte(); d.FlightMode = r.ReadByte(); d.TemperatureUnit = r.ReadByte();
                c.AiAlarm = r.ReadByte(); d.MvAlarm = r.ReadByte(); c.LeakAlarm = r.ReadByte(); d.TvAlarm = r.ReadUInt16();
                // The reads so far leave the position at 16, and each family branch below takes 16
                // bytes, so the shared reads after it start at offset 32 in every layout.
                if (family == ConfigFamily.Model7)
                {
                    c.ByteList1 = r.ReadBytes(16);
                }
                else if (family == ConfigFamily.Model8)
                {
                    c.D8.SmartHumiAdjust = r.ReadByte(); c.D8.PressureMemory = r.ReadByte();
                    c.D8.AutoASVMaxPS = r.ReadUInt16(); c.D8.AutoASVMinPS = r.ReadUInt16(); c.D8.ASVMaxPS = r.ReadUInt16(); c.D8.ASVMinPS = r.ReadUInt16();
                    c.D8.MachineModule = r.ReadByte(); c.D8.AliyundataCon = r.ReadByte(); c.D8.TimePlaceCon = r.ReadByte();
                    c.ByteList1 = r.ReadBytes(3);
                }
                else
                {
                    c.ByteList1 = r.ReadBytes(11);
                    c.D5.yunTransfer = r.ReadByte(); c.D5.TimeZone = r.ReadByte();
                    c.ByteList2 = r.ReadBytes(3);
                }
                d.Period = r.ReadUInt16(); d.UseDays = r.ReadUInt16(); d.Use4Days = r.ReadUInt16();
                // The 5-series file already used ByteList2 above, so its reserved bytes move one
                // list up here, and again for the 16 reserved bytes below.
                if (family == ConfigFamily.Model5) c.ByteList3 = r.ReadBytes(2); else c.ByteList2 = r.ReadBytes(2);
                d.InsDiDingPressure = r.ReadFloat(); d.EpapDiDingPressre = r.ReadFloat(); d.LeakFloat = r.ReadFloat(); d.AhiFloat = r.ReadFloat(); d.AiFloat = r.ReadFloat();
                d.HiFloat = r.ReadFloat(); d.CsaFloat = r.ReadFloat(); d.CsrFloat = r.ReadFloat(); d.PbFloat = r.ReadFloat(); d.SnoreFloat = r.ReadFloat();
                if (family == ConfigFamily.Model5) c.ByteList4 = r.ReadBytes(16); else c.ByteList3 = r.ReadBytes(16);
                // The byte is cast to CureMode without a range check, so a value with no named
                // member is kept as it is.
                c.CureModel = (CureMode)r.ReadByte(); c.CureDelay = r.ReadByte(); c.HumidifyLevel = r.ReadByte(); c.HeatTubeTem = r.ReadByte();
                c.DepType = r.ReadByte(); c.DepLevel = r.ReadByte(); c.BreatheFit = r.ReadByte();
                d.TriSen = r.ReadByte(); d.SwiTime = r.ReadByte(); d.BoostSlope = r.ReadByte(); d.BuckSlope = r.ReadByte(); d.BreathRatio = r.ReadByte(); d.BreathRate = r.ReadByte();
                c.exhaleSen = r.ReadByte();
                // Two bytes per family again, so the shared float block that follows starts at
                // offset 112 in every layout.
                if (family == ConfigFamily.Model7) c.ByteList4 = r.ReadBytes(2);
                else if (family == ConfigFamily.Model8) { c.D8.STInhaleTimeMax = r.ReadByte(); c.D8.STInhaleTimeMin = r.ReadByte(); }
                else { c.D5.STInhaleTimeMax = r.ReadByte(); c.D5.STInhaleTimeMin = r.ReadByte(); }
                c.CpapPressure = r.ReadFloat(); c.AcpapMaxPressure = r.ReadFloat(); c.AcpapMinPressure = r.ReadFloat(); c.BpapInPressure = r.ReadFloat(); c.BpapExPressure = r.ReadFloat();
                c.AutosMaxPressure = r.ReadFloat(); c.AutosMinPressure = r.ReadFloat(); c.AutosPressureSupport = r.ReadFloat(); c.StartPressure = r.ReadFloat();
                d.TInPressure = r.ReadFloat(); d.TExPressue = r.ReadFloat(); d.STInPressure = r.ReadFloat(); d.STExPressue = r.ReadFloat();
                // Each of these three branches takes 20 bytes (4+8+2+5+1 for the 8-series,
                // 4+14+1+1 for the 5-series), bringing every layout to offset 184.
                if (family == ConfigFamily.Model7)
                {
                    c.ByteList5 = r.ReadBytes(20);
                }
                else if (family == ConfigFamily.Model8)
                {
                    c.AutosMinPressureSupport = r.ReadFloat();
                    c.D8.AVAPSMaxInPressure = r.ReadUInt16(); c.D8.AVAPSMinInPressure = r.ReadUInt16(); c.D8.TargetFlow = r.ReadUInt16(); c.D8.AVAPSExPressure = r.ReadUInt16();
                    c.D8.AVAPSSwitch = r.ReadByte(); c.D8.TargetMV = r.ReadByte();
                    c.D8.AutoASVMaxExPressure = r.ReadUInt16(); c.D8.AutoASVMinExPressure = r.ReadUInt16(); c.D8.TInhaleTime = r.ReadByte();
                    c.ByteList4 = r.ReadBytes(1);
                }
                else
                {
                    c.AutosMinPressureSupport = r.ReadFloat();
                    c.ByteList5 = r.ReadBytes(14);
                    c.D5.TInhaleTime = r.ReadByte();
                    c.ByteList6 = r.ReadBytes(1);
                }
                // The fourth byte is read only so that it enters the checksum; it is stored
                // nowhere.
                c.Vesion_Interger = r.ReadByte(); c.Version_Decimal = r.ReadByte(); c.Model = r.ReadByte(); r.ReadByte();
                // After these three bytes the position is 191, so the checksum byte read below is
                // the last of the 192.
                List<byte> tail = r.ReadBytes(3);
                if (family == ConfigFamily.Model7) c.ByteList6 = tail;
                else if (family == ConfigFamily.Model8) c.ByteList5 = tail;
                else c.ByteList7 = tail;
                // The XOR is captured before the checksum byte is read, because reading that byte
                // would fold it into r.Xor as well.
                sum = r.Xor;
            }
            else if (data.Length >= 104)
            {
                // The 6-series layout has no marker and starts straight with the settings; its
                // pressures are 8-byte doubles, and the fields up to the trailing skipped byte end
                // at offset 97.
                c.CureModel = (CureMode)r.ReadByte(); c.CureDelay = r.ReadByte(); c.DepType = r.ReadByte(); c.DepLevel = r.ReadByte();
                c.Mask = r.ReadByte(); c.Pipe = r.ReadByte(); c.inhaleSensitive = r.ReadByte(); c.BreatheFit = r.ReadByte();
                c.CpapPressure = r.ReadDouble(); c.AcpapMaxPressure = r.ReadDouble(); c.AcpapMinPressure = r.ReadDouble(); c.BpapInPressure = r.ReadDouble(); c.BpapExPressure = r.ReadDouble();
                c.AutosMaxPressure = r.ReadDouble(); c.AutosMinPressure = r.ReadDouble(); c.AutosPressureSupport = r.ReadDouble(); c.StartPressure = r.ReadDouble();
                c.sleepQuality = r.ReadByte(); c.smartTemCtrl = (char)r.ReadByte(); c.smartOnOff = (char)r.ReadByte(); c.promptOnOff = r.ReadByte();
                c.alarmType = r.ReadByte(); c.hour = r.ReadByte(); c.minute = r.ReadByte(); c.durationTime = r.ReadByte(); c.alarmCounts = r.ReadByte();
                c.intervalTime = r.ReadByte(); c.alarmVoice = r.ReadByte();
                c.Vesion_Interger = r.ReadByte(); c.Version_Decimal = r.ReadByte(); c.Model = r.ReadByte(); c.HumidifyLevel = r.ReadByte(); c.HeatTubeTem = r.ReadByte(); r.ReadByte();
                sum = r.Xor;
                // Only the length decides whether the ST block is present: at 144 bytes or more it
                // is read after the checksum.
                family = data.Length >= 144 ? ConfigFamily.Model6AddST : ConfigFamily.Model6;
            }
            else
            {
                return false;
            }
            // Exactly one byte follows the checked data; for the 6-series file it sits at offset
            // 97 and must equal the XOR of bytes 0 to 96.
            if (r.ReadByte() != sum)
            {
                return false;
            }
            // The ST block lies after the checksum byte, so the checksum does not cover it; from
            // offset 98 it skips 6 bytes, reads 6 settings, skips 2 and reads four doubles, ending
            // exactly at byte 144.
            if (family == ConfigFamily.Model6AddST)
            {
                r.ReadBytes(6);
                ConfigD6ST s = c.D6ST;
                s.TriSen = r.ReadByte(); s.SwiTime = r.ReadByte(); s.BoostSlope = r.ReadByte(); s.BuckSlope = r.ReadByte(); s.BreathRatio = r.ReadByte(); s.BreathRate = r.ReadByte();
                r.ReadBytes(2);
                s.TInPressure = r.ReadDouble(); s.TExPressue = r.ReadDouble(); s.STInPressure = r.ReadDouble(); s.STExPressue = r.ReadDouble();
            }
            // Family and ConfigBin are set only here, after every check has passed, so a failed
            // read leaves the earlier values in place; Family is static and seen by every caller
            // of ConfigDataBase.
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
            // RootPath is set even when the card turns out to be unreadable.
            files.RootPath = rootPath;
            FileInfo config = new FileInfo(Path.Combine(rootPath, "CONFIG", "config.bin"));
            if (!config.Exists)
            {
                return CardReadResult.NoConfigBin;
            }
            // A null files would already have failed above, so false here means a file under 104
            // bytes or a checksum mismatch.
            if (!ReadConfigBin(config, files))
            {
                return CardReadResult.BadConfigBin;
            }
            DirectoryInfo dataDir = new DirectoryInfo(Path.Combine(rootPath, "DATAFILE"));
            if (!dataDir.Exists)
            {
                return CardReadResult.NoDataFile;
            }
            // The default for first is DateTime.MinValue, which every parsed day passes; last
            // shares that default, so without this swap only days not after DateTime.MinValue
            // would match.
            if (last == default(DateTime))
            {
                last = DateTime.MaxValue;
            }
            // SortedList keys the folders by date, so days are read in ascending order whatever
            // order GetDirectories returns them in.
            var days = new SortedList<DateTime, DirectoryInfo>();
            foreach (DirectoryInfo dir in dataDir.GetDirectories())
            {
                DateTime day;
                // The name must be exactly eight digits forming a valid date, otherwise the folder
                // is ignored; the range is inclusive and compares at midnight, so a time of day in
                // first excludes that day while one in last still includes it.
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
            // Usage periods from all days go into one list so that periods spread over folders can
            // be joined after the loop.
            var sessions = new List<UseTimeData>();
            for (int i = 0; i < days.Count; i++)
            {
                ReadDay(days.Values[i], files, sessions);
                files.DayList.Add(days.Keys[i]);
                // The percent uses integer division; with 3 days the callback gets (1, 33), (2,
                // 66), (3, 100).
                progress?.Invoke(i + 1, (i + 1) * 100 / days.Count);
            }
            // This runs only after every day is loaded, because slicing looks up samples and
            // events in all the files read.
            BuildUseTimes(files, sessions);
            return CardReadResult.Ok;
        }

        /// <summary>
        /// Adds each EDF file of one day folder to the matching list of files, or hands annotation
        /// files to ReadAnnotations; files are taken in name order, so each list grows in day order
        /// and then name order, and that order decides which file Slice and Records use for Begin
        /// and End.
        /// </summary>
        private static void ReadDay(DirectoryInfo dir, EdfFiles files, List<UseTimeData> sessions)
        {
            foreach (FileInfo fi in dir.GetFiles("*.edf").OrderBy(f => f.Name, StringComparer.OrdinalIgnoreCase))
            {
                // The kind is the upper-cased text after the last underscore, so X_FLOW.edf gives
                // FLOW; a name with no underscore is used whole, since LastIndexOf returns -1.
                // Kinds with no case below still get an EdfReader, but nothing of them is kept.
                string kind = Path.GetFileNameWithoutExtension(fi.Name).ToUpperInvariant();
                kind = kind.Substring(kind.LastIndexOf('_') + 1);
                EdfReader edf = new EdfReader(fi.FullName);
                switch (kind)
                {
                    case "USETIME":
                    case "EVENT":
                        // A null session list is what tells ReadAnnotations to treat the file as
                        // events.
                        ReadAnnotations(edf, files, kind == "USETIME" ? sessions : null);
                        break;
                    // Pressure, flow and leak values are stored as shorts in tenths; see Tenths.
                    case "PRESSURE": files.PressureFiles.Add(Tenths(new PressureFile(), edf, "Pressure")); break;
                    case "FLOW": files.FlowFiles.Add(Tenths(new FlowFile(), edf, "Flow")); break;
                    case "LEAK": files.LeakFiles.Add(Tenths(new LeakFile(), edf, "Leak")); break;
                    case "MVTVBR":
                        // The three MVTVBR signals share one Header, so the Chaoqi signal's Period
                        // is used for all three when they are sliced; Chaoqi keeps its raw doubles
                        // and the other two are rounded.
                        files.MvtvbrFiles.Add(Header(new MvtvbrFile
                        {
                            ChaoqiDataList = edf.Signal("Chaoqi").ToList(),
                            BreathRateDataList = edf.Signal("BreathRate").Select(v => (byte)Math.Round(v)).ToList(),
                            XiqiTimeDataList = edf.Signal("XiqiTime").Select(v => (int)Math.Round(v)).ToList(),
                        }, edf, "Chaoqi"));
                        break;
                    case "XUEYANG":
                        // Xueyang and Mailu are both rounded to bytes and, as with MVTVBR, both
                        // are sliced with the Xueyang signal's period.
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

        /// <summary>
        /// Sets the path, the start time and the sample period taken from the named signal, then
        /// returns the same object so the call can wrap an initializer.
        /// </summary>
        private static T Header<T>(T file, EdfReader edf, string label) where T : DataBaseInfo
        {
            file.FilePath = edf.FilePath;
            file.BeginDate = edf.Start;
            file.Period = edf.Period(label);
            return file;
        }

        /// <summary>
        /// Each value is multiplied by ten and rounded before the cast, so 12.34 becomes 123;
        /// Math.Round rounds exact halves to the even neighbour.
        /// </summary>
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
            // An EventFile is built for every annotation file, USETIME included, but only EVENT
            // files add it to files.EventFiles.
            EventFile ev = new EventFile { FilePath = edf.FilePath, BeginDate = edf.Start };
            // Names are upper-cased below, so this case-insensitive comparer is what lets them
            // match these mixed-case keys.
            var eventLists = new Dictionary<string, List<EDFData>>(StringComparer.OrdinalIgnoreCase)
            {
                { "Ai", ev.AiList }, { "Hi", ev.HiList }, { "Csa", ev.CsaList }, { "Csr", ev.CsrList },
                { "Pb", ev.PbList }, { "Fl", ev.FlList }, { "Chy", ev.ChyList },
            };
            foreach (Tal tal in edf.Annotations)
            {
                // Empty annotation text leaves words empty, so words[0] below throws; any later
                // word that is not an integer makes int.Parse throw. Either exception propagates
                // out of ReadCard.
                string[] words = tal.Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                int[] values = words.Skip(1).Select(w => int.Parse(w, CultureInfo.InvariantCulture)).ToArray();
                // The onset counts in seconds from the file's start time.
                DateTime begin = edf.Start.AddSeconds(tal.Onset);
                string name = words[0].ToUpperInvariant();
                if (sessions != null)
                {
                    // Every USETIME annotation becomes a session; a mode name that CureMode lacks,
                    // in any letter case, makes Enum.Parse throw. Missing pressures become 0, and
                    // Config refers to the config already loaded, so ReadConfigBin must run first.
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
                    // A step with one value gets it for both pressures, so "Apcp 85" gives 85 and
                    // 85; with no values both are 0.
                    var step = Timed(new ApcpAscpData { XiPressure = values.ElementAtOrDefault(0) }, begin, tal.Duration);
                    step.HuPressure = values.Length > 1 ? values[1] : step.XiPressure;
                    (name == "APCP" ? ev.ApcpList : ev.AscpList).Add(step);
                }
            }
            if (sessions == null)
            {
                // Each list is sorted by begin time because Records takes the first record inside
                // a window and counts on until one begins at or after its end; OrderBy is stable,
                // so equal times keep their annotation order.
                foreach (var list in new System.Collections.IList[] { ev.AiList, ev.HiList, ev.CsaList, ev.CsrList, ev.PbList, ev.FlList, ev.ChyList, ev.ApcpList, ev.AscpList, ev.LeakList })
                {
                    var sorted = list.Cast<EdfDataBase>().OrderBy(d => d.BeginDate).ToList();
                    // The sorted items are written back into the same list object, which ev goes
                    // on referencing.
                    list.Clear();
                    sorted.ForEach(d => list.Add(d));
                }
                files.EventFiles.Add(ev);
            }
        }

        /// <summary>
        /// Sets the begin time, then gives EndDate and RecordDate the same value of begin plus the
        /// length in seconds, which is also stored as Duration.
        /// </summary>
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
            // Period is in milliseconds, as in Slice, so a 200 ms period gives 300 samples per
            // minute; Max keeps the step at least 1 when the period exceeds 120 s, since rounding
            // would give 0 and the loop would never advance.
            int perMinute = Math.Max(1, (int)Math.Round(60000 / period));
            for (int i = 0; i < values.Length; i += perMinute)
            {
                var minute = values.Skip(i).Take(perMinute).ToList();
                // Only samples above 0 count, and a minute with none adds no record.
                int count = minute.Count(v => v > 0);
                if (count > 0)
                {
                    // The last chunk can be shorter, so the duration comes from the samples
                    // actually taken: 30 left-over samples at 1000 ms give 30 s.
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
            // Sessions are walked in begin order. A session that the + operator pairs with the
            // last kept one (a non-null result) is not kept on its own, and the value + returns is
            // not stored here.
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
                // The cut point is noon of the day after the session's therapy day: a session
                // whose TherapyDay is D is cut at D+1 12:00, then at D+2 12:00 if it still runs
                // on.
                DateTime noon = SummaryGraphicsData.TherapyDay(u.BeginDate).AddDays(1).AddHours(12);
                // The loop runs once for each noon the remaining part crosses, moving noon one day
                // on each time.
                while (u.EndDate > noon)
                {
                    // before spans from the session's begin up to noon; the remainder comes from u
                    // - before and becomes the next u to check.
                    UseTimeData before = new UseTimeData { Model = u.Model, BeginDate = u.BeginDate, RecordDate = noon, Duration = (float)(noon - u.BeginDate).TotalSeconds };
                    UseTimeData after = u - before;
                    result.Add(u);
                    u = after;
                    noon = noon.AddDays(1);
                }
                result.Add(u);
            }
            // Every kept part, whole or cut, gets its own therapy day and its own slices, taken
            // from its own begin and end.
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
                // Event and snore lists hold timed records, so they go through Records, which
                // selects by begin time rather than by sample index.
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
            // pair stays null until some file yields samples.
            NEsPair<IndexCountStruct<T>> pair = null;
            foreach (F f in files)
            {
                List<T> source = list(f);
                // Both bounds round up to whole sample indices, making the window half-open. With
                // a 200 ms period, b at 1100 ms after the file start gives 5.5 and so index 6, the
                // first sample at or after b; e at 2000 ms gives 10, so sample 10, lying exactly
                // on e, is left out. The 1e-6 keeps an exact multiple from rounding up through
                // floating error.
                int i0 = Math.Max(0, (int)Math.Ceiling((b - f.BeginDate).TotalMilliseconds / f.Period - 1e-6));
                // i0 is clamped to 0 when b is before the file start, and i1 to the list length
                // when e is after its end; a window wholly outside the file gives i1 <= i0, and
                // the file is skipped.
                int i1 = Math.Min(source.Count, (int)Math.Ceiling((e - f.BeginDate).TotalMilliseconds / f.Period - 1e-6));
                if (i1 > i0 && Add(ref pair, new IndexCountStruct<T>
                {
                    Source = source, Index = i0, Count = i1 - i0,
                    BeginDate = f.BeginDate.AddMilliseconds(i0 * f.Period), EndDate = f.BeginDate.AddMilliseconds(i1 * f.Period),
                }))
                {
                    // Once Begin and End are both filled, no further files are looked at.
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
                // This relies on the list being sorted by begin time: the run starts at the first
                // record beginning inside [b, e) and stops at the first one beginning at or after
                // e.
                int index = source.FindIndex(d => d.BeginDate >= b && d.BeginDate < e);
                int count = index < 0 ? 0 : source.Skip(index).TakeWhile(d => d.BeginDate < e).Count();
                // The slice's EndDate is the last record's end, which can lie after e.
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
            // A null pair means nothing has been found yet, so the slice becomes Begin and the
            // caller keeps searching.
            if (pair == null)
            {
                pair = new NEsPair<IndexCountStruct<T>> { Begin = slice };
                return false;
            }
            // No third slice is ever offered, since both callers stop as soon as this returns
            // true.
            pair.End = slice;
            return true;
        }

        /// <summary>Reads config.bin, adding each byte read into a running XOR.</summary>
        private class XorReader
        {
            private readonly byte[] data;
            private int pos;
            /// <summary>
            /// Running XOR of every byte read so far; ReadConfigBin reads it just before the
            /// checksum byte.
            /// </summary>
            public byte Xor;

            public XorReader(byte[] data) { this.data = data; }
            /// <summary>
            /// Reading past the end throws IndexOutOfRangeException; the length checks in
            /// ReadConfigBin cover every read that its layouts make.
            /// </summary>
            public byte ReadByte() { byte b = data[pos++]; Xor ^= b; return b; }
            /// <summary>
            /// Little-endian: C# evaluates the left ReadByte first, so bytes 0x34 then 0x12 give
            /// 0x1234.
            /// </summary>
            public ushort ReadUInt16() { return (ushort)(ReadByte() | (ReadByte() << 8)); }
            /// <summary>
            /// BitConverter decodes at pos in the machine's byte order, then ReadBytes(4) advances
            /// and folds those bytes into Xor; the float is widened to double.
            /// </summary>
            public double ReadFloat() { float v = BitConverter.ToSingle(data, pos); ReadBytes(4); return v; }
            /// <summary>
            /// Works like ReadFloat, over 8 bytes.
            /// </summary>
            public double ReadDouble() { double v = BitConverter.ToDouble(data, pos); ReadBytes(8); return v; }
            public List<byte> ReadBytes(int n)
            {
                List<byte> list = new List<byte>(n);
                for (int i = 0; i < n; i++) list.Add(ReadByte());
                return list;
            }
        }
    }
}
