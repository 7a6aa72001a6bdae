/*
 * Answers which CureMode values each MachineModel8 accepts, using a fixed table that is built once
 * when the class is first used and only read afterward. GetSupportedModes looks a model up in that
 * table and returns an empty array for any model without a row. IsModeSupported is built on
 * GetSupportedModes, so both methods treat unlisted models the same way. No call order is needed,
 * and no state changes after initialization.
 */
namespace BelteTia
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Static and never instantiated; its only data is the lookup table below, so adding a model or
    /// mode means editing that table, not these methods.
    /// </summary>
    public static class MachineModel8ModeMapping
    {
        /// <summary>
        /// Each model maps to the full list of modes it accepts; CPAP appears in every entry. A
        /// model left out of this dictionary is treated as supporting nothing, so adding a
        /// MachineModel8 value needs a row here before any mode can be used on it. Duplicate keys
        /// in this initializer throw when the class is first touched.
        /// </summary>
        private static readonly Dictionary<MachineModel8, CureMode[]> ModelToModes = new Dictionary<MachineModel8, CureMode[]>
        {
            { MachineModel8.CA820M, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { MachineModel8.CA820W, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { MachineModel8.CA820, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { MachineModel8.BA825M, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.BA825W, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.BA825, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.ST830M, new[] { CureMode.CPAP, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.ST830W, new[] { CureMode.CPAP, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.ST830, new[] { CureMode.CPAP, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.AU830Pro, new[] { CureMode.CPAP, CureMode.AUTO_CPAP, CureMode.S, CureMode.AUTO_S, CureMode.T, CureMode.ST, CureMode.ASV, CureMode.AutoASV } },
            { MachineModel8.SV825W, new[] { CureMode.CPAP, CureMode.ASV, CureMode.AutoASV } },
            { MachineModel8.SV825M, new[] { CureMode.CPAP, CureMode.ASV, CureMode.AutoASV } },
            { MachineModel8.AXP20M, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { MachineModel8.ZEU20M, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { MachineModel8.NYX20M, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { MachineModel8.AXP20W, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { MachineModel8.ZEU20W, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { MachineModel8.NYX20W, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { MachineModel8.AXP20, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { MachineModel8.ZEU20, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { MachineModel8.NYX20, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { MachineModel8.AXP25M, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.ZEU25M, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.NYX25M, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.AXP25W, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.ZEU25W, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.NYX25W, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.AXP25, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.ZEU25, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.NYX25, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.AXP30M, new[] { CureMode.CPAP, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.ZEU30M, new[] { CureMode.CPAP, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.NYX30M, new[] { CureMode.CPAP, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.AXP30W, new[] { CureMode.CPAP, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.ZEU30W, new[] { CureMode.CPAP, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.NYX30W, new[] { CureMode.CPAP, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.AXP30, new[] { CureMode.CPAP, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.ZEU30, new[] { CureMode.CPAP, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.NYX30, new[] { CureMode.CPAP, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.AXP30Pro, new[] { CureMode.CPAP, CureMode.AUTO_CPAP, CureMode.S, CureMode.AUTO_S, CureMode.T, CureMode.ST, CureMode.ASV, CureMode.AutoASV } },
            { MachineModel8.ZEU30Pro, new[] { CureMode.CPAP, CureMode.AUTO_CPAP, CureMode.S, CureMode.AUTO_S, CureMode.T, CureMode.ST, CureMode.ASV, CureMode.AutoASV } },
        };

        /// <summary>
        /// Finds the result with two dictionary lookups, a key check and then the indexer. For
        /// example, CA820 gives { CPAP, AUTO_CPAP } and AU830Pro gives all eight listed modes. A
        /// model value with no row gives a zero-length array, so callers get an array back instead
        /// of null.
        /// </summary>
        public static CureMode[] GetSupportedModes(MachineModel8 model)
        {
            // Without this check the indexer below would throw KeyNotFoundException for an
            // unlisted model. Each miss allocates a new empty array.
            if (!ModelToModes.ContainsKey(model))
                return new CureMode[] { };
            // Returns the array stored in the table itself, not a copy, so every call for the same
            // model hands out the same instance.
            return ModelToModes[model];
        }

        /// <summary>
        /// True only when the model has a row and that row lists the mode. For example, (BA825, S)
        /// is true because BA825 maps to { CPAP, S, AUTO_S }, while (CA820, S) is false because
        /// CA820 maps only to { CPAP, AUTO_CPAP }.
        /// </summary>
        public static bool IsModeSupported(MachineModel8 model, CureMode mode)
        {
            // Going through GetSupportedModes means an unlisted model yields an empty array here
            // rather than an exception.
            var modes = GetSupportedModes(model);
            // Linear scan over at most eight entries; an unknown model yields false for every
            // mode, including CPAP.
            return modes.Contains(mode);
        }
    }
}
