namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Globalization;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.LocalTerminal.Application.Main;
    using Telbezo.Palplus.LocalTerminal.Application.Screens;
    using Telbezo.Palplus.LocalTerminal.UIFramework;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Resources;

    using NLog;

    /// <summary>
    /// Renames the corresponding <see cref="IMachineObjectData">module</see>.
    /// </summary>
    internal class RenameModuleWizardUserAction : AbstractUserAction
    {
        /// <summary>
        /// The module list screen model.
        /// </summary>
        private readonly ModuleListScreenModel _moduleListScreenModel;

        [SuppressMessage("DocumentationTeam.CodeAnalysisRules.Naming", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Hungarian notation is appropriate for this kind of name.")]
        private static readonly Logger Logger = LogManager.GetLogger(typeof(RenameModuleWizardUserAction).FullName);

        /// <summary>
        /// Initializes a new instance of the <see cref="RenameModuleWizardUserAction"/> class.
        /// </summary>
        /// <param name="moduleListScreenModel">The module list screen model.</param>
        /// <param name="menuPath">The menu path.</param>
        public RenameModuleWizardUserAction(ModuleListScreenModel moduleListScreenModel, IEnumerable<string> menuPath)
            : base(TerminalResources.MenuItem_RenameModule, menuPath)
        {
            // The model is required because SelectedModule reads through it on every access.
            if (moduleListScreenModel == null)
            {
                throw new ArgumentNullException("moduleListScreenModel");
            }

            this._moduleListScreenModel = moduleListScreenModel;
            this.Controller = moduleListScreenModel.Controller;
        }

        /// <summary>
        /// Gets the text which should be shown on the selection list.
        /// </summary>
        public override string Text
        {
            get
            {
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
            return (role & (AccessLevels.LaboratorySupervisor | AccessLevels.ServiceTechnician)) > 0;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is available.
        /// </summary>
        /// <value>
        /// True if the user has permission and the selected module can be renamed with its children.
        /// </value>
        public override bool IsAvailable
        {
            get
            {
                // Only modules whose rename mode is MachineObjectHierarchy show this item;
                // single-object renames are handled by RenameModuleUserAction.
                return this.HasPermission(Controller.UserRole) && this.SelectedModule != null && this.CanRenameWithChildren();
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
                // The rename mode is checked again here because it is queried live and may change
                // after the menu was built.
                return this.IsMachineIdleOrWaiting() && this.SelectedModule != null && this.CanRenameWithChildren();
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
                    return this.Controller.MachineState.IsMachineIdleOrWaiting;
                }
                catch (PalOperationFailedException ex)
                {
                    // A failed state read is logged and treated as not idle, which keeps the
                    // action disabled.
                    Logger.ErrorException("Can't read state description", ex);
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true if the selected module can be renamed with all children, false otherwise.
        /// </summary>
        /// <returns>true/false</returns>
        [ContractVerification(false)]
        private bool CanRenameWithChildren()
        {
            // Each call asks the maintenance service, so the result reflects the current rename
            // mode of the module.
            return this.SelectedModule != null && this.Controller.MachineServices.MaintenanceService.GetRenameMode(this.SelectedModule.GetReference()) == RenameMode.RenameableWithChildren;
        }

        /// <summary>
        /// Executes the action. 
        /// Starts the RenameWithChildrenWizard.
        /// </summary>
        public override void Execute()
        {
            var wizardScreenModel = new RenameMachineObjectWithChildrenWizardScreenModel();
            var wizardScreenView = new RenameMachineObjectWithChildrenWizardScreenView();
           
            // The wizard receives the module selected at execution time; a later change of
            // selection in the list does not move the wizard to another module.
            wizardScreenModel.DataObject = this.SelectedModule;

            // The wizard is opened as the next screen instead of a dialog so it can handle its own
            // steps and navigation back.
            this.Controller.ActivateNextScreen(wizardScreenView, wizardScreenModel);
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
                return this._moduleListScreenModel.SelectedModule;
            }
        }


    }
}
