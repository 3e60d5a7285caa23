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
    /// Terminal menu extension for syringe adapter.
    /// </summary>
    public class SetSyringeAdapterScreenMenuOption : ITerminalOptionsMenuExtension
    {
        /// <summary>
        /// Defines the logger.
        /// </summary>
        private static readonly Logger logger = LogManager.GetLogger(typeof(SetSyringeAdapterScreenMenuOption).FullName);

        /// <summary>
        /// Gets the target capability for this extension.
        /// </summary>
        public IEnumerable<MachineObjectReference> Targets
        {
            // Lazy iterator that yields one fixed target on every enumeration.
            get
            {
                // Unlike the other entries, this one targets by description, not by capability, so
                // the name must match a description.
                yield return MachineObjectReference.FromDescription("AdapterControlDescription");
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
            // Checked before the screen type, so null arguments throw on any screen.
            if (machineObjectReference == null)
            {
                throw new ArgumentNullException("machineObjectReference");
            }

            if (screenModel == null)
            {
                throw new ArgumentNullException("screenModel");
            }

            // Only module screens offer the syringe adapter entry. Any other screen model yields
            // null.
            var moduleScreenModel = screenModel as ModuleScreenModel;
            if (moduleScreenModel != null)
            {
                // Extension to put on the right module screen
                var machineObject = moduleScreenModel.MachineObject;
                // Requires the module screen model to carry a machine object. Invariant culture
                // keeps the message locale-independent.
                logger.Debug(CultureInfo.InvariantCulture, "Adding an extension SetSyringeAdapterScreenMenuOption to module screen for {0}.", machineObject.Name);

                // A new action on every call, bound to the requesting screen model.
                return new SetSyringeAdapterUserAction(moduleScreenModel);
            }

            // Reached for non-module screens. Callers must accept null.
            return null;
        }
    }

}
