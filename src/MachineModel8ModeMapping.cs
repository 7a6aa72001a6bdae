namespace BelteTia
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Fixed lookup from machine model to its allowed therapy modes, built once when the class is
    /// first used and never changed afterwards.
    /// </summary>
    public static class MachineModel8ModeMapping
    {
        /// <summary>
        /// Each model maps to the full list of modes it accepts; CMODE appears in every entry. A
        /// model left out of this dictionary is treated as supporting nothing, so adding a
        /// MachineModel8 value needs a row here before any mode can be used on it. Duplicate keys
        /// in this initializer throw when the class is first touched.
        /// </summary>
        private static readonly Dictionary<MachineModel8, CureMode[]> ModelToModes = new Dictionary<MachineModel8, CureMode[]>
        {
            { MachineModel8.M51, new[] { CureMode.CMODE, CureMode.AUTO_CPAP } },
            { MachineModel8.M52, new[] { CureMode.CMODE, CureMode.AUTO_CPAP } },
            { MachineModel8.M53, new[] { CureMode.CMODE, CureMode.AUTO_CPAP } },
            { MachineModel8.M54, new[] { CureMode.CMODE, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.M55, new[] { CureMode.CMODE, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.M56, new[] { CureMode.CMODE, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.M57, new[] { CureMode.CMODE, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.M58, new[] { CureMode.CMODE, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.M59, new[] { CureMode.CMODE, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.M60, new[] { CureMode.CMODE, CureMode.AUTO_CPAP, CureMode.S, CureMode.AUTO_S, CureMode.T, CureMode.ST, CureMode.ASV, CureMode.AutoASV } },
            { MachineModel8.M61, new[] { CureMode.CMODE, CureMode.ASV, CureMode.AutoASV } },
            { MachineModel8.M62, new[] { CureMode.CMODE, CureMode.ASV, CureMode.AutoASV } },
            { MachineModel8.M130, new[] { CureMode.CMODE, CureMode.AUTO_CPAP } },
            { MachineModel8.M131, new[] { CureMode.CMODE, CureMode.AUTO_CPAP } },
            { MachineModel8.M132, new[] { CureMode.CMODE, CureMode.AUTO_CPAP } },
            { MachineModel8.M133, new[] { CureMode.CMODE, CureMode.AUTO_CPAP } },
            { MachineModel8.M134, new[] { CureMode.CMODE, CureMode.AUTO_CPAP } },
            { MachineModel8.M135, new[] { CureMode.CMODE, CureMode.AUTO_CPAP } },
            { MachineModel8.M136, new[] { CureMode.CMODE, CureMode.AUTO_CPAP } },
            { MachineModel8.M137, new[] { CureMode.CMODE, CureMode.AUTO_CPAP } },
            { MachineModel8.M138, new[] { CureMode.CMODE, CureMode.AUTO_CPAP } },
            { MachineModel8.M139, new[] { CureMode.CMODE, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.M140, new[] { CureMode.CMODE, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.M141, new[] { CureMode.CMODE, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.M142, new[] { CureMode.CMODE, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.M143, new[] { CureMode.CMODE, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.M144, new[] { CureMode.CMODE, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.M145, new[] { CureMode.CMODE, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.M146, new[] { CureMode.CMODE, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.M147, new[] { CureMode.CMODE, CureMode.S, CureMode.AUTO_S } },
            { MachineModel8.M148, new[] { CureMode.CMODE, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.M149, new[] { CureMode.CMODE, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.M150, new[] { CureMode.CMODE, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.M151, new[] { CureMode.CMODE, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.M152, new[] { CureMode.CMODE, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.M153, new[] { CureMode.CMODE, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.M154, new[] { CureMode.CMODE, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.M155, new[] { CureMode.CMODE, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.M156, new[] { CureMode.CMODE, CureMode.S, CureMode.T, CureMode.ST } },
            { MachineModel8.M157, new[] { CureMode.CMODE, CureMode.AUTO_CPAP, CureMode.S, CureMode.AUTO_S, CureMode.T, CureMode.ST, CureMode.ASV, CureMode.AutoASV } },
            { MachineModel8.M158, new[] { CureMode.CMODE, CureMode.AUTO_CPAP, CureMode.S, CureMode.AUTO_S, CureMode.T, CureMode.ST, CureMode.ASV, CureMode.AutoASV } },
        };

        public static CureMode[] GetSupportedModes(MachineModel8 model)
        {
            // Models missing from the table get a new zero-length array rather than null. Callers
            // can enumerate the result or call Contains without a null check, and an unknown model
            // supports no mode.
            if (!ModelToModes.ContainsKey(model))
                return new CureMode[] { };
            // Returns the table's own array, so a caller that writes into it changes the modes
            // reported for every model sharing that entry until the process restarts.
            return ModelToModes[model];
        }

        /// <summary>
        /// True only when the model has a table entry and that entry lists the mode.
        /// </summary>
        public static bool IsModeSupported(MachineModel8 model, CureMode mode)
        {
            var modes = GetSupportedModes(model);
            // Linear scan over at most eight entries; an unknown model yields false for every
            // mode, including CMODE.
            return modes.Contains(mode);
        }
    }
}
