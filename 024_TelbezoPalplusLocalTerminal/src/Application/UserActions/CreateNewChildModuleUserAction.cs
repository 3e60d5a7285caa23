/*
 * Saves a new passive child module under the name typed on the set-name screen. The constructor
 * rejects any missing collaborator. Execute first lets the name screen model validate the text. It
 * then asks the module screen model to create the child from the description's name and the
 * trimmed text, and goes back to the previous screen. A PalException during creation is logged and
 * shown in an error dialog, and the user stays on the name screen.
 */
using System;
using System.Collections.Generic;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    /// <summary>
    /// Creates the child module with the name entered and returns to the module screen.
    /// </summary>
    internal class CreateNewChildModuleUserAction : AbstractUserAction
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(CreateNewChildModuleUserAction).FullName);

        private readonly TerminalController controller;
        /// <summary>
        /// Supplies the Name part of the new child's MachineObjectReference.
        /// </summary>
        private readonly IMachineObjectDescriptionData childMachineObjectDescription;
        private readonly SetModuleNameScreenModel nameScreenModel;

        public CreateNewChildModuleUserAction(TerminalController controller, ModuleScreenModel moduleScreen, IMachineObjectDescriptionData childMachineObjectDescription,
                                              SetModuleNameScreenModel nameScreenModel, IEnumerable<string> menuPath)
            : base(TerminalResources.MenuItem_Save, menuPath)
        {
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }

            if (moduleScreen == null)
            {
                throw new ArgumentNullException("moduleScreen");
            }

            if (childMachineObjectDescription == null)
            {
                throw new ArgumentNullException("childMachineObjectDescription");
            }

            if (nameScreenModel == null)
            {
                throw new ArgumentNullException("nameScreenModel");
            }

            this.controller = controller;
            // screenModel is the inherited field, and Execute creates the child through it.
            screenModel = moduleScreen;
            this.childMachineObjectDescription = childMachineObjectDescription;
            this.nameScreenModel = nameScreenModel;
        }

        public override bool IsExecutable
        {
            // Saving is allowed only while the machine is idle or waiting.
            get { return controller.MachineState.IsMachineIdleOrWaiting; }
        }

        public override void Execute()
        {
            // An invalid name ends the action with nothing created and no change of screen.
            if (!nameScreenModel.ValidateChildMachineObjectName())
            {
                return;
            }

            try
            {
                // Surrounding blanks are trimmed before the reference is built, so typing " Pump A
                // " gives "Pump A".
                screenModel.CreateNewPassiveChildMachineObject(MachineObjectReference.FromObject(childMachineObjectDescription.Name, nameScreenModel.Text.Trim()));
                // Runs only after creation succeeded, because a throw from the line above skips
                // it.
                controller.ActivatePreviousScreen();
            }
            catch (PalException exception)
            {
                // Only PalException is caught, so any other exception leaves this method.
                logger.Error(exception, "Operation failed: ");
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, TerminalResources.DialogTitle_NewSubcomponent, ModelTranslations.FormatMessage(MessagesKeys.MessageAddChildFailed));
            }
        }
    }
}
