using System;
using System.Collections.Generic;
using System.Linq;

namespace BelteTia
{
    public static class MachineModel5ModeMapping
    {
        /// <summary>
        /// Maps each model to the therapy modes it accepts, grouped in tiers: CPAP only, CPAP plus
        /// AUTO_CPAP, then adding S and AUTO_S, then adding ST and T. Most keys are raw numbers
        /// cast to MachineModel5, so a renumbered enum member silently moves to a different tier.
        /// </summary>
        private static readonly Dictionary<MachineModel5, CureMode[]> ModelToModes = new Dictionary<MachineModel5, CureMode[]>
        {
            { MachineModel5.CP520, new[] { CureMode.CPAP } },
            { (MachineModel5)91, new[] { CureMode.CPAP } },
            { (MachineModel5)92, new[] { CureMode.CPAP } },
            { (MachineModel5)93, new[] { CureMode.CPAP } },
            { (MachineModel5)72, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { (MachineModel5)73, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { (MachineModel5)74, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { (MachineModel5)94, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { (MachineModel5)95, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { (MachineModel5)96, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { (MachineModel5)97, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { (MachineModel5)98, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { (MachineModel5)99, new[] { CureMode.CPAP, CureMode.AUTO_CPAP } },
            { (MachineModel5)75, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { (MachineModel5)76, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { (MachineModel5)77, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { (MachineModel5)100, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { (MachineModel5)101, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { (MachineModel5)102, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { (MachineModel5)103, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { (MachineModel5)104, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { (MachineModel5)105, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S } },
            { (MachineModel5)78, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)79, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)80, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)106, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)107, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)108, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)109, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)110, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)111, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)81, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)82, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)112, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)113, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)114, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)115, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)116, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)117, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)83, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)84, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)118, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)119, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)120, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)121, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)122, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } },
            { (MachineModel5)123, new[] { CureMode.CPAP, CureMode.S, CureMode.AUTO_S, CureMode.ST, CureMode.T } }
        };

        /// <summary>
        /// Returns the stored array itself, not a copy. Callers that change an element change the
        /// shared table for every later lookup.
        /// </summary>
        public static CureMode[] GetSupportedModes(MachineModel5 model)
        {
            // An unknown model gets an empty array rather than null, so callers can loop over the
            // result or call Contains without a null check.
            if (!ModelToModes.ContainsKey(model))
                return new CureMode[] { };
            return ModelToModes[model];
        }

        /// <summary>
        /// False for any model missing from the table, because the empty array contains no mode.
        /// </summary>
        public static bool IsModeSupported(MachineModel5 model, CureMode mode)
        {
            var modes = GetSupportedModes(model);
            return modes.Contains(mode);
        }
    }
}
