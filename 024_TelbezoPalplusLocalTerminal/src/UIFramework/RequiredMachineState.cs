namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    using System;


    /// <summary>
    /// defines the machine states required to execute a user action
    /// </summary>
    [Flags]
    public enum RequiredMachineState
    {
        /// <summary>
        /// Flags; the value 0x01 is not used.
        /// </summary>
        None = 0x00,
        MachineIdle = 0x02,
    }
}
