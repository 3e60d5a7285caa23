using System;
using System.Collections.Generic;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    /// <summary>
    /// Deactivate robot resources selector screen user action. Used by the
    /// <see cref="RobotResourcesSelectorViewModel"/>.
    /// </summary>
    internal class DeactivateRobotResourcesSelectorScreenUserAction : AbstractUserAction
    {
        private readonly RobotResourcesSelectorViewModel robotResourcesSelectorViewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeactivateRobotResourcesSelectorScreenUserAction"/> class.
        /// </summary>
        /// <param name="robotResourcesSelectorViewModel">
        /// The robot resources selector view model. <see cref="RobotResourcesSelectorViewModel"/>
        /// </param>
        /// <param name="menuPath">
        /// The menu path. <see cref="IEnumerable{T}"/>
        /// </param>
        /// <exception cref="ArgumentNullException"><paramref name="robotResourcesSelectorViewModel"/> is <see langword="null" />.</exception>
        public DeactivateRobotResourcesSelectorScreenUserAction(RobotResourcesSelectorViewModel robotResourcesSelectorViewModel, IEnumerable<string> menuPath = null)
            : base(TerminalResources.MenuItem_RunActivity, menuPath)
        {
            if (robotResourcesSelectorViewModel == null)
            {
                throw new ArgumentNullException("robotResourcesSelectorViewModel");
            }

            this.robotResourcesSelectorViewModel = robotResourcesSelectorViewModel;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is executable.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is executable; otherwise, <c>false</c>.
        /// </value>
        public override bool IsExecutable
        {
            get
            {
                // Always executable; any gating is left to availability and permission checks in
                // the base class.
                return true;
            }
        }

        /// <summary>
        /// Executes the user action. Returns to the previous screen and starts the workflow
        /// selected in the robot resources selector.
        /// </summary>
        public override void Execute()
        {
            // Since the current action always belongs to the 'Robot Resources Selector' screen,
            // the 'Robot Resources Selector' screen must always be the latest "previous" screen.
            TerminalController controller = robotResourcesSelectorViewModel.Controller;
            
            // Without a controller the action does nothing: no screen change and no workflow
            // start.
            if(controller != null)
            {
                // The selector screen is left before the workflow starts, which relies on the
                // selector being the screen that is now active.
                controller.ActivatePreviousScreen();
                // If ScreenResult is not a RobotResourcesSelectorResult, the cast yields null and
                // reading ScreenWorkflow throws NullReferenceException, after the previous screen
                // has already been activated.
                controller.StartWorkflow((robotResourcesSelectorViewModel.ScreenResult as RobotResourcesSelectorViewModel.RobotResourcesSelectorResult).ScreenWorkflow);
            }
        }
    }
}
