/*
 * Picks the maximum inhale and exhale pressure pair for a MachineModel5 model and therapy mode,
 * first by model family and then, for some families, by mode, with 200/200 as the fallback.
 * GetMaxPressureLimits gives the highest pair any branch returns.
 */
namespace BelteTia
{
    public static class MachineModel5PressureMapping
    {
        public static PressureLimits GetPressureLimits(MachineModel5 model, CureMode mode)
        {
            // These comparisons match every enum value lying numerically between the bounds, so
            // they depend on how MachineModel5 values are numbered, not only on the names shown.
            if (model == MachineModel5.CP520 || (model >= MachineModel5.CPW20 && model <= MachineModel5.CPK20))
                return new PressureLimits(200, 200);
            
            if ((model >= MachineModel5.CA520M && model <= MachineModel5.CA520) || (model >= MachineModel5.CAW20M && model <= MachineModel5.CAK20))
                return new PressureLimits(200, 200);
            
            if ((model >= MachineModel5.BA525M && model <= MachineModel5.BA525) || (model >= MachineModel5.BAW25M && model <= MachineModel5.BAK25))
            {
                if (mode == CureMode.CPAP)
                    return new PressureLimits(200, 200);
                return new PressureLimits(250, 250);
            }
            
            // In this family S, ST and T allow 300/250 and AUTO_S allows 250/250. A mode not
            // tested here, such as AUTO_CPAP, leaves the block and continues to the later checks
            // and the 200/200 default.
            if ((model >= MachineModel5.ST530M && model <= MachineModel5.ST530) || (model >= MachineModel5.STW30M && model <= MachineModel5.STK30))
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
            
            // Returns 200/200 for every mode, including S, ST and T, which the mode table lists
            // for these models.
            if ((model >= MachineModel5.ST520 && model <= MachineModel5.ST520M) || (model >= MachineModel5.STW20 && model <= MachineModel5.STK20M))
                return new PressureLimits(200, 200);
            
            if ((model >= MachineModel5.ST525 && model <= MachineModel5.ST525M) || (model >= MachineModel5.STW25 && model <= MachineModel5.STK25M))
            {
                if (mode == CureMode.CPAP)
                    return new PressureLimits(200, 200);
                return new PressureLimits(250, 250);
            }
            
            return new PressureLimits(200, 200);
        }

        public static PressureLimits GetMaxPressureLimits()
        {
            return new PressureLimits(300, 250);
        }
    }
}
