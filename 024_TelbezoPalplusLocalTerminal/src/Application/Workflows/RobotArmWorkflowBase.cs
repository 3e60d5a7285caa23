/*
 * Runs a workflow inside maintenance mode, an optional robot-arm lock and an executor session. On
 * start it enters maintenance mode, locks the arm when RobotArmModel is set, and then starts a
 * session named after the workflow. On close it undoes these steps in reverse order. A start that
 * fails shows a busy message and returns false.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Workflows
{
    /// <summary>
    /// A workflow that runs in maintenance mode with its robot arm locked (when it has one), in an
    /// activity session of that arm.
    /// </summary>
    public abstract class RobotArmWorkflowBase : TeachingWorkflowBase, IAssignRobotResource
    {
        protected RobotArmWorkflowBase(TerminalController controller)
            : base(controller)
        {
        }

        /// <summary>
        /// Null means the workflow has no arm. In that case nothing is locked, and the executor
        /// lookup gets null.
        /// </summary>
        public IRobotArmModel RobotArmModel { get; set; }

        protected override bool StartWorkflowInternal()
        {
            var controller = Controller;
            if (controller == null)
            {
                return false;
            }

            // Maintenance mode is entered before any lock is taken. Every later exit from this
            // method must therefore leave it again.
            if (!controller.StartMaintenanceMode())
            {
                ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                return false;
            }

            // With no arm set, locking is skipped. When the lock fails, maintenance mode is ended
            // again before returning, so a failed start leaves nothing held.
            if (RobotArmModel != null && !controller.LockRoboterResources(new[] { RobotArmModel }))
            {
                controller.EndMaintenanceMode();
                ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                return false;
            }

            // The session is started only after both maintenance mode and the lock succeeded. It
            // is named after the workflow's Name.
            controller.GetAppropriateExecutor(RobotArmModel).StartSession(Name);
            return true;
        }

        protected override void CloseWorkflowInternal()
        {
            var controller = Controller;
            if (controller == null)
            {
                return;
            }

            // Reverse of the start order: the session ends first, then resources are unlocked, and
            // maintenance mode is left last. Unlocking runs even when no arm was locked.
            controller.GetAppropriateExecutor(RobotArmModel).EndSession();
            controller.UnlockRoboterResources();
            controller.EndMaintenanceMode();
        }
    }
}
