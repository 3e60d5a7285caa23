using System;
using System.Collections.Generic;
using System.Globalization;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.UserActions;

namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
    /// <summary>
    /// Terminal extension of type <see cref="ITerminalOptionsMenuExtension"/> that provides <see cref="IUserAction"/> that enables setting the stack magnet plate location.
    /// </summary>
    public class SetStackMagnetPlateLocationMenuOption : ITerminalOptionsMenuExtension
    {
        private static readonly Logger Logger = LogManager.GetLogger(typeof(SetStackMagnetPlateLocationMenuOption).FullName);

        /// <summary>
        /// Provides a list of intended target MachineObjectReferences for which the menu option is displayed.
        /// In this case only STACK is a valid target.
        /// </summary>
        public IEnumerable<MachineObjectReference> Targets
        {
            // The capability is given as a literal string instead of typeof(...).Name, so renaming
            // the interface won't update it.
            get { yield return MachineObjectReference.FromCapability("IStack"); } // Reference Stack Machine Object
        }

        /// <summary>
        /// Method called to create option menu entry. This menu entry is visible on module screens.
        /// </summary>
        /// <param name="machineObjectReference">Parameter specifies MachineObjectReference of the module object.</param>
        /// <param name="screenModel">Parameter specifies the screen model of the module.</param>
        /// <returns>Return valid user action if called for a module screen, otherwise NULL.</returns>
        public IUserAction GetUserAction(MachineObjectReference machineObjectReference, AbstractScreenModel screenModel)
        {
            if (machineObjectReference == null)
            {
                throw new ArgumentNullException("machineObjectReference");
            }
            if (screenModel == null)
            {
                throw new ArgumentNullException("screenModel");
            }
            // Unlike the syringe option, no capability of the machine object is checked here; any
            // module screen reached through the IStack target gets the option.
            var moduleScreenModel = screenModel as ModuleScreenModel;
            if (moduleScreenModel != null)
            {
                // The class name is joined into the format string, so it must never contain braces
                // or string.Format will throw.
                Logger.Debug(CultureInfo.InvariantCulture, "Adding an extension " + nameof(SetStackMagnetPlateLocationMenuOption) + " to module screen for {0}.",
                    moduleScreenModel.MachineObject.Name);
                // An empty array rather than null keeps the action's argument list non-null.
                return new SetStackMagnetPlateLocationUserAction(moduleScreenModel, new string []{});       // We don't need any parameters for action.
            }
            // Null tells the caller to add no menu entry for non-module screens.
            return null;
        }

    }
}
