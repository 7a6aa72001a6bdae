using System;
using System.Collections.Generic;

namespace BelteTia.EDFFile.EdfFileStruct
{
    /// <summary>
    /// Header of every timed record read from a card: it runs from BeginDate to EndDate,
    /// RecordDate is the time the device stamped it with (its end), and Duration is its length in
    /// seconds.
    /// </summary>
    [Serializable]
    public class EdfDataBase
    {
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime RecordDate { get; set; }
        public float Duration { get; set; }
    }

    /// <summary>
    /// One respiratory event (apnea, hypopnea, CSR, …). RecordDate is its end, BeginDate =
    /// RecordDate - Duration.
    /// </summary>
    [Serializable]
    public class EDFData : EdfDataBase
    {
    }

    /// <summary>
    /// A pressure step of APAP (Apcp) or of a bilevel mode (Ascp) that holds from BeginDate to
    /// EndDate. XiPressure and HuPressure are the inspiratory and expiratory pressure in tenths of
    /// cmH2O (equal for Apcp).
    /// </summary>
    [Serializable]
    public class ApcpAscpData : EdfDataBase
    {
        public int XiPressure { get; set; }
        public int HuPressure { get; set; }
    }

    /// <summary>
    /// One large-leak event.
    /// </summary>
    [Serializable]
    public class LeakData : EdfDataBase
    {
    }

    /// <summary>
    /// Count items of Source from Index on: the part of one list of a parsed file that belongs to
    /// a usage period. BeginDate and EndDate are the time the part covers.
    /// </summary>
    [Serializable]
    public class IndexCountStruct<T>
    {
        public List<T> Source { get; set; }
        public int Index { get; set; }
        public int Count { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
    }

    /// <summary>
    /// Base of the objects that hold what was parsed from one file of a card: its path and the
    /// time its first record or sample belongs to.
    /// </summary>
    [Serializable]
    public class BaseInfo
    {
        public string FilePath { get; set; }
        public DateTime BeginDate { get; set; }
    }

    /// <summary>
    /// Base of the parsed signal files. Period is the time between two samples in milliseconds,
    /// the first sample is at BeginDate. DataList holds the samples of the files that have one
    /// 16-bit signal (pressure, flow, leak), in tenths of their unit. ByteCount is the number of
    /// signals of the file.
    /// </summary>
    [Serializable]
    public class DataBaseInfo : BaseInfo
    {
        public int ByteCount { get; set; } = 1;
        public double Period { get; set; } = 1000;
        public List<short> DataList { get; set; } = new List<short>();
    }

    /// <summary>Flow (FLOW files), L/min in tenths.</summary>
    [Serializable]
    public class FlowFile : DataBaseInfo
    {
    }

    /// <summary>Leak (LEAK files), L/min in tenths.</summary>
    [Serializable]
    public class LeakFile : DataBaseInfo
    {
    }

    /// <summary>SpO2 in % and pulse in beats/min (XUEYANG files).</summary>
    [Serializable]
    public class XueyangFile : DataBaseInfo
    {
        public List<byte> XueyangDataList { get; set; } = new List<byte>();
        public List<byte> MailuDataList { get; set; } = new List<byte>();
        public XueyangFile() { ByteCount = 2; }
    }

    /// <summary>Flow-limitation index 0..100 (FLMINDEX files).</summary>
    [Serializable]
    public class FlmIndexFile : DataBaseInfo
    {
        public List<byte> FlmIndexDataList { get; set; } = new List<byte>();
    }

    /// <summary>
    /// The events of one day's EVENT file, each list sorted by BeginDate.
    /// </summary>
    public class EventFile : BaseInfo
    {
        public List<EDFData> AiList { get; } = new List<EDFData>();
        public List<EDFData> HiList { get; } = new List<EDFData>();
        public List<EDFData> CsaList { get; } = new List<EDFData>();
        public List<EDFData> CsrList { get; } = new List<EDFData>();
        public List<EDFData> PbList { get; } = new List<EDFData>();
        public List<EDFData> FlList { get; } = new List<EDFData>();
        public List<EDFData> ChyList { get; } = new List<EDFData>();
        public List<ApcpAscpData> ApcpList { get; } = new List<ApcpAscpData>();
        public List<ApcpAscpData> AscpList { get; } = new List<ApcpAscpData>();
        public List<LeakData> LeakList { get; } = new List<LeakData>();
    }
}
