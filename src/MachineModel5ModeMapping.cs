/*
 * Holds a fixed table from each MachineModel5 value to the therapy modes it accepts and answers
 * two queries over it. GetSupportedModes looks a model up, and IsModeSupported adds a membership
 * test on that result, so both read the same table. The table is filled once when the class is
 * first used, and this code never changes it. A model missing from the table is treated as
 * supporting no modes rather than as an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BelteTia
{
    /// <summary>
    /// Every model in the table supports CPAP, and AUTO_CPAP appears only in the CA tier, so no
    /// model pairs it with S, AUTO_S, ST or T.
    /// </summary>
    public static class MachineModel5ModeMapping
    {
        /// <summary>
        /// Maps each model to the therapy modes it accepts, grouped in tiers: CPAP only, CPAP plus
        /// AUTO_CPAP, then adding S and AUTO_S, then adding ST and T.
        /// </summary>
        private static readonly Dictionary<MachineModel5, CureMode[]> ModelToModes = new Dictionary<MachineModel5, CureMode[]>
        {
            { MachineModel5.CP520, new[] { CureMode.CPAP } },
            { MachineModel5.CPW20, new[] { CureMode.CPAP } },
            { MachineModel5.CPN20, new[] { CureMode.CPAP } },
            { MachineModel5.CPK20, new[] { CureMode.CPAP } },
            { MachineModel5.CA520M, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { MachineModel5.CA520W, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { MachineModel5.CA520, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { MachineModel5.CAW20M, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { MachineModel5.CAN20M, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { MachineModel5.CAK20M, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { MachineModel5.CAW20, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { MachineModel5.CAN20, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { MachineModel5.CAK20, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { MachineModel5.BA525M, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { MachineModel5.BA525W, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { MachineModel5.BA525, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { MachineModel5.BAW25M, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { MachineModel5.BAN25M, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { MachineModel5.BAK25M, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { MachineModel5.BAW25, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { MachineModel5.BAN25, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { MachineModel5.BAK25, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { MachineModel5.ST530M, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.ST530W, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.ST530, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.STW30M, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.STN30M, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.STK30M, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.STW30, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.STN30, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.STK30, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.ST520, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.ST520M, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.STW20, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.STN20, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.STK20, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.STW20M, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.STN20M, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.STK20M, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.ST525, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.ST525M, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.STW25, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.STN25, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.STK25, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.STW25M, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.STN25M, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { MachineModel5.STK25M, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } }
        };

        /// <summary>
        /// Returns the array stored in the table itself, not a copy, so writing into the result
        /// changes what later lookups for that model return. A model with no entry gets a fresh
        /// empty array, never null.
        /// </summary>
        public static CureMode[] GetSupportedModes(MachineModel5 model)
        {
            // ContainsKey followed by the indexer looks the key up twice; the check is what keeps
            // the indexer from throwing KeyNotFoundException for an unmapped model.
            if (!ModelToModes.ContainsKey(model))
                return new CureMode[] { };
            return ModelToModes[model];
        }

        /// <summary>
        /// True only when the model's tier lists the mode. For example, BA525 with ST gives false
        /// because its tier stops at AUTO_S, and ST530 with AUTO_CPAP also gives false. An unmapped
        /// model returns false for every mode.
        /// </summary>
        public static bool IsModeSupported(MachineModel5 model, CureMode mode)
        {
            var modes = GetSupportedModes(model);
            // Enumerable.Contains from System.Linq scans the array in order with the enum's
            // default equality; each array holds at most five entries.
            return modes.Contains(mode);
        }
    }
}
