/*
 * Supplies a menu extension for the network plug-in light capability. GetUserAction validates both
 * arguments, then returns a setup user action for module screens and null for any other screen
 * model. A static logger records each match.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Extensions.PluginLight
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    using Base;
    using Telbezo.Palplus.LocalTerminal.Application.UserActions.PluginLight;
    using NLog;
    using UIFramework;
    using UIFramework.ExtensionFramework;

    public class SetupPluginLightNetworkModuleMenuOption : ITerminalOptionsMenuExtension
    {
        #region Static Fields

        private static readonly Logger logger = LogManager.GetLogger(typeof(SetupPluginLightNetworkModuleMenuOption).FullName);

        #endregion

        #region Public Properties

        public IEnumerable<MachineObjectReference> Targets
        {
            get
            {
                // Yielded lazily, so the capability reference is built each time Targets is
                // enumerated.
                yield return MachineObjectReference.FromCapability("IPlugInLightNetwork");
            }
        }

        #endregion

        #region Public Methods and Operators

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

            var moduleScreenModel = screenModel as Screens.ModuleScreenModel;
            if (moduleScreenModel != null)
            {
                // The log line reads MachineObject.Name, so the module screen model needs its
                // machine object set by the time this runs.
                logger.Debug(
                    CultureInfo.InvariantCulture,
                    "Adding an extension SetupPluginLightModuleMenuOption to module screen for {0}.",
                    moduleScreenModel.MachineObject.Name);

                // Each call builds a fresh action bound to this module screen, with an empty
                // argument array.
                return new SetupPluginLightModuleUserAction(moduleScreenModel, new string[] { });
            }

            return null;
        }

        #endregion
    }
}
