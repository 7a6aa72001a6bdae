/*
 * Serializable DataBaseInfo subtype holding two gap values and three data lists, with fixed
 * defaults set by its constructor.
 */
using System;
using System.Collections.Generic;

namespace BelteTia.EDFFile.EdfFileStruct
{
    [Serializable]
    public class MvtvbrFile : DataBaseInfo
    {
        public int ChaoqiGap { get; set; }
        public int XiqiTimeGap { get; set; }
        public List<double> ChaoqiDataList { get; set; }
        public List<byte> BreathRateDataList { get; set; }
        public List<int> XiqiTimeDataList { get; set; }

        /// <summary>
        /// Sets the inherited ByteCount to 3, ChaoqiGap to 50 and XiqiTimeGap to 100; the three
        /// lists stay null until a caller assigns them.
        /// </summary>
        public MvtvbrFile()
        {
            ByteCount = 3;
            ChaoqiGap = 50;
            XiqiTimeGap = 100;
        }
    }
}
