/*
 * Reports the communication features of a MachineModel5 model through a single switch, building
 * each result as a bitwise OR of NetworkFeatures values.
 */
namespace BelteTia
{
    public static class MachineModel5NetworkMapping
    {
        public static NetworkFeatures GetNetworkFeatures(MachineModel5 model)
        {
            switch (model)
            {
                // Only these three models get WiFi; other names containing W, such as CAW20 or
                // STW30, are not listed here and fall through to None.
                case MachineModel5.CA520W:
                case MachineModel5.BA525W:
                case MachineModel5.ST530W:
                    return NetworkFeatures.Bluetooth | NetworkFeatures.WiFi;
                    
                // Each model listed here ends in M, and each gets Bluetooth plus GSM rather than
                // WiFi.
                case MachineModel5.CA520M:
                case MachineModel5.BA525M:
                case MachineModel5.ST530M:
                case MachineModel5.ST520M:
                case MachineModel5.ST525M:
                case MachineModel5.CAW20M:
                case MachineModel5.CAN20M:
                case MachineModel5.CAK20M:
                case MachineModel5.BAW25M:
                case MachineModel5.BAN25M:
                case MachineModel5.BAK25M:
                case MachineModel5.STW30M:
                case MachineModel5.STN30M:
                case MachineModel5.STK30M:
                case MachineModel5.STW20M:
                case MachineModel5.STN20M:
                case MachineModel5.STK20M:
                case MachineModel5.STW25M:
                case MachineModel5.STN25M:
                case MachineModel5.STK25M:
                    return NetworkFeatures.Bluetooth | NetworkFeatures.GSM;
                    
                default:
                    return NetworkFeatures.None;
            }
        }
    }
}
