/*
 * Represents one device usage session per UseTimeData and joins or splits sessions at day
 * boundaries. Each signal or event channel is stored as a Begin/End pair of IndexCountStruct
 * values. Operator + extends a session across midnight by pointing each pair's End at the next
 * session's Begin. Operator - cuts a session at noon into a before-noon part, kept in the left
 * operand, and a new after-noon part. Both operators change their left operand in place, and both
 * return null with nothing changed when the cure modes differ or the date preconditions fail.
 * Clone makes a deep copy through binary serialization, which the in-place operators do not touch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace BelteTia.EDFFile.EdfFileStruct
{
    public class UseTimeFile : BaseInfo
    {
        public List<UseTimeData> DataList
        {
            get; set;
        }
    }

    [Serializable]
    public class UseTimeData : EdfDataBase, ICloneable, IDivicedFunctor<UseTimeData>
    {
        /// <summary>
        /// Operator + updates every one of these 22 channel pairs, while the part that operator -
        /// creates leaves all of them null.
        /// </summary>
        public NEsPair<IndexCountStruct<short>> PressureData;
        public NEsPair< IndexCountStruct<short>> FlowData;
        public NEsPair< IndexCountStruct<short>> LeakData;
        public NEsPair< IndexCountStruct<double>> ChaoqiData;
        public NEsPair< IndexCountStruct<int>> XiqiTimeData;
        public NEsPair< IndexCountStruct<byte>> BreathRateData;
        public NEsPair< IndexCountStruct<byte>> XueyangData;
        public NEsPair< IndexCountStruct<byte>> MailuData;
        public NEsPair< IndexCountStruct<short>> RealPresData;
        public NEsPair< IndexCountStruct<short>> EstimateFlowData;
        public NEsPair< IndexCountStruct<byte>> FlmIndexData;

        public NEsPair< IndexCountStruct<ApcpAscpData>> ApcpEvent;
        public NEsPair< IndexCountStruct<ApcpAscpData>> AscpEvent;
        public NEsPair< IndexCountStruct<EDFData>> AiEvent;
        public NEsPair< IndexCountStruct<EDFData>> HiEvent;
        public NEsPair< IndexCountStruct<EDFData>> CsaEvent;
        public NEsPair< IndexCountStruct<EDFData>> CsrEvent;
        public NEsPair< IndexCountStruct<EDFData>> PbEvent;
        public NEsPair< IndexCountStruct<EDFData>> FlEvent;
        public NEsPair< IndexCountStruct<SnoreData>> SnoreEvent;
        public NEsPair< IndexCountStruct<LeakData>> LeakEvent;
        public NEsPair< IndexCountStruct<EDFData>> ChyEvent;

        public DateTime Date { get; set; }
        public CureMode Model { get; set; }

        public int Pressure1 { get; set; }
        public int Pressure2 { get; set; }
        public int Pressure3 { get; set; }

        /// <summary>
        /// Operator + sets IsContracted on a merged session, and operator - sets IsDivision on the
        /// after-noon part it creates.
        /// </summary>
        public bool IsContracted { get; set; }
        public bool IsDivision { get; set; }
        public UseTimeData DivisionUseTime { get; set; }

        public ConfigData Config { get; set; }
        public object Clone()
        {
            // The Clone streaming context and a fresh MemoryStream produce a full deep copy of the
            // object graph. Serialize throws if any reachable object is not serializable.
            BinaryFormatter formatter = new BinaryFormatter(null, new System.Runtime.Serialization.StreamingContext(System.Runtime.Serialization.StreamingContextStates.Clone));
            MemoryStream memoryStream = new MemoryStream();
            formatter.Serialize(memoryStream, this);
            // Rewinds the stream to its start; otherwise Deserialize would read from the end and
            // fail.
            memoryStream.Position = 0L;
            object copy = formatter.Deserialize(memoryStream);
            memoryStream.Close();
            return copy;
        }
        /// <summary>
        /// Merges rhv into lhv only when rhv starts exactly where lhv ends and that end falls on
        /// midnight. For example, lhv 21:00–00:00 plus rhv 00:00–07:00 gives lhv 21:00–07:00, with
        /// the two durations summed.
        /// </summary>
        public static UseTimeData operator +(UseTimeData lhv, UseTimeData rhv)
        {
            if (lhv.Model != rhv.Model)
            {
                return null;
            }

            if (lhv.EndDate != rhv.BeginDate || (lhv.EndDate != lhv.EndDate.Date))  //一个合法。
            {
                return null;
            }

            // EndDate and RecordDate both move to rhv's end, so the merged record carries the
            // timestamp of its last part.
            lhv.EndDate = lhv.RecordDate = rhv.EndDate;
            lhv.Duration += rhv.Duration;
            lhv.IsContracted = true;

            ValueAdded(ref lhv.PressureData, rhv.PressureData);
            ValueAdded(ref lhv.FlowData, rhv.FlowData);
            ValueAdded(ref lhv.LeakData, rhv.LeakData);
            ValueAdded(ref lhv.ChaoqiData, rhv.ChaoqiData);
            ValueAdded(ref lhv.XiqiTimeData, rhv.XiqiTimeData);
            ValueAdded(ref lhv.BreathRateData, rhv.BreathRateData);
            ValueAdded(ref lhv.XueyangData, rhv.XueyangData);
            ValueAdded(ref lhv.MailuData, rhv.MailuData);


            ValueAdded(ref lhv.ApcpEvent, rhv.ApcpEvent);
            ValueAdded(ref lhv.AscpEvent, rhv.AscpEvent);
            ValueAdded(ref lhv.AiEvent, rhv.AiEvent);
            ValueAdded(ref lhv.HiEvent, rhv.HiEvent);
            ValueAdded(ref lhv.CsaEvent, rhv.CsaEvent);
            ValueAdded(ref lhv.CsrEvent, rhv.CsrEvent);
            ValueAdded(ref lhv.PbEvent, rhv.PbEvent);
            ValueAdded(ref lhv.FlEvent, rhv.FlEvent);

            ValueAdded(ref lhv.SnoreEvent, rhv.SnoreEvent);
            ValueAdded(ref lhv.LeakEvent, rhv.LeakEvent);

            ValueAdded(ref lhv.EstimateFlowData, rhv.EstimateFlowData);
            ValueAdded(ref lhv.RealPresData, rhv.RealPresData);
            ValueAdded(ref lhv.FlmIndexData, rhv.FlmIndexData);

            ValueAdded(ref lhv.ChyEvent, rhv.ChyEvent);

            return lhv;

        }

        /// <summary>
        /// Joins one channel. If both pairs are missing, nothing changes. If only lhv is missing,
        /// it takes rhv's pair object. If lhv has a Begin and rhv exists, lhv's End becomes rhv's
        /// Begin. If lhv exists with a null Begin, or rhv is null, lhv is left as it is.
        /// </summary>
        private static void ValueAdded<T>(ref NEsPair<IndexCountStruct<T>> lhvPair, NEsPair<IndexCountStruct<T>> rhvPair)
        {
            //两个数据都为null直接返回。
            if (lhvPair == null && rhvPair == null)
            {
                return;
            }

            //,第1个不为null,第1个的开头不为null,第2个不为null，如果前一个为null的话，后面一个还是为null
            if (lhvPair != null && lhvPair.Begin != null && rhvPair != null)
            {
                lhvPair.End = rhvPair.Begin;
            }
            else
            {
                if (lhvPair == null)
                {
                    // Because the pair is passed by ref, this assignment replaces the field on the
                    // session itself rather than a local copy.
                    lhvPair = rhvPair;
                }
            }

        }



        /// <summary>
        /// Splits lhv at the noon stored in rhv.RecordDate. rhv must start at the same moment as
        /// lhv, and its own duration becomes the before-noon length.
        /// </summary>
        public static UseTimeData operator -(UseTimeData lhv, UseTimeData rhv)
        {
            if (lhv.Model != rhv.Model)
            {
                return null;
            }
            //检测是否合法三种情况：1 。rhv更早一些 2,3 相等或者比lhv晚一些 则不合法
            if (lhv.BeginDate != rhv.BeginDate || rhv.RecordDate != rhv.RecordDate.Date.AddHours(12.0))  //一个合法。
            {
                return null;
            }

            // The new part runs from rhv's noon to lhv's original end, is dated by the day lhv
            // began, and takes the leftover duration. For example, lhv Duration 600 minus rhv
            // Duration 240 gives 360.
            UseTimeData result = new UseTimeData
            {
                Model = lhv.Model,
                Pressure1 = lhv.Pressure1,
                Pressure2 = lhv.Pressure2,
                Pressure3 = lhv.Pressure3,
                IsDivision = true,
                Date = lhv.BeginDate.Date,
                BeginDate = rhv.RecordDate,  //给开始时间赋值
                RecordDate = lhv.RecordDate,
                Config = lhv.Config,
                EndDate = lhv.EndDate,//分割后不改变结束时间
                //这里需要谨慎通过时间段计算。                 
                Duration = lhv.Duration - rhv.Duration
            };
            // Adds one unit to the after-noon part only when rhv's BeginDate is not exactly
            // 12:00:00 and IsModel8 reports true.
            if ((rhv.BeginDate.Hour != 12 || rhv.BeginDate.Minute != 0 || rhv.BeginDate.Second != 0)
                  && ConfigDataBase.IsModel8())
            {
                result.Duration += 1;
            }
            // lhv now ends at rhv's noon, where the after-noon part begins.
            lhv.RecordDate = rhv.RecordDate;
            lhv.EndDate = lhv.RecordDate;
            lhv.Duration = rhv.Duration;
            return result;
        }
        /// <summary>
        /// Called through IDivicedFunctor. Like operator -, it turns this instance into the
        /// before-noon part and returns the new after-noon part, or null.
        /// </summary>
        public UseTimeData DivicedValue(UseTimeData other)
        {
            return this - other;
        }

    }

    public class SnoreFile : BaseInfo
    {
        public List<SnoreData> DataList
        {
            get; set;
        }
    }
    [Serializable]
    public class SnoreData : EdfDataBase
    {
        public int Count { get; set; }

        public int SnoreLevel { get; set; }
    }
}
