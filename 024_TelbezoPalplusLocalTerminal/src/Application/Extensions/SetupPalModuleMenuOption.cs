/*
 * Adds a module setup action to the options menu of several agitator, dilutor and pre-taught
 * obstacle modules. Targets yields six description references, one per module type. GetUserAction
 * hands any module screen model to a new SetupPalModuleUserAction, whichever of those references
 * it is given. Other kinds of screen model get null, and a null argument throws
 * ArgumentNullException.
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
    public class SetupPalModuleMenuOption : ITerminalOptionsMenuExtension
    {
        #region ITerminalExtension Members
        private static readonly Logger logger = LogManager.GetLogger(typeof(SetupPalModuleMenuOption).FullName);

        /// <summary>
        /// The six references are yielded lazily in this fixed order, and the getter reruns and
        /// builds new references on every enumeration.
        /// </summary>
        public IEnumerable<MachineObjectReference> Targets
        {
            get
            {
                yield return MachineObjectReference.FromDescription("AgitatorDescription");
                yield return MachineObjectReference.FromDescription("GSTStirredAgitatorDescription");
                yield return MachineObjectReference.FromDescription("GSTCooledAgitatorDescription");
                yield return MachineObjectReference.FromDescription("GSTAgitator4x40mLDescription");
                yield return MachineObjectReference.FromDescription("DilutorDescription");
                yield return MachineObjectReference.FromDescription("PreTaughtObstacleDescription");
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

            // Only ModuleScreenModel instances get an action. The cast returns null for other
            // types instead of throwing, and the machine object reference is not consulted beyond
            // its null check.
            var extension = screenModel as ModuleScreenModel;
            if (extension != null)
            {
                logger.Debug(CultureInfo.InvariantCulture,
                    "Adding an extension SetupPalModuleMenuOption to module screen for {0}.",
                    extension.MachineObject.Name);

                return new SetupPalModuleUserAction(extension);
            }

            return null;
        }

        #endregion
    }
}
