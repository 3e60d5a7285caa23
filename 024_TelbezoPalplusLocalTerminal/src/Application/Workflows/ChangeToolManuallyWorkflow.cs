/*
 * Guides a manual tool change or tool mount on one robot arm over up to two pages: an instruction
 * page and, when a tool is mounted after the first step, a tool-parameter page. Start runs only
 * for an RSI arm model. It enters maintenance mode, locks the arm's resources, overrules collision
 * avoidance for commissioning tasks and, for a right arm in commissioning, saves and disables the
 * X-axis limit checks. Close reverses these steps and runs plausibility checks, and a finally
 * block restores the saved X-axis flag and clears the override. RobotArmModel must be set before
 * pages are built, because UpdatePages reads it without a null check.
 */
using System.Linq;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;
namespace Telbezo.Palplus.LocalTerminal.Application.Workflows
{
    public class ChangeToolManuallyWorkflow : ApplicationWorkflowBase, IAssignRobotResource
    {
        /// <summary>
        /// Fixed denominator for every page title: the instruction page plus the optional
        /// tool-parameter page.
        /// </summary>
        private const int totalPageCount=2;
        private readonly System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
        /// <summary>
        /// Holds the arm's X-axis limit flag saved at start so that close can restore it; it
        /// defaults to true.
        /// </summary>
        private bool checkXAxisLimits=true;
        private IRobotArmModel robotArmModel;
        private bool isCommissioningTask;

        public ChangeToolManuallyWorkflow(TerminalController controller)
            : base(controller)
        {
        }

        public IRobotArmModel RobotArmModel
        {
            set
            {
                robotArmModel=value;
            }
        }

        public bool IsCommissioningTask
        {
            get
            {
                return isCommissioningTask;
            }
            set
            {
                isCommissioningTask=value;
            }
        }

        protected override void UpdatePages()
        {
            ChangeToolOrSyringeScreenView view=new ChangeToolOrSyringeScreenView();
            // The description text depends on the arm's state: change-tool text when a tool is
            // mounted, mount-tool text when none is.
            ChangeToolOrSyringeScreenModel model=new ChangeToolOrSyringeScreenModel(this, TerminalResources.StatusText_ChangeTool, robotArmModel.IsToolMounted ? TerminalResources.TitleDescription_ChangeTool : TerminalResources.TitleDescription_MountTool);
            // PageCount+1 gives this page the number after the pages already added, over the fixed
            // total of 2.
            model.Title=string.Format(culture, TerminalResources.Title_WorkflowPage, PageCount+1, totalPageCount);
            model.RobotArmModel=robotArmModel;
            AddPage(view, model);
        }

        public override string Name
        {
            get
            {
                return "Change Tool Manually Workflow";
            }
        }

        public override NavigateAction NavigateNext()
        {
            // Following pages are rebuilt only when leaving the first page with an RSI arm, so the
            // second page reflects the tool state after the manual change.
            if (ActivePageIndex==0&&robotArmModel is RobotArmRsiModel) {
                CreateFollowingPages();
            }
            return base.NavigateNext();
        }

        protected override bool StartWorkflowInternal()
        {
            TerminalController controller=Controller;
            if (controller!=null&&robotArmModel!=null&&robotArmModel is RobotArmRsiModel) {
                if (!controller.StartMaintenanceMode()) {
                    ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, Base.ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy, new object[0]));
                    return false;
                }
                // Maintenance mode has already been entered at this point, so a failed lock ends
                // it before the busy dialog is shown.
                if (!controller.LockRoboterResources(robotArmModel)) {
                    controller.EndMaintenanceMode();
                    ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, Base.ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy, new object[0]));
                    return false;
                }
                // Collision avoidance is overruled only for commissioning tasks, and close always
                // resets it to false.
                controller.CollisionAvoidanceOverruled=isCommissioningTask;
                // For a right arm in commissioning, the current X-axis flag is saved and the
                // checks are switched off; close restores the saved value under the same
                // condition.
                if (isCommissioningTask&&robotArmModel.IsRightArm) {
                    checkXAxisLimits=robotArmModel.CheckXAxisLimits;
                    robotArmModel.CheckXAxisLimits=false;
                }
                controller.GetAppropriateExecutor(robotArmModel).StartSession(Name);
                return true;
            }
            return false;
        }

        protected override void CloseWorkflowInternal()
        {
            TerminalController controller=Controller;
            // The finally block restores the X-axis flag and clears the override even if ending
            // the session, unlocking or the plausibility checks throw.
            try {
                controller.GetAppropriateExecutor(robotArmModel).EndSession();
                controller.UnlockRoboterResources();
                controller.EndMaintenanceMode();
                controller.MachineServices.ExecutionService.ExecutePlausibilityChecks();
            }
            finally {
                if (robotArmModel.IsRightArm&&isCommissioningTask) {
                    robotArmModel.CheckXAxisLimits=checkXAxisLimits;
                }
                controller.CollisionAvoidanceOverruled=false;
            }
        }

        private void CreateFollowingPages()
        {
            // Looks for an existing tool-parameter page, so repeated forward navigation updates or
            // removes that page instead of adding a duplicate.
            SetToolParameterScreenModel setToolScreenModel=GetPages().FirstOrDefault((IScreenModel p) => p is SetToolParameterScreenModel) as SetToolParameterScreenModel;
            if (setToolScreenModel==null) {
                // With no page yet, one is added only if a tool is now mounted; otherwise the
                // workflow keeps just the instruction page.
                if (robotArmModel.IsToolMounted) {
                    SetToolParameterScreenView view=new SetToolParameterScreenView();
                    SetToolParameterScreenModel model=new SetToolParameterScreenModel(this, TerminalResources.StatusText_ChangeTool, robotArmModel.MountedTool, adaptivePanoramaParams: true);
                    model.Title=string.Format(culture, TerminalResources.Title_WorkflowPage, PageCount+1, totalPageCount);
                    model.RobotArmModel=robotArmModel;
                    AddPage(view, model);
                }
            }
            else if (robotArmModel.IsToolMounted) {
                // When the page exists and a tool is mounted, the page is pointed at the currently
                // mounted tool, which may differ from the one it showed before.
                setToolScreenModel.Tool=robotArmModel.MountedTool;
            }
            else {
                // When the page exists but no tool is mounted, page index 1 is removed, which is
                // where the tool-parameter page sits after the single instruction page.
                RemovePage(1);
            }
        }
    }
}
