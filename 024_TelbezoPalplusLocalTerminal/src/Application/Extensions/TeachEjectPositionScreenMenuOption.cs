/*
 * Adds a teach-eject-position action to the options menu for three robot arm descriptions. Targets
 * yields those description references. GetUserAction logs the module's name and then wraps a
 * module screen model in a TeachEjectPositionUserAction. Any other screen model yields null.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using NLog;
using System.Globalization;
using Telbezo.Palplus.LocalTerminal.UIFramework.ExtensionFramework;
using Telbezo.Palplus.LocalTerminal.Application.UserActions;
using Telbezo.Palplus.LocalTerminal.Application.Screens;

namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
    public class TeachEjectPositionScreenMenuOption : ITerminalOptionsMenuExtension
    {
        #region ITerminalExtension Members
        private static readonly Logger logger =
            LogManager.GetLogger(typeof(TeachEjectPositionScreenMenuOption).FullName);

        /// <summary>
        /// There are three references, one per robot arm description, and the iterator body runs
        /// anew each time the sequence is enumerated.
        /// </summary>
        public IEnumerable<MachineObjectReference> Targets
        {
            get
            {
                yield return MachineObjectReference.FromDescription("RobotArmRsiDescription");
                yield return MachineObjectReference.FromDescription("RobotArmLsiDescription");
                yield return MachineObjectReference.FromDescription("RobotArmDsiGantryDescription");
            }
        }

        /// <summary>
        /// Both arguments are required: a null for either throws ArgumentNullException before any
        /// cast or logging happens.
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

            // The screen model must be a ModuleScreenModel because both the log line and the
            // action read its MachineObject. Other models return null.
            var extension = screenModel as ModuleScreenModel;
            if (extension != null)
            {
                logger.Debug(CultureInfo.InvariantCulture,
                    "Adding an extension TeachEjectPositionScreenMenuOption to module screen for {0}.",
                    extension.MachineObject.Name);

                return new TeachEjectPositionUserAction(extension);
            }

            return null;
        }
        #endregion
    }
}
