/*
 * Offers a penetration-depth action for racks in the terminal's options menu. Targets names the
 * single rack description this option applies to. GetUserAction turns a module screen model into a
 * SetPenetrationDepthUserAction and returns null for any other kind of screen model.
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
    public class SetPenetrationDepthScreenMenuOption : ITerminalOptionsMenuExtension
    {
        #region ITerminalExtension Members
        private static readonly Logger logger =
            LogManager.GetLogger(typeof(SetPenetrationDepthScreenMenuOption).FullName);

        /// <summary>
        /// This is an iterator property, so its body runs again on every enumeration and builds a
        /// fresh reference from the description name each time.
        /// </summary>
        public IEnumerable<MachineObjectReference> Targets
        {
            get
            {
                yield return MachineObjectReference.FromDescription("RackDescription");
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

            // A failed "as" cast yields null rather than an exception. The machine object
            // reference is only null-checked and plays no part in choosing the result.
            var extension = screenModel as ModuleScreenModel;
            if (extension != null)
            {
                logger.Debug(CultureInfo.InvariantCulture,
                    "Adding an extension SetPentrationDepthScreenMenuOption to module screen for {0}.",
                    extension.MachineObject.Name);

                return new SetPenetrationDepthUserAction(extension);
            }

            return null;
        }
        #endregion
    }
}
