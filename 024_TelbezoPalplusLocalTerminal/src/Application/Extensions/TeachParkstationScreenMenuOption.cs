/*
 * Adds a park-station teaching action to the options menu for machine objects with the
 * IParkStation capability. GetUserAction rejects null arguments and returns null early for any
 * screen model that is not a ModuleScreenModel. Otherwise it logs the module's name and returns a
 * TeachParkstationUserAction built from that model.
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
    public class TeachParkstationScreenMenuOption : ITerminalOptionsMenuExtension
    {
        #region ITerminalExtension Members
        private static readonly Logger logger =
            LogManager.GetLogger(typeof(TeachParkstationScreenMenuOption).FullName);

        public IEnumerable<MachineObjectReference> Targets
        {
            get
            {
                // This is a single capability-based reference, and the iterator reruns on each
                // enumeration.
                yield return MachineObjectReference.FromCapability("IParkStation");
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

            var extension = screenModel as ModuleScreenModel;
            // This guard clause exits before logging, so the debug message appears only when an
            // action is actually created.
            if (extension == null)
            {
                return null;
            }

            logger.Debug(CultureInfo.InvariantCulture,
                "Adding an extension TeachParkstationScreenMenuOption to module screen for {0}.",
                extension.MachineObject.Name);

            return new TeachParkstationUserAction(extension);
        }
        #endregion
    }
}
