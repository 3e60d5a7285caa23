/*
 * Adds a menu extension that shows serial information for objects carrying either plug-in light
 * capability. Targets lists both capabilities. GetUserAction rejects null arguments, then turns a
 * module screen into a new show action and returns null for other screen models.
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

    public class ShowPluginLightSerialInformationMenuOption : ITerminalOptionsMenuExtension
    {
        #region Static Fields

        private static readonly Logger logger = LogManager.GetLogger(typeof(ShowPluginLightSerialInformationMenuOption).FullName);

        #endregion

        #region Public Properties

        public IEnumerable<MachineObjectReference> Targets
        {
            get
            {
                // There are two targets, so the same extension is offered for either capability;
                // they are produced in this order on each enumeration.
                yield return MachineObjectReference.FromCapability("IPlugInLightLantronix");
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

            // Only a module screen model qualifies. For example, a screen model of any other
            // AbstractScreenModel subtype falls through to return null.
            var moduleScreenModel = screenModel as Screens.ModuleScreenModel;
            if (moduleScreenModel != null)
            {
                logger.Debug(CultureInfo.InvariantCulture, "Show ShowPluginLightSerialInformationModuleUserAction an extension  to module screen for {0}.", moduleScreenModel.MachineObject.Name);

                // The empty argument array keeps the second constructor argument non-null.
                return new ShowPluginLightSerialInformationModuleUserAction(moduleScreenModel, new string[] { });
            }

            return null;
        }

        #endregion
    }
}
