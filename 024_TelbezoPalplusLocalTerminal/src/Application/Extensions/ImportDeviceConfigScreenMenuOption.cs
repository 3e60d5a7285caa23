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
    /// Terminal menu extension to import device configuration.
    /// </summary>
    public class ImportDeviceConfigScreenMenuOption : ITerminalOptionsMenuExtension
    {
        /// <summary>
        /// Defines the logger.
        /// </summary>
        private static readonly Logger logger = LogManager.GetLogger(typeof(ImportDeviceConfigScreenMenuOption).FullName);

        /// <summary>
        /// Gets the target capability for this extension.
        /// </summary>
        public IEnumerable<MachineObjectReference> Targets
        {
            // A lazy iterator, so this runs again on every enumeration and yields the same single
            // target each time.
            get
            {
                // The capability name must match exactly, or the entry never appears. The persist
                // entry uses the same capability, so both show on the same modules.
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
            // Both arguments are checked before the screen type, so a null argument throws even on
            // screens that would get no entry.
            if (machineObjectReference == null)
            {
                throw new ArgumentNullException("machineObjectReference");
            }

            if (screenModel == null)
            {
                throw new ArgumentNullException("screenModel");
            }

            // Only module screens get this entry. Any other screen model falls through to the null
            // return below.
            var moduleScreenModel = screenModel as ModuleScreenModel;
            if (moduleScreenModel != null)
            {
                // Extension to put on the right module screen
                var machineObject = moduleScreenModel.MachineObject;
                // This assumes a module screen model always carries a machine object. Invariant
                // culture keeps the log text the same whatever the terminal culture is.
                logger.Debug(CultureInfo.InvariantCulture, "Adding an extension ImportDeviceConfigScreenMenuOption to module screen for {0}.", machineObject.Name);

                // A new action is created on each call, bound to the screen model that asked for
                // it.
                return new ImportDeviceConfigUserAction(moduleScreenModel);
            }

            // Null means no action for this screen. Callers must accept it.
            return null;
        }
    }

}
