/*
 * Connection kinds for the valve drive model, from Sampler (0) to Detector (5).
 */
namespace Telbezo.Palplus.Integration.Controls.ValveDriveControl.Model
{
    public enum ConnectionTypes
    {
        Sampler = 0,
        Pump = 1,
        Loop = 2,
        Column = 3,
        Waste = 4,
        Detector = 5,
    }
}
