/*
 * Supplies a menu extension that targets only the Lantronix plug-in light capability. On a module
 * screen it hands back a setup user action bound to that screen model, and other screen kinds get
 * null.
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

    public class SetupPluginLightLantronixModuleMenuOption : ITerminalOptionsMenuExtension
    {
        #region Static Fields

        private static readonly Logger logger = LogManager.GetLogger(typeof(SetupPluginLightLantronixModuleMenuOption).FullName);

        #endregion

        #region Public Properties

        public IEnumerable<MachineObjectReference> Targets
        {
            get
            {
                // With a single target, the extension is matched against just this one capability
                // name.
                yield return MachineObjectReference.FromCapability("IPlugInLightLantronix");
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

            // The 'as' cast yields null for any other screen model type, which leads to the null
            // return below instead of an exception.
            var moduleScreenModel = screenModel as Screens.ModuleScreenModel;
            if (moduleScreenModel != null)
            {
                logger.Debug(CultureInfo.InvariantCulture, "Adding an extension SetupPluginLightLantronixModuleUserAction to module screen for {0}.", moduleScreenModel.MachineObject.Name);

                // A new action is created on every call, with an empty argument array rather than
                // null.
                return new SetupPluginLightLantronixModuleUserAction(moduleScreenModel, new string[] { });
            }

            return null;
        }

        #endregion
    }
}
