using System;
using System.Collections.Generic;
using System.Globalization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.UserActions.PluginLight;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.LocalTerminal.UIFramework.ExtensionFramework;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Extensions.PluginLight
{
    /// <summary>
    /// Options-menu extension for machine objects with a networked plug-in light unit; it supplies
    /// a menu entry only on module screens.
    /// </summary>
    public class SetupPluginLightNetworkAndLantronixModuleMenuOption : ITerminalOptionsMenuExtension
    {
        /// <summary>
        /// Gets a collection of machine object references which should be extended.
        /// </summary>
        public IEnumerable<MachineObjectReference> Targets
        {
            get
            {
                // Only objects that report the "IPlugInLightLantronix" capability get this
                // extension.
                yield return MachineObjectReference.FromCapability("IPlugInLightLantronix");
            }
        }

        /// <summary>
        /// Gets the user action for the menu item.
        /// </summary>
        /// <param name="machineObjectReference">The machine object reference which activates this extension.</param>
        /// <param name="screenModel">The current screen.</param>
        /// <returns>The associated user action or <c>null</c>.</returns>
        /// <exception cref="ArgumentNullException">Thrown if not all the arguments are set.</exception>
        public IUserAction GetUserAction(MachineObjectReference machineObjectReference, AbstractScreenModel screenModel)
        {
            // Both arguments are checked first, so a null screen throws instead of quietly
            // returning null.
            if (machineObjectReference == null)
            {
                throw new ArgumentNullException("machineObjectReference");
            }

            if (screenModel == null)
            {
                throw new ArgumentNullException("screenModel");
            }

            // Any screen other than a module screen returns null, so no menu entry is added there.
            var moduleScreen = screenModel as ModuleScreenModel;
            if (moduleScreen != null)
            {
                logger.Debug(CultureInfo.InvariantCulture, "Adding an extension SetupPluginLightNetworkAndLantronixModuleMenuOption to module screen for {0}.", moduleScreen.MachineObject.Name);
                return new SetupPluginLightModuleUserAction(moduleScreen,new string[0],TerminalResources.MenuItem_PLL_ConfigureNetworkManual);
            }

            return null;
        }

        private static readonly Logger logger = LogManager.GetLogger(typeof(SetupPluginLightNetworkModuleMenuOption).FullName);
    }
}
