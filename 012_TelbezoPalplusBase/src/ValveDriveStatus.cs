/*
 * Valve drive status codes with fixed values from 0 to 3; Service is 0, the default.
 */
namespace Telbezo.Palplus.Base
{
    public enum ValveDriveStatus
    {
        Service              = 0,
        Error                = 1,
        ActiveLoadPosition   = 2,
        StandbyInjectPosition = 3
    };
}
