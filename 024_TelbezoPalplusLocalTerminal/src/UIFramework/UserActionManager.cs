using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Main;

namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// Implementation of a Terminal-side user action manager.
    /// </summary>
    public class UserActionManager : IUserActionManager
    {
        private readonly ControllerBase controller;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="controller">Controller.</param>
        internal UserActionManager(ControllerBase controller)
        {
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }

            this.controller = controller;
        }

        /// <summary>
        /// Returns <c>true</c> if the user action is available. If the performable action is null <c>false</c> is returned.
        /// </summary>
        public bool IsAvailable(IUserAction action)
        {
            if (action == null)
            {
                return false;
            }
            
            return action.IsAvailable;
        }

        /// <summary>
        /// Returns <c>true</c> if the user action is executable. If the executable action is null <c>false</c>
        /// is returned.
        /// </summary>
        public bool IsExecutable(IUserAction action)
        {
            if (action == null)
            {
                return false;
            }

            // The machine-state check runs first. The action's own IsExecutable is read only if
            // that check passes.
            return CheckExecutable(action) && action.IsExecutable;
        }

        /// <summary>
        /// Checks the specified obviousExecutionConditions when evaluating with IsMachineIdle flag
        /// </summary>
        private bool CheckExecutable(IUserAction action)
        {
            RequiredMachineState required = action.ExecutableConditions;
            bool executable = true;
            // Only the MachineIdle requirement is checked here. Actions that do not require it
            // pass this step.
            if ((required & RequiredMachineState.MachineIdle) != 0)
            {
                executable &= CheckMachineIdle();
            }
            
            return executable;
        }

        private bool CheckMachineIdle()
        {
            StateDescription state;
            try
            {
                // The controller is expected to be a TerminalController. Any other ControllerBase
                // makes this cast throw InvalidCastException, which is not caught.
                state = ((TerminalController)controller).MachineState;
            }
            catch (PalOperationFailedException)
            {
                return false;
            }
            
            return state.IsMachineIdleOrWaiting;
        }

        /// <summary>
        /// Executes user action, checking if it is enabled
        /// </summary>
        public void Execute(IUserAction action)
        {
            // This call does not check IsExecutable itself. It passes the action straight to the
            // controller.
            controller.ExecuteUserAction(action);
        }
    }
}
