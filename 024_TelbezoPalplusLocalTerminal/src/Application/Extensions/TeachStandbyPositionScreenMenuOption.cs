/*
 * Adds a standby-position teaching action to the options menu for machine objects with the
 * IRobotArm capability. Targets yields that one capability reference. GetUserAction logs the
 * module name and then turns a module screen model into a TeachStandbyPositionUserAction,
 * returning null for other screen models.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.UserActions;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.LocalTerminal.UIFramework.ExtensionFramework;
using NLog;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
    public class TeachStandbyPositionScreenMenuOption : ITerminalOptionsMenuExtension
    {
        #region ITerminalExtension Members
        private static readonly Logger logger =
            LogManager.GetLogger(typeof(TeachStandbyPositionScreenMenuOption).FullName);

        public IEnumerable<MachineObjectReference> Targets
        {
            get
            {
                // The reference is yielded lazily, so each enumeration runs the getter again and
                // creates a new reference.
                yield return MachineObjectReference.FromCapability("IRobotArm");
            }
        }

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

            // The machine object reference passed in is only null-checked. The action is built
            // solely from the module screen model, and screens that are not module screens get
            // null.
            var extension = screenModel as ModuleScreenModel;
            if (extension != null)
            {
                logger.Debug(CultureInfo.InvariantCulture,
                    "Adding an extension TeachStandbyPositionScreenMenuOption to module screen for {0}.",
                    extension.MachineObject.Name);

                return new TeachStandbyPositionUserAction(extension);
            }

            return null;
        }
        #endregion
    }
}
