/*
 * Offers an SPME tool configuration action in the options menu for machine objects with the
 * IToolFiber capability. GetUserAction narrows the screen model to a module screen model and
 * converts its machine object to the IToolFiber model. It builds a ConfigureSpmeToolUserAction
 * only when that tool reports it needs fiber alignment. Every other outcome returns null, and the
 * two rejections that happen inside a module screen are logged as warnings.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.UserActions;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.LocalTerminal.UIFramework.ExtensionFramework;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using NLog;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
    public class SetSpmeConfigurationScreenMenuOption : ITerminalOptionsMenuExtension
    {
        #region ITerminalExtension Members
        private static readonly Logger logger =
            LogManager.GetLogger(typeof(SetSpmeConfigurationScreenMenuOption).FullName);

        public IEnumerable<MachineObjectReference> Targets
        {
            get
            {
                // This is a single capability-based reference, and the getter body reruns on each
                // enumeration.
                yield return MachineObjectReference.FromCapability("IToolFiber");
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

            // A screen model that is not a module screen falls through to the final return null
            // without any logging, unlike the two rejection paths below.
            ModuleScreenModel extension = screenModel as ModuleScreenModel;
            if (extension != null)
            {
                // A null result means the machine object cannot be viewed as an IToolFiber, and
                // that case is logged and answered with null.
                IToolFiber spme = extension.MachineObject.ToModelObject<IToolFiber>();
                if (spme != null)
                {
                    // This check decides the outcome for a real fiber tool: if alignment is needed
                    // it gets the configure action, otherwise it gets a named warning and null.
                    if (spme.NeedsFiberAlignment.Value)
                    {
                        logger.Debug(CultureInfo.InvariantCulture,
                            "Adding an extension ConfigureSpmeToolScreenMenuOption to module screen for {0}.",
                            extension.MachineObject.Name);

                        return new ConfigureSpmeToolUserAction(extension);
                    }
                    else
                    {
                        logger.Warn(CultureInfo.InvariantCulture,
                            "{0} doesn't need a fiber-alignement. No menu option extension is added.",
                            extension.MachineObject.Name);
                        return null;
                    }
                }
                else
                {
                    logger.Warn(CultureInfo.InvariantCulture,
                        "MachineObject is not an 'IToolFiber'. No menu option extension is added.");
                    return null;
                }
            }

            return null;
        }
        #endregion
    }
}
