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
    /// Terminal menu extension for mount unmount teach adapter.
    /// </summary>
    public class MountUnmountTeachAdapterScreenMenuOption : ITerminalOptionsMenuExtension
    {
        /// <summary>
        /// Defines the logger.
        /// </summary>
        private static readonly Logger logger = LogManager.GetLogger(typeof(MountUnmountTeachAdapterScreenMenuOption).FullName);

        /// <summary>
        /// Gets the target capability for this extension.
        /// </summary>
        public IEnumerable<MachineObjectReference> Targets
        {
            // A lazy iterator that yields one fixed target on every enumeration. Modules without
            // this capability never offer the teach-adapter entry.
            get
            {
                yield return MachineObjectReference.FromCapability("IToolTeachingStrategy");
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
            // Checked first, so a null reference throws even when the screen is not a module
            // screen.
            if (machineObjectReference == null)
            {
                throw new ArgumentNullException("machineObjectReference");
            }

            if (screenModel == null)
            {
                throw new ArgumentNullException("screenModel");
            }

            // A safe cast. Screen models that are not module screens get null instead of an
            // exception.
            var moduleScreenModel = screenModel as ModuleScreenModel;
            if (moduleScreenModel != null)
            {
                // Extension to put on the right module screen
                var machineObject = moduleScreenModel.MachineObject;
                // Dereferences the machine object, so a module screen model must carry one.
                // Invariant culture keeps this message the same regardless of locale.
                logger.Debug(CultureInfo.InvariantCulture, "Adding an extension MountUnmountTeachAdapterScreenMenuOption to module screen for {0}.", machineObject.Name);

                // A fresh mount/unmount action each call, tied to this screen model rather than
                // shared.
                return new MountUnmountTeachAdapterUserAction(moduleScreenModel);
            }

            // Reached for every screen model that is not a module screen. Callers must handle
            // null.
            return null;
        }
    }

}
