namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    using System;
    using System.Collections.Generic;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.LocalTerminal.Application.Main;
    using Telbezo.Palplus.LocalTerminal.Application.Screens;
    using Telbezo.Palplus.LocalTerminal.UIFramework;
    using Telbezo.Palplus.Resources;

    /// <summary>
    /// This class implements the user action which opens the screen for replacing unavailable tools
    /// </summary>
    internal class ReplaceUnavailToolsScreenUserAction : AbstractUserAction
    {
        /// <summary>
        /// Main Screen Model
        /// </summary>
        private readonly MainScreenModel mainScreenModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReplaceUnavailToolsScreenUserAction"/> class.
        /// </summary>
        /// <param name="mainScreenModel">The main screen model for changing the screen</param>
        /// <param name="menuPath">The menu path.</param>
        public ReplaceUnavailToolsScreenUserAction(MainScreenModel mainScreenModel, IEnumerable<string> menuPath)
            : base(TerminalResources.MenuItem_ServiceIssues, menuPath)
        {
            // The main screen model is required because the controller and the configuration check
            // are read from it each time they are needed.
            if (mainScreenModel == null)
            {
                throw new ArgumentNullException("mainScreenModel");
            }

            this.mainScreenModel = mainScreenModel;
        }

        /// <summary>
        /// Gets the text which should be shown on the selection list.
        /// </summary>
        public override string Text
        {
            get
            {
                return TerminalResources.MenuItem_ReplaceUnavailTools;
            }
        }

        /// <summary>
        /// Checks the permission based on the user role.
        /// </summary>
        /// <param name="role">
        /// The role of the user.
        /// </param>
        /// <returns>True if the user is Administrator or Engineer, otherwise false.</returns>
        public override bool HasPermission(AccessLevels role)
        {
            return (role & (AccessLevels.LaboratorySupervisor | AccessLevels.ServiceTechnician)) > 0;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is available.
        /// </summary>
        /// <value>
        /// True, if the user has the correct permission for executing the action.
        /// </value>
        public override bool IsAvailable
        {
            get
            {
                // The controller is read from the main screen model on each call, so the item
                // stays hidden while no controller is set.
                TerminalController controller = this.mainScreenModel.Controller;
                return controller != null && this.HasPermission(controller.UserRole);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is executable.
        /// </summary>
        /// <value>
        /// True, if the configuration can be changed.
        /// </value>
        public override bool IsExecutable
        {
            get
            {
                // Executability depends only on whether the main screen allows configuration
                // changes; permission is already covered by availability.
                return this.mainScreenModel.CanChangeConfiguration();
            }
        }

        /// <summary>
        /// Executes the action.
        /// Opens the screen for replacing unavailable tools.
        /// </summary>
        public override void Execute()
        {
            TerminalController controller = this.mainScreenModel.Controller;

            // Without a controller there is no shell to open a screen in, so execution does
            // nothing.
            if (controller == null)
            {
                return;
            }

            // The new screen model gets the same controller so that its actions run against the
            // same terminal.
            controller.ActivateNextScreen(
                new ReplaceUnavailToolsScreenView(),
                new ReplaceUnavailToolsScreenModel() { Controller = controller });     
        }
    }
}
