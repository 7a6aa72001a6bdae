/*
 * Maps two families of machine-model enums to inhale/exhale pressure ceilings per therapy mode, to
 * supported therapy modes, and to a connectivity kind. PressureLimits is the value returned by
 * both pressure mappers. The MachineModel8 mapper combines a per-mode table with an S-mode
 * override chosen by enum ranges. The MachineModel7 mapper hard-codes its limits per model in a
 * switch. Every mapper is a static lookup over readonly tables or switches, so calls can be made
 * in any order.
 */
using System;

namespace BelteTia
{
    /// <summary>
    /// PressureLimits类用于存储吸气最大压力和呼气最大压力
    /// </summary>
    public class PressureLimits
    {
        public int MaxInhalePressure { get; set; }
        public int MaxExhalePressure { get; set; }

        /// <summary>
        /// Stores both values as given, with no range check; the mappers in this file pass values
        /// from 150 to 300.
        /// </summary>
        public PressureLimits(int maxInhale, int maxExhale)
        {
            MaxInhalePressure = maxInhale;
            MaxExhalePressure = maxExhale;
        }

        /// <summary>
        /// 获取最大吸气压力
        /// </summary>
        public int MaxInhale
        {
            // Read-only alias of MaxInhalePressure, so both names read the same backing value.
            get { return MaxInhalePressure; }
        }

        /// <summary>
        /// 获取最大呼气压力
        /// </summary>
        public int MaxExhale
        {
            // Read-only alias of MaxExhalePressure; setting that property changes what this
            // returns.
            get { return MaxExhalePressure; }
        }

        /// <summary>
        /// 返回对象的字符串表示形式，便于调试
        /// </summary>
        /// <returns>包含压力限制信息的字符串</returns>
        public override string ToString()
        {
            // Example: new PressureLimits(300, 250) formats as "吸气: 300 cmH2O, 呼气: 250 cmH2O".
            return $"吸气: {MaxInhalePressure} cmH2O, 呼气: {MaxExhalePressure} cmH2O";
        }
    }

    /// <summary>
    /// 映射MachineModel8机种与最大/最小压力值的关系
    /// </summary>
    public static class MachineModel8PressureMapping
    {
        /// <summary>
        /// 根据机种和工作模式获取压力限制
        /// </summary>
        public static PressureLimits GetPressureLimits(MachineModel8 model, CureMode mode)
        {
            // 处理特殊机种型号的压力范围
            if (mode == CureMode.S)
            {
                // 特定机种型号的压力范围
                if ((model >= MachineModel8.DF700 && model <= MachineModel8.DF900) || // DF700-DF900
                    (model >= MachineModel8.DF188W_H && model <= MachineModel8.DF368M_H)) // DF188W-H到DF368M-H
                {
                    // Only S mode is overridden. A model whose underlying enum value lies in
                    // either inclusive range gets 250/250 instead of the 300/250 the table gives
                    // S. The test compares numeric enum values, so it depends on the declaration
                    // order of MachineModel8 members.
                    return new PressureLimits(250, 250);
                }
            }

            // 标准模式压力范围映射表
            return ModePressureLimits.ContainsKey(mode) ? ModePressureLimits[mode] : new PressureLimits(200, 200);
        }

        /// <summary>
        /// 获取最大压力限制（用于界面显示）
        /// </summary>
        public static PressureLimits GetMaxPressureLimits()
        {
            // Fixed 300/250, independent of model and mode; it equals the largest inhale and
            // exhale values GetPressureLimits can return, so a display range built from it covers
            // every result.
            return new PressureLimits(300, 250);
        }

        /// <summary>
        /// Per-mode limits used when the S-mode override does not apply, and modes absent from the
        /// table fall back to 200/200. The indexer returns the stored instance, so every caller
        /// asking for the same mode receives the same PressureLimits object. Example: a model
        /// outside both ranges in S mode yields 300/250, and any model in AUTO_S yields 250/250.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<CureMode, PressureLimits> ModePressureLimits =
            new System.Collections.Generic.Dictionary<CureMode, PressureLimits>
            {
                { CureMode.CPAP, new PressureLimits(200, 200) },
                { CureMode.AUTO_CPAP, new PressureLimits(200, 200) },
                { CureMode.S, new PressureLimits(300, 250) },
                { CureMode.AUTO_S, new PressureLimits(250, 250) },
                { CureMode.T, new PressureLimits(300, 250) },
                { CureMode.ST, new PressureLimits(300, 250) },        // ST模式与T模式使用相同的压力范围
                { CureMode.ASV, new PressureLimits(250, 150) },
                { CureMode.AutoASV, new PressureLimits(250, 150) }
            };
    }

    /// <summary>
    /// 映射MachineModel8机种与由组件决定的联机方式的关系，并统一返回NetworkFeatures类型
    /// </summary>
    public static class MachineModel8NetworkMapping
    {
        /// <summary>
        /// 根据机种判断联机方式
        /// </summary>
        public static NetworkFeatures GetNetworkFeatures(MachineModel8 model)
        {
            // Classification works on the enum member's name text, so renaming a member changes
            // its connectivity. An undefined numeric value formats as digits and lands in the None
            // branch.
            string modelStr = model.ToString();

            // M（MODEM）结尾机种
            if (modelStr.EndsWith("M"))
            {
                // The suffix test covers the whole name, so DF368M_H ends in "H" and does not
                // match here; only names whose last character is M qualify.
                return NetworkFeatures.GSM;
            }
            // W 和 Pro 结尾机种
            else if (modelStr.EndsWith("W") || modelStr.EndsWith("Pro"))
            {
                // Checked only after the M test, so a name ending in "W" or "Pro" yields USB,
                // while DF188W_H does not because it ends in "_H".
                return NetworkFeatures.USB;
            }
            // 其余均无联机功能
            else
            {
                // 检查是否为数字结尾
                if (char.IsDigit(modelStr[modelStr.Length - 1]))
                {
                    // Both branches of the digit test return None, so every name not ending in M,
                    // W or Pro, including suffixes like _H, maps to None.
                    return NetworkFeatures.None;
                }
                else
                {
                    return NetworkFeatures.None;
                }
            }
        }
    }

    /// <summary>
    /// 映射MachineModel7机种与工作模式下的治疗模式的关系
    /// </summary>
    public static class MachineModel7ModeMapping
    {
        /// <summary>
        /// Each model's allowed therapy modes. GetSupportedModes hands out the stored array itself,
        /// so its elements are shared with this table. The pressure switch further down does not
        /// consult this table.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<MachineModel7, CureMode[]> ModelToModes =
            new System.Collections.Generic.Dictionary<MachineModel7, CureMode[]>
            {
                { MachineModel7.CP720, new CureMode[] { CureMode.CPAP } },
                { MachineModel7.CA720, new CureMode[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
                { MachineModel7.CA720W_B, new CureMode[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
                { MachineModel7.CA720W_HB, new CureMode[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
                { MachineModel7.CA720W, new CureMode[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
                { MachineModel7.CA720M, new CureMode[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
                { MachineModel7.CA720_HB, new CureMode[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
                { MachineModel7.CB725W, new CureMode[] { CureMode.CPAP, CureMode.S } },
                { MachineModel7.CB725M, new CureMode[] { CureMode.CPAP, CureMode.S } },
                { MachineModel7.BA720W_B, new CureMode[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
                { MachineModel7.BA720W, new CureMode[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
                { MachineModel7.BA720M, new CureMode[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
                { MachineModel7.BA725W_B, new CureMode[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
                { MachineModel7.BA725W, new CureMode[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
                { MachineModel7.BA725M, new CureMode[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
                { MachineModel7.BA725, new CureMode[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
                { MachineModel7.ST720W_B, new CureMode[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.T, CureMode.ST } },
                { MachineModel7.ST720W, new CureMode[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.T, CureMode.ST } },
                { MachineModel7.ST720M, new CureMode[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.T, CureMode.ST } },
                { MachineModel7.ST725W_B, new CureMode[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.T, CureMode.ST } },
                { MachineModel7.ST725W, new CureMode[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.T, CureMode.ST } },
                { MachineModel7.ST725M, new CureMode[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.T, CureMode.ST } },
                { MachineModel7.ST730W_B, new CureMode[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.T, CureMode.ST } },
                { MachineModel7.ST730W, new CureMode[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.T, CureMode.ST } },
                { MachineModel7.ST730M, new CureMode[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.T, CureMode.ST } },
                { MachineModel7.ST730, new CureMode[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.T, CureMode.ST } },
                { MachineModel7.AU725W, new CureMode[] { CureMode.CPAP, CureMode.AUTO_CPAP, CureMode.S, CureMode.AUTO_S, CureMode.T, CureMode.ST } },
                { MachineModel7.AU725M, new CureMode[] { CureMode.CPAP, CureMode.AUTO_CPAP, CureMode.S, CureMode.AUTO_S, CureMode.T, CureMode.ST } },
                { MachineModel7.AU730W, new CureMode[] { CureMode.CPAP, CureMode.AUTO_CPAP, CureMode.S, CureMode.AUTO_S, CureMode.T, CureMode.ST } },
                { MachineModel7.AU730M, new CureMode[] { CureMode.CPAP, CureMode.AUTO_CPAP, CureMode.S, CureMode.AUTO_S, CureMode.T, CureMode.ST } }
            };

        /// <summary>
        /// 获取机种对应的支持治疗模式
        /// </summary>
        public static CureMode[] GetSupportedModes(MachineModel7 model)
        {
            // Unknown models get a fresh empty array, so callers can iterate without a null check.
            return ModelToModes.ContainsKey(model) ? ModelToModes[model] : new CureMode[0];
        }

        /// <summary>
        /// 检查机种是否支持指定治疗模式
        /// </summary>
        public static bool IsModeSupported(MachineModel7 model, CureMode mode)
        {
            var supportedModes = GetSupportedModes(model);
            // Linear scan of at most six modes. An unlisted model gives an empty array and
            // therefore false. Example: CB725W with AUTO_CPAP is false, since its list is CPAP and
            // S.
            return System.Linq.Enumerable.Contains(supportedModes, mode);
        }
    }

    /// <summary>
    /// 映射MachineModel7机种与最大/最小压力值的关系
    /// </summary>
    public static class MachineModel7PressureMapping
    {
        /// <summary>
        /// 根据机种和工作模式获取压力限制
        /// </summary>
        public static PressureLimits GetPressureLimits(MachineModel7 model, CureMode mode)
        {
            // Chooses limits by model first and then, in six of the ten groups, by mode. The mode
            // is not checked against ModelToModes, so an unsupported mode still receives a value.
            switch (model)
            {
                // _CPAP 模式
                case MachineModel7.CP720:
                    return new PressureLimits(200, 200);

                // _AUTO_CPAP or _CPAP 模式
                case MachineModel7.CA720:
                case MachineModel7.CA720W_B:
                case MachineModel7.CA720W_HB:
                case MachineModel7.CA720W:
                case MachineModel7.CA720M:
                case MachineModel7.CA720_HB:
                    return new PressureLimits(200, 200);

                // _S or _CPAP 模式
                case MachineModel7.CB725W:
                case MachineModel7.CB725M:
                    // Only CPAP is singled out here, so any other mode, AUTO_CPAP included,
                    // returns 250/250.
                    if (mode == CureMode.CPAP)
                        return new PressureLimits(200, 200);
                    else
                        return new PressureLimits(250, 250);

                // _S or _AUTO_S 模式
                case MachineModel7.BA720W_B:
                case MachineModel7.BA720W:
                case MachineModel7.BA720M:
                    // BA720 variants get 200/200 for every mode, while the BA725 variants below
                    // raise modes other than CPAP and AUTO_CPAP to 250/250.
                    return new PressureLimits(200, 200);

                case MachineModel7.BA725W_B:
                case MachineModel7.BA725W:
                case MachineModel7.BA725M:
                case MachineModel7.BA725:
                    if (mode == CureMode.CPAP || mode == CureMode.AUTO_CPAP)
                        return new PressureLimits(200, 200);
                    else
                        return new PressureLimits(250, 250);

                // _S or _AUTO_S or _T or _ST 模式
                case MachineModel7.ST720W_B:
                case MachineModel7.ST720W:
                case MachineModel7.ST720M:
                    // ST720 variants get 200/200 regardless of mode, unlike ST725 and ST730.
                    return new PressureLimits(200, 200);

                case MachineModel7.ST725W_B:
                case MachineModel7.ST725W:
                case MachineModel7.ST725M:
                    if (mode == CureMode.CPAP || mode == CureMode.AUTO_CPAP)
                        return new PressureLimits(200, 200);
                    else
                        return new PressureLimits(250, 250);

                case MachineModel7.ST730W_B:
                case MachineModel7.ST730W:
                case MachineModel7.ST730M:
                case MachineModel7.ST730:
                    if (mode == CureMode.CPAP || mode == CureMode.AUTO_CPAP)
                        return new PressureLimits(200, 200);
                    else if (mode == CureMode.S || mode == CureMode.AUTO_S)
                        return new PressureLimits(250, 250);
                    else if (mode == CureMode.T || mode == CureMode.ST)
                        return new PressureLimits(300, 250);
                    // Modes outside the three pairs, such as ASV, leave the switch here and reach
                    // the 200/200 return after it. Example: ST730 with T gives 300/250, and with
                    // ASV gives 200/200.
                    break;

                case MachineModel7.AU725W:
                case MachineModel7.AU725M:
                    if (mode == CureMode.CPAP || mode == CureMode.AUTO_CPAP)
                        return new PressureLimits(200, 200);
                    else
                        return new PressureLimits(250, 250);

                case MachineModel7.AU730W:
                case MachineModel7.AU730M:
                    if (mode == CureMode.CPAP || mode == CureMode.AUTO_CPAP)
                        return new PressureLimits(200, 200);
                    else if (mode == CureMode.S || mode == CureMode.AUTO_S)
                        return new PressureLimits(250, 250);
                    else if (mode == CureMode.T || mode == CureMode.ST)
                        return new PressureLimits(300, 250);
                    // Same three-tier rule as the ST730 group, with the same 200/200 result for
                    // any other mode via the return after the switch.
                    break;

                default:
                    // Any model not listed, including undefined enum values, gets 200/200.
                    return new PressureLimits(200, 200);
            }

            // Reached only through the breaks of the ST730 and AU730 groups, since every other
            // case returns directly.
            return new PressureLimits(200, 200);
        }

        /// <summary>
        /// 获取最大压力限制（用于界面显示）
        /// </summary>
        public static PressureLimits GetMaxPressureLimits()
        {
            // Fixed 300/250, matching the highest inhale and exhale values the switch above can
            // return.
            return new PressureLimits(300, 250);
        }
    }

    /// <summary>
    /// 映射MachineModel7机种与由组件决定的联机方式的关系，并统一返回NetworkFeatures类型
    /// </summary>
    public static class MachineModel7NetworkMapping
    {
        /// <summary>
        /// 根据机种获取联机方式
        /// </summary>
        public static NetworkFeatures GetNetworkFeatures(MachineModel7 model)
        {
            // Explicit per-model mapping instead of the name-suffix rule used for MachineModel8.
            // Example: CA720 gives Bluetooth even though its name ends in a digit.
            switch (model)
            {
                // 无联机功能
                case MachineModel7.CP720:
                case MachineModel7.CA720_HB:
                case MachineModel7.BA725:
                case MachineModel7.ST730:
                    return NetworkFeatures.None;

                // Bluetooth
                case MachineModel7.CA720:
                    return NetworkFeatures.Bluetooth;

                // wifi
                case MachineModel7.CA720W_B:
                case MachineModel7.CA720W_HB:
                case MachineModel7.BA720W_B:
                case MachineModel7.BA725W_B:
                case MachineModel7.ST720W_B:
                case MachineModel7.ST725W_B:
                case MachineModel7.ST730W_B:
                    return NetworkFeatures.WiFi;

                // both(WiFi + USB)
                case MachineModel7.CA720W:
                case MachineModel7.CB725W:
                case MachineModel7.BA720W:
                case MachineModel7.BA725W:
                case MachineModel7.ST720W:
                case MachineModel7.ST725W:
                case MachineModel7.ST730W:
                case MachineModel7.AU725W:
                case MachineModel7.AU730W:
                    // W-suffixed models without _B map to USB, while their _B counterparts above
                    // map to WiFi.
                    return NetworkFeatures.USB;

                // USB/GPRS all
                case MachineModel7.CA720M:
                case MachineModel7.CB725M:
                case MachineModel7.BA720M:
                case MachineModel7.BA725M:
                case MachineModel7.ST720M:
                case MachineModel7.ST725M:
                case MachineModel7.ST730M:
                case MachineModel7.AU725M:
                case MachineModel7.AU730M:
                    // Every M-suffixed model maps to GSM, which agrees with the suffix rule
                    // applied to MachineModel8.
                    return NetworkFeatures.GSM;

                default:
                    // Unlisted or undefined values report no connectivity.
                    return NetworkFeatures.None;
            }
        }
    }
}
