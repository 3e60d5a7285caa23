using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.LocalTerminal.UIFramework.ExtensionFramework;
using Telbezo.Palplus.Base;


namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
    /// <summary>
    /// defines an interface for invoking a specified utility activity
    /// </summary>
    public interface ITerminalUtilityTaskOverride : ITerminalMachineObjectExtension
    {
        /// <summary>
        /// gets the Scheduler built-in utility activity name
        /// </summary>
        string UtilityActivityName { get; }
 
        /// <summary>
        /// Runs in place of the Scheduler utility activity named by UtilityActivityName for the
        /// selected machine object.
        /// </summary>
        void OnUtilityActivitySelected(MachineObjectReference machineObjectReference, ControllerBase controller);
    }
}
