/*
 * Provides a menu extension for objects with the teach-target capability. When the screen is a
 * module screen, GetUserAction returns a teach user action built on that screen model, and
 * otherwise returns null. Both arguments must be non-null.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    using Base;
    using Telbezo.Palplus.LocalTerminal.Application.UserActions;
    using NLog;
    using UIFramework;
    using UIFramework.ExtensionFramework;

    public class TeachModuleScreenMenuOption : ITerminalOptionsMenuExtension
    {
        #region Static Fields

        private static readonly Logger logger = LogManager.GetLogger(typeof(TeachModuleScreenMenuOption).FullName);

        #endregion

        #region Public Properties

        public IEnumerable<MachineObjectReference> Targets
        {
            get
            {
                // A single capability reference, rebuilt lazily each time the sequence is
                // enumerated.
                yield return MachineObjectReference.FromCapability("ITeachTarget");
            }
        }

        #endregion

        #region Public Methods and Operators

        public IUserAction GetUserAction(MachineObjectReference machineObjectReference, AbstractScreenModel screenModel)
        {
            // Checked for null only; the reference itself plays no further part in choosing or
            // building the action.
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
                logger.Debug(CultureInfo.InvariantCulture, "Adding an extension TeachModuleScreenMenuOption to module screen for {0}.", moduleScreenModel.MachineObject.Name);

                // A new action is created per call, bound to the module screen model with no extra
                // arguments.
                return new TeachModuleUserAction(moduleScreenModel, new string[] { });
            }

            return null;
        }

        #endregion
    }
}
