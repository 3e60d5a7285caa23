namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    /// <summary>
    /// Marks the model of a robot arm without park station (RTC), whose tool is changed by hand.
    /// </summary>
    public interface IRobotArmRtcModel : IRobotArmModel
    {
    }
}
