using System;
using System.Collections.Generic;

namespace BelteTia.EDFFile.EdfFileStruct
{
    /// <summary>
    /// Everything read from one card (EdfFileHelper.ReadCard): the settings of config.bin, the
    /// usage periods, and one parsed object per day file read, in time order.
    /// UseTimeFile.DataList holds the usage periods of all days read, joined at midnight and split
    /// at noon, each with Date = its therapy day (noon to noon) and slices into the lists of the
    /// signal and event files.
    /// </summary>
    public class EdfFiles
    {
        public ConfigData ConfigBin { get; set; }
        /// <summary>Folder of the card (it holds CONFIG and DATAFILE).</summary>
        public string RootPath { get; set; }
        /// <summary>The DATAFILE\yyyyMMdd folders read, as dates.</summary>
        public List<DateTime> DayList { get; } = new List<DateTime>();

        public UseTimeFile UseTimeFile { get; } = new UseTimeFile { DataList = new List<UseTimeData>() };
        public List<PressureFile> PressureFiles { get; } = new List<PressureFile>();
        public List<FlowFile> FlowFiles { get; } = new List<FlowFile>();
        public List<LeakFile> LeakFiles { get; } = new List<LeakFile>();
        public List<MvtvbrFile> MvtvbrFiles { get; } = new List<MvtvbrFile>();
        public List<XueyangFile> XueyangFiles { get; } = new List<XueyangFile>();
        public List<FlmIndexFile> FlmIndexFiles { get; } = new List<FlmIndexFile>();
        public List<SnoreFile> SnoreFiles { get; } = new List<SnoreFile>();
        public List<EventFile> EventFiles { get; } = new List<EventFile>();
    }
}
