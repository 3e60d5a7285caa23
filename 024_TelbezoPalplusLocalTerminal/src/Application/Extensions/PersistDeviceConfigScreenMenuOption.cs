using System;
using System.Collections.Generic;
using System.Globalization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.UserActions;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.LocalTerminal.UIFramework.ExtensionFramework;
using NLog;


namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
    /// <summary>
    /// Terminal menu extension to persist device configuration.
    /// </summary>
    public class PersistDeviceConfigScreenMenuOption : ITerminalOptionsMenuExtension
    {
        /// <summary>
        /// Defines the logger.
        /// </summary>
        private static readonly Logger logger = LogManager.GetLogger(typeof(PersistDeviceConfigScreenMenuOption).FullName);

        /// <summary>
        /// Gets the target capability for this extension.
        /// </summary>
        public IEnumerable<MachineObjectReference> Targets
        {
            // The import entry targets the same capability, so these two entries always appear
            // together. Changing the name here changes only which modules offer saving.
            get
            {
                yield return MachineObjectReference.FromCapability("IImportExportDeviceConfig");
            }
        }

        /// <summary>
        /// Returns the user action related to the selected menu item.
        /// </summary>
        /// <param name="machineObjectReference">The machine object to which the extension is linked to.</param>
        /// <param name="screenModel">Screen model opened on terminal (to do operation using parameters on the same screen).</param>
        /// <returns>The user action to process if this menu item is selected.</returns>
        public IUserAction GetUserAction(MachineObjectReference machineObjectReference, AbstractScreenModel screenModel)
        {
            // Both arguments are validated before the screen type is tested, so null throws on
            // every screen.
            if (machineObjectReference == null)
            {
                throw new ArgumentNullException("machineObjectReference");
            }

            if (screenModel == null)
            {
                throw new ArgumentNullException("screenModel");
            }

            // Only module screens qualify. Other screen models skip to the null return.
            var moduleScreenModel = screenModel as ModuleScreenModel;
            if (moduleScreenModel != null)
            {
                // Extension to put on the right module screen
                var machineObject = moduleScreenModel.MachineObject;
                // Assumes the module screen model has a machine object. Invariant culture keeps
                // the log text culture-independent.
                logger.Debug(CultureInfo.InvariantCulture, "Adding an extension PersistDeviceConfigScreenMenuOption to module screen for {0}.", machineObject.Name);

                // Built per call around this screen model, so each screen gets its own action.
                return new PersistDeviceConfigUserAction(moduleScreenModel);
            }

            // Null signals no action for this screen. Callers must tolerate it.
            return null;
        }
    }

}
