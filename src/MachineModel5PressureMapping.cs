namespace BelteTia
{
    /// <summary>
    /// Limits are in tenths of cmH2O, as the series comments in VentilatorHelper show: 200 is 20.0
    /// cmH2O and 250 is 25.0 cmH2O. The first argument is the inhale limit and the second the
    /// exhale limit.
    /// </summary>
    public static class MachineModel5PressureMapping
    {
        public static PressureLimits GetPressureLimits(MachineModel5 model, CureMode mode)
        {
            // The ranges are tested in order and the first match wins. Each tier pairs a low range
            // (72–84) with a high range (91–123).
            if (model == MachineModel5.CP520 || ((int)model >= 91 && (int)model <= 93))
                return new PressureLimits(200, 200);
            
            if (((int)model >= 72 && (int)model <= 74) || ((int)model >= 94 && (int)model <= 99))
                return new PressureLimits(200, 200);
            
            if (((int)model >= 75 && (int)model <= 77) || ((int)model >= 100 && (int)model <= 105))
            {
                if (mode == CureMode.CPAP)
                    return new PressureLimits(200, 200);
                return new PressureLimits(250, 250);
            }
            
            // The S, ST and T modes allow 30.0 cmH2O inhale with 25.0 exhale. Any mode not listed
            // here skips the block and ends at the 200/200 fallback.
            if (((int)model >= 78 && (int)model <= 80) || ((int)model >= 106 && (int)model <= 111))
            {
                if (mode == CureMode.CPAP)
                    return new PressureLimits(200, 200);
                else if (mode == CureMode.S)
                    return new PressureLimits(300, 250);
                else if (mode == CureMode.AUTO_S)
                    return new PressureLimits(250, 250);
                else if (mode == CureMode.T || mode == CureMode.ST)
                    return new PressureLimits(300, 250);
            }
            
            // Models 81–82 and 112–117 always get 200/200, whatever mode is passed.
            if (((int)model >= 81 && (int)model <= 82) || ((int)model >= 112 && (int)model <= 117))
                return new PressureLimits(200, 200);
            
            if (((int)model >= 83 && (int)model <= 84) || ((int)model >= 118 && (int)model <= 123))
            {
                if (mode == CureMode.CPAP)
                    return new PressureLimits(200, 200);
                return new PressureLimits(250, 250);
            }
            
            // Models outside every range, including unknown ones, get 20.0/20.0 cmH2O.
            return new PressureLimits(200, 200);
        }

        /// <summary>
        /// This is the largest pair that any branch above returns, 300 inhale and 250 exhale. It is
        /// not calculated from the table, so it must be updated by hand when a branch is raised.
        /// </summary>
        public static PressureLimits GetMaxPressureLimits()
        {
            return new PressureLimits(300, 250);
        }
    }
}
