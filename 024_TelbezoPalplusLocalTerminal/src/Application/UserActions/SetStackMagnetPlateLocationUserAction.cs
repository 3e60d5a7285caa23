namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    using System;
    using System.Collections.Generic;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.LocalTerminal.Application.Main;
    using Telbezo.Palplus.LocalTerminal.Application.Screens;
    using Telbezo.Palplus.LocalTerminal.Application.Utilities;
    using Telbezo.Palplus.LocalTerminal.UIFramework;
    using Telbezo.Palplus.Resources;

    /// <summary>
    /// Toggles the magnet plate location of the stack between left and right
    /// </summary>
    internal partial class SetStackMagnetPlateLocationUserAction : AbstractUserAction
    {
        /// <summary>
        /// stack model is a helper class for accessing and changing parameters of stack
        /// </summary>
        private readonly StackModel stackModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="SetStackMagnetPlateLocationUserAction"/> class.
        /// </summary>
        /// <param name="screenModel">The module screen model (stack) for accessing the stack</param>
        /// <param name="menuPath">The menu path.</param>
        public SetStackMagnetPlateLocationUserAction(ModuleScreenModel screenModel, IEnumerable<string> menuPath)
            : base(TerminalResources.MenuItem_SetStackMagnetPlateLocationToLeft, menuPath)
        {
            // A stack screen model with a machine object is required because StackModel and the
            // availability checks read that object.
            if (screenModel == null)
            {
                throw new ArgumentNullException("screenModel");
            }

            if (screenModel.MachineObject == null)
            {
                throw new ArgumentException(TARGET);
            }

            this.screenModel = screenModel;
            this.stackModel = new StackModel(screenModel);
        }

        /// <summary>
        /// Gets the text which should be shown on the selection list.
        /// Generates 2 different texts with the different directions to choose from (left or right)
        /// </summary>
        public override string Text
        {
            get
            {
                // The label names the side the plate will move to: Left is offered as moving
                // right, and anything other than Left is offered as moving left.
                if (this.stackModel.MagnetLocation == StackDrawerMagnetPlateLocation.LeftHandSide)
                {
                    return TerminalResources.MenuItem_SetStackMagnetPlateLocationToRight;
                }

                return TerminalResources.MenuItem_SetStackMagnetPlateLocationToLeft;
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
        /// Gets a value indicating whether this instance is available
        /// Only if the following if-conditions are met:
        /// HasPermission (ENG/ADMIN)
        /// Has Capability IStack
        /// stack has two magnets
        /// stack has drawers
        /// </summary>
        public override bool IsAvailable
        {
            get
            {
                TerminalController controller = this.screenModel.Controller;

                if (controller == null)
                {
                    return false;
                }

                bool hasPermission = this.HasPermission(controller.UserRole);
                // HasCapability is called on MachineObject without a null check; the constructor
                // rejected a null object, which this line relies on.
                bool hasCapability = this.screenModel?.MachineObject.MachineObjectDescription.HasCapability("IStack") ?? false;
                // A missing HasTwoMagnets parameter counts as false, so stacks with a single
                // magnet never offer the toggle.
                bool hasTwoMagnets = this.screenModel?.MachineObject?.GetParameter<bool>("HasTwoMagnets")?.Value ?? false;
                bool hasDrawers = this.stackModel.HasDrawers();

                return hasPermission && hasCapability && hasTwoMagnets && hasDrawers;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is executable.
        /// Only if the following if-conditions are met:
        /// Device has a TerminalController
        /// Machine is in idle mode
        /// Selected object is not null
        /// Stack has Drawers
        /// </summary>
        public override bool IsExecutable
        {
            get
            {
                if (this.screenModel.Controller == null)
                {
                    return false;
                }

                // The machine must be idle or waiting, so the plate is never moved during a
                // running operation.
                return this.screenModel.IsMachineIdleOrWaiting() && this.screenModel.MachineObject != null && this.stackModel.HasDrawers();
            }
        }

        /// <summary>
        /// Executes the action.
        /// Toggles the direction of the magnetLocation between Left and Right
        /// </summary>
        public override void Execute()
        {
            // Any value other than Left becomes Left, so a location that is neither side is first
            // set to Left.
            this.stackModel.MagnetLocation = this.stackModel.MagnetLocation == StackDrawerMagnetPlateLocation.LeftHandSide ? StackDrawerMagnetPlateLocation.RightHandSide : StackDrawerMagnetPlateLocation.LeftHandSide;
        }
    }
}
