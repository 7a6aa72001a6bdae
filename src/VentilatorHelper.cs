/*
 * Resolves a MachineModel number to the per-family mapping classes for MachineModel5,
 * MachineModel7 and MachineModel8, and supplies series-level fallbacks for pressure limits. The
 * three lookup methods share one dispatch order. The raw number is tried as a MachineModel5 value
 * first; then numbers 7 to 36 are shifted down by 6 and tried as MachineModel7; then the raw
 * number is tried as MachineModel8. GetMaxPressureLimits combines the mode and pressure lookups,
 * while the modelType and flag-based methods, including those in VentilatorPressureHelper, choose
 * a family before delegating. Nothing is cached, so every call recomputes from the mapping
 * classes.
 */
using System;

namespace BelteTia
{
    public static class VentilatorHelper
    {
        /// <summary>
        /// The first family whose enum defines the number wins, so a number valid in both
        /// MachineModel5 and MachineModel8 is read as MachineModel5. Example: number 10, if it is
        /// not a MachineModel5 value, is tried as MachineModel7 value 4.
        /// </summary>
        public static CureMode[] GetSupportedModes(MachineModel model)
        {
            // Enum.IsDefined is passed a boxed int, which must match the enum's underlying type or
            // the call throws ArgumentException.
            if (Enum.IsDefined(typeof(MachineModel5), (int)model))
                return MachineModel5ModeMapping.GetSupportedModes((MachineModel5)model);
            
            int modelInt = (int)model;
            if (modelInt >= 7 && modelInt <= 36)
            {
                // 7系（7-36）对应 MachineModel7（1-30）
                int machine7Int = modelInt - 6;
                if (Enum.IsDefined(typeof(MachineModel7), machine7Int))
                    return MachineModel7ModeMapping.GetSupportedModes((MachineModel7)machine7Int);
            }
            
            if (Enum.IsDefined(typeof(MachineModel8), (int)model))
                return MachineModel8ModeMapping.GetSupportedModes((MachineModel8)model);
            
            // A number in no family yields an empty array, which makes GetMaxPressureLimits fall
            // back to 200/200.
            return new CureMode[] { };
        }

        public static PressureLimits GetPressureLimits(MachineModel model, CureMode mode)
        {
            if (Enum.IsDefined(typeof(MachineModel5), (int)model))
                return MachineModel5PressureMapping.GetPressureLimits((MachineModel5)model, mode);
            
            int modelInt = (int)model;
            if (modelInt >= 7 && modelInt <= 36)
            {
                // 7系（7-36）对应 MachineModel7（1-30）
                int machine7Int = modelInt - 6;
                if (Enum.IsDefined(typeof(MachineModel7), machine7Int))
                    return MachineModel7PressureMapping.GetPressureLimits((MachineModel7)machine7Int, mode);
            }
            
            if (Enum.IsDefined(typeof(MachineModel8), (int)model))
                return MachineModel8PressureMapping.GetPressureLimits((MachineModel8)model, mode);
            
            // Unmatched numbers get the 200/200 floor, the same default the MachineModel5 mapping
            // uses.
            return new PressureLimits(200, 200);
        }

        /// <summary>
        /// Matches the exact strings produced by GetModelSeries. Only 6系 and unrecognised text get
        /// 200/200; the other three series get 300/250.
        /// </summary>
        public static PressureLimits GetPressureLimitsBySeries(string series)
        {
            switch (series)
            {
                case "5系":
                    return new PressureLimits(300, 250);
                case "6系":
                    return new PressureLimits(200, 200);
                case "7系":
                    return new PressureLimits(300, 250);
                case "8系":
                    return new PressureLimits(300, 250);
                default:
                    return new PressureLimits(200, 200);
            }
        }

        /// <summary>
        /// Builds the key by appending 系 to the number, so 7 gives 7系 and 300/250, while 9 gives 9系
        /// and the 200/200 default.
        /// </summary>
        public static PressureLimits GetPressureLimitsBySeriesNumber(int seriesNumber)
        {
            return GetPressureLimitsBySeries(seriesNumber + "系");
        }

        /// <summary>
        /// Takes the highest inhale and the highest exhale separately over all supported modes,
        /// each starting from 200. The result is therefore never below 200/200, and a model with no
        /// modes gets exactly that. For the number of MachineModel5 ST530, the modes give 200/200,
        /// 300/250, 250/250, 300/250 and 300/250, so the result is 300/250.
        /// </summary>
        public static PressureLimits GetMaxPressureLimits(MachineModel model)
        {
            var modes = GetSupportedModes(model);
            int maxInhale = 200;
            int maxExhale = 200;

            foreach (var mode in modes)
            {
                var limits = GetPressureLimits(model, mode);
                if (limits.MaxInhalePressure > maxInhale)
                    maxInhale = limits.MaxInhalePressure;
                if (limits.MaxExhalePressure > maxExhale)
                    maxExhale = limits.MaxExhalePressure;
            }

            return new PressureLimits(maxInhale, maxExhale);
        }

        public static NetworkFeatures GetNetworkFeatures(MachineModel model)
        {
            if (Enum.IsDefined(typeof(MachineModel5), (int)model))
                return MachineModel5NetworkMapping.GetNetworkFeatures((MachineModel5)model);
            
            int modelInt = (int)model;
            if (modelInt >= 7 && modelInt <= 36)
            {
                // 7系（7-36）对应 MachineModel7（1-30）
                int machine7Int = modelInt - 6;
                if (Enum.IsDefined(typeof(MachineModel7), machine7Int))
                    return MachineModel7NetworkMapping.GetNetworkFeatures((MachineModel7)machine7Int);
            }
            
            if (Enum.IsDefined(typeof(MachineModel8), (int)model))
                return MachineModel8NetworkMapping.GetNetworkFeatures((MachineModel8)model);
            
            return NetworkFeatures.None;
        }

        /// <summary>
        /// Numbers 0, 37 to 50, 124 to 129 and above 160 fall outside every range and get the
        /// unknown-series text, which GetPressureLimitsBySeries maps to 200/200. These ranges do
        /// not check that the number is defined in any family enum.
        /// </summary>
        public static string GetModelSeries(MachineModel model)
        {
            int modelInt = (int)model;
            if (modelInt >= 1 && modelInt <= 6)
                return "6系";
            if (modelInt >= 7 && modelInt <= 36)
                return "7系";
            if (modelInt >= 51 && modelInt <= 70)
                return "8系";
            if (modelInt >= 71 && modelInt <= 123)
                return "5系";
            if (modelInt >= 130 && modelInt <= 160)
                return "8系";
            return "未知系列";
        }

        // 根据modelType获取设备序列的最大压力数据
        // modelType: 0 = 6系, 1 = 6系(ST-6), 2 = 7系, 3 = 8系, 4 = 5系
        public static PressureLimits GetMaxPressureLimitsByModelType(int modelType, MachineModel model)
        {
            // Cases 2 to 4 delegate only when the number is a valid member of that family's enum,
            // and otherwise fall back to 300/250. An unknown modelType gets 200/200, and the model
            // argument is ignored for types 0 and 1.
            switch (modelType)
            {
                case 0:
                    // 6系：最大压力 20.0 cmH2O = 200
                    return new PressureLimits(200, 200);
                    
                case 1:
                    // 6系(ST-6)：最大压力 25.0 cmH2O = 250
                    return new PressureLimits(250, 250);
                    
                // MachineModel7 numbers are the MachineModel number less 6; GetMaxPressureLimits
                // takes the MachineModel number itself.
                case 2:
                    // 7系：根据具体型号查询压力限制
                    if (Enum.IsDefined(typeof(MachineModel7), (int)model - 6))
                        return GetMaxPressureLimits(model);
                    return new PressureLimits(300, 250);
                    
                case 3:
                    // 8系：根据具体型号查询压力限制
                    if (Enum.IsDefined(typeof(MachineModel8), (int)model))
                        return GetMaxPressureLimits(model);
                    return new PressureLimits(300, 250);
                    
                case 4:
                    // 5系：根据具体型号查询压力限制
                    if (Enum.IsDefined(typeof(MachineModel5), (int)model))
                        return GetMaxPressureLimits(model);
                    return new PressureLimits(300, 250);
                    
                default:
                    return new PressureLimits(200, 200);
            }
        }

        // 根据型号编号范围判断modelType
        public static PressureLimits GetMaxPressureLimitsByModelCheck(MachineModel model)
        {
            // The ranges do not overlap, so the order of the checks does not change the result. A
            // number outside all of them gets 200/200 without calling
            // GetMaxPressureLimitsByModelType.
            int modelInt = (int)model;
            
            // 5系：71-123
            if (modelInt >= 71 && modelInt <= 123)
                return GetMaxPressureLimitsByModelType(4, model); // 5系
            
            // 7系：7-36
            if (modelInt >= 7 && modelInt <= 36)
                return GetMaxPressureLimitsByModelType(2, model); // 7系
            
            // 8系：51-70, 130-160
            if (modelInt >= 51 && modelInt <= 70 || modelInt >= 130 && modelInt <= 160)
                return GetMaxPressureLimitsByModelType(3, model); // 8系
            
            // 6系：1-6
            if (modelInt >= 1 && modelInt <= 6)
            {
                // ST6 is the only number from 1 to 6 routed to type 1 and 250/250; the others in
                // that range get 200/200.
                if (model == MachineModel.ST6)
                    return GetMaxPressureLimitsByModelType(1, model); // 6系(ST-6)
                return GetMaxPressureLimitsByModelType(0, model); // 6系
            }
            
            return new PressureLimits(200, 200);
        }
    }

    // 压力辅助类
    public static class VentilatorPressureHelper
    {
        /// <summary>
        /// Each call repeats the full lookup, whereas GetMaxPressures reads both values from a
        /// single lookup.
        /// </summary>
        public static int GetMaxInhalePressure(int modelType, MachineModel model)
        {
            var limits = VentilatorHelper.GetMaxPressureLimitsByModelType(modelType, model);
            return limits.MaxInhalePressure;
        }

        public static int GetMaxExhalePressure(int modelType, MachineModel model)
        {
            var limits = VentilatorHelper.GetMaxPressureLimitsByModelType(modelType, model);
            return limits.MaxExhalePressure;
        }

        public static void GetMaxPressures(int modelType, MachineModel model, out int maxInhale, out int maxExhale)
        {
            var limits = VentilatorHelper.GetMaxPressureLimitsByModelType(modelType, model);
            maxInhale = limits.MaxInhalePressure;
            maxExhale = limits.MaxExhalePressure;
        }

        // 根据设备系列判断机器类型
        public static PressureLimits GetMaxPressuresByModelCheck(
            bool isModel5, 
            bool isModel6, 
            bool isModel6AddST, 
            bool isModel7, 
            bool isModel8, 
            MachineModel model)
        {
            // When several flags are true, the first in the order 5, 8, 7, ST-6, 6 decides, so
            // isModel6 together with isModel6AddST gives 250/250. With no flag set, the result is
            // 200/200.
            if (isModel5)
                return VentilatorHelper.GetMaxPressureLimitsByModelType(4, model); // 5系
            
            if (isModel8)
                return VentilatorHelper.GetMaxPressureLimitsByModelType(3, model); // 8系
            
            if (isModel7)
                return VentilatorHelper.GetMaxPressureLimitsByModelType(2, model); // 7系
            
            if (isModel6AddST)
                return VentilatorHelper.GetMaxPressureLimitsByModelType(1, model); // 6系(ST-6)
            
            if (isModel6)
                return VentilatorHelper.GetMaxPressureLimitsByModelType(0, model); // 6系
            
            return new PressureLimits(200, 200);
        }
    }
}
