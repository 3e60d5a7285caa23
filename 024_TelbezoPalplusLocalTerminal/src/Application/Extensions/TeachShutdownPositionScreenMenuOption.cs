/*
 * Provides a menu extension keyed on machine object descriptions rather than capabilities. Targets
 * lists three robot arm descriptions, and GetUserAction returns a teach shutdown position action
 * for module screens and null for anything else.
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

    public class TeachShutdownPositionScreenMenuOption : ITerminalOptionsMenuExtension
    {
        #region Static Fields

        private static readonly Logger logger = LogManager.GetLogger(typeof(TeachShutdownPositionScreenMenuOption).FullName);

        #endregion

        #region Public Properties

        public IEnumerable<MachineObjectReference> Targets
        {
            get
            {
                // Matching is by description name, unlike the capability-based targets in the
                // other menu options. The three references are yielded lazily, in this order, on
                // each enumeration.
                yield return MachineObjectReference.FromDescription("RobotArmRsiDescription");
                yield return MachineObjectReference.FromDescription("RobotArmLsiDescription");
                yield return MachineObjectReference.FromDescription("RobotArmDsiGantryDescription");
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

            // The cast is the only selector: any module screen gets the action regardless of which
            // of the three descriptions matched.
            var moduleScreenModel = screenModel as Screens.ModuleScreenModel;
            if (moduleScreenModel != null)
            {
                logger.Debug(CultureInfo.InvariantCulture, "Adding an extension TeachEjectPositionScreenMenuOption to module screen for {0}.", moduleScreenModel.MachineObject.Name);

                // The action is built fresh per call with an empty argument array, so no state
                // carries between invocations.
                return new TeachShutdownPositionUserAction(moduleScreenModel, new string[] { });
            }

            return null;
        }

        #endregion
    }
}
