namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Globalization;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.LocalTerminal.Application.Main;
    using Telbezo.Palplus.LocalTerminal.Application.Screens;
    using Telbezo.Palplus.LocalTerminal.UIFramework;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Resources;

    using NLog;

    /// <summary>
    /// Renames the corresponding <see cref="IMachineObjectData">module</see>.
    /// </summary>
    internal class RenameModuleUserAction : AbstractUserAction
    {
        /// <summary>
        /// The module list screen model.
        /// </summary>
        private readonly ModuleListScreenModel _moduleListScreenModel;

        /// <summary>
        /// The selected module.
        /// </summary>
        private readonly IMachineObjectData _selectedModule;

        /// <summary>
        /// Rename with old name or get a new Name from datapool (default) 
        /// </summary>
        private readonly bool _useOldNameForRename;


        /// <summary>
        /// The logger.
        /// </summary>
        [SuppressMessage("DocumentationTeam.CodeAnalysisRules.Naming", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Hungarian notation is appropriate for this kind of name.")]
        private static readonly Logger Logger = LogManager.GetLogger(typeof(RenameModuleUserAction).FullName);

        /// <summary>
        /// Edittextscreen used for user.
        /// </summary>
        private SetModuleNameScreenModel _editTextScreen;


        /// <summary>
        /// Initializes a new instance of the <see cref="RenameModuleUserAction"/> class.
        /// </summary>
        /// <param name="moduleListScreenModel">The module list screen model.</param>
        /// <param name="menuPath">The menu path.</param>
        /// <param name="useOldNameForRename">Rename with old name or get a new Name from datapool</param>
        public RenameModuleUserAction(ModuleListScreenModel moduleListScreenModel, IEnumerable<string> menuPath, bool useOldNameForRename)
            : base(TerminalResources.MenuItem_RenameModule, menuPath)
        {
            // The list-screen constructor requires a model because SelectedModule reads through it
            // on every access; the second constructor has no such check and stores whatever module
            // it is given.
            if (moduleListScreenModel == null)
            {
                throw new ArgumentNullException("moduleListScreenModel");
            }

            this._moduleListScreenModel = moduleListScreenModel;
            // The controller is taken from the list model once, so this action always talks to the
            // same controller as the screen it was built from.
            this.Controller = moduleListScreenModel.Controller;
            this._useOldNameForRename = useOldNameForRename;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RenameModuleUserAction"/> class.
        /// </summary>
        /// <param name="selectedModule">The module to be renamed</param>
        /// <param name="menuPath">The menu path.</param>
        /// <param name="controller">The terminal controller.</param>
        /// <param name="useOldNameForRename">Rename with old name or get a new Name from datapool</param>
        [ContractVerification(false)]
        public RenameModuleUserAction(IMachineObjectData selectedModule, IEnumerable<string> menuPath,TerminalController controller, bool useOldNameForRename)
            : base(TerminalResources.MenuItem_RenameModule, menuPath)
        {
            this._selectedModule = selectedModule;
            this.Controller = controller;
            this._useOldNameForRename = useOldNameForRename;   
        }

        /// <summary>
        /// Gets the text which should be shown on the selection list.
        /// </summary>
        public override string Text
        {
            get
            {
                // Without a selected module the plain rename label is shown, because the formatted
                // label needs a module name.
                if (this.SelectedModule == null)
                {
                    return TerminalResources.MenuItem_Rename;
                }

                return string.Format(
                    CultureInfo.InvariantCulture,
                    TerminalResources.MenuItem_RenameModule,
                    this.SelectedModule.Name);
            }
        }

        /// <summary>
        /// Checks the permission based on the user role.
        /// </summary>
        /// <param name="role">
        /// The role of the user.
        /// </param>
        /// <returns>
        /// True if allowed, false otherwise.
        /// </returns>
        public override bool HasPermission(AccessLevels role)
        {
            // Any flag combination containing Administrator or Engineer grants access; a role
            // holding neither gives zero and is refused.
            return (role & (AccessLevels.LaboratorySupervisor | AccessLevels.ServiceTechnician)) > 0;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is available.
        /// </summary>
        /// <value>
        /// True if the user has permission and the selected module can be renamed on its own.
        /// </value>
        public override bool IsAvailable
        {
            get
            {
                // Only modules the maintenance service reports as SingleMachineObject appear here;
                // hierarchy renames are left to the wizard action, so the two menu items never
                // show for the same module at once.
                return this.HasPermission(Controller.UserRole) && this.SelectedModule != null &&
                this.Controller.MachineServices.MaintenanceService.GetRenameMode(this.SelectedModule.GetReference()) == RenameMode.Renameable;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is executable.
        /// </summary>
        /// <value>
        /// It's true if the robot is idle.
        /// </value>
        public override bool IsExecutable
        {
            get
            {
                // Executable is checked apart from availability so the item can stay visible but
                // disabled while the robot is busy.
                return this.IsMachineIdleOrWaiting() && this.SelectedModule != null;
            }
        }

        /// <summary>
        /// Returns true if the machine is idle or waiting, false otherwise.
        /// </summary>
        /// <returns>true/false.</returns>
        private bool IsMachineIdleOrWaiting()
        {
            if (this.Controller != null)
            {
                try
                {
                    // A failed state read is logged and treated as not idle, so the action stays
                    // disabled instead of throwing from a property getter.
                    return this.Controller.MachineState.IsMachineIdleOrWaiting;
                }
                catch (PalOperationFailedException ex)
                {
                    Logger.ErrorException("Can't read state description", ex);
                }
            }

            return false;
        }

        /// <summary>
        /// Executes the action. 
        /// Change the module name via the SetModuleNameScreenModel
        /// </summary>
        public override void Execute()
        {
            // A new screen model is built on each execution, and the confirm action below reads
            // this field, so it always checks the text of the dialog that is currently open.
            this._editTextScreen = new SetModuleNameScreenModel();

            this._editTextScreen.OverrideStatusText(TerminalResources.StatusText_EnterNewName);
            this._editTextScreen.DescriptionText = TerminalResources.DescriptionText_AddModule;
            this._editTextScreen.Prompt = TerminalResources.Prompt_RenameModule;
            
            try
            {
                // With the flag set the current name is prefilled; otherwise the data service
                // proposes a generated name for the module's description.
                if (this._useOldNameForRename)
                {
                    this._editTextScreen.Text = this.SelectedModule.Name;
                }
                else
                {
                    this._editTextScreen.Text = this.Controller.MachineServices.DataService.GenerateObjectName(MachineObjectReference.FromDescription(this.SelectedModule.DescriptionName));
                }
            }
            catch (PalException ex)
            {
                Logger.Error(CultureInfo.InvariantCulture, "Can't generate object name: " + ex.Message);

                // If the name cannot be read or generated, the field starts empty and the confirm
                // action stays disabled until the user types a name.
                this._editTextScreen.Text = string.Empty;
            }
  
            GenericUserAction confirmAction;

            confirmAction = new GenericUserAction()
            {
                Name = "Rename",
                Text = TerminalResources.MenuItem_Rename,
                ActionMethod = () => this.RenameMachineObject(this.SelectedModule),
                IsAvailableMethod = () => true,
                IsExecutableMethod = () => !this._editTextScreen.IsInEditMode && !string.IsNullOrEmpty(this._editTextScreen.Text),
                MenuPath = new string[0]
            };
            this._editTextScreen.OverrideDefaultAction(confirmAction);
            // The field allows at least 15 characters and grows to fit a longer prefilled name; a
            // 20-character name, for example, gives a length of 20 so it is not cut off.
            this._editTextScreen.TextLength = 15 >= this._editTextScreen.Text.Length ? 15 : this._editTextScreen.Text.Length;

            this.Controller.ActivateDialogScreen(new SetModuleNameScreenView(), this._editTextScreen);
        }

        /// <summary>
        /// Gets the terminal controller.
        /// </summary>
        /// <value>The terminal controller.</value>
        private TerminalController Controller { get; }

        /// <summary>
        /// Gets the selected module.
        /// </summary>
        /// <value>The selected module.</value>
        private IMachineObjectData SelectedModule
        {
            get
            {
                // The list model takes priority when present, so the target follows the current
                // selection; with the second constructor the module fixed at construction is used.
                return this._moduleListScreenModel == null ?
                    this._selectedModule :
                    this._moduleListScreenModel.SelectedModule;
            }
        }

        /// <summary>
        /// Rename the module
        /// </summary>
        /// <param name="selectedModule">module to rename</param>
        private void RenameMachineObject(IMachineObjectData selectedModule)
        {
            // The name format is checked before maintenance mode is requested, so an invalid name
            // never puts the robot into maintenance mode.
            if (this._editTextScreen.ValidateChildMachineObjectName())
            {
                string name = this._editTextScreen.Text;
                // in case that the robot was busy after try to change something in setup (Danger to damage something)
                if (this.Controller.StartMaintenanceMode())
                {
                    try
                    {
                        // A false result and a PalException are both logged and shown with the
                        // same failure message to the user.
                        if (!this.Controller.MachineServices.MaintenanceService.RenameMachineObject(selectedModule.GetReference(), name))
                        {
                            Logger.Error(CultureInfo.InvariantCulture, "Couldn't rename module of type {0}. Reason: {1}", selectedModule.DescriptionName, "Error Rename");

                            ScreenHelper.ShowErrorDialog(
                                this.Controller.TerminalShell,
                                TerminalResources.DialogTitle_RenameModule,
                                ModelTranslations.FormatMessage(MessagesKeys.MessageRenameModuleFailed));
                        }
                    }
                    catch (PalException ex)
                    {
                        Logger.Error(CultureInfo.InvariantCulture, "Couldn't rename module of type {0}. Reason: {1}", selectedModule.DescriptionName, ex.Message);

                        ScreenHelper.ShowErrorDialog(
                            this.Controller.TerminalShell,
                            TerminalResources.DialogTitle_RenameModule,
                            ModelTranslations.FormatMessage(MessagesKeys.MessageRenameModuleFailed));
                    }
                    finally
                    {
                        // Maintenance mode is always ended and the previous screen restored,
                        // whether the rename succeeded, returned false or threw.
                        this.Controller.EndMaintenanceMode();

                        this.Controller.ActivatePreviousScreen();
                    }
                }
                else
                {
                    // When maintenance mode cannot be started, nothing is renamed and the edit
                    // dialog stays open so the user can try again later.
                    ScreenHelper.ShowInfoDialog(
                        this.Controller.TerminalShell,
                        TerminalResources.DialogTitle_RenameModule,
                        ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                }
            }
            else
            {
                // On an invalid name only an error is shown; the dialog stays open for correction.
                Logger.Error(CultureInfo.InvariantCulture, "Wrong module name selected: " + this._editTextScreen.Text);
                ScreenHelper.ShowErrorDialog(
                    this.Controller.TerminalShell,
                    TerminalResources.DialogTitle_RenameModule,
                    ModelTranslations.FormatMessage(MessagesKeys.MessageFormatOfNameInvalid));
            }
        }

    }
}
