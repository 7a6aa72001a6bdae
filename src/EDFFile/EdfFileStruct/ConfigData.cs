using System;
using System.Collections.Generic;

namespace BelteTia.EDFFile.EdfFileStruct
{
    /// <summary>
    /// Layout of the config.bin that was read last; EdfFileHelper.ReadConfigBin sets it, and the
    /// settings form writes the same layout back.
    /// </summary>
    public enum ConfigFamily
    {
        None = 0,
        Model5 = 5,
        Model6 = 6,
        Model6AddST = 60,
        Model7 = 7,
        Model8 = 8,
    }

    /// <summary>
    /// Which device series the loaded card belongs to.
    /// </summary>
    public static class ConfigDataBase
    {
        public static ConfigFamily Family { get; set; }

        public static bool IsModel5() { return Family == ConfigFamily.Model5; }
        public static bool IsModel6() { return Family == ConfigFamily.Model6; }
        public static bool IsModel6AddST() { return Family == ConfigFamily.Model6AddST; }
        public static bool IsModel7() { return Family == ConfigFamily.Model7; }
        public static bool IsModel8() { return Family == ConfigFamily.Model8; }
    }

    /// <summary>
    /// The settings of config.bin. Pressures are cmH2O; the 6-series file stores them as 8-byte
    /// doubles, the 5/7/8-series files as 4-byte floats. ByteList1..7 keep the reserved bytes of
    /// the file read, so that writing it back keeps them (their lengths depend on the layout).
    /// </summary>
    [Serializable]
    public class ConfigData
    {
        public string FilePath;
        public CureMode CureModel;
        public byte CureDelay, DepType, DepLevel, Mask, Pipe, inhaleSensitive, BreatheFit, HumidifyLevel, HeatTubeTem;
        public double CpapPressure, AcpapMaxPressure, AcpapMinPressure, BpapInPressure, BpapExPressure,
            AutosMaxPressure, AutosMinPressure, AutosPressureSupport, StartPressure, AutosMinPressureSupport;
        public byte sleepQuality, promptOnOff, alarmType, hour, minute, durationTime, alarmCounts, intervalTime, alarmVoice;
        public char smartTemCtrl, smartOnOff;
        public byte Vesion_Interger, Version_Decimal;
        /// <summary>MachineModel number of the device.</summary>
        public byte Model;
        public byte AiAlarm, LeakAlarm, exhaleSen;
        public List<byte> ByteList1 = new List<byte>(), ByteList2 = new List<byte>(), ByteList3 = new List<byte>(),
            ByteList4 = new List<byte>(), ByteList5 = new List<byte>(), ByteList6 = new List<byte>(), ByteList7 = new List<byte>();
        public ConfigD6ST D6ST = new ConfigD6ST();
        public ConfigD7 D7 = new ConfigD7();
        public ConfigD8 D8 = new ConfigD8();
        public ConfigD5 D5 = new ConfigD5();
    }

    /// <summary>The ST block appended to a 6-series file with ST; pressures as doubles.</summary>
    [Serializable]
    public class ConfigD6ST
    {
        public byte TriSen, SwiTime, BoostSlope, BuckSlope, BreathRatio, BreathRate;
        public double TInPressure, TExPressue, STInPressure, STExPressue;
    }

    /// <summary>The members that the 7-, 8- and 5-series layouts share.</summary>
    [Serializable]
    public class ConfigD7
    {
        public byte Language, Light, BackLight, Screensaver, IntelligentStart, IntelligentStop, FlightMode, TemperatureUnit, MvAlarm;
        public byte TriSen, SwiTime, BoostSlope, BuckSlope, BreathRatio, BreathRate;
        public ushort TvAlarm, Period, UseDays, Use4Days;
        public double InsDiDingPressure, EpapDiDingPressre, LeakFloat, AhiFloat, AiFloat, HiFloat, CsaFloat, CsrFloat, PbFloat, SnoreFloat;
        public double TInPressure, TExPressue, STInPressure, STExPressue;
    }

    /// <summary>8-series block. The ASV and AVAPS pressures are in tenths of cmH2O.</summary>
    [Serializable]
    public class ConfigD8 : ConfigD7
    {
        public byte STInhaleTimeMax, STInhaleTimeMin, TInhaleTime;
        public byte SmartHumiAdjust, PressureMemory, MachineModule, AliyundataCon, TimePlaceCon, AVAPSSwitch, TargetMV;
        public ushort AutoASVMaxPS, AutoASVMinPS, ASVMaxPS, ASVMinPS, AVAPSExPressure, AutoASVMaxExPressure, AutoASVMinExPressure;
        public ushort AVAPSMaxInPressure, AVAPSMinInPressure, TargetFlow;
    }

    /// <summary>5-series block.</summary>
    [Serializable]
    public class ConfigD5 : ConfigD7
    {
        public byte STInhaleTimeMax, STInhaleTimeMin, TInhaleTime, yunTransfer, TimeZone;
    }
}
