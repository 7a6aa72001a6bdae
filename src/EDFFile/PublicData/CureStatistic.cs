using System;

namespace BelteTia.EDFFile.PublicData
{
    /// <summary>
    /// 治疗统计数据
    /// </summary>
    public class CureStatistic
    {
        /// <summary>
        /// 治疗有效天数
        /// </summary>
        public ushort Usedays { get; set; }     // 治疗有效天数
        /// <summary>
        /// 治疗时间大于4小时的天数
        /// </summary>
        public ushort Use4days { get; set; }    // 治疗时间大于4小时的天数

        /// <summary>
        /// AI次数
        /// </summary>
        public uint Ai { get; set; }            // AI次数
        /// <summary>
        /// HI次数
        /// </summary>
        public uint Hi { get; set; }            // HI次数
        /// <summary>
        /// PB次数
        /// </summary>
        public uint Pb { get; set; }            // PB次数
        /// <summary>
        /// CA次数
        /// </summary>
        public uint Csa { get; set; }           // CA次数
        /// <summary>
        /// RA次数
        /// </summary>
        public uint Csr { get; set; }           // RA次数
        /// <summary>
        /// SNORE时间
        /// </summary>
        public uint Snore { get; set; }         // SNORE时间
        /// <summary>
        /// 漏气时间
        /// </summary>
        public uint Leak { get; set; }          // 漏气时间
        /// <summary>
        /// 治疗时间（秒）
        /// </summary>
        public uint Useseconds { get; set; }    // 治疗时间（秒）
        /// <summary>
        /// IPAP压力合计：IPAP（0.1 cmH2O）× 分钟
        /// </summary>
        public uint TpIn { get; set; }          //IPAP压力合计
        /// <summary>
        /// EPAP压力合计：EPAP（0.1 cmH2O）× 分钟
        /// </summary>
        public uint TpEx { get; set; }          //EPAP压力合计
        /// <summary>
        /// 有效治疗天数，治疗时间大于10分钟的天数
        /// </summary>
        public uint TpCnt { get; set; }         // 有效治疗天数，治疗时间大于10分钟的天数
        /// <summary>
        /// 治疗时间
        /// </summary>
        public uint CureTime { get; set; }      //治疗时间
        /// <summary>
        /// CSR时间（秒）
        /// </summary>
        public uint CsrTime { get; set; }       // CSR时间
        /// <summary>
        /// 血氧低于88%总时间（秒）
        /// </summary>
        public uint OxyLow88Time { get; set; }  // 血氧低于88%总时间
        /// <summary>
        /// CHY（中枢性低通气）次数
        /// </summary>
        public uint Chy { get; set; }

        /// <summary>
        /// IPAP压力50%
        /// </summary>
        public ushort InhalePress50 { get; set; }
        /// <summary>
        /// IPAP压力最大值
        /// </summary>
        public ushort InhalePressMax { get; set; }
        /// <summary>
        /// IPAP压力90%（滴定压力）
        /// </summary>
        public ushort InhalePress90 { get; set; }
        /// <summary>
        /// epap压力50%
        /// </summary>
        public ushort ExhalePress50 { get; set; }
        /// <summary>
        /// EPAP压力最大值
        /// </summary>
        public ushort ExhalePressMax { get; set; }
        /// <summary>
        /// EPAP压力90%
        /// </summary>
        public ushort ExhalePress90 { get; set; }
        /// <summary>
        /// RERA次数
        /// </summary>
        public ushort ReraCount { get; set; }
        /// <summary>
        /// 未知次数
        /// </summary>
        public ushort UnknowEventCount { get; set; }
        /// <summary>
        /// ODI次数
        /// </summary>
        public ushort OxyOdiCount { get; set; }
        /// <summary>
        /// 漏气指数50%
        /// </summary>
        public byte Leak50 { get; set; }
        /// <summary>
        /// 漏气指数90%
        /// </summary>
        public byte Leak90 { get; set; }
        /// <summary>
        /// 漏气指数最大值
        /// </summary>
        public byte LeakMax { get; set; }
        /// <summary>
        /// 平均漏气
        /// </summary>
        public byte LeakAve { get; set; }
        /// <summary>
        /// 最小血氧值
        /// </summary>
        public byte OxyMin { get; set; }
        /// <summary>
        /// 血氧50%
        /// </summary>
        public byte Oxy50 { get; set; }
        /// <summary>
        /// 心率最大值
        /// </summary>
        public byte BpmMax { get; set; }
        /// <summary>
        /// 90%心率
        /// </summary>
        public byte Bpm90 { get; set; }
        /// <summary>
        /// 50%心率
        /// </summary>
        public byte Bpm50 { get; set; }
        /// <summary>
        /// 50%呼吸频率
        /// </summary>
        public byte Br50 { get; set; }
        /// <summary>
        /// 90%呼吸频率
        /// </summary>
        public byte Br90 { get; set; }
        /// <summary>
        /// 最大呼吸频率
        /// </summary>
        public byte BrMax { get; set; }
        /// <summary>
        /// 50%潮气量（10 mL）
        /// </summary>
        public byte Vt50 { get; set; }
        /// <summary>
        /// 90%潮气量（10 mL）
        /// </summary>
        public byte Vt90 { get; set; }
        /// <summary>
        /// 潮气量最大值
        /// </summary>
        public byte VtMax { get; set; }
        /// <summary>
        /// 50%分钟通气量（0.1 L/min）
        /// </summary>
        public byte Mv50 { get; set; }
        /// <summary>
        /// 90%分钟通气量（0.1 L/min）
        /// </summary>
        public byte Mv90 { get; set; }
        /// <summary>
        /// 分钟通气量最大值
        /// </summary>
        public byte MvMax { get; set; }
        /// <summary>
        /// 50%吸呼比（Ti/Te，%）
        /// </summary>
        public byte IeRatio50 { get; set; }
        /// <summary>
        /// 90%吸呼比（Ti/Te，%）
        /// </summary>
        public byte IeRatio90 { get; set; }
        /// <summary>
        /// 最大比例
        /// </summary>
        public byte IeRatioMax { get; set; }
        /// <summary>
        /// 治疗模式
        /// </summary>
        public byte Mode { get; set; }
        /// <summary>
        /// 没用字段
        /// </summary>
        public byte BiAve { get; set; }

        /// <summary>
        /// 自主吸气次数
        /// </summary>
        public uint SpontInhaleCount { get; set; }
        /// <summary>
        /// 自主呼气次数
        /// </summary>
        public uint SpontExhaleCount { get; set; }
        /// <summary>
        /// 总呼吸次数
        /// </summary>
        public uint TotalBreathCount { get; set; }
        /// <summary>
        /// 数据时间
        /// </summary>
        public DateTime Time { get; set; }
    }
}
