/*
 * Offers a utility activity of a module as a menu action, gated by the access levels passed in.
 * Execute builds a new ActivityData from the activity description. It fills the MachineObject
 * parameter with the module's reference when both are present, then opens an
 * ActivityParameterScreenView with a model for that activity.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    /// <summary>
    /// Offers a utility activity of the module: shows its parameters, and the module screen runs it
    /// when the user starts it there.
    /// </summary>
    internal class ExecuteUtilityActivityUserAction : AbstractUserAction
    {
        private readonly IActivityDescriptionData utilityActivity;
        /// <summary>
        /// Holds the flags of the roles allowed to use the action. A value of zero makes
        /// HasPermission false for every role.
        /// </summary>
        private readonly AccessLevels userGroup;
        private readonly IMachineObjectData machineObject;

        public ExecuteUtilityActivityUserAction(IActivityDescriptionData utilityActivity, ModuleScreenModel screenModel, IEnumerable<string> menuPath,
                                                AccessLevels userGroup, IMachineObjectData machineObject)
            : base(utilityActivity.GetDisplayName(), menuPath)
        {
            if (screenModel == null)
            {
                throw new ArgumentNullException("screenModel");
            }

            this.utilityActivity = utilityActivity;
            this.screenModel = screenModel;
            this.userGroup = userGroup;
            this.machineObject = machineObject;
        }

        public override bool HasPermission(AccessLevels role)
        {
            // True when role and userGroup share at least one flag bit.
            return (role & userGroup) > 0;
        }

        public override bool IsAvailable
        {
            get { return screenModel.Controller != null && HasPermission(screenModel.Controller.UserRole); }
        }

        public override bool IsExecutable
        {
            // The controller is not checked here; Execute checks it and returns without doing
            // anything when it is null.
            get { return screenModel.IsMachineIdleOrWaiting() && !screenModel.IsInEditMode; }
        }

        public override void Execute()
        {
            var controller = screenModel.Controller;
            if (controller == null)
            {
                return;
            }

            var activity = new ActivityData(utilityActivity);
            // The parameter is set only when a machine object was given and the description
            // declares a parameter named MachineObject. Otherwise the activity keeps the value
            // ActivityData gave it.
            if (machineObject != null && activity.DescriptionContainer.HasParameter("MachineObject"))
            {
                activity.SetValue("MachineObject", machineObject.GetReference());
            }

            // Each call opens a new parameter screen for the newly built activity.
            controller.ActivateNextScreen(new ActivityParameterScreenView(), new ActivityParameterScreenModel(activity));
        }
    }
}
