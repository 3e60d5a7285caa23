/*
 * Offers a menu extension for objects with either of two plug-in light capabilities. Targets names
 * the capabilities it applies to, and GetUserAction builds a remove action only when the current
 * screen is a module screen. The two members share no state beyond a per-type logger.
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

    public class RemovePluginLightModuleMenuOption : ITerminalOptionsMenuExtension
    {
        #region Static Fields

        private static readonly Logger logger = LogManager.GetLogger(typeof(RemovePluginLightModuleMenuOption).FullName);

        #endregion

        #region Public Properties

        public IEnumerable<MachineObjectReference> Targets
        {
            get
            {
                // Lazy iterator: both references are built anew on each enumeration, and always in
                // this order.
                yield return MachineObjectReference.FromCapability("IPlugInLightLantronix");
                yield return MachineObjectReference.FromCapability("IPlugInLightNetwork");
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Both argument checks run before the screen type test, so a null argument throws even
        /// when the screen would not match. The machine reference is checked but not otherwise
        /// read.
        /// </summary>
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
                logger.Debug(CultureInfo.InvariantCulture, "Remove RemovePluginLightLantronixModuleMenuOption an extension  to module screen for {0}.", moduleScreenModel.MachineObject.Name);

                return new RemovePluginLightModuleUserAction(moduleScreenModel, new string[] { });
            }

            return null;
        }

        #endregion
    }
}
