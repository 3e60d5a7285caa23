/*
 * Offers a menu action that runs one given activity through the controller, on the robot arm held
 * in RobotResource.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    /// <summary>
    /// Runs an activity with the robot arm given (none for modules without arm).
    /// </summary>
    internal class RunActivityUserAction : AbstractUserAction
    {
        /// <summary>
        /// The activity to run; the same instance is passed on every execution.
        /// </summary>
        private readonly IActivityData activityData;

        public RunActivityUserAction(string text, ModuleScreenModel screenModel, IEnumerable<string> menuPath, IActivityData activityData)
            : base(text, menuPath)
        {
            if (screenModel == null)
            {
                throw new ArgumentNullException("screenModel");
            }

            if (activityData == null)
            {
                throw new ArgumentNullException("activityData");
            }

            this.screenModel = screenModel;
            this.activityData = activityData;
        }

        /// <summary>
        /// Gets or sets the robot arm that runs the activity.
        /// </summary>
        public MachineObjectReference RobotResource { get; set; }

        public override bool IsExecutable
        {
            // Only an idle or waiting machine may start the activity; edit mode is not checked
            // here.
            get { return screenModel.IsMachineIdleOrWaiting(); }
        }

        public override void Execute()
        {
            var controller = screenModel.Controller;
            // Without a controller the action does nothing and reports no error.
            if (controller != null)
            {
                // RobotResource is read at this point, so a value set after construction applies.
                // Runtime errors are to be shown in a message box, as the behaviour flag requests.
                controller.RunUserActivity(RobotResource, activityData, RuntimeErrorBehaviour.OnErrorShowMessageBox);
            }
        }
    }
}
